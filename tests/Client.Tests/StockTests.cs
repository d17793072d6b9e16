/*
 * Tests the stock screens and the proxy's stock rules against the remains they leave behind. Each
 * test first creates stock with Arrival, which saves an arrival of 5 units of one drug into
 * division 1. It then moves part of that stock, either with a direct Proxy save or by opening a
 * work item, waiting until its view binds the document, and clicking its save button. Finally it
 * reads the stock back with Remains and compares counts per division, organization or health care
 * unit. Every test uses its own drug id, so Single() over Remains only sees that test's rows.
 * Screens report their messages and opened tabs to the RecordingApplication, which is what the
 * assertions inspect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BenefitServer;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Inventory;
using GALBERIX.DorroDex.Entities.Organizations;
using Client.Controls;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// Stock screens (journals of remains) and the stock rules of the stand-in service: a document
    /// moves the remains it names, and its deletion puts them back.
    /// </summary>
    public class StockTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so Message starts empty in each
        /// one. Tests that expect a failed save first set Message back to null before the next
        /// step, because it keeps the last message shown.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        /// <summary>
        /// Every test runs signed in, and SmartApplication.Instance points at the recording
        /// application, so screens built afterwards report to it rather than showing dialogs.
        /// </summary>
        public StockTests()
        {
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// Закрывает показанные тестом окна здесь, а не финализатором при выгрузке домена (под mono он
        /// падает, и раннер не выводит итог)
        /// </summary>
        public void Dispose()
        {
            // ToList takes a copy first: disposing a form removes it from Application.OpenForms,
            // and enumerating that live collection while it changes would throw.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        /// <summary>
        /// Приход на склад в отдел 1: одна позиция препарата drugId в количестве count
        /// </summary>
        private static InvoiceDocumentCW Arrival(int drugId, decimal count, InvoicePositionState state = InvoicePositionState.Certified)
        {
            // Arguments alternate a field name and its value; budget is passed as a byte. The
            // document number is built from the drug id, so drug 9001 gives "П-9001", and the
            // stock always lands in warehouse division 1.
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-" + drugId, "_warehouseDivisionId", 1, "_budget", (byte)1);
            // Price is fixed at 10 for every position. The position state defaults to Certified;
            // OpenMove passes Active where a screen needs that state.
            var item = EntityFields.Create<InvoiceCWDrugItem>("_drugId", drugId, "_count", count, "_drugPrice", 10m, "_drugName", "Препарат " + drugId,
                "_invoicePositionState", (byte)state);
            // The id returned by the save is written back onto the invoice, so a caller can look
            // up the invoice's saved positions by _documentId.
            invoice.Id = Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> { item }, User.Instance.UserId);
            return invoice;
        }

        /// <summary>
        /// Returns every remains row of the drug across divisions and organizations as a fresh
        /// query. Callers therefore call it again after each save instead of reusing rows they read
        /// earlier.
        /// </summary>
        private static List<WarehouseDrugs> Remains(int drugId)
        {
            return Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, drugId));
        }

        [Fact]
        public void DrugJournalShowsTheWarehouseRemainsOfItsDivision()
        {
            Arrival(9001, 5);
            // The journal is built with no arguments and shows the warehouse division it was
            // opened for; the rows come from the arrival saved just above.
            var workItem = new NeoJournalWorkItem();
            var view = (NeoDrugJournaPanel)workItem.View;
            view.Search();
            // The search fills the binding source after a delay, so the test polls until the data
            // source has become the list.
            WaitFor(() => view.WarehouseDrugsBindingSource.DataSource is List<WarehouseDrugs>);
            WarehouseDrugs row = ((List<WarehouseDrugs>)view.WarehouseDrugsBindingSource.DataSource).Single(d => d.DrugId == 9001);
            Assert.Equal(5, row.DecimalCount);
            // An arrival lands in the organization given by ConstDirectory.Inst.WarehouseId, not
            // in a pharmacy.
            Assert.Equal(ConstDirectory.Inst.WarehouseId, row.OrganizationId);
        }

        [Fact]
        public void MovesAndWriteOffsChangeTheRemainsUntilDeleted()
        {
            Arrival(9002, 5);
            WarehouseDrugs remains = Remains(9002).Single();
            // Setting DecimalCount on the row read back selects how many of its 5 units the move
            // takes. Here that is 2, leaving 3 behind.
            remains.DecimalCount = 2;
            var move = EntityFields.Create<InvoiceDocumentWW>("_docNumber", "П-1", "_warehouseDivisionFromId", 1, "_warehouseDivisionToId", 2);
            Proxy.Instance.SaveInvoiceWW(move, new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            // After the move division 1 holds 5 − 2 = 3 and division 2 holds 2. The strings are
            // sorted so the comparison does not depend on row order.
            Assert.Equal(new[] { "1:3", "2:2" }, Remains(9002).Select(d => d.WarehouseDivisionID + ":" + d.DecimalCount).OrderBy(s => s));

            WarehouseDrugs inSecond = Remains(9002).Single(d => d.WarehouseDivisionID == 2);
            var writeOff = EntityFields.Create<WriteOffInvoice>("_docNumber", "С-1", "_warehouseDivisionId", 2);
            // The write-off takes the whole row of division 2, which holds 2 units.
            writeOff.Id = Proxy.Instance.SaveWriteOff(writeOff, new List<WarehouseDrugs> { inSecond }, User.Instance.UserId);
            // Single() passes only because the emptied row of division 2 no longer appears,
            // leaving the 3 units in division 1.
            Assert.Equal(3, Remains(9002).Single().DecimalCount);

            Proxy.Instance.DeleteWriteOff(writeOff, User.Instance.UserId);
            // Deleting the write-off brings division 2 back to the 2 units it held before.
            Assert.Equal(2, Remains(9002).Single(d => d.WarehouseDivisionID == 2).DecimalCount);
        }
    
        [Fact]
        public void WriteOffTakesTheChosenCountFromTheRemains()
        {
            Arrival(9003, 5);
            WarehouseDrugs remains = Remains(9003).Single();
            // CountToReplace, not DecimalCount, is what the write-off screen reads as the chosen
            // amount. Choosing 2 of 5 should leave 3.
            remains.CountToReplace = 2;
            var workItem = new WriteOffInvoiceWorkItem(new List<WarehouseDrugs> { remains });
            // The presenter builds the document's positions after the work item is created. The
            // test waits for the single position before it sets the reason and saves.
            WaitFor(() => ((WriteOffInvoice)workItem.Presenter.Entity).WriteOffPositions.Count == 1);
            ((WriteOffInvoice)workItem.Presenter.Entity).WriteOffReasonId = 2;
            Click(workItem.View, "simpleButton3");
            // A null message means the save went through without a validation error.
            Assert.Null(_application.Message);
            Assert.Equal(3, Remains(9003).Single().DecimalCount);

            // Акт списания печатает причину ее названием (кнопка «Сформировать» скрытой вкладки).
            Click(workItem.View, "simpleButton2");
            var report = (ReportViewPanel)_application.TabWorkspace.WorkItems.OfType<WriteOffReportWorkitem>().Single().View;
            // The report panel is searched recursively for the header box, which is filled before
            // the report is built.
            report.Controls.Find("_headerTextBox", true).Single().Text = "Председатель";
            // BuildButton_Click is non-public, so it is called through reflection with a null
            // sender. If the handler is renamed, GetMethod returns null and the Invoke call
            // throws.
            typeof(WriteOffActParams).GetMethod("BuildButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report.JournalSearch, new object[] { null, EventArgs.Empty });
            // Rendering to the "Text" format gives bytes, which are decoded as UTF-8 so the act's
            // text can be searched.
            string act = System.Text.Encoding.UTF8.GetString(report.EntityReportViewer.ReportViewer.LocalReport.Render("Text"));
            Assert.Contains("Причина списания: брак", act);
        }

        /// <summary>
        /// Открывает документ движения на count единиц остатка препарата drugId (как журнал
        /// остатков) и ждет, пока presenter загрузит документ в представление
        /// </summary>
        private static T OpenMove<T>(Func<List<WarehouseDrugs>, WorkItem> create, int drugId, decimal count, out WorkItem workItem,
            InvoicePositionState state = InvoicePositionState.Certified) where T : Document
        {
            // The drug always arrives with 5 units, so the count chosen here must not exceed 5.
            Arrival(drugId, 5, state);
            WarehouseDrugs remains = Remains(drugId).Single();
            remains.CountToReplace = count;
            workItem = create(new List<WarehouseDrugs> { remains });
            // The object returned is the one the view binds. Values the caller sets on it are what
            // the screen saves when the save button is clicked.
            IView view = (IView)workItem.View;
            WaitFor(() => view.BindingData.DataSource is T);
            return (T)view.BindingData.DataSource;
        }

        [Fact]
        public void InvoiceWWMovesTheRemainsToTheOtherDivision()
        {
            WorkItem workItem;
            var invoice = OpenMove<InvoiceDocumentWW>(d => new InvoiceWWWorkItem(d), 9101, 2, out workItem);
            // The first save is made without a receiving division, so it must stop with a
            // validation message.
            Click(workItem.View, "_saveButton");
            Assert.Contains("Не указан склад - получатель", _application.Message);

            // The message is cleared so the next assertion checks only what the second save
            // reports.
            _application.Message = null;
            invoice.WarehouseDivisionToId = 2;
            Click(workItem.View, "_saveButton");
            // The message is passed as the failure text, so a failed save shows why it failed.
            Assert.True(_application.Message == null, _application.Message);
            // Division 1 keeps 5 − 2 = 3 units and division 2 receives 2.
            Assert.Equal(new[] { "1:3", "2:2" }, Remains(9101).Select(d => d.WarehouseDivisionID + ":" + d.DecimalCount).OrderBy(s => s));

            // Сохраненная накладная открывается (как из журнала документов) со своей строкой, только для чтения.
            var saved = new InvoiceWWWorkItem(Directory<InvoiceDocumentWW>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, invoice.Id)).Single());
            WaitFor(() => ((IView)saved.View).BindingData.DataSource is InvoiceDocumentWW);
            var grid = (DataGridView)saved.View.Controls.Find("_drugsGrid", true).Single();
            // The grid lists the one moved row with its 2 units. The save button is disabled
            // because the saved document opens read-only.
            Assert.Equal(2m, ((WarehouseDrugs)((BindingSource)grid.DataSource).List.Cast<object>().Single()).DecimalCount);
            Assert.False(saved.View.Controls.Find("_saveButton", true).Single().Enabled);
        }

        private static Guid NewHcu(string name)
        {
            // Saves a new organization of the health care unit type and returns its id, so each
            // test gets a unit no other test shares.
            return Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = name, OrganizationType = OrganizationType.Hcu }, User.Instance.UserId);
        }

        private static Guid OrganizationOf(Guid type)
        {
            // Organization types are identified by Guids. First() takes any existing organization
            // of the type and throws if there is none.
            return Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, type)).First().Id;
        }

        [Fact]
        public void InvoiceWPMovesTheRemainsToThePharmacy()
        {
            WorkItem workItem;
            var invoice = OpenMove<InvoiceDocumentWP>(d => new InvoiceWPWorkItem(d), 9102, 2, out workItem);
            invoice.PharmacyId = OrganizationOf(OrganizationType.Pharmacy);
            // The health care unit is set on the document's only remains row, not on the document
            // itself.
            invoice.WarehouseDrugs[0].HcuId = NewHcu("ЛПУ 9102");
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The pharmacy's row holds the 2 units that were moved.
            Assert.Equal(2, Remains(9102).Single(d => d.OrganizationId == invoice.PharmacyId).DecimalCount);
        }

        [Fact]
        public void InvoiceWHCUMovesTheRemainsToTheHealthCareUnit()
        {
            WorkItem workItem;
            // This document is opened on a position in the Active state instead of the default
            // Certified one.
            var invoice = OpenMove<InvoiceDocumentWHCU>(d => new InvoiceWHCUWorkItem(d), 9103, 2, out workItem, InvoicePositionState.Active);
            invoice.HcuId = NewHcu("ЛПУ 9103");
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The row given to the new unit carries its name, which shows the unit's name is
            // joined onto the remains.
            Assert.Equal("ЛПУ 9103", Remains(9103).Single(d => d.HcuId == invoice.HcuId).HcuName);
        }

        [Fact]
        public void InvoiceWCReturnsTheRemainsToTheSupplier()
        {
            WorkItem workItem;
            var invoice = OpenMove<InvoiceDocumentWC>(d => new InvoiceWCWorkItem(d), 9104, 2, out workItem);
            invoice.ContractorId = OrganizationOf(OrganizationType.Pharmacy);
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // Returning 2 units to the supplier leaves them out of stock, so a single row of 5 − 2
            // = 3 remains.
            Assert.Equal(3, Remains(9104).Single().DecimalCount);
        }

        [Fact]
        public void ReturnToTheSupplierShowsTheSuppliersDetails()
        {
            Arrival(9701, 5);
            WarehouseDrugs remains = Remains(9701).Single();
            remains.DecimalCount = 2;
            // The supplier is saved with its INN and KPP so the saved return's view can show them.
            Guid supplier = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Поставщик 9701", OrganizationType = OrganizationType.Vendor, Inn = "7701000001", Kpp = "770101001" }, User.Instance.UserId);
            // The contractor id is cast to Guid? to match the nullable type of that field.
            int id = Proxy.Instance.SaveInvoiceWC(EntityFields.Create<InvoiceDocumentWC>("_docNumber", "В-9701", "_warehouseDivisionId", 1, "_contractorId", (Guid?)supplier),
                new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            InvoiceDocumentWCView view = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single();
            // The list view of returns exposes the contractor's INN and KPP next to the document.
            Assert.Equal(new[] { "7701000001", "770101001" }, new[] { view.ContractorInn, view.ContractorKpp });
        }

        /// <summary>
        /// Остаток препарата drugId в аптеке pharmacyId: приход на склад и накладная склад-аптека на
        /// 2 единицы; из них count выбраны для следующего документа
        /// </summary>
        private static List<WarehouseDrugs> PharmacyRemains(int drugId, Guid pharmacyId, decimal count)
        {
            // The stock always starts at the warehouse with 5 units, of which 2 go to the
            // pharmacy. The pharmacy row therefore holds 2, and count should be at most 2.
            Arrival(drugId, 5);
            WarehouseDrugs remains = Remains(drugId).Single();
            remains.DecimalCount = 2;
            var move = EntityFields.Create<InvoiceDocumentWP>("_docNumber", "А-" + drugId, "_warehouseDivisionId", 1, "_pharmacyId", pharmacyId);
            Proxy.Instance.SaveInvoiceWP(move, new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            WarehouseDrugs inPharmacy = Remains(drugId).Single(d => d.OrganizationId == pharmacyId);
            // CountToReplace marks how many of the pharmacy's 2 units the next document should
            // move.
            inPharmacy.CountToReplace = count;
            return new List<WarehouseDrugs> { inPharmacy };
        }

        private static T Open<T>(WorkItem workItem)
        {
            // Waits in the same way as OpenMove, for work items the caller has already built.
            IView view = (IView)workItem.View;
            WaitFor(() => view.BindingData.DataSource is T);
            return (T)view.BindingData.DataSource;
        }

        [Fact]
        public void InvoicePWReturnsThePharmacyRemainsToTheWarehouse()
        {
            Guid pharmacyId = OrganizationOf(OrganizationType.Pharmacy);
            var workItem = new InvoicePWWorkItem(PharmacyRemains(9105, pharmacyId, 1));
            var invoice = Open<InvoiceDocumentPW>(workItem);
            // Pharmacy and division are set on the document before saving, because the work item
            // only receives the remains.
            invoice.PharmacyId = pharmacyId;
            invoice.WarehouseDivisionId = 1;
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The warehouse had 3 left after the move to the pharmacy; the 1 returned unit brings
            // it to 4.
            Assert.Equal(4, Remains(9105).Single(d => d.OrganizationId == ConstDirectory.Inst.WarehouseId).DecimalCount);
        }

        [Fact]
        public void InvoicePWKeepsTheAcceptDateOfAnAcceptedDocument()
        {
            // The accepted document is built in memory and never saved. Opening it must keep the
            // accept date it already has, not set a new one.
            var accepted = EntityFields.Create<InvoiceDocumentPW>("_id", (int?)9109, "_docNumber", "А-9109", "_accepted", true, "_acceptDate", (DateTime?)new DateTime(2020, 1, 15));
            var invoice = Open<InvoiceDocumentPW>(new InvoicePWWorkItem(accepted));
            Assert.Equal(new DateTime(2020, 1, 15), invoice.AcceptDate);
        }

        [Fact]
        public void InvoicePPMovesTheRemainsToAnotherPharmacy()
        {
            Guid pharmacyId = OrganizationOf(OrganizationType.Pharmacy);
            Guid otherId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Аптека 9106", OrganizationType = OrganizationType.Pharmacy }, User.Instance.UserId);
            // The second constructor argument is null in this test.
            var workItem = new InvoicePPWorkItem(PharmacyRemains(9106, pharmacyId, 1), null);
            var invoice = Open<InvoiceDocumentPP>(workItem);
            invoice.SourcePharmacyId = pharmacyId;
            invoice.DestinationPharmacyId = otherId;
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // One of the pharmacy's 2 units reaches the other pharmacy.
            Assert.Equal(1, Remains(9106).Single(d => d.OrganizationId == otherId).DecimalCount);
        }

        [Fact]
        public void InvoicePHCUMovesThePharmacyRemainsToAHealthCareUnit()
        {
            Guid pharmacyId = OrganizationOf(OrganizationType.Pharmacy);
            Guid hcuId = NewHcu("ЛПУ 9107");
            var workItem = new InvoicePHCUWorkItem(PharmacyRemains(9107, pharmacyId, 1), null);
            var invoice = Open<InvoiceDocumentPHCU>(workItem);
            // ЛПУ, в которое переносится остаток, выбирается из ЛПУ аптеки.
            Assert.Contains(((InvoicePHCUPanel)workItem.View).HcuBindingSource.List.Cast<OrganizationView>(), h => h.Id == hcuId);
            invoice.PharmacyId = pharmacyId;
            invoice.DestinationHcuId = hcuId;
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The unit receiving the stock holds the 1 moved unit.
            Assert.Equal(1, Remains(9107).Single(d => d.HcuId == invoice.DestinationHcuId).DecimalCount);

            // Печать открывает накладную перемещения с ее строкой.
            Click(workItem.View, "_printButton");
            // Printing opens a Torg12ReportWorkItem tab in the recording application, and its
            // rendered text must carry the drug name that Arrival gave the position.
            var report = (ReportViewPanel)_application.TabWorkspace.WorkItems.OfType<Torg12ReportWorkItem>().Single().View;
            Assert.Contains("Препарат 9107", System.Text.Encoding.UTF8.GetString(report.EntityReportViewer.ReportViewer.LocalReport.Render("Text")));
        }

        [Fact]
        public void Torg12PrintsTheStillageCardOfTheChosenRemains()
        {
            Arrival(9108, 5);
            // The work item receives the arrival's remains rows directly; the second argument is
            // false in this test.
            var workItem = new Torg12ReportWorkItem(Remains(9108), false);
            var view = (ReportViewPanel)workItem.View;
            // The report data source is attached after a delay, so the test waits for it before
            // reading rows.
            WaitFor(() => view.EntityReportViewer.DataSources.Count > 0);
            // The report's rows are arrival positions, and the single row carries the full 5
            // units.
            var rows = (List<InvoiceCWDrugItem>)((BindingSource)view.EntityReportViewer.DataSources.Single().Value).DataSource;
            Assert.Equal(5, rows.Single().Count);
            Assert.Null(_application.Message);
        }

        /// <summary>
        /// Сохраненный в справочнике препарат (новые документы выбирают препараты из него)
        /// </summary>
        private static DrugDirectory NewDrug(string name)
        {
            // The drug needs a producer, so a new producer organization is saved for it. The other
            // ids are fixed values used by every drug this method creates.
            var drug = new DrugDirectory(Proxy.Instance) { Name = name, Dosage = "1 мг", PackingNameId = 1, GroupId = 700, ProducerId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Производитель " + name, OrganizationType = OrganizationType.Producer }, User.Instance.UserId) };
            drug.Save();
            // The cache of the drug list is cleared so screens opened afterwards list the new
            // drug.
            Directory<DrugView>.ClearCache();
            return drug;
        }

        [Fact]
        public void InputOfOldStockPutsItsRowsIntoTheRemains()
        {
            // A random suffix keeps the drug name different in each run.
            DrugDirectory drug = NewDrug("Остаток " + Guid.NewGuid().ToString("N").Substring(0, 8));
            var workItem = new InputOldDrugDocumentWorkItem();
            var document = Open<InputOldDrugDocument>(workItem);
            document.Budget = 1;
            document.WarehouseDivisionId = 1;
            Click(workItem.View, "_saveButton");
            // Saving a document that has budget and division but no positions must fail with this
            // message.
            Assert.Contains("Нельзя сохранить документ без позиций.", _application.Message);

            _application.Message = null;
            document.DocumentDrugItems.Add(new InvoiceCWDrugItem
            {
                Number = 1, DrugId = drug.Id, DrugProducerId = drug.ProducerId, Count = 3, DrugPrice = 10, Series = "С-1", ExpirationDate = DateTime.Today.AddYears(1)
            });
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The drug id comes from Save and is nullable, hence .Value. The 3 units entered in
            // the document appear as a single row.
            Assert.Equal(3, Remains(drug.Id.Value).Single().DecimalCount);
            // Введенный остаток оприходован, номер документу дает хранилище.
            Assert.Equal((byte)InvoicePositionState.Active, Remains(drug.Id.Value).Single().InvoicePositionState);
            // The document number was never set by the test, so a non-empty value shows it was
            // filled in on save.
            Assert.False(string.IsNullOrEmpty(document.DocNumber));
        }

        [Fact]
        public void SurplusOfAnInventoryAddsItsDifferenceToTheRemains()
        {
            Arrival(9201, 5);
            // The position names the arrival's stock row. Expected count is 5 and real count is 7,
            // so the surplus is 2.
            var position = EntityFields.Create<InventoryPosition>("_invoicePositionId", Remains(9201).Single().InvoicePositionId,
                "_expectedCount", 5m, "_realCount", 7m, "_warehouseDivisionId", 1);
            var inventory = Proxy.Instance.SaveInventory(EntityFields.Create<InventoryDocument>("_docNumber", "И-9201",
                "_warehouseDivisionId", 1, "_organizationId", ConstDirectory.Inst.WarehouseId, "_budget", (byte)1),
                new List<InventoryPosition> { position }, User.Instance.UserId);
            // The surplus work item takes the inventory positions together with the saved
            // inventory.
            var workItem = new InvoiceSurplusWorkItem(new List<InventoryPosition> { position }, inventory);
            var surplus = Open<InvoiceDocumentSurplus>(workItem);
            // The surplus positions are built after the document is bound, so the test waits for
            // the single position before saving.
            WaitFor(() => surplus.DocumentDrugItems.Count == 1);
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The arrival's 5 units plus the surplus of 2 may sit in separate rows, so the counts
            // are summed to 7.
            Assert.Equal(7, Remains(9201).Sum(d => d.DecimalCount));

            // Печать акта, открытая при следующем сохранении акта, перечитывает его без ошибки.
            Click(workItem.View, "_printButton");
            // A save event is replayed for the surplus after printing. The report tab must reread
            // the act and hold a new object instead of the one on screen.
            _application.UpdateWorkItems(surplus, EntityAction.SAVE);
            Assert.True(_application.Message == null, _application.Message);
            Assert.NotSame(surplus, _application.TabWorkspace.WorkItems.OfType<Torg12ReportWorkItem>().Single().Presenter.Entity);

            // Сохраненный акт второй раз не сохраняется, в журнале несет номер своей инвентаризации, а открытый снова показывает свою позицию.
            Assert.False(workItem.View.Controls.Find("_saveButton", true).Single().Enabled);
            InvoiceDocumentSurplusView row = Directory<InvoiceDocumentSurplusView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, surplus.Id)).Single();
            Assert.Equal("И-9201", row.InputDocNum);
            // Opening from the list row rereads the act, whose single position holds the surplus
            // of 2.
            var saved = Open<InvoiceDocumentSurplus>(new InvoiceSurplusWorkItem(row));
            Assert.Equal(2, saved.DocumentDrugItems.Single().Count);
        }

        [Fact]
        public void ArrivalInvoicePutsItsRowsIntoTheRemains()
        {
            DrugDirectory drug = NewDrug("Приход " + Guid.NewGuid().ToString("N").Substring(0, 8));
            var workItem = new InvoiceWorkItem();
            var invoice = Open<InvoiceDocumentCW>(workItem);
            // An empty invoice is saved first, and it must fail because no supplier has been
            // chosen.
            Click(workItem.View, "_saveButton");
            Assert.Contains("Не указан поставщик", _application.Message);

            _application.Message = null;
            invoice.DocNumber = "ПН-1";
            invoice.ContractorId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Поставщик " + drug.Name, OrganizationType = OrganizationType.Vendor }, User.Instance.UserId);
            invoice.InputDocDate = DateTime.Today;
            invoice.InputDocNum = "СФ-1";
            invoice.Budget = 1;
            // The position counts 4 by document and 4 received at price 10, giving a total of 40.
            invoice.DocumentDrugItems.Add(new InvoiceCWDrugItem
            {
                Number = 1, DrugId = drug.Id, DrugProducerId = drug.ProducerId, CountByDocument = 4, Count = 4, DrugPrice = 10, SummTotal = 40,
                Series = "П-1", ExpirationDate = DateTime.Today.AddYears(1)
            });
            Click(workItem.View, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            // The 4 received units become a single stock row for the new drug.
            Assert.Equal(4, Remains(drug.Id.Value).Single().DecimalCount);
        }

        [Fact]
        public void ArrivalPositionKeepsItsQuantityWhenSurplusOrDeficitIsEntered()
        {
            InvoiceDocumentCW invoice = Arrival(9311, 5);
            // The arrival's saved position is read back by the id that Arrival wrote onto the
            // invoice.
            InvoiceCWDrugItem item = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, invoice.Id)).Single();
            // A surplus of 1 must leave the received count at 5.
            item.SurplusCount = 1;
            Assert.Equal(5, item.Count);
            item.DeficitCount = 7;
            // A deficit of 7 on a count of 5 is held at 5, and the count drops to 0.
            Assert.Equal(new[] { 5m, 0m }, new[] { item.DeficitCount, item.Count });
        }

        /// <summary>
        /// Экран приходной накладной на форме (правка ячеек и фокус требуют показанного окна)
        /// </summary>
        private static T Show<T>(WorkItem workItem) where T : Document
        {
            // The form is never disposed here; Dispose of the test class closes it when the test
            // ends.
            var form = new Form { Width = 1200, Height = 700 };
            // The view fills the form, so its grids get a real size.
            workItem.View.Dock = DockStyle.Fill;
            form.Controls.Add(workItem.View);
            form.Show();
            return Open<T>(workItem);
        }

        [Fact]
        public void ArrivalInvoiceScreenEditsItsPositionsAndShowsTheSupplier()
        {
            Guid vendorId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Поставщик экрана", OrganizationType = OrganizationType.Vendor }, User.Instance.UserId);
            // The organization cache is cleared so the supplier lookup lists the vendor saved just
            // above.
            Directory<OrganizationView>.ClearCache();
            var workItem = new InvoiceWorkItem();
            Show<InvoiceDocumentCW>(workItem);
            var grid = workItem.View.Controls.Find("_documentTableGridControl", true).Single().Controls.OfType<DataGridView>().Single();
            // Drug, producer, series and expiry date must all be editable cells. The column name
            // is passed as the failure text.
            Assert.All(new[] { "DrugId", "DrugProducerId", "Series", "ExpirationDate" }, c => Assert.False(grid.Columns[c].ReadOnly, c));

            var supplier = (DevExpress.XtraEditors.LookUpEdit)workItem.View.Controls.Find("_contractorLookUpEdit", true).Single();
            supplier.EditValue = vendorId;
            // The lookup shows the supplier's name, not its Guid.
            Assert.Equal("Поставщик экрана", supplier.Text);

            // Пустая закупка не держит фокус: с нее можно перейти к позициям.
            workItem.View.Controls.Find("_purchaseLookUpEdit", true).Single().Focus();
            // Focus moves to the positions grid right after the empty purchase field; if that
            // field kept focus, ContainsFocus would stay false.
            grid.Parent.Focus();
            Assert.True(grid.ContainsFocus);
        }

        [Fact]
        public void ArrivalInvoicePositionTakesTheCertificatePickedInItsCell()
        {
            var certificate = new Certificate(Proxy.Instance) { Number = "Д-9110", StartDate = DateTime.Today, FinishDate = DateTime.Today.AddYears(1),
                RegisterOrganizationId = OrganizationOf(OrganizationType.Pharmacy) };
            certificate.Save();
            var workItem = new InvoiceWorkItem();
            var invoice = Show<InvoiceDocumentCW>(workItem);
            ((InvoicePanel)workItem.View).DocumentDrugItemBindingSource.Add(new InvoiceCWDrugItem { Number = 1 });
            var certificates = workItem.View.Controls.Find("_invoicePositionWithCertificateGridControl", true).Single();
            var grid = certificates.Controls.OfType<DataGridView>().Single();
            // Starting an edit on the certificate cell is what lets the journal's pick write into
            // it.
            grid.CurrentCell = grid.Rows[0].Cells["CertificateId"];
            grid.BeginEdit(true);
            Journal journal = ((InvoicePanel)workItem.View).CertificateJournal;
            // The certificate saved above is found by its number among the journal's rows and
            // marked as the selection.
            journal.SetSelected(((List<CertificateView>)journal.JournalBindingSource.DataSource).Single(c => c.Number == "Д-9110"));
            // The journal's double-click handler is non-public and is invoked through reflection,
            // with the journal as the sender. It copies the selection into the cell being edited.
            typeof(Journal).GetMethod("GridControl_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(journal, new object[] { journal, EventArgs.Empty });
            Assert.Equal(certificate.Id, invoice.DocumentDrugItems.Single().CertificateId);
            // The cell stores the certificate id but displays the certificate number.
            Assert.Equal("Д-9110", grid.Rows[0].Cells["CertificateId"].FormattedValue);
        }

        private static T Field<T>(InvoicePanel view, string name)
        {
            // Reads a non-public field of the panel by name. If the name is wrong, GetField
            // returns null and GetValue throws.
            return (T)typeof(InvoicePanel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        [Fact]
        public void ArrivalInvoicePositionWithoutVatTakesItsPriceFromTheSum()
        {
            var workItem = new InvoiceWorkItem();
            var invoice = Show<InvoiceDocumentCW>(workItem);
            var view = (InvoicePanel)workItem.View;
            // With VAT 0, count 2 and a sum of 240, the price becomes 240 / 2 = 120, replacing the
            // 10 given.
            view.DocumentDrugItemBindingSource.Add(new InvoiceCWDrugItem { Number = 1, Count = 2, Vat = 0, DrugPrice = 10, SummTotal = 240 });
            var gridView = Field<DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView>(view, "_documentGridView");
            Assert.Equal(120m, gridView.GetRowCellValue(0, Field<DevExpress.XtraGrid.Columns.GridColumn>(view, "_priceColumn")));
            // Both the grid cell and the bound position hold 120, so the recomputed price reaches
            // the document.
            Assert.Equal(120m, invoice.DocumentDrugItems.Single().DrugPrice);
        }

        [Fact]
        public void ArrivalInvoicePositionTakesClearedCodeAndDrugCells()
        {
            DrugDirectory drug = NewDrug("Очистка " + Guid.NewGuid().ToString("N").Substring(0, 8));
            var workItem = new InvoiceWorkItem();
            var invoice = Show<InvoiceDocumentCW>(workItem);
            var view = (InvoicePanel)workItem.View;
            view.DocumentDrugItemBindingSource.Add(new InvoiceCWDrugItem { Number = 1, DrugId = drug.Id });
            var gridView = Field<DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView>(view, "_documentGridView");
            // The code cell is cleared through the grid view first, then the drug cell in the
            // positions grid.
            gridView.SetRowCellValue(0, Field<DevExpress.XtraGrid.Columns.GridColumn>(view, "_codeColumn"), null);
            var grid = view.Controls.Find("_documentTableGridControl", true).Single().Controls.OfType<DataGridView>().Single();
            grid.Rows[0].Cells["DrugId"].Value = null;
            // After both cells are emptied, the position holds no drug id.
            Assert.Null(invoice.DocumentDrugItems.Single().DrugId);
        }

        [Fact]
        public void InvoiceWPTakesTheHcuPickedInItsGrid()
        {
            Guid hcuId = NewHcu("ЛПУ 9109");
            // The cache is cleared so the lookups include the unit saved just above.
            Directory<OrganizationView>.ClearCache();
            WorkItem workItem;
            var invoice = OpenMove<InvoiceDocumentWP>(d => new InvoiceWPWorkItem(d), 9109, 2, out workItem);
            invoice.PharmacyId = OrganizationOf(OrganizationType.Pharmacy);
            var view = (InvoiceWPPanel)workItem.View;
            // The unit list is limited to the new unit so the grid's combo box can offer it.
            view.ToHcuBindingSource.DataSource = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, hcuId));
            new Form { Controls = { view } }.Show();
            // Аптека выбирается мышью: кнопка поля открывает список.
            var pharmacy = (DevExpress.XtraEditors.LookUpEdit)view.Controls.Find("_PharmacyIdLookUpEdit", true).Single();
            // The lookup's button opens a popup form, which is counted in Application.OpenForms
            // before it is closed.
            pharmacy.Controls.OfType<Button>().First().PerformClick();
            Assert.Single(Application.OpenForms.OfType<DevExpress.XtraEditors.Popup.PopupBaseForm>());
            pharmacy.ClosePopup();
            var grid = (DataGridView)view.Controls.Find("_drugsGrid", true).Single();
            grid.CurrentCell = grid.Rows[0].Cells["_hcuColumn"];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedValue = hcuId;
            grid.NotifyCurrentCellDirty(true);
            Click(view, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);
            Assert.Equal("ЛПУ 9109", grid.Rows[0].Cells["_hcuColumn"].FormattedValue);
            // Со склада уходят 2 единицы, в аптеке они ждут выбранное ЛПУ.
            Assert.Equal(new[] { "2:" + hcuId, "3:" }, Remains(9109).Select(d => d.DecimalCount + ":" + d.HcuId).OrderBy(r => r));
        }
    }
}
