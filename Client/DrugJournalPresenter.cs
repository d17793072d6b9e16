/*
 * Runs the drug directory journal. When the view is set, it wires the search, add, edit, delete
 * and clone handlers. It then starts a background load limited to records whose _deleted flag is
 * false. Every search goes through RunAsyncLoad: DoWork queries the directory, and
 * RunWorkerCompleted binds the List<DrugView>, sorts by Name and focuses the first row. Add, clone
 * and edit each open a DrugWorkItem, and its presenter raises AddFinish or UpdateFinish with the
 * drug id as sender. The matching handler then refetches that single drug and patches it into the
 * bound list. Delete flags the entity as deleted and saves it.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using Client.Controls;
using System.Windows.Forms;
using Client.Properties;

namespace Client
{
    class DrugJournalPresenter:Presenter<IJournalView>
    {
        protected override string GetCaption()
        {
            return "Справочник ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new DrugSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);            
            TypedView.Journal.AddNewJournalElement += new EventHandler<EventArgs>(Journal_AddNewJournalElement);
            TypedView.Journal.DeleteVisible = true;
            TypedView.Journal.DeleteElement += new EventHandler(Journal_JournalDeleteElement);
            // Adding is offered only to users holding the EditDrugsDictionary action, while the
            // delete command is shown to everyone.
            if (User.Instance.Actions.Contains(ActionCode.EditDrugsDictionary))
            {
                TypedView.Journal.CanAddJournalElement = true;
            }
            TypedView.JornalFromCaption.Text = "Справочник ЛС";            
            // The first load hides soft-deleted drugs, which is how a deleted row stays out of
            // later sessions.
            SearchEventArgs defaultSearch = new SearchEventArgs();
            defaultSearch.Condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            JournalSearch_SearchBegin(defaultSearch);
            ToolStripButton btnClone = new ToolStripButton();
            btnClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnClone.Image = Properties.Resources.CopyHS;
            btnClone.Name = "_cloneDrugToolStripButton";
            btnClone.Size = new System.Drawing.Size(23, 22);
            btnClone.ToolTipText = "Клонировать ЛС";
            btnClone.Click += new EventHandler(Journal_CloneDrug_Click);
            // Net effect of these three inserts: the clone button ends up at index 3, followed by
            // a separator, the item that was at index 3, and another separator.
            TypedView.Journal.JournalDataNavigator.Items.Insert(4,new ToolStripSeparator());
            TypedView.Journal.JournalDataNavigator.Items.Insert(3, new ToolStripSeparator());            
            TypedView.Journal.JournalDataNavigator.Items.Insert(3, btnClone);
        }

        private void Journal_CloneDrug_Click(object sender, EventArgs e)
        {
            DrugView dv = TypedView.Journal.GetSelected() as DrugView;
            if (dv != null)
            {
                DrugDirectory dd = dv.GetExtendEntity() as DrugDirectory;
                if (dd != null)
                {
                    // The copy gets a null Id and GroupId 0. Its completion is routed to
                    // AddFinish, so the result is appended as a new row instead of replacing the
                    // source drug.
                    DrugDirectory clondDrug = dd.Clone() as DrugDirectory;
                    clondDrug.Id = null;
                    clondDrug.GroupId = 0;
                    WorkItem workItem = new DrugWorkItem(clondDrug);
                    (workItem.Presenter as DrugPresenter).AddFinish += new EventHandler(DrugJournalPresenter_AddFinish);
                    SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
                }
            }
        }

        void Journal_JournalDeleteElement(object sender, EventArgs e)
        {
            // Nothing changes unless OK is chosen and a row is selected.
            DialogResult res = MessageBox.Show("Вы действительно хотите удалить выбранную запись?", "Удаление", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            DrugView dv = (DrugView)TypedView.Journal.GetSelected();
            if (res == DialogResult.OK && dv != null)
            {
                List<DrugView> dvs = (List<DrugView>)TypedView.Journal.JournalBindingSource.DataSource;
                // The bound list is searched by Id so that the object removed is the one the
                // BindingSource actually holds.
                foreach (DrugView d in dvs)
                {
                    if (dv.Id == d.Id)
                    {
                        // Focus moves to the row above the deleted one, or stays at 0 for the
                        // first row. For example, deleting at handle 5 leaves handle 4 focused.
                        int record = 0;
                        if (TypedView.Journal.JournalGridView.FocusedRowHandle!=0)
                        {
                            record = TypedView.Journal.JournalGridView.FocusedRowHandle - 1;
                        }        
                        DrugDirectory dd = d.GetExtendEntity() as DrugDirectory;
                        if (dd != null)
                        {
                            // Deletion is soft: the entity is flagged and saved, and the row only
                            // disappears from this list.
                            dd.Deleted = true;
                            dd.Save();
                        }
                        // Через BindingSource: иначе таблица остается на убранной последней строке.
                        TypedView.Journal.JournalBindingSource.Remove(d);
                        TypedView.Journal.JournalBindingSource.ResetBindings(true);
                        TypedView.Journal.JournalGridView.FocusedRowHandle = record;
                        TypedView.Journal.JournalGridView.MakeRowVisible(record, true);
                        break;
                    }
                }
            }
        }

        void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            WorkItem workItem = new DrugWorkItem();
            (workItem.Presenter as DrugPresenter).AddFinish += new EventHandler(DrugJournalPresenter_AddFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        void DrugJournalPresenter_AddFinish(object sender, EventArgs e)
        {
            // The sender carries the saved drug's id as a boxed int, not the presenter.
            int newDrug = (int)sender;
            // Both caches are cleared so that the query below reads fresh data instead of a cached
            // list.
            Directory<DrugView>.ClearCache();
            Directory<DrugDirectory>.ClearCache();
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, newDrug));
            ((List<DrugView>)TypedView.Journal.JournalBindingSource.List).AddRange(drugs);

            TypedView.Journal.JournalBindingSource.ResetBindings(true);
            TypedView.Journal.SetSelected(drugs[0]);
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // Opens the editor for the selected drug. Its UpdateFinish later refreshes that row in
            // place.
            DrugView drug = (DrugView)TypedView.Journal.GetSelected();
            WorkItem workItem = new DrugWorkItem(drug);
            (workItem.Presenter as DrugPresenter).UpdateFinish += new EventHandler(DrugJournalPresenter_UpdateFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workItem);
        }

        void DrugJournalPresenter_UpdateFinish(object sender, EventArgs e)
        {
            // As in AddFinish, the sender is the drug id. Only the DrugView cache is cleared here.
            int updateDrug = (int)sender;
                Directory<DrugView>.ClearCache();                
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, updateDrug));
                // The row is replaced only when exactly one drug comes back. Otherwise the grid is
                // left unchanged.
                if (drugs.Count == 1)
                {
                    // Swaps the fresh object into the first row with the same Id, reselects it and
                    // stops.
                    for (int i = 0; i < TypedView.Journal.JournalBindingSource.Count;i++ )
                    {
                        if(((List<DrugView>)TypedView.Journal.JournalBindingSource.List)[i].Id == drugs[0].Id)
                        {
                            ((List<DrugView>)TypedView.Journal.JournalBindingSource.List)[i] = drugs[0];
                            TypedView.Journal.JournalBindingSource.ResetBindings(true);
                            TypedView.Journal.SetSelected(drugs[0]);
                            return;
                        }
                    }
                }
        }

        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // The cache is cleared so each search queries the proxy again. The view stays
            // read-only and shows progress until RunWorkerCompleted undoes both.
            Directory<DrugView>.ClearCache();
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;
            RunAsyncLoad(args.Condition);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker. e.Argument is expected to hold the ICondition for the
            // query.
            List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance, (ICondition)e.Argument);
            e.Result = drugs;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Read-only mode and progress are reset before the error check, so the view is usable
            // again even when the load failed.
            TypedView.ReadOnly(false);
            TypedView.Journal.ShowProgression = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<DrugView> data = e.Result as List<DrugView>;
            TypedView.Journal.SetData(data);
            
            // Name sorting is applied only if the grid has that column.
            if (TypedView.Journal.JournalGridView.Columns["Name"] != null)
            {
                TypedView.Journal.JournalGridView.Columns["Name"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            // The first row is focused and scrolled into view only when data arrived.
            if (TypedView.Journal.JournalBindingSource.List.Count > 0)
            {
                TypedView.Journal.JournalGridView.FocusedRowHandle = 0;
                TypedView.Journal.JournalGridView.MakeRowVisible(0, true);
            }
            TypedView.Journal.ShowProgression = false;
        }
    }
}
