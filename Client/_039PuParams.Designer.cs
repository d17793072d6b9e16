using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace Client
{
    partial class _039PuParams
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._periodComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._employeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.refBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(186, 87);
            this._searchButton.LookAndFeel.SkinName = "Lilian";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 0;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(55, 7);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this._yearTextEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(DevExpress.XtraEditors.Mask.MaskType.RegEx));
            this._yearTextEdit.Properties.Mask.ShowPlaceHolders = false;
            this._yearTextEdit.Size = new System.Drawing.Size(50, 20);
            this._yearTextEdit.TabIndex = 1;
            // 
            // _periodComboBox
            // 
            this._periodComboBox.FormattingEnabled = true;
            this._periodComboBox.Location = new System.Drawing.Point(177, 7);
            this._periodComboBox.Name = "_periodComboBox";
            this._periodComboBox.Size = new System.Drawing.Size(115, 21);
            this._periodComboBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Период:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Год:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Врач: ";
            // 
            // _employeeLookUpEdit
            // 
            this._employeeLookUpEdit.Location = new System.Drawing.Point(55, 34);
            this._employeeLookUpEdit.Name = "_employeeLookUpEdit";
            this._employeeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._employeeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PersonFio", "ФИО", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("JobName", "Должность")});
            this._employeeLookUpEdit.Properties.DataSource = this._employeeBindingSource;
            this._employeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            this._employeeLookUpEdit.Properties.ValueMember = "Id";
            this._employeeLookUpEdit.Size = new System.Drawing.Size(237, 20);
            this._employeeLookUpEdit.TabIndex = 6;
            // 
            // _employeeBindingSource
            // 
            this._employeeBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.Person.DoctorPermission);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(55, 60);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1")});
            this._budgetLookUpEdit.Properties.DataSource = this.refBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowLines = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BudgetLookUpEdit_Properties_ButtonClick);
            this._budgetLookUpEdit.Size = new System.Drawing.Size(237, 20);
            this._budgetLookUpEdit.TabIndex = 7;
            // 
            // refBindingSource
            // 
            this.refBindingSource.DataSource = typeof(GALBERIX.DorroDex.Entities.ConstRefs.Ref);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Бюджет: ";
            // 
            // _039PuParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._employeeLookUpEdit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._periodComboBox);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "_039PuParams";
            this.Size = new System.Drawing.Size(299, 113);
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._employeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SimpleButton _searchButton;
        private TextEdit _yearTextEdit;
        private System.Windows.Forms.ComboBox _periodComboBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private DevExpress.XtraEditors.LookUpEdit _employeeLookUpEdit;
        private System.Windows.Forms.BindingSource _employeeBindingSource;
        private LookUpEdit _budgetLookUpEdit;
        private Label label4;
        private System.Windows.Forms.BindingSource refBindingSource;
    }
}
