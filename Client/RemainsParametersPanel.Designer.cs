namespace Client
{
    partial class RemainsParametersPanel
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
            Client.Controls.MyListBoxItem incomeSumItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem incomeCountItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem outcomeSumItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem outcomeCountItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem beginRemainsSumItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem beginRemainsCountItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem endRemainsSumItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem endRemainsCountItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem organizationItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem warehouseDivisionItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem contractorItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem mnnItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem trnItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem drugCodeItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem drugItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem docDateItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem documentItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem senderItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem addresseeItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem priceItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem seriesItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem expiryDateItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem manufacturerItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem invoiceItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem documentKindItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem purchaseItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem purchasePeriodItem = new Client.Controls.MyListBoxItem();
            Client.Controls.MyListBoxItem lpuItem = new Client.Controls.MyListBoxItem();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new System.Windows.Forms.Label();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._radioGroupGrouping = new DevExpress.XtraEditors.RadioGroup();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._purchaseYearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this._documentTypeSelector = new Client.Controls.DocumentTypeSelector();
            this._totalsListBox = new Client.Controls.OrderedCheckedListBox();
            this._fieldsListBox = new Client.Controls.OrderedCheckedListBox();
            this._pharmGroupControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._drugControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._trnControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._contractorControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._warehouseDivisionControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._mnnControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._organizationControl = new Client.Controls.MultiSelector.MultiSelectorControl();
            this._periodIntervalDateTime = new Client.Controls.IntervalDateTime();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseYearTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(31, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 54;
            this.labelControl3.Text = "Дата";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 54;
            this.labelControl1.Text = "Организация";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(28, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 13);
            this.labelControl2.TabIndex = 54;
            this.labelControl2.Text = "Отделы";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(12, 90);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(57, 13);
            this.labelControl4.TabIndex = 54;
            this.labelControl4.Text = "Поставщик";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 61;
            this.label9.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(75, 113);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(292, 20);
            this._budgetLookUpEdit.TabIndex = 4;
            this._budgetLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BudgetLookUpEdit_ButtonClick);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(429, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 54;
            this.labelControl5.Text = "МНН";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(432, 64);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(19, 13);
            this.labelControl6.TabIndex = 54;
            this.labelControl6.Text = "ТРН";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(437, 90);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(14, 13);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = "ЛС";
            // 
            // _periodLookUpEdit
            // 
            this._periodLookUpEdit.Location = new System.Drawing.Point(623, 141);
            this._periodLookUpEdit.Name = "_periodLookUpEdit";
            this._periodLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._periodLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._periodLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._periodLookUpEdit.Properties.DisplayMember = "Value";
            this._periodLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._periodLookUpEdit.Properties.NullText = "";
            this._periodLookUpEdit.Properties.ShowFooter = false;
            this._periodLookUpEdit.Properties.ShowHeader = false;
            this._periodLookUpEdit.Properties.ValueMember = "Id";
            this._periodLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PeriodLookUpEdit_Properties_ButtonClick);
            this._periodLookUpEdit.Size = new System.Drawing.Size(126, 20);
            this._periodLookUpEdit.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(572, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Период";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Колонки";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "Итоги";
            // 
            // _radioGroupGrouping
            // 
            this._radioGroupGrouping.Location = new System.Drawing.Point(453, 197);
            this._radioGroupGrouping.Name = "_radioGroupGrouping";
            this._radioGroupGrouping.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._radioGroupGrouping.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this._radioGroupGrouping.Properties.Appearance.Options.UseBackColor = true;
            this._radioGroupGrouping.Properties.Appearance.Options.UseForeColor = true;
            this._radioGroupGrouping.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._radioGroupGrouping.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Лекарственные средства"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Серии"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Поставщики"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Получатели"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Документы"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Без группировки (группировка вручную)")});
            this._radioGroupGrouping.Size = new System.Drawing.Size(246, 109);
            this._radioGroupGrouping.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(451, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "Группировка";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(446, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(259, 132);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            // 
            // _purchaseYearTextEdit
            // 
            this._purchaseYearTextEdit.Location = new System.Drawing.Point(505, 141);
            this._purchaseYearTextEdit.Name = "_purchaseYearTextEdit";
            this._purchaseYearTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._purchaseYearTextEdit.Properties.DisplayFormat.FormatString = "yyyy";
            this._purchaseYearTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._purchaseYearTextEdit.Properties.Mask.EditMask = "yyyy";
            this._purchaseYearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this._purchaseYearTextEdit.Size = new System.Drawing.Size(61, 20);
            this._purchaseYearTextEdit.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(426, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 67;
            this.label5.Text = "Закупка: Год";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 68;
            this.label6.Text = "Документ";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(383, 116);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(68, 13);
            this.labelControl8.TabIndex = 54;
            this.labelControl8.Text = "Фарм. группа";
            // 
            // _documentTypeSelector
            // 
            this._documentTypeSelector.Location = new System.Drawing.Point(72, 137);
            this._documentTypeSelector.Name = "_documentTypeSelector";
            this._documentTypeSelector.Size = new System.Drawing.Size(295, 26);
            this._documentTypeSelector.TabIndex = 69;
            // 
            // _totalsListBox
            // 
            incomeSumItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            incomeSumItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            incomeSumItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.InputSumPrice;
            incomeSumItem.Value = "Приход (сумма)";
            incomeCountItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            incomeCountItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            incomeCountItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.InputCount;
            incomeCountItem.Value = "Приход (кол-во)";
            outcomeSumItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            outcomeSumItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            outcomeSumItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.OutputSumPrice;
            outcomeSumItem.Value = "Расход (сумма)";
            outcomeCountItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            outcomeCountItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            outcomeCountItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.OutputCount;
            outcomeCountItem.Value = "Расход (кол-во)";
            beginRemainsSumItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            beginRemainsSumItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            beginRemainsSumItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.StartSumPrice;
            beginRemainsSumItem.Value = "Нач. остаток (сумма)";
            beginRemainsCountItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            beginRemainsCountItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            beginRemainsCountItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.StartCount;
            beginRemainsCountItem.Value = "Нач. остаток (кол-во)";
            endRemainsSumItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            endRemainsSumItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            endRemainsSumItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.FinishSumPrice;
            endRemainsSumItem.Value = "Кон. остаток (сумма)";
            endRemainsCountItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            endRemainsCountItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.None;
            endRemainsCountItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.FinishCount;
            endRemainsCountItem.Value = "Кон. остаток (кол-во)";
            this._totalsListBox.Items.Add(incomeSumItem);
            this._totalsListBox.Items.Add(incomeCountItem);
            this._totalsListBox.Items.Add(outcomeSumItem);
            this._totalsListBox.Items.Add(outcomeCountItem);
            this._totalsListBox.Items.Add(beginRemainsSumItem);
            this._totalsListBox.Items.Add(beginRemainsCountItem);
            this._totalsListBox.Items.Add(endRemainsSumItem);
            this._totalsListBox.Items.Add(endRemainsCountItem);
            this._totalsListBox.Location = new System.Drawing.Point(227, 186);
            this._totalsListBox.Name = "_totalsListBox";
            this._totalsListBox.Size = new System.Drawing.Size(190, 120);
            this._totalsListBox.TabIndex = 11;
            // 
            // _fieldsListBox
            // 
            organizationItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            organizationItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.Organization;
            organizationItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            organizationItem.Value = "Организация";
            warehouseDivisionItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            warehouseDivisionItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.WarehouseDivision;
            warehouseDivisionItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            warehouseDivisionItem.Value = "Отдел";
            contractorItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            contractorItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.Contractor;
            contractorItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            contractorItem.Value = "Поставщик";
            mnnItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            mnnItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DrugMnn;
            mnnItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            mnnItem.Value = "МНН";
            trnItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            trnItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DrugTrn;
            trnItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            trnItem.Value = "ТРН";
            drugCodeItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            drugCodeItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DrugCode;
            drugCodeItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            drugCodeItem.Value = "Код ЛС";
            drugItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            drugItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.Drug;
            drugItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            drugItem.Value = "Товар";
            docDateItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            docDateItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DocumentDate;
            docDateItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            docDateItem.Value = "Дата документа";
            documentItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            documentItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DocumentText;
            documentItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            documentItem.Value = "Документ";
            senderItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            senderItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.SourceOrganization;
            senderItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            senderItem.Value = "Отправитель";
            addresseeItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            addresseeItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DestinationOrganization;
            addresseeItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            addresseeItem.Value = "Получатель";
            priceItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            priceItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.Price;
            priceItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            priceItem.Value = "Цена";
            seriesItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            seriesItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DrugSeries;
            seriesItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            seriesItem.Value = "Серия";
            expiryDateItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            expiryDateItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.ExpDate;
            expiryDateItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            expiryDateItem.Value = "Срок годности";
            manufacturerItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            manufacturerItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.Producer;
            manufacturerItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            manufacturerItem.Value = "Производитель";
            invoiceItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            invoiceItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.InputDocNum;
            invoiceItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            invoiceItem.Value = "Счет-фактура";
            documentKindItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            documentKindItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.DocumentType;
            documentKindItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            documentKindItem.Value = "Вид документа";
            purchaseItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            purchaseItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.PurchaseYear;
            purchaseItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            purchaseItem.Value = "Закупка";
            purchasePeriodItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            purchasePeriodItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.PurchasePeriod;
            purchasePeriodItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            purchasePeriodItem.Value = "Период закупки";
            lpuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            lpuItem.CustomReportGrouping = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportGrouping.HCU;
            lpuItem.ReportTotal = GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.CustomReportTotals.None;
            lpuItem.Value = "ЛПУ";
            this._fieldsListBox.Items.Add(organizationItem);
            this._fieldsListBox.Items.Add(warehouseDivisionItem);
            this._fieldsListBox.Items.Add(contractorItem);
            this._fieldsListBox.Items.Add(mnnItem);
            this._fieldsListBox.Items.Add(trnItem);
            this._fieldsListBox.Items.Add(drugCodeItem);
            this._fieldsListBox.Items.Add(drugItem);
            this._fieldsListBox.Items.Add(docDateItem);
            this._fieldsListBox.Items.Add(documentItem);
            this._fieldsListBox.Items.Add(senderItem);
            this._fieldsListBox.Items.Add(addresseeItem);
            this._fieldsListBox.Items.Add(priceItem);
            this._fieldsListBox.Items.Add(seriesItem);
            this._fieldsListBox.Items.Add(expiryDateItem);
            this._fieldsListBox.Items.Add(manufacturerItem);
            this._fieldsListBox.Items.Add(invoiceItem);
            this._fieldsListBox.Items.Add(documentKindItem);
            this._fieldsListBox.Items.Add(purchaseItem);
            this._fieldsListBox.Items.Add(purchasePeriodItem);
            this._fieldsListBox.Items.Add(lpuItem);
            this._fieldsListBox.Location = new System.Drawing.Point(14, 186);
            this._fieldsListBox.Name = "_fieldsListBox";
            this._fieldsListBox.Size = new System.Drawing.Size(190, 120);
            this._fieldsListBox.TabIndex = 10;
            // 
            // _pharmGroupControl
            // 
            this._pharmGroupControl.Location = new System.Drawing.Point(457, 113);
            this._pharmGroupControl.Name = "_pharmGroupControl";
            this._pharmGroupControl.Size = new System.Drawing.Size(292, 20);
            this._pharmGroupControl.TabIndex = 7;
            this._pharmGroupControl.ValueFieldName = "Name";
            // 
            // _drugControl
            // 
            this._drugControl.Location = new System.Drawing.Point(457, 87);
            this._drugControl.Name = "_drugControl";
            this._drugControl.Size = new System.Drawing.Size(292, 20);
            this._drugControl.TabIndex = 7;
            this._drugControl.ValueFieldName = "Name";
            // 
            // _trnControl
            // 
            this._trnControl.Location = new System.Drawing.Point(457, 61);
            this._trnControl.Name = "_trnControl";
            this._trnControl.Size = new System.Drawing.Size(292, 20);
            this._trnControl.TabIndex = 6;
            this._trnControl.ValueFieldName = "Name";
            // 
            // _contractorControl
            // 
            this._contractorControl.Location = new System.Drawing.Point(75, 87);
            this._contractorControl.Name = "_contractorControl";
            this._contractorControl.Size = new System.Drawing.Size(292, 20);
            this._contractorControl.TabIndex = 3;
            this._contractorControl.ValueFieldName = "FullName";
            // 
            // _warehouseDivisionControl
            // 
            this._warehouseDivisionControl.Location = new System.Drawing.Point(75, 61);
            this._warehouseDivisionControl.Name = "_warehouseDivisionControl";
            this._warehouseDivisionControl.Size = new System.Drawing.Size(292, 20);
            this._warehouseDivisionControl.TabIndex = 2;
            this._warehouseDivisionControl.ValueFieldName = "Name";
            // 
            // _mnnControl
            // 
            this._mnnControl.Location = new System.Drawing.Point(457, 35);
            this._mnnControl.Name = "_mnnControl";
            this._mnnControl.Size = new System.Drawing.Size(292, 20);
            this._mnnControl.TabIndex = 5;
            this._mnnControl.ValueFieldName = "Name";
            // 
            // _organizationControl
            // 
            this._organizationControl.Location = new System.Drawing.Point(75, 35);
            this._organizationControl.Name = "_organizationControl";
            this._organizationControl.Size = new System.Drawing.Size(292, 20);
            this._organizationControl.TabIndex = 1;
            this._organizationControl.ValueFieldName = "FullName";
            // 
            // _periodIntervalDateTime
            // 
            this._periodIntervalDateTime.Date = null;
            this._periodIntervalDateTime.EndDate = null;
            this._periodIntervalDateTime.FixedState = false;
            this._periodIntervalDateTime.IsInterval = true;
            this._periodIntervalDateTime.Location = new System.Drawing.Point(72, 3);
            this._periodIntervalDateTime.Name = "_periodIntervalDateTime";
            this._periodIntervalDateTime.Size = new System.Drawing.Size(292, 26);
            this._periodIntervalDateTime.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(11, 324);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(390, 16);
            this.label7.TabIndex = 72;
            this.label7.Text = "Внимание! Данные актуальны на предыдущий день.";
            // 
            // RemainsParametersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this._documentTypeSelector);
            this.Controls.Add(this.label6);
            this.Controls.Add(this._purchaseYearTextEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._radioGroupGrouping);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._totalsListBox);
            this.Controls.Add(this._fieldsListBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._periodLookUpEdit);
            this.Controls.Add(this._pharmGroupControl);
            this.Controls.Add(this._drugControl);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._trnControl);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this._contractorControl);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this._warehouseDivisionControl);
            this.Controls.Add(this._mnnControl);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this._organizationControl);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this._periodIntervalDateTime);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl3);
            this.Name = "RemainsParametersPanel";
            this.Size = new System.Drawing.Size(764, 353);
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radioGroupGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseYearTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Client.Controls.IntervalDateTime _periodIntervalDateTime;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Client.Controls.MultiSelector.MultiSelectorControl _organizationControl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Client.Controls.MultiSelector.MultiSelectorControl _warehouseDivisionControl;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Client.Controls.MultiSelector.MultiSelectorControl _contractorControl;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Client.Controls.MultiSelector.MultiSelectorControl _mnnControl;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Client.Controls.MultiSelector.MultiSelectorControl _trnControl;
        private Client.Controls.MultiSelector.MultiSelectorControl _drugControl;
        private DevExpress.XtraEditors.LookUpEdit _periodLookUpEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Client.Controls.OrderedCheckedListBox _totalsListBox;
        private DevExpress.XtraEditors.RadioGroup _radioGroupGrouping;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.TextEdit _purchaseYearTextEdit;
        private System.Windows.Forms.Label label5;
        private Client.Controls.DocumentTypeSelector _documentTypeSelector;
        private System.Windows.Forms.Label label6;
        private Client.Controls.OrderedCheckedListBox _fieldsListBox;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Client.Controls.MultiSelector.MultiSelectorControl _pharmGroupControl;
        private System.Windows.Forms.Label label7;
    }
}
