/*
 * A card that edits a DrugGroup held in _drugGroupBindingSource. The host fills the lookup lists
 * through the other exposed binding sources. Both buttons first commit pending edits with EndEdit
 * and then raise their event, so handlers read up-to-date field values. GetDrugName builds a name
 * from the bound group and those lists. ShowProgress disables the whole card, and CanEditAllField
 * locks the fields that identify the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Orders;

namespace Client
{
    /// <summary>
    /// Карточка группы МНН (наименования ЛС для закупок): МНН, форма, дозировка, фасовка и
    /// упаковка, из которых составляется наименование группы, список и признак ЖНВЛС.
    /// </summary>
    public partial class MnnGroupPanel : UserControl, IMnnGroupView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler GetDrugNameEvent;

        public MnnGroupPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _drugGroupBindingSource; }
        }

        public BindingSource DrugNameBindingSource
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource DosageFormBindingSource
        {
            get { return _dosageFormBindingSource; }
        }

        public BindingSource ByteRefBindingSource
        {
            get { return _byteRefBindingSource; }
        }

        public BindingSource PackingNameBindingSource
        {
            get { return _packingNameBindingSource; }
        }

        public bool ShowProgress
        {
            // Disabling the control also disables every child editor and button, including Save,
            // while work is in progress.
            set { Enabled = !value; }
        }

        /// <summary>
        /// У сохраненной группы меняются только наименование, список и признак ЖНВЛС.
        /// </summary>
        public bool CanEditAllField
        {
            set
            {
                // The name, list and ЖНВЛС editors are not touched here, so they stay editable
                // whatever the value.
                _mnnLookUpEdit.Enabled = value;
                _dosageFormLookUpEdit.Enabled = value;
                _dosageTextEdit.Enabled = value;
                _packingTextEdit.Enabled = value;
                _packingNameLookUpEdit.Enabled = value;
            }
        }

        /// <summary>
        /// Наименование из полей карточки: МНН, лекарственная форма, дозировка и фасовка
        /// ("Парацетамол таблетки 500 мг №10"); пустые части пропускаются.
        /// </summary>
        public string GetDrugName()
        {
            // Returns null while the source still holds the type set by the designer rather than
            // an actual DrugGroup.
            DrugGroup group = _drugGroupBindingSource.DataSource as DrugGroup;
            if (group == null)
                return null;
            // If a list was never supplied, an empty array stands in, so its part comes out null
            // and is skipped instead of throwing. Entries are matched by Id.
            DrugName mnn = (_drugNameBindingSource.DataSource as IEnumerable<DrugName> ?? new DrugName[0]).FirstOrDefault(n => n.Id == group.MnnId);
            DosageForm form = (_dosageFormBindingSource.DataSource as IEnumerable<DosageForm> ?? new DosageForm[0]).FirstOrDefault(f => f.Id == group.DosageFormID);
            // Packing 10 gives "№10". A Packing with no value adds nothing.
            string[] parts = { mnn == null ? null : mnn.Name, form == null ? null : form.Name, group.Dosage, group.Packing.HasValue ? "№" + group.Packing : null };
            // Whitespace-only parts are dropped, the rest are trimmed and joined with single
            // spaces. Dosage " 500 мг " becomes "500 мг", and all-empty parts give "".
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p) && p.Trim().Length > 0).Select(p => p.Trim()));
        }

        public void Close()
        {
            // Only raises the event. Removing the panel is left to the subscriber.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _composeButton_Click(object sender, EventArgs e)
        {
            // Commits an edit still in progress, such as text typed into a field that still has
            // focus, so the handler composes the name from current values.
            _drugGroupBindingSource.EndEdit();
            if (GetDrugNameEvent != null)
                GetDrugNameEvent(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            _drugGroupBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }
    }
}
