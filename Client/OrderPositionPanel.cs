/*
 * Search screen for order positions. The year, quarter and budget editors are exposed as controls,
 * so when Find fires the owner reads the criteria from them and fills the grid through
 * BindingData. ShowProgress disables the whole panel while the owner works.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Client
{
    /// <summary>
    /// Поиск позиций заявок ЛПУ по году, кварталу и источнику финансирования
    /// </summary>
    public partial class OrderPositionPanel : UserControl, IOrderPositionView
    {
        public event EventHandler Closing;
        public event EventHandler Find;

        public OrderPositionPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _positionsBindingSource; }
        }

        public bool ShowProgress
        {
            set { Enabled = !value; }
        }

        /// <summary>
        /// Exposes the editor itself, so callers both read the entered value and fill it. The
        /// quarter items and the budget lookup data are not set in this class.
        /// </summary>
        public TextEdit Year
        {
            get { return _yearTextEdit; }
        }

        public ComboBox Quarter
        {
            get { return _quarterComboBox; }
        }

        public LookUpEdit Budget
        {
            get { return _budgetLookUpEdit; }
        }

        public BindingSource DrugBindingSource
        {
            get { return _drugBindingSource; }
        }

        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        /// <summary>
        /// Find carries no criteria; handlers read them from Year, Quarter and Budget.
        /// </summary>
        private void _findButton_Click(object sender, EventArgs e)
        {
            if (Find != null)
                Find(this, EventArgs.Empty);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
