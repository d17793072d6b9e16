/*
 * Extends the journal view for prescriptions with deletion, printing and state changes. The view
 * raises DeleteSelected, PrintPrescription with a bool flag, and ChangePrescriptionState with
 * ChangePrescriptionStateEventArgs. It also exposes CanDeleteJournalElement and
 * InitChangeStateMenu, which builds the context menu from the list of states it is given.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Benefit;

namespace Client
{
    /// <summary>
    /// The handler takes only the args, with no sender parameter, unlike EventHandler.
    /// </summary>
    public delegate void ChangePrescriptionStateEventHandler(ChangePrescriptionStateEventArgs args);

    /// <summary>
    /// Журнал для PrescriptionWorkItem
    /// </summary>
    internal interface IPrescriptionJournalView : IJournalView
    {
        #region Public events
        event EventHandler DeleteSelected;
        // Печать рецепта
        event Action<bool> PrintPrescription;
        event ChangePrescriptionStateEventHandler ChangePrescriptionState;
        #endregion

        #region Public Properties
        bool CanDeleteJournalElement {get;set;}

        #endregion
        /// <summary>
        /// Формирует контекстное меню для изменения статуса рецепта
        /// </summary>
        /// <param name="stateList">список возможных статусов</param>
        void InitChangeStateMenu(List<PrescriptionState> stateList);
    }
}
