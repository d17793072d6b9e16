/*
 * Disease directory built on the generic grid panel. The constructor adds code and name columns.
 * The search strip turns the typed text into a condition that SearchBegin passes to its
 * subscriber.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Справочник МКБ: поиск по коду или части наименования и правка найденных диагнозов
    /// </summary>
    partial class DiseaseDirectoryPanel : DirectoryGridPanel<Disease>, IDiseaseDirectoryView
    {
        public event SearchEventHandler SearchBegin;

        public DiseaseDirectoryPanel()
        {
            InitializeComponent();
            AddColumn("Code", "Код", 80);
            AddColumn("Name", "Наименование", 500);
        }

        /// <summary>
        /// Пустая строка поиска - все диагнозы; иначе код, начинающийся с нее, или наименование,
        /// содержащее ее
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            string text = _searchTextBox.Text.Trim();
            // For "abc", this builds one Or group of _code "abc%" and _name "%abc%". The group is
            // nested as a single entry in args.Condition, so either match is enough.
            if (text.Length > 0)
            {
                LogicalOperation codeOrName = new LogicalOperation(LogicalOperationType.Or);
                codeOrName.Conditions.Add(new Condition("_code", Comparison.Equal, text + "%"));
                codeOrName.Conditions.Add(new Condition("_name", Comparison.Equal, "%" + text + "%"));
                args.Condition.Conditions.Add(codeOrName);
            }
            // Raised even when no conditions were added, unlike the employee panel.
            SearchBegin(args);
        }

        /// <summary>
        /// Enter goes through PerformClick, so a keyboard search takes the same path as the button.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                _searchButton.PerformClick();
        }
    }
}
