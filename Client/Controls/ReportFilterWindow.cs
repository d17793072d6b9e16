using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client.Controls
{
    /// <summary>
    /// Окно дополнительных фильтров отчёта: препараты, производители, год и период закупки.
    /// </summary>
    public partial class ReportFilterWindow : Form
    {
        public ReportFilterWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Препараты для выбора.
        /// </summary>
        public BindingSource DrugBindingSource
        {
            get { return _drugSelector.BindingSource; }
            set { _drugSelector.BindingSource = value; }
        }

        /// <summary>
        /// Производители для выбора.
        /// </summary>
        public BindingSource ProducerBindingSource
        {
            get { return _producerSelector.BindingSource; }
            set { _producerSelector.BindingSource = value; }
        }

        /// <summary>
        /// Периоды закупки для выбора.
        /// </summary>
        public BindingSource PurchasePeriodBindingSource
        {
            get { return _purchasePeriodBindingSource; }
            set
            {
                _purchasePeriodBindingSource = value;
                _purchasePeriodLookUpEdit.Properties.DataSource = value;
            }
        }

        /// <summary>
        /// Год закупки или null, если он не введён.
        /// </summary>
        public int? PurchaseYear
        {
            get
            {
                int year;
                return int.TryParse(_purchaseYearEdit.Text, out year) ? year : (int?)null;
            }
        }

        /// <summary>
        /// Период закупки или null, если он не выбран.
        /// </summary>
        public byte? PurchasePeriod
        {
            get { return (byte?)_purchasePeriodLookUpEdit.EditValue; }
        }

        /// <summary>
        /// Выбранные препараты.
        /// </summary>
        public List<DrugView> DrugFilter
        {
            get { return _drugSelector.SelectedList == null ? new List<DrugView>() : _drugSelector.SelectedList.Cast<DrugView>().ToList(); }
        }

        /// <summary>
        /// Выбранные производители.
        /// </summary>
        public List<OrganizationView> ProducerFilter
        {
            get { return _producerSelector.SelectedList == null ? new List<OrganizationView>() : _producerSelector.SelectedList.Cast<OrganizationView>().ToList(); }
        }

        private void PurchasePeriodLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                _purchasePeriodLookUpEdit.EditValue = null;
        }
    }
}
