/*
 * Serves two screens: the 0-39 PU report, and the screen for writing and editing prescriptions.
 * The report presenter listens to its search panel and rejects an invalid search. A valid search
 * loads prescription rows on a background worker. When the worker finishes, the presenter binds
 * those rows and the selected doctor to the local report, sets the period and year parameters, and
 * refreshes. The work item picks a presenter from the organization's type, gives it an entity, and
 * then attaches a release panel view. Every path sets the entity before the view.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities;

using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using Client.Controls;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Person;
using Microsoft.Reporting.WinForms;
#endregion
namespace Client
{
    #region PuReportPresenter
    class PuReportPresenter : Presenter<IReportView>
    {
        protected override string GetCaption()
        {
            return "0-39 ПУ";
        }

        /// <summary>
        /// Each time a view is set, a fresh search-parameter object replaces the panel's search,
        /// and the handler is hooked to that new instance. The report definition is loaded from a
        /// relative path.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.JournalSearch = new _039PuParams {};
            TypedView.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.EntityReportViewer.ReportPath =  @"Reports\039-PU\039-PU.rdlc";
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Old data sources are cleared before validation, so a rejected search leaves the
            // report empty instead of showing stale rows.
            TypedView.EntityReportViewer.DataSources.Clear();
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            // Generation stays disabled until the worker's completion handler turns it back on,
            // which blocks overlapping loads.
            TypedView.GenerateReportEnabled = false;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // The condition arrives as the worker argument. If that argument is not an ICondition,
            // the cast gives null.
            var condition = e.Argument as ICondition;
            var resultData = new List<object>();
            // данные
            var s = Directory<PrescriptionView>.Get(Proxy.Instance, condition);
            var prescriptions = new BindingSource(typeof (PrescriptionView), "")
                                    {
                                        DataSource = s
                                    };
            // Only one item goes in this list. The completion handler reads it back by index 0, so
            // any new item must be added after it.
            resultData.Add(prescriptions); // директории

            e.Result = resultData;
        }

        /// <summary>
        /// Runs after the background load. Generation is re-enabled before the error check, so a
        /// failed load still lets the user search again.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.EntityReportViewer.DataSources.Clear();
            TypedView.GenerateReportEnabled = true;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            var data = (List<object>)e.Result;
            var prescriptions = (BindingSource)data[0];
            // The data source name must match the dataset name declared in the report definition,
            // or the report cannot bind these rows.
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_Prescription039View", prescriptions));

            // The doctor is read from the search parameters now, at completion, not when the
            // search started. If the employee changes during the load, the report shows the new
            // value.
            var doctor = new BindingSource(typeof(DoctorView), "")
                                    {
                                        DataSource = ((_039PuParams)TypedView.JournalSearch).Employee 
                                    };
            TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_DoctorView", doctor));


            // параметры:
            var parameters = new List<ReportParameter>();
            // Parameter names must match those defined in the report. The values come from the
            // same search object as the doctor.
            parameters.Add(new ReportParameter("period", ((_039PuParams)TypedView.JournalSearch).Period));
            parameters.Add(new ReportParameter("year", ((_039PuParams)TypedView.JournalSearch).Year));
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);


            // The report renders only on refresh, after the data sources and parameters are all in
            // place.
            TypedView.EntityReportViewer.RefreshReport();
        }
    }
    #endregion


    [AllowMultiItems(false)]
    public class PrescriptionWorkItem : WorkItem
    {
        /// <param name="orView">ЛПУ для выписки рецепта</param>
        public PrescriptionWorkItem(OrganizationView orView)
        {
            _orView = orView;
        }

        /// <summary>
        /// This organization's type chooses the presenter, and the same organization is handed to
        /// the presenter and to the panel.
        /// </summary>
        OrganizationView _orView;

        /// <summary>
        /// Новый рецепт этого типа в организации пользователя (пункт меню выписки).
        /// </summary>
        public static PrescriptionWorkItem NewPrescription(PrescriptionType prescriptionType)
        {
            // Looks up the current user's organization by id and takes the first match, so the
            // lookup must return at least one row.
            var item = new PrescriptionWorkItem(Directory<OrganizationView>.Get(Proxy.Instance,
                new Condition("_id", Comparison.Equal, User.Instance.OrganizationId))[0]);
            item.CreatePrescription(prescriptionType);
            return item;
        }
	    /// <summary>
	    /// A pharmacy organization gets the pharmacy presenter, and any other type gets the general
	    /// one. The new prescription's finance source follows its type: SevenNosology gives 2 plus
	    /// the nosology flag, Federal gives 2, and Regional gives 1. Any other type keeps the
	    /// prescription's defaults.
	    /// </summary>
	    public void CreatePrescription(PrescriptionType prescriptionType)
        {
             if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                 Presenter = new PrescriptionPresenterInPharmacy(_orView);
             }
            else
             {
                Presenter = new PrescriptionPresenter(_orView);
            }

            var p = new Prescription(Proxy.Instance);
            switch (prescriptionType)
            {
                case PrescriptionType.SevenNosology:
                    p.IsSevenNosology = true;
                    p.FinanceSource = 2;
                    break;
                case PrescriptionType.Federal:
                    p.FinanceSource = 2;
                break;
                case PrescriptionType.Regional:
                    p.FinanceSource = 1;
                break;
            }
            // The entity is assigned before the view, so the presenter has its data when the panel
            // attaches.
            Presenter.Entity = p;

            IView view;

            view = new PrescriptionReleasePanel(_orView);

            Presenter.View = view;
        }

        /// <summary>
        /// Rejects null with a plain exception before any presenter is created, so the current
        /// presenter is left untouched.
        /// </summary>
        public void EditPrescription(Prescription prescription)
        {
            if (prescription == null)
            {
				throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");

            }

            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);

            }
            else
		    {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;

            IView view;

            view = new PrescriptionReleasePanel(_orView);

            Presenter.View = view;
        }

        /// <summary>
        /// This overload takes a list row instead of a full prescription. The flow is the same, but
        /// the presenter receives the view object as its entity.
        /// </summary>
        public void EditPrescription(PrescriptionView prescriptionView)
        {
            if (prescriptionView == null)
            {
                throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");
            }

            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);

            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescriptionView;

            IView view;

            view = new PrescriptionReleasePanel(_orView);

            Presenter.View = view;
        }

        /// <summary>
        /// Заверить рецепт
        /// </summary>
        public void AssurePrescription(Prescription prescription)
        {
            // Assuring uses the same presenter choice and release panel as editing. The shown code
            // differs only in the null-check message.
            if (prescription == null)
            {
                throw new Exception("prescription = null - это говорит о том, что нельзя его заверить");
            }
            
           if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);

            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;

            IView view;

            view = new PrescriptionReleasePanel(_orView);

            Presenter.View = view;
        }

        public void ReleasePrescription(Prescription prescription)
        {
            // Unlike editing and assuring, releasing passes the prescription to the presenter
            // without a null check.
            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);

            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;
            
            IView view;

            view = new PrescriptionReleasePanel(_orView);

            Presenter.View = view;
        }
    }
}
