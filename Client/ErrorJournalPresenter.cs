/*
 * Shows a journal of ClientActivity records filtered through an error search panel. The search
 * event checks the panel's validation results, reports failures through OnException and otherwise
 * starts a background load, passing the whole event args. The worker queries by the condition and
 * wraps the result list inside an outer list. The completion handler takes element 0 of that outer
 * list into the grid, then formats the Date column and sorts it newest first.
 */
using System;
using System.Collections.Generic;

using Client;
using Client.Controls;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views;
using DevExpress.Data;


namespace Client {
    /// <summary>
    /// Представитель журнала ошибок
    /// </summary>
    class ErrorJournalPresenter : Presenter<IJournalView> {
        /// <summary>
        /// Возвращает заголовок панели
        /// </summary>
        /// <returns></returns>
        protected override string GetCaption() {
            return "Журнал ошибок";
        }

        /// <summary>
        /// Событие срабатывает после присваивания представителю представления
        /// </summary>
        protected override void OnViewSet() {
            base.OnViewSet();
            
            TypedView.Journal.JournalSearch = new ErrorSearchPanel();

            // добавляем обработчик событий поиска
            TypedView.Journal.JournalSearch.SearchBegin += JournalSearch_SearchBegin;
        }
        
        /// <summary>
        /// обработчик события нажатия кнопки "ввести" в фильтре поиска
        /// </summary>
        /// <param name="args">параметры поиска</param>
        private void JournalSearch_SearchBegin(SearchEventArgs args) {

            // Invalid input is raised as a BusinessLogicException through OnException, and no load
            // is started.
            if (!args.ValidationResults.IsValid) {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }

            RunAsyncLoad(args);
            TypedView.Journal.ShowProgression = true;
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e) {
            List<Object> resList = new List<Object>();
            LogicalOperation condition = ((SearchEventArgs)e.Argument).Condition;
            
            // A null condition or invalid input leaves e.Result null, and the completion handler
            // then returns without touching the grid.
            if (condition == null)
                return;

            if (!((SearchEventArgs)e.Argument).ValidationResults.IsValid)
                return;

            List<ClientActivity> clientActivity = Directory<ClientActivity>.Get(Proxy.Instance, condition);

            // The query result becomes element 0 of the outer list, which is the index the
            // completion handler reads.
            resList.Add(clientActivity);

            e.Result = resList;

        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            

            // The progress indicator is hidden before the error check so that it clears on every
            // outcome.
            TypedView.Journal.ShowProgression = false;

            if (e.Error != null) {
                OnException(e.Error);
                return;
            }

            if (e.Result == null)
                return;

            TypedView.Journal.SetData<ClientActivity>((List<ClientActivity>)((List<object>)e.Result)[0]);

  
            // Automatic row height is switched off, but the user may still resize rows by hand.
            TypedView.Journal.JournalGridView.OptionsView.RowAutoHeight = false;
            TypedView.Journal.JournalGridView.OptionsCustomization.AllowRowSizing = true;
            foreach (GridColumn col in TypedView.Journal.JournalGridView.Columns) {
                // The first column whose FieldName is Date is aligned to the top, set to 120 wide,
                // formatted with "G" (the culture's short date plus long time) and sorted
                // descending. The break then stops the search.
                if (col.FieldName == "Date") {
                    col.AppearanceCell.TextOptions.VAlignment = VertAlignment.Top;
                    col.DisplayFormat.FormatType = FormatType.DateTime;
                    col.Width = 120;
                    col.DisplayFormat.FormatString = "G";
                    TypedView.Journal.JournalGridView.SortInfo.Add(new GridColumnSortInfo(col, ColumnSortOrder.Descending));
                    break;
                }
            }

        }
        

    }
}
