/*
 * Modal dialog that lets the user pick one purchase type from the supplied list and returns its Id
 * through Value once OK is accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Documents.Purchase;

namespace Client
{
    /// <summary>
    /// Окно выбора вида закупки для создаваемой закупки
    /// </summary>
    public partial class PurchaseTypeSelector : DevExpress.XtraEditors.XtraForm
    {
        public PurchaseTypeSelector(List<PurchaseType> purchaseTypes)
        {
            InitializeComponent();
            _purchaseTypeLookUpEdit.Properties.DataSource = purchaseTypes;
        }

        /// <summary>
        /// Код выбранного вида закупки
        /// </summary>
        public int? Value
        {
            // EditValue holds the Id of the chosen row (ValueMember is Id), or null when nothing
            // is picked, so the cast then yields null.
            get { return (int?)_purchaseTypeLookUpEdit.EditValue; }
            set { _purchaseTypeLookUpEdit.EditValue = value; }
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog shows an error and stays open instead of returning
            // OK.
            if (_purchaseTypeLookUpEdit.EditValue == null)
            {
                MessageBox.Show("Не выбран вид закупки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
