/*
 * UI-level tests of the patient, benefit, doctor, duplicate and merge screens, each opened by
 * creating its work item. As in JournalsTests, the constructor signs in and installs a
 * RecordingApplication, whose Message holds what a screen reported. Find and Click work on nested
 * controls by name, and this class's own Click is used instead of Ui's. Search waits until the
 * journal's data source is replaced by a new list. SavePatient and NewBenefit prepare data through
 * Proxy.Instance. Tests that expect a refusal reset Message before retrying, because it keeps the
 * last report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using Xunit;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The patient, benefit and doctor screens, driven through their work items against the stand-in
    /// service.
    /// </summary>
    public class PatientsTests
    {
        private readonly RecordingApplication _application = new RecordingApplication();

        public PatientsTests()
        {
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        private static T Find<T>(Control view, string name) where T : Control
        {
            // Searches all nested controls and takes the first one with the name. It throws if
            // none is found or the control is of another type.
            return (T)view.Controls.Find(name, true).First();
        }

        private static void Click(Control view, string button)
        {
            Find<Button>(view, button).PerformClick();
        }

        /// <summary>
        /// Searches the journal and returns the rows it shows
        /// </summary>
        private static List<T> Search<T>(JournalPanel view, string button)
        {
            // The current source is kept, so the wait only ends on a new list. A list left from an
            // earlier load is not mistaken for the search result.
            object shown = view.Journal.JournalBindingSource.DataSource;
            Click(view, button);
            WaitFor(() => view.Journal.JournalBindingSource.DataSource != shown && view.Journal.JournalBindingSource.DataSource is List<T>);
            return (List<T>)view.Journal.JournalBindingSource.DataSource;
        }

        private static Patient SavePatient(string lastName, string firstName)
        {
            var patient = new Patient(Proxy.Instance) { LastName = lastName, FirstName = firstName, Sex = "М", PolicyNumber = "7700", PersonBirthDate = new DateTime(1950, 3, 1) };
            patient.Save();
            return patient;
        }

        /// <summary>
        /// A regional category, a disease and a patient a benefit can be set up for
        /// </summary>
        private static Benefit NewBenefit(string lastName)
        {
            // Every call saves a new category and a new disease.
            Guid categoryId = Proxy.Instance.SaveBenefitCategory(new BenefitCategory { Code = "Р1", Name = "Ветераны труда", CategoryType = "Региональная" }, User.Instance.UserId);
            Guid diseaseId = Proxy.Instance.SaveDisease(new Disease { Code = "I10", Name = "Гипертензия" }, User.Instance.UserId);
            // The benefit is built for a newly saved patient with today's setup date but is not
            // saved here.
            var benefit = new Benefit(SavePatient(lastName, "Иван"), Proxy.Instance) { SetupDate = DateTime.Today };
            benefit.BenefitCategoryId = categoryId;
            benefit.DiseaseId = diseaseId;
            benefit.DocumentTypeId = ConstDirectory.Inst.BenefitDocumentTypeNotSet;
            return benefit;
        }

        [Fact]
        public void PatientCard_SavesPatient_JournalFindsIt_EmptyNameRefused()
        {
            var card = (PatientPanel)new PatientWorkItem().View;
            WaitFor(() => card.DataSource is Patient);
            var patient = (Patient)card.DataSource;
            patient.FirstName = "Анна";
            patient.Sex = "Ж";
            patient.PolicyNumber = "5500123";
            patient.PersonBirthDate = new DateTime(1961, 5, 4);
            Click(card, "_saveButton");
            // The save is refused because the last name is empty, and the patient keeps a null Id.
            Assert.Contains("Не задана фамилия пациента", _application.Message);
            Assert.Null(patient.Id);

            // Message keeps the last report, so it is cleared before the retry. Otherwise the null
            // check would see the earlier refusal.
            _application.Message = null;
            patient.LastName = "Сидорова";
            Click(card, "_saveButton");
            Assert.Null(_application.Message);
            Assert.NotNull(patient.Id);

            var journalItem = new PatientJournalWorkItem();
            var journal = (JournalPanel)journalItem.View;
            // This lowercase partial text is expected to find exactly the saved patient.
            Find<Control>(journal, "_fioTextBox").Text = "сидоров анна 61";
            PatientView row = Search<PatientView>(journal, "simpleButton1").Single();
            Assert.Equal(patient.Id, row.Id);

            // a benefit saved elsewhere reaches every open journal, and is not a row of this one
            journalItem.Presenter.RefreshEntity(NewBenefit("Орлов"), EntityAction.SAVE);
            Assert.Null(_application.Message);
            Assert.Same(row, journal.Journal.JournalBindingSource.List.Cast<PatientView>().Single());
        }

        [Fact]
        public void BenefitCard_AddsBenefit_JournalsShowIt_MissingFieldsRefused()
        {
            Benefit benefit = NewBenefit("Кузнецов");
            var card = (BenefitPanel)new BenefitWorkItem(benefit.Patient, Proxy.Instance).View;
            WaitFor(() => card.BindingData.DataSource is Benefit && card.BenefitCategoryBindingSource.DataSource is List<BenefitCategory>);
            // The card edits its own benefit, which lacks a doctor and a category. Both refusals
            // come in one message.
            var shown = (Benefit)card.BindingData.DataSource;
            Click(card, "_saveButton");
            Assert.Contains("Не задан врач", _application.Message);
            Assert.Contains("Не задана льготная категория", _application.Message);

            _application.Message = null;
            // The doctor is the first one the card lists. The other ids are copied from the
            // benefit NewBenefit prepared.
            shown.SetupDoctorId = ((List<DoctorPermission>)card.DoctorsBindingSource.DataSource).First().Id;
            shown.BenefitCategoryId = benefit.BenefitCategoryId;
            shown.DiseaseId = benefit.DiseaseId;
            shown.DocumentTypeId = benefit.DocumentTypeId;
            Click(card, "_saveButton");
            Assert.Null(_application.Message);
            Assert.NotNull(shown.Id);

            var journal = (JournalPanel)new BenefitJournalWorkItem().View;
            Find<Control>(journal, "_fioTextEdit").Text = "Кузнецов";
            BenefitView row = Search<BenefitView>(journal, "_searchButton").Single();
            // The journal row shows the category name, the disease code and an active flag.
            Assert.Equal(new object[] { shown.Id, "Ветераны труда", "I10", true }, new object[] { row.Id, row.BenefitTextView, row.DiseaseCode, row.Active });
            // The cache is cleared so BenefitsCount is read again after the save, not taken from
            // an earlier query.
            Directory<PatientView>.ClearCache();
            Assert.Equal(1, Directory<PatientView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, shown.PatientId)).Single().BenefitsCount);
        }

        [Fact]
        public void BenefitRemoval_CancelsBenefit()
        {
            Benefit benefit = NewBenefit("Морозов");
            benefit.SetupDoctorId = Directory<DoctorPermission>.Get(Proxy.Instance, null).First().Id;
            // AddBenefit saves the benefit, so the removal screen gets a stored benefit with an
            // id.
            benefit.AddBenefit();
            var view = (BenefitRemovePanel)new BenefitWorkItem(true, benefit).View;
            WaitFor(() => view.DoctorsBindingSource.DataSource is List<DoctorPermission> && view.BenefitId == benefit.Id);
            Click(view, "_removeButton");
            Assert.Contains("Не задана причина снятия с учета", _application.Message);

            _application.Message = null;
            // The entry at index 1 of the cancel reasons is chosen, together with the doctor who
            // set the benefit up.
            Find<DevExpress.XtraEditors.LookUpEdit>(view, "_cancelReasonLookUpEdit").EditValue = ((List<BenefitCancelReason>)view.BenefitCancelReasonBindingSource.DataSource)[1].Id;
            Find<DevExpress.XtraEditors.LookUpEdit>(view, "_doctorLookUpEdit").EditValue = benefit.SetupDoctorId;
            Click(view, "_removeButton");
            Assert.Null(_application.Message);
            Directory<BenefitView>.ClearCache();
            BenefitView row = Directory<BenefitView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, benefit.PatientId)).Single();
            // After removal the benefit is inactive and cancelled today.
            Assert.Equal(new object[] { false, DateTime.Today }, new object[] { row.Active, row.CancelDate });
        }

        [Fact]
        public void DoctorJournal_ShowsEmployeesAsDoctors()
        {
            var journal = (JournalPanel)new DoctorJournalWorkItem().View;
            Find<Control>(journal, "_fioTextEdit").Text = "Администратор";
            // The doctor journal finds the signed-in employee by name.
            Assert.Equal("Администратор склада", Search<DoctorPermission>(journal, "_searchButton").Single().PersonFio);
        }

        [Fact]
        public void FederalRegisterJournal_FindsPatientBySurnameStart()
        {
            Patient patient = SavePatient("Федоровская", "Ольга");
            var journal = (JournalPanel)new FSPatientJournalWorkItem().View;
            // Part of the surname is enough for the journal to find the patient.
            Find<Control>(journal, "_fioTextBox").Text = "Федоровск";
            Assert.Equal(patient.Id, Search<PatientView>(journal, "_searchButton").Single().Id);
        }

        [Fact]
        public void NotUpdatedDeadJournal_Loads()
        {
            var journal = (JournalPanel)new NotUpdatedDeadWorkItem().View;
            // Passes once the journal loads its list without an error.
            WaitFor(() => journal.Journal.JournalBindingSource.DataSource is List<NotUpdatedDead>);
        }

        [Fact]
        public void DuplicateSearch_ShowsPatientWithLikelyTwin()
        {
            Patient patient = SavePatient("Лебедев", "Олег");
            // A second patient with a similar surname is saved as the likely twin.
            SavePatient("Лебедов", "Олег");
            var view = (FSPatientTreeView)new FSPatientTreeWorkItem().View;
            Find<Control>(view, "_fioTextBox").Text = "Лебедев Олег";
            Click(view, "_searchButton");
            WaitFor(() => view.BindingData.DataSource is List<ShortPatientView>);
            ShortPatientView found = ((List<ShortPatientView>)view.BindingData.DataSource).Single();
            // The result holds one patient with its twin under Dublicates. The tree has the
            // patient's node and one child, 2 nodes in all.
            Assert.Equal(new object[] { patient.Id, "Лебедов" }, new object[] { found.ID, found.Dublicates.Single().LastName });
            Assert.Equal(2, Find<TreeView>(view, "_treeView").GetNodeCount(true));
        }

        [Fact]
        public void MergeScreen_RefusesWithoutBothPatients()
        {
            var view = new MergePatientsWorkItem().View;
            Click(view, "_mergeButton");
            // With no patients chosen, the merge is refused with a message.
            Assert.Contains("не задан пациент", _application.Message);
        }

        [Fact]
        public void MergePatients_MovesBenefitsAndRemovesTwin()
        {
            Benefit benefit = NewBenefit("Соколов");
            benefit.SetupDoctorId = Directory<DoctorPermission>.Get(Proxy.Instance, null).First().Id;
            benefit.AddBenefit();
            Patient kept = SavePatient("Соколов", "Иван");
            // The benefit's patient is merged into the newly saved one, and the call returns 0.
            // Afterwards that patient is gone, and the benefit belongs to the kept patient.
            Assert.Equal(0, Proxy.Instance.MergePatients(kept.Id.Value, benefit.PatientId, User.Instance.UserId));
            Assert.Empty(Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, benefit.PatientId)));
            Assert.Equal(kept.Id, Directory<BenefitView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, benefit.Id)).Single().PatientId);
        }
    }
}
