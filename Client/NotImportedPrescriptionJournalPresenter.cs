/*
 * Shows a journal of not-imported prescriptions, filtered by _prescriptionState when that field
 * has a value. When the view is attached, it loads the organizations the user may search by, wires
 * delete and state-change handlers according to permissions, and installs one of two search
 * panels. A valid search stores its condition and starts a background load, which adds a state
 * clause and fetches rows. On completion the grid is filled and its columns, formats and summaries
 * are set per state. Double-click opens an editing work item, and RefreshEntity keeps the bound
 * rows in step with change notifications by re-querying each row under the last search condition.
 */
using System;
using Client.Controls;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Presenter for IPrescriptionJournalView whose behaviour rests on two fields: the state filter
    /// and the last accepted search condition.
    /// </summary>
    class NotImportedPrescriptionJournalPresenter : Presenter<IPrescriptionJournalView>
    {
        /// <summary> Состояние рецепта, по которому идет фильтрация </summary>
        PrescriptionState? _prescriptionState = null;

        /// <summary>
        /// Set by JournalSearch_SearchBegin and null until the first valid search; while null,
        /// RefreshEntity ignores notifications, and GetEntityView reuses its child conditions so
        /// refreshed rows follow the same filter.
        /// </summary>
        GALBERIX.DorroDex.Entities.Directories.Framework.LogicalOperation _searchCondition;

        protected override string GetCaption()
        {

            return "Журнал неимпортированных рецептов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            List<OrganizationView> listHcu;
            // Any failure while loading organizations or wiring handlers goes to OnException and
            // returns early, so no search panel or double-click handler is installed; this also
            // guarantees listHcu is assigned below.
            try
            {
                // Users with ManageAllOrganizations, or with ShowAllOrgsReleasePrescriptionJournal
                // in a Released journal, get every HCU and pharmacy organization; everyone else
                // gets only their own organization by _id.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations) ||
                    (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.ShowAllOrgsReleasePrescriptionJournal)))
                {
                    List<Guid> list = new List<Guid>();
                    list.Add(OrganizationType.Hcu);
                    list.Add(OrganizationType.Pharmacy);
                    // Matches organizations whose type id is either of the two ids in the list.
                    Condition condition = new Condition("_organizationTypeId", Comparison.In, list);  
                    listHcu = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                }
                else
                {
                    Condition condition = new Condition("_id", Comparison.Equal, User.Instance.OrganizationId);
                    listHcu = Directory<OrganizationView>.Get(Proxy.Instance, condition);
                }

                // True whenever no state filter is set. For a Created or Returned journal it needs
                // CancelWriteOutPrescription, for Released CancelReleasePrescription, and for
                // Written CancelWriteOutPrescription. A Canceled journal never matches, so no
                // delete handler is attached there.
                if (_prescriptionState == null ||
                    ((_prescriptionState == PrescriptionState.Created || _prescriptionState == PrescriptionState.Returned) && User.Instance.Actions.Contains(ActionCode.CancelWriteOutPrescription)) ||
                    (_prescriptionState == PrescriptionState.Released && User.Instance.Actions.Contains(ActionCode.CancelReleasePrescription)) ||
                    (_prescriptionState == PrescriptionState.Written && User.Instance.Actions.Contains(ActionCode.CancelWriteOutPrescription)))
                {
                    TypedView.CanDeleteJournalElement = false;
                    TypedView.DeleteSelected += new EventHandler(TypedView_DeleteSelected);
                }

                // Only ManageAllOrganizations users get the change-state menu. Its targets are
                // Created and Written for a Released journal and Created for a Canceled one; any
                // other state, null included, passes an empty list, though the handler is still
                // attached.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    List<PrescriptionState> state = new List<PrescriptionState>();
                    if (_prescriptionState == PrescriptionState.Released)
                    {
                        state.Add(PrescriptionState.Created);
                        state.Add(PrescriptionState.Written);
                    }
                    else if (_prescriptionState == PrescriptionState.Canceled)
                    {
                        state.Add(PrescriptionState.Created);
                    }
                    TypedView.InitChangeStateMenu(state);
                    TypedView.ChangePrescriptionState += new ChangePrescriptionStateEventHandler(TypedView_ChangePrescriptionState);
                }
            }
            catch (Exception exc)
            {
                OnException(exc);
                return;
            }
            //тип журнала с аптечными поисковыми параметрами
            if (_prescriptionState == PrescriptionState.Created || _prescriptionState == PrescriptionState.Written)
            {
                // Created and Written journals use PrescriptionHcuSearchPanel; all others use
                // PrescriptionSearchPanel. Both bind the organization lookup to listHcu.
                TypedView.Journal.JournalSearch = new PrescriptionHcuSearchPanel();
                (TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).OrganizationViewBindingSource.DataSource = listHcu;
                // Without ManageAllOrganizations the lookup is locked to the user's organization
                // and its second button is hidden.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    (TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.Enabled = true;
                }
                else
                {
                    (TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.Enabled = false;
                    (TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    (TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
                
            }
            else
            {
                TypedView.Journal.JournalSearch = new PrescriptionSearchPanel();
                (TypedView.Journal.JournalSearch as PrescriptionSearchPanel).OrganizationViewBindingSource.DataSource = listHcu;
                // Same permission test as the organization query above, so the lookup is editable
                // exactly when listHcu holds all HCUs and pharmacies.
                if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations) || (_prescriptionState == PrescriptionState.Released && 
                    User.Instance.Actions.Contains(ActionCode.ShowAllOrgsReleasePrescriptionJournal)))
                {
                    (TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.Enabled = true;
                }
                else
                {
                    (TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.Enabled = false;
                    (TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
                    (TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.Properties.Buttons[1].Visible = false;
                }
                
            }

            // Attached only after setup succeeded, since the catch above returns before reaching
            // here.
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
        }

        /// <summary>
        /// Changes the selected row's state through its full entity and then drops the row from the
        /// binding source without reloading. A missing selection, failed cast or failing
        /// RestoreState goes to OnException.
        /// </summary>
        void TypedView_ChangePrescriptionState(ChangePrescriptionStateEventArgs args)
        {
            try
            {
                // GetSelected returns the current row as object; the cast requires it to be a
                // NotImportedPrescriptionView.
                NotImportedPrescriptionView prescription = (NotImportedPrescriptionView)TypedView.Journal.GetSelected();
                if (prescription == null)
                {
                    throw new BusinessLogicException("Рецепт не выбран");
                }
                NotImportedPrescription notImportedPrescription = (NotImportedPrescription)prescription.GetExtendEntity();

                notImportedPrescription.RestoreState(args.State);

                // Runs only after RestoreState returns normally, so a failed change leaves the row
                // in place.
                TypedView.Journal.JournalBindingSource.Remove(prescription);
            }
            catch (Exception exc)
            {
                OnException(exc);
            }
        }

        /// <summary>
        /// Cancels the selected prescription after OK/Cancel confirmation; choosing Cancel does
        /// nothing.
        /// </summary>
        void TypedView_DeleteSelected(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("Вы действительно хотите удалить выбранный рецепт?", "Удаление", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                try
                {
                    NotImportedPrescriptionView prescription = (NotImportedPrescriptionView)TypedView.Journal.GetSelected();
                    if (prescription == null)
                    {
                        throw new BusinessLogicException("Рецепт не выбран");
                    }

                    // A row already in Canceled state is rejected before any server call.
                    if (prescription.State == PrescriptionState.Canceled)
                    {
                        throw new BusinessLogicException("Рецепт уже удален");
                    }

                    NotImportedPrescription notImportedPrescription = (NotImportedPrescription)prescription.GetExtendEntity();
                    // The row is removed only if Cancel returns without throwing.
                    notImportedPrescription.Cancel();

                    //На случай,если обновление колонки в таблице не происходит 
                    TypedView.Journal.JournalBindingSource.Remove(prescription);

                }
                catch (Exception exc)
                {
                    OnException(exc);
                }
            }
        }

        /// <summary>
        /// Runs on the background worker. A null argument leaves e.Result null, so the completion
        /// handler skips filling the grid. Exceptions thrown here reach the completion handler as
        /// e.Error.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (e.Argument != null)
            {
                LogicalOperation lc = e.Argument as LogicalOperation;

                e.Result = this.LoadPescriptionViews(lc);
            }
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Undoes the read-only mode and progress indicator set in JournalSearch_SearchBegin,
            // whatever the outcome.
            TypedView.Journal.ShowProgression = false;
            TypedView.ReadOnly(false);
            if (e.Error != null)
            {
                OnException(e.Error);
            }
            else
            {
                if (e.Result != null)
                {
                    List<NotImportedPrescriptionView> prescriptionViews = e.Result as List<NotImportedPrescriptionView>;
                    // Data is set before the columns are configured, because the columns below are
                    // looked up by field name in the filled grid.
                    TypedView.Journal.SetData<NotImportedPrescriptionView>(prescriptionViews);
                    TypedView.Journal.JournalGridView.Columns["PrescriptionNumber"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    // Hides columns that do not apply to the state: Created hides the release
                    // columns and NoGoods, Released hides WriteOutEmployee, and Canceled and
                    // Written hide NoGoods.
                    if (_prescriptionState == PrescriptionState.Created)
                    {
                        TypedView.Journal.JournalGridView.Columns["ReleaseDate"].Visible = false;
                        TypedView.Journal.JournalGridView.Columns["ReleaseFio"].Visible = false;
                        TypedView.Journal.JournalGridView.Columns["ReleaseDrugName"].Visible = false;
                        TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].Visible = false;
                        TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                    }
                    else if (_prescriptionState == PrescriptionState.Released)
                    {
                        TypedView.Journal.JournalGridView.Columns["WriteOutEmployee"].Visible = false;
                    }
                    else if (_prescriptionState == PrescriptionState.Canceled)
                    {
                        TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                    }
                    else if (_prescriptionState == PrescriptionState.Written)
                    {
                        TypedView.Journal.JournalGridView.Columns["NoGoods"].Visible = false;
                    }
                    // Price and ReleasePriceSum are hidden for any set state except Released. With
                    // no filter or with Released, the footer is shown instead, which makes the
                    // column sums below visible.
                    if (_prescriptionState != null && _prescriptionState != PrescriptionState.Released)
                    {
                        TypedView.Journal.JournalGridView.Columns["Price"].Visible = false;
                        TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].Visible = false;
                    }
                    else
                    {
                        TypedView.Journal.JournalGridView.OptionsView.ShowFooter = true;
                    }
                    // Formats are applied even when these columns were hidden above, so they stay
                    // right if a user shows the columns again.
                    TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    TypedView.Journal.JournalGridView.Columns["Price"].DisplayFormat.FormatString = "{0:c2}";
                    TypedView.Journal.JournalGridView.Columns["Price"].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    // Footer sums of ReleasePriceSum and ReleaseDrugCount; they only appear when
                    // the footer was enabled above.
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.FieldName = "ReleasePriceSum";
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].SummaryItem.DisplayFormat = "{0:c2}";
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.FieldName = "ReleaseDrugCount";
                    TypedView.Journal.JournalGridView.Columns["ReleaseDrugCount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    TypedView.Journal.JournalGridView.Columns["ReleasePriceSum"].DisplayFormat.FormatString = "{0:c2}";
                    //Подгоняем ширину колнки
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in TypedView.Journal.JournalGridView.Columns)
                    {
                        // Matches by caption text, so any column whose caption contains that word
                        // is widened to 150, whatever its field.
                        if (col.Caption.Contains("Сумма"))
                        {
                            col.Width = 150;
                        }
                    }
                    // Refreshes the column chooser after the visibility changes above.
                    TypedView.Journal.JournalGridView.UpdateColumnsCustomization();
                    // Only position 1 is checked. For example, a grid starting with one group
                    // summary gets the new item at index 1, and later loads then skip the add.
                    if (TypedView.Journal.JournalGridView.GroupSummary.Count < 2 || TypedView.Journal.JournalGridView.GroupSummary[1].FieldName != "ReleasePriceSum")
                    {
                        TypedView.Journal.JournalGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridGroupSummaryItem(
                            DevExpress.Data.SummaryItemType.Sum, "ReleasePriceSum", null, "Итого: {0:c2}") });
                    }
                }

            }
        }

        /// <summary>Обработабка события после поиска в журнале рецептов </summary>
        /// <param name="args">Параметры события поиска</param>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Invalid search input is reported as a BusinessLogicException and nothing is loaded.
            if (!args.ValidationResults.IsValid)
            {
                OnException(new BusinessLogicException(args.ValidationResults));
                return;
            }
            // The view stays read-only and shows progress until LoadEntityBck_RunWorkerCompleted
            // reverses both.
            TypedView.ReadOnly(true);
            TypedView.Journal.ShowProgression = true;

            // Stored before the load starts so that RefreshEntity and GetEntityView can reuse it.
            _searchCondition = args.Condition;

            RunAsyncLoad(args.Condition);
        }

        /// <summary>
        /// Modifies the passed condition in place before querying. For Released or Written journals
        /// it looks two levels deep: in each nested LogicalOperation it removes the first child
        /// operation whose first condition is on _pharmacyId. For example, And[And[X,
        /// Or[_pharmacyId = p]], Y] becomes And[And[X], Y].
        /// </summary>
        List<NotImportedPrescriptionView> LoadPescriptionViews(LogicalOperation condition)
        {
            if (_prescriptionState != null)
            {
                if (_prescriptionState == PrescriptionState.Released || _prescriptionState == PrescriptionState.Written)
                {
                    for (int i = 0; i < condition.Conditions.Count; i++)
                    {
                        if (condition.Conditions[i] is LogicalOperation)
                        {
                            LogicalOperation logicalCondition = (LogicalOperation)condition.Conditions[i];

                            for (int j = 0; j < logicalCondition.Conditions.Count; j++)
                            {
                                if (logicalCondition.Conditions[j] is LogicalOperation)
                                {
                                    LogicalOperation unnecessaryCondition = (LogicalOperation)logicalCondition.Conditions[j];
                                    if (((Condition)unnecessaryCondition.Conditions[0]).FieldName == "_pharmacyId")
                                    {
                                        logicalCondition.Conditions.RemoveAt(j);
                                        // Only the first _pharmacyId group in each nested
                                        // operation is removed.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // Appends to the caller's object, so the same condition passed twice would carry
                // two _state clauses.
                condition.Conditions.Add(new Condition("_state", Comparison.Equal, _prescriptionState));
            }
            else
            {
                // With no state filter, all prescriptions except Canceled ones are loaded.
                condition.Conditions.Add(new Condition("_state", Comparison.NotEqual, PrescriptionState.Canceled));
            }
            List<NotImportedPrescriptionView> views = Directory<NotImportedPrescriptionView>.Get(Proxy.Instance,
                condition, 0);
            return views;
        }

        /// <summary>Обработка двойного нажания мыши по журналу рецептов </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            // Does nothing in a Canceled journal or when no row is selected. Otherwise it resolves
            // the organization in order: the search panel's lookup value, then the prescription's
            // own organization, then the current user's organization.
            if (_prescriptionState == PrescriptionState.Canceled)
            {
                return;
            }
            object entity = TypedView.Journal.GetSelected();
            if (entity == null)
            {
                return;
            }
            OrganizationView hcu = null;
            if (TypedView.Journal.JournalSearch is PrescriptionHcuSearchPanel)

            {

                // When the lookup yields no row, hcu stays null and the fallbacks below run.
                hcu = (OrganizationView)(TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue((TypedView.Journal.JournalSearch as PrescriptionHcuSearchPanel).HcuLookUpEdit.EditValue);

            }
            else if (TypedView.Journal.JournalSearch is PrescriptionSearchPanel)
            {
                hcu = (OrganizationView)(TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.Properties.GetDataSourceRowByKeyValue((TypedView.Journal.JournalSearch as PrescriptionSearchPanel).HcuLookUpEdit.EditValue);


            }
            if (hcu == null)
            {
                try
                {

                    //цепляем рецепт
                    NotImportedPrescription prescription = (NotImportedPrescription)((NotImportedPrescriptionView)entity).GetExtendEntity();
                    List<OrganizationView> organizationViews = new List<OrganizationView>();
                    // Released and Written journals resolve the prescription's pharmacy; other
                    // states resolve its writing institution.
                    if (_prescriptionState == PrescriptionState.Released || _prescriptionState == PrescriptionState.Written)
                    {
                        organizationViews = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.PharmacyId));
                    }
                    else
                    {
                        organizationViews = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.WriteOutInstitutionId));
                    }
                    // A result is used only when exactly one organization matches; otherwise hcu
                    // stays null and the current-user fallback applies.
                    if (organizationViews.Count == 1)
                    {
                        hcu = organizationViews[0];
                    }
                }
                catch (Exception exc)
                {
                    OnException(exc);
                    return;
                }
            }

            //продолжаем формировать рецепт
            if (entity.GetType() == typeof(NotImportedPrescriptionView))
            {
                //цепляем аптеку
                if (hcu == null)
                {
                    List<OrganizationView> organizationViews = null;
                    try
                    {
                        organizationViews = Directory<OrganizationView>.Get(Proxy.Instance,
                            new Condition("_id", Comparison.Equal, User.Instance.OrganizationId));
                    }
                    catch (Exception exc)
                    {
                        OnException(exc);
                        return;
                    }
                    // This throw sits outside any try block, so it is not routed through
                    // OnException.
                    if (organizationViews.Count != 1)
                    {
                        throw new Exception("Невозможно загрузить текущую организацию");
                    }
                    hcu = organizationViews[0];
                }

                // The work item gets the resolved organization, loads the selected view for
                // editing and is shown as a tab.
                NotImportedPrescriptionWorkItem wi = new NotImportedPrescriptionWorkItem(hcu);
                wi.EditPrescription((NotImportedPrescriptionView)entity);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
            }

        }






        /// <summary>
        /// Applies an entity change notification to the bound rows. The row is found by Identifier,
        /// then added, removed or replaced depending on the action, and the bindings are reset.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            if (_searchCondition == null)
            {
                // это означает, что пока никакого поиска не делалось, а прокси - отдал нам данные из кэша, котрые, в принципе, можно и проигнорировать
                // но если распеделенный кэш - обновит, то у нас получится несколько объектов с одним и темже ИД
                // для избежания этого - будем ничего не делать
                return;
            }
            // Other entities (a saved patient, say) are not rows of this journal.
            if (!(entity is NotImportedPrescription))
                return;

            // Rows are matched by Identifier rather than by reference, because the notified entity
            // is a full prescription and the rows are views.
            BindingSource bindind = TypedView.Journal.JournalBindingSource;

            // выщитываем позицию, с которой работаем, если ничего не нашли - будет равна -1
            int position = -1;
            for (int i = 0; i < bindind.Count; i++)
            {
                if (((Entity)bindind.List[i]).Identifier.Equals(entity.Identifier))
                {
                    position = i;
                    break;
                }
            }
            Entity view;
            switch (action)
            {
                // ADD does not consult position, so the re-queried view is appended even if a row
                // with that identifier is already bound. It is only appended when it passes the
                // current search filter.
                case EntityAction.ADD:
                    view = GetEntityView(entity);
                    if (view != null)
                    {
                        bindind.Add(view);
                    }
                    break;
                case EntityAction.DELETE:
                    if (position != -1)
                    {
                        bindind.RemoveAt(position);
                    }
                    break;
                case EntityAction.SAVE:
                    // For SAVE, GetEntityView returns null when the saved prescription no longer
                    // matches the search, and that decides among the three cases below.
                    view = GetEntityView(entity);
                    if (view == null && position != -1)
                    {
                        // объект в представление не попал, но в биндинге он есть
                        bindind.RemoveAt(position);
                    }
                    else if (view != null && position == -1)
                    {
                        // объект в представлени попал, но в биндинге его нет
                        bindind.Add(view);
                    }
                    else if (view != null && position != -1)
                    {
                        // объект в представлени попал, и он есть в биндинге
                        bindind.List[position] = view;
                    }
                    break;
            }
            // Runs for every action, including ones no case handles, so the grid redraws from the
            // binding source.
            bindind.ResetBindings(true);
        }

        /// <summary>
        /// Reports NotImportedPrescription as the entity type this presenter handles.
        /// </summary>
        public override Type EntityType
        {
            get { return typeof(NotImportedPrescription); }
        }

        /// <summary> Возвращает неполную сущность на сонове переданной полной </summary>
        /// <param name="entity">Полная сущность </param>
        /// <returns>Полученная неполная сущность </returns>
        private Entity GetEntityView(Entity entity)
        {
            // Builds a new And operation, so adding the _id clause does not extend the stored
            // _searchCondition; only references to its child conditions are copied.
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null)
            {
                condition.Conditions.AddRange(_searchCondition.Conditions);
            }
            Entity entityView = null;
            // The PrescriptionView directory cache is cleared before every lookup.
            Directory<PrescriptionView>.ClearCache();
            // The cast relies on RefreshEntity having already filtered for
            // NotImportedPrescription.
            condition.Conditions.Add(new Condition("_id", Comparison.Equal, ((NotImportedPrescription)entity).Id));
            List<NotImportedPrescriptionView> prescriptionViews = Directory<NotImportedPrescriptionView>.Get(Proxy.Instance, condition, 0);
            // A view is returned only for exactly one match; zero or several give null, which
            // RefreshEntity treats as the entity not being in the journal.
            if (prescriptionViews.Count == 1)
            {
                entityView = prescriptionViews[0];
            }
            return entityView;
        }




    }
}
