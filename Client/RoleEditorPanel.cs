/*
 * A role card control that hands its binding source to the caller; its save button commits edits,
 * raises Save, and raises Closing only if the bound entity reports it was saved.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Карточка роли: наименование.
    /// </summary>
    public partial class RoleEditorPanel : UserControl, IRoleEditorView
    {
        public event EventHandler Closing;
        public event EventHandler<EventArgs> Save;

        public RoleEditorPanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _roleBindingSource; }
        }

        public bool ShowProgress
        {
            set { }
        }

        /// <summary>
        /// Сохраняет роль и закрывает карточку; при ошибке сохранения карточка остается открытой.
        /// </summary>
        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits pending control edits into the data source, so that Save handlers see the
            // latest typed values.
            _roleBindingSource.EndEdit();
            if (Save != null)
                Save(this, EventArgs.Empty);
            // A data source that is not an Entity gives null here, and the card stays open.
            Entity role = _roleBindingSource.DataSource as Entity;
            if (role != null && role.Saved && Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
