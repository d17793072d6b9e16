/*
 * Lists drug names in a grid and turns the add, edit and delete buttons into EditDrug and
 * DeleteDrug events. The selected DrugName is passed as the sender, or null when adding. The owner
 * fills the exposed binding sources for the grid and its lookup columns. The constructor flag
 * decides whether the МНН column is shown.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Drug.Directory;

namespace Client
{
    /// <summary>
    /// Справочник наименований ЛС: торговые или международные (МНН) наименования в таблице,
    /// добавление, изменение и удаление выбранного.
    /// </summary>
    public partial class DrugDirectoryPanel : UserControl, IDrugDirectoryView
    {
        public event EventHandler Closing;
        public event EventHandler DeleteDrug;
        public event EventHandler EditDrug;

        private bool _loadGlobalNameLookUp;

        /// <summary>
        /// loadGlobalNameLookUp - справочник международных наименований (иначе торговых, с
        /// колонкой МНН).
        /// </summary>
        public DrugDirectoryPanel(bool loadGlobalNameLookUp)
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the setter touches _mnnColumn,
            // which is null until then.
            LoadGlobalNameLookUp = loadGlobalNameLookUp;
        }

        public BindingSource BindingData
        {
            get { return _drugNameBindingSource; }
        }

        public BindingSource DrugTypeBindingSource
        {
            get { return _drugTypeBindingSource; }
        }

        public BindingSource DrugGlobalBindingSource
        {
            get { return _drugGlobalBindingSource; }
        }

        public BindingSource PharmTerGroupBindingSource
        {
            get { return _pharmTerGroupBindingSource; }
        }

        public bool LoadGlobalNameLookUp
        {
            get { return _loadGlobalNameLookUp; }
            set
            {
                _loadGlobalNameLookUp = value;
                _mnnColumn.Visible = !value;
            }
        }

        public bool ShowProgress
        {
            // The setter only exists to write: true disables the whole panel, buttons included, so
            // no events fire while data loads.
            set { Enabled = !value; }
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            // Add and edit share EditDrug; a null sender is how a handler tells a new item from an
            // existing one.
            if (EditDrug != null)
                EditDrug(null, EventArgs.Empty);
        }

        /// <summary>
        /// Презентер получает выбранное наименование вместо отправителя.
        /// </summary>
        private void _editButton_Click(object sender, EventArgs e)
        {
            DrugName selected = _drugNameBindingSource.Current as DrugName;
            // When the list is empty or nothing is current, Current is not a DrugName and no event
            // is raised.
            if (selected != null && EditDrug != null)
                EditDrug(selected, EventArgs.Empty);
        }

        private void _deleteButton_Click(object sender, EventArgs e)
        {
            DrugName selected = _drugNameBindingSource.Current as DrugName;
            if (selected != null && DeleteDrug != null)
                DeleteDrug(selected, EventArgs.Empty);
        }
    }
}
