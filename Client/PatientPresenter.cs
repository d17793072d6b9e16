/*
 * Loads one patient for editing, shows that patient's benefits and the insurance companies, and
 * saves changes after validation. Setting the view subscribes its benefit and save events and
 * starts a background load of Entity, which may be a Patient or a PatientView. The load returns a
 * three-item list that the completion handler unpacks by position, wrapping the patient in an
 * EditableObject whose Current the view edits and every later handler reads. Adding, editing or
 * removing a benefit opens a BenefitWorkItem window, and its completion event reloads the benefit
 * list from the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using System.ComponentModel;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Organizations;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;

namespace Client
{
    internal class PatientPresenter : Presenter<IPatientView>
    {
        /// <summary>
        /// Set only when loading completes and null until then, so the add-benefit, benefit-refresh
        /// and save handlers depend on the load having finished.
        /// </summary>
        EditableObject<Patient> _editablePatient;

        /// <summary>
        /// Raised after a successful save, with the saved patient as sender and ADD for a patient
        /// that had no Id before saving, otherwise SAVE.
        /// </summary>
        public event EventHandler<PatientArgs> Save;
        protected override string GetCaption()
        {
            // A null Entity, or one without an Identifier, counts as a new patient; otherwise the
            // name comes from a Patient or PatientView, and any other type gets an empty caption.
            if (Entity != null)
            {
                if (Entity.Identifier == null)
                    return "Новый пациент";

                if (Entity is Patient)
                    return ((Patient)Entity).PersonFio;

                if (Entity is PatientView)
                    return ((PatientView)Entity).PersonFio;

                return "";
            }
            else
                return "Новый пациент";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.TypedView.AddBenefit += new EventHandler(TypedView_AddBenefit);
            this.TypedView.EditBenefit += new EventHandler(TypedView_EditBenefit);
            this.TypedView.RemoveBenefit += new EventHandler(TypedView_RemoveBenefit);
            this.TypedView.SavePatient += new EventHandler(TypedView_SavePatient);
            this.TypedView.ShowProgress = true;
            // Entity is handed to the background load, whose DoWork accepts either a Patient or a
            // PatientView.
            this.RunAsyncLoad(Entity);
        }

        void TypedView_SavePatient(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        void TypedView_EditBenefit(object sender, EventArgs e)
        {
            // The view passes the selected BenefitView as sender, and with none selected nothing
            // opens; edit and remove both route completion to the handler that reloads the benefit
            // list.
            if (sender != null)
            {
                BenefitView benefit = (BenefitView)sender;
                BenefitWorkItem w = new BenefitWorkItem(benefit);
                ((BenefitPresenter)w.Presenter).AddBenefitComplete += new BenefitHandler(PatientPresenter_AddBenefitComplete);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(w);
            }
        }

        void TypedView_RemoveBenefit(object sender, EventArgs e)
        {
            // Only a benefit without a CancelDate can be removed, and an already cancelled one is
            // ignored without a message; here the presenter of the two-argument work item is cast
            // to BenefitRemovePresenter.
            if (sender != null)
                if (!((BenefitView)sender).CancelDate.HasValue)
                {
                    BenefitView benefit = (BenefitView)sender;
                    BenefitWorkItem w = new BenefitWorkItem(true, benefit);
                    ((BenefitRemovePresenter)w.Presenter).RemoveBenefitComplete += new BenefitHandler(PatientPresenter_AddBenefitComplete);
                    SmartApplication.Instance.WindowWorkspace.ShowWorkItem(w);
                }
        }

        #region Загрузка
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            Patient patient = null;
            // A PatientView is expanded into its full Patient with GetExtendEntity before the
            // benefit query, which filters on the patient's Id.
            if (e.Argument is Patient)
                patient = (Patient)e.Argument;
            else
                patient = (Patient)((PatientView)e.Argument).GetExtendEntity();

            // Поиск льгот пациента
            List<BenefitView> benefits = GALBERIX.DorroDex.Entities.Directories.Framework.Directory<BenefitView>.Get(Proxy.Instance,
                new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_patientId",
                        GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                        patient.Id));
            // Only organizations of type InsuranceCompany are loaded; they fill the view's
            // organization binding source.
            List<Organization> organizations = GALBERIX.DorroDex.Entities.Directories.Framework.Directory<Organization>.Get(Proxy.Instance,
                new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_organizationType",
                        GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                        OrganizationType.InsuranceCompany));

            // The order matters, because the completion handler reads index 0 as the patient, 1 as
            // the benefits and 2 as the organizations.
            result.Add(patient);
            result.Add(benefits);
            result.Add(organizations);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // Entity is assigned twice, first the loaded patient and then the wrapper's Current,
            // so Entity, the caption and the view all use the object the wrapper tracks.
            Entity = (Entity)((List<object>)e.Result)[0];
            _editablePatient = new EditableObject<Patient>((Patient)Entity);
            Entity = _editablePatient.Current;

            // These patient columns are hidden because every benefit row here was queried for this
            // one patient.
            TypedView.BenifitsJournal.HideColumns.Add("PatientFIO");
            TypedView.BenifitsJournal.HideColumns.Add("PatientBirth");
            TypedView.BenifitsJournal.HideColumns.Add("PatientSnils");
            TypedView.BenifitsJournal.HideColumns.Add("PatientPolicyNumber");
            TypedView.BenifitsJournal.SetData<BenefitView>(((List<object>)e.Result)[1] as List<BenefitView>);

            TypedView.OrganizationBindingSource.DataSource = ((List<object>)e.Result)[2];
            // Editing is allowed only if the current user holds the EditPatients action.
            if (User.Instance.Actions.Contains(ActionCode.EditPatients))
                TypedView.CanEditPatient = true;
            else
                TypedView.CanEditPatient = false;

            TypedView.DataSource = _editablePatient.Current;
            TypedView.ShowProgress = false;
            // Saved is set to true last, after the data is bound to the view.
            Entity.Saved = true;
        }
        #endregion

        void TypedView_AddBenefit(object sender, EventArgs e)
        {
            // Benefits can be added only to a patient that already has an Id, so a new patient
            // must be saved first; otherwise the click does nothing.
            if (_editablePatient.Current.Id.HasValue)
            {
                BenefitWorkItem benefitItem = new BenefitWorkItem(_editablePatient.Current, _editablePatient.Current.DataProxy);
                ((BenefitPresenter)benefitItem.Presenter).AddBenefitComplete += new BenefitHandler(PatientPresenter_AddBenefitComplete);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(benefitItem);
            }
        }

        /// <summary>
        /// Shared completion handler for adding, editing and removing benefits: it re-queries every
        /// benefit of the current patient synchronously, and a proxy error goes to OnException
        /// instead of escaping the event.
        /// </summary>
        void PatientPresenter_AddBenefitComplete(BenefitEventArgs args)
        {
            try
            {
                List<BenefitView> benefits = GALBERIX.DorroDex.Entities.Directories.Framework.Directory<BenefitView>.Get(Proxy.Instance,
                    new GALBERIX.DorroDex.Entities.Directories.Framework.Condition("_patientId",
                        GALBERIX.DorroDex.Entities.Directories.Framework.Comparison.Equal,
                        _editablePatient.Current.Id));
                TypedView.BenifitsJournal.SetData<BenefitView>(benefits);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #region Сохранение
        protected override void TryToSaveEntity()
        {
            // Enterprise Library validation runs first; on any failure its results are wrapped in
            // a BusinessLogicException and nothing is saved.
            ValidationResults results = Validation.Validate(_editablePatient.Current);
            if (!results.IsValid)
            {
                OnException(new BusinessLogicException(results));
                return;
            }

            // A missing birth date, or one after today, is refused; a birth date equal to
            // DateTime.Today passes because the comparison is strictly greater.
            if (!_editablePatient.Current.PersonBirthDate.HasValue || _editablePatient.Current.PersonBirthDate > DateTime.Today)
            {
                OnException(new BusinessLogicException("Дата рождения не задана или больше сегодняшней"));
                return;
            }

            // Captured before Save so that the event reports whether the patient lacked an Id when
            // saving began.
            bool newPatient = !_editablePatient.Current.Id.HasValue;
            try
            {
                _editablePatient.Current.Save();
            }
            catch (Exception ex)
            {
                // When saving fails, the error is reported and EndEdit, the Save event and Close
                // are all skipped, so the window stays open.
                OnException(ex);
                return;
            }
            _editablePatient.Current.Saved = true;
            // EndEdit runs after the Saved flag is set, and subscribers are notified before the
            // view closes.
            _editablePatient.EndEdit();
            if (Save != null)
                Save(_editablePatient.Current, new PatientArgs(newPatient ? EntityAction.ADD : EntityAction.SAVE));
            TypedView.Close();
        }
        #endregion
    }
}
