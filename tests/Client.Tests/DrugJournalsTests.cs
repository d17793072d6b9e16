using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BenefitServer;
using DevExpress.XtraBars;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The drug journals: the journal of remains, whose chosen rows open the movement invoices, and
    /// the drug directory, which opens the drug card.
    /// </summary>
    public class DrugJournalsTests
    {
        private readonly RecordingApplication _application = new RecordingApplication();

        private static readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public DrugJournalsTests()
        {
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// The journal shows the warehouse's remains of a drug that arrived, with the arrival's purchase (and the
        /// documents' journal its supplier's code); the rows chosen with a count open a move invoice holding that count.
        /// </summary>
        [Fact]
        public void DrugJournal_ChosenRemainsOpenAMoveInvoice()
        {
            int drugId = new Random().Next(100000, 900000);
            object purchaseId = ((BenefitService)TestServer.Host.SingletonInstance).Store.Save(EntityFields.Create<Purchase>("_year", 2026, "_quarter", (byte?)1));
            Guid supplierId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "Поставщик " + Tag, Code = "SA1", OrganizationType = OrganizationType.Vendor }, User.Instance.UserId);
            var arrival = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-" + Tag, "_warehouseDivisionId", 1, "_budget", (byte)1,
                "_orderId", (int?)purchaseId, "_contractorId", (Guid?)supplierId);
            var item = EntityFields.Create<InvoiceCWDrugItem>("_drugId", drugId, "_count", 5m, "_drugPrice", 10m, "_drugName", "Препарат " + Tag,
                "_invoicePositionState", (byte)InvoicePositionState.Certified);
            Proxy.Instance.SaveInvoiceCW(arrival, new List<InvoiceCWDrugItem> { item }, User.Instance.UserId);

            var view = (DrugJournalPanel)new DrugJournalNewWorkItem().View;
            view.Search();
            Func<WarehouseDrugs> row = () => ((view.BindingData.DataSource as List<WarehouseDrugs>) ?? new List<WarehouseDrugs>()).SingleOrDefault(d => d.DrugId == drugId);
            WaitFor(() => row() != null);
            Assert.Equal(5, row().DecimalCount);
            Assert.Equal(OrganizationType.Warehouse, row().OrganizationTypeId);
            Assert.Equal("1-е полугодие 2026 года", row().Purchase);
            Assert.Equal("SA1", Directory<InvoiceCWView>.Get(Proxy.Instance, new Condition("_documentNumber", Comparison.Equal, "П-" + Tag)).Single().ContractorCode);

            row().Selected = true;
            row().CountToReplace = 2;
            var moveButton = (BarButtonItem)typeof(DrugJournalPanel).GetField("barButtonItem1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            moveButton.PerformClick();
            var invoice = (IView)SmartApplication.Instance.TabWorkspace.WorkItems.OfType<InvoiceWWWorkItem>().Last().View;
            WaitFor(() => invoice.BindingData.DataSource is InvoiceDocumentWW);
            WarehouseDrugs moved = ((InvoiceDocumentWW)invoice.BindingData.DataSource).WarehouseDrugs.Single();
            Assert.Equal(drugId, moved.DrugId);
            Assert.Equal(2, moved.DecimalCount);
        }

        /// <summary>
        /// A fractional count above the remains (5.75 of 5.5) is refused and lowered to the remains.
        /// </summary>
        [Fact]
        public void DrugJournal_FractionalCountAboveTheRemainsIsLowered()
        {
            var view = (DrugJournalPanel)new DrugJournalNewWorkItem().View;
            var row = EntityFields.Create<WarehouseDrugs>("_decimalCount", 5.5m, "_invoicePositionState", (byte)InvoicePositionState.Certified);
            row.Selected = true;
            row.CountToReplace = 5.75m;
            var args = new DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs(0, row);
            typeof(DrugJournalPanel).GetMethod("gridView1_ValidateRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, args });
            Assert.False(args.Valid);
            Assert.Equal(5.5m, row.CountToReplace);
        }
        /// <summary>
        /// The journal's grid keeps the view whose columns the print hides and shows again (its
        /// designer gives a second view the same grid), and shows the name, fixed to the left, after the
        /// choice columns.
        /// </summary>
        [Fact]
        public void DrugJournal_GridKeepsItsMainViewForPrinting()
        {
            var view = (DrugJournalPanel)new DrugJournalNewWorkItem().View;
            var grid = (DevExpress.XtraGrid.GridControl)view.Controls.Find("_documentTableGridControl", true).Single();
            Assert.NotNull(grid.MainView.Columns["Selected"]);
            // Наименование, закрепленное слева, стоит за колонками выбора, а не после ISN.
            var shown = grid.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex);
            Assert.Equal(new[] { "Selected", "colCountToReplace", "DrugName" }, shown.Take(3).Select(c => c.Name));
        }

        /// <summary>
        /// The drug directory finds a saved drug; a double click on it opens its card.
        /// </summary>
        [Fact]
        public void DrugDirectory_SavedDrugIsFoundAndItsCardOpens()
        {
            var drug = new DrugDirectory(Proxy.Instance) { Name = "Справочный " + Tag, Dosage = "1 мг", PackingNameId = 1, GroupId = 700 };
            drug.Save();

            var view = (JournalPanel)new DrugJournalWorkItem().View;
            WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<DrugView>);
            DrugView found = ((List<DrugView>)view.Journal.JournalBindingSource.DataSource).Single(d => d.Id == drug.Id);
            Assert.Equal(drug.Name, found.Name);

            view.Journal.SetSelected(found);
            DrugDirectory shown = null;
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += delegate
            {
                DrugWorkItem card = SmartApplication.Instance.WindowWorkspace.WorkItems.OfType<DrugWorkItem>().LastOrDefault();
                shown = card == null ? null : ((IView)card.View).BindingData.DataSource as DrugDirectory;
                if (shown != null)
                    card.View.FindForm().Close();
            };
            closer.Start();
            Control grid = view.Controls.Find("_gridControl", true).Single();
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            closer.Stop();
            Assert.Equal(drug.Id, shown.Id);
            Assert.Equal(drug.Name, shown.Name);
        }
    }
}
