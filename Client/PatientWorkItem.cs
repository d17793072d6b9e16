/*
 * Builds the presenter and view pair for a person screen, joining a PatientPresenter to a new
 * PatientPanel. The presenter gets an existing Patient, a PatientView, or a new Patient. In every
 * constructor, Entity is set before View is attached.
 */
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Регистрация лица
    /// Лицо может быть
    ///     Готовым к заполнению (patient == null)
    ///     Часть записи лист ининойкации (patient != null)
    /// </summary>
    class PatientWorkItem : WorkItem
    {
        public PatientWorkItem(GALBERIX.DorroDex.Entities.Person.Patients.Patient patient, bool readOnly)
        {
            IView dispenseListAdd = new PatientPanel();

            Presenter = new PatientPresenter();
            Presenter.Entity = patient;
            Presenter.View = dispenseListAdd;
            // The view is cast back to PatientPanel so that ReadOnly can be applied after the
            // panel is attached to the presenter.
            PatientPanel spC = (PatientPanel)dispenseListAdd;
            spC.ReadOnly(readOnly);
        }
        //-------просмотр сторонней информации
        public PatientWorkItem(GALBERIX.DorroDex.Entities.Person.Patients.PatientView patient)
        {
            IView dispenseListAdd = new PatientPanel();

            Presenter = new PatientPresenter();
            Presenter.Entity = patient;
            Presenter.View = dispenseListAdd;
        }
        public PatientWorkItem()
        {

            IView dispenseListAdd = new PatientPanel();

            Presenter = new PatientPresenter();
            // Proxy.Instance must implement IBenefitProxy, or this cast throws
            // InvalidCastException.
            Presenter.Entity = new GALBERIX.DorroDex.Entities.Person.Patients.Patient((IBenefitProxy)Proxy.Instance);
            Presenter.View = dispenseListAdd;

        }
    }
}
