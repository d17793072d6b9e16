/*
 * Turns the name box text into a search condition and passes it to the SearchBegin handler.
 * PrintHeader adds nothing to the printed output.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Поиск в справочнике организаций: часть наименования.
    /// </summary>
    public partial class OrganizationSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public OrganizationSearchPanel()
        {
            InitializeComponent();
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// Условие: наименование содержит введенный текст; пустой текст - все организации.
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no handler attached, no condition is built.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // Whitespace-only text adds no condition, so an empty condition list is sent.
            if (_nameTextEdit.Text.Trim().Length > 0)
                args.Condition.Conditions.Add(new Condition("_fullName", Comparison.Equal, "%" + _nameTextEdit.Text.Trim() + "%"));
            SearchBegin(args);
        }
    }
}
