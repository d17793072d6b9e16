/*
 * Drives the prescription report screens through their work items and views, as the admin user,
 * with a RecordingApplication installed so refusals land in its Message instead of dialogs. Each
 * test writes data through EntityFields or the server's Store, opens a work item, and sets the
 * view's controls: the period, lookups and the search button. It then waits for the report viewer
 * to get a data source. The checks cover both the entities bound to that source and the text of
 * the grids the viewer renders. FindAll and Cells walk the control tree; Build sets a period and
 * runs the search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BenefitServer;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using DevExpress.XtraEditors;
using Microsoft.Reporting.WinForms;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// Prescription reports: the printed prescription, the pharmacy's 039 report, write-out
    /// monitoring and the doctors' directory report.
    /// </summary>
    public class PrescriptionReportsTests
    {
        /// <summary>
        /// Every refusal a screen reports ends up in this recorder's Message. xUnit builds a new
        /// class instance for each test, so each test starts with its own empty recorder.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        public PrescriptionReportsTests()
        {
            // Sign-in comes first, and the recorder is then made the application every screen
            // talks to; tests read User.Instance after this, for example its OrganizationId and
            // UserId.
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        private static IEnumerable<Control> FindAll(Control parent)
        {
            // Pre-order walk: each child comes before its own descendants, and the parent itself
            // is left out. For a panel holding a group box with a grid, the result is the group
            // box, then the grid.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(FindAll(c)));
        }

        /// <summary>
        /// Values of all report tables the viewer of the screen shows
        /// </summary>
        private static List<string> Cells(WorkItem workItem)
        {
            // Flattens every cell of every DataGridView under the view into one list.
            // Convert.ToString turns a null cell into an empty string, so the list never holds
            // null. The tests only use Contains on it, so the order does not matter.
            return FindAll(workItem.View as Control).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>())
                .SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)).ToList();
        }

        [Fact]
        public void PrescriptionReport_ShowsGivenPrescription()
        {
            // A random six-character suffix keeps the name unique in the server's shared store, so
            // a match can only come from this test's row.
            string fio = "Печатнов " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The view object is built from its fields alone and never saved; the work item is
            // handed the object, so nothing has to be loaded.
            var prescription = EntityFields.Create<PrescriptionView>("_personFio", fio, "_prescriptionSeries", "77-01", "_prescriptionNumber", "000123");
            var workItem = new PrescriptionReportWorkItem(prescription);
            // The report is filled asynchronously, so the test waits for the name before checking
            // the number in the same grids.
            Ui.WaitFor(() => Cells(workItem).Contains(fio));
            Assert.Contains("000123", Cells(workItem));
            Assert.Null(_application.Message);
        }

        [Fact]
        public void PrescriptionReport_UnknownPrescriptionRefused()
        {
            // A fresh Guid matches no prescription, so the load by id fails and the screen reports
            // it through the recorder instead of throwing.
            new PrescriptionReportWorkItem(Guid.NewGuid());
            Ui.WaitFor(() => _application.Message != null);
            Assert.Contains("Не удалось загрузить рецепт", _application.Message);
        }

        /// <summary>
        /// Задает период и строит отчет экрана; источник данных отчета
        /// </summary>
        private static ReportDataSource Build(WorkItem workItem, DateTime start, DateTime end)
        {
            // Build assumes the view is a ReportViewPanel with at least one IntervalDateTime. It
            // sets the first one it finds and then presses search.
            var view = (ReportViewPanel)workItem.View;
            var interval = FindAll(view).OfType<IntervalDateTime>().First();
            interval.Date = start;
            interval.EndDate = end;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // The data sources are filled off the click, so this polls until one is there. Single
            // then requires that the report has exactly one source.
            Ui.WaitFor(() => view.EntityReportViewer.DataSources.Count > 0);
            return view.EntityReportViewer.DataSources.Single();
        }

        [Fact]
        public void RuReport_WrongIntervalRefused_ThenBuilds()
        {
            var workItem = new RuReportWorkItem();
            var view = (ReportViewPanel)workItem.View;
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            Assert.Contains("Интервал задан не правильно", _application.Message);

            // A period from a week back to tomorrow covers anything released today. The grid shows
            // its start date, which the next assertion checks.
            ReportDataSource source = Build(workItem, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(1));
            Assert.Equal("GT_DorroDex_Entities_PrescriptionView", source.Name);
            Assert.Contains(DateTime.Today.AddDays(-7).ToShortDateString(), Cells(workItem));
            // Every bound prescription must be released and released by the signed-in user's own
            // pharmacy, so the report filters on both.
            Assert.All(((IEnumerable<PrescriptionView>)((BindingSource)source.Value).DataSource),
                p => Assert.True(p.State == PrescriptionState.Released && p.PharmacyId == User.Instance.OrganizationId));
        }

        private static Store Store
        {
            // The in-process server's Store. Saving here writes rows directly, without the client
            // proxy or its validation.
            get { return ((BenefitService)TestServer.Host.SingletonInstance).Store; }
        }

        /// <summary>
        /// Рецепты пациенту lastName, выписанные ЛПУ hcuId сегодня по бюджетам budgets (один рецепт
        /// на каждый элемент)
        /// </summary>
        private static void Prescribe(string lastName, Guid hcuId, params Budget[] budgets)
        {
            // Prescribe creates a new patient and one benefit for them, then one prescription per
            // budget given. For example, Regional, Regional, Federal gives that patient three
            // prescriptions dated now.
            object patientId = Store.Save(EntityFields.Create<Patient>("_lastName", lastName, "_firstName", "Иван", "_snils", "123-456-789 00"));
            object benefitId = Store.Save(EntityFields.Create<Benefit>("_patientId", (Guid)patientId));
            foreach (Budget budget in budgets)
                Store.Save(EntityFields.Create<Prescription>("_benefitId", (Guid?)(Guid)benefitId, "_writeOutInstitutionId", hcuId,
                    "_financeSource", (byte)budget, "_writeOutDate", DateTime.Now));
        }

        [Fact]
        public void WriteOutMonitoring_CountsPatientPrescriptionsOfHcuAndBudget_NoHcuRefused()
        {
            // The tag makes the HCU name and the patient surnames unique for this test.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid hcuId = Proxy.Instance.SaveOrganization(new Organization(Proxy.Instance) { FullName = "ЦРБ " + tag, OrganizationType = OrganizationType.Hcu }, User.Instance.UserId);
            Prescribe("Контролев" + tag, hcuId, Budget.Regional, Budget.Regional, Budget.Federal);
            // This prescription comes from a random HCU id with no organization behind it, so it
            // must not reach the row counted below.
            Prescribe("Другой" + tag, Guid.NewGuid(), Budget.Regional);

            var workItem = new WriteOutPrMonitoringWorkItem();
            var view = (ReportViewPanel)workItem.View;
            // The HCU list is filled asynchronously; the search is pressed only once it holds
            // entries.
            Ui.WaitFor(() => ((WriteOutPrescriptionParameters)view.JournalSearch).HCUSource.Count > 0);
            ((Button)view.Controls.Find("_searchButton", true).Single()).PerformClick();
            // With no HCU chosen the search is refused, and the message names the HCU field.
            Assert.Contains("ЛПУ", _application.Message);

            ((LookUpEdit)view.Controls.Find("_hcuLookUpEdit", true).Single()).EditValue = hcuId;
            ((LookUpEdit)view.Controls.Find("_budgetLookUpEdit", true).Single()).EditValue = (byte)Budget.Regional;
            // With HCU and Regional budget set, the report runs for today alone. Build presses the
            // same search button again.
            ReportDataSource source = Build(workItem, DateTime.Today, DateTime.Today);
            // Single requires exactly one patient row. The other patient's prescription is from
            // another HCU and the Federal one is outside the budget, so 2 of the 3 prescriptions
            // remain.
            var row = ((IEnumerable<PrescriptionsMonitorng>)((BindingSource)source.Value).DataSource).Single();
            Assert.Equal("Контролев" + tag + " Иван ", row.Fio);
            Assert.Equal(2, row.PrescriptionsCount);
            Assert.Contains("ЦРБ " + tag, Cells(workItem));
        }

        [Fact]
        public void DoctorDloReport_ListsPrescribingDoctors()
        {
            // The unique name lets Assert.Single below prove that the new employee appears exactly
            // once.
            string fio = "Врачев " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Store.Save(EntityFields.Create<Employee>("_fio", fio, "_jobName", "Терапевт"));
            var workItem = new DoctorDloReportWorkItem();
            var view = (ReportViewPanel)workItem.View;
            // No search is pressed: this report fills its data source as soon as the screen opens.
            Ui.WaitFor(() => view.EntityReportViewer.DataSources.Count > 0);
            var doctors = ((IEnumerable<DoctorPermission>)((BindingSource)view.EntityReportViewer.DataSources.Single().Value).DataSource).ToList();
            Assert.Single(doctors, d => d.PersonFio == fio);
            // Every listed doctor carries the write-out permission code, so the report lists only
            // doctors allowed to write out prescriptions.
            Assert.All(doctors, d => Assert.Equal(EmployeePermissionCodes.WriteOutPrescription, d.EmployeePermissionCodeId));
            Assert.Contains(fio, Cells(workItem));
        }
    }
}
