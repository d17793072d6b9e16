namespace Client
{
    partial class DrugJournalPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._documentTableGridControl = new DevExpress.XtraGrid.GridControl();
            this._warehouseDrugsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._selectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._selectedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this._countToReplaceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._organizationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._warehouseDivisionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._hcuColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._documentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoicePositionStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._positionStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._positionStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._seriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._dosageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._purchaseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._producerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._sumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._contractorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._invoiceDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._isnColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugItemStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._drugItemStateLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._drugItemStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._searchPanel = new Client.DrugItemSearchControl();
            this._journalFormCaptionLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._actionsButton = new DevExpress.XtraEditors.DropDownButton();
            this._actionsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this._actionMenuBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this._codeToolBoxText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this._nameToolBoxText = new System.Windows.Forms.ToolStripTextBox();
            this._printButton = new DevExpress.XtraEditors.SimpleButton();
            this._printStillageCardButton = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionStateLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugItemStateLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugItemStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionMenuBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(742, 417);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 15;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _documentTableGridControl
            // 
            this._documentTableGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._documentTableGridControl.DataSource = this._warehouseDrugsBindingSource;
            this._documentTableGridControl.Location = new System.Drawing.Point(3, 163);
            this._documentTableGridControl.MainView = this._gridView;
            this._documentTableGridControl.Name = "_documentTableGridControl";
            this._documentTableGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._selectedCheckEdit,
            this._positionStateLookUpEdit,
            this._drugItemStateLookUpEdit,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemTextEdit1});
            this._documentTableGridControl.Size = new System.Drawing.Size(817, 248);
            this._documentTableGridControl.TabIndex = 20;
            this._documentTableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView,
            this.gridView2});
            // 
            // _warehouseDrugsBindingSource
            // 
            this._warehouseDrugsBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.WarehouseDrugs);
            this._warehouseDrugsBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this._warehouseDrugsBindingSource_ListChanged);
            // 
            // _gridView
            // 
            this._gridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._gridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this._gridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this._gridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this._gridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._gridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(235)))), ((int)(((byte)(230)))));
            this._gridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._gridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this._gridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this._gridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this._gridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this._gridView.Appearance.Empty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._gridView.Appearance.Empty.Options.UseBackColor = true;
            this._gridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.GhostWhite;
            this._gridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._gridView.Appearance.EvenRow.Options.UseBackColor = true;
            this._gridView.Appearance.EvenRow.Options.UseForeColor = true;
            this._gridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(170)))), ((int)(((byte)(225)))));
            this._gridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._gridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this._gridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this._gridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this._gridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(80)))), ((int)(((byte)(135)))));
            this._gridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this._gridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this._gridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this._gridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this._gridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this._gridView.Appearance.FixedLine.Options.UseBackColor = true;
            this._gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this._gridView.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this._gridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this._gridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(86)))), ((int)(((byte)(156)))));
            this._gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this._gridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this._gridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this._gridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this._gridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.GroupButton.Options.UseBackColor = true;
            this._gridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this._gridView.Appearance.GroupButton.Options.UseForeColor = true;
            this._gridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this._gridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this._gridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this._gridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this._gridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this._gridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(110)))), ((int)(((byte)(165)))));
            this._gridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this._gridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this._gridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this._gridView.Appearance.GroupPanel.Options.UseFont = true;
            this._gridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this._gridView.Appearance.GroupRow.BackColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this._gridView.Appearance.GroupRow.Options.UseForeColor = true;
            this._gridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this._gridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.HorzLine.Options.UseBackColor = true;
            this._gridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this._gridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this._gridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this._gridView.Appearance.OddRow.Options.UseBackColor = true;
            this._gridView.Appearance.OddRow.Options.UseForeColor = true;
            this._gridView.Appearance.Preview.BackColor = System.Drawing.Color.White;
            this._gridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(36)))), ((int)(((byte)(106)))));
            this._gridView.Appearance.Preview.Options.UseBackColor = true;
            this._gridView.Appearance.Preview.Options.UseForeColor = true;
            this._gridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this._gridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this._gridView.Appearance.Row.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Options.UseForeColor = true;
            this._gridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this._gridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(228)))), ((int)(((byte)(220)))));
            this._gridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this._gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(46)))), ((int)(((byte)(116)))));
            this._gridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this._gridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this._gridView.Appearance.VertLine.Options.UseBackColor = true;
            this._gridView.AppearancePrint.FilterPanel.BackColor = System.Drawing.Color.White;
            this._gridView.AppearancePrint.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this._gridView.AppearancePrint.FilterPanel.Options.UseBackColor = true;
            this._gridView.AppearancePrint.FilterPanel.Options.UseForeColor = true;
            this._gridView.AppearancePrint.FooterPanel.BackColor = System.Drawing.Color.White;
            this._gridView.AppearancePrint.FooterPanel.Options.UseBackColor = true;
            this._gridView.AppearancePrint.GroupFooter.BackColor = System.Drawing.Color.White;
            this._gridView.AppearancePrint.GroupFooter.Options.UseBackColor = true;
            this._gridView.AppearancePrint.GroupRow.BackColor = System.Drawing.Color.White;
            this._gridView.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this._gridView.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.White;
            this._gridView.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this._gridView.AppearancePrint.Lines.BackColor = System.Drawing.Color.Black;
            this._gridView.AppearancePrint.Lines.Options.UseBackColor = true;
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._selectedColumn,
            this._countToReplaceColumn,
            this._organizationColumn,
            this._warehouseDivisionColumn,
            this._hcuColumn,
            this._documentNumberColumn,
            this._drugNameColumn,
            this._invoicePositionStateColumn,
            this._drugCodeColumn,
            this._countColumn,
            this._priceColumn,
            this._seriesColumn,
            this._expirationDateColumn,
            this._dosageColumn,
            this._purchaseColumn,
            this._producerColumn,
            this._sumColumn,
            this._contractorColumn,
            this._invoiceDateColumn,
            this._isnColumn,
            this._colComment,
            this._drugItemStateColumn});
            this._gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this._gridView.GridControl = this._documentTableGridControl;
            this._gridView.GroupCount = 1;
            this._gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this._gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DecimalCount", this._countColumn, "{0:n2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "gridColumn1", this._sumColumn, "{0:n2}")});
            this._gridView.Name = "_gridView";
            this._gridView.OptionsMenu.EnableColumnMenu = false;
            this._gridView.OptionsMenu.EnableFooterMenu = false;
            this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._gridView.OptionsPrint.UsePrintStyles = true;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.InvertSelection = true;
            this._gridView.OptionsView.ColumnAutoWidth = false;
            this._gridView.OptionsView.EnableAppearanceEvenRow = true;
            this._gridView.OptionsView.EnableAppearanceOddRow = true;
            this._gridView.OptionsView.ShowFooter = true;
            this._gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._drugNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this._gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this._gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // _selectedColumn
            // 
            this._selectedColumn.Caption = "Выбран";
            this._selectedColumn.ColumnEdit = this._selectedCheckEdit;
            this._selectedColumn.FieldName = "Selected";
            this._selectedColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this._selectedColumn.Name = "_selectedColumn";
            this._selectedColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this._selectedColumn.OptionsColumn.AllowIncrementalSearch = false;
            this._selectedColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._selectedColumn.OptionsColumn.AllowMove = false;
            this._selectedColumn.OptionsColumn.AllowSize = false;
            this._selectedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._selectedColumn.OptionsColumn.FixedWidth = true;
            this._selectedColumn.Visible = true;
            this._selectedColumn.VisibleIndex = 0;
            this._selectedColumn.Width = 25;
            // 
            // _selectedCheckEdit
            // 
            this._selectedCheckEdit.AutoHeight = false;
            this._selectedCheckEdit.Name = "_selectedCheckEdit";
            // 
            // _countToReplaceColumn
            // 
            this._countToReplaceColumn.Caption = "Перемещать (шт)";
            this._countToReplaceColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this._countToReplaceColumn.DisplayFormat.FormatString = "{0:n2} шт";
            this._countToReplaceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countToReplaceColumn.FieldName = "colCountToReplace";
            this._countToReplaceColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this._countToReplaceColumn.Name = "_countToReplaceColumn";
            this._countToReplaceColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._countToReplaceColumn.Visible = true;
            this._countToReplaceColumn.VisibleIndex = 1;
            this._countToReplaceColumn.Width = 117;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.EditMask = "n2";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // _organizationColumn
            // 
            this._organizationColumn.Caption = "Организация";
            this._organizationColumn.FieldName = "OrganizationName";
            this._organizationColumn.Name = "_organizationColumn";
            this._organizationColumn.OptionsColumn.ReadOnly = true;
            this._organizationColumn.Visible = true;
            this._organizationColumn.VisibleIndex = 2;
            // 
            // _warehouseDivisionColumn
            // 
            this._warehouseDivisionColumn.Caption = "Отдел склада";
            this._warehouseDivisionColumn.FieldName = "WarehouseDivisionName";
            this._warehouseDivisionColumn.Name = "_warehouseDivisionColumn";
            this._warehouseDivisionColumn.OptionsColumn.FixedWidth = true;
            this._warehouseDivisionColumn.OptionsColumn.ReadOnly = true;
            this._warehouseDivisionColumn.Visible = true;
            this._warehouseDivisionColumn.VisibleIndex = 3;
            // 
            // _hcuColumn
            // 
            this._hcuColumn.Caption = "ЛПУ";
            this._hcuColumn.FieldName = "HcuName";
            this._hcuColumn.Name = "_hcuColumn";
            this._hcuColumn.Visible = true;
            this._hcuColumn.VisibleIndex = 4;
            // 
            // _documentNumberColumn
            // 
            this._documentNumberColumn.Caption = "№ приходной накладной";
            this._documentNumberColumn.FieldName = "DocumentNumber";
            this._documentNumberColumn.Name = "_documentNumberColumn";
            this._documentNumberColumn.OptionsColumn.FixedWidth = true;
            this._documentNumberColumn.OptionsColumn.ReadOnly = true;
            this._documentNumberColumn.Visible = true;
            this._documentNumberColumn.VisibleIndex = 5;
            this._documentNumberColumn.Width = 100;
            // 
            // _drugNameColumn
            // 
            this._drugNameColumn.Caption = "Наименование";
            this._drugNameColumn.FieldName = "DrugName";
            this._drugNameColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this._drugNameColumn.Name = "_drugNameColumn";
            this._drugNameColumn.OptionsColumn.ReadOnly = true;
            this._drugNameColumn.Width = 225;
            // 
            // _invoicePositionStateColumn
            // 
            this._invoicePositionStateColumn.Caption = "Состояние ЛС";
            this._invoicePositionStateColumn.ColumnEdit = this._positionStateLookUpEdit;
            this._invoicePositionStateColumn.FieldName = "InvoicePositionState";
            this._invoicePositionStateColumn.Name = "_invoicePositionStateColumn";
            this._invoicePositionStateColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._invoicePositionStateColumn.OptionsColumn.ReadOnly = true;
            this._invoicePositionStateColumn.Visible = true;
            this._invoicePositionStateColumn.VisibleIndex = 7;
            this._invoicePositionStateColumn.Width = 100;
            // 
            // _positionStateLookUpEdit
            // 
            this._positionStateLookUpEdit.AutoHeight = false;
            this._positionStateLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._positionStateLookUpEdit.DataSource = this._positionStateBindingSource;
            this._positionStateLookUpEdit.DisplayMember = "Value";
            this._positionStateLookUpEdit.Name = "_positionStateLookUpEdit";
            this._positionStateLookUpEdit.ValueMember = "Id";
            // 
            // _positionStateBindingSource
            // 
            this._positionStateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.Ref);
            // 
            // _drugCodeColumn
            // 
            this._drugCodeColumn.Caption = "Код";
            this._drugCodeColumn.FieldName = "DrugCode";
            this._drugCodeColumn.Name = "_drugCodeColumn";
            this._drugCodeColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._drugCodeColumn.OptionsColumn.AllowSize = false;
            this._drugCodeColumn.OptionsColumn.FixedWidth = true;
            this._drugCodeColumn.OptionsColumn.ReadOnly = true;
            this._drugCodeColumn.Visible = true;
            this._drugCodeColumn.VisibleIndex = 6;
            this._drugCodeColumn.Width = 45;
            // 
            // _countColumn
            // 
            this._countColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._countColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._countColumn.Caption = "Кол-во";
            this._countColumn.DisplayFormat.FormatString = "{0:n2} шт";
            this._countColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._countColumn.FieldName = "DecimalCount";
            this._countColumn.Name = "_countColumn";
            this._countColumn.OptionsColumn.ReadOnly = true;
            this._countColumn.SummaryItem.DisplayFormat = "{0:n2} шт";
            this._countColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._countColumn.Visible = true;
            this._countColumn.VisibleIndex = 8;
            this._countColumn.Width = 100;
            // 
            // _priceColumn
            // 
            this._priceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this._priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._priceColumn.Caption = "Цена за ед.";
            this._priceColumn.DisplayFormat.FormatString = "{0:c2}";
            this._priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._priceColumn.FieldName = "Price";
            this._priceColumn.Name = "_priceColumn";
            this._priceColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this._priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this._priceColumn.OptionsColumn.FixedWidth = true;
            this._priceColumn.OptionsColumn.ReadOnly = true;
            this._priceColumn.Visible = true;
            this._priceColumn.VisibleIndex = 9;
            this._priceColumn.Width = 83;
            // 
            // _seriesColumn
            // 
            this._seriesColumn.Caption = "Серия";
            this._seriesColumn.FieldName = "Series";
            this._seriesColumn.Name = "_seriesColumn";
            this._seriesColumn.OptionsColumn.ReadOnly = true;
            this._seriesColumn.Visible = true;
            this._seriesColumn.VisibleIndex = 10;
            this._seriesColumn.Width = 77;
            // 
            // _expirationDateColumn
            // 
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.OptionsColumn.ReadOnly = true;
            this._expirationDateColumn.Visible = true;
            this._expirationDateColumn.VisibleIndex = 11;
            // 
            // _dosageColumn
            // 
            this._dosageColumn.Caption = "Дозировка";
            this._dosageColumn.FieldName = "DrugDosage";
            this._dosageColumn.Name = "_dosageColumn";
            this._dosageColumn.OptionsColumn.ReadOnly = true;
            this._dosageColumn.Visible = true;
            this._dosageColumn.VisibleIndex = 12;
            // 
            // _purchaseColumn
            // 
            this._purchaseColumn.Caption = "Закупка";
            this._purchaseColumn.FieldName = "Purchase";
            this._purchaseColumn.Name = "_purchaseColumn";
            this._purchaseColumn.OptionsColumn.ReadOnly = true;
            this._purchaseColumn.Visible = true;
            this._purchaseColumn.VisibleIndex = 13;
            // 
            // _producerColumn
            // 
            this._producerColumn.Caption = "Производитель";
            this._producerColumn.FieldName = "Producer";
            this._producerColumn.Name = "_producerColumn";
            this._producerColumn.OptionsColumn.ReadOnly = true;
            this._producerColumn.Visible = true;
            this._producerColumn.VisibleIndex = 14;
            this._producerColumn.Width = 150;
            // 
            // _sumColumn
            // 
            this._sumColumn.Caption = "Сумма";
            this._sumColumn.DisplayFormat.FormatString = "{0:c2}";
            this._sumColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this._sumColumn.FieldName = "gridColumn1";
            this._sumColumn.Name = "_sumColumn";
            this._sumColumn.OptionsColumn.ReadOnly = true;
            this._sumColumn.SummaryItem.DisplayFormat = "{0:c2}";
            this._sumColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this._sumColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this._sumColumn.Visible = true;
            this._sumColumn.VisibleIndex = 15;
            this._sumColumn.Width = 100;
            // 
            // _contractorColumn
            // 
            this._contractorColumn.Caption = "Поставщик";
            this._contractorColumn.FieldName = "Contractor";
            this._contractorColumn.Name = "_contractorColumn";
            this._contractorColumn.OptionsColumn.FixedWidth = true;
            this._contractorColumn.OptionsColumn.ReadOnly = true;
            this._contractorColumn.Visible = true;
            this._contractorColumn.VisibleIndex = 16;
            this._contractorColumn.Width = 100;
            // 
            // _invoiceDateColumn
            // 
            this._invoiceDateColumn.Caption = "Дата приходной накладной";
            this._invoiceDateColumn.FieldName = "InvoiceCreatedDate";
            this._invoiceDateColumn.Name = "_invoiceDateColumn";
            this._invoiceDateColumn.OptionsColumn.ReadOnly = true;
            this._invoiceDateColumn.Visible = true;
            this._invoiceDateColumn.VisibleIndex = 17;
            // 
            // _isnColumn
            // 
            this._isnColumn.Caption = "ISN";
            this._isnColumn.FieldName = "ISN";
            this._isnColumn.Name = "_isnColumn";
            this._isnColumn.OptionsColumn.ReadOnly = true;
            this._isnColumn.Visible = true;
            this._isnColumn.VisibleIndex = 18;
            // 
            // _colComment
            // 
            this._colComment.Caption = "Причина неоприходывания";
            this._colComment.FieldName = "Comment";
            this._colComment.Name = "_colComment";
            this._colComment.OptionsColumn.ReadOnly = true;
            this._colComment.Visible = true;
            this._colComment.VisibleIndex = 19;
            // 
            // _drugItemStateColumn
            // 
            this._drugItemStateColumn.Caption = "Тек. состояние";
            this._drugItemStateColumn.ColumnEdit = this._drugItemStateLookUpEdit;
            this._drugItemStateColumn.FieldName = "DrugItemState";
            this._drugItemStateColumn.Name = "_drugItemStateColumn";
            this._drugItemStateColumn.OptionsColumn.ReadOnly = true;
            this._drugItemStateColumn.Visible = true;
            this._drugItemStateColumn.VisibleIndex = 20;
            // 
            // _drugItemStateLookUpEdit
            // 
            this._drugItemStateLookUpEdit.AutoHeight = false;
            this._drugItemStateLookUpEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._drugItemStateLookUpEdit.DataSource = this._drugItemStateBindingSource;
            this._drugItemStateLookUpEdit.DisplayMember = "Value";
            this._drugItemStateLookUpEdit.Name = "_drugItemStateLookUpEdit";
            this._drugItemStateLookUpEdit.ShowFooter = false;
            this._drugItemStateLookUpEdit.ShowHeader = false;
            this._drugItemStateLookUpEdit.ValueMember = "Id";
            // 
            // _drugItemStateBindingSource
            // 
            this._drugItemStateBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DataSource = this._budgetBindingSource;
            this.repositoryItemLookUpEdit1.DisplayMember = "Value";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this._documentTableGridControl;
            this.gridView2.Name = "gridView2";
            // 
            // _searchPanel
            // 
            this._searchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._searchPanel.Location = new System.Drawing.Point(3, 50);
            this._searchPanel.Margin = new System.Windows.Forms.Padding(4);
            this._searchPanel.Name = "_searchPanel";
            this._searchPanel.OrganizationId = null;
            this._searchPanel.Size = new System.Drawing.Size(817, 81);
            this._searchPanel.TabIndex = 21;
            this._searchPanel.WarehouseDivisionID = null;
            this._searchPanel.SearchBegin += new Client.Controls.SearchEventHandler(this.drugItemSearchPanel1_SearchBegin);
            // 
            // _journalFormCaptionLabel
            // 
            this._journalFormCaptionLabel.AutoSize = true;
            this._journalFormCaptionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._journalFormCaptionLabel.Location = new System.Drawing.Point(41, 17);
            this._journalFormCaptionLabel.Name = "_journalFormCaptionLabel";
            this._journalFormCaptionLabel.Size = new System.Drawing.Size(117, 24);
            this._journalFormCaptionLabel.TabIndex = 23;
            this._journalFormCaptionLabel.Text = "Журнал ЛС";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Client.Properties.Resources.Журналы;
            this.pictureBox1.Location = new System.Drawing.Point(3, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // _actionsButton
            // 
            this._actionsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._actionsButton.DropDownControl = this._actionsPopupMenu;
            this._actionsButton.Location = new System.Drawing.Point(3, 417);
            this._actionsButton.LookAndFeel.SkinName = "Blue";
            this._actionsButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._actionsButton.Name = "_actionsButton";
            this._actionsButton.Size = new System.Drawing.Size(87, 23);
            this._actionsButton.TabIndex = 24;
            this._actionsButton.Text = "Действия";
            this._actionsButton.Click += new System.EventHandler(this.dropDownButton1_Click);
            // 
            // _actionsPopupMenu
            // 
            this._actionsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
            this._actionsPopupMenu.Manager = this._actionMenuBarManager;
            this._actionsPopupMenu.Name = "_actionsPopupMenu";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Возврат поставщику";
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Переместить в аптеку";
            this.barButtonItem2.DropDownEnabled = false;
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Переместить в другой отдел склада/вернуть на склад";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Списать";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Переместить в ЛПУ";
            this.barButtonItem6.Id = 6;
            this.barButtonItem6.Name = "barButtonItem6";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem6_ItemClick);
            // 
            // _actionMenuBarManager
            // 
            this._actionMenuBarManager.DockControls.Add(this.barDockControlTop);
            this._actionMenuBarManager.DockControls.Add(this.barDockControlBottom);
            this._actionMenuBarManager.DockControls.Add(this.barDockControlLeft);
            this._actionMenuBarManager.DockControls.Add(this.barDockControlRight);
            this._actionMenuBarManager.Form = this;
            this._actionMenuBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem5,
            this.barButtonItem4,
            this.barButtonItem6,
            this.barButtonItem7});
            this._actionMenuBarManager.MaxItemId = 8;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "barButtonItem4";
            this.barButtonItem4.Id = 5;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bindingNavigator1.AutoSize = false;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this._codeToolBoxText,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this._nameToolBoxText});
            this.bindingNavigator1.Location = new System.Drawing.Point(3, 138);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(814, 25);
            this.bindingNavigator1.TabIndex = 25;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(27, 22);
            this.toolStripLabel2.Text = "Код";
            // 
            // _codeToolBoxText
            // 
            this._codeToolBoxText.Name = "_codeToolBoxText";
            this._codeToolBoxText.Size = new System.Drawing.Size(60, 25);
            this._codeToolBoxText.TextChanged += new System.EventHandler(this._codeToolBoxText_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(80, 22);
            this.toolStripLabel1.Text = "Наименование";
            // 
            // _nameToolBoxText
            // 
            this._nameToolBoxText.Name = "_nameToolBoxText";
            this._nameToolBoxText.Size = new System.Drawing.Size(200, 25);
            this._nameToolBoxText.TextChanged += new System.EventHandler(this._nameToolBoxText_TextChanged);
            // 
            // _printButton
            // 
            this._printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printButton.Location = new System.Drawing.Point(661, 417);
            this._printButton.LookAndFeel.SkinName = "Blue";
            this._printButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printButton.Name = "_printButton";
            this._printButton.Size = new System.Drawing.Size(75, 23);
            this._printButton.TabIndex = 26;
            this._printButton.Text = "Печать";
            this._printButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // _printStillageCardButton
            // 
            this._printStillageCardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._printStillageCardButton.Location = new System.Drawing.Point(485, 417);
            this._printStillageCardButton.LookAndFeel.SkinName = "Blue";
            this._printStillageCardButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._printStillageCardButton.Name = "_printStillageCardButton";
            this._printStillageCardButton.Size = new System.Drawing.Size(170, 23);
            this._printStillageCardButton.TabIndex = 27;
            this._printStillageCardButton.Text = "Печать стеллажной карточки";
            this._printStillageCardButton.Click += new System.EventHandler(this._printStillageCardButton_Click);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Изменить ЛПУ назначения";
            this.barButtonItem7.Id = 7;
            this.barButtonItem7.Name = "barButtonItem7";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem7_ItemClick);
            // 
            // DrugJournalPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._printStillageCardButton);
            this.Controls.Add(this._printButton);
            this.Controls.Add(this.bindingNavigator1);
            this.Controls.Add(this._actionsButton);
            this.Controls.Add(this._journalFormCaptionLabel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._searchPanel);
            this.Controls.Add(this._documentTableGridControl);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DrugJournalPanel";
            this.Size = new System.Drawing.Size(820, 443);
            ((System.ComponentModel.ISupportInitialize)(this._documentTableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._warehouseDrugsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionStateLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._positionStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugItemStateLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._drugItemStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionMenuBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.GridControl _documentTableGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DrugItemSearchControl _searchPanel;
        private System.Windows.Forms.Label _journalFormCaptionLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.BindingSource _warehouseDrugsBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _drugCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _drugNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _invoicePositionStateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _priceColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _seriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _documentNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _selectedColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit _selectedCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _positionStateLookUpEdit;
        private System.Windows.Forms.BindingSource _positionStateBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn _countColumn;
        private DevExpress.XtraEditors.DropDownButton _actionsButton;
        private DevExpress.XtraBars.PopupMenu _actionsPopupMenu;
        private DevExpress.XtraBars.BarManager _actionMenuBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn _drugItemStateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _drugItemStateLookUpEdit;
        private System.Windows.Forms.BindingSource _drugItemStateBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox _codeToolBoxText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox _nameToolBoxText;
        private DevExpress.XtraGrid.Columns.GridColumn _sumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _invoiceDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _producerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _contractorColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _isnColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _colComment;
        private DevExpress.XtraGrid.Columns.GridColumn _countToReplaceColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraGrid.Columns.GridColumn _purchaseColumn;
        private DevExpress.XtraEditors.SimpleButton _printButton;
        private DevExpress.XtraEditors.SimpleButton _printStillageCardButton;
        private DevExpress.XtraGrid.Columns.GridColumn _organizationColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _warehouseDivisionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _dosageColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _hcuColumn;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
    }
}
