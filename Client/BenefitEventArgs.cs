/*
 * Carries one Benefit with an event, as raised by BenefitPresenter after a save. The constructor
 * assigns through the Benefit setter, so null is rejected there too.
 */
using System;
using GALBERIX.DorroDex.Entities.Benefit;
using System.Windows.Forms;

namespace Client
{
    public class BenefitEventArgs : EventArgs
    {
        private Benefit _benefit;

        public BenefitEventArgs(Benefit benefit)
        {
            this.Benefit = benefit;
        }

        public Benefit Benefit
        {
            get { return _benefit; }
            set
            {
                // A null benefit throws a plain Exception rather than ArgumentNullException,
                // whether set directly or through the constructor.
                if (value == null)
                {
                    throw new Exception("Не существует экземпляра объекта");
                }
                _benefit = value;
            }
        }
    }
}
