/*
 * Builds the presenter and view pair for a benefit screen. Each constructor creates a presenter,
 * hands it the benefit to work on, and attaches a new panel as its view. Overloads given a Benefit
 * or BenefitView use that object as it is. The parameterless and patient overloads create a new
 * Benefit and set its SetupDate to the current local time. Overloads with a leading bool build the
 * removal screen instead, passing the benefit to the presenter's CurentBenefit rather than Entity.
 */
using System;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;


namespace Client
{
    /// <summary>
    /// Регистрация льготы
    /// Льгота может быть
    ///     Готовой к заполнению (benefit == null)
    ///     Часть записи лист ининойкации (benefit != null)
    /// </summary>
    [AllowMultiItems(false)]
    public class BenefitWorkItem : WorkItem
    {

        public BenefitWorkItem()
        {

            Presenter = new BenefitPresenter();
            // The shared Proxy.Instance must implement IBenefitProxy, or this cast throws
            // InvalidCastException.
            Presenter.Entity = new GALBERIX.DorroDex.Entities.Benefit.Benefit((IBenefitProxy)Proxy.Instance);
            ((GALBERIX.DorroDex.Entities.Benefit.Benefit)Presenter.Entity).SetupDate = DateTime.Now;

            IView dispenseListAdd = new BenefitPanel();
            Presenter.View = dispenseListAdd;

        }
        public BenefitWorkItem(GALBERIX.DorroDex.Entities.Benefit.Benefit benefit)
        {
            Presenter = new BenefitPresenter();
            // The benefit is used as given, and its SetupDate is not changed, unlike the overloads
            // that create a new benefit.
            Presenter.Entity = benefit;

            IView dispenseListAdd = new BenefitPanel();
            Presenter.View = dispenseListAdd;
        }
        //-------просмотр сторонней информации
        public BenefitWorkItem(GALBERIX.DorroDex.Entities.Benefit.BenefitView benefit)
        {
            Presenter = new BenefitPresenter();
            Presenter.Entity = benefit;

            IView dispenseListAdd = new BenefitPanel();
            Presenter.View = dispenseListAdd;
        }


        /// <summary>
        /// Starts a new benefit for the given patient using the caller's proxy instead of
        /// Proxy.Instance.
        /// </summary>
        public BenefitWorkItem(GALBERIX.DorroDex.Entities.Person.Patients.Patient patient, IBenefitProxy proxy)
        {

            Presenter = new BenefitPresenter();
            Presenter.Entity = new GALBERIX.DorroDex.Entities.Benefit.Benefit(patient, proxy);

            ((GALBERIX.DorroDex.Entities.Benefit.Benefit)Presenter.Entity).SetupDate = DateTime.Now;

            IView dispenseListAdd = new BenefitPanel();
            Presenter.View = dispenseListAdd;
        }

        /// <summary>
        /// With no benefit given, the removal presenter gets neither an Entity nor a CurentBenefit
        /// here.
        /// </summary>
        public BenefitWorkItem(bool remove)
        {
            // presenter
            Presenter = new BenefitRemovePresenter();

            // create
            IView dispenseListAdd = new BenefitRemovePanel();

            Presenter.View = dispenseListAdd;
        }
        public BenefitWorkItem(bool remove, GALBERIX.DorroDex.Entities.Benefit.Benefit benefit)
        {
            // Only the removal presenter has CurentBenefit, so the cast on the next line relies on
            // this assignment.
            Presenter = new BenefitRemovePresenter();
            ((BenefitRemovePresenter)Presenter).CurentBenefit = benefit;

            IView dispenseListAdd = new BenefitRemovePanel();
            Presenter.View = dispenseListAdd;
        }
        public BenefitWorkItem(bool remove, GALBERIX.DorroDex.Entities.Benefit.BenefitView benefit)
        {
            Presenter = new BenefitRemovePresenter();
            ((BenefitRemovePresenter)Presenter).CurentBenefit = benefit;

            IView dispenseListAdd = new BenefitRemovePanel();
            Presenter.View = dispenseListAdd;
        }
    }
}
