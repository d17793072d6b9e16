/*
 * A WinForms user control that edits a purchase document and its numbered positions. Header
 * editors are bound to fields of the current purchase item and the grid is bound to position
 * views. The caller fills the lookup lists through the exposed binding sources, except the period
 * list, which the constructor loads. Saving writes editor values into the purchase, commits
 * pending edits in both sources, and only then raises Saving. A budget chosen by the user is
 * reported at once through BudgetChanged.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    /// <summary>
    /// Закупка с позициями: год, период, бюджет, вид и номер закупки, таблица лотов
    /// </summary>
    public partial class PurchasePanel : UserControl, IPurchaseView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler Print;
        public event Action<Budget> BudgetChanged;

        public PurchasePanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the binding source; the period list
            // comes from a shared constant directory rather than from the caller.
            _periodBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.PurchasePeriod;
        }

        public BindingSource BindingData
        {
            get { return _purchaseBindingSource; }
        }

        public bool ShowProgress
        {
            set { Enabled = !value; }
        }

        public BindingSource DrugGroupsBindingSource
        {
            get { return _drugGroupsBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource ContractorsBindingSource
        {
            get { return _contractorsBindingSource; }
        }

        public BindingSource PurchaseTypeBindingSource
        {
            get { return _purchaseTypeBindingSource; }
        }

        public BindingSource PurchasePositionViewBindingSource
        {
            get { return _positionsBindingSource; }
        }

        /// <summary>
        /// Просит презентер закрыть закупку
        /// </summary>
        public void Close()
        {
            // Only raises Closing; what closing actually does is left to the subscriber.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Выбор бюджета пользователем (не заполнение формы при загрузке)
        /// </summary>
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The Focused check keeps values set by binding, for example when a purchase loads,
            // from firing the event, and the byte test skips null before the cast.
            if (BudgetChanged != null && _budgetLookUpEdit.Focused && _budgetLookUpEdit.EditValue is byte)
                BudgetChanged((Budget)(byte)_budgetLookUpEdit.EditValue);
        }

        /// <summary>
        /// Each binding's control is cast to BaseEdit, so an editor bound to the purchase source
        /// that is not a DevExpress editor makes the cast throw; a null EditValue converts to an
        /// empty string and is skipped too.
        /// </summary>
        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Значения редакторов переносятся в закупку до сохранения (пустые - нет: Mono не
            // записывает пустое значение в поле типа T?).
            foreach (Binding binding in _purchaseBindingSource.CurrencyManager.Bindings)
                if (Convert.ToString(((DevExpress.XtraEditors.BaseEdit)binding.Control).EditValue) != "")
                    binding.WriteValue();
            // Both commits run before Saving, so the handler sees finished data, including a grid
            // row still being edited.
            _positionsBindingSource.EndEdit();
            _purchaseBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            if (Print != null)
                Print(this, EventArgs.Empty);
        }

        /// <summary>
        /// Новая позиция со следующим номером
        /// </summary>
        private void _addPositionButton_Click(object sender, EventArgs e)
        {
            // AddNew appends the row, so Count afterwards is its 1-based number: with three rows,
            // the new one gets 4.
            PurchasePositionView position = (PurchasePositionView)_positionsBindingSource.AddNew();
            position.PositionNumber = _positionsBindingSource.Count;
            // Refreshes the grid so the number set after AddNew shows in the new row.
            _positionsBindingSource.ResetCurrentItem();
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            // The button goes through Close so it follows the same path as a close requested in
            // code.
            Close();
        }
    }
}
