/*
 * Merges a duplicate patient into another patient. The view raises Merge with both patients; the
 * handler checks that both are set, asks for confirmation naming the patient to delete, then shows
 * progress and passes the args to RunAsyncLoad. LoadEntityBck_DoWork calls MergePatients on the
 * proxy with both ids and the current user's id. LoadEntityBck_RunWorkerCompleted hides progress,
 * reports any error, warns when the returned count is positive, and clears the PatientView cache.
 */
using System;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities; 
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Prescriptions; 
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities.Person.Patients;
 


namespace Client
{
    /// <summary>
    /// Patient is sent first to MergePatients; DelPatient is sent second and is the patient the
    /// confirmation names as deleted.
    /// </summary>
    public class MergeEventArgs : EventArgs 
    {
        private Patient _patient;
        private Patient _delPatient;

        public Patient Patient
        {
            get { return _patient; }
            set { _patient = value; }
        }

        public Patient DelPatient
        {
            get { return _delPatient; }
            set { _delPatient = value; }
        }
    
    }


    internal class MergePatientPresenter : Presenter<IMergePatientView>
    {
        #region Presenter overrides

        protected override string GetCaption()
        {
            return "Удаление двойников";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Merge += TypedView_Merge;
        }

        private void TypedView_Merge(object sender, MergeEventArgs e)
        {
            try
            {
                // If either patient is missing, two messages are thrown as a
                // BusinessLogicException; the catch below passes it to OnException, and no merge
                // starts.
                if (e.Patient == null || e.DelPatient == null ) 
                {
                    ValidationResults validationResults = new ValidationResults();
                    validationResults.AddResult(new ValidationResult("В одном из полей не задан пациент либо у одного из пациентов больше одного адреса или действующего полиса.", null, null, null, null));
                    validationResults.AddResult(new ValidationResult("Проверьте, открывается ли пациент из журнала.", null, null, null, null));
                    throw new BusinessLogicException(validationResults);

                }

                // If DelPatient has no birth date, .Value throws; the same catch reports that, and
                // the merge does not start.
                DialogResult dRes = MessageBox.Show("Пациент " + e.DelPatient.PersonFio + " (" + e.DelPatient.PersonBirthDate.Value.ToShortDateString() + " г.р.) будет удален. Продолжить?", "Внимание!",MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if ( dRes== DialogResult.Yes)
                {
                    TypedView.ShowProgress = true;
                    RunAsyncLoad(e);
                }
            }
            catch (Exception exc)
            {
                OnException(exc);
            }

        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            MergeEventArgs margs = e.Argument as MergeEventArgs;
            int _count = 0;
            try
            {
                // Both patients must have an Id. Any failure is replaced by one generic
                // BusinessLogicException, which arrives as e.Error in
                // LoadEntityBck_RunWorkerCompleted.
                _count = GALBERIX.DorroDex.ClientProxy.Proxy.Instance.MergePatients(margs.Patient.Id.Value, margs.DelPatient.Id.Value , User.Instance.UserId);
            }
            catch (Exception)
            {

                throw new BusinessLogicException("Произошла ошибка при слянии данных");
            }

           e.Result = _count;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            TypedView.ShowProgress = false;
            
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            // A positive count, such as 2, shows the warning about duplicate active benefits; 0
            // shows nothing.
            Int32 _cnt = (Int32)e.Result;
            if (_cnt > 0)
            {
                MessageBox.Show("У пациента есть дублирующиеся действующие льготы", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // This is reached only after a successful merge. It clears cached patient views so
            // that later lookups re-read them instead of listing the deleted patient.
            Directory<PatientView>.ClearCache(); 
        }

        #endregion
    }
}
