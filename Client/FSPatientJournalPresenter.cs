/*
 * Runs the patient journal screen. A search panel's SearchBegin event locks the view, shows
 * progress and starts an asynchronous load with the search condition. LoadEntityBck_DoWork fetches
 * PatientView rows in the background, and LoadEntityBck_RunWorkerCompleted unlocks the view and
 * then either reports the error or hands the list to the journal grid. Grid cells are coloured by
 * each patient's benefit counts and Recusant flag, and double-clicking a row opens the selected
 * patient in a PatientWorkItem.
 */
namespace Client
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Controls;
    using DevExpress.XtraGrid.Views.Base;
    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Person.Patients;

    using DevExpress.XtraGrid.Columns;
    using System.Collections.Generic;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Журнал пациентов.
    /// </summary>
    internal class FSPatientJournalPresenter : Presenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Журнал пациентов";
        }                

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.Journal.JournalSearch = new PatientFuzzySearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;            
            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
            TypedView.Journal.JournalGridView.CustomDrawCell += JournalGridView_CustomDrawCell;
        }

        /// <summary>
        /// Runs for every drawn cell, so a row's whole line gets one colour. Later checks override
        /// earlier ones: Red for Recusant beats Green for any federal benefit, which beats
        /// DarkOrange for more than one benefit or Blue for exactly one. For example, count 2 with
        /// fedcount 1 gives Green. A row with no benefits that is not Recusant keeps its default
        /// colour.
        /// </summary>
        private void JournalGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            int count = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).BenefitsCount;
            int fedcount = ((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).FederalBenefitsCount;
            if (count == 1)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
            }
            else if (count > 1)
            {                
                e.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            }
            if (fedcount > 0)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Green;
            }
            if (((PatientView)TypedView.Journal.JournalGridView.GetRow(e.RowHandle)).Recusant)
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }


        private void Journal_JournalDoubleClick(object sender, System.EventArgs e)
        {
            // The selected row is cast to PatientView and passed whole to the work item.
            var benefit = (PatientView) TypedView.Journal.GetSelected();
            var item = new PatientWorkItem(benefit);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Expects the argument to be a LogicalOperation. The fetched list becomes e.Result,
            // which the completed handler casts to List<PatientView>.
            var op = (LogicalOperation)e.Argument;
            var pat = Directory<PatientView>.Get(Proxy.Instance, op, 100);            
            e.Result = pat;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Undoes the read-only and progress state from JournalSearch_SearchBegin before
            // checking the error, so the view is unlocked whether or not the load failed.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);

            if (e.Error != null)
            {                
                OnException(e.Error);
                return;
            }

            TypedView.Journal.SetData((List<PatientView>)e.Result);
        }

        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // The view is locked until LoadEntityBck_RunWorkerCompleted releases it.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            RunAsyncLoad(args.Condition);
        }        
    }
}
