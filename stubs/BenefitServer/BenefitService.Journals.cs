// Part of the stand-in central service (stubs/BenefitServer): the document journal's views and
// inventories, from the stock rows of the stored documents (see BenefitService.Stock.cs); the remains
// report behind the arrival list, balance of a drug and register of documents is in .Reports.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Строка остатков вместе с документом, который ее сделал: его видом, номером, датой и ключом
        /// его строк; у отпуска рецепта документа нет (вид «Рецепт», номер - серия и номер рецепта,
        /// дата - дата отпуска)
        /// </summary>
        private class StockMove
        {
            public WarehouseDrugs Row;
            public Document Document;
            public DocumentType Type;
            public string Number;
            public DateTime Date;
            public string Key;
        }

        /// <summary>
        /// Все строки остатков хранимых документов и отпусков рецептов
        /// </summary>
        private List<StockMove> StockMoves()
        {
            List<KeyValuePair<string, List<WarehouseDrugs>>> documents;
            lock (_stockRows)
                documents = _stockRows.ToList();
            var moves = new List<StockMove>();
            foreach (var document in documents)
            {
                string[] key = document.Key.Split(':');
                if (IsPrescriptionKey(document.Key))
                {
                    Prescription prescription = _store.All<Prescription>().FirstOrDefault(p => p.DocumentId == int.Parse(key[1]));
                    if (prescription != null)
                        moves.AddRange(document.Value.Select(r => new StockMove { Row = r, Type = DocumentType.Prescription, Key = document.Key,
                            Number = prescription.PrescriptionSeries + " " + prescription.PrescriptionNumber, Date = prescription.ReleaseDate ?? prescription.ReleaseInputDate.Value }));
                    continue;
                }
                Type type = typeof(Document).Assembly.GetTypes().First(t => t.Name == key[0]);
                Document stored = _store.All(type).Cast<Document>().FirstOrDefault(d => d.Id == int.Parse(key[1]));
                if (stored == null)
                    continue;
                moves.AddRange(document.Value.Select(r => new StockMove { Row = r, Document = stored, Type = TypeOfDocument(type),
                    Number = stored.DocNumber, Date = stored.DocDate, Key = document.Key }));
            }
            return moves;
        }

        /// <summary>
        /// Вид документа по классу: InvoiceDocumentCW - InvoiceCW, WriteOffInvoice - WriteOff,
        /// InputOldDrugDocument - InputOldDrug
        /// </summary>
        private static DocumentType TypeOfDocument(Type type)
        {
            string name = type.Name.Replace("InvoiceDocument", "Invoice").Replace("WriteOffInvoice", "WriteOff").Replace("Document", "");
            return (DocumentType)Enum.Parse(typeof(DocumentType), name, true);
        }

        /// <summary>
        /// Название вида документа из видов документов движения
        /// </summary>
        private static string TypeName(DocumentType type)
        {
            ByteRef name = ConstDirectory.Inst.MovingDocTypes.FirstOrDefault(t => ConstDirectory.GetMovingDocumentType(t.Id) == type);
            return name == null ? type.ToString() : name.Value;
        }

        /// <summary>
        /// Сохраняет инвентаризацию: новой дает номер, позиции (прежние заменяются) связывает с ней
        /// </summary>
        private InventoryDocument SaveInventoryDocument(InventoryDocument inventory, List<InventoryPosition> positions)
        {
            lock (_stockRows)
            {
                if (string.IsNullOrEmpty(inventory.DocNumber))
                    inventory.DocNumber = (_store.All<InventoryDocument>().Count + 1).ToString();
                int id = SaveInt(inventory);
                RemoveInventoryPositions(id);
                foreach (InventoryPosition position in positions ?? new List<InventoryPosition>())
                {
                    position.InventoryId = id;
                    _store.Save(position);
                }
                return inventory;
            }
        }

        private void DeleteInventoryDocument(InventoryDocument inventory)
        {
            lock (_stockRows)
            {
                RemoveInventoryPositions(inventory.Id.Value);
                _store.Remove(typeof(InventoryDocument), inventory.Identifier);
            }
        }

        private void RemoveInventoryPositions(int inventoryId)
        {
            foreach (InventoryPosition position in _store.All<InventoryPosition>().Where(p => p.InventoryId == inventoryId))
                _store.Remove(typeof(InventoryPosition), position.Identifier);
        }

        /// <summary>
        /// Инвентаризации с названиями организации и отдела
        /// </summary>
        private IEnumerable<InventoryView> BuildInventoryView()
        {
            foreach (InventoryDocument inventory in _store.All<InventoryDocument>())
            {
                yield return EntityFields.Create<InventoryView>("_id", inventory.Id.Value, "_documentNumber", inventory.DocNumber,
                    "_createdDate", inventory.DocDate, "_budget", inventory.Budget, "_organizationId", inventory.OrganizationId ?? Guid.Empty,
                    "_warehouseDivisionId", inventory.WarehouseDivisionId ?? 0, "_surplusTransacted", inventory.SurplusTransacted,
                    "_deficitTransacted", inventory.DeficitTransacted, "_organization", OrganizationName(inventory.OrganizationId),
                    "_warehouseDivision", DivisionName(inventory.WarehouseDivisionId));
            }
        }

        /// <summary>
        /// Позиции инвентаризаций с препаратом, производителем, серией и ценой их позиции прихода
        /// </summary>
        private IEnumerable<InventoryPositionView> BuildInventoryPositionView()
        {
            List<InvoiceCWDrugItem> items = BuildInvoiceCWDrugItem().ToList();
            foreach (InventoryPosition position in _store.All<InventoryPosition>())
            {
                InvoiceCWDrugItem item = items.FirstOrDefault(i => i.InvoicePositionId == position.InvoicePositionId) ?? new InvoiceCWDrugItem();
                yield return EntityFields.Create<InventoryPositionView>("_id", position.Id, "_inventoryId", position.InventoryId,
                    "_drugProducer", EntityFields.Get(item, "_producerName"), "_drugName", EntityFields.Get(item, "_drugName"),
                    "_expectedCount", position.ExpectedCount, "_realCount", position.RealCount,
                    "_expirationDate", item.ExpirationDate.HasValue ? item.ExpirationDate.Value.ToShortDateString() : null,
                    "_series", item.Series, "_price", item.DrugPrice);
            }
        }
        private IEnumerable<InvoiceCWView> BuildInvoiceCWView() { return DocumentViews<InvoiceDocumentCW, InvoiceCWView>(); }
        private IEnumerable<InvoiceDocumentWWView> BuildInvoiceDocumentWWView() { return DocumentViews<InvoiceDocumentWW, InvoiceDocumentWWView>(); }
        private IEnumerable<InvoiceDocumentWPView> BuildInvoiceDocumentWPView() { return DocumentViews<InvoiceDocumentWP, InvoiceDocumentWPView>(); }
        private IEnumerable<InvoiceDocumentPPView> BuildInvoiceDocumentPPView() { return DocumentViews<InvoiceDocumentPP, InvoiceDocumentPPView>(); }
        private IEnumerable<InvoiceDocumentWCView> BuildInvoiceDocumentWCView() { return DocumentViews<InvoiceDocumentWC, InvoiceDocumentWCView>(); }
        private IEnumerable<InvoiceDocumentPWView> BuildInvoiceDocumentPWView() { return DocumentViews<InvoiceDocumentPW, InvoiceDocumentPWView>(); }
        private IEnumerable<InvoiceDocumentSurplusView> BuildInvoiceDocumentSurplusView() { return DocumentViews<InvoiceDocumentSurplus, InvoiceDocumentSurplusView>(); }
        private IEnumerable<InputOldDrugDocumentView> BuildInputOldDrugDocumentView() { return DocumentViews<InputOldDrugDocument, InputOldDrugDocumentView>(); }
        private IEnumerable<InvoiceDocumentWHCUView> BuildInvoiceDocumentWHCUView() { return DocumentViews<InvoiceDocumentWHCU, InvoiceDocumentWHCUView>(); }
        private IEnumerable<InvoiceDocumentPHCUView> BuildInvoiceDocumentPHCUView() { return DocumentViews<InvoiceDocumentPHCU, InvoiceDocumentPHCUView>(); }

        /// <summary>
        /// Строки журнала документов вида TDocument: поля представления берутся из одноименных полей
        /// документа, номер, дата и сумма - из документа и его строк остатков, названия отделов,
        /// аптек, ЛПУ и контрагентов - из справочников по их идентификаторам в документе
        /// </summary>
        private IEnumerable<TView> DocumentViews<TDocument, TView>() where TView : new()
        {
            List<StockMove> moves = StockMoves();
            foreach (Document document in _store.All<TDocument>().Cast<Document>())
            {
                var view = new TView();
                List<WarehouseDrugs> rows = moves.Where(m => m.Document == document).Select(m => m.Row).ToList();
                // Документ движения списывает строки (минус) и, может быть, приходует их копии.
                List<WarehouseDrugs> counted = rows.Any(r => r.DecimalCount < 0) ? rows.Where(r => r.DecimalCount < 0).ToList() : rows;
                for (Type type = typeof(TView); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.Name == "_docSumm" ? counted.Sum(r => Math.Abs(r.DecimalCount) * r.Price) : ViewValue(document, field.Name);
                        Type fieldType = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
                        if (value != null && fieldType.IsInstanceOfType(value))
                            field.SetValue(view, value);
                    }
                yield return view;
            }
        }

        /// <summary>
        /// Значение поля представления name по документу
        /// </summary>
        private object ViewValue(Document document, string name)
        {
            switch (name)
            {
                case "_id": return document.Id;
                case "_budget": return document.Budget;
                case "_documentNumber": return document.DocNumber;
                case "_createdDate": return document.DocDate;
                case "_warehouseDivision": return DivisionName((int?)DocumentField(document, "_warehouseDivisionId"));
                case "_warehouseDivisionFrom": return DivisionName((int?)(DocumentField(document, "_warehouseDivisionFromId") ?? DocumentField(document, "_warehouseDivisionId")));
                case "_warehouseDivisionTo": return DivisionName((int?)DocumentField(document, "_warehouseDivisionToId"));
                // У возврата поставщику в этом поле - поставщик.
                case "_pharmacyName": return OrganizationName(DocumentField(document, "_pharmacyId") ?? DocumentField(document, "_sourcePharmacyId") ?? DocumentField(document, "_contractorId"));
                case "_destinationPharmacy": return OrganizationName(DocumentField(document, "_destinationPharmacyId"));
                case "_hcuName": return OrganizationName(DocumentField(document, "_hcuId"));
                case "_fromHcu": return OrganizationName(DocumentField(document, "_sourceHcuId"));
                case "_toHcu": return OrganizationName(DocumentField(document, "_destinationHcuId"));
                case "_contractor": return OrganizationName(DocumentField(document, "_contractorId"));
                case "_inputDocumentNumber": return DocumentField(document, "_inputDocNum");
                case "_inputDocumentDate": return DocumentField(document, "_inputDocDate");
                // У акта излишков - номер его инвентаризации.
                case "_inputDocNum":
                    InventoryDocument inventory = _store.Find<InventoryDocument>(DocumentField(document, "_inventoryId"));
                    return inventory == null ? null : inventory.DocNumber;
                // Реквизиты поставщика (у прихода и возврата поставщику) - из хранимой организации.
                case "_contractorCode": return ContractorField(document, "_code");
                case "_contractorInn": return ContractorField(document, "_inn");
                case "_contractorKpp": return ContractorField(document, "_kpp");
                case "_contractorAddress":
                case "_contractorLegalAddress": return AddressText((Address)ContractorField(document, "_legalAddress"));
                case "_contractorPostalAddress": return AddressText((Address)ContractorField(document, "_postalAddress"));
                // Закупка приходной накладной: вид закупки накладной и номер закупки.
                case "_purchaseId": return DocumentField(document, "_orderId");
                case "_purchaseType":
                    PurchaseType type = _store.Find<PurchaseType>(DocumentField(document, "_purchaseTypeID"));
                    return type == null ? null : type.Name;
                case "_purchaseNumber":
                    Purchase purchase = _store.Find<Purchase>(DocumentField(document, "_orderId"));
                    return purchase == null ? null : purchase.AuctionNumber;
                default: return DocumentField(document, name);
            }
        }

        /// <summary>
        /// Поле поставщика документа (_contractorId); null, если его нет
        /// </summary>
        private object ContractorField(Document document, string name)
        {
            Organization contractor = _store.Find<Organization>(DocumentField(document, "_contractorId"));
            return contractor == null ? null : EntityFields.Get(contractor, name);
        }

        /// <summary>
        /// Поле документа; null, если у документа его нет
        /// </summary>
        private static object DocumentField(Document document, string name)
        {
            FieldInfo field = EntityFields.Find(document.GetType(), name);
            return field == null ? null : field.GetValue(document);
        }
    }
}
