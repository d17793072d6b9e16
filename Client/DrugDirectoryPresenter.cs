/*
 * Presents a directory of drug names, showing either trade names or international names depending
 * on the view's LoadGlobalNameLookUp flag. Attaching the view wires up the edit and delete
 * handlers and starts a background load. That load fetches both name lists and the
 * pharmacotherapeutic groups, and its completion binds the chosen list to the main grid and the
 * rest to lookup sources. Edits happen in a separate drug-name dialog whose SaveComplete event,
 * like deletions here, goes through RefreshDrugName, which patches the bound list in place instead
 * of reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    class DrugDirectoryPresenter : Presenter<IDrugDirectoryView>
    {
        public event EventHandler SaveComplete;

        protected override string GetCaption()
        {
            if (TypedView.LoadGlobalNameLookUp)
                return "Справочник международных наименований ЛС";
            else
                return "Справочник торговых наименований ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.EditDrug += new EventHandler(TypedView_EditDrug);
            TypedView.DeleteDrug += new EventHandler(TypedView_DeleteDrug);
            TypedView.ShowProgress = true;

            // The argument is null because LoadEntityBck_DoWork ignores it and always loads both
            // lists.
            RunAsyncLoad(null);
        }

        void TypedView_DeleteDrug(object sender, EventArgs e)
        {
            // The sender is the selected DrugName itself, and deletion goes ahead only when the
            // user answers Yes.
            string drugName = (sender as DrugName).Name;
            if (DialogResult.Yes == MessageBox.Show("Вы действительно хотите удалить ЛС " + drugName, "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                DeleteDrug((DrugName)sender);
        }

        private void DeleteDrug(DrugName drugName)
        {
            // This is a soft delete: the flag is saved, and the load query filters on _deleted =
            // false. RefreshDrugName drops the row from the grid right away.
            drugName.Deleted = true;
            drugName.Save(Proxy.Instance);
            RefreshDrugName(drugName, EntityAction.DELETE);
        }

        void TypedView_EditDrug(object sender, EventArgs e)
        {
            WorkItem dialog = null;
            if (sender != null)
            {
                dialog = new DrugNameWorkItem((DrugName)sender);
            }
            else
            {
                // A null sender means a new drug, so the dialog gets the lookup flag instead of an
                // existing entity.
                dialog = new DrugNameWorkItem(TypedView.LoadGlobalNameLookUp);
            }
            (dialog.Presenter as DrugNamePresenter).SaveComplete += new EventHandler<DrugNameEventArgs>(DrugDirectoryPresenter_SaveComplete);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(dialog);
        }

        void DrugDirectoryPresenter_SaveComplete(object sender, DrugNameEventArgs e)
        {
            RefreshDrugName(e.DrugName, e.Action);
        }

        /// <summary>
        /// Returns a three-item list in fixed order: 0 is the trade names (_isMnn false), 1 is the
        /// international names (_isMnn true), and 2 is all groups. Both name queries exclude
        /// deleted rows, and the completion handler reads the items by these positions.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> returnCollection = new List<object>();
            //Торговые наименования ЛС
            LogicalOperation lO = new LogicalOperation(LogicalOperationType.And);
            lO.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            lO.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
            List<DrugName> drugNameOwn = Directory<DrugName>.Get(Proxy.Instance, lO);
            returnCollection.Add(drugNameOwn);

            //Международные наименования ЛС
            LogicalOperation lO1 = new LogicalOperation(LogicalOperationType.And);
            lO1.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            lO1.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
            List<DrugName> drugNameGlobal = Directory<DrugName>.Get(Proxy.Instance, lO1);
            returnCollection.Add(drugNameGlobal);

            List<PharmTerGroup> pharmGroups = Directory<PharmTerGroup>.Get(Proxy.Instance, null);
            returnCollection.Add(pharmGroups);            
            e.Result = returnCollection;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            List<DrugName> drugName = ((List<object>)e.Result)[0] as List<DrugName>;
            List<DrugName> drugNameGlobal = ((List<object>)e.Result)[1] as List<DrugName>;
            if (!TypedView.LoadGlobalNameLookUp)
            {
                TypedView.BindingData.DataSource = drugName;
            }
            else
            {
                TypedView.BindingData.DataSource = drugNameGlobal;
            }
            // The international list is always bound here as a lookup source, whichever list the
            // main grid shows.
            TypedView.DrugGlobalBindingSource.DataSource = drugNameGlobal;
            TypedView.DrugTypeBindingSource.DataSource = ConstDirectory.Inst.ByteDrugTypeSource;           
            TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[2];            
            
			TypedView.ShowProgress = false;
        }

        private void RefreshDrugName(DrugName entity, EntityAction action)
        {
            BindingSource bs = TypedView.BindingData;
            int index = -1;
            // Finds the entity by comparing Identifier with each bound row. The index stays -1
            // when nothing matches, as for a newly added drug.
            for (int i = 0; i < bs.Count; i++)
            {
                if (((Entity)bs.List[i]).Identifier.Equals(((Entity)entity).Identifier))
                {
                    index = i;
                    break;
                }
            }
            // ADD appends, DELETE removes only a row that was found, and SAVE replaces the found
            // row so edits show without reloading.
            switch (action)
            {
                case EntityAction.ADD:
                    if (entity != null)
                    {
                        bs.Add(entity);
                    }
                    break;
                case EntityAction.DELETE:
                    if (index != -1)
                    {
                        bs.RemoveAt(index);
                    }
                    break;
                case EntityAction.SAVE:
                    bs.List[index] = entity;
                    break;
            }
            bs.ResetBindings(true);
        }
    }
}
