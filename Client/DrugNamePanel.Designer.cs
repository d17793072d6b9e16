namespace Client
{
    partial class DrugNamePanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label0 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mnnBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmTerGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._latinNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._mnnLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._pharmTerGroupLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mnnBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmTerGroupBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugNameBindingSource
            // 
            this._drugNameBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _mnnBindingSource
            // 
            this._mnnBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.DrugName);
            // 
            // _pharmTerGroupBindingSource
            // 
            this._pharmTerGroupBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Drug.Directory.PharmTerGroup);
            // 
            // label0
            // 
            label0.Location = new System.Drawing.Point(10, 13);
            label0.Size = new System.Drawing.Size(180, 15);
            label0.Text = "Наименование:";
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugNameBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._nameTextEdit.Location = new System.Drawing.Point(196, 10);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(400, 20);
            this._nameTextEdit.TabIndex = 0;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(10, 39);
            label1.Size = new System.Drawing.Size(180, 15);
            label1.Text = "Латинское наименование:";
            // 
            // _latinNameTextEdit
            // 
            this._latinNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugNameBindingSource, "LatinName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._latinNameTextEdit.Location = new System.Drawing.Point(196, 36);
            this._latinNameTextEdit.Name = "_latinNameTextEdit";
            this._latinNameTextEdit.Size = new System.Drawing.Size(400, 20);
            this._latinNameTextEdit.TabIndex = 1;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(10, 65);
            label2.Size = new System.Drawing.Size(180, 15);
            label2.Text = "МНН:";
            // 
            // _mnnLookUpEdit
            // 
            this._mnnLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugNameBindingSource, "MnnId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._mnnLookUpEdit.Location = new System.Drawing.Point(196, 62);
            this._mnnLookUpEdit.Name = "_mnnLookUpEdit";
            this._mnnLookUpEdit.Size = new System.Drawing.Size(400, 20);
            this._mnnLookUpEdit.TabIndex = 2;
            this._mnnLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._mnnLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._mnnLookUpEdit.Properties.DataSource = this._mnnBindingSource;
            this._mnnLookUpEdit.Properties.DisplayMember = "Name";
            this._mnnLookUpEdit.Properties.ValueMember = "Id";
            this._mnnLookUpEdit.Properties.NullText = "";
            this._mnnLookUpEdit.Properties.ShowHeader = false;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(10, 91);
            label3.Size = new System.Drawing.Size(180, 15);
            label3.Text = "Фармакотер. группа:";
            // 
            // _pharmTerGroupLookUpEdit
            // 
            this._pharmTerGroupLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._drugNameBindingSource, "PharmTerGroupId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._pharmTerGroupLookUpEdit.Location = new System.Drawing.Point(196, 88);
            this._pharmTerGroupLookUpEdit.Name = "_pharmTerGroupLookUpEdit";
            this._pharmTerGroupLookUpEdit.Size = new System.Drawing.Size(400, 20);
            this._pharmTerGroupLookUpEdit.TabIndex = 3;
            this._pharmTerGroupLookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Наименование"));
            this._pharmTerGroupLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._pharmTerGroupLookUpEdit.Properties.DataSource = this._pharmTerGroupBindingSource;
            this._pharmTerGroupLookUpEdit.Properties.DisplayMember = "Name";
            this._pharmTerGroupLookUpEdit.Properties.ValueMember = "Id";
            this._pharmTerGroupLookUpEdit.Properties.NullText = "";
            this._pharmTerGroupLookUpEdit.Properties.ShowHeader = false;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(508, 114);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(88, 23);
            this._saveButton.TabIndex = 4;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // DrugNamePanel
            // 
            this.Controls.Add(label0);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(label1);
            this.Controls.Add(this._latinNameTextEdit);
            this.Controls.Add(label2);
            this.Controls.Add(this._mnnLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._pharmTerGroupLookUpEdit);
            this.Controls.Add(this._saveButton);
            this.Name = "DrugNamePanel";
            this.Size = new System.Drawing.Size(610, 147);
            ((System.ComponentModel.ISupportInitialize)(this._drugNameBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mnnBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pharmTerGroupBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _mnnBindingSource;
        private System.Windows.Forms.BindingSource _pharmTerGroupBindingSource;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.TextEdit _latinNameTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _mnnLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _pharmTerGroupLookUpEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
    }
}
