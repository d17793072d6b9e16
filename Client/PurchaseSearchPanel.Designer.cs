namespace Client
{
    partial class PurchaseSearchPanel
    {
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
	    if (disposing && (components != null)) {
		components.Dispose();
	    }
	    base.Dispose(disposing);
	}

	#region Component Designer generated code

	private void InitializeComponent()
	{
	    this.components = new System.ComponentModel.Container();
	    this._searchButton = new DevExpress.XtraEditors.SimpleButton();
	    this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
	    this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
	    this.groupBox3 = new System.Windows.Forms.GroupBox();
	    this.radioButton1 = new System.Windows.Forms.RadioButton();
	    this._fedFinSourceRadioButton = new System.Windows.Forms.RadioButton();
	    this._localFinSourceRadioButton = new System.Windows.Forms.RadioButton();
	    this._periodBindingSource = new System.Windows.Forms.BindingSource(this.components);
	    this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
	    System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
	    System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
	    ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
	    this.groupBox3.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this._periodBindingSource)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).BeginInit();
	    this.SuspendLayout();
	    // 
	    // label2
	    // 
	    label2.AutoSize = true;
	    label2.Location = new System.Drawing.Point(183, 42);
	    label2.Name = "label2";
	    label2.Size = new System.Drawing.Size(52, 13);
	    label2.TabIndex = 26;
	    label2.Text = "Квартал:";
	    // 
	    // label1
	    // 
	    label1.AutoSize = true;
	    label1.Location = new System.Drawing.Point(183, 14);
	    label1.Name = "label1";
	    label1.Size = new System.Drawing.Size(28, 13);
	    label1.TabIndex = 28;
	    label1.Text = "Год:";
	    // 
	    // _searchButton
	    // 
	    this._searchButton.Location = new System.Drawing.Point(266, 70);
	    this._searchButton.LookAndFeel.SkinName = "Blue";
	    this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
	    this._searchButton.Name = "_searchButton";
	    this._searchButton.Size = new System.Drawing.Size(75, 23);
	    this._searchButton.TabIndex = 2;
	    this._searchButton.Text = "Найти";
	    this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
	    // 
	    // textEdit1
	    // 
	    this.textEdit1.Location = new System.Drawing.Point(241, 11);
	    this.textEdit1.Name = "textEdit1";
	    this.textEdit1.Properties.DisplayFormat.FormatString = "yyyy";
	    this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
	    this.textEdit1.Properties.Mask.EditMask = "yyyy";
	    this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
	    this.textEdit1.Size = new System.Drawing.Size(100, 20);
	    this.textEdit1.TabIndex = 0;
	    this.textEdit1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit1_KeyUp);
	    // 
	    // _organizationViewBindingSource
	    // 
	    this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Organizations.OrganizationView);
	    // 
	    // groupBox3
	    // 
	    this.groupBox3.Controls.Add(this.radioButton1);
	    this.groupBox3.Controls.Add(this._fedFinSourceRadioButton);
	    this.groupBox3.Controls.Add(this._localFinSourceRadioButton);
	    this.groupBox3.Location = new System.Drawing.Point(3, 4);
	    this.groupBox3.Name = "groupBox3";
	    this.groupBox3.Size = new System.Drawing.Size(163, 96);
	    this.groupBox3.TabIndex = 29;
	    this.groupBox3.TabStop = false;
	    this.groupBox3.Text = "Источник финансирования";
	    // 
	    // radioButton1
	    // 
	    this.radioButton1.AutoSize = true;
	    this.radioButton1.Location = new System.Drawing.Point(12, 66);
	    this.radioButton1.Name = "radioButton1";
	    this.radioButton1.Size = new System.Drawing.Size(43, 17);
	    this.radioButton1.TabIndex = 2;
	    this.radioButton1.TabStop = true;
	    this.radioButton1.Text = "оба";
	    this.radioButton1.UseVisualStyleBackColor = true;
	    this.radioButton1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radioButton1_KeyUp);
	    // 
	    // _fedFinSourceRadioButton
	    // 
	    this._fedFinSourceRadioButton.AutoSize = true;
	    this._fedFinSourceRadioButton.Location = new System.Drawing.Point(12, 43);
	    this._fedFinSourceRadioButton.Name = "_fedFinSourceRadioButton";
	    this._fedFinSourceRadioButton.Size = new System.Drawing.Size(95, 17);
	    this._fedFinSourceRadioButton.TabIndex = 1;
	    this._fedFinSourceRadioButton.TabStop = true;
	    this._fedFinSourceRadioButton.Text = "федеральный";
	    this._fedFinSourceRadioButton.UseVisualStyleBackColor = true;
	    this._fedFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fedFinSourceRadioButton_KeyUp);
	    // 
	    // _localFinSourceRadioButton
	    // 
	    this._localFinSourceRadioButton.AutoSize = true;
	    this._localFinSourceRadioButton.Checked = true;
	    this._localFinSourceRadioButton.Location = new System.Drawing.Point(12, 20);
	    this._localFinSourceRadioButton.Name = "_localFinSourceRadioButton";
	    this._localFinSourceRadioButton.Size = new System.Drawing.Size(98, 17);
	    this._localFinSourceRadioButton.TabIndex = 0;
	    this._localFinSourceRadioButton.TabStop = true;
	    this._localFinSourceRadioButton.Text = "региональный";
	    this._localFinSourceRadioButton.UseVisualStyleBackColor = true;
	    this._localFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._localFinSourceRadioButton_KeyUp);
	    // 
	    // _periodBindingSource
	    // 
	    this._periodBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.ByteRef);
	    // 
	    // _periodLookUpEdit
	    // 
	    this._periodLookUpEdit.Location = new System.Drawing.Point(241, 39);
	    this._periodLookUpEdit.Name = "_periodLookUpEdit";
	    this._periodLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
	    this._periodLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
	    this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
	    this._periodLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
		new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
	    this._periodLookUpEdit.Properties.DataSource = this._periodBindingSource;
	    this._periodLookUpEdit.Properties.DisplayMember = "Value";
	    this._periodLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
	    this._periodLookUpEdit.Properties.NullText = "";
	    this._periodLookUpEdit.Properties.ShowFooter = false;
	    this._periodLookUpEdit.Properties.ShowHeader = false;
	    this._periodLookUpEdit.Properties.ValueMember = "Id";
	    this._periodLookUpEdit.Size = new System.Drawing.Size(100, 20);
	    this._periodLookUpEdit.TabIndex = 30;
	    // 
	    // PurchaseSearchPanel
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this._periodLookUpEdit);
	    this.Controls.Add(this.groupBox3);
	    this.Controls.Add(this.textEdit1);
	    this.Controls.Add(label1);
	    this.Controls.Add(label2);
	    this.Controls.Add(this._searchButton);
	    this.Name = "PurchaseSearchPanel";
	    this.Size = new System.Drawing.Size(349, 104);
	    ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
	    this.groupBox3.ResumeLayout(false);
	    this.groupBox3.PerformLayout();
	    ((System.ComponentModel.ISupportInitialize)(this._periodBindingSource)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).EndInit();
	    this.ResumeLayout(false);
	    this.PerformLayout();
	}

	#endregion

	private DevExpress.XtraEditors.SimpleButton _searchButton;
	private System.Windows.Forms.BindingSource _organizationViewBindingSource;
	private DevExpress.XtraEditors.TextEdit textEdit1;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.RadioButton radioButton1;
	private System.Windows.Forms.RadioButton _fedFinSourceRadioButton;
	private System.Windows.Forms.RadioButton _localFinSourceRadioButton;
	private System.Windows.Forms.BindingSource _periodBindingSource;
	private DevExpress.XtraEditors.LookUpEdit _periodLookUpEdit;
    }
}
