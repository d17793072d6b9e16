/*
 * Modal dialog that asks for a half-year, a year and a budget and passes them, through Select, to
 * a factory supplied by the caller. The properties parse the editors' current values, so they are
 * meaningful only after OK.
 */
#region System
using System;
using System.Windows.Forms;
#endregion

#region DevExpress
#endregion

#region DBClient
using GALBERIX.DorroDex.Entities.ConstRefs;
#endregion

namespace Client
{
    /// <summary>
    /// Форма выбора полугодия, бюджета для отображения
    /// сводных заявок
    /// </summary>
    public partial class SummaryOrderSelector : DevExpress.XtraEditors.XtraForm
    {
        public SummaryOrderSelector()
        {
            InitializeComponent();

            _budgetLookUpEdit.Properties.DisplayMember = "Value";
            _budgetLookUpEdit.Properties.ValueMember = "Id";
            // The lookup shows Value and stores Id as EditValue, which the Budget property casts
            // to the enum.
            _budgetLookUpEdit.Properties.DataSource = ConstDirectory.Inst.FinSource;
            _yearTextEdit.EditValue = DateTime.Today.Year;

            // January to June preselects item "1", July to December item "2".
            if (DateTime.Today.Month <= 6)
            {
                _halfYearComboBox.SelectedIndex = 0;
            }
            else
            {
                _halfYearComboBox.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Спрашивает полугодие, год и бюджет и создает по ним элемент работы; null - пользователь
        /// отказался
        /// </summary>
        public static WorkItem Select(Func<byte, short, GALBERIX.DorroDex.Entities.Prescriptions.Budget, WorkItem> create)
        {
            // The factory runs only on OK, and before the form is disposed, so it can still read
            // the selection.
            using (SummaryOrderSelector selector = new SummaryOrderSelector())
                return selector.ShowDialog() == DialogResult.OK ? create(selector.HalfYear, selector.Year, selector.Budget) : null;
        }

        // свойства
        public short Year
        {
            get
            {
                // The designer mask allows exactly four digits, which always fit in a short.
                return Int16.Parse(_yearTextEdit.Text);
            }
        }
        public byte HalfYear
        {
            get
            {
                // The combo box offers only the items "1" and "2".
                return byte.Parse(_halfYearComboBox.Text);
            }
        }
        public GALBERIX.DorroDex.Entities.Prescriptions.Budget Budget
        {
            get
            {
                return (GALBERIX.DorroDex.Entities.Prescriptions.Budget)_budgetLookUpEdit.EditValue;
            }
        }        

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // On any empty field the dialog stays open and no result is set.
            if (string.IsNullOrEmpty(_halfYearComboBox.Text) ||
                string.IsNullOrEmpty(_yearTextEdit.Text) ||
                _budgetLookUpEdit.EditValue == null)
            {
                MessageBox.Show("Не все поля заполнены!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
