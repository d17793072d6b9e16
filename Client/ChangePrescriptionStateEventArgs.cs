using System;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    /// <summary>
    /// Статус, выбранный в меню изменения статуса рецепта
    /// </summary>
    public class ChangePrescriptionStateEventArgs : EventArgs
    {
        private readonly PrescriptionState _state;

        public ChangePrescriptionStateEventArgs(PrescriptionState state)
        {
            _state = state;
        }

        /// <summary>
        /// Новый статус рецепта
        /// </summary>
        public PrescriptionState State
        {
            get { return _state; }
        }
    }
}
