/*
 * UI-level tests of the stock journals, registers and inventory screens, run against documents
 * saved through Proxy.Instance. The constructor signs in and installs a RecordingApplication, so
 * anything a screen reports can be read from _application.Message. Arrival saves a one-position
 * incoming invoice. Each test uses its own drug id or document number, so it can pick its rows out
 * of the shared store with Single. A screen is opened either from the main menu or by creating its
 * work item. The test then waits with Ui.WaitFor until the screen is enabled or its binding source
 * holds a list, and only then clicks or asserts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BenefitServer;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using Client.Controls;
using DevExpress.XtraGrid.Columns;
using Client.Reports.Inventory;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// Stock journals and registers (arrival list, balance of a drug, register of documents,
    /// inventory) and the remains report they read, computed from the stored documents.
    /// </summary>
    public class JournalsTests
    {
        private readonly RecordingApplication _application = new RecordingApplication();

        public JournalsTests()
        {
            // Every later assertion of Assert.Null(_application.Message) relies on this instance:
            // a null message means the screen reported nothing.
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// Приход на склад (отдел 1, бюджет 1): одна позиция препарата drugId
        /// </summary>
        private static InvoiceDocumentCW Arrival(int drugId, decimal count)
        {
            // Uses the Created position state. The inventory tests pass Active instead.
            return Arrival(drugId, count, InvoicePositionState.Created);
        }

        private static InvoiceDocumentCW Arrival(int drugId, decimal count, InvoicePositionState state)
        {
            // EntityFields.Create takes alternating field names and values. The budget must be a
            // byte to match the field.
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-" + drugId, "_warehouseDivisionId", 1, "_budget", (byte)1);
            // The price is fixed at 10, so a row's sum is its count times 10. For example, 7 units
            // give 70.
            var item = EntityFields.Create<InvoiceCWDrugItem>("_drugId", drugId, "_count", count, "_drugPrice", 10m, "_drugName", "Препарат " + drugId,
                "_invoicePositionState", (byte)state);
            // The id returned by the service is stored on the invoice, so callers can match the
            // document a screen later opens.
            invoice.Id = Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> { item }, User.Instance.UserId);
            return invoice;
        }

        /// <summary>
        /// Opens the screen by its item in the main window's Отчетность menu, as its user does
        /// </summary>
        private static Control OpenFromReports<T>(string caption) where T : WorkItem
        {
            var form = new MainForm();
            form.Show();
            var reports = (ToolStripMenuItem)form.MainMenuStrip.Items["_reportsMenu"];
            // The menu item is found by its exact caption. Single throws if no item, or more than
            // one, has that text.
            reports.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            // Last picks the work item the click has just added to the tab workspace, not one
            // opened earlier.
            return SmartApplication.Instance.TabWorkspace.WorkItems.OfType<T>().Last().View;
        }

        [Fact]
        public void ArrivalListShowsTheArrivalsOfThePeriod()
        {
            Arrival(9101, 7);
            var view = (ArrivalListPanel)OpenFromReports<ArrivalListWorkItem>("Список поступлений");
            // The refresh button is clicked only once the panel is enabled.
            Ui.WaitFor(() => view.Enabled);
            Click(view, "_refreshButton");
            // The binding source only holds a report list once the refresh has finished loading.
            Ui.WaitFor(() => view.InputOutputViewBindingSource.DataSource is List<RemainsCustomReport>);
            Assert.Null(_application.Message);
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.InputOutputViewBindingSource.DataSource).Single(r => r.Drug == "Препарат 9101");
            // 7 units at price 10 give InputCount 7 and InputSumPrice 70.
            Assert.Equal(7, row.InputCount);
            Assert.Equal(70, row.InputSumPrice);
        }

        [Fact]
        public void RegisterOfDocumentsListsTheArrivalDocument()
        {
            Arrival(9102, 4);
            var view = (RegistryDocPanel)OpenFromReports<RegistryDocWorkItem>("Реестр документов");
            // The wait also needs the organization list loaded, so the refresh does not run before
            // the panel's lookups are filled.
            Ui.WaitFor(() => view.Enabled && view.OrganizationBindingSource.DataSource != null);
            Click(view, "_refreshButton");
            Ui.WaitFor(() => view.RemainsBindingSource.DataSource is List<RemainsCustomReport>);
            Assert.Null(_application.Message);
            // The row is picked by the arrival's document number. Its type is reported as an
            // incoming document.
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.RemainsBindingSource.DataSource).Single(r => r.InputDocNum == "П-9102");
            Assert.Equal(4, row.InputCount);
            Assert.Equal("Поступление ЛС", row.DocumentType);
        }

        [Fact]
        public void BalanceOfDrugShowsTheRemainsOnTheDate()
        {
            Arrival(9104, 6);
            var view = (BalanceOfDrugPanel)OpenFromReports<BalanceOfDrugWorkItem>("Остатки товаров");
            Ui.WaitFor(() => view.Enabled && view.DrugBindingSource.DataSource != null);
            Click(view, "_refreshButton");
            Ui.WaitFor(() => view.PharmacyRemainsBindingSource.DataSource is List<RemainsCustomReport>);
            Assert.Null(_application.Message);
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.PharmacyRemainsBindingSource.DataSource).Single(r => r.Drug == "Препарат 9104");
            // Only an arrival of 6 and nothing going out, so the remains on the date are 6.
            Assert.Equal(6, row.FinishCount);
        }

        [Fact]
        public void InventoryReportListsThePositionsWithoutTheCountWhenAsked()
        {
            // The inventory is saved first, so the report work item gets a stored document with
            // one position of 4 expected and 4 real units.
            var document = new InventoryDocument(Proxy.Instance) { OrganizationId = User.Instance.OrganizationId, WarehouseDivisionId = 1, Budget = 1 };
            document.InventoryPositions = new List<InventoryPosition> { new InventoryPosition { ExpectedCount = 4, RealCount = 4 } };
            document.Save();
            // This work item is given false as its second argument, and the RealCount grid column
            // is then expected to be hidden.
            var view = (InventoryReportsPanel)new InventoryReportsWorkItem<GoodsInventoryReport>(document, false).View;
            Ui.WaitFor(() => view.BindingData.DataSource is List<InventoryPositionView>);
            Assert.Equal(4, ((List<InventoryPositionView>)view.BindingData.DataSource).Single().ExpectedCount);
            Assert.False(view.Controls.Find("_gridControl", true).Cast<DevExpress.XtraGrid.GridControl>().Single().MainView.Columns["RealCount"].Visible);
        }

        [Fact]
        public void InventoryFilledFromTheRemainsIsSavedAndMayTransactItsSurplus()
        {
            // The arrival's position is saved as Active. The remains request below then lists its
            // 5 units as the expected count.
            Arrival(9108, 5, InvoicePositionState.Active);
            var workItem = new InventoryWorkItem();
            var view = (InventoryPanel)workItem.View;
            Ui.WaitFor(() => view.Enabled);
            Click(view, "_requestRemainsButton");
            var document = (InventoryDocument)view.BindingData.DataSource;
            // The remains load after the click, so the wait needs both the panel enabled again and
            // the drug's position present.
            Ui.WaitFor(() => view.Enabled && document.InventoryPositions.Any(p => p.DrugId == 9108));
            InventoryPosition position = document.InventoryPositions.Single(p => p.DrugId == 9108);
            Assert.Equal(5, position.ExpectedCount);
            // A real count of 7 against 5 expected leaves a surplus of 2.
            position.RealCount = 7;
            Click(view, "_saveButton");
            // Passing the message as the failure text shows why a save was refused.
            Assert.True(_application.Message == null, _application.Message);
            Assert.True(document.Id.HasValue);

            // Сохраненная инвентаризация открывает акт оприходования излишков.
            Assert.True(view.Controls.Find("_surplusButton", true).Single().Enabled);
        }

        /// <summary>
        /// The shortage of a saved inventory opens its write-off card with the producer of the arrival's row
        /// </summary>
        [Fact]
        public void ShortageOfAnInventoryOpensItsWriteOffWithTheProducer()
        {
            // A new drug and a producer organization are saved, then an arrival of 5 units of that
            // drug from that producer.
            var drug = new DrugDirectory(Proxy.Instance) { Name = "Недостача 9111", Dosage = "1 мг", PackingNameId = 1, GroupId = 700 };
            drug.Save();
            Guid producerId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Производитель 9111", Code = "P9111", OrganizationType = OrganizationType.Producer }, User.Instance.UserId);
            Proxy.Instance.SaveInvoiceCW(EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-9111", "_warehouseDivisionId", 1, "_budget", (byte)1),
                new List<InvoiceCWDrugItem> { EntityFields.Create<InvoiceCWDrugItem>("_drugId", drug.Id, "_count", 5m, "_drugPrice", 10m, "_drugProducerId", (Guid?)producerId,
                    "_invoicePositionState", (byte)InvoicePositionState.Active) }, User.Instance.UserId);
            var view = (InventoryPanel)new InventoryWorkItem().View;
            Ui.WaitFor(() => view.Enabled);
            Click(view, "_requestRemainsButton");
            var document = (InventoryDocument)view.BindingData.DataSource;
            Ui.WaitFor(() => view.Enabled && document.InventoryPositions.Any(p => p.DrugId == drug.Id));
            // Only the new drug's position is kept, so the write-off built from the shortage has
            // exactly one position for SingleOrDefault below.
            document.InventoryPositions.RemoveAll(p => p.DrugId != drug.Id);
            // 3 real against 5 expected is a shortage.
            document.InventoryPositions.Single().RealCount = 3;
            Click(view, "_saveButton");

            WarehouseDrugs shown = null;
            // Both timers are started before the deficit click and stopped after it, because the
            // write-off card is handled while the click is still running. The closer polls the
            // window workspace for the last write-off card. Once the card's invoice has its
            // position, the closer records it in shown and closes the card's form.
            var closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                WriteOffInvoiceWorkItem card = SmartApplication.Instance.WindowWorkspace.WorkItems.OfType<WriteOffInvoiceWorkItem>().LastOrDefault();
                var invoice = card == null ? null : card.Presenter.Entity as WriteOffInvoice;
                shown = invoice == null ? null : invoice.WriteOffPositions.SingleOrDefault();
                if (shown == null)
                    return;
                card.View.FindForm().Close();
            };
            // На вопрос о сохранении карточки - «Нет».
            var answer = new Timer { Interval = 100 };
            // Every modal form that does not hold a WriteOffInvoicePanel gets DialogResult.No.
            // This closes the save prompt without saving.
            answer.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<WriteOffInvoicePanel>().Count() == 0).ToList()) form.DialogResult = DialogResult.No; };
            answer.Start();
            closer.Start();
            Click(view, "_deficitButton");
            closer.Stop();
            answer.Stop();
            // The position taken from the shortage carries the producer of the arrival's row.
            Assert.Equal("Производитель 9111", shown.Producer);
        }

        [Fact]
        public void DocumentJournalFindsASavedArrivalByNumberAndOpensIt()
        {
            InvoiceDocumentCW invoice = Arrival(9109, 3);
            var view = (JournalPanel)new DocumentJournalWorkItem().View;
            Control search = (Control)view.Journal.JournalSearch;
            // The search panel's number box is filled, and its button simpleButton1 is pressed.
            search.Controls.Find("_documentNumberTextEdit", true).Single().Text = "П-9109";
            Click(search, "simpleButton1");
            Ui.WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<InvoiceCWView>);
            Assert.Null(_application.Message);
            // Single works because the document number is unique to this test.
            InvoiceCWView row = ((List<InvoiceCWView>)view.Journal.JournalBindingSource.DataSource).Single();

            // Двойной щелчок по найденной накладной открывает ее карточку.
            view.Journal.SetSelected(row);
            // The double-click handler is private, so reflection calls it directly. SetSelected
            // runs first, so the handler opens this row's invoice.
            typeof(Journal).GetMethod("GridControl_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view.Journal, new object[] { view.Journal, EventArgs.Empty });
            var card = (IView)SmartApplication.Instance.TabWorkspace.WorkItems.OfType<InvoiceWorkItem>().Last().View;
            // The invoice card loads its document after opening, so the wait precedes the id
            // comparison.
            Ui.WaitFor(() => card.BindingData.DataSource is InvoiceDocumentCW);
            Assert.Equal(invoice.Id, ((InvoiceDocumentCW)card.BindingData.DataSource).Id);
        }

        /// <summary>
        /// The documents' journal of primary remains shows the supplier's legal address, and searches in
        /// a row keep one organization column (the presenter adds it after each load)
        /// </summary>
        [Fact]
        public void DocumentJournalOfInputRemainsShowsTheSuppliersAddressAndOneOrganizationColumnAfterSearches()
        {
            // The supplier is saved with a legal address of city and street, which the journal
            // shows as "Томск, Ленина".
            var supplier = new Organization(Proxy.Instance) { FullName = "Поставщик 9112", OrganizationType = OrganizationType.Vendor,
                LegalAddress = new Address(Proxy.Instance) { City = "Томск", Street = "Ленина" } };
            Guid supplierId = Proxy.Instance.SaveOrganization(supplier, User.Instance.UserId);
            Proxy.Instance.SaveInputOldDrugDocument(EntityFields.Create<InputOldDrugDocument>("_docNumber", "О-9112", "_warehouseDivisionId", 1,
                "_budget", (byte)1, "_contractorId", (Guid?)supplierId), new List<InvoiceCWDrugItem> {
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9112, "_count", 1m, "_drugPrice", 10m) }, User.Instance.UserId);

            var view = (JournalPanel)new DocumentJournalWorkItem().View;
            var search = (DocumentSearchPanel)view.Journal.JournalSearch;
            // The search is set to document type 9 with HcuLookUpEdit cleared.
            search.DoctypesId = 9;
            search.HcuLookUpEdit.EditValue = null;
            // Three searches in a row, each awaited until the grid is enabled again and the list
            // is loaded. A column added on every load would then show up more than once.
            for (int i = 0; i < 3; i++)
            {
                Click(search, "simpleButton1");
                Ui.WaitFor(() => view.Journal.JournalGridView.GridControl.Enabled && view.Journal.JournalBindingSource.DataSource is List<InputOldDrugDocumentView>);
            }
            Assert.Null(_application.Message);
            Assert.Single(view.Journal.JournalGridView.Columns.Cast<GridColumn>(), c => c.FieldName == "OrganizationName");
            InputOldDrugDocumentView row = ((List<InputOldDrugDocumentView>)view.Journal.JournalBindingSource.DataSource).Single(r => r.DocumentNumber == "О-9112");
            Assert.Equal("Томск, Ленина", row.ContractorAddress);
        }

        [Fact]
        public void AMovementShowsInTheDocumentJournalWithTheSumOfWhatItMoved()
        {
            Arrival(9107, 5);
            // The remains row of the arrival holds 5 units. Setting DecimalCount to 2 makes the
            // movement carry only 2.
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, 9107)).Single();
            remains.DecimalCount = 2;
            var move = EntityFields.Create<InvoiceDocumentWW>("_docNumber", "П-9107", "_warehouseDivisionFromId", 1, "_warehouseDivisionToId", 2);
            Proxy.Instance.SaveInvoiceWW(move, new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            InvoiceDocumentWWView row = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, new Condition("_documentNumber", Comparison.Equal, "П-9107")).Single();
            // 2 units at price 10 give a document sum of 20.
            Assert.Equal(20, row.DocSumm);
        }

        [Fact]
        public void AReturnToTheSupplierShowsItsSupplierInTheDocumentJournal()
        {
            Arrival(9110, 5);
            // The whole remains row of the arrival is returned to a newly saved vendor.
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, 9110)).Single();
            Guid supplierId = Proxy.Instance.SaveOrganization(new GALBERIX.DorroDex.Entities.Organizations.Organization(Proxy.Instance)
                { FullName = "Поставщик 9110", OrganizationType = GALBERIX.DorroDex.Entities.Organizations.OrganizationType.Vendor }, User.Instance.UserId);
            var back = EntityFields.Create<InvoiceDocumentWC>("_docNumber", "В-9110", "_warehouseDivisionId", 1, "_contractorId", (Guid?)supplierId);
            Proxy.Instance.SaveInvoiceWC(back, new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            InvoiceDocumentWCView row = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_documentNumber", Comparison.Equal, "В-9110")).Single();
            // The journal shows the contractor by the organization's FullName.
            Assert.Equal("Поставщик 9110", row.ContractorName);
        }

        [Fact]
        public void RemainsReportCountsArrivalsAndWriteOffsOfThePeriod()
        {
            Arrival(9103, 5);
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, 9103)).Single();
            // 2 of the 5 arrived units are written off.
            remains.DecimalCount = 2;
            var writeOff = EntityFields.Create<WriteOffInvoice>("_docNumber", "С-9103", "_warehouseDivisionId", 1);
            Proxy.Instance.SaveWriteOff(writeOff, new List<WarehouseDrugs> { remains }, User.Instance.UserId);

            // The period is today only, and rows are grouped by drug.
            var filters = new Dictionary<CustomReportFilters, object> { { CustomReportFilters.StartDate, DateTime.Today }, { CustomReportFilters.EndDate, DateTime.Today } };
            RemainsCustomReport row = RemainsCustomReport.GetRemains(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.Drug },
                CustomReportGrouping.None, filters, User.Instance.UserId).Single(r => r.Drug == "Препарат 9103");
            // The arrival and the write-off fall inside the period: start 0, in 5, out 2, and
            // finish 0 + 5 − 2 = 3.
            Assert.Equal(new[] { 0m, 5m, 2m, 3m }, new[] { row.StartCount, row.InputCount, row.OutputCount, row.FinishCount });
        }
    }
}
