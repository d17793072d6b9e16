/*
 * Edits one drug directory card and composes its display name from the card's fields. The
 * presenter fills the exposed binding sources. The main one holds the DrugDirectory being edited,
 * and the others supply lookup lists for names, forms, units, countries, organizations and groups.
 * The compose and save buttons first commit pending edits into the bound object. They then raise
 * GetDrugNameEvent or Saving so the presenter acts on current values, and GetDrugName builds the
 * composed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Карточка ЛС: торговое наименование, форма, дозировка, фасовка и упаковка, из которых
    /// составляется наименование ЛС, код, группы, производитель, страна, список и признак ЖНВЛС.
    /// </summary>
    public partial class DrugPanel : UserControl, IDrugView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;
        public event EventHandler GetDrugNameEvent;

        public DrugPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _drugBindingSource; }
        }

        public BindingSource DrugNameBindingSource
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource PackingNameBindingSource
        {
            get { return _packingNameBindingSource; }
        }

        public BindingSource PharmacologicalGroupBindingSource
        {
            get { return _pharmacologicalGroupBindingSource; }
        }

        public BindingSource DosageFormBindingSource
        {
            get { return _dosageFormBindingSource; }
        }

        public BindingSource MeasureUnitBindingSource
        {
            get { return _measureUnitBindingSource; }
        }

        public BindingSource CountryBindingSource
        {
            get { return _countryBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public BindingSource ByteRefBindingSource
        {
            get { return _byteRefBindingSource; }
        }

        public BindingSource PharmGroup665BindingSource
        {
            get { return _pharmGroup665BindingSource; }
        }

        /// <summary>
        /// Setting true disables the whole card so no input is taken while a load or save runs;
        /// there is no getter.
        /// </summary>
        public bool ShowProgress
        {
            set { Enabled = !value; }
        }

        /// <summary>
        /// Наименование из полей карточки: торговое наименование, лекарственная форма, дозировка
        /// и фасовка ("Панадол таблетки 500 мг №12"); пустые части пропускаются.
        /// </summary>
        public string GetDrugName()
        {
            DrugDirectory drug = _drugBindingSource.DataSource as DrugDirectory;
            if (drug == null)
                return null;
            // Name and form are found by id in their lookup lists; a source that is not such a
            // list yet, or an id that is not in it, yields null and that part is left out.
            DrugName name = (_drugNameBindingSource.DataSource as IEnumerable<DrugName> ?? new DrugName[0]).FirstOrDefault(n => n.Id == drug.NameId);
            DosageForm form = (_dosageFormBindingSource.DataSource as IEnumerable<DosageForm> ?? new DosageForm[0]).FirstOrDefault(f => f.Id == drug.DosageFormID);
            // Example: name Panadol, no form, dosage " 500 mg " and packing 12 give "Panadol 500
            // mg №12".
            string[] parts = { name == null ? null : name.Name, form == null ? null : form.Name, drug.Dosage, "№" + drug.Packing };
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p) && p.Trim().Length > 0).Select(p => p.Trim()));
        }

        public void Close()
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _composeButton_Click(object sender, EventArgs e)
        {
            // EndEdit pushes values still held in bound editors into the DrugDirectory, so the
            // name is composed from what is on screen.
            _drugBindingSource.EndEdit();
            if (GetDrugNameEvent != null)
                GetDrugNameEvent(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Same commit before saving, so the presenter stores the latest edits.
            _drugBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }
    }
}
