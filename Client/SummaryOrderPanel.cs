/*
 * A passive view for the summary order: the presenter fills the exposed binding sources, and
 * button clicks come back to it as events. Every button except Close goes through Raise, which
 * commits pending grid edits in the positions and to-purchase sources before any handler runs.
 * That way the presenter reads what the user just typed. Any cell edit in the positions grid
 * raises SavedChange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Сводная заявка за полугодие: позиции принятых заявок ЛПУ, количества по группам ЛС для
    /// закупки и закупки, созданные по сводной заявке
    /// </summary>
    public partial class SummaryOrderPanel : UserControl, ISummaryOrderView
    {
        public event EventHandler Closing;
        public event EventHandler UpdateSummaryOrderToPurchase;
        public event EventHandler Save;
        public event EventHandler SavedChange;
        public event EventHandler Print;
        /// <summary>
        /// Carries true from the auto-create button and false from the manual create button.
        /// </summary>
        public event Action<bool> CreatePurchase;

        public SummaryOrderPanel()
        {
            InitializeComponent();
            // Измененное количество или цена позиции делает заявку несохраненной.
            _positionsGridView.CellValueChanged += delegate
            {
                if (SavedChange != null)
                    SavedChange(this, EventArgs.Empty);
            };
        }

        public BindingSource BindingData
        {
            get { return _summaryOrderBindingSource; }
        }

        public bool ShowProgress
        {
            // Only a setter: while true, the whole control is disabled so no input reaches it
            // during a long operation.
            set { Enabled = !value; }
        }

        /// <summary>
        /// Наибольшая сумма одной закупки (пусто - 0)
        /// </summary>
        public decimal MaxPurchaseSumm
        {
            // A null editor value or empty text gives 0. Otherwise Convert.ToDecimal parses the
            // value, so text "1500" gives 1500 and non-numeric text throws a FormatException.
            get { return _maxSummTextEdit.EditValue == null || _maxSummTextEdit.Text == "" ? 0 : Convert.ToDecimal(_maxSummTextEdit.EditValue); }
        }

        public BindingSource HcuData
        {
            get { return _hcuBindingSource; }
        }

        public BindingSource DrugGroupData
        {
            get { return _drugGroupBindingSource; }
        }

        public BindingSource PharmGroup655Data
        {
            get { return _pharmGroupBindingSource; }
        }

        public BindingSource OrderPositionsBindingData
        {
            get { return _positionsBindingSource; }
        }

        public BindingSource SummaryOrderToPurchaseBindingSource
        {
            get { return _toPurchaseBindingSource; }
        }

        public void CloseView()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        public void SetReferencePurchases(List<PurchaseView> list)
        {
            _purchasesBindingSource.DataSource = list;
        }

        /// <summary>
        /// EndEdit pushes the current row's uncommitted edits into the bound lists before the
        /// handler fires. Without it, a value still open in a grid cell would be missed by Save,
        /// Print or the recount. Passing null only commits the edits.
        /// </summary>
        private void Raise(EventHandler handler)
        {
            _positionsBindingSource.EndEdit();
            _toPurchaseBindingSource.EndEdit();
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            Raise(Save);
        }

        private void _printButton_Click(object sender, EventArgs e)
        {
            Raise(Print);
        }

        private void _recountButton_Click(object sender, EventArgs e)
        {
            Raise(UpdateSummaryOrderToPurchase);
        }

        private void _createPurchaseButton_Click(object sender, EventArgs e)
        {
            // CreatePurchase takes a bool, so it cannot go through Raise. Raise(null) still
            // commits the grid edits before the event is raised.
            Raise(null);
            if (CreatePurchase != null)
                CreatePurchase(false);
        }

        private void _autoCreateButton_Click(object sender, EventArgs e)
        {
            Raise(null);
            if (CreatePurchase != null)
                CreatePurchase(true);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            CloseView();
        }
    }
}
