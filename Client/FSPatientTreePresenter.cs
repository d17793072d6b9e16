/*
 * Runs a patient search in the background and shows the duplicate records that the proxy finds for
 * the matched patients. When the view raises SearchBegin, the view becomes read-only, progress is
 * shown, and the search condition is handed to RunAsyncLoad. The worker fetches PatientView rows
 * for that condition, passes their ids to FindDublicates, and returns the ShortPatientView list
 * rather than the patients themselves. On completion the view is unlocked whether or not the load
 * failed, and the list is bound only when there is no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities.Person.Patients;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    internal class FSPatientTreePresenter : Presenter<IFSPatientTreeView>
    {
        protected override string GetCaption()
        {
            return "Журнал пациентов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.TypedView.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
        }
       
        
        void JournalGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
        }

        #region Загрузка пациентов
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation condition = (GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation)e.Argument;

            List<PatientView> patients = 
                GALBERIX.DorroDex.Entities.Directories.Framework.Directory<PatientView>.Get(Proxy.Instance, condition);

            List<Guid> ids = patients.Select(x => x.Id).ToList();

            List<ShortPatientView> dublicates = 
                Proxy.Instance.FindDublicates(ids, 1);

            e.Result = dublicates;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            TypedView.ReadOnly(false);
            // Progress and read-only are reset before this check, so a failed search still leaves
            // the view usable, with the previous data source still bound.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            TypedView.BindingData.DataSource = e.Result;
        }
        #endregion

        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            TypedView.ReadOnly(true);
            TypedView.ShowProgress = true;
            this.RunAsyncLoad(args.Condition);
        }
    }
}
