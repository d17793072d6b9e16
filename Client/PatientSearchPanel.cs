using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Панель поиска пациентов: ФИО, полис и СНИЛС (панель поиска SearchPanel) и ЛПУ, где
    /// пациенту поставлены льготы.
    /// </summary>
    public partial class PatientSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public PatientSearchPanel()
        {
            InitializeComponent();
            _searchPanel.SearchBegin += SearchPanel_SearchBegin;
        }

        /// <summary>
        /// ЛПУ, где пациенту поставлены льготы (пусто - все пациенты)
        /// </summary>
        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        /// <summary>
        /// ЛПУ для выбора
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// К условию по ФИО, полису и СНИЛС добавляется выбранное ЛПУ
        /// </summary>
        private void SearchPanel_SearchBegin(SearchEventArgs args)
        {
            if (_hcuLookUpEdit.EditValue != null)
                args.Condition.Conditions.Add(new Condition("_setupHcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
            if (SearchBegin != null)
                SearchBegin(args);
        }

        private void HcuLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                _hcuLookUpEdit.EditValue = null;
        }
    }
}
