using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;

namespace Client
{
    /// <summary>
    /// Подписи акта приема-передачи в ЛПУ: документ-основание, сторона, ФИО и должность
    /// подписывающего; "Применить" перерисовывает акт и сохраняет подписи
    /// </summary>
    public partial class HCUActParametersPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public HCUActParametersPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Параметры акта (HCUActParameters), к которым привязаны поля
        /// </summary>
        public BindingSource BindingSource
        {
            get { return _bindingSource; }
        }

        public void PrintHeader(CompositeLink compositeLink)
        {
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin == null)
                return;
            var args = new SearchEventExtArgs();
            args.Args.Add("document", _documentTextBox.Text.Trim());
            args.Args.Add("contractor", _contractorTextBox.Text.Trim());
            args.Args.Add("fio", _fioTextBox.Text.Trim());
            args.Args.Add("position", _positionTextBox.Text.Trim());
            SearchBegin(args);
        }
    }
}
