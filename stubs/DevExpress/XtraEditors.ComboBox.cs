// Stand-in for the DevExpress WinForms library: DevExpress.XtraEditors.ComboBoxEdit (a field with a
// drop-down list of strings) and XtraForm, built on System.Windows.Forms.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Форма с оформлением DevExpress (здесь - обычная форма).</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>Поле со списком строк Properties.Items; EditValue - выбранная или набранная строка.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        /// <summary>Номер выбранной строки списка или -1.</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupComboBoxForm(this);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Строки списка ComboBoxEdit.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items) Add(item);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>Выпадающий список строк ComboBoxEdit; щелчок выбирает строку.</summary>
    public class PopupComboBoxForm : PopupBaseForm
    {
        private readonly ListBox _list = new ListBox();

        public PopupComboBoxForm(ComboBoxEdit edit) : base(edit)
        {
            _list.Dock = DockStyle.Fill;
            _list.IntegralHeight = false;
            foreach (object item in edit.Properties.Items) _list.Items.Add(item);
            _list.SelectedIndex = edit.SelectedIndex;
            _list.Click += delegate
            {
                if (_list.SelectedIndex >= 0) edit.SelectedIndex = _list.SelectedIndex;
                Close();
            };
            Controls.Add(_list);
        }

        protected override Size CalcFormSize()
        {
            return new Size(0, _list.ItemHeight * System.Math.Max(1, _list.Items.Count) + 4);
        }
    }
}
