/*
 * Collects the write-off act's signatories from three text boxes and, when the build button is
 * clicked, raises SearchBegin with validation results for the subscriber to act on. HeaderCom and
 * PublicMan return trimmed text. Commision turns the multi-line box into numbered Ref entries, and
 * CommisionStr joins their values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Controls;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DorroDex.Entities.ConstRefs;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Параметры акта списания: кто утверждает, председатель и члены комиссии
    /// </summary>
    public partial class WriteOffActParams : UserControl, IEntitySearch
    {
        public event SearchEventHandler SearchBegin;

        public WriteOffActParams()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Председатель комиссии
        /// </summary>
        public string HeaderCom
        {
            get { return _headerTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Руководитель, утверждающий акт
        /// </summary>
        public string PublicMan
        {
            get { return _publicManTextBox.Text.Trim(); }
        }

        /// <summary>
        /// Члены комиссии, по одному на строку
        /// </summary>
        public List<Ref> Commision
        {
            get
            {
                var members = new List<Ref>();
                // Blank and whitespace-only lines are skipped, and numbering counts only the lines
                // kept. For example, lines "A", "" and " B " give Ref(1, "A") and Ref(2, "B"), and
                // CommisionStr then returns "A, B".
                foreach (string line in _commisionTextBox.Lines)
                    if (line.Trim().Length > 0)
                        members.Add(new Ref(members.Count + 1, line.Trim()));
                return members;
            }
        }

        /// <summary>
        /// Члены комиссии через запятую
        /// </summary>
        public string CommisionStr
        {
            get { return String.Join(", ", Commision.ConvertAll(m => m.Value).ToArray()); }
        }

        public void PrintHeader(CompositeLink compositeLink)
        {
        }

        private void BuildButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing is validated and nothing happens.
            if (SearchBegin == null)
                return;
            var args = new SearchEventArgs();
            if (HeaderCom.Length == 0)
                args.ValidationResults.AddResult(new ValidationResult("Не указан председатель комиссии", this, "HeaderCom", null, null));
            // The event is raised even when a result was added, and only an empty chairman is
            // checked, so the subscriber must inspect ValidationResults before building.
            SearchBegin(args);
        }
    }
}
