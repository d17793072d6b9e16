/*
 * Shows one prescription as a printed report, starting either from a prescription id or from an
 * already loaded view row. Setting the view fixes the report path, hooks subreport processing and
 * starts a background load with the stored id. The load reuses the given row when there is one;
 * otherwise it fetches the row by id and joins its directory data. The completion handler stores
 * the row, updates the caption and hands it to a binding source that the main report and each
 * subreport read from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;

namespace Client
{
    class PrescriptionReportPresenter : Presenter<IReportView>
    {
        #region Поля

        private PrescriptionView _reportEntity;
        /// <summary>
        /// Stays Guid.Empty when the presenter is built from a view row, and the load then takes
        /// that row instead of querying by id.
        /// </summary>
        private Guid _prescriptionId = Guid.Empty; //выписка
        /// <summary>
        /// Created once and reused, so the subreport handler and the completion handler share the
        /// same data.
        /// </summary>
        private BindingSource _prescriptionViewBindingSource = new BindingSource(typeof(PrescriptionView), "");
        #endregion

        #region Presenter abstract implementation
        protected override string GetCaption()
        {
            // Before the load finishes, only the plain caption is available.
            if (_reportEntity != null)
                return "Рецепт: " + _reportEntity.PersonFio;
            return "Рецепт";
        }

        public PrescriptionReportPresenter(Guid prescriptionId)
        {
            _prescriptionId = prescriptionId;
            // The prescription is the presenter's entity, so each prescription has its own
            // printed form rather than all sharing one.
            Entity = new Prescription(Proxy.Instance) { Id = prescriptionId, Saved = true };
            Caption = "Рецепт";
        }

        public PrescriptionReportPresenter(PrescriptionView pr)
        {
            ReportEntity = pr;
            Caption = "Рецепт";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.EntityReportViewer.ReportPath = @"Reports\PrescriptionReport\Prescription.rdlc";
            // Each subreport receives the same prescription data source; without this handler
            // subreports would get no data.
            TypedView.EntityReportViewer.ReportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
            TypedView.ShowProgress = true;
            RunAsyncLoad(_prescriptionId);           
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            e.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", _prescriptionViewBindingSource));
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_reportEntity != null && ReportEntity != null)
            {
                e.Result = _reportEntity;
            }
            else
            {
                // The filter matches on id, so zero or several rows means the prescription cannot
                // be printed, and the exception reaches the completion handler as the worker's
                // error.
                List<PrescriptionView> prl = Directory<PrescriptionView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, e.Argument));
                if (prl.Count != 1)
                    throw new ProgramLogicException("Не удалось загрузить рецепт для распечатки.\nОбратитесь к администратору");
                // The form shows the unit and the drug name joined from their directories.
                Directory.JoinWith(Proxy.Instance, prl);
                e.Result = prl[0];
            }     
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hide the progress indicator first so it also clears when the load failed.
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            _reportEntity = (PrescriptionView)e.Result;
            base.Caption = "Рецепт: " + _reportEntity.PersonFio;

            _prescriptionViewBindingSource.DataSource = _reportEntity;

            try
            {
                TypedView.EntityReportViewer.RefreshReport();
            }
            catch (Exception error)
            {
                OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" +
                    error.Message));
            }   

        }
        #endregion

        #region Properties

        public PrescriptionView ReportEntity
        {
            get { return _reportEntity; }
            set { _reportEntity = value; }
        }
        #endregion
    }
}
