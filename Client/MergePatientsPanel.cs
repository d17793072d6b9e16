/*
 * Collects the patient to keep and its duplicate from two patient editors, and hands them to
 * whoever handles Merge. The host fills the form through BindingData and shows a wait cursor
 * through ShowProgress.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Удаление двойника: выбираются оставляемый пациент и его двойник, которого объединение удалит
    /// </summary>
    public partial class MergePatientsPanel : UserControl, IMergePatientView
    {
        public event EventHandler Closing;
        public event EventHandler<MergeEventArgs> Merge;

        public MergePatientsPanel()
        {
            InitializeComponent();
            // Both patients are read when the button is clicked, so the event carries the current
            // selections. With no subscriber, a click does nothing.
            _mergeButton.Click += delegate
            {
                if (Merge != null)
                    Merge(this, new MergeEventArgs { Patient = _patientControl.Patient, DelPatient = _delPatientControl.Patient });
            };
        }

        public BindingSource BindingData
        {
            get { return _bindingSource; }
        }

        public bool ShowProgress
        {
            set { UseWaitCursor = value; }
        }
    }
}
