/*
 * Drives a view for adding or viewing a patient benefit. OnViewSet subscribes to the view's
 * AddBenefit and PatientChanged events, shows progress and passes Entity to RunAsyncLoad.
 * LoadEntityBck_DoWork fetches the benefit, its doctors and the cancel reasons into a list.
 * LoadEntityBck_RunWorkerCompleted unpacks that list by position and hands it to
 * IntitializePrescription, which wraps the benefit in an EditableObject and binds it. Changing the
 * patient reloads the category and document-type lists. Saving commits the edit, raises
 * AddBenefitComplete, updates work items and closes the view.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Person;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client
{
    /// <summary>
    /// Шаг добавления льготы
    /// </summary>
    class BenefitPresenter : Presenter<IBenefitView>
    {
        #region Поля

        private Guid? _doctorId;
        /// <summary>
        /// Stays null until IntitializePrescription runs after the load, which is why GetCaption
        /// checks it; TypedView_AddBenefit dereferences it without a check.
        /// </summary>
        private EditableObject<Benefit> _editableBenefit;

        public Guid? DoctorId
        {
            get { return _doctorId; }
            set { _doctorId = value; }
        }

        #endregion

        #region Реализация абстрактных методов

        /// <summary>
        /// The caption stays "Льгота: " with nothing after it until the benefit is loaded and the
        /// view has a current disease.
        /// </summary>
        protected override string GetCaption()
        {
            string diseaseName = "";
            if (_editableBenefit != null && TypedView != null && TypedView.CurentDisease != null)
            {
                diseaseName = TypedView.CurentDisease.Name;
            }
            return "Льгота: " + diseaseName;
        }

        #endregion

        #region Методы

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.AddBenefit += this.TypedView_AddBenefit;
            TypedView.PatientChanged += this.TypedView_PatientChanged;
            // Progress is turned off only on the success path of LoadEntityBck_RunWorkerCompleted;
            // an error returns before that line.
            TypedView.ShowProgress = true;

            this.RunAsyncLoad(Entity);
        }

        /// <summary>
        /// The patient arrives as the event sender. A null patient skips the lookups, so both
        /// binding sources are set to null. Out-of-town patients get every non-deleted category and
        /// an unfiltered document-type list. Local patients get only non-deleted categories whose
        /// _categoryType matches the regional value, and only document types with
        /// _availableForRegBudget set.
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            Patient patient = (Patient)sender;
            List<BenefitCategory> res = null;
            List<BenefitDocumentType> lbdt = null;

            if (patient != null)
            {
                try
                {
                    if (patient.FromAnotherTown)
                    {
                        res = Directory<BenefitCategory>.Get(Proxy.Instance,
                                  new Condition("_deleted", Comparison.Equal, false));
                        lbdt = Directory<BenefitDocumentType>.Get(Proxy.Instance, null);
                    }
                    else
                    {
                        LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                        lo.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                        lo.Conditions.Add(new Condition("_categoryType", Comparison.Equal, "Региональная"));
                        res = Directory<BenefitCategory>.Get(Proxy.Instance, lo);
                        lbdt = Directory<BenefitDocumentType>.Get(Proxy.Instance, new Condition("_availableForRegBudget", Comparison.Equal, true));
                    }
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    // Returning here leaves both binding sources with whatever they held before.
                    return;
                }
            }

            TypedView.BenefitDocumentTypeBindingSource.DataSource = lbdt;
            TypedView.BenefitCategoryBindingSource.DataSource = res;
            // The recusant warning goes through OnException only after the lists are bound, so the
            // lists still load.
            if (patient != null && patient.Recusant)
            {
                OnException(new BusinessLogicException(@"Внимание! Выбранный пациент отказался от предоставленных льгот. Ему нежелательно добавлять льготы."));
            }
        }

        /// <summary>
        /// The results list is positional and LoadEntityBck_RunWorkerCompleted depends on that
        /// order: [0] the benefit, [1] doctor permissions, [2] cancel reasons. The argument is
        /// either a Benefit used as is, or a BenefitView whose Id is looked up, taking the first
        /// match.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> results = new List<object>();
            Benefit benefit = null;
            List<Benefit> lStandartOrganizationCode;

            if (e.Argument is Benefit)
            {
                benefit = (Benefit)e.Argument;
            }
            else if (e.Argument is BenefitView)
            {
                lStandartOrganizationCode = Directory<Benefit>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, ((BenefitView)e.Argument).Id));
                if (lStandartOrganizationCode.Count > 0)
                {
                    benefit = lStandartOrganizationCode[0];
                }
            }
            results.Add(benefit);
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            // A benefit that has an Id only needs the doctors already on it. A new one needs every
            // doctor who may add benefits in the user's organization.
            if (benefit.Id != null)
            {
                // Both null and Guid.Empty count as no cancelling doctor. With one set, an In
                // condition loads the two ids, the cancel and setup doctors.
                if (benefit.CancelDoctorId != null && benefit.CancelDoctorId != Guid.Empty)
                {
                    List<Guid> lids = new List<Guid>();
                    lids.Add(benefit.CancelDoctorId.Value);
                    lids.Add(benefit.SetupDoctorId.Value);
                    lo.Conditions.Add(new Condition("_id", Comparison.In, lids));
                }
                else
                {
                    lo.Conditions.Add(new Condition("_id", Comparison.Equal, benefit.SetupDoctorId));
                }
            }
            else
            {
                Condition con = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                List<Organization> lorg = Directory<Organization>.Get(Proxy.Instance, con);
                // When the user's organization record is found, permissions are matched by its
                // OGRN, so any organization with that OGRN qualifies. Otherwise they are matched
                // by the organization id alone.
                if (lorg != null && lorg.Count > 0)
                {
                    lo.Conditions.Add(new Condition("_organizationOGRN", Comparison.Equal, lorg[0].Ogrn));
                }else
                {
                    lo.Conditions.Add(new Condition("_organizationId", Comparison.Equal, User.Instance.OrganizationId));
                }
                // Doctors are further limited to those holding the AddBenefit permission code and
                // not discharged.
                lo.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.AddBenefit));
                lo.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            }
            List<DoctorPermission> lst = Directory<DoctorPermission>.Get(Proxy.Instance, lo);
            results.Add(lst);
            List<BenefitCancelReason> lbc = Directory<BenefitCancelReason>.Get(Proxy.Instance, null);
            results.Add(lbc);

            e.Result = results;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure nothing is bound and the method returns.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<object> results = (List<object>)e.Result;
            Benefit benefit = (Benefit)results[0];
            List<DoctorPermission> employees = (List<DoctorPermission>)results[1];
            TypedView.BenefitCancelReasonBindingSource.DataSource = (List<BenefitCancelReason>)results[2];
            TypedView.ShowProgress = false;
            IntitializePrescription(benefit, employees);
        }

        /// <summary>
        /// Entity is pointed at _editableBenefit.Current, so later code that uses Entity works on
        /// the same object the view is bound to. A benefit with an Id is marked saved and the view
        /// is locked. A new one gets a patient selector only when its PatientId is Guid.Empty.
        /// </summary>
        private void IntitializePrescription(Benefit benefit, List<DoctorPermission> employees)
        {
            _editableBenefit = new EditableObject<Benefit>(benefit);
            Entity = _editableBenefit.Current;
            TypedView.DoctorsBindingSource.DataSource = employees;
            TypedView.BindingData.DataSource = _editableBenefit.Current;

            if (_editableBenefit.Current.Id != null)
            {
                _editableBenefit.Current.Saved = true;
                TypedView.DoNotEdit(false);
            }
            else
            {
                _editableBenefit.Current.Saved = false;
                if (_editableBenefit.Current.PatientId == Guid.Empty)
                {
                    TypedView.CanChangePatient = true;
                }
                else
                {
                    TypedView.CanChangePatient = false;
                }
            }
            // A user with neither the AddBenefit nor the EditPatients action gets the same
            // DoNotEdit call as an already saved benefit. Holding either one is enough to keep
            // editing.
            if (!User.Instance.Actions.Contains(ActionCode.AddBenefit) && !User.Instance.Actions.Contains(ActionCode.EditPatients))
            {
                TypedView.DoNotEdit(false);
            }
        }

        /// <summary>
        /// Any exception, including the missing-patient check, goes to OnException and leaves the
        /// view open and unsaved.
        /// </summary>
        private void TypedView_AddBenefit(object sender, EventArgs e)
        {
            try
            {
                if (_editableBenefit.Current.PatientId == Guid.Empty)
                {
                    throw new BusinessLogicException("Не выбран пациент.");
                }

                if (_editableBenefit.Current.Patient.Recusant)
                {
                    DialogResult result = MessageBox.Show(@"Внимание! Выбранный пациент отказался от предоставленных льгот. Ему нежелательно добавлять льготы. Продолжить сохранение?", @"Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No returns before anything is committed.
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }

                GALBERIX.DorroDex.Entities.Directories.Disease disease = TypedView.CurentDisease;

                // If the entity's AddBenefit throws, EndEdit and everything after it are skipped.
                _editableBenefit.Current.AddBenefit();
                _editableBenefit.EndEdit();
                if (AddBenefitComplete != null)
                {
                    // Entity holds the same object as _editableBenefit.Current, so subscribers
                    // receive the committed benefit.
                    AddBenefitComplete(new BenefitEventArgs((Benefit)Entity));
                }
                TypedView.DoNotEdit(false);
                Entity.Saved = true;

                // Work items are updated with a SAVE action before the view closes.
                SmartApplication.Instance.UpdateWorkItems(_editableBenefit.Current, EntityAction.SAVE);
                TypedView.Close();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #endregion

        #region События

        /// <summary>
        /// возникает после сохранения льготы
        /// </summary>
        public event BenefitHandler AddBenefitComplete;

        #endregion
    }
}
