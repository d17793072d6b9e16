/*
 * Drives a view for cancelling one of a patient's benefits. When the view is attached, the benefit
 * passed in through CurentBenefit is loaded on a background worker. The loader also fetches the
 * patient's uncancelled benefits, the doctors allowed to remove benefits, and the cancel reasons,
 * and the completion handler binds all of them to the view. Choosing another patient reloads the
 * benefit list on the calling thread. The remove command stamps the cancel date, reason and doctor
 * on the chosen benefit, saves it through the application's work items, raises
 * RemoveBenefitComplete and closes the view.
 */
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Client
{
    internal class BenefitRemovePresenter : Presenter<IBenefitRemoveView>
    {
        /// <summary>
        /// A Benefit or BenefitView handed in before the view is attached; any other value, or
        /// null, loads with no preselected benefit.
        /// </summary>
        private Entity _curentBenefit;
        /// <summary>
        /// Backing delegate for RemoveBenefitComplete; null while no handler is subscribed.
        /// </summary>
        private BenefitHandler _removeBenefitComplete;

        #region GetCaption
        /// <summary>
        /// Создание заголовка для вкладки
        /// </summary>
        /// <returns>Заголовок</returns>
        protected override string GetCaption()
        {
            return "Удаление льготы";
        }
        #endregion

        /// <summary>
        /// Присвоить текущую льготу
        /// </summary>
        public Entity CurentBenefit
        {
            // OnViewSet passes this value to the loader, so it has to be assigned before OnViewSet
            // runs; there is no getter.
            set { _curentBenefit = value; }
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RemoveBenefit += new EventHandler(TypedView_RemoveBenefit);
            TypedView.PatientChanged += new EventHandler(TypedView_PatientChanged);

            // Progress stays on until LoadEntityBck_RunWorkerCompleted turns it off, whether or
            // not the load failed.
            TypedView.ShowProgress = true;
            RunAsyncLoad(_curentBenefit);
        }

        /// <summary>
        /// Изменение пациента
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on the calling thread with no progress indicator; benefits that already
                // have a CancelDate are dropped so only active ones can be picked.
                var benefits = Directory<BenefitView>.Get(Proxy.Instance, new Condition(@"_patientId", Comparison.Equal, TypedView.CurentPatient.Id));
                var result = new List<BenefitView>();
                foreach (var benefit in benefits)
                {
                    if (!benefit.CancelDate.HasValue)
                        result.Add(benefit);
                }


                TypedView.BenefitsBindingSource.DataSource = result;
 
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// Форма загрузки данных
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The list is positional: [0] the current Benefit or null, [1] uncancelled
            // BenefitViews, [2] doctors, [3] cancel reasons. LoadEntityBck_RunWorkerCompleted
            // reads it by these indexes, so the order of the Add calls must not change.
            List<object> rezult = new List<object>();
            Benefit benefitCurent = null;
            IList<BenefitView> benefits = new List<BenefitView>();
            if (e.Argument != null)
            {
                if (e.Argument is Benefit)
                {
                    benefitCurent = (Benefit)e.Argument;
                    benefits = Directory<BenefitView>.Get(Proxy.Instance, new Condition(@"_patientId", Comparison.Equal, ((Benefit)e.Argument).PatientId));
                }
                else if (e.Argument is BenefitView)
                {
                    // A BenefitView is only a view row, so the full Benefit is fetched by id; if
                    // none is found, benefitCurent stays null and the benefit list stays empty.
                    var benCurl = Directory<Benefit>.Get(Proxy.Instance, new Condition(@"_id", Comparison.Equal, ((BenefitView)e.Argument).Id));
                    if (benCurl.Count > 0)
                    {
                        benefitCurent = benCurl[0];
                        benefits = Directory<BenefitView>.Get(Proxy.Instance, new Condition(@"_patientId", Comparison.Equal, ((BenefitView)e.Argument).PatientId));
                    }
                }
            }
            // Added even when null so the later entries keep their indexes.
            rezult.Add(benefitCurent);

            var benefitsView = new List<BenefitView>();
            foreach (var benefit in benefits) 
            {
                if (!benefit.CancelDate.HasValue)
                    benefitsView.Add(benefit);
            }
            rezult.Add(benefitsView);
            Condition cond = new Condition(@"_id", Comparison.Equal, User.Instance.OrganizationId);
            var orgs = Directory<Organization>.Get((IBenefitProxy)Proxy.Instance,cond);
            var orgCond = new LogicalOperation(LogicalOperationType.And);
            // When the user's organization is found, doctors are matched by its OGRN, so any
            // organization record with the same OGRN contributes; otherwise the match falls back
            // to the organization id.
            if (orgs != null && orgs.Count > 0)
            {
                orgCond.Conditions.Add(new Condition(@"_organizationOGRN", Comparison.Equal, orgs[0].Ogrn));
            }
            else
            {
                orgCond.Conditions.Add(new Condition(@"_organizationId", Comparison.Equal, User.Instance.OrganizationId));
            }
            // Only doctors who hold the remove-benefit permission and are not discharged are
            // offered.
            orgCond.Conditions.Add(new Condition(@"_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.RemoveBenefit));
            orgCond.Conditions.Add(new Condition(@"_discharged", Comparison.Equal, false));
            var docs = Directory<DoctorPermission>.Get((IBenefitProxy)Proxy.Instance, orgCond);
            rezult.Add(docs);
            
            var codes = Directory<BenefitCancelReason>.Get((IBenefitProxy)Proxy.Instance,null);
            rezult.Add(codes);

            e.Result = rezult;
        }

        /// <summary>
        /// Форма загрузки данных - 
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // A non-null entry means a benefit was preselected: the patient and benefit are fixed
            // and editing them is turned off; otherwise the user chooses both.
            if (((List<object>)e.Result)[0] != null)
            {
                TypedView.CurentPatient = ((Benefit)((List<object>)e.Result)[0]).Patient;
                TypedView.BenefitsBindingSource.DataSource = ((List<object>)e.Result)[1];
                TypedView.BenefitId = ((Benefit)((List<object>)e.Result)[0]).Id;
                TypedView.CanEditPatientAndBeneFit = false;
            }
            else
            {
                TypedView.BenefitBindingSource.DataSource = null;
                TypedView.BenefitsBindingSource.DataSource = ((List<object>)e.Result)[1];
            }
            TypedView.DoctorsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.BenefitCancelReasonBindingSource.DataSource = ((List<object>)e.Result)[3];
        }

        /// <summary>
        /// "Кнопка Удалить льготу"
        /// </summary>
        private void TypedView_RemoveBenefit(object sender, EventArgs e)
        {
            try
            {
                // The benefit is looked up again in the patient's own Benefits list by the id held
                // in the view; if none matches, nothing is saved and the view stays open.
                List<Benefit> benefitsCurrentPatient = TypedView.CurentPatient.Benefits;
                foreach (Benefit item in benefitsCurrentPatient)
                {
                    if (item.Id == TypedView.BenefitId)
                    {
                        EditableObject<Benefit> benefit = new EditableObject<Benefit>(item);
                        
                        benefit.Current.CancelDate = TypedView.CancelDate;
                        // Reason and doctor are written only when chosen, so an unchosen one keeps
                        // the benefit's earlier value.
                        if(TypedView.CancelReasonId.HasValue)
                        {
                            benefit.Current.CancelReasonId = TypedView.CancelReasonId.Value;
                        }
                        if(TypedView.DoctorId.HasValue)
                        {
                            benefit.Current.CancelDoctorId = TypedView.DoctorId.Value;
                        }
                        // RemoveBenefit runs before the save so the saved state includes it, and
                        // EndEdit commits the edit afterwards.
                        benefit.Current.RemoveBenefit();
                        SmartApplication.Instance.UpdateWorkItems(benefit.Current, EntityAction.SAVE);
                        benefit.EndEdit();

                        // Handlers receive the original list item, and the view closes only after
                        // the save and EndEdit have returned without throwing.
                        if (_removeBenefitComplete != null)
                            _removeBenefitComplete(new BenefitEventArgs(item));
                        TypedView.Close();
                        break;
                    }
                }
            }
            catch (BusinessLogicException ex)
            {
                OnException(ex);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        public event BenefitHandler RemoveBenefitComplete
        {
            // Synchronized on an instance accessor locks on this presenter, so adding and removing
            // handlers do not interleave.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _removeBenefitComplete += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _removeBenefitComplete -= value; }
        }
    }
}
