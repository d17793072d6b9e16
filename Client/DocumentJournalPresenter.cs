/*
 * Shows a journal grid that lists one document type at a time, picked in a DocumentSearchPanel.
 * OnViewSet fills the panel's organization and document-type lists, then wires the view events. A
 * search runs LoadEntityBck_DoWork on a background worker: it takes the document-type id off the
 * front of the conditions, narrows the query by organization and user rights, and returns the id
 * together with the fetched list. LoadEntityBck_RunWorkerCompleted casts that list back by the
 * same id and binds it. The two Type fields set during the load tie later calls to the last loaded
 * type: EntityType returns one, and GetEntityView uses the other to re-read a single row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Client.Controls;
using Client.Helpers;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities.Organizations;
using System.Drawing;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Inventory;
using DevExpress.XtraGrid.Columns;

namespace Client
{
    /// <summary>
    /// Holds no data of its own beyond the two Type fields, which every matched case of
    /// LoadEntityBck_DoWork sets as a pair and which keep their values until the next load.
    /// </summary>
    class DocumentJournalPresenter : JournalPresenter<IJournalView>
    {
        /// <summary>
        /// пространство документа
        /// </summary>
        private Type _entityType = null;
        /// <summary>
        /// экстендед-пространство документа
        /// </summary>
        private Type _extendEntityType;

        protected override string GetCaption()
        {
            return "Журнал документов";
        }

        protected override void OnViewSet()
        {
            // The base setup runs first so TypedView and its Journal exist before the search panel
            // is attached to them.
            base.OnViewSet();

            DocumentSearchPanel searchPanel = new DocumentSearchPanel();
            TypedView.Journal.JournalSearch = searchPanel;
            TypedView.DeleteButtonVisibility = true;

            List<OrganizationView> listOrg;

            try
            {
                // If the organization list cannot be fetched, the method returns after
                // OnException, so the search, double-click, delete and cell-draw handlers further
                // down are never attached.
                listOrg = Directory<OrganizationView>.Get(Proxy.Instance, ConditionHelper.GetOrganizationCondition());
                if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                {
                    // Users without ManageAllOrganizations cannot change the organization lookup:
                    // it becomes read-only and its second button is disabled.
                    searchPanel.HcuLookUpEdit.Properties.ReadOnly = true;
                    searchPanel.HcuLookUpEdit.Properties.Buttons[1].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
                return;
            }

            searchPanel.OrganizationViewBindingSource.DataSource = listOrg;
            // The lookup is preselected only when exactly one organization came back; for example,
            // three organizations leave EditValue null, which the load cases read as "no
            // organization chosen".
            searchPanel.HcuLookUpEdit.EditValue = listOrg.Count != 1 ? null : (object)listOrg[0].Id;
            searchPanel.DocumentTypeBindingSource.DataSource = ConditionHelper.GetDocTypes();
            // Pharmacy users start with document-type id 2 in the panel, everyone else with 0.
            searchPanel.DoctypesId = (byte)(User.Instance.OrganizationTypeId == OrganizationType.Pharmacy ? 2 : 0);

            // Handlers are attached only after the binding sources are filled, so a search cannot
            // start against an empty panel.
            TypedView.Journal.JournalSearch.SearchBegin += new SearchEventHandler(base.JournalSearch_SearchBegin);
            TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            TypedView.Delete += new EventHandler(TypedView_Delete);
            TypedView.Journal.JournalGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(JournalGridView_CustomDrawCell);
        }

        void JournalGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Rows are coloured only when the current journal has an "Accepted" column; for other
            // document types the method does nothing.
            if (TypedView.Journal.JournalGridView.Columns.ColumnByFieldName("Accepted") != null)
            {
                // The cell value is unboxed straight to bool, so rows whose Accepted is false get
                // red text in every cell.
                if (!((bool)TypedView.Journal.JournalGridView.GetRowCellValue(e.RowHandle, "Accepted")))
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        void TypedView_Delete(object sender, EventArgs e)
        {
            // Any answer other than No continues to the delete.
            DialogResult result = MessageBox.Show("Вы действительно хотите удалить документ?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
                return;

            try
            {
                object entity = TypedView.Journal.GetSelected();

                // The grid holds view rows; the entity that can be deleted is fetched from the
                // view through IEntityView.GetExtendEntity.
                Entity extendEntity = ((IEntityView)entity).GetExtendEntity();

                // Delete is called only for Document or InventoryDocument instances.
                if (extendEntity is Document)
                    ((Document)extendEntity).Delete();
                else if (extendEntity is InventoryDocument)
                    ((InventoryDocument)extendEntity).Delete();

                // Open work items are told about the delete so tabs showing this entity can react.
                SmartApplication.Instance.UpdateWorkItems(extendEntity, EntityAction.DELETE);
            }
            catch (Exception ex)
            {
                // Failures from selection, deletion or the work-item update are reported through
                // OnException instead of propagating to the UI event.
                OnException(ex);
            }
        }

        void Journal_JournalDoubleClick(object sender, EventArgs e)
        {
            object entity = TypedView.Journal.GetSelected();
            
            // A double click with no selected row is ignored.
            if (entity == null)
                return;

            WorkItem item;

            // Each view type maps to its own work item; the order of checks matters only if one
            // view type derives from another.
            if (entity is InvoiceCWView)
                item = new InvoiceWorkItem((InvoiceCWView)entity);
            else if (entity is InvoiceDocumentWWView)
                item = new InvoiceWWWorkItem((InvoiceDocumentWWView)entity);
            else if (entity is InvoiceDocumentWPView)
                item = new InvoiceWPWorkItem((InvoiceDocumentWPView)entity);
            else if (entity is InvoiceDocumentPPView)
                item = new InvoicePPWorkItem((InvoiceDocumentPPView)entity);
            else if (entity is WriteOffInvoiceView)
                item = new WriteOffInvoiceWorkItem((WriteOffInvoiceView)entity);
            else if (entity is InvoiceDocumentWCView)
                item = new InvoiceWCWorkItem((InvoiceDocumentWCView)entity);
            else if (entity is InvoiceDocumentPWView)
                item = new InvoicePWWorkItem((InvoiceDocumentPWView)entity);
            else if (entity is InventoryView)
                item = new InventoryWorkItem((InventoryView)entity);
            else if (entity is InvoiceDocumentSurplusView)
                item = new InvoiceSurplusWorkItem((InvoiceDocumentSurplusView)entity);
            else if (entity is InputOldDrugDocumentView)
                item = new InputOldDrugDocumentWorkItem((InputOldDrugDocumentView)entity);
            else if (entity is InvoiceDocumentWHCUView)
                item = new InvoiceWHCUWorkItem((InvoiceDocumentWHCUView)entity);
            else if (entity is InvoiceDocumentPHCUView)
                item = new InvoicePHCUWorkItem((InvoiceDocumentPHCUView)entity);
            else
                throw new ProgramLogicException(string.Concat("тип ", entity.GetType(), " не обрабатывается"));

            if (item != null)
            {
                // The chosen work item is opened as a tab in the application's workspace.
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Anything other than a LogicalOperation ends the work with e.Result left unset.
            LogicalOperation conditions = e.Argument as LogicalOperation;
            if (conditions == null)
                return;

            // The first condition must carry the document-type id as a boxed byte; unboxing a
            // boxed int here would throw InvalidCastException.
            byte documentsId = (byte)((Condition)conditions.Conditions[0]).Value;
            // The id is removed so only real filter conditions reach the server query; for
            // example, [type=3, date≥X] becomes [date≥X].
            conditions.Conditions.RemoveAt(0);

            LogicalOperation cond = new LogicalOperation(LogicalOperationType.And);
            cond.Conditions.AddRange(conditions.Conditions);
            
            // Result shape read by LoadEntityBck_RunWorkerCompleted: element 0 is the
            // document-type id, element 1 the fetched list.
            List<object> list = new List<object>() { documentsId};
            IList result = null;

            LogicalOperation subCond;

            switch (documentsId)
            {
                case 0:	//РН-ЦВ
                    this._entityType = typeof(InvoiceCWView);
                    _extendEntityType = typeof(InvoiceDocumentCW);
                    result = Directory<InvoiceCWView>.Get(Proxy.Instance, cond);
                    break;
                case 1:	//РН-ПЛСС
                    this._entityType = typeof(InvoiceDocumentWWView);
                    _extendEntityType = typeof(InvoiceDocumentWW);
                    result = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, cond);
                    break;
                case 2:	//РН-СФ
                    this._entityType = typeof(InvoiceDocumentWPView);
                    _extendEntityType = typeof(InvoiceDocumentWP);
                    // For РН-СФ an organization filter is added only when one is chosen: managers
                    // filter by the chosen one, pharmacy users by their own organization id, and
                    // anyone else gets no filter.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                            cond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                        else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                            cond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, User.Instance.OrganizationId));
                    }
                    result = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, cond);
                    break;
                case 3:	//РН-ВНТР
                    _entityType = typeof(InvoiceDocumentPPView);
                    _extendEntityType = typeof(InvoiceDocumentPP);

                    // Managers see every document unless an organization is chosen; then a
                    // document matches if that organization is either its source or its
                    // destination.
                    if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        {
                            subCond = new LogicalOperation(LogicalOperationType.Or);
                            subCond.Conditions.Add(new Condition("_sourcePharmacyId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                            subCond.Conditions.Add(new Condition("_destinationPharmacyId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                            cond.Conditions.Add(subCond);
                        }
                        result = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, cond);
                    }
                    else
                        if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            // The server conditions are ANDed, so source and destination are
                            // queried separately and merged in code.
                            cond.Conditions.Add(new Condition("_sourcePharmacyId", Comparison.Equal, User.Instance.OrganizationId));
                            List<InvoiceDocumentPPView> src = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, cond);
                            // The source condition is dropped before the destination one is added;
                            // otherwise the second query would need both to match.
                            cond.Conditions.RemoveAt(cond.Conditions.Count - 1);
                            cond.Conditions.Add(new Condition("_destinationPharmacyId", Comparison.Equal, User.Instance.OrganizationId));

                            List<InvoiceDocumentPPView> dst = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, cond);

                            // Merges by Id so a document that is both sent and received by the
                            // pharmacy appears once; source ids {1,2} and destination ids {2,5}
                            // give {1,2,5}.
                            foreach (InvoiceDocumentPPView idppV2 in dst)
                            {
                                if (!src.Any(idppV1 => idppV1.Id == idppV2.Id))
                                    src.Add(idppV2);
                            }
                            result = src;
                        }
                        else
                            result = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, cond);

                    break;
                case 4:	//РН-СП
                    _entityType = typeof(WriteOffInvoiceView);
                    _extendEntityType = typeof(WriteOffInvoice);

                    // The organization filter is added when one is chosen or when the user lacks
                    // ManageAllOrganizations, using whatever value the lookup holds.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null || !User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                        cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                    result = Directory<WriteOffInvoiceView>.Get(Proxy.Instance, cond);
                    break;
                case 5:	//РН-ЦП
                    this._entityType = typeof(InvoiceDocumentWCView);
                    _extendEntityType = typeof(InvoiceDocumentWC);
                    result = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, cond);
                    break;
                case 6:	//РН-СФЦП
                    this._entityType = typeof(InvoiceDocumentPWView);
                    _extendEntityType = typeof(InvoiceDocumentPW);
                    // Same organization rule as the РН-СФ case, applied to this document type.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                            cond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                        else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                            cond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, User.Instance.OrganizationId));
                    }
                    result = Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, cond);
                    break;
                case 7: //ИНВ - Инвентаризация
                    _entityType = typeof(InventoryView);
                    _extendEntityType = typeof(InventoryDocument);
                    // Inventory rows are filtered by the chosen organization whatever the user's
                    // rights; with no choice, no organization filter is added.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                    }
                    result = Directory<InventoryView>.Get(Proxy.Instance, cond);
                    break;
                case 8: //РН-ИННВ - Инвентаризация
                    _entityType = typeof(InvoiceDocumentSurplusView);
                    _extendEntityType = typeof(InvoiceDocumentSurplus);
                    // Same rule as the inventory case: the chosen organization, if any, becomes
                    // the filter.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                    }
                    result = Directory<InvoiceDocumentSurplusView>.Get(Proxy.Instance, cond);
                    break;

                case 9: //РН-ВВСТ - Оприходование старого лекарства
                    _entityType = typeof(InputOldDrugDocumentView);
                    _extendEntityType = typeof(InputOldDrugDocument);
                    // With an organization chosen, managers filter by it and all other users by
                    // their own organization id; with none chosen, no filter is added.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                        {
                            cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                        }
                        else
                        {
                            cond.Conditions.Add(new Condition("_organizationId", Comparison.Equal, User.Instance.OrganizationId));
                        }
                    }
                    result = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance, cond);
                    break;

                case 10: //РН-ЦПМУ - Постановка на баланс
                    _entityType = typeof(InvoiceDocumentWHCUView);
                    _extendEntityType = typeof(InvoiceDocumentWHCU);
                    // Filters on _hcuId: managers by the chosen organization, pharmacy users by
                    // their own id, others unfiltered; nothing is added when no organization is
                    // chosen.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                    {
                        if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                        {
                            cond.Conditions.Add(new Condition("_hcuId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                        }
                        else
                            if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                            {
                                cond.Conditions.Add(new Condition("_hcuId", Comparison.Equal, User.Instance.OrganizationId));
                            }
                    }
                    result = Directory<InvoiceDocumentWHCUView>.Get(Proxy.Instance, cond);
                    break;

                case 12:	//РН-ПМУ
                    _entityType = typeof(InvoiceDocumentPHCUView);
                    _extendEntityType = typeof(InvoiceDocumentPHCU);

                    // Managers with a chosen organization get a one-condition AND group on
                    // _pharmacyId; pharmacy users are limited to their own id; anyone else is
                    // queried unfiltered.
                    if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
                    {
                        if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue != null)
                        {
                            subCond = new LogicalOperation(LogicalOperationType.And);
                            subCond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));
                            cond.Conditions.Add(subCond);
                        }
                        result = Directory<InvoiceDocumentPHCUView>.Get(Proxy.Instance, cond);
                    }
                    else
                        if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
                        {
                            cond.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, User.Instance.OrganizationId));

                            result = Directory<InvoiceDocumentPHCUView>.Get(Proxy.Instance, cond);
                        }
                        else
                            result = Directory<InvoiceDocumentPHCUView>.Get(Proxy.Instance, cond);

                    break;
            }

            // An id with no case, such as 11, leaves result null and the Type fields unchanged.
            list.Add(result);

            e.Result = list;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The base handler runs before the grid is rebound.
            base.LoadEntityBck_RunWorkerCompleted(sender, e);

            TypedView.CanDeleteElement = true;

            // The id stored by LoadEntityBck_DoWork decides the list type to cast back to; each
            // cast must match the Directory type used for that id.
            switch ((byte)((List<object>)e.Result)[0])
            {
                case 0:
                    TypedView.Journal.SetData((List<InvoiceCWView>)((List<object>)e.Result)[1]);
                    break;
                case 1:
                    TypedView.Journal.SetData((List<InvoiceDocumentWWView>)((List<object>)e.Result)[1]);
                    break;
                case 2:
                    TypedView.Journal.SetData((List<InvoiceDocumentWPView>)((List<object>)e.Result)[1]);
                    break;
                case 3:
                    TypedView.Journal.SetData((List<InvoiceDocumentPPView>)((List<object>)e.Result)[1]);
                    break;
                case 4:	//РН-СП
                    TypedView.Journal.SetData((List<WriteOffInvoiceView>)((List<object>)e.Result)[1]);

                    try
                    {
                        // The chosen organization is looked up by id to decide which column to
                        // hide.
                        List<Organization> org =
                            Directory<Organization>.Get(Proxy.Instance,
                                new Condition("_id", Comparison.Equal, ((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue));

                        // Columns are hidden only when exactly one organization matches:
                        // pharmacies lose WarehouseDivision, all other organization types lose
                        // Organization.
                        if (org != null && org.Count == 1)
                        {
                            if (org[0].OrganizationType == OrganizationType.Pharmacy)
                            {
                                TypedView.Journal.JournalGridView.Columns["WarehouseDivision"].Visible = false;
                            }
                            else
                            {
                                TypedView.Journal.JournalGridView.Columns["Organization"].Visible = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is reported, but the already bound rows stay in the
                        // grid.
                        OnException(ex);
                    }
                    break;
                case 5:
                    TypedView.Journal.SetData((List<InvoiceDocumentWCView>)((List<object>)e.Result)[1]);
                    break;
                case 6:
                    TypedView.Journal.SetData((List<InvoiceDocumentPWView>)((List<object>)e.Result)[1]);
                    break;
                case 7:
                    TypedView.Journal.SetData((List<InventoryView>)((List<object>)e.Result)[1]);
                    break;
                case 8:
                    TypedView.Journal.SetData((List<InvoiceDocumentSurplusView>)((List<object>)e.Result)[1]);
                    break;
                case 9:
                    TypedView.Journal.SetData((List<InputOldDrugDocumentView>)((List<object>)e.Result)[1]);
                    // With no organization chosen the rows can come from several organizations, so
                    // an organization name column is inserted at position 3 and sorted descending.
                    if (((DocumentSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue == null)
                    {
                        GridColumn column = new GridColumn() { Caption = "Организация", Visible = true };
                        column.OptionsColumn.AllowEdit = false;
                        column.VisibleIndex = 3;
                        column.FieldName = "OrganizationName";
                        column.Width = 150;

                        TypedView.Journal.JournalGridView.Columns.Insert(3, column);
                        TypedView.Journal.JournalGridView.SortInfo.Add(new GridColumnSortInfo(column, DevExpress.Data.ColumnSortOrder.Descending));
                    }
                    break;
                case 10:
                    TypedView.Journal.SetData((List<InvoiceDocumentWHCUView>)((List<object>)e.Result)[1]);
                    break;

                case 12:
                    TypedView.Journal.SetData((List<InvoiceDocumentPHCUView>)((List<object>)e.Result)[1]);
                    break;


                default:
                    break;
            }

            // Whatever type was loaded, a DocSumm column is shown in currency format with two
            // decimals; the loop stops at the first match.
            foreach (GridColumn col in TypedView.Journal.JournalGridView.Columns)
            {
                if (col.FieldName == "DocSumm")
                {
                    col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    col.DisplayFormat.FormatString = "c2";
                    break;
                }
            }
        }

        #region переопределяемые поля, свойства и методы

        public override Type EntityType
        {
            get
            {
                // Returns the entity type of the last loaded journal, not its view type.
                return this._extendEntityType;
            }
        }

        protected override Entity GetEntityView(Entity entity)
        {
            // Rebuilds the search filter so the single row is found only if it still matches the
            // journal's current conditions.
            LogicalOperation conditions = new LogicalOperation(LogicalOperationType.And);
            if (_searchCondition != null && _searchCondition.Conditions.Count > 0)
            {
                conditions.Conditions.AddRange(_searchCondition.Conditions);
                // Drops the first copied condition, the position LoadEntityBck_DoWork reads as the
                // document-type id.
                conditions.Conditions.RemoveAt(0);
            }
            // Adds an exact id match, so a normal result is zero or one row.
            conditions.Conditions.Add(new Condition("_id", Comparison.Equal, entity.Identifier));

            IList entityView = null;

            // The directory is chosen by the view type of the last load; if _entityType matches
            // none of these, entityView stays null.
            if (_entityType == typeof(InvoiceCWView))
            {
                entityView = GetDirectory<InvoiceCWView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentWWView))
            {
                entityView = GetDirectory<InvoiceDocumentWWView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentWPView))
            {
                entityView = GetDirectory<InvoiceDocumentWPView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentPPView))
            {
                entityView = GetDirectory<InvoiceDocumentPPView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentPHCUView))
            {
                entityView = GetDirectory<InvoiceDocumentPHCUView>(conditions);
            }
            else if (_entityType == typeof(WriteOffInvoiceView))
            {
                entityView = GetDirectory<WriteOffInvoiceView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentWCView))
            {
                entityView = GetDirectory<InvoiceDocumentWCView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentPWView))
            {
                entityView = GetDirectory<InvoiceDocumentPWView>(conditions);
            }
            else if (_entityType == typeof(InventoryView))
            {
                entityView = GetDirectory<InventoryView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentSurplusView))
            {
                entityView = GetDirectory<InvoiceDocumentSurplusView>(conditions);
            }
            else if (_entityType == typeof(InputOldDrugDocumentView))
            {
                entityView = GetDirectory<InputOldDrugDocumentView>(conditions);
            }
            else if (_entityType == typeof(InvoiceDocumentWHCUView))
            {
                entityView = GetDirectory<InvoiceDocumentWHCUView>(conditions);
            }

            // Null is returned for no match and also for more than one match; for example, a
            // document that no longer passes the filters yields null.
            if (entityView == null || entityView.Count != 1)
                return null;

            return (Entity)entityView[0];
        }

        private static List<T> GetDirectory<T>(ICondition cond) where T : Directory, new()
        {
            // Calls ClearCache on Directory<T> before Get, unlike the direct Directory<T>.Get
            // calls in LoadEntityBck_DoWork.
            Directory<T>.ClearCache();
            return Directory<T>.Get(Proxy.Instance, cond);
        }
        #endregion
    }
}
