/*
 * Defines two work items, each creating its presenter and attaching a new view to it: patient
 * merging uses MergePatientsPanel, and the patient journal uses JournalPanel.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Client.Controls;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client
{
    public class MergePatientsWorkItem : WorkItem
    {
        public MergePatientsWorkItem()
        {
            this.Presenter = new MergePatientPresenter();
            Presenter.View = new MergePatientsPanel();
        }
    }

    public class PatientJournalWorkItem : WorkItem
    {
        public PatientJournalWorkItem()
        {
            IView view = new JournalPanel();
            this.Presenter = new PatientJournalPresenter();
            Presenter.View = view;
        }
    }
}
