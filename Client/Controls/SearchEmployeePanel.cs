/*
 * Turns the typed full name and the chosen organization into a search condition and raises
 * SearchBegin with it. The Search button and Enter in either field end in the same click handler,
 * so they follow the same rules. The Down arrow in either field raises JournalFocus instead. The
 * organization list is reached through OrganizationsBindingSource.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client.Controls
{
    /// <summary>
    /// Панель поиска сотрудников по ФИО и организации.
    /// </summary>
    internal partial class SearchEmployeePanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Нажата стрелка вниз: фокус переходит к журналу.
        /// </summary>
        public event EventHandler JournalFocus;

        public SearchEmployeePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Организации для выбора.
        /// </summary>
        public BindingSource OrganizationsBindingSource
        {
            get { return _organizationsBindingSource; }
        }

        /// <summary>
        /// Установить фокус
        /// </summary>
        public void SetFocus()
        {
            _fioTextBox.Focus();
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// ФИО ищется по началу, организация — по равенству; без условий поиск не начинается.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // With no subscriber, no condition is built and the click does nothing.
            if (SearchBegin == null)
                return;
            SearchEventArgs searchEventArgs = new SearchEventArgs();
            // Trimming means a name of only spaces adds no condition. For example, "abc " is sent
            // as "abc%".
            string fio = _fioTextBox.Text.Trim();
            if (fio.Length > 0)
                searchEventArgs.Condition.Conditions.Add(new Condition("_fio", Comparison.Equal, fio + "%"));
            // EditValue is null until an organization is picked or after the Delete button clears
            // it. In that case no organization condition is added.
            if (_organizationLookUpEdit.EditValue != null)
                searchEventArgs.Condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _organizationLookUpEdit.EditValue));
            // If both fields are empty the list stays empty and SearchBegin is not raised, so
            // subscribers never get a search with no conditions.
            if (searchEventArgs.Condition.Conditions.Count > 0)
                SearchBegin(searchEventArgs);
        }

        /// <summary>
        /// Both fields share this handler. Down raises JournalFocus with null event args. Enter
        /// goes through PerformClick, so keyboard search uses the button's checks.
        /// </summary>
        private void SearchField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && JournalFocus != null)
                JournalFocus(this, null);
            if (e.KeyCode == Keys.Return)
                simpleButton1.PerformClick();
        }

        /// <summary>
        /// Only the Delete button is handled here. The Combo button is left to the editor's own
        /// drop-down.
        /// </summary>
        private void OrganizationLookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
                _organizationLookUpEdit.EditValue = null;
        }
    }
}
