using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    /// <summary>
    /// Общая часть представлений накладных движения (склад-склад, склад-аптека, аптека-склад,
    /// аптека-аптека, возврат поставщику, склад-ЛПУ, аптека-ЛПУ): номер, дата и бюджет документа,
    /// таблица перемещаемых остатков и кнопки. Каждое представление добавляет свои поля шапки.
    /// </summary>
    public partial class InvoiceMovePanel : UserControl
    {
        public InvoiceMovePanel()
        {
            InitializeComponent();
            _invoiceBindingSource.ListChanged += InvoiceBindingSource_ListChanged;
        }

        /// <summary>
        /// Документ в BindingData сменился или обновлен: таблица показывает его строки
        /// (WarehouseDrugs), в том числе добавленные presenter-ом после загрузки
        /// </summary>
        private void InvoiceBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.Reset)
                return;
            object document = _invoiceBindingSource.DataSource;
            PropertyDescriptor drugs = document == null || document is Type ? null : TypeDescriptor.GetProperties(document)["WarehouseDrugs"];
            if (drugs == null)
                return;
            object rows = drugs.GetValue(document);
            // Таблица связывается заново: под Mono она не берет колонки списка, сменившего тип.
            _warehouseDrugsBindingSource.DataSource = rows;
            _drugsGrid.DataSource = null;
            _drugsGrid.DataSource = _warehouseDrugsBindingSource;
        }

        #region События

        public event EventHandler Saving;
        public event EventHandler ValueChanged;
        public event EventHandler Print;
        public event EventHandler Accept;
        public event EventHandler DeleteDocument;
        public event EventHandler Closing;

        /// <summary>
        /// Строка, выбранная в колонке-списке, становится значением ячейки: Mono разбирает ее текст
        /// как значение и не может.
        /// </summary>
        private void DrugsGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            var combo = _drugsGrid.EditingControl as ComboBox;
            if (combo == null || combo.SelectedValue == null)
                return;
            object value = combo.SelectedValue;
            _drugsGrid.CancelEdit();
            _drugsGrid.CurrentCell.Value = value;
        }

        /// <summary>
        /// Ячейка колонки-списка показывает текст своей строки списка: Mono показывает само значение.
        /// </summary>
        private void DrugsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = _drugsGrid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            var items = column == null ? null : column.DataSource as System.Collections.IList;
            if (items == null || e.Value == null)
                return;
            foreach (object item in items)
                if (Equals(TypeDescriptor.GetProperties(item)[column.ValueMember].GetValue(item), e.Value))
                {
                    e.Value = TypeDescriptor.GetProperties(item)[column.DisplayMember].GetValue(item);
                    e.FormattingApplied = true;
                    return;
                }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Значение, набранное в ячейке, попадает в строку до сохранения.
            _drugsGrid.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, EventArgs.Empty);
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            if (Accept != null)
                Accept(this, EventArgs.Empty);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (DeleteDocument != null)
                DeleteDocument(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Изменение поля шапки или ячейки таблицы
        /// </summary>
        protected void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        private void DrugsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            OnValueChanged(sender, e);
        }

        #endregion

        /// <summary>
        /// Добавляет в шапку поле выбора значения из справочника, связанное с полем документа
        /// </summary>
        protected LookUpEdit AddLookUp(string caption, BindingSource source, string dataMember, string displayMember)
        {
            var label = new Label { AutoSize = true, Text = caption, Margin = new Padding(6, 6, 0, 0) };
            var lookUp = new LookUpEdit { Name = "_" + dataMember + "LookUpEdit", Width = 200 };
            lookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUp.Properties.DataSource = source;
            lookUp.Properties.ValueMember = "Id";
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.DataBindings.Add(new Binding("EditValue", _invoiceBindingSource, dataMember, true));
            lookUp.EditValueChanged += OnValueChanged;
            _headerPanel.Controls.Add(label);
            _headerPanel.Controls.Add(lookUp);
            return lookUp;
        }

        /// <summary>
        /// Закрывает представление
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        public BindingSource BindingData
        {
            get { return _invoiceBindingSource; }
        }

        public bool ShowProgress
        {
            set
            {
                _progressPanel.Visible = value;
                _progressPanel.BringToFront();
            }
        }

        public BindingSource WarehouseDivisionsBindingSource
        {
            get { return _warehouseDivisionsBindingSource; }
        }

        public BindingSource DrugsBindingSource
        {
            get { return _drugsBindingSource; }
        }

        public BindingSource ProducersBindingSource
        {
            get { return _producersBindingSource; }
        }

        /// <summary>
        /// Строки документа: список WarehouseDrugs документа в BindingData
        /// </summary>
        public BindingSource WarehouseDrugsBindingSource
        {
            get { return _warehouseDrugsBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Можно ли менять документ: шапку, количества и сохранять
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                foreach (Control control in _headerPanel.Controls)
                    if (control is BaseEdit)
                        ((BaseEdit)control).Properties.ReadOnly = value;
                _drugsGrid.ReadOnly = value;
                _saveButton.Enabled = !value;
            }
        }

        public bool CanEdit
        {
            set { ReadOnly = !value; }
        }

        /// <summary>
        /// Принять документ может получатель, пока он не принят
        /// </summary>
        public bool CanAccept
        {
            set { _acceptButton.Visible = value; }
        }

        public bool Accepted
        {
            set { CanAccept = !value; }
        }

        /// <summary>
        /// Дату приема можно менять после приема документа
        /// </summary>
        public bool CanEditAcceptDate
        {
            set { _acceptDate.Properties.ReadOnly = !value; }
        }

        /// <summary>
        /// Показывает кнопку удаления документа
        /// </summary>
        protected bool CanDelete
        {
            set { _deleteButton.Visible = value; }
        }

        /// <summary>
        /// Показывает поле даты приема документа
        /// </summary>
        protected bool ShowAcceptDate
        {
            set { _acceptDate.Visible = _acceptDateLabel.Visible = value; }
        }

        public int GetRowPosition(WarehouseDrugs drug)
        {
            return _warehouseDrugsBindingSource.IndexOf(drug);
        }
    }
}
