// Part of the stand-in central service (stubs/BenefitServer): stock documents (invoices, write-offs,
// inventories). Bodies here only store or return what they are given until the screens' issues fill them.
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.ReportEntities;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Сохраняет документ и его позиции; возвращает идентификатор документа
        /// </summary>
        private int SaveDocument<T>(object document, IEnumerable<T> positions)
        {
            int id = SaveInt(document);
            _store.SaveAll(positions);
            return id;
        }

        public int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { _store.Save(invoice); }
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public int SaveWriteOff(WriteOffInvoice writeOffInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId) { return SaveDocument(writeOffInvoice, writeOffPositions); }
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId) { _store.Save(invoice); }
        public void SaveAcceptedDate(Document document, Guid userId) { _store.Save(document); }
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId) { _store.Save(invoice); }
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId) { SaveDocument(inventory, positions); return inventory; }
        public void SaveHCUActParameters(HCUActParameters actParams) { _store.Save(actParams); }
        public void DeleteInventory(InventoryDocument document, Guid userId) { _store.Remove(document.GetType(), document.Identifier); }
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void DeleteDocument(Document document, Guid userId) { _store.Remove(document.GetType(), document.Identifier); }
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
        public void DeleteWriteOff(WriteOffInvoice invoice, Guid userId) { _store.Remove(invoice.GetType(), invoice.Identifier); }
        public void DeleteInvoiceSurplus(InvoiceDocumentSurplus document, Guid userId) { _store.Remove(document.GetType(), document.Identifier); }
        public int SaveInvoicePHCU(InvoiceDocumentPHCU invoice, List<WarehouseDrugs> drugItems, Guid userId) { return SaveDocument(invoice, drugItems); }
    }
}
