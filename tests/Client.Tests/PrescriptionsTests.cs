/*
 * Tests the prescription card, the prescription journals, the stamp and several reports against
 * the in-process server, whose Store is also written directly to set up data. Helpers create
 * organizations, a written-out prescription, stock supplied to a warehouse and moved on to a
 * pharmacy, and the batch list of a release. Tests either drive a view's controls or call
 * WriteOut, Release and Cancel on a Prescription, then read results back through Directory queries
 * and reports. Directory caches are cleared after direct Store writes so the client sees the new
 * rows. ClosingMessages closes the modal boxes that some screens open while a button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BenefitServer;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.Prescriptions;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving;
using GALBERIX.DorroDex.Entities.ReportEntities.PensionerReport;
using GALBERIX.ValidationErrors;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// Prescription screens (writing out in an HCU, releasing in a pharmacy) and the rules of the
    /// stand-in service they rest on: a release takes the drugs from the pharmacy's remains,
    /// cancelling gives them back.
    /// </summary>
    public class PrescriptionsTests
    {
        /// <summary>
        /// Refusals reported by the screens land here. xUnit makes a new instance per test, so each
        /// test starts with no message.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();
        /// <summary>
        /// The server's own Store. Rows saved through it skip the client proxy and its validation.
        /// </summary>
        private readonly Store _store = ((BenefitService)TestServer.Host.SingletonInstance).Store;

        public PrescriptionsTests()
        {
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        private OrganizationView Organization(Guid type, string name)
        {
            // Saves the organization directly and reads it back as a view through the proxy.
            // Single requires that the saved id matches exactly one organization.
            object id = _store.Save(EntityFields.Create<Organization>("_fullName", name, "_organizationType", type));
            return Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single();
        }

        /// <summary>
        /// A written-out regional prescription of drug drugId (byName: of its name) for a new patient's benefit
        /// </summary>
        private Prescription WrittenOut(OrganizationView hcu, int drugId, bool byName = false)
        {
            // The drug name is its own МНН and the directory entry reuses the same id for its
            // group and name. Callers pass a distinct drug id per test so these rows stay apart.
            _store.Save(EntityFields.Create<DrugName>("_id", drugId, "_name", "Препарат " + drugId, "_isMnn", true, "_mnnId", (int?)drugId));
            _store.Save(EntityFields.Create<DrugDirectory>("_id", drugId, "_groupId", drugId, "_nameId", drugId, "_name", "Препарат " + drugId));
            // Both caches are cleared because the rows above were written past the proxy;
            // otherwise the client could keep lists that lack this drug.
            Directory<DrugDirectory>.ClearCache();
            Directory<DrugName>.ClearCache();
            object patientId = _store.Save(EntityFields.Create<Patient>("_lastName", "Рецептов", "_firstName", "Петр"));
            // An active benefit set up today for a new patient, so each written-out prescription
            // has its own patient and benefit.
            object benefitId = _store.Save(EntityFields.Create<Benefit>("_patientId", patientId, "_active", true, "_setupDate", DateTime.Today));
            // The prescription asks for 2 of the drug on a 30-day course under finance source 1,
            // with the default expiration and a random disease id.
            var prescription = new Prescription(Proxy.Instance) { FinanceSource = 1, WriteOutInstitutionId = hcu.Id, WriteOutDoctor = User.Instance.UserId,
                WriteOutDrugId = drugId, WriteOutDrugCount = 2, CourseOfMedicalTreatment = 30, ExpirationDateId = ConstDirectory.Inst.DefaultExpirationDate,
                PrescriptionSeries = "77-01", ApplicationMethod = "по 1 таблетке", DiseaseId = Guid.NewGuid() };
            // Writing out by name adds the name id and a packing of 10 on top of the drug id.
            if (byName) { prescription.WriteOutDrugNameId = drugId; prescription.Packing = 10; }
            // The benefit is set through its field instead of a property.
            EntityFields.Set(prescription, "_benefitId", (Guid)benefitId);
            // Turns a validation failure into one exception that joins every message, so a failing
            // setup shows why the write-out was refused.
            try { prescription.WriteOut(); } catch (BusinessLogicException e) { throw new Exception(string.Join("; ", e.ValidationResults.Select(r => r.Message))); }
            return prescription;
        }

        /// <summary>
        /// The warehouse receives count of drugId and moves it all to the pharmacy
        /// </summary>
        private static void Supply(OrganizationView pharmacy, int drugId, decimal count)
        {
            // A warehouse invoice for division 1 and budget 1 at a price of 10 per unit. Later
            // sums follow from this price, for example 2 released × 10 = 20.
            var invoice = EntityFields.Create<InvoiceDocumentCW>("_docNumber", "П-" + drugId, "_warehouseDivisionId", 1, "_budget", (byte)1);
            var item = EntityFields.Create<InvoiceCWDrugItem>("_drugId", drugId, "_count", count, "_drugPrice", 10m, "_drugName", "Препарат " + drugId, "_series", "С1");
            Proxy.Instance.SaveInvoiceCW(invoice, new List<InvoiceCWDrugItem> { item }, User.Instance.UserId);
            // Reads the remains the invoice produced. Single requires that this drug has exactly
            // one remains row, which holds because each test uses its own drug id.
            WarehouseDrugs remains = Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, drugId)).Single();
            var move = EntityFields.Create<InvoiceDocumentWP>("_docNumber", "А-" + drugId, "_pharmacyId", pharmacy.Id);
            // The whole remains row goes on a warehouse-to-pharmacy invoice, so the pharmacy ends
            // up with the full count supplied.
            Proxy.Instance.SaveInvoiceWP(move, new List<WarehouseDrugs> { remains }, User.Instance.UserId);
        }

        /// <summary>
        /// The pharmacy's release today of the written-out prescription: its batches of drugId
        /// </summary>
        private static List<DrugsToRelease> ForRelease(Prescription prescription, OrganizationView pharmacy, OrganizationView hcu, int drugId)
        {
            // The release fields are set on the in-memory object only. They are sent when the
            // caller calls Release, after it has chosen counts in the returned batches.
            prescription.PharmacyId = pharmacy.Id;
            prescription.ReleaseDate = DateTime.Today;
            prescription.ReleaseEmployee = User.Instance.UserId;
            prescription.ReleaseApplicationMethod = "по 1 таблетке";
            return Prescription.GetDrugsToRelease(Proxy.Instance, prescription.Id.Value, drugId, 1, pharmacy.Id, hcu.Id);
        }

        /// <summary>
        /// Runs the action, closing the message boxes it shows (as the user who reads and closes
        /// them)
        /// </summary>
        private static void ClosingMessages(Action action)
        {
            // A Windows Forms timer ticks on the UI thread and only while messages are pumped. A
            // modal box's own message loop does that, so the timer closes each box the action
            // opens within about 100 ms.
            var closer = new Timer { Interval = 100 };
            // The forms are copied with ToList first because closing a form changes
            // Application.OpenForms while it is being walked.
            closer.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) form.Close(); };
            closer.Start();
            // The timer is stopped even when the action throws, so no later test has its dialogs
            // closed.
            try { action(); } finally { closer.Stop(); }
        }

        private static decimal PharmacyRemains(OrganizationView pharmacy, int drugId)
        {
            // Sums the pharmacy's remains of the drug over all its rows and ignores other
            // organizations. For example, a supply of 5 and a release of 2 give 3.
            return Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_drugId", Comparison.Equal, drugId))
                .Where(w => w.OrganizationId == pharmacy.Id).Sum(w => w.DecimalCount);
        }

        [Fact]
        public void PrescriptionCard_InHcu_RefusesAPrescriptionWithoutPatient()
        {
            var workItem = new PrescriptionWorkItem(Organization(OrganizationType.Hcu, "Поликлиника № 9"));
            // A new regional prescription in an HCU starts in the Created state, with a series
            // already shown in its text box.
            workItem.CreatePrescription(PrescriptionType.Regional);
            var view = (PrescriptionReleasePanel)workItem.View;
            WaitFor(() => view.BindingData.DataSource is Prescription);
            Assert.Equal(PrescriptionState.Created, ((Prescription)view.BindingData.DataSource).State);
            Assert.Equal(((Prescription)view.BindingData.DataSource).PrescriptionSeries, view.Controls.Find("_prescriptionSeriesTextBox", true).Single().Text);

            ((Button)view.Controls.Find("_saveButton", true).Single()).PerformClick();
            // Saving with no patient chosen is refused. The Id stays null, so nothing was stored.
            Assert.Contains("Не выбран пациент", _application.Message);
            Assert.Null(((Prescription)view.BindingData.DataSource).Id);
        }

        [Fact]
        public void PrescriptionCard_InHcu_WritesOutTheDrugNameForThePatientsOnlyBenefitAndItsDiagnosis()
        {
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 16");
            object doctorId = _store.Save(EntityFields.Create<Employee>("_fio", "Врач Сергеев", "_organizationId", hcu.Id));
            _store.Save(EntityFields.Create<DrugName>("_id", 9906, "_name", "Препарат 9906", "_isMnn", true, "_mnnId", (int?)9906));
            _store.Save(EntityFields.Create<DrugDirectory>("_id", 9906, "_groupId", 9906, "_nameId", 9906, "_name", "Препарат 9906", "_packing", 60));
            object diseaseId = _store.Save(EntityFields.Create<Disease>("_code", "E11", "_name", "Сахарный диабет 2 типа"));
            object categoryId = _store.Save(EntityFields.Create<BenefitCategory>("_code", "142", "_name", "Диабет", "_categoryType", "Региональная"));
            object patientId = _store.Save(EntityFields.Create<Patient>("_lastName", "Выписанов", "_firstName", "Иван"));
            // The patient's only benefit carries a category and a disease, which the card is
            // expected to pick up on its own.
            object benefitId = _store.Save(EntityFields.Create<Benefit>("_patientId", patientId, "_active", true, "_setupDate", DateTime.Today,
                "_benefitCategoryId", categoryId, "_diseaseId", diseaseId));
            // The caches are cleared so the card's drug lists include the drug written directly
            // above.
            Directory<DrugName>.ClearCache();
            Directory<DrugView>.ClearCache();
            var workItem = new PrescriptionWorkItem(hcu);
            workItem.CreatePrescription(PrescriptionType.Regional);
            var view = (PrescriptionReleasePanel)workItem.View;
            // Shown in a window, as the program does: its fields are bound from then on.
            Form form = new Form();
            form.Controls.Add(view);
            form.Show();
            WaitFor(() => view.BindingData.DataSource is Prescription);

            // Setting the patient makes the card choose that patient's only benefit and show the
            // benefit's diagnosis as code and name.
            view.Patient = Patient.Load(Proxy.Instance, (Guid)patientId);
            Assert.Equal(benefitId, ((DevExpress.XtraEditors.LookUpEdit)view.Controls.Find("_benefit", true).Single()).EditValue);
            Assert.Equal("E11 Сахарный диабет 2 типа", view.Controls.Find("_diagnose", true).Single().Text);
            ((DevExpress.XtraEditors.PopupContainerEdit)view.Controls.Find("_writeOutDrugPopupContainerEdit", true).Single()).EditValue = 9906 - 1000000;
            ((DevExpress.XtraEditors.LookUpEdit)view.Controls.Find("_doctorLookUpEdit", true).Single()).EditValue = doctorId;
            view.Controls.Find("_writeOutCountTextEdit", true).Single().Text = "2";
            view.Controls.Find("_courseTextEdit", true).Single().Text = "30";
            view.Controls.Find("_applicationMethodTextBox", true).Single().Text = "по 1 таблетке";
            // Saving may open message boxes; ClosingMessages closes them so the click returns.
            ClosingMessages(() => Click(view, "_saveButton"));

            form.Close();
            // The recorded message is passed as the assertion text, so a refusal shows up in the
            // test output.
            Assert.True(_application.Message == null, _application.Message);
            // The saved prescription is found by its benefit. Its disease comes from the benefit,
            // and the drug chosen on the card is stored as name id 9906.
            Prescription saved = _store.All<Prescription>().Single(p => p.BenefitId == (Guid)benefitId);
            Assert.Equal((Guid)diseaseId, saved.DiseaseId);
            Assert.Equal(9906, saved.WriteOutDrugNameId);
        }

        [Fact]
        public void PrintedPrescription_ShowsTheUnitThatWroteItOut()
        {
            Prescription prescription = WrittenOut(Organization(OrganizationType.Hcu, "Поликлиника № 17"), 9907);
            // The organization cache is cleared so the printed prescription can resolve the HCU
            // saved directly to the store.
            Directory<Organization>.ClearCache();
            var presenter = (PrescriptionReportPresenter)new PrescriptionReportWorkItem(prescription.Id.Value).Presenter;
            // Waits for either the report entity or a message; a failed load then shows up as a
            // null ReportEntity in the assertion.
            WaitFor(() => presenter.ReportEntity != null || _application.Message != null);
            Assert.Equal("Поликлиника № 17", presenter.ReportEntity.HcuName);
        }

        [Fact]
        public void PharmacyJournalOfWrittenOut_FindsTodaysPrescriptionOfItsUnit()
        {
            OrganizationView pharmacy = Organization(OrganizationType.Pharmacy, "Аптека № 18");
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 18");
            // The association links this HCU to this pharmacy; the cache is cleared so the
            // journal's lookups see the link.
            _store.Save(EntityFields.Create<HcuPharmacyAssociation>("_hcuId", (Guid?)hcu.Id, "_pharmacyId", pharmacy.Id));
            Directory<HcuPharmacyAssociation>.ClearCache();
            Prescription prescription = WrittenOut(hcu, 9908);
            var view = (PrescriptionJournalPanel)new PrescriptionJournalWorkItem(PrescriptionState.Written).View;
            WaitFor(() => view.Journal.JournalSearch is PrescriptionHcuSearchPanel);
            var search = (PrescriptionHcuSearchPanel)view.Journal.JournalSearch;
            // The lookup of this search panel is set to the pharmacy's id.
            search.HcuLookUpEdit.EditValue = pharmacy.Id;
            ((Button)search.Controls.Find("simpleButton1", false).Single()).PerformClick();
            // Waits for the result list or a message. The test then requires no message and this
            // prescription among the found ones.
            WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<PrescriptionView> || _application.Message != null);
            Assert.Null(_application.Message);
            Assert.Contains((List<PrescriptionView>)view.Journal.JournalBindingSource.DataSource, p => p.Id == prescription.Id);
        }

        /// <summary>
        /// The card of a prescription written out in a new unit, opened for release by a new pharmacy
        /// </summary>
        private PrescriptionReleasePanel ReleaseCard(string pharmacyName, string hcuName, int drugId, out Prescription prescription, decimal stock = 0)
        {
            // With the default stock of 0 no supply is made, so the pharmacy has nothing to
            // release.
            OrganizationView pharmacy = Organization(OrganizationType.Pharmacy, pharmacyName);
            if (stock > 0) Supply(pharmacy, drugId, stock);
            prescription = WrittenOut(Organization(OrganizationType.Hcu, hcuName), drugId);
            var workItem = new PrescriptionWorkItem(pharmacy);
            workItem.ReleasePrescription(prescription);
            var view = (PrescriptionReleasePanel)workItem.View;
            // Returns as soon as the card is bound or a message was recorded; callers check the
            // message themselves.
            WaitFor(() => view.BindingData.DataSource is Prescription || _application.Message != null);
            return view;
        }

        [Fact]
        public void PrescriptionCard_InPharmacy_DefersWithoutStock()
        {
            Prescription prescription;
            var view = ReleaseCard("Аптека № 19", "Поликлиника № 19", 9909, out prescription);
            // The prescription is marked as deferred because the pharmacy has no stock.
            view.Defer = true;
            ClosingMessages(() => Click(view, "_releaseButton"));
            Assert.Null(_application.Message);
            // The state is reloaded from the server, so the check covers what was stored, not just
            // the card's copy.
            Assert.Equal(PrescriptionState.Deferred, Prescription.Load(Proxy.Instance, prescription.Id.Value).State);
            // The card gave it a release date on opening, yet a deferred prescription is not counted as released.
            Assert.Equal((int?)0, Proxy.Instance.GetPrReportByBenefit(Budget.All, prescription.WriteOutInstitutionId, null, null, null, null, User.Instance.UserId).Single().ReleasedPrCount);
        }

        /// <summary>
        /// A release tried with no count is refused and takes the zero rows out of the grid's list; a
        /// click on the grid survives that, and once the stock is loaded again (no goods on and off)
        /// the release with a count is made.
        /// </summary>
        [Fact]
        public void PrescriptionCard_InPharmacy_ReleaseWithoutCountIsRefused_ThenMade()
        {
            Prescription prescription;
            var view = ReleaseCard("Аптека № 30", "Поликлиника № 30", 9930, out prescription, 5);
            // The form is large enough for the grid to lay out its cells, which the display
            // rectangle below needs.
            using (Form form = new Form { Size = new System.Drawing.Size(1200, 900) })
            {
                form.Controls.Add(view);
                form.Show();
                var grid = view.Controls.Find("_releaseDrugsGrid", true).Single().Controls.OfType<DataGridView>().Single();
                var drug = (LookUpEdit)view.Controls.Find("_releasedDrug", true).Single();
                drug.EditValue = 9930;
                ((Prescription)view.BindingData.DataSource).ReleaseEmployee = User.Instance.UserId;
                ClosingMessages(() => Click(view, "_releaseButton"));
                // No batch has a count yet, so the release is refused with the message about
                // choosing a drug from the pharmacy's stock.
                Assert.Contains("Необходимо выбрать ЛС из имеющихся в аптеке", _application.Message);

                // The message is cleared so the final check sees only what the second release
                // reports.
                _application.Message = null;
                // Row 0's ReleaseCount cell is located and a left mouse-down is sent 5 pixels
                // inside it. OnMouseDown is protected, so reflection is used to raise it on the
                // grid.
                var cell = grid.GetCellDisplayRectangle(grid.Columns["ReleaseCount"].Index, 0, false);
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
                var noGoods = (CheckEdit)view.Controls.Find("_noGoodsCheckEdit", true).Single();
                // Checking and unchecking the no-goods box loads the stock into the grid again.
                noGoods.Checked = true;
                noGoods.Checked = false;
                grid.CurrentCell = grid.Rows[0].Cells["ReleaseCount"];
                // A count of 2 out of the 5 supplied is entered into row 0 before the second
                // release.
                grid.CurrentCell.Value = 2;
                ClosingMessages(() => Click(view, "_releaseButton"));
            }
            Assert.True(_application.Message == null, _application.Message);
            // The stored state, reloaded from the server, is Released.
            Assert.Equal(PrescriptionState.Released, Prescription.Load(Proxy.Instance, prescription.Id.Value).State);
            // A release is no stock document: the documents' views and their rows still read, without it.
            Assert.NotNull(Directory<InvoiceDocumentPHCUView>.Get(Proxy.Instance, null));
            Assert.DoesNotContain(Directory<DocumentDrugs>.Get(Proxy.Instance, null), d => d.DrugId == 9930 && d.DecimalCount == 2);
        }

        [Fact]
        public void PrescriptionCard_InPharmacy_OffersTheWrittenOutPrescriptionForRelease()
        {
            Prescription prescription;
            var view = ReleaseCard("Аптека № 9", "Поликлиника № 10", 9901, out prescription);
            Assert.Null(_application.Message);
            // Opening a written-out prescription for release leaves it in the Written state with
            // today as its release date.
            Assert.Equal(PrescriptionState.Written, ((Prescription)view.BindingData.DataSource).State);
            Assert.Equal(DateTime.Today, ((Prescription)view.BindingData.DataSource).ReleaseDate);
        }

        [Fact]
        public void PrescriptionJournal_FindsTheWrittenOutPrescriptionByNumber()
        {
            Prescription prescription = WrittenOut(Organization(OrganizationType.Hcu, "Поликлиника № 13"), 9904);
            var view = (PrescriptionJournalPanel)new PrescriptionJournalWorkItem().View;
            WaitFor(() => view.Journal.JournalSearch is PrescriptionSearchPanel);
            var search = (Control)view.Journal.JournalSearch;
            // The search uses the number the write-out gave the prescription; Single below
            // requires that exactly one prescription has it.
            search.Controls.Find("_numberTextBox", true).Single().Text = prescription.PrescriptionNumber;
            ((Button)search.Controls.Find("simpleButton1", false).Single()).PerformClick();
            WaitFor(() => view.Journal.JournalBindingSource.DataSource is List<PrescriptionView> || _application.Message != null);
            Assert.Null(_application.Message);
            Assert.Equal(prescription.Id, ((List<PrescriptionView>)view.Journal.JournalBindingSource.DataSource).Single().Id);
        }

        [Fact]
        public void NotImportedJournal_FindsTheFailedPrescription_AndItsCardOpens()
        {
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 14");
            // A not-imported prescription is stored directly with its number, series, HCU, today's
            // date and finance source 1.
            _store.Save(EntityFields.Create<NotImportedPrescription>("_prescriptionNumber", "9905", "_prescriptionSeries", "77-02",
                "_writeOutInstitutionId", hcu.Id, "_writeOutDate", DateTime.Today, "_financeSource", (byte)1));
            var journal = (PrescriptionJournalPanel)new NotImportedPrescriptionJournalWorkItem().View;
            WaitFor(() => journal.Journal.JournalSearch is PrescriptionSearchPanel);
            var search = (Control)journal.Journal.JournalSearch;
            search.Controls.Find("_numberTextBox", true).Single().Text = "9905";
            ((Button)search.Controls.Find("simpleButton1", false).Single()).PerformClick();
            WaitFor(() => journal.Journal.JournalBindingSource.DataSource is List<NotImportedPrescriptionView> || _application.Message != null);
            Assert.Null(_application.Message);
            NotImportedPrescriptionView found = ((List<NotImportedPrescriptionView>)journal.Journal.JournalBindingSource.DataSource).Single();

            var workItem = new NotImportedPrescriptionWorkItem(hcu);
            // The card is opened with the view row found by the journal and loads the full
            // NotImportedPrescription behind it.
            workItem.EditPrescription(found);
            var card = (PrescriptionReleasePanel)workItem.View;
            WaitFor(() => card.BindingData.DataSource is NotImportedPrescription || _application.Message != null);
            Assert.Null(_application.Message);
            Assert.Equal("9905", ((NotImportedPrescription)card.BindingData.DataSource).PrescriptionNumber);
        }

        [Fact]
        public void NotImportedCard_OpensInAUnitThatIsNeitherClinicNorPharmacy_WithoutRightsToAllUnits()
        {
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 15");
            _store.Save(EntityFields.Create<NotImportedPrescription>("_prescriptionNumber", "9915", "_prescriptionSeries", "77-02",
                "_writeOutInstitutionId", hcu.Id, "_writeOutDate", DateTime.Today, "_financeSource", (byte)1));
            NotImportedPrescriptionView found = Directory<NotImportedPrescriptionView>.Get(Proxy.Instance, new Condition("_prescriptionNumber", Comparison.Equal, "9915")).Single();
            // The right to manage all organizations is taken from the current user before the card
            // opens.
            User.Instance.Actions.Remove(ActionCode.ManageAllOrganizations);

            // The card is opened in a warehouse, which is neither an HCU nor a pharmacy, and it
            // must still load without a message.
            var workItem = new NotImportedPrescriptionWorkItem(Organization(OrganizationType.Warehouse, "Склад № 15"));
            workItem.EditPrescription(found);
            var card = (PrescriptionReleasePanel)workItem.View;
            WaitFor(() => card.BindingData.DataSource is NotImportedPrescription || _application.Message != null);
            Assert.Null(_application.Message);
        }

        [Fact]
        public void Stamp_SavedOwnText_IsTheStampOfPrintedPrescriptions()
        {
            var view = (StampPanel)new StampWorkItem().View;
            // Turning Auto on and then off leaves the default stamp text in the editor; the test
            // checks it contains the warehouse's name.
            view.Auto = true;
            view.Auto = false;
            Assert.Contains("Областной аптечный склад", view.Stamp);
            view.Stamp = "ГБУЗ Поликлиника № 15, ул. Лесная, 3";
            ((Button)view.Controls.Find("_applyButton", true).Single()).PerformClick();
            Assert.Null(_application.Message);
            Assert.Equal("ГБУЗ Поликлиника № 15, ул. Лесная, 3", new PrescriptionView().Stamp);
        }

        [Fact]
        public void PuReport_RefusedWithoutDoctor_BuiltForTheChosenOne()
        {
            var view = (ReportViewPanel)new PuReportWorkItem().View;
            var parameters = (Control)view.JournalSearch;
            var search = (Button)parameters.Controls.Find("_searchButton", true).Single();
            search.PerformClick();
            // Searching with no doctor chosen is refused with the message that no doctor is set.
            Assert.Contains("Не задан врач", _application.Message);

            _application.Message = null;
            var doctor = (DevExpress.XtraEditors.LookUpEdit)parameters.Controls.Find("_employeeLookUpEdit", true).Single();
            // The first doctor of the lookup's list is chosen, and the year is set to the current
            // one.
            doctor.EditValue = ((List<DoctorPermission>)((BindingSource)doctor.Properties.DataSource).DataSource)[0].Id;
            ((DevExpress.XtraEditors.TextEdit)parameters.Controls.Find("_yearTextEdit", true).Single()).EditValue = DateTime.Today.Year.ToString();
            search.PerformClick();
            // The built report has two data sources, so the wait is for exactly two or for a
            // message.
            WaitFor(() => view.EntityReportViewer.DataSources.Count == 2 || _application.Message != null);
            Assert.Null(_application.Message);
        }

        [Fact]
        public void WritingOutNumbersThePrescription_AndTheJournalViewShowsIt()
        {
            Prescription prescription = WrittenOut(Organization(OrganizationType.Hcu, "Поликлиника № 11"), 9902);
            Assert.Equal(PrescriptionState.Written, prescription.State);
            // Writing out gives the prescription a 13-character number, and the journal view shows
            // the same number.
            Assert.Equal(13, prescription.PrescriptionNumber.Length);
            PrescriptionView view = Directory<PrescriptionView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.Id)).Single();
            Assert.Equal(prescription.PrescriptionNumber, view.PrescriptionNumber);
            // The view's name is trimmed before the comparison.
            Assert.Equal("Рецептов Петр", view.PersonFio.Trim());
        }

        [Fact]
        public void ReleaseTakesTheDrugsFromThePharmacy_MoreThanItHasIsRefused_CancelGivesThemBack()
        {
            OrganizationView pharmacy = Organization(OrganizationType.Pharmacy, "Аптека № 12");
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 12");
            Supply(pharmacy, 9903, 5);
            Prescription prescription = WrittenOut(hcu, 9903);
            List<DrugsToRelease> drugs = ForRelease(prescription, pharmacy, hcu, 9903);
            // The single batch holds all 5 supplied units.
            Assert.Equal(5, drugs.Single().Count);
            drugs[0].ReleaseCount = 6;
            prescription.DrugsToRelease = drugs;
            // Asking for 6 of 5 is refused, and the remains stay at 5, so a refused release takes
            // nothing.
            Assert.ThrowsAny<Exception>(() => prescription.Release());
            Assert.Equal(5, PharmacyRemains(pharmacy, 9903));

            drugs[0].ReleaseCount = 2;
            // A release of 2 leaves 5 − 2 = 3 in the pharmacy.
            prescription.Release();
            Assert.Equal(3, PharmacyRemains(pharmacy, 9903));
            // The custom prescription report totals the count released and its sum: 2 × 10.
            PrescriptionsCustomReport total = PrescriptionsCustomReport.GetPrescriptions(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.HCU }, CustomReportGrouping.None,
                new Dictionary<CustomReportFilters, object> { { CustomReportFilters.HcuList, new List<Guid> { hcu.Id } } }, User.Instance.UserId).Single();
            // Grouped by HCU and filtered to this one, the custom report shows a count of 2 and a
            // sum of 2 × 10 = 20.
            Assert.Equal(new decimal?[] { 2, 20 }, new[] { total.DrugCount, total.DrugSumPrice });
            Assert.Equal(PrescriptionState.Released, Prescription.Load(Proxy.Instance, prescription.Id.Value).State);

            // Cancelling the released prescription returns the 2 units: 3 + 2 = 5.
            prescription.Cancel();
            Assert.Equal(5, PharmacyRemains(pharmacy, 9903));
        }

        /// <summary>
        /// A release of a fractional count only (half a pack, no whole units) is made
        /// </summary>
        [Fact]
        public void ReleaseOfAFractionalCountOnly_IsMade()
        {
            OrganizationView pharmacy = Organization(OrganizationType.Pharmacy, "Аптека № 52");
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 52");
            Supply(pharmacy, 9952, 5);
            Prescription prescription = WrittenOut(hcu, 9952);
            prescription.DrugsToRelease = ForRelease(prescription, pharmacy, hcu, 9952);
            // Only the fractional count is set; the whole count is left unset.
            prescription.DrugsToRelease[0].ReleaseDecimalCount = 0.5m;
            prescription.Release();
            // Releasing half a unit of the 5 supplied leaves 4.5.
            Assert.Equal(4.5m, PharmacyRemains(pharmacy, 9952));
        }

        /// <summary>
        /// What comes into a pharmacy stands in its own division, and a release is its outflow of type
        /// «Рецепт»: the pharmacy's product card shows the supply and the release, the remains report
        /// with «Рецепт» alone the release only
        /// </summary>
        [Fact]
        public void ReleaseIsAnOutflowOfThePharmacysDivision_InItsProductCardAndTheRemainsReport()
        {
            // The pharmacy already in the store under this name is used, because the pharmacy user
            // signed in below works in it.
            OrganizationView pharmacy = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_fullName", Comparison.Equal, "Аптека № 1")).Single();
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 15");
            Supply(pharmacy, 9905, 6);
            Prescription prescription = WrittenOut(hcu, 9905);
            prescription.DrugsToRelease = ForRelease(prescription, pharmacy, hcu, 9905);
            prescription.DrugsToRelease[0].ReleaseCount = 2;
            prescription.Release();

            // Signing in as the pharmacy user gives the product card that user's warehouse
            // divisions.
            SignIn("apteka", "apteka");
            Directory<DrugView>.ClearCache();
            var card = (ProductRegCardPanel)new ProductRegCardWorkItem().View;
            WaitFor(() => card.Enabled && card.DrugBindingSource.DataSource is List<DrugView>);
            ((LookUpEdit)card.GetControls()[2]).EditValue = User.Instance.WarehouseDivisionList[0];
            ((LookUpEdit)card.GetControls()[3]).EditValue = 9905;
            Click(card, "_refreshButton");
            WaitFor(() => card.Enabled && card.PharmacyInputOutputViewBindingSource1.DataSource is List<InputOutputView>);
            Assert.True(_application.Message == null, _application.Message);
            // The supply shows as one input of 6.
            Assert.Equal(6, ((List<InputOutputView>)card.PharmacyInputOutputViewBindingSource1.DataSource).Single().InputCount);
            InputOutputView release = ((List<InputOutputView>)card.PharmacyInputOutputViewBindingSource2.DataSource).Single();
            // The release is the one output. Its document text, up to " от ", is the series and
            // number, with a count of 2 and a sum of 2 × 10 = 20.
            Assert.Equal(new object[] { "77-01 " + prescription.PrescriptionNumber, 2m, 20m },
                new object[] { release.DocumentText.Split(new[] { " от " }, StringSplitOptions.None)[0], release.OutputCount, release.OutputSumPrice });

            // Today's movements of the prescription document type only.
            var filters = new Dictionary<CustomReportFilters, object> { { CustomReportFilters.StartDate, DateTime.Today }, { CustomReportFilters.EndDate, DateTime.Today },
                { CustomReportFilters.DocumentTypeList, new List<object> { DocumentType.Prescription } } };
            RemainsCustomReport row = RemainsCustomReport.GetRemains(Proxy.Instance, new List<CustomReportGrouping> { CustomReportGrouping.Drug },
                CustomReportGrouping.None, filters, User.Instance.UserId).Single(r => r.Drug == "Препарат 9905");
            // With only the prescription type counted, the supply's 6 does not appear: the input
            // is 0 and the output is the 2 released.
            Assert.Equal(new[] { 0m, 2m }, new[] { row.InputCount, row.OutputCount });
        }

        /// <summary>
        /// The pensioners' table by drug: a prescription written out by a trade name and its release make
        /// one row of the drug, with the name's МНН
        /// </summary>
        [Fact]
        public void PensionersTableByDrug_JoinsThePrescriptionWrittenByNameAndItsReleaseUnderTheMnn()
        {
            OrganizationView pharmacy = Organization(OrganizationType.Pharmacy, "Аптека № 13");
            OrganizationView hcu = Organization(OrganizationType.Hcu, "Поликлиника № 13");
            Supply(pharmacy, 9913, 5);
            Prescription prescription = WrittenOut(hcu, 9913, true);
            // After writing out, name 9913 is saved again pointing to МНН 9914, so the report
            // joins the prescription and its release under that МНН.
            _store.Save(EntityFields.Create<DrugName>("_id", 9914, "_name", "Метформин 9914", "_isMnn", true));
            _store.Save(EntityFields.Create<DrugName>("_id", 9913, "_name", "Препарат 9913", "_mnnId", (int?)9914));
            Benefit benefit = _store.Find<Benefit>(prescription.BenefitId);
            // A birth date in 1950 and a benefit category are set on the stored patient and
            // benefit, so the patient falls into the pensioners' table.
            EntityFields.Set(_store.Find<Patient>(benefit.PatientId), "_birthDate", (DateTime?)new DateTime(1950, 1, 1));
            EntityFields.Set(benefit, "_benefitCategoryId", (Guid)_store.Save(EntityFields.Create<BenefitCategory>("_name", "Ветераны труда")));
            prescription.PharmacyId = pharmacy.Id;
            prescription.ReleaseDate = DateTime.Today;
            prescription.ReleaseEmployee = User.Instance.UserId;
            prescription.ReleaseApplicationMethod = "по 1 таблетке";
            prescription.DrugsToRelease = Prescription.GetDrugsToRelease(Proxy.Instance, prescription.Id.Value, 9913, 1, pharmacy.Id, hcu.Id);
            // 2 units are released from the single batch of the 5 supplied.
            prescription.DrugsToRelease[0].ReleaseCount = 2;
            prescription.Release();

            // The period runs from today to tomorrow, and the row is picked by the МНН name.
            PensionerReportByMNN row = Proxy.Instance.GetPensionerPrescriptions(DateTime.Today, DateTime.Today.AddDays(1), User.Instance.UserId).Single(r => r.MNN == "Метформин 9914");
            // One regional prescription is written out and one released under the trade name, with
            // a released sum of 2 × 10 = 20.
            Assert.Equal(new object[] { "Препарат 9913", 1, 1, 20m }, new object[] { row.PharmName, row.WriteoutRegPrescCount, row.ReleasedRegPresCount, row.ReleasedRegPresSum });
        }
    }
}
