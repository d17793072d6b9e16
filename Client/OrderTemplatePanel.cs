/*
 * Edits an order template: organizations appear as a checked list and template positions as grid
 * rows. The outer code fills the exposed binding sources and handles Save and Closing.
 * UpdateHcuData must run after HcuData is filled, since it lists only what that source holds;
 * SelectedOrganizationsId then reads the checks back as Organization objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    /// <summary>
    /// Шаблон заявки на период и бюджет: ЛПУ, которые подают заявку, и группы ЛС заявки
    /// </summary>
    public partial class OrderTemplatePanel : UserControl, IOrderTemplateView
    {
        public event EventHandler Closing;
        public event EventHandler Save;
        public event Action<object[]> LoadFromExcel;

        public OrderTemplatePanel()
        {
            InitializeComponent();
        }

        public BindingSource BindingData
        {
            get { return _templateBindingSource; }
        }

        public bool ShowProgress
        {
            // The whole panel is disabled while progress is shown and enabled again when it ends.
            set { Enabled = !value; }
        }

        public bool DataLoadEnd
        {
            // Save starts disabled in the designer and stays so until loading reports completion.
            set { _saveButton.Enabled = value; }
        }

        public BindingSource HcuData
        {
            get { return _hcuBindingSource; }
        }

        public BindingSource DrugGroupData
        {
            get { return _drugGroupBindingSource; }
        }

        public BindingSource PharmGroup655Data
        {
            get { return _pharmGroupBindingSource; }
        }

        public BindingSource TemplatePositionsBindingData
        {
            get { return _positionsBindingSource; }
        }

        public string Info
        {
            set { _infoLabel.Text = value; }
        }

        /// <summary>
        /// Показывает ЛПУ из HcuData и отмечает ЛПУ шаблона
        /// </summary>
        public void UpdateHcuData(List<Organization> organizations)
        {
            _hcuListBox.Items.Clear();
            // Organizations are matched by Id, not by reference, so template organizations loaded
            // as separate objects are still checked. An empty list leaves every item unchecked.
            foreach (Organization hcu in _hcuBindingSource.List)
                _hcuListBox.Items.Add(hcu, organizations.Any(o => o.Id == hcu.Id));
        }

        /// <summary>
        /// Отмеченные ЛПУ
        /// </summary>
        public List<Organization> SelectedOrganizationsId()
        {
            return _hcuListBox.CheckedItems.Cast<Organization>().ToList();
        }

        private void _saveButton_Click(object sender, EventArgs e)
        {
            // Commits a grid row still being edited, so Save handlers see its values.
            _positionsBindingSource.EndEdit();
            if (Save != null)
                Save(this, EventArgs.Empty);
        }

        private void _addPositionButton_Click(object sender, EventArgs e)
        {
            DrugGroupTemplate position = (DrugGroupTemplate)_positionsBindingSource.AddNew();
            // The number is the count after adding: with three rows already present, the new row
            // gets 4.
            position.RegNo = _positionsBindingSource.Count;
            // With false, controls bound to the template re-read its values, and no schema change
            // is signalled.
            _templateBindingSource.ResetBindings(false);
        }

        private void _closeButton_Click(object sender, EventArgs e)
        {
            if (Closing != null)
                Closing(this, EventArgs.Empty);
        }
    }
}
