/*
 * Splits one invoice drug item into several items whose counts are typed into a one-column grid.
 * On OK each row is parsed and turned into a clone of the original with that count. The dialog
 * closes with OK only when there are at least two parts that sum exactly to the original count.
 * After OK, the caller reads the parts from Drugs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug;

namespace Client
{
    /// <summary>
    /// Разбивка позиции накладной на несколько позиций: пользователь вводит количества частей,
    /// в сумме равные количеству позиции; каждая часть - копия позиции со своим количеством
    /// </summary>
    public partial class BreakUpForm : Form
    {
        private readonly InvoiceCWDrugItem _drug;
        /// <summary>
        /// Cleared at the start of each OK attempt, so it holds a valid split only when
        /// DialogResult is OK.
        /// </summary>
        private readonly List<InvoiceCWDrugItem> _drugs = new List<InvoiceCWDrugItem>();

        public BreakUpForm(InvoiceCWDrugItem drug, string drugName)
        {
            InitializeComponent();
            _drug = drug;
            _drugLabel.Text = drugName + ", количество " + drug.Count.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Позиции, на которые разбита исходная (первая сохраняет ее номер позиции прихода)
        /// </summary>
        public List<InvoiceCWDrugItem> Drugs
        {
            get { return _drugs; }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited; without this the last typed count would be
            // missed.
            _countsGrid.EndEdit();
            _drugs.Clear();
            decimal total = 0;
            foreach (DataGridViewRow row in _countsGrid.Rows)
            {
                if (row.IsNewRow) continue;
                decimal count;
                // Parsed in the current culture. An empty, non-numeric, zero or negative value
                // stops with a warning and the dialog stays open.
                if (!decimal.TryParse(Convert.ToString(row.Cells[0].Value), NumberStyles.Number, CultureInfo.CurrentCulture, out count) || count <= 0)
                {
                    MessageBox.Show("Количество части должно быть положительным числом.", "Разбивка позиции", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                InvoiceCWDrugItem part = (InvoiceCWDrugItem)_drug.Clone();
                part.Count = count;
                // Every part after the first drops the position link.
                if (_drugs.Count > 0) part.InvoicePositionId = null;
                _drugs.Add(part);
                total += count;
            }
            // For example, a count of 10 split into 4 and 6 passes, while a single part of 10, or
            // 4 and 5, is rejected.
            if (_drugs.Count < 2 || total != _drug.Count)
            {
                MessageBox.Show("Нужно не меньше двух частей, в сумме равных количеству позиции.", "Разбивка позиции", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only this path sets DialogResult, which closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
