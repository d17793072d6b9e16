/*
 * Opens a not-imported prescription for editing: each EditPrescription overload rejects null
 * input, builds a fresh presenter for the organization view given at construction, hands it the
 * prescription, then attaches a new PrescriptionReleasePanel as its view.
 */
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;

namespace Client
{
    [AllowMultiItems(false)]
    public class NotImportedPrescriptionWorkItem : WorkItem
    {
        /// <summary>
        /// Set once in the constructor and passed to every presenter and panel this work item
        /// creates.
        /// </summary>
        private OrganizationView _orView;

        public NotImportedPrescriptionWorkItem(OrganizationView orView)
        {
            _orView = orView;
        }

        public void EditPrescription(NotImportedPrescription prescription)
        {
            if (prescription == null)
                throw new System.Exception("prescription = null - это говорит о том, что нельзя его отредактировать");

            Presenter = new NotImportedPrescriptionPresenter(_orView);
            Presenter.Entity = prescription;

            // Both overloads pass true as the panel's second argument.
            IView view = new PrescriptionReleasePanel(_orView, true);
            Presenter.View = view;
        }

        /// <summary>
        /// Same steps as the entity overload, but the presenter receives a view object instead.
        /// </summary>
        public void EditPrescription(NotImportedPrescriptionView prescriptionView)
        {
            if (prescriptionView == null)
                throw new System.Exception("prescription = null - это говорит о том, что нельзя его отредактировать");

            Presenter = new NotImportedPrescriptionPresenter(_orView);
            Presenter.Entity = prescriptionView;

            IView view = new PrescriptionReleasePanel(_orView, true);
            Presenter.View = view;

        }
    }
}
