using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Карточка закупки: год, период, бюджет, номер протокола и сумма
    /// </summary>
    public partial class TmpPurchaseView : UserControl, ITmpPurchaseView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;

        public TmpPurchaseView()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _purchaseBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public BindingSource PurchasePeriod
        {
            get { return _periodBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        /// <summary>
        /// Просит презентер закрыть карточку
        /// </summary>
        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Значения редакторов переносятся в закупку до сохранения (пустые - нет: Mono не
            // записывает пустое значение в поле типа T?).
            foreach (Binding binding in _purchaseBindingSource.CurrencyManager.Bindings)
                if (Convert.ToString(((DevExpress.XtraEditors.BaseEdit)binding.Control).EditValue) != "")
                    binding.WriteValue();
            _purchaseBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
