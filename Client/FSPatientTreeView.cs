/*
 * Shows patient search results as a tree in which each patient is a root node and its possible
 * duplicates hang beneath it. Searches from the embedded fuzzy search panel are relayed through
 * this control's own SearchBegin. Whenever the presenter replaces the binding source's data, the
 * tree is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Client.Controls;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client
{
    /// <summary>
    /// Найденные пациенты и их возможные двойники: пациент - узел дерева, двойники - его ветви
    /// </summary>
    public partial class FSPatientTreeView : UserControl, IFSPatientTreeView
    {
        public event EventHandler Closing;
        public event SearchEventHandler SearchBegin;

        public FSPatientTreeView()
        {
            InitializeComponent();
            _searchPanel.SearchBegin += delegate(SearchEventArgs args) { if (SearchBegin != null) SearchBegin(args); };
            _bindingSource.DataSourceChanged += delegate { ShowPatients(); };
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set { UseWaitCursor = value; }
        }

        public void ReadOnly(bool isReadOnly)
        {
            Enabled = !isReadOnly;
        }

        private void ShowPatients()
        {
            _treeView.Nodes.Clear();
            // Only a List<ShortPatientView> is drawn; any other data source, including the
            // design-time type, leaves the tree empty.
            var patients = _bindingSource.DataSource as List<ShortPatientView>;
            if (patients == null)
                return;
            foreach (ShortPatientView patient in patients)
            {
                // Node text joins the patient's ToString with Snils and Adress; twins show
                // ToString and Snils only.
                TreeNode node = _treeView.Nodes.Add(patient + " " + patient.Snils + " " + patient.Adress);
                foreach (PatientInfo twin in patient.Dublicates)
                    node.Nodes.Add(twin + " " + twin.Snils);
            }
            _treeView.ExpandAll();
        }
    }
}
