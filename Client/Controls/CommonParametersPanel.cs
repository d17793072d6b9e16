/*
 * A user control that gathers common report parameters into one ReportParameters object: a single
 * date or a period, an organization, a budget, warehouse divisions, and extra filters from a
 * dialog. Each editor's EditValueChanged handler writes its value straight into the shared
 * _reportParameters, so the object stays current while the user edits. Callers supply the lists by
 * assigning the BindingSource properties, and the drug, producer and purchase-period sources are
 * passed on to the ReportFilterWindow. Choosing a budget rebuilds the division items and then
 * reruns the division handler, so the selected division Ids follow the budget. The filter button
 * shows the dialog and replaces Filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Warehouse;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions;
using DevExpress.XtraEditors;

namespace Client.Controls
{
    public class CommonParametersPanel : UserControl
    {
        #region Поля

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LookUpEdit _organizationLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.SimpleButton _filterButton;
        private DevExpress.XtraEditors.CheckedComboBoxEdit _warehouseDivisionComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label1;
        private MaskDateEdit _reportDate;
        private MaskDateEdit _reportEndDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource _organizationBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingSource _warehouseDivisionBindingSource;

        /// <summary>
        /// Created once with the panel and reused on every click of the filter button; the drug,
        /// producer and purchase-period sources are forwarded to it.
        /// </summary>
        private ReportFilterWindow _rfw = new ReportFilterWindow();

        /// <summary>
        /// The single instance handed out by the ReportParameters property; the handlers change it
        /// in place.
        /// </summary>
        private ReportParameters _reportParameters = new ReportParameters();

        /// <summary>
        /// True when only the start date is shown; changed only through OneDate.
        /// </summary>
        private bool _oneDate;

        #endregion

        /// <summary>
        /// components owns the binding sources created in InitializeComponent; sources assigned
        /// later through the properties are not added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Event handlers are wired here, so any later EditValue assignment, including the one in
        /// the constructor, already updates _reportParameters. The date mask accepts day/month/year
        /// with a two- or four-digit year, for example 21/07/2008 or 21/07/08.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._organizationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new System.Windows.Forms.Label();
            this._filterButton = new DevExpress.XtraEditors.SimpleButton();
            this._warehouseDivisionComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._reportEndDate = new MaskDateEdit();
            this._reportDate = new MaskDateEdit();
            this._warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _organizationLookUpEdit
            // 
            this._organizationLookUpEdit.Location = new System.Drawing.Point(94, 35);
            this._organizationLookUpEdit.Name = "_organizationLookUpEdit";
            this._organizationLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._organizationLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._organizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._organizationLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._organizationLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._organizationLookUpEdit.Properties.DisplayMember = "FullName";
            this._organizationLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._organizationLookUpEdit.Properties.NullText = "";
            this._organizationLookUpEdit.Properties.ShowFooter = false;
            this._organizationLookUpEdit.Properties.ShowHeader = false;
            this._organizationLookUpEdit.Properties.ValueMember = "Id";
            this._organizationLookUpEdit.Size = new System.Drawing.Size(286, 20);
            this._organizationLookUpEdit.TabIndex = 58;
            this._organizationLookUpEdit.EditValueChanged += new System.EventHandler(this._organizationLookUpEdit_EditValueChanged);
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(94, 61);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(286, 20);
            this._budgetLookUpEdit.TabIndex = 57;
            this._budgetLookUpEdit.EditValueChanged += new System.EventHandler(this._budgetLookUpEdit_EditValueChanged);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(22, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 55;
            this.labelControl2.Text = "Организация";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(41, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 59;
            this.label9.Text = "Бюджет";
            // 
            // _filterButton
            // 
            this._filterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._filterButton.Location = new System.Drawing.Point(94, 118);
            this._filterButton.LookAndFeel.SkinName = "Blue";
            this._filterButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._filterButton.Name = "_filterButton";
            this._filterButton.Size = new System.Drawing.Size(75, 23);
            this._filterButton.TabIndex = 60;
            this._filterButton.Text = "Фильтры";
            this._filterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // _warehouseDivisionComboBoxEdit
            // 
            this._warehouseDivisionComboBoxEdit.Location = new System.Drawing.Point(94, 87);
            this._warehouseDivisionComboBoxEdit.Name = "_warehouseDivisionComboBoxEdit";
            this._warehouseDivisionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._warehouseDivisionComboBoxEdit.Properties.SelectAllItemCaption = "(Выбрать все...)";
            this._warehouseDivisionComboBoxEdit.Properties.ShowPopupCloseButton = false;
            this._warehouseDivisionComboBoxEdit.Size = new System.Drawing.Size(286, 20);
            this._warehouseDivisionComboBoxEdit.TabIndex = 61;
            this._warehouseDivisionComboBoxEdit.EditValueChanged += new System.EventHandler(this._warehouseDivisionComboBoxEdit_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(8, 90);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(80, 13);
            this.labelControl1.TabIndex = 62;
            this.labelControl1.Text = "Отделы склада";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "Период";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "-";
            // 
            // _reportEndDate
            // 
            this._reportEndDate.EditValue = new System.DateTime(2008, 7, 21, 18, 19, 9, 0);
            this._reportEndDate.EnterMoveNextControl = true;
            this._reportEndDate.Location = new System.Drawing.Point(216, 9);
            this._reportEndDate.Name = "_reportEndDate";
            this._reportEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._reportEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._reportEndDate.Properties.Mask.BeepOnError = true;
            this._reportEndDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._reportEndDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._reportEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._reportEndDate.Size = new System.Drawing.Size(100, 20);
            this._reportEndDate.TabIndex = 63;
            this._reportEndDate.EditValueChanged += new System.EventHandler(this._reportEndDate_EditValueChanged);
            // 
            // _reportDate
            // 
            this._reportDate.EditValue = new System.DateTime(2008, 7, 21, 18, 19, 9, 0);
            this._reportDate.EnterMoveNextControl = true;
            this._reportDate.Location = new System.Drawing.Point(94, 9);
            this._reportDate.Name = "_reportDate";
            this._reportDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._reportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._reportDate.Properties.Mask.BeepOnError = true;
            this._reportDate.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
            this._reportDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._reportDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._reportDate.Size = new System.Drawing.Size(100, 20);
            this._reportDate.TabIndex = 63;
            this._reportDate.EditValueChanged += new System.EventHandler(this._reportDate_EditValueChanged);
            // 
            // _warehouseDivisionBindingSource
            // 
            this._warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Warehouse.WarehouseDivision);
            // 
            // CommonParametersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._reportEndDate);
            this.Controls.Add(this._reportDate);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._warehouseDivisionComboBoxEdit);
            this.Controls.Add(this._filterButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._organizationLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this.labelControl2);
            this.Name = "CommonParametersPanel";
            this.Size = new System.Drawing.Size(395, 152);
            ((System.ComponentModel.ISupportInitialize)(this._organizationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._reportDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDivisionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public CommonParametersPanel()
        {
            // Must run first, because it creates the editors and attaches the handlers that the
            // next two assignments trigger.
            InitializeComponent();
            // The designer leaves a fixed date in both editors, so they are cleared here; this
            // fires the change handlers and leaves StartDate and EndDate null.
            _reportDate.EditValue = null;
            _reportEndDate.EditValue = null;
        }

        public void SetAccess(List<ActionCode> userActions)
        {
            // With OrganizationSelect the editor is editable but its text box is hidden, so a
            // value can only be picked from the list. Otherwise it is read-only.
            if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                // The check reads the actions of User.Instance.
                _organizationLookUpEdit.Properties.ReadOnly = false;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            }
            else
            {
                _organizationLookUpEdit.Properties.ReadOnly = true;
                _organizationLookUpEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            }
        }

        #region Объявления

        #region Данные

        /// <summary>
        /// The combo box is not bound to this source. Its items are copied by name in the
        /// ListChanged handler, so they refresh only when the assigned source raises ListChanged.
        /// </summary>
        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
            // The ListChanged handler is added on every assignment.
            set 
            {
                _warehouseDivisionBindingSource = value;
                _warehouseDivisionBindingSource.ListChanged += new ListChangedEventHandler(_warehouseDivisionBindingSource_ListChanged);
            }
        }
        
        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
            set
            {
                // The editor holds a reference to the previous source, so it is rebound here.
                _organizationBindingSource = value;
                _organizationLookUpEdit.Properties.DataSource = _organizationBindingSource;
                
            }
        }
        
        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
            set
            {
                _budgetBindingSource = value;
                _budgetLookUpEdit.Properties.DataSource = _budgetBindingSource;
            }
        }
        
        /// <summary>
        /// These three sources are only forwarded to the filter window; the panel itself never
        /// reads their contents.
        /// </summary>
        public BindingSource DrugBindingSource
        {
            get { return _rfw.DrugBindingSource; }
            set { _rfw.DrugBindingSource = value; }
        }
        
        public BindingSource ProducerBindingSource
        {
            get { return _rfw.ProducerBindingSource; }
            set { _rfw.ProducerBindingSource = value; }
        }

        public BindingSource PurchasePeriodBindingSource
        {
            get { return _rfw.PurchasePeriodBindingSource; }
            set { _rfw.PurchasePeriodBindingSource = value; }
        }

        #endregion

        public bool OneDate
        {
            get { return _oneDate; }
            set 
            {
                _oneDate = value;
                // One-date mode starts on today and hides the end date. EndDate in
                // ReportParameters keeps whatever value it had.
                if (value)
                {
                    label1.Text = "Дата";
                    _reportDate.EditValue = DateTime.Today;
                }
                else
                {
                    label1.Text = "Период";
                    _reportDate.EditValue = null;
                }
                // The EditValue assignment above fires _reportDate_EditValueChanged, so StartDate
                // becomes today in one-date mode and null otherwise.
                label2.Visible = !_oneDate;
                _reportEndDate.Visible = !_oneDate;
            }
        }

        public Guid DefaultOrganizationId
        {
            // Assigning fires the organization handler, which stores this Id together with the
            // text the editor shows for it.
            set { _organizationLookUpEdit.EditValue = value; }
        }

        public byte DefaultBudget
        {
            // Taking a byte keeps the unboxing in the budget handler valid. Assigning also
            // refilters the division items and resets the division selection.
            set { _budgetLookUpEdit.EditValue = value; }
        }

        #endregion

        /// <summary>
        /// Items are the division names taken from DataSource only when it is a
        /// List&lt;WarehouseDivision&gt;. Once a budget is selected, the items are filtered by it.
        /// </summary>
        private void _warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            _warehouseDivisionComboBoxEdit.Properties.Items.Clear();
            List<WarehouseDivision> warehouseDivisionList = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            if (warehouseDivisionList != null)
            {
                foreach (WarehouseDivision wd in warehouseDivisionList)
                {
                    _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);
                }
            }
            // With a budget already chosen, the budget handler rebuilds the items again with its
            // filter, replacing the unfiltered list just added. Otherwise the selection is
            // recomputed from the freshly added, unchecked items, which leaves
            // WarehouseDivisionList empty.
            if (_reportParameters.Budget != null)
                _budgetLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            else
                _warehouseDivisionComboBoxEdit_EditValueChanged(null, EventArgs.Empty);
        }

        private void FilterButton_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked. Filters is rebuilt from the window's current
            // values each time it closes.
            _rfw.ShowDialog();
            Filters filters = new Filters();
            filters.PurchaseYear = _rfw.PurchaseYear;
            filters.PurchasePeriod = _rfw.PurchasePeriod;
            filters.DrugList = _rfw.DrugFilter;
            filters.ProducerList = _rfw.ProducerFilter;
            // A new Filters object replaces the old one, so a reference to the previous Filters
            // taken earlier does not see these values.
            _reportParameters.Filters = filters;
        }

        /// <summary>
        /// The same instance is returned every time, and the change handlers keep it up to date, so
        /// callers see later edits.
        /// </summary>
        public ReportParameters ReportParameters
        {
            get { return _reportParameters; }
        }

        private void _reportDate_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue must be a DateTime or null, or the cast throws.
            _reportParameters.StartDate = (DateTime?)_reportDate.EditValue;
        }

        private void _reportEndDate_EditValueChanged(object sender, EventArgs e)
        {
            // The same cast rule as for StartDate applies; the end date editor is hidden in
            // one-date mode but still updates EndDate when its value changes.
            _reportParameters.EndDate = (DateTime?)_reportEndDate.EditValue;
        }

        private void _organizationLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue holds the selected row's Id, which is the ValueMember, and Text holds its
            // FullName. The unboxing needs a Guid or null.
            _reportParameters.OrganizationId = (Guid?)_organizationLookUpEdit.EditValue;
            _reportParameters.OrganizationDisplyText = _organizationLookUpEdit.Text;
        }

        /// <summary>
        /// Checked items are mapped back to divisions by name, so every division sharing a checked
        /// name contributes its Id. For example, two checked names matching three divisions give
        /// three Ids.
        /// </summary>
        private void _warehouseDivisionComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The items hold only division names, so the divisions are found again by comparing
            // each checked item's Value text with Name.
            List<WarehouseDivision> warehouseDivisionList = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            List<object> warehouseDivisionSelectedList = new List<object>();
            for (int i=0; i < _warehouseDivisionComboBoxEdit.Properties.Items.Count; i++)
            {
                if (_warehouseDivisionComboBoxEdit.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    foreach (WarehouseDivision wd in warehouseDivisionList)
                    {
                        if (wd.Name == _warehouseDivisionComboBoxEdit.Properties.Items[i].Value.ToString())
                        {
                            warehouseDivisionSelectedList.Add(wd.Id);
                        }
                    }
                }
            }
            // A new list is assigned on every change; with nothing checked it is empty rather than
            // null.
            _reportParameters.WarehouseDivisionList = warehouseDivisionSelectedList;
            _reportParameters.WarehouseDivisionDisplayText  = _warehouseDivisionComboBoxEdit.Text;
        }

        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue must hold a boxed byte or be null; a boxed int would make this unboxing
            // throw. DefaultBudget sets a byte for this reason.
            _reportParameters.Budget = (byte?)_budgetLookUpEdit.EditValue;
            // The display text is captured together with the value so that a report can show the
            // chosen name next to the stored byte.
            _reportParameters.BudgetDisplyText  = _budgetLookUpEdit.Text;

            // Budget must already be stored above, because the filter below reads it from
            // _reportParameters.
            _warehouseDivisionComboBoxEdit.Properties.Items.Clear();
            List<WarehouseDivision> warehouseDivisionList = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            if (warehouseDivisionList != null)
            {
                // MBFZ and All offer every division. Any other budget offers only divisions of
                // that group or of the All group. A null budget matches neither, so only All-group
                // divisions are offered.
                if (_reportParameters.Budget == (byte)Budget.NotSet || _reportParameters.Budget == (byte)Budget.All)
                {
                    warehouseDivisionList.ForEach(wd => _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name));                    
                }
                else
                {
                    warehouseDivisionList.ForEach(wd =>
                    {
                        // A division matches when its WarehouseGroup equals the budget byte. For
                        // example, budget 3 keeps the divisions of group 3 plus those of
                        // InvoiceWarehouseGroup and drops all others.
                        if (wd.WarehouseGroup == _reportParameters.Budget || wd.WarehouseGroup == (byte)WarehouseGroup.InvoiceWarehouseGroup)
                        {
                            _warehouseDivisionComboBoxEdit.Properties.Items.Add(wd.Name);
                        }
                    });
                }
            }
            // Clearing the items drops every check, so the selection is recomputed here; otherwise
            // WarehouseDivisionList would keep Ids that are no longer offered.
            _warehouseDivisionComboBoxEdit_EditValueChanged(null, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Filters starts as an empty instance, so it is not null before the filter dialog is used.
    /// WarehouseDivisionList stays null until the divisions load or a division or budget changes.
    /// </summary>
    public class ReportParameters
    {
        /// <summary>
        /// Null until a date editor sets it. In one-date mode only StartDate follows the visible
        /// editor.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public Guid? OrganizationId { get; set; }

        /// <summary>
        /// Holds the boxed Id values of the checked divisions, collected in item order.
        /// </summary>
        public List<object> WarehouseDivisionList { get; set; }

        public byte? Budget { get; set; }

        public Filters Filters
        {
            get { return _filters; }
            set { _filters = value; }
        }

        /// <summary>
        /// Texts copied from the editors at change time, kept beside the Ids for display.
        /// </summary>
        public string OrganizationDisplyText { get; set; }

        public string BudgetDisplyText { get; set; }

        public string WarehouseDivisionDisplayText { get; set; }

        private Filters _filters = new Filters();
    }
}
