using GALBERIX.DorroDex.Entities.Directories.Framework;
using Controls;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Person.Patients;

namespace Client
{
    /// <summary>
    /// Pairs the merge presenter with its panel; the presenter is created before its View is set.
    /// </summary>
    public class MergePatientsWorkItem : WorkItem
    {
        public MergePatientsWorkItem()
        {
            this.Presenter = new MergePatientPresenter();
            Presenter.View = new MergePatientsPanel();
        }
    }

    /// <summary>
    /// The journal of prescriptions that were not imported reuses the general prescription journal
    /// panel.
    /// </summary>
    public class NotImportedPrescriptionJournalWorkItem : WorkItem
    {
        public NotImportedPrescriptionJournalWorkItem()
        {
            IView view = new PrescriptionJournalPanel();
            this.Presenter = new NotImportedPrescriptionJournalPresenter();
            Presenter.View = view;
        }
    }

    /// <summary>
    /// The patient journal uses the generic JournalPanel; its columns and data come from the
    /// presenter.
    /// </summary>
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
