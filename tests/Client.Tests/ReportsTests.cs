/*
 * Drives the report screens of the client against the test service and checks the figures they
 * show. Each test first seeds data through Proxy.Instance: benefit categories, patients, benefits,
 * prescriptions, invoices or write-offs. It then opens a work item, fills its period or budget
 * controls and presses the search or apply button. Finally it pumps the message loop until the
 * viewer's data sources or the panel's binding source are filled. The service's store outlives a
 * single test, so counts are compared with a value read before seeding or checked only as lower
 * bounds, and rows are picked by ids, unique names or drug codes. Messages a screen shows land in
 * the recording application installed by the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BenefitServer;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ONLSReport;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.ReportEntities;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.DorroDex.Entities.ReportEntities.PP890;
using Microsoft.Reporting.WinForms;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// Report screens (pensioners, disabled persons) and the rules the stand-in service counts them by:
    /// a benefit counts when it is in force in the period, a woman is a pensioner from 55, a man from 60.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// Wide reporting period used by Build, so any benefit set up today falls inside it.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2000, 1, 1);
        private static readonly DateTime End = new DateTime(2100, 1, 1);
        /// <summary>
        /// Category ids by name, shared by every test in the process because the field is static.
        /// AddBenefit creates a category only on the first use of a name, so later benefits and
        /// report rows with that name share one id.
        /// </summary>
        private static readonly Dictionary<string, Guid> Categories = new Dictionary<string, Guid>();
        /// <summary>
        /// Receives what the screens would show the user; tests read its Message to see refusals,
        /// and the appendix 4 test checks that it stays null when nothing is shown.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test signs in again and gets its own
        /// recorder with no message yet.
        /// </summary>
        public ReportsTests()
        {
            SignIn("admin", "admin");
            // Installed after sign-in so that the screens created by the test report their
            // messages to this recorder.
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// Льгота категории categoryName пациенту пола sex с датой рождения birthDate, установленная setupDate
        /// </summary>
        private static Guid AddBenefit(string sex, DateTime birthDate, string categoryName, string categoryType, DateTime setupDate, DateTime? cancelDate = null, string lastName = "Отчетов")
        {
            Guid categoryId;
            // A new category's code is "К" plus the number of categories known so far: the first
            // is К0, the next К1. A repeated name skips saving and reuses the cached id.
            if (!Categories.TryGetValue(categoryName, out categoryId))
                Categories.Add(categoryName, categoryId = Proxy.Instance.SaveBenefitCategory(
                    new BenefitCategory { Code = "К" + Categories.Count, Name = categoryName, CategoryType = categoryType }, User.Instance.UserId));
            // Each call saves a fresh patient even for the same last name, so two benefits never
            // share a patient.
            var patient = new Patient(Proxy.Instance) { LastName = lastName, FirstName = "Иван", Sex = sex, PolicyNumber = "7701", PersonBirthDate = birthDate };
            patient.Save();
            var benefit = new Benefit(patient, Proxy.Instance) { SetupDate = setupDate, CancelDate = cancelDate };
            benefit.BenefitCategoryId = categoryId;
            // The disease name embeds the category name, which lets the nosology report rows be
            // found per category.
            benefit.DiseaseId = Proxy.Instance.SaveDisease(new Disease { Code = "I10", Name = "Диагноз: " + categoryName }, User.Instance.UserId);
            benefit.DocumentTypeId = ConstDirectory.Inst.BenefitDocumentTypeNotSet;
            // Returns the id the service gives the new benefit; Prescribe writes a prescription
            // against it.
            return Proxy.Instance.AddBenefit(benefit, User.Instance.UserId);
        }

        /// <summary>
        /// Строит отчет на экране work item за период со Start по End; наборы данных отчета
        /// </summary>
        private static ReportDataSourceCollection Build(WorkItem workItem)
        {
            // Assumes the work item's view is a report panel with exactly one interval control and
            // one search button; Single throws otherwise.
            var view = (ReportViewPanel)workItem.View;
            var interval = FindAll(view).OfType<IntervalDateTime>().Single();
            interval.Date = Start;
            interval.EndDate = End;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            return Wait(view);
        }

        /// <summary>
        /// Polls up to 1000 times with 10 ms sleeps, about ten seconds, pumping the message loop so
        /// the screen's load can finish on the UI thread. On timeout it returns the still empty
        /// collection and the caller's assertions fail.
        /// </summary>
        private static ReportDataSourceCollection Wait(ReportViewPanel view)
        {
            for (int i = 0; i < 1000 && view.EntityReportViewer.DataSources.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return view.EntityReportViewer.DataSources;
        }

        /// <summary>
        /// Depth-first listing of every descendant control, each parent before its children; used
        /// where a control is looked up by type rather than by name.
        /// </summary>
        private static IEnumerable<Control> FindAll(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(FindAll(c)));
        }

        /// <summary>
        /// Each report data source is expected to wrap a BindingSource whose DataSource is a list;
        /// the casts fail for any other shape.
        /// </summary>
        private static IList Rows(ReportDataSource source)
        {
            return (IList)((BindingSource)source.Value).DataSource;
        }

        private static PensionerReport Row(ReportDataSource source)
        {
            // Single makes the test fail if the summary source holds more or fewer than one row.
            return Rows(source).Cast<PensionerReport>().Single();
        }

        [Fact]
        public void PensionersReport_CountsNewPensioner_EmptyPeriodRefused()
        {
            // The federal count is read straight from the service before seeding, so the report's
            // figure can be checked as exactly one higher despite data left by other tests.
            int before = Proxy.Instance.GetPensionerBenefits(Start, End, User.Instance.UserId).Single().FederalPatientCount;
            // A woman aged 56 is over the pensioner age of 55, and her federal benefit starts
            // today, inside the period.
            AddBenefit("Ж", DateTime.Today.AddYears(-56), "Ветераны войны", "Федеральная", DateTime.Today);
            var workItem = new PensionersReportWorkItem();
            ((Button)workItem.View.Controls.Find("_searchButton", true).Single()).PerformClick();
            Assert.Contains("интервал", _application.Message);

            ReportDataSourceCollection sources = Build(workItem);
            // The pensioner report binds two data sources, and the summary row is in the first.
            Assert.Equal(2, sources.Count);
            Assert.Equal(before + 1, Row(sources[0]).FederalPatientCount);
        }

        [Fact]
        public void ShortPensionersReport_ShowsCounts()
        {
            // A 61-year-old man passes the male threshold of 60; since other tests also add
            // regional pensioners, only a lower bound can hold.
            AddBenefit("М", DateTime.Today.AddYears(-61), "Ветераны труда", "Региональная", DateTime.Today);
            ReportDataSourceCollection sources = Build(new ShortPensionersReportWorkItem());
            Assert.True(Row(sources.Single()).RegionalPatientCount >= 1);
        }

        [Fact]
        public void DisabledReport_CountsDisabledOfAnyAge()
        {
            // Baseline read directly from the service, as in the pensioner test.
            int before = Proxy.Instance.GetDisabledBenefits(Start, End, User.Instance.UserId).Single().PatientCount;
            // A 30-year-old is below either pension age, so counting him shows the disabled report
            // applies no age rule.
            AddBenefit("М", DateTime.Today.AddYears(-30), "Инвалиды II группы", "Федеральная", DateTime.Today);
            ReportDataSourceCollection sources = Build(new DisabledReportWorkItem());
            Assert.Equal(2, sources.Count);
            Assert.Equal(before + 1, Row(sources[0]).PatientCount);
        }

        [Fact]
        public void ShortDisabledReport_ShowsCounts()
        {
            AddBenefit("Ж", DateTime.Today.AddYears(-40), "Инвалиды I группы", "Региональная", DateTime.Today);
            ReportDataSourceCollection sources = Build(new ShortDisabledReportWorkItem());
            Assert.True(Row(sources.Single()).PatientCount >= 1);
        }

        [Fact]
        public void PensionerCount_ByAgeSexAndBenefitPeriod()
        {
            // One-year period chosen so that each seeded benefit lies either inside it or wholly
            // outside it.
            DateTime start = new DateTime(2001, 1, 1), end = new DateTime(2002, 1, 1);
            Func<int> count = () => Proxy.Instance.GetPensionerBenefits(start, end, User.Instance.UserId).Single().PatientCount;
            int before = count();
            AddBenefit("Ж", new DateTime(1946, 6, 1), "Ветераны войны", "Федеральная", new DateTime(2001, 3, 1), new DateTime(2001, 5, 1));
            AddBenefit("М", new DateTime(1946, 6, 1), "Ветераны войны", "Федеральная", new DateTime(2001, 3, 1), new DateTime(2001, 5, 1));
            // This man is old enough, but this benefit ends before the period starts and the next
            // one starts after it ends, so neither counts.
            AddBenefit("М", new DateTime(1930, 6, 1), "Ветераны войны", "Федеральная", new DateTime(2000, 3, 1), new DateTime(2000, 5, 1));
            AddBenefit("М", new DateTime(1930, 6, 1), "Ветераны войны", "Федеральная", new DateTime(2002, 3, 1));
            // Only the woman can account for the single added count. The man with her birth date
            // is under 60 throughout, and the older man's benefits lie outside the period. She is
            // 54 while her benefit runs and 55 by the period's end, so her age is not judged at
            // the benefit's own dates.
            Assert.Equal(before + 1, count());
        }

        [Fact]
        public void PP890Report_ShowsFederalPatientAndBenefits()
        {
            // A 45-year-old man with a federal benefit; the first source must hold a row for age
            // 45 with one federal benefit.
            AddBenefit("М", DateTime.Today.AddYears(-45), "Инвалиды III группы", "Федеральная", DateTime.Today);
            ReportDataSourceCollection sources = Build(new PP890ReportWorkItem());
            // The report binds three data sources, and the third must not be empty.
            Assert.Equal(3, sources.Count);
            Assert.Contains(Rows(sources[0]).Cast<PP890Report>(), r => r.PersonAge == 45 && r.FederalBenefitsCount == 1);
            Assert.NotEmpty(Rows(sources[2]));
        }

        [Fact]
        public void PrReportByCat_ShowsBenefitCategory()
        {
            AddBenefit("Ж", DateTime.Today.AddYears(-33), "Дети-сироты", "Региональная", DateTime.Today);
            ReportDataSourceCollection sources = Build(new PrReportByCatWorkItem());
            Assert.Contains(Rows(sources.Single()).Cast<DrugReportByCat>(), r => r.Age == 33 && r.Sex == "Ж");
        }

        [Fact]
        public void HcuDloReport_ListsPrescribingDoctors()
        {
            // This report loads as soon as its view is built, with no period or search click, so
            // the test only waits.
            ReportDataSourceCollection sources = Wait((ReportViewPanel)new HcuDloReportWorkItem().View);
            Assert.NotEmpty(Rows(sources.Single()));
            // Every listed doctor must carry the prescription-writing permission code.
            Assert.All(Rows(sources.Single()).Cast<DoctorPermission>(), d => Assert.Equal(EmployeePermissionCodes.WriteOutPrescription, d.EmployeePermissionCodeId));
        }

        /// <summary>
        /// Льгота категории categoryName и выписанный по ней сегодня рецепт регионального бюджета; его идентификатор
        /// </summary>
        private static Guid Prescribe(string categoryName)
        {
            // Each call seeds a new patient and benefit, so repeated calls with one name add
            // prescriptions under one shared category.
            Guid benefitId = AddBenefit("М", DateTime.Today.AddYears(-50), categoryName, "Региональная", DateTime.Today);
            // WriteOutPrescription returns an array, and its first element is taken as the new
            // prescription's id.
            return (Guid)Proxy.Instance.WriteOutPrescription(EntityFields.Create<Prescription>("_benefitId", (Guid?)benefitId, "_financeSource", (byte)Budget.Regional, "_writeOutDate", DateTime.Today), User.Instance.UserId)[0];
        }

        /// <summary>
        /// Строит отчет с параметрами рецептов за источник финансирования budget (null — не выбран)
        /// </summary>
        private static ReportDataSourceCollection BuildForBudget(WorkItem workItem, Budget? budget)
        {
            var view = (ReportViewPanel)workItem.View;
            // Waits up to about ten seconds until the panel's budget list is filled, so the budget
            // is chosen only after the lookup has its items.
            for (int i = 0; i < 1000 && ((PrReportByBenefitParameters)view.JournalSearch).BudgetSource.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            ((DevExpress.XtraEditors.LookUpEdit)view.Controls.Find("_budgetLookUpEdit", true).Single()).EditValue = budget.HasValue ? (object)(byte)budget.Value : null;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // With no budget the screen is expected to refuse, so nothing is awaited and null is
            // returned; the caller checks the message.
            return budget.HasValue ? Wait(view) : null;
        }

        [Fact]
        public void PrReportByBenefit_CountsPrescriptions_BudgetRequired()
        {
            Prescribe("Доноры");
            var workItem = new PrReportByBenefitWorkItem();
            BuildForBudget(workItem, null);
            Assert.Contains("Источник финансирования", _application.Message);

            // The same work item is reused after the refusal. Budget.All takes in the regional
            // prescription, and the row is picked by the category id cached in Categories.
            PrReportByBenefit row = Rows(BuildForBudget(workItem, Budget.All).Single()).Cast<PrReportByBenefit>().Single(r => r.BenefitCategoryId == Categories["Доноры"]);
            Assert.Equal(1, row.PatientCount);
            // One patient with one prescription, since no other test in this class uses this
            // category name.
            Assert.Equal(1, row.WriteOutPrCount);
        }

        [Fact]
        public void PrReportByNosology_CountsPrescriptionsOfBudget()
        {
            Prescribe("Чернобыльцы");
            // Builds a fresh work item per budget and keeps only the rows of this test's
            // diagnosis, whose name AddBenefit derives from the category.
            Func<Budget, IEnumerable<PrReportByNosology>> rows = budget => Rows(BuildForBudget(new PrReportByNosologyWorkItem(), budget).Single())
                .Cast<PrReportByNosology>().Where(r => r.DeseaseName == "Диагноз: Чернобыльцы");
            Assert.Equal(1, rows(Budget.Regional).Single().WriteOutPrCount);
            // The prescription is regional, so under the federal budget the diagnosis has no row
            // at all.
            Assert.Empty(rows(Budget.Federal));
        }

        [Fact]
        public void BenefitReport_ListsActiveBenefitsOfBudget()
        {
            // A random six-character suffix makes the last name unique, so the rows can be found
            // by name prefix whatever other tests have stored.
            string name = "Льготник" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AddBenefit("М", DateTime.Today.AddYears(-50), "Ветераны труда", "Региональная", DateTime.Today, null, name);
            AddBenefit("М", DateTime.Today.AddYears(-50), "Ветераны войны", "Федеральная", DateTime.Today, null, name);
            // Regional again, but set up two years ago and cancelled a year ago, so it is no
            // longer active.
            AddBenefit("М", DateTime.Today.AddYears(-50), "Ветераны труда", "Региональная", DateTime.Today.AddYears(-2), DateTime.Today.AddYears(-1), name);
            var view = (ReportViewPanel)new BenefitReportWorkItem().View;
            for (int i = 0; i < 1000 && ((BenefitReportParameters)view.JournalSearch).BudgetSource.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            ((DevExpress.XtraEditors.LookUpEdit)view.Controls.Find("_budgetLookUpEdit", true).Single()).EditValue = (byte)Budget.Regional;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // Single proves that of the three benefits only the active regional one is listed: the
            // federal one is filtered out by budget and the cancelled one by its cancel date.
            BenefitShortView row = Rows(Wait(view).Single()).Cast<BenefitShortView>().Single(b => b.PatientFIO.StartsWith(name));
            Assert.Equal((byte)Budget.Regional, row.BenefitBudget);
            Assert.Null(row.CancelDate);
        }

        [Fact]
        public void BuhReport_Appendix4_BuildsForUsersOrganization()
        {
            // Built with 2 as its argument, which the test's name ties to appendix 4; nothing is
            // filled in before searching.
            var view = (ReportViewPanel)new BuhReportWorkItem(2).View;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // A search with default settings must yield exactly one data source of prescription
            // views and show no message.
            Assert.Equal("GT_DorroDex_Entities_PrescriptionView", Wait(view).Single().Name);
            Assert.Null(_application.Message);
        }

        [Fact]
        public void BuhReport_Appendix4_CountsPrescriptionReleasedOnTheFirstOfTheMonth()
        {
            // Benefit, write-out and release all fall on the first day of a month, the boundary
            // case the test is named for.
            Guid benefitId = AddBenefit("М", DateTime.Today.AddYears(-50), "Бухучет", "Региональная", new DateTime(2003, 1, 1));
            Guid id = (Guid)Proxy.Instance.WriteOutPrescription(EntityFields.Create<Prescription>("_benefitId", (Guid?)benefitId, "_financeSource", (byte)Budget.Regional,
                "_writeOutDate", new DateTime(2003, 1, 1), "_releaseDate", (DateTime?)new DateTime(2003, 1, 1)), User.Instance.UserId)[0];
            // The report is limited to a year, entered in the year field below, that contains the
            // release.
            var view = (ReportViewPanel)new BuhReportWorkItem(2).View;
            ((DevExpress.XtraEditors.TextEdit)view.Controls.Find("_yearTextEdit", true).Single()).EditValue = 2003;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            Assert.Contains(Rows(Wait(view).Single()).Cast<PrescriptionView>(), p => p.Id == id);
        }

        [Fact]
        public void ONLSReport_ListsPrescriptionsOfPeriod_NoPrecalculatedDataRefused()
        {
            Guid prescriptionId = Prescribe("Блокадники");
            var workItem = new ONLSWorkItem();
            ReportDataSourceCollection sources = Build(workItem);
            Assert.Equal(2, sources.Count);
            // The second source lists the period's prescriptions; the one just written is found by
            // id and must keep its regional budget.
            Assert.Equal((byte)Budget.Regional, Rows(sources[1]).Cast<ONLSReportView>().Single(r => r.Id == prescriptionId).BenefitBudget);

            // The same screen is searched again, this time for a past month.
            var view = (ReportViewPanel)workItem.View;
            var interval = FindAll(view).OfType<IntervalDateTime>().Single();
            interval.Date = new DateTime(2013, 5, 1);
            interval.EndDate = new DateTime(2013, 5, 29);
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // Here the message is polled rather than the data sources: the viewer still holds the
            // sources from the first search, so Wait would return at once.
            for (int i = 0; i < 1000 && _application.Message == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Contains("отсутствуют данные", _application.Message);
        }

        [Fact]
        public void InputOldDrugsReport_ShowsItemsOfItsDocument()
        {
            // A document of old drugs for warehouse division 1 and budget 1, with two items whose
            // drug codes no other test here uses.
            var document = EntityFields.Create<InputOldDrugDocument>("_warehouseDivisionId", 1, "_budget", (byte)1);
            var items = new List<InvoiceCWDrugItem> { EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9101, "_count", 3m, "_drugPrice", 10m),
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9102, "_count", 4m, "_drugPrice", 20m) };
            int id = Proxy.Instance.SaveInputOldDrugDocument(document, items, User.Instance.UserId);
            // The work item is given only the saved document's id and builds the report on
            // construction, so the sources are read without a search or a wait.
            var view = (ReportViewPanel)new InputOldDrugsReportWorkItem(EntityFields.Create<InputOldDrugDocumentView>("_id", id)).View;
            // The second source holds the document's items; sorting makes the check independent of
            // the order they come back in.
            Assert.Equal(new[] { 9101, 9102 }, Rows(view.EntityReportViewer.DataSources[1]).Cast<InvoiceCWDrugItem>().Select(i => i.DrugId.Value).OrderBy(d => d));
        }

        [Fact]
        public void ProductsMovingReport_ShowsInputAndOutputOfPeriod()
        {
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9201", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1);
            // Receipt of 5 units at price 10.
            Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> { EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9201, "_count", 5m, "_drugPrice", 10m) }, User.Instance.UserId);
            // Reads the warehouse stock row the invoice created for drug 9201; Single requires
            // exactly one.
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, 9201)).Single();
            // Writing off this row with its count set to 2 records an outflow of 2 units.
            remains.DecimalCount = 2;
            Proxy.Instance.SaveWriteOff(EntityFields.Create<WriteOffInvoice>("_docNumber", "Д-9201", "_docDate", DateTime.Today, "_warehouseDivisionId", 1),
                new List<WarehouseDrugs> { remains }, User.Instance.UserId);

            var view = (ProductsMovingReportPanel)new ProductsMovingReportWorkItem().View;
            // Waits for the budget list to load before setting the period and pressing refresh.
            for (int i = 0; i < 1000 && view.BudgetBindingSource.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            var interval = FindAll(view).OfType<IntervalDateTime>().Single();
            interval.Date = DateTime.Today;
            interval.EndDate = DateTime.Today;
            ((Button)view.Controls.Find("_refreshButton", true).Single()).PerformClick();
            // The result has arrived once the binding source's DataSource becomes a list of report
            // rows.
            for (int i = 0; i < 1000 && !(view.RemainsBindingSource.DataSource is List<RemainsCustomReport>); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.RemainsBindingSource.DataSource).Single(r => r.DrugCode == 9201);
            // Input is 5 units worth 5 × 10 = 50; output is 2 units worth 2 × 10 = 20.
            Assert.Equal(new[] { 5m, 50m, 2m, 20m }, new[] { row.InputCount, row.InputSumPrice, row.OutputCount, row.OutputSumPrice });
        }

        [Fact]
        public void ProductsMovingAndRemains_GroupsByDrugAndSeries()
        {
            // The invoice is dated yesterday while the period below is today, so both series
            // appear as opening stock rather than input.
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9301", "_docDate", DateTime.Today.AddDays(-1), "_warehouseDivisionId", 1, "_budget", (byte)1);
            Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> {
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9301, "_count", 3m, "_drugPrice", 10m, "_drugName", "Ведомостин", "_series", "А1"),
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9301, "_count", 4m, "_drugPrice", 10m, "_drugName", "Ведомостин", "_series", "Б2") }, User.Instance.UserId);

            var view = (ProductsMovingAndRemainsPanel)new ProductsMovingAndRemainsWorkItem().View;
            for (int i = 0; i < 1000 && view.BudgetBindingSource.Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            var interval = FindAll(view).OfType<IntervalDateTime>().Single();
            interval.Date = DateTime.Today;
            interval.EndDate = DateTime.Today;
            // Selects the third grouping option; the expected group texts show that it groups by
            // drug and then series.
            FindAll(view).OfType<DevExpress.XtraEditors.RadioGroup>().Single().SelectedIndex = 2;
            ((Button)view.Controls.Find("_refreshButton", true).Single()).PerformClick();
            for (int i = 0; i < 1000 && !(view.RemainsBindingSource.DataSource is List<RemainsCustomReport>); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            var rows = ((List<RemainsCustomReport>)view.RemainsBindingSource.DataSource).Where(r => r.Drug == "Ведомостин").ToList();
            // Each series is its own group with its opening count: 3 for А1 and 4 for Б2.
            Assert.Equal(new[] { "Ведомостин серия А1:3", "Ведомостин серия Б2:4" }, rows.Select(r => r.GroupText + ":" + r.StartCount).OrderBy(t => t));
        }

        [Fact]
        public void CustomPrescriptionReport_CountsPrescriptionsByBenefitCategory_FieldsRequired()
        {
            // Two prescriptions under one category, since both calls use the same name.
            Prescribe("Почетные доноры");
            Prescribe("Почетные доноры");
            var view = (CustomPrescriptionsReportPanel)new CustomPrescriptionReportWorkItem().View;
            // Waits for the budget list, then applies with no fields or totals chosen, which must
            // be refused.
            for (int i = 0; i < 1000 && view.BindingList["budget"].Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Button apply = (Button)view.Controls.Find("_applySimpleButton", true).Single();
            apply.PerformClick();
            for (int i = 0; i < 1000 && _application.Message == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Contains("Не указаны поля отчета", _application.Message);

            // Reads the items of a checked list box found by name; one field and one total are
            // checked before applying again.
            Func<string, IEnumerable<MyListBoxItem>> items = name => ((OrderedCheckedListBox)view.Controls.Find(name, true).Single()).Items.Cast<MyListBoxItem>();
            items("_fieldsListBox").Single(f => f.CustomReportGrouping == CustomReportGrouping.BenefitCategory).CheckState = CheckState.Checked;
            items("_totalsListBox").Single(t => t.ReportTotal == CustomReportTotals.PrescriptionCount).CheckState = CheckState.Checked;
            apply.PerformClick();
            for (int i = 0; i < 1000 && !(view.RemainsBindingSource.DataSource is List<PrescriptionsCustomReport>); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Both prescriptions fall in the category's single row, so the count is 2.
            Assert.Equal(2, ((List<PrescriptionsCustomReport>)view.RemainsBindingSource.DataSource).Single(r => r.BenefitCategory_ID == Categories["Почетные доноры"]).PrescritionsCount);
        }

        [Fact]
        public void CustomRemainsReport_TotalsInputByDrug_PeriodRequired()
        {
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9401", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1);
            Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> {
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9401, "_count", 3m, "_drugPrice", 10m, "_drugName", "Остатин"),
                EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9401, "_count", 4m, "_drugPrice", 20m, "_drugName", "Остатин") }, User.Instance.UserId);
            var view = (CustomRemainsReportPanel)new CustomRemainsReportWorkItem().View;
            for (int i = 0; i < 1000 && view.BindingList["budget"].Count == 0; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Func<string, IEnumerable<MyListBoxItem>> items = name => ((OrderedCheckedListBox)view.Controls.Find(name, true).Single()).Items.Cast<MyListBoxItem>();
            items("_fieldsListBox").Single(f => f.CustomReportGrouping == CustomReportGrouping.Drug).CheckState = CheckState.Checked;
            items("_totalsListBox").Single(t => t.ReportTotal == CustomReportTotals.InputCount).CheckState = CheckState.Checked;
            Button apply = (Button)view.Controls.Find("_applySimpleButton", true).Single();
            // Fields and totals are chosen but the period is left empty, so the screen must refuse
            // with a message about the interval.
            apply.PerformClick();
            for (int i = 0; i < 1000 && _application.Message == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Contains("интервал", _application.Message);

            // Here the interval control is found by name, while Build finds it by type.
            var interval = (IntervalDateTime)view.Controls.Find("_periodIntervalDateTime", true).Single();
            interval.Date = DateTime.Today;
            interval.EndDate = DateTime.Today;
            apply.PerformClick();
            for (int i = 0; i < 1000 && !(view.RemainsBindingSource.DataSource is List<RemainsCustomReport>); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            RemainsCustomReport row = ((List<RemainsCustomReport>)view.RemainsBindingSource.DataSource).Single(r => r.Drug == "Остатин");
            // Both lines share drug 9401 and so fall in one row: 3 + 4 = 7 units, and 3 × 10 + 4 ×
            // 20 = 110.
            Assert.Equal(new[] { 7m, 110m }, new[] { row.InputCount, row.InputSumPrice });
            // Колонки отчета показываются по выбранным полям и итогам.
            Assert.Contains("InputCount", view.ReportGrid.Controls.OfType<DataGridView>().Single().Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName));
        }

        /// <summary>
        /// The flat custom remains report by drug and series keeps the series of a drug in turn
        /// </summary>
        [Fact]
        public void CustomRemainsReport_FlatRowsKeepTheOrderOfTheSeries()
        {
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9452", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1);
            Proxy.Instance.SaveInvoiceCW(invoice, new[] { "А1", "Б2", "В3" }.Select(series => EntityFields.Create<InvoiceCWDrugItem>(
                "_drugId", 9452, "_count", 1m, "_drugPrice", 10m, "_drugName", "Порядкин", "_series", series)).ToList(), User.Instance.UserId);
            // Calls the report builder directly, with no screen: it groups by drug then series,
            // with no second grouping and no filters.
            List<RemainsCustomReport> rows = RemainsCustomReport.GetRemains(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.Drug, CustomReportGrouping.DrugSeries },
                CustomReportGrouping.None, new Dictionary<CustomReportFilters, object>(), User.Instance.UserId);
            // Three series of one drug, one unit each; the rows must come back in the order А1,
            // Б2, В3.
            Assert.Equal(new[] { "А1", "Б2", "В3" }, rows.Where(r => r.Drug == "Порядкин").Select(r => r.DrugSeries));
        }

        [Fact]
        public void RemainsReport_FindsDrugByItsGroup()
        {
            // A directory drug saved with group 9501; Save assigns the Id that the invoice then
            // uses.
            var drug = new GALBERIX.DorroDex.Entities.Drug.Directory.DrugDirectory(Proxy.Instance) { Name = "Группин", Dosage = "1 мг", PackingNameId = 1, GroupId = 9501 };
            drug.Save();
            Proxy.Instance.SaveInvoiceCW(EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9501", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1),
                new List<InvoiceCWDrugItem> { EntityFields.Create<InvoiceCWDrugItem>("_drugId", drug.Id, "_count", 6m, "_drugPrice", 10m) }, User.Instance.UserId);
            // Filters by a list of drug groups holding only 9501.
            var filters = new Dictionary<CustomReportFilters, object> { { CustomReportFilters.DrugGroupList, new List<int> { 9501 } } };
            RemainsCustomReport row = RemainsCustomReport.GetRemains(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.DrugCode }, CustomReportGrouping.None, filters, User.Instance.UserId).Single();
            // The single row of that group must show 9501 in its code column and the 6 units
            // received as closing stock.
            Assert.Equal(new[] { 9501m, 6m }, new[] { row.DrugCode, row.FinishCount });
        }

        [Fact]
        public void RegistryOfDocuments_NumbersWriteOffByItself()
        {
            Proxy.Instance.SaveInvoiceCW(EntityFields.Create<InvoiceDocumentCW>("_docNumber", "Д-9601", "_docDate", DateTime.Today, "_warehouseDivisionId", 1, "_budget", (byte)1),
                new List<InvoiceCWDrugItem> { EntityFields.Create<InvoiceCWDrugItem>("_drugId", 9601, "_count", 5m, "_drugPrice", 10m) }, User.Instance.UserId);
            // Stock row for drug 9601 made by the invoice; 2 of its 5 units are written off under
            // the document number below.
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, 9601)).Single();
            remains.DecimalCount = 2;
            Proxy.Instance.SaveWriteOff(EntityFields.Create<WriteOffInvoice>("_docNumber", "СП-9601", "_docDate", DateTime.Today, "_warehouseDivisionId", 1),
                new List<WarehouseDrugs> { remains }, User.Instance.UserId);
            // Groups by document text, with document type and input document number as the second
            // grouping, so the write-off gets rows under its own number.
            List<RemainsCustomReport> rows = RemainsCustomReport.GetRemains(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.DocumentText },
                new List<CustomReportGrouping> { CustomReportGrouping.DocumentType, CustomReportGrouping.InputDocNum }, new Dictionary<CustomReportFilters, object>(), User.Instance.UserId);
            // The write-off's row is found by its own number and must show the 2 units written
            // off.
            Assert.Equal(2m, rows.Single(r => r.InputDocNum == "СП-9601").OutputCount);
        }
    }
}
