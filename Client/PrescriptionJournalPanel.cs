/*
 * Specializes JournalPanel for prescriptions with deletion, a print button on the journal
 * navigator and a context menu of state changes, all reported as events. The constructor forwards
 * the base Delete event as DeleteSelected and adds the print button. InitChangeStateMenu rebuilds
 * the menu from whatever states the caller allows. Each menu item only reports its target state;
 * the panel changes nothing itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    /// <summary>
    /// Журнал рецептов: журнал с кнопкой удаления выбранных рецептов, печатью рецепта и
    /// контекстным меню изменения статуса
    /// </summary>
    public class PrescriptionJournalPanel : JournalPanel, IPrescriptionJournalView
    {
        /// <summary>
        /// Названия статусов для меню
        /// </summary>
        private static readonly string[] StateNames = { "Задан", "Выписан", "Отпущен", "Отложен", "Отменен", "Просрочен" };

        private readonly ToolStripItem _printButton;
        /// <summary>
        /// One menu object reused; its items are replaced on every InitChangeStateMenu call.
        /// </summary>
        private readonly ContextMenuStrip _stateMenu = new ContextMenuStrip();
        private bool _canDeleteJournalElement;

        public event EventHandler DeleteSelected;
        public event Action<bool> PrintPrescription;
        public event ChangePrescriptionStateEventHandler ChangePrescriptionState;

        public PrescriptionJournalPanel()
        {
            Delete += delegate { if (DeleteSelected != null) DeleteSelected(this, EventArgs.Empty); };
            _printButton = Journal.JournalDataNavigator.Items.Add("Печать рецепта");
            // The toolbar button always passes false; what the flag means is up to the subscriber.
            _printButton.Click += delegate { if (PrintPrescription != null) PrintPrescription(false); };
        }

        public bool CanDeleteJournalElement
        {
            get { return _canDeleteJournalElement; }
            set
            {
                _canDeleteJournalElement = value;
                // Keeps the stored flag and the journal's delete button in step.
                Journal.DeleteVisible = value;
            }
        }

        /// <summary>
        /// Меню статусов, в которые можно перевести выбранный рецепт
        /// </summary>
        public void InitChangeStateMenu(List<PrescriptionState> stateList)
        {
            // Cleared first so items from an earlier call do not pile up.
            _stateMenu.Items.Clear();
            foreach (PrescriptionState state in stateList)
            {
                // A per-iteration copy, so each menu item's handler reports its own state.
                PrescriptionState selected = state;
                _stateMenu.Items.Add("Перевести в статус \"" + StateNames[(int)state] + "\"", null, delegate
                {
                    if (ChangePrescriptionState != null)
                        ChangePrescriptionState(new ChangePrescriptionStateEventArgs(selected));
                });
            }
            // An empty list removes the context menu entirely, so a right-click shows nothing
            // instead of an empty menu.
            Journal.ContextMenuStrip = stateList.Count > 0 ? _stateMenu : null;
        }
    }
}
