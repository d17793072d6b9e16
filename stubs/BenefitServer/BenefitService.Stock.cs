// Part of the stand-in central service (stubs/BenefitServer): stock documents (invoices, write-offs,
// inventories). Every stock document keeps the signed stock rows it makes (an arrival adds its
// positions, a movement takes them from one place and puts them in another, a write-off or return
// takes them away); the remains (WarehouseDrugs) are the sum of the rows of the stored documents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Строки остатков по документам: ключ документа (тип и номер) - строки со знаком количества
        /// </summary>
        private readonly Dictionary<string, List<WarehouseDrugs>> _stockRows = new Dictionary<string, List<WarehouseDrugs>>();

        /// <summary>
        /// Позиции приходных документов (накладная, ввод остатков, излишки) по ключу документа
        /// </summary>
        private readonly Dictionary<string, List<InvoiceCWDrugItem>> _arrivalItems = new Dictionary<string, List<InvoiceCWDrugItem>>();

        /// <summary>
        /// Строки документов движения, как их передал клиент, по ключу документа
        /// </summary>
        private readonly Dictionary<string, List<WarehouseDrugs>> _movedDrugs = new Dictionary<string, List<WarehouseDrugs>>();

        /// <summary>
        /// Последний номер складского документа и последний номер позиции прихода (общие для всех
        /// складских документов, чтобы строки находились по номеру документа однозначно)
        /// </summary>
        private int _lastDocumentId;
        private int _lastInvoicePositionId;

        private static string DocumentKey(Document document)
        {
            return document.GetType().Name + ":" + document.Id;
        }

        /// <summary>
        /// Остатки: строки хранимых документов, сложенные по позиции прихода и месту хранения
        /// (организация, отдел, ЛПУ); пустые остатки не показываются
        /// </summary>
        private IEnumerable<WarehouseDrugs> BuildWarehouseDrugs()
        {
            List<WarehouseDrugs> rows;
            lock (_stockRows)
                rows = _stockRows.Values.SelectMany(r => r).ToList();
            foreach (var place in rows.GroupBy(r => new { r.InvoicePositionId, r.OrganizationId, r.WarehouseDivisionID, r.HcuId }))
            {
                decimal count = place.Sum(r => r.DecimalCount);
                if (count <= 0)
                    continue;
                WarehouseDrugs row = Copy(place.First(r => r.DecimalCount > 0));
                EntityFields.Set(row, "_decimalCount", count);
                EntityFields.Set(row, "_sumPrice", count * row.Price);
                SetOrganization(row);
                yield return row;
            }
        }

        /// <summary>
        /// Позиции приходных документов (по условию клиента на _documentId и др.)
        /// </summary>
        private IEnumerable<InvoiceCWDrugItem> BuildInvoiceCWDrugItem()
        {
            lock (_stockRows)
                return _arrivalItems.Values.SelectMany(i => i).ToList();
        }

        /// <summary>
        /// Сохраняет приходный документ: его позиции получают номера и становятся остатками
        /// организации документа в его отделе
        /// </summary>
        private int SaveArrival(Document document, List<InvoiceCWDrugItem> items, Guid? organizationId, int? divisionId, Guid? contractorId)
        {
            lock (_stockRows)
            {
                SaveStockDocument(document);
                var rows = new List<WarehouseDrugs>();
                // Закупка документа (год, период, вид) - закупка его строк, ее показывает журнал ЛС
                Purchase purchase = _store.Find<Purchase>(DocumentField(document, "_orderId"));
                ByteRef period = purchase == null ? null : ConstDirectory.Inst.PurchasePeriod.FirstOrDefault(p => p.Id == purchase.Quarter);
                foreach (InvoiceCWDrugItem item in items ?? new List<InvoiceCWDrugItem>())
                {
                    if (!item.InvoicePositionId.HasValue)
                        EntityFields.Set(item, "_invoicePositionId", ++_lastInvoicePositionId);
                    EntityFields.Set(item, "_documentId", document.Id.Value);
                    EntityFields.Set(item, "_documentNumber", document.DocNumber);
                    EntityFields.Set(item, "_documentDate", document.DocDate);
                    // Наименование, код и дозировка ЛС позиции и ее производитель берутся из справочников:
                    // клиент их не задает.
                    var drug = _store.Find<GALBERIX.DorroDex.Entities.Drug.Directory.DrugDirectory>(item.DrugId);
                    if (drug != null && item.Name == null)
                        EntityFields.Set(item, "_drugName", drug.Name);
                    if (drug != null && item.Code == null)
                    {
                        EntityFields.Set(item, "_drugCode", drug.Code);
                        EntityFields.Set(item, "_drugDosage", drug.Dosage);
                    }
                    if (item.ProducerName == null)
                        EntityFields.Set(item, "_producerName", OrganizationName(item.DrugProducerId));
                    Organization contractor = _store.Find<Organization>(contractorId);
                    rows.Add(EntityFields.Create<WarehouseDrugs>("_invoicePositionId", item.InvoicePositionId.Value,
                        "_invoicePositionState", EntityFields.Get(item, "_invoicePositionState"), "_price", item.DrugPrice,
                        "_vat", item.Vat, "_series", item.Series, "_producerId", EntityFields.Get(item, "_drugProducerId"),
                        "_producer", EntityFields.Get(item, "_producerName"), "_expirationDate", item.ExpirationDate,
                        "_analysisNumber", item.AnalysisNumber, "_analysisDate", item.AnalysisDate,
                        "_certificateId", item.CertificateId ?? 0, "_drugId", item.DrugId, "_drugCode", EntityFields.Get(item, "_drugCode"),
                        "_drugName", EntityFields.Get(item, "_drugName"), "_drugDosage", EntityFields.Get(item, "_drugDosage"),
                        "_decimalCount", item.Count, "_documentId", document.Id.Value, "_documentNumber", document.DocNumber,
                        "_invoiceCreatedDate", document.DocDate, "_contractorId", contractorId,
                        "_contractor", contractor == null ? null : contractor.FullName, "_organizationId", organizationId,
                        "_warehouseDivisionID", EntityFields.Get(item, "_warehouseDivisionId") ?? divisionId,
                        "_warehouseDivisionName", DivisionName((int?)EntityFields.Get(item, "_warehouseDivisionId") ?? divisionId),
                        "_budget", document.Budget, "_drugItemState", (byte)DrugItemState.Created,
                        "_purchaseYear", purchase == null ? (int?)null : purchase.Year, "_purchasePeriod", period == null ? null : period.Value,
                        "_purchaseTypeId", (int?)DocumentField(document, "_purchaseTypeID") ?? (purchase == null ? null : purchase.PurchaseTypeId) ?? 0));
                }
                _arrivalItems[DocumentKey(document)] = items;
                _stockRows[DocumentKey(document)] = rows;
                return document.Id.Value;
            }
        }

        /// <summary>
        /// Сохраняет документ движения: каждая строка (ее количество - сколько перемещается) уходит из
        /// своего места хранения (его поправляет source, если строка несет и поле места назначения) и,
        /// если place задано, приходит в место, которое place делает из ее копии
        /// </summary>
        private int SaveMove(Document document, List<WarehouseDrugs> drugs, Action<WarehouseDrugs> place, Action<WarehouseDrugs> source = null)
        {
            lock (_stockRows)
            {
                int id = SaveStockDocument(document);
                var rows = new List<WarehouseDrugs>();
                foreach (WarehouseDrugs drug in drugs ?? new List<WarehouseDrugs>())
                {
                    decimal count = drug.DecimalCount;
                    // Строка, набранная не из остатков (списание из приходной накладной), несет только ЛС:
                    // его наименование берется из справочника.
                    DrugView drugView = drug.DrugName == null && drug.DrugId.HasValue ? FindDrugView(drug.DrugId.Value) : null;
                    if (drugView != null)
                        EntityFields.Set(drug, "_drugName", drugView.Name);
                    WarehouseDrugs from = Copy(drug);
                    EntityFields.Set(from, "_decimalCount", -count);
                    if (source != null)
                        source(from);
                    rows.Add(from);
                    if (place == null)
                        continue;
                    WarehouseDrugs to = Copy(drug);
                    EntityFields.Set(to, "_decimalCount", count);
                    place(to);
                    rows.Add(to);
                }
                _stockRows[DocumentKey(document)] = rows;
                _movedDrugs[DocumentKey(document)] = drugs;
                return id;
            }
        }

        /// <summary>
        /// Удаляет документ и строки остатков, которые он сделал
        /// </summary>
        private void RemoveDocument(Document document)
        {
            lock (_stockRows)
            {
                _stockRows.Remove(DocumentKey(document));
                _arrivalItems.Remove(DocumentKey(document));
                _movedDrugs.Remove(DocumentKey(document));
                _store.Remove(document.GetType(), document.Identifier);
            }
        }

        private string DivisionName(int? divisionId)
        {
            WarehouseDivision division = _store.Find<WarehouseDivision>(divisionId);
            return division == null ? null : division.Name;
        }

        /// <summary>
        /// Отдел, созданный для организации при запуске (первый отдел ее подразделений): в нем стоит
        /// то, что пришло в аптеку; null, если у организации отделов нет
        /// </summary>
        private int? OwnDivision(Guid? organizationId)
        {
            List<Guid> subdivisions = _store.All<Subdivision>().Where(s => s.OrganizationId == organizationId).Select(s => s.Id.Value).ToList();
            WarehouseDivision division = _store.All<WarehouseDivision>().FirstOrDefault(d => subdivisions.Contains(d.SubdivisionId));
            return division == null ? (int?)null : division.Id;
        }

        /// <summary>
        /// Переносит строку остатка в другое место хранения
        /// </summary>
        private void MoveTo(WarehouseDrugs drug, Guid? organizationId, int? divisionId, Guid? hcuId)
        {
            EntityFields.Set(drug, "_organizationId", organizationId);
            EntityFields.Set(drug, "_warehouseDivisionID", divisionId);
            EntityFields.Set(drug, "_warehouseDivisionName", DivisionName(divisionId));
            EntityFields.Set(drug, "_hcuId", hcuId);
        }

        /// <summary>
        /// Сохраняет складской документ; новому дает следующий общий номер, а документу без номера
        /// (его номер дает хранилище) - этот номер
        /// </summary>
        private int SaveStockDocument(Document document)
        {
            if (!document.Id.HasValue)
                document.Id = ++_lastDocumentId;
            if (string.IsNullOrEmpty(document.DocNumber))
                document.DocNumber = document.Id.ToString();
            _store.Save(document);
            return document.Id.Value;
        }

        /// <summary>
        /// Строки документов движения (списания, перемещения) с номером своего документа
        /// </summary>
        private IEnumerable<DocumentDrugs> BuildDocumentDrugs()
        {
            List<KeyValuePair<string, List<WarehouseDrugs>>> documents;
            lock (_stockRows)
                documents = _movedDrugs.ToList();
            foreach (var document in documents.Where(d => !IsPrescriptionKey(d.Key)))
                foreach (WarehouseDrugs w in document.Value ?? new List<WarehouseDrugs>())
                    yield return EntityFields.Create<DocumentDrugs>("_documentId", int.Parse(document.Key.Split(':')[1]),
                        "_invoicePositionId", w.InvoicePositionId, "_invoicePositionState", w.InvoicePositionState,
                        "_price", w.Price, "_sumPrice", w.Price * w.DecimalCount, "_vat", w.Vat, "_series", w.Series,
                        "_expirationDate", w.ExpirationDate, "_analysisNumber", w.AnalysisNumber,
                        "_analysisDate", w.AnalysisDate ?? default(DateTime), "_contractorId", w.ContractorId ?? Guid.Empty,
                        "_contractor", w.Contractor, "_invoiceCWNumber", w.DocumentNumber, "_invoiceCWId", w.DocumentId,
                        "_invoiceCreatedDate", w.InvoiceCreatedDate, "_certificateNumber", w.CertificateNumber,
                        "_drugCode", w.DrugCode, "_drugName", w.DrugName, "_drugId", w.DrugId, "_count", (int)w.DecimalCount,
                        "_decimalCount", w.DecimalCount, "_drugDosage", w.DrugDosage, "_drugProducer", w.Producer,
                        "_warehouseDivisionId", w.WarehouseDivisionID ?? 0, "_toHcuId", w.HcuId);
        }

        /// <summary>
        /// Акты списания с названиями причины, отдела, организации и суммой строк
        /// </summary>
        private IEnumerable<WriteOffInvoiceView> BuildWriteOffInvoiceView()
        {
            List<DocumentDrugs> drugs = BuildDocumentDrugs().ToList();
            foreach (WriteOffInvoice invoice in _store.All<WriteOffInvoice>())
            {
                ByteRef reason = ConstDirectory.Inst.WriteOffType.Find(r => r.Id == invoice.WriteOffReasonId);
                WarehouseDivision division = _store.Find<WarehouseDivision>(invoice.WarehouseDivisionId);
                yield return EntityFields.Create<WriteOffInvoiceView>("_id", invoice.Id.Value, "_budget", invoice.Budget ?? (byte)0,
                    "_writeOffReason", reason == null ? null : reason.Value, "_warehouseDivision", division == null ? null : division.Name,
                    "_organization", OrganizationName(invoice.DocumentOrgId), "_organizationId", invoice.DocumentOrgId,
                    "_documentNumber", invoice.DocNumber, "_createdDate", invoice.DocDate,
                    "_docSumm", drugs.Where(d => d.DocumentId == invoice.Id).Sum(d => d.SumPrice));
            }
        }

        /// <summary>
        /// Подписи акта приема-передачи в ЛПУ: одна запись, последняя сохраненная
        /// </summary>
        private HCUActParameters _hcuActParameters;

        /// <summary>
        /// Подписи акта: сохраненные, а пока их не сохраняли - пустые
        /// </summary>
        private IEnumerable<HCUActParameters> BuildHCUActParameters()
        {
            lock (_stockRows)
                return new List<HCUActParameters> { _hcuActParameters ?? new HCUActParameters() };
        }

        private static WarehouseDrugs Copy(WarehouseDrugs drug)
        {
            return (WarehouseDrugs)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(drug, null);
        }

        /// <summary>
        /// Сохраняет документ и его позиции; возвращает идентификатор документа
        /// </summary>
        private int SaveDocument<T>(object document, IEnumerable<T> positions)
        {
            int id = SaveInt(document);
            _store.SaveAll(positions);
            return id;
        }

        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { return SaveArrival(invoice, drugItems, invoice.DocumentOrgId, invoice.WarehouseDivisionId, invoice.ContractorId); }
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { _store.Save(invoice); }
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            // Введенные остатки уже лежат на складе: их позиции оприходованы.
            foreach (InvoiceCWDrugItem item in drugItems ?? new List<InvoiceCWDrugItem>())
                item.InvoicePositionState = (byte)InvoicePositionState.Active;
            return SaveArrival(invoice, drugItems, invoice.OrganizationId, invoice.WarehouseDivisionId, invoice.ContractorId);
        }
        public int SaveWriteOff(WriteOffInvoice writeOffInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId) { return SaveMove(writeOffInvoice, writeOffPositions, null); }
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveMove(invoice, drugItems, d => MoveTo(d, d.OrganizationId, invoice.WarehouseDivisionToId, d.HcuId)); }
        /// <summary>
        /// ЛПУ строки накладной склад-аптека - ЛПУ назначения ее остатка в аптеке; со склада строка
        /// уходит без него
        /// </summary>
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            int? division = OwnDivision(invoice.PharmacyId);
            return SaveMove(invoice, drugItems, d => MoveTo(d, invoice.PharmacyId, division, d.HcuId), d => EntityFields.Set(d, "_hcuId", null));
        }
        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId) { _store.Save(invoice); }
        public void SaveAcceptedDate(Document document, Guid userId) { _store.Save(document); }
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveMove(invoice, drugItems, d => MoveTo(d, ConstDirectory.Inst.WarehouseId, invoice.WarehouseDivisionId, null)); }
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            int? division = OwnDivision(invoice.DestinationPharmacyId);
            return SaveMove(invoice, drugItems, d => MoveTo(d, invoice.DestinationPharmacyId, division, invoice.DestinationHcuId));
        }
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveMove(invoice, drugItems, null); }
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId) { return SaveInventoryDocument(inventory, positions); }
        public void SaveHCUActParameters(HCUActParameters actParams) { lock (_stockRows) _hcuActParameters = actParams; }
        public void DeleteInventory(InventoryDocument document, Guid userId) { DeleteInventoryDocument(document); }
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            // Организация и отдел акта - его инвентаризации (сам акт читает ее через прокси клиента)
            InventoryDocument inventory = _store.Find<InventoryDocument>(invoice.InventoryId);
            int id = SaveArrival(invoice, drugItems, inventory == null ? null : inventory.OrganizationId, inventory == null ? null : inventory.WarehouseDivisionId, null);
            // Открытый снова акт читает свои строки как строки документа (DocumentDrugs).
            lock (_stockRows)
                _movedDrugs[DocumentKey(invoice)] = _stockRows[DocumentKey(invoice)];
            return id;
        }
        public void DeleteDocument(Document document, Guid userId) { RemoveDocument(document); }
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveMove(invoice, drugItems, d => MoveTo(d, d.OrganizationId, d.WarehouseDivisionID, invoice.HcuId)); }
        public void DeleteWriteOff(WriteOffInvoice invoice, Guid userId) { RemoveDocument(invoice); }
        public void DeleteInvoiceSurplus(InvoiceDocumentSurplus document, Guid userId) { RemoveDocument(document); }
        public int SaveInvoicePHCU(InvoiceDocumentPHCU invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveMove(invoice, drugItems, d => MoveTo(d, d.OrganizationId, d.WarehouseDivisionID, invoice.DestinationHcuId)); }
    }
}
