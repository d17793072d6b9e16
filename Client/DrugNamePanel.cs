/*
 * Edits one drug-name record through bound editors and reports save and close requests to its
 * owner through events. Persisting the record is left to the subscribers.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Карточка наименования ЛС: русское и латинское наименования, МНН (для торгового
    /// наименования) и фармакотерапевтическая группа.
    /// </summary>
    public partial class DrugNamePanel : UserControl, IDrugNameView
    {
        public event EventHandler Closing;
        public event EventHandler Saving;

        public DrugNamePanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource DrugNameBindingSource
        {
            // Returns the source that fills the МНН lookup list.
            get { return _mnnBindingSource; }
        }

        public BindingSource PharmTerGroupBindingSource
        {
            get { return _pharmTerGroupBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        public void Close()
        {
            // Close only raises Closing, so removing the panel is up to the handler.
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // EndEdit first commits pending editor values into the bound item, so Saving handlers
            // see what was typed.
            _drugNameBindingSource.EndEdit();
            if (Saving != null)
                Saving(this, EventArgs.Empty);
        }
    }
}
