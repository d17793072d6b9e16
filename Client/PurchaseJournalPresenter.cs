/*
 * Drives the purchase journal screen. A search panel supplies a condition, which is stored and
 * handed to a background load that fills the grid. Double-clicking a row or pressing add opens an
 * editing work item, and its SaveComplete event patches the grid's list with a fresh copy of the
 * saved record. RefreshEntity reacts to purchase changes made elsewhere by re-querying the stored
 * search condition narrowed to one id. Until a valid search has run, the stored condition is null
 * and those outside changes are ignored.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Controls;
    using GALBERIX.DorroDex.ClientProxy;
    using GALBERIX.DorroDex.Entities;
    using GALBERIX.DorroDex.Entities.Directories.Framework;
    using GALBERIX.DorroDex.Entities.Documents.Purchase;
    using GALBERIX.ValidationErrors;
    using PurchaseStorage = GALBERIX.DorroDex.Entities.Documents.Purchase.Purchase;

    /// <summary>
    /// Представляет логику представления журнала закупок ЛС.
    /// </summary>
    internal class PurchaseJournalPresenter : Presenter<IJournalView>
    {
        private Type _extendEntityType;
        /// <summary>
        /// Last valid search condition. It is reused by RefreshEntity and GetEntityView so that
        /// changed rows are kept only if they still match the user's search.
        /// </summary>
        private LogicalOperation _searchCondition;

        protected override string GetCaption()
        {
            return "Журнал закупок ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.Journal.JournalSearch = new PurchaseSearchPanel();
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
            TypedView.Journal.JournalDoubleClick += Journal_JournalDoubleClick;
            TypedView.Journal.DeleteVisible = true;

            // The add command and its handler are attached only for users holding the EditPurchase
            // action; otherwise the add button is disabled and nothing is subscribed.
            if (User.Instance.Actions.Contains(ActionCode.EditPurchase))
            {
                TypedView.Journal.CanAddJournalElement = true;
                TypedView.Journal.AddNewJournalElement += Journal_AddNewJournalElement;
            }
            else
            {
                TypedView.Journal.CanAddJournalElement = false;
            }

            TypedView.JornalFromCaption.Text = "Журнал закупок ЛС";
        }

        /// <summary>
        /// Subscribes to SaveComplete before showing the work item, so that saving a new purchase
        /// feeds it back into the journal; any failure is reported through OnException.
        /// </summary>
        private void Journal_AddNewJournalElement(object sender, EventArgs e)
        {
            try
            {
                TmpPurchaseWorkItem wi = new TmpPurchaseWorkItem(); //Граничный элемент для создания закупок
                ((TmpPurchasePresenter)wi.Presenter).SaveComplete += PurchaseJournalPresenter_SaveComplete; // Повешали событие на обновление журнала
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi); // Вызвали граничный элемент

            }
            catch (Exception exception)
            {
                OnException(exception);
            }
        }

        /// <summary>
        /// Reloads the saved purchase by id, then replaces the row with that id in the grid's list,
        /// or appends it if absent. Example: list ids [3, 7] and saved id 7 replaces list[1] and
        /// returns at once; saved id 9 is appended and the bindings are reset.
        /// </summary>
        private void PurchaseJournalPresenter_SaveComplete(object sender, PurchaseEventArgs e)
        {
            int? id = e.Purchase.Id; // Запомнили айдишник обехекта
            List<PurchaseView> purchaseViewList = new List<PurchaseView>();
            try
            {
                // If the saved purchase has no Id, id.Value throws inside this try, so the error
                // is reported and the method returns without touching the grid.
                purchaseViewList = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id.Value));
            }
            catch (Exception exception)
            {
                OnException(exception);
                return;
            }
           
            // Only exactly one match updates the journal; zero or several rows leave it unchanged.
            if (purchaseViewList.Count == 1) // Нашли обхект в базе
                if (id != null)
                {
                    List<PurchaseView> list = (List<PurchaseView>)TypedView.Journal.JournalBindingSource.DataSource; // Запомнили список из журнала
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].Id == id.Value) //   Если объект в списке ест
                        {
                            list[i] = purchaseViewList[0]; // Заменили на объект из базы
                            return;
                        }
                    }
                    // Если объекта в спсике нет его нужно добвить
                    ((List<PurchaseView>)TypedView.Journal.JournalBindingSource.DataSource).Add(purchaseViewList[0]);
                    TypedView.Journal.JournalBindingSource.ResetBindings(true);
                }
        }

        /// <summary>
        /// Opens the selected row for editing, with the same SaveComplete hookup as adding, so
        /// edits are written back into the grid.
        /// </summary>
        private void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            TmpPurchaseWorkItem wi = new TmpPurchaseWorkItem((PurchaseView)TypedView.Journal.GetSelected());
            ((TmpPurchasePresenter)wi.Presenter).SaveComplete += PurchaseJournalPresenter_SaveComplete;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        /// <summary>
        /// Invalid search input is raised as a BusinessLogicException and no load starts. Valid
        /// input locks the view, shows progress and remembers the condition before the async load.
        /// </summary>
        private void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            if (args.ValidationResults.IsValid)
            {
                TypedView.ReadOnly(true);
                TypedView.Journal.ShowProgression = true;

                _searchCondition = args.Condition;

                RunAsyncLoad(args.Condition);
            }
            else
            {
                OnException(new BusinessLogicException(args.ValidationResults));
            }
        }

        /// <summary>
        /// Runs on the background worker: the argument is the condition passed to RunAsyncLoad, and
        /// the fetched list becomes e.Result for the completion handler.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            _extendEntityType = typeof(PurchaseStorage);

            ICondition prm = e.Argument as ICondition;
            List<PurchaseView> purchaseViewList = Directory<PurchaseView>.Get(Proxy.Instance, prm);
            e.Result = purchaseViewList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The view is unlocked before the error check, so both the failure path and the
            // success path restore the UI.
            TypedView.ReadOnly(false);
            TypedView.Journal.ShowProgression = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            TypedView.Journal.SetData(e.Result as List<PurchaseView>);

            // LotPrice is shown as currency with two decimals.
            TypedView.Journal.JournalGridView.Columns["LotPrice"].DisplayFormat.FormatType =
                DevExpress.Utils.FormatType.Numeric;

            TypedView.Journal.JournalGridView.Columns["LotPrice"].DisplayFormat.FormatString = "{0:c2}";
        }

        /// <summary>
        /// Finds the row whose Identifier equals the entity's, or index -1. ADD appends the entity
        /// if it matches the search; DELETE removes the row if present.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null || !(entity is PurchaseStorage)) return;
            BindingSource bindingSource = TypedView.Journal.JournalBindingSource;
            int index = -1;
            for (int i = 0; i < bindingSource.Count; i++)
            {
                if (((Entity)bindingSource.List[i]).Identifier.Equals(entity.Identifier))
                {
                    index = i;
                    break;
                }
            }

            switch (action)
            {
                case EntityAction.ADD:
                    Entity entityView = GetEntityView(entity);
                    if (entityView != null)
                        bindingSource.Add(entityView);
                    break;
                case EntityAction.DELETE:
                    if (index != -1)
                        bindingSource.RemoveAt(index);
                    break;
                // SAVE cases: no longer matching but shown means remove; matching but not shown
                // means add; matching and shown means replace; neither means no change.
                case EntityAction.SAVE:
                    entityView = GetEntityView(entity);
                    if (entityView == null && index != -1) bindingSource.RemoveAt(index); else
                        if (entityView != null && index == -1) bindingSource.Add(entityView); else
                            if (entityView != null && index != -1) bindingSource.List[index] = entityView;
                    break;
            }

            bindingSource.ResetBindings(true);
        }

        public override Type EntityType
        {
            get { return typeof(PurchaseStorage); }
        }

        /// <summary>
        /// Builds an AND of the current search conditions plus an _id equality. It returns the
        /// single matching view, or null when there is no match, more than one match, or an error.
        /// </summary>
        private Entity GetEntityView(Entity entity)
        {
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);

            if (_searchCondition != null)
                condition.Conditions.AddRange(_searchCondition.Conditions);

            Entity result = null;
            Directory<PurchaseView>.ClearCache();
            // The cast relies on RefreshEntity having already checked that the entity is a
            // PurchaseStorage.
            condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((PurchaseStorage)entity).Id));
            try
            {
                List<PurchaseView> purchases = Directory<PurchaseView>.Get(Proxy.Instance, condition);
                if (purchases.Count == 1)
                    result = purchases[0];
            }
            catch (Exception exception)
            {
                OnException(exception);
            }
            return result;
        }
    }
}
