/*
 * Builds a search request from the number field and hands it to the journal's SearchBegin
 * subscriber.
 */
using System;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
    /// <summary>
    /// Поиск в журнале деклараций: часть номера.
    /// </summary>
    public partial class CertificateSearchPanel : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public CertificateSearchPanel()
        {
            InitializeComponent();
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// Условие: номер содержит введенный текст; пустой текст - все декларации.
        /// </summary>
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Without a subscriber nothing is built or sent.
            if (SearchBegin == null)
                return;
            SearchEventArgs args = new SearchEventArgs();
            // Whitespace-only input counts as empty, so no condition is added; input " 12 "
            // becomes the pattern "%12%" on the _number field.
            if (_numberTextEdit.Text.Trim().Length > 0)
                args.Condition.Conditions.Add(new Condition("_number", Comparison.Equal, "%" + _numberTextEdit.Text.Trim() + "%"));
            SearchBegin(args);
        }
    }
}
