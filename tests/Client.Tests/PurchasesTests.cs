/*
 * Drives the purchase and order screens end to end, the way a user would: each test builds a work
 * item, hosts its view in a form, fills named controls or bound rows, and clicks named buttons. It
 * then reads the result back from the server through Directory queries or the proxy. Server-side
 * data such as organizations, drug groups, templates and orders is seeded with proxy saves, and
 * the static Ui helpers supply SignIn and WaitFor. The Directory caches are cleared after such
 * saves so that the screens load the new rows. Most tests use their own year, so rows saved by one
 * test stay out of another test's lists and Single calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The purchase and order screens, driven through their work items against the stand-in service.
    /// </summary>
    public class PurchasesTests : IDisposable
    {
        /// <summary>
        /// Installed as the application at construction, so any message a screen raises lands in
        /// Message, where the tests check it is null after a successful save and read the error
        /// text after a failed one.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        /// <summary>
        /// Every form created by Show is kept here so Dispose can release it after the test.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        /// <summary>
        /// The service is started before the screens create their synchronization context.
        /// </summary>
        static PurchasesTests()
        {
            // Reading Host inside the assertion starts the server once per test class and fails
            // the class at once if no host is available.
            Assert.NotNull(TestServer.Host);
        }

        public PurchasesTests()
        {
            // xUnit creates a new instance for every test, so each test signs in again and gets a
            // new recording application.
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        public void Dispose()
        {
            // The forms own the hosted views, so disposing them also releases the work items'
            // controls.
            _forms.ForEach(f => f.Dispose());
        }

        /// <summary>
        /// Shows the view in a form, as the workspaces do, so its bindings work.
        /// </summary>
        private Control Show(WorkItem workItem)
        {
            Form form = new Form();
            // The form is registered before it is shown, so it is disposed even if showing it
            // throws.
            _forms.Add(form);
            form.Controls.Add(workItem.View);
            form.Show();
            return workItem.View;
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            // The search includes nested controls, and Single throws when the name is missing or
            // appears twice, so a renamed or duplicated control fails the test here rather than
            // later.
            return (T)view.Controls.Find(name, true).Single();
        }

        private static void Click(Control view, string button)
        {
            Find<Button>(view, button).PerformClick();
        }

        /// <summary>
        /// Enters a purchase in its card the way a user does and saves it.
        /// </summary>
        private Purchase EnterPurchase(string number)
        {
            // The card is opened for a new purchase; the year is the current one, so this row is
            // found by the journal test without setting a year there.
            TmpPurchaseWorkItem card = new TmpPurchaseWorkItem((byte)1);
            Control view = Show(card);
            Find<TextEdit>(view, "_yearTextEdit").EditValue = DateTime.Today.Year;
            Find<LookUpEdit>(view, "_periodLookUpEdit").EditValue = (byte)2;
            Find<TextEdit>(view, "_auctionNumberTextEdit").EditValue = number;
            Find<TextEdit>(view, "_totalSummTextEdit").EditValue = 1500m;
            Click(view, "_saveButton");
            // The presenter's entity receives an Id only when the save goes through; when the save
            // is rejected, as in the empty-number test, the Id stays null and the reason is in the
            // recorded Message.
            return (Purchase)card.Presenter.Entity;
        }

        [Fact]
        public void PurchaseSavedInItsCardIsFoundInThePurchaseJournal()
        {
            // Six random hex characters make the auction number unique, so the Single lookup in
            // the journal still finds exactly one row when the journal already holds earlier
            // purchases.
            string number = "А-" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Purchase purchase = EnterPurchase(number);
            Assert.Null(_application.Message);
            Assert.NotNull(purchase.Id);

            PurchaseJournalWorkItem journal = new PurchaseJournalWorkItem();
            JournalPanel view = (JournalPanel)Show(journal);
            Find<LookUpEdit>(view, "_periodLookUpEdit").EditValue = (byte)2;
            Click(view, "_searchButton");
            // The search result arrives asynchronously, so the test polls until the data source
            // has become the list of purchase rows before reading it.
            WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<PurchaseView>);
            PurchaseView row = ((List<PurchaseView>)view.Journal.JournalBindingSource.DataSource).Single(p => p.AuctionNumber == number);
            // The period value 2 entered in the card comes back with this name, and the 1500 total
            // entered there comes back as the lot price.
            Assert.Equal("2-е полугодие", row.QuarterName);
            Assert.Equal(1500m, row.LotPrice);
        }

        [Fact]
        public void PurchaseWithPositionsIsSavedWithItsLots()
        {
            DrugGroup group = new DrugGroup(Proxy.Instance) { Name = "Инсулин", Budget = Budget.Regional };
            // The group is saved straight through the proxy, and the cache is cleared so the
            // panel's group lookup reloads and includes it.
            group.Id = Proxy.Instance.SaveDrugGroup(group, User.Instance.UserId);
            Directory<DrugGroup>.ClearCache();
            PurchaseWorkItem workItem = new PurchaseWorkItem();
            PurchasePanel view = (PurchasePanel)Show(workItem);
            // The panel stays disabled while it loads, so the test waits until it is enabled and
            // the groups are bound before typing into it.
            WaitFor(() => view.Enabled && view.DrugGroupsBindingSource.Count > 0);
            Find<TextEdit>(view, "_yearTextEdit").EditValue = 2030;
            Find<LookUpEdit>(view, "_periodLookUpEdit").EditValue = (byte)1;
            Find<TextEdit>(view, "_auctionNumberTextEdit").EditValue = "П-7";
            Click(view, "_addPositionButton");
            // The add button makes the new position the current item, so the test sets its fields
            // on that bound object directly.
            PurchasePositionView position = (PurchasePositionView)view.PurchasePositionViewBindingSource.Current;
            position.DrugGroupId = group.Id;
            position.Count = 10;
            position.Price = 2.5m;
            Click(view, "_saveButton");
            Assert.Null(_application.Message);

            // Reading Value throws if the save left the Id null, so this line also confirms that
            // the save succeeded.
            int purchaseId = ((Purchase)workItem.Presenter.Entity).Id.Value;
            PurchasePositionView saved = Directory<PurchasePositionView>.Get(Proxy.Instance, new Condition("_purchaseId", Comparison.Equal, purchaseId)).Single();
            Assert.Equal(group.Id, saved.DrugGroupId);
            // The lot price is derived from the positions: 10 units at 2.5 give 25.
            Assert.Equal(25m, Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, purchaseId)).Single().LotPrice);
        }

        [Fact]
        public void PurchaseCardPrintsThePurchase()
        {
            // The purchase is saved through the header card first, so the full card below opens an
            // existing purchase.
            Purchase purchase = EnterPurchase("П-печать");
            PurchaseWorkItem workItem = new PurchaseWorkItem(purchase);
            PurchasePanel view = (PurchasePanel)Show(workItem);
            WaitFor(() => view.Enabled && view.DrugGroupsBindingSource.DataSource is List<DrugGroup>);
            Click(view, "_printButton");
            // The print button opens a report work item in the tab workspace, and Last takes the
            // most recently added one.
            PurchaseReportWorkItem report = SmartApplication.Instance.TabWorkspace.WorkItems.OfType<PurchaseReportWorkItem>().Last();
            Assert.Equal(purchase.Id, ((Purchase)report.Presenter.Entity).Id);
            // The report is rendered to bytes and decoded as UTF-8 so the test can look for the
            // auction number in its text.
            byte[] shown = ((ReportViewPanel)report.View).EntityReportViewer.ReportViewer.LocalReport.Render("Text");
            Assert.Contains("П-печать", System.Text.Encoding.UTF8.GetString(shown));
        }

        /// <summary>
        /// The full card saves the positions left in it; the header card, opened from the journal
        /// without them, saves a new number and keeps them, and its fields let it close with no sum.
        /// </summary>
        [Fact]
        public void PurchaseHeaderCardKeepsThePositions()
        {
            PurchaseWorkItem workItem = new PurchaseWorkItem();
            PurchasePanel view = (PurchasePanel)Show(workItem);
            WaitFor(() => view.Enabled && view.DrugGroupsBindingSource.DataSource is List<DrugGroup>);
            Find<TextEdit>(view, "_yearTextEdit").EditValue = 2031;
            Find<LookUpEdit>(view, "_periodLookUpEdit").EditValue = (byte)1;
            Find<TextEdit>(view, "_auctionNumberTextEdit").EditValue = "П-8";
            // Three positions are added and saved; the third is then removed and the purchase
            // saved again, so the server holds two. The final count of 2 shows that saving the
            // header card neither dropped nor restored any of them.
            for (int i = 0; i < 3; i++)
                Click(view, "_addPositionButton");
            Click(view, "_saveButton");
            view.PurchasePositionViewBindingSource.RemoveAt(2);
            Click(view, "_saveButton");
            int id = ((Purchase)workItem.Presenter.Entity).Id.Value;

            // The header card is built from the journal's PurchaseView row, which carries no
            // positions, rather than from the full Purchase entity.
            TmpPurchaseWorkItem header = new TmpPurchaseWorkItem(Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single());
            Find<TextEdit>(Show(header), "_auctionNumberTextEdit").EditValue = "П-8а";
            Click(header.View, "_saveButton");
            Assert.Null(_application.Message);
            // Returning true means no field blocks closing the form, even though no total sum was
            // entered in this card.
            Assert.True(header.View.FindForm().ValidateChildren());
            Assert.Equal(2, Directory<PurchasePositionView>.Get(Proxy.Instance, new Condition("_purchaseId", Comparison.Equal, id)).Count);
        }

        /// <summary>
        /// An HCU, a drug group with its pharmacological group, and the template of the half-year
        /// that lists them, as the directory and template screens save them.
        /// </summary>
        private static Organization AddTemplate(short year, out DrugGroup group, out PharmacologicalGroup665 pharmGroup)
        {
            Organization hcu = new Organization(Proxy.Instance) { FullName = "ЦРБ " + year, OrganizationType = OrganizationType.Hcu };
            // The saved organization is read back through the Directory after clearing its cache,
            // so the returned object carries the Id assigned by the server.
            Guid hcuId = Proxy.Instance.SaveOrganization(hcu, User.Instance.UserId);
            Directory<Organization>.ClearCache();
            hcu = Directory<Organization>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, hcuId)).Single();
            group = new DrugGroup(Proxy.Instance) { Name = "Группа " + year, Budget = Budget.Regional };
            group.Id = Proxy.Instance.SaveDrugGroup(group, User.Instance.UserId);
            pharmGroup = new PharmacologicalGroup665(Proxy.Instance) { Name = "Фарм. группа " + year, Number = 1 };
            pharmGroup.Id = Proxy.Instance.SavePharmacologicalGroup665(pharmGroup, User.Instance.UserId);
            Directory<DrugGroup>.ClearCache();
            // The template covers the first half-year of the given year; it lists the HCU and one
            // row that ties the drug group to its pharmacological group.
            OrderTemplate template = new OrderTemplate(Proxy.Instance) { Year = year, HalfYear = 1, Budget = 1 };
            template.OrgList.Add(hcu);
            template.DrugGrpupList.Add(new DrugGroupTemplate { GroupId = group.Id, PhGroup665Id = pharmGroup.Id, RegNo = 1 });
            template.Save();
            return hcu;
        }

        [Fact]
        public void OrderTemplateScreenShowsTheSavedTemplate()
        {
            DrugGroup group;
            PharmacologicalGroup665 pharmGroup;
            Organization hcu = AddTemplate(2032, out group, out pharmGroup);
            OrderTemplateWorkItem workItem = new OrderTemplateWorkItem(1, 2032, Budget.Regional);
            OrderTemplatePanel view = (OrderTemplatePanel)Show(workItem);
            // The save button is enabled only once loading ends, so waiting for it ensures that
            // the organization list and template rows are bound.
            WaitFor(() => Find<Button>(view, "_saveButton").Enabled);
            Assert.Equal(hcu.Id, view.SelectedOrganizationsId().Single().Id);
            Assert.Equal(group.Id, ((DrugGroupTemplate)view.TemplatePositionsBindingData.List[0]).GroupId);
        }

        [Fact]
        public void OrderIsCreatedFromTheTemplateSavedAndAccepted()
        {
            DrugGroup group;
            PharmacologicalGroup665 pharmGroup;
            Organization hcu = AddTemplate(2031, out group, out pharmGroup);
            // A null argument opens the editor for a new order, whose entity fields the test sets
            // directly before saving.
            OrderEditorWorkItem editor = new OrderEditorWorkItem(null);
            Control editorView = Show(editor);
            Order order = (Order)editor.Presenter.Entity;
            order.HcuId = hcu.Id.Value;
            order.Year = 2031;
            order.HalfYear = 1;
            Click(editorView, "_saveButton");
            Assert.Null(_application.Message);

            // Saving in the editor opens the order's own work item in the tab workspace, and Last
            // takes the newest one.
            OrderWorkItem workItem = SmartApplication.Instance.TabWorkspace.WorkItems.OfType<OrderWorkItem>().Last();
            OrderPanel view = (OrderPanel)Show(workItem);
            WaitFor(() => view.Enabled && view.DrugBindingSource.Count > 0);
            Click(view, "_addPositionButton");
            OrderPosition position = (OrderPosition)view.OrderPositionsBindingSource.Current;
            position.DrugGroupId = group.Id;
            position.PharmGroup665Id = pharmGroup.Id;
            position.Count = 40;
            Click(view, "_saveButton");
            // The order is accepted only after its position has been saved; an accepted order can
            // no longer be edited, so its save button turns disabled.
            Click(view, "_acceptButton");
            Assert.Null(_application.Message);
            Assert.False(Find<Button>(view, "_saveButton").Enabled);

            order = (Order)workItem.Presenter.Entity;
            // The count of 40 picks out the position this test entered among the order's rows.
            OrderPositionsView saved = Directory<OrderPositionsView>.Get(Proxy.Instance, new Condition("_orderId", Comparison.Equal, order.Id)).Single(p => p.Count == 40);
            Assert.Equal(40, saved.Count);
            Assert.Equal((byte)OrderState.Accepted, saved.OrderState);
        }

        [Fact]
        public void OrderIsFoundInTheAllOrdersJournalByItsHcu()
        {
            DrugGroup group;
            PharmacologicalGroup665 pharmGroup;
            Organization hcu = AddTemplate(2033, out group, out pharmGroup);
            // The order is saved through the entity rather than a screen, and no half-year is set
            // on it.
            Order order = new Order(Proxy.Instance) { HcuId = hcu.Id.Value, Year = 2033, Budget = 1 };
            order.Save();

            AllOrdersJournalWorkItem journal = new AllOrdersJournalWorkItem();
            JournalPanel view = (JournalPanel)Show(journal);
            OrderSearchPanel search = (OrderSearchPanel)view.Journal.JournalSearch;
            // The HCU lookup fills asynchronously, so the test waits for the list before setting a
            // value that must match one of its items.
            WaitFor(() => search.OrganizationBindingSource.Count > 0);
            Find<LookUpEdit>(view, "_hcuLookUpEdit").EditValue = hcu.Id.Value;
            Click(view, "_searchButton");
            WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<Order>);
            // Single holds because the HCU was created by this test and has just this one order;
            // the HCU name comes back filled in from the organization.
            Order row = ((List<Order>)view.Journal.JournalBindingSource.DataSource).Single();
            Assert.Equal(order.Id, row.Id);
            Assert.Equal(hcu.FullName, row.HcuName);
        }

        /// <summary>
        /// An HCU order of the first half-year of the year with one position of the template's group, accepted
        /// </summary>
        private static Order AddAcceptedOrder(short year, int count, out DrugGroup group)
        {
            PharmacologicalGroup665 pharmGroup;
            Organization hcu = AddTemplate(year, out group, out pharmGroup);
            Order order = new Order(Proxy.Instance) { HcuId = hcu.Id.Value, Year = year, HalfYear = 1, Budget = 1 };
            // Set, not added to: a new order's positions are read from the client cache, shared by all new orders
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { DrugGroupId = group.Id, PharmGroup665Id = pharmGroup.Id, Count = count, Price = 3m } };
            order.Save();
            // Acceptance follows the save; the summary and position-search tests below read only
            // accepted orders.
            order.AcceptOrder();
            return order;
        }

        [Fact]
        public void SummaryOrderScreenShowsThePositionsOfAcceptedOrders()
        {
            DrugGroup group;
            AddAcceptedOrder(2034, 12, out group);
            // The year, 2034, is the one the accepted order was seeded with.
            SummaryOrderWorkItem workItem = new SummaryOrderWorkItem(1, 2034, Budget.Regional);
            SummaryOrderPanel view = (SummaryOrderPanel)Show(workItem);
            WaitFor(() => view.Enabled && view.OrderPositionsBindingData.Count > 0);
            SummaryOrderPosition position = (SummaryOrderPosition)view.OrderPositionsBindingData.List[0];
            Assert.Equal(group.Id, position.GroupId);
            Assert.Equal(12, position.Count);
            // The purchase summary per group shows the same 12 as a decimal, since this group has
            // only the one accepted order.
            Assert.Equal(12m, view.SummaryOrderToPurchaseBindingSource.Cast<DrugGroupSummary>().Single(g => g.GroupId == group.Id).Count);
        }

        [Fact]
        public void SummaryOrderAppearsOnAcceptanceAndSavesCountsIntoTheOrders()
        {
            // The filter is built once and used both before and after acceptance; the empty result
            // first shows that the summary order appears only when the order is accepted.
            LogicalOperation period = new LogicalOperation(LogicalOperationType.And);
            period.Conditions.Add(new Condition("_year", Comparison.Equal, (short)2035));
            period.Conditions.Add(new Condition("_halfYear", Comparison.Equal, (byte)1));
            Assert.Empty(Directory<SummaryOrder>.Get(Proxy.Instance, period));
            DrugGroup group;
            Order order = AddAcceptedOrder(2035, 7, out group);

            SummaryOrder summary = Directory<SummaryOrder>.Get(Proxy.Instance, period).Single();
            List<SummaryOrderPosition> positions = Directory<SummaryOrderPosition>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summary.Id));
            // Changing the summary count from 7 to 9 and saving the summary writes 9 back into the
            // HCU order's own position, as the last assertion checks.
            positions.Single().Count = 9;
            summary.OrderPositions = positions;
            summary.Save();
            Assert.Equal(9, Directory<OrderPositionsView>.Get(Proxy.Instance, new Condition("_orderId", Comparison.Equal, order.Id)).Single().Count);
        }

        [Fact]
        public void PositionsOfAcceptedOrdersAreFoundByPeriodAndBudget()
        {
            DrugGroup group;
            Order order = AddAcceptedOrder(2037, 15, out group);
            OrderPositionWorkItem workItem = new OrderPositionWorkItem();
            // The quarters are there before the first load ends, and every load binds its lookups
            // on this thread.
            Assert.NotNull(((OrderPositionPanel)workItem.View).Quarter.DataSource);
            OrderPositionPanel view = (OrderPositionPanel)Show(workItem);
            List<int> threads = new List<int>();
            // Records the thread of every change to the lookup's data source, so the final
            // assertion can check that all loads bound it on the test thread.
            view.DrugBindingSource.DataSourceChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
            WaitFor(() => view.OrganizationBindingSource.Count > 0);
            view.Year.EditValue = 2037;
            // Index 0 matches the accepted order's period, while index 2 matches no positions.
            view.Quarter.SelectedIndex = 0;
            Click(view, "_findButton");
            WaitFor(() => view.BindingData.DataSource is List<OrderPositionsView>);
            OrderPositionsView position = ((List<OrderPositionsView>)view.BindingData.DataSource).Single();
            Assert.Equal(order.Id, position.OrderId);
            Assert.Equal(15, position.Count);

            // Another quarter has no positions, and stays chosen after the search.
            view.Quarter.SelectedIndex = 2;
            Click(view, "_findButton");
            // The earlier result is already a list, so the test waits for the list to become empty
            // instead of waiting on its type.
            WaitFor(() => ((List<OrderPositionsView>)view.BindingData.DataSource).Count == 0);
            Assert.Equal(2, view.Quarter.SelectedIndex);
            // Every recorded change happened on the test's own thread, which is the thread that
            // created the form.
            Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads.Distinct());
        }

        [Fact]
        public void OrderPositionTakesThePriceOfItsGroupFromTheLastPurchase()
        {
            DrugGroup group;
            PharmacologicalGroup665 pharmGroup;
            Organization hcu = AddTemplate(2036, out group, out pharmGroup);
            Purchase purchase = new Purchase(Proxy.Instance) { Year = 2036, Quarter = 1, Budget = 1, AuctionNumber = "П-2036" };
            // The purchase gives the group a price of 4.5 per unit, while the order position below
            // is saved with no price.
            purchase.Positions.Add(new PurchasePositionView(new PurchasePosition(Proxy.Instance) { DrugGroupId = group.Id, Count = 100, Price = 4.5m }));
            purchase.Save(false);
            Order order = new Order(Proxy.Instance) { HcuId = hcu.Id.Value, Year = 2036, Budget = 1 };
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { DrugGroupId = group.Id, PharmGroup665Id = pharmGroup.Id, Count = 3 } };
            order.Save();

            OrderPanel view = (OrderPanel)Show(new OrderWorkItem(order));
            WaitFor(() => view.Enabled && view.DrugBindingSource.Count > 0);
            // Opening the order fills the price of the position from the group's purchase.
            Assert.Equal(4.5m, ((OrderPosition)view.OrderPositionsBindingSource.List[0]).Price);
        }

        [Fact]
        public void OrderPositionWithoutPharmacologicalGroupIsNotSaved()
        {
            Order order = new Order(Proxy.Instance) { Budget = 1 };
            order.OrderPositions.Add(new OrderPosition { DrugGroupId = 1, Count = 5 });
            // Saving throws before any server call can succeed, because the position has a drug
            // group but no pharmacological group.
            var error = Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => order.Save());
            // The expected text is searched in both the exception message and its validation
            // results, so the test passes whichever of them carries it.
            Assert.Contains("не задана фарм. группа", error.Message + string.Join(" ", error.ValidationResults.Select(r => r.Message)));
        }

        [Fact]
        public void PurchaseWithoutProtocolNumberIsNotSaved()
        {
            Purchase purchase = EnterPurchase("");
            // An empty auction number rejects the save through the card, so the entity keeps a
            // null Id and the card reports that the protocol number is not set.
            Assert.Null(purchase.Id);
            Assert.Contains("Не задан номер протокола", _application.Message);
        }
    }
}
