/*
 * Presents a grid directory of DrugGroup records. When the view is attached, it subscribes to the
 * view's events and starts a background load of rows whose _deleted flag is false; a search
 * reloads with the view's own condition instead. Add, copy and edit each open a MnnGroupWorkItem
 * window, and that window's finish event triggers a reload that scrolls the returned record into
 * view through _setVisibleRow. Rows edited in the grid build up in changedRows until SaveChanges,
 * which saves each one, clears the directory cache and the list, and notifies the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Orders;


namespace Client
{
    internal class DrugGroupDirectoryPresenter
        : Presenter<IDrugGroupDirectoryView>
    {
        /// <summary>
        /// Each edited record appears at most once, so each is saved once per save; the list
        /// survives reloads and is emptied only after a save with no exception.
        /// </summary>
        private List<DrugGroup> changedRows = new List<DrugGroup>();

        /// <summary>
        /// Возвращает заголовок окна
        /// </summary>
        protected override string GetCaption()
        {
            return "Справочник наименований ЛС для закупок";
        }

        /// <summary>
        /// Вызывается после привязки презентера к представлению
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();

            base.TypedView.RowChanged += new Action<DrugGroup>(TypedView_RowChanged);
            base.TypedView.SaveChanges += new EventHandler(TypedView_SaveChanges);
            base.TypedView.SearchBegin += new Controls.SearchEventHandler(TypedView_SearchBegin);
            base.TypedView.AddRow += new EventHandler(TypedView_AddRow);
            base.TypedView.EditRow += new Action<DrugGroup>(TypedView_EditRow);
            base.TypedView.CopyRow += new Action<DrugGroup>(TypedView_CopyRow);

            base.TypedView.ShowProgress = true;
            // A null argument makes DoWork run the default query for non-deleted rows.
            base.RunAsyncLoad(null);
        }

        void TypedView_CopyRow(DrugGroup obj)
        {
            // A new DrugGroup is built field by field so the grid row itself is not edited; its
            // completion is handled as an add, not an update.
            var wi = new MnnGroupWorkItem(new DrugGroup(GALBERIX.DorroDex.ClientProxy.Proxy.Instance) { Budget = obj.Budget, Dosage = obj.Dosage, DosageFormID = obj.DosageFormID, IsEssential = obj.IsEssential, MeasureUnitId = obj.MeasureUnitId, MnnId = obj.MnnId, Name = obj.Name, Packing = obj.Packing });
            (wi.Presenter as MnnGroupPresenter).AddFinish += DrugGroupDirectoryPresenter_AddFinish;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
        }

        private void TypedView_EditRow(DrugGroup obj)
        {
            var wi = new MnnGroupWorkItem(obj);
            (wi.Presenter as MnnGroupPresenter).UpdateFinish += DrugGroupDirectoryPresenter_UpdateFinish;
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

        }

        void DrugGroupDirectoryPresenter_UpdateFinish(object sender, EventArgs e)
        {
            // The finishing presenter must pass the record as sender; any other type makes this
            // cast throw InvalidCastException.
            ReloadData((DrugGroup)sender);
        }

        void TypedView_AddRow(object sender, EventArgs e)
        {
            var wi = new MnnGroupWorkItem();
            (wi.Presenter as MnnGroupPresenter).AddFinish += new EventHandler(DrugGroupDirectoryPresenter_AddFinish);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);

        }

        void DrugGroupDirectoryPresenter_AddFinish(object sender, EventArgs e)
        {
            ReloadData((DrugGroup)sender);
        }

        /// <summary>
        /// Record to scroll to once the next load completes; it is cleared after use so later
        /// searches do not jump.
        /// </summary>
        DrugGroup _setVisibleRow;

        void ReloadData(DrugGroup drugGroup)
        {
            // This is set before the load starts so the completion handler can read it.
            _setVisibleRow = drugGroup;
            base.TypedView.ShowProgress = true;
            base.RunAsyncLoad(null);
        }

        /// <summary>
        /// Поиск записей по условию
        /// </summary>
        void TypedView_SearchBegin(Controls.SearchEventArgs args)
        {
            base.TypedView.ShowProgress = true;
            // The search arguments go to DoWork, which takes the query condition from them.
            base.RunAsyncLoad(args);
        }

        /// <summary>
        /// Сохранение данных справочника
        /// </summary>
        void TypedView_SaveChanges(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Вызывается при изменении записи
        /// </summary>
        void TypedView_RowChanged(DrugGroup obj)
        {
            // Contains keeps the same object from being queued twice when the user edits several
            // cells of one row.
            if (!changedRows.Contains(obj))
                changedRows.Add(obj);
        }

        /// <summary>
        /// Метод, идущий в рабочем потоке
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            //загружаем данные
            var res = e.Argument == null
                            ? Directory<DrugGroup>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance,
                                                       new Condition("_deleted", Comparison.Equal, false))
                            : Directory<DrugGroup>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance,
                                                       ((Controls.SearchEventArgs) e.Argument).Condition);
            //отмечаем все как сохраненные
            foreach (DrugGroup item in res)
                item.Saved = true;

            // The loaded list is passed unchanged to RunWorkerCompleted and becomes the grid's
            // data source.
            e.Result = res;
        }

        /// <summary>
        /// Метод загружает сущность по окончании работы, запущенной в фоне
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            // On error the old data stays bound and _setVisibleRow is kept, so the next successful
            // load still scrolls to it.
            if (e.Error != null)
                OnException(e.Error);
            else
            {
                // Таблица под Mono падает, если текущая строка прежнего списка за концом нового.
                TypedView.BindingData.Position = 0;
                // The whole list is replaced by new objects, while changedRows still holds objects
                // from earlier loads.
                TypedView.BindingData.DataSource = e.Result;
                //устанавливаем видимой редактированную запись
                if (_setVisibleRow != null)
                {
                    base.TypedView.MakeRowVisible(_setVisibleRow);
                    _setVisibleRow = null;
                }
            }
        }

        /// <summary>
        /// Метод сохраняет измененные записи справочника
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                //сохраняем только измененные записи объекта;
                if (changedRows.Count > 0)
                {
                    foreach (DrugGroup item in changedRows)
                    {
                        // A record with no proxy is given the shared one before Save is called.
                        if (item.DataProxy == null)
                            item.DataProxy = GALBERIX.DorroDex.ClientProxy.Proxy.Instance;

                        item.Save();
                        item.Saved = true;
                    }
                }

                // The cache is cleared even when no row changed.
                Directory<DrugGroup>.ClearCache();//очищаем кеш
                changedRows.Clear();
                // This is reached only when every Save succeeded.
                TypedView.SaveCompleted();

            }
            catch (Exception ex)
            {
                // A failing Save stops the loop; rows saved before it stay in changedRows and are
                // saved again on the next attempt, and the cache is not cleared.
                OnException(ex);
            }
        }
    }
}
