/*
 * Gives a presenter access to the role, action and action-in-roles journals, plus a read-only
 * summary grid. The roles journal's binding source is exposed as BindingData. Moving the selection
 * in the actions journal raises SelectedActionCodeChanged with the selected Action. The apply
 * button commits any pending edit in the actions list, then raises ApplyActionsToRole. The
 * presenter fills the summary grid with a DataTable through SetSummaryRolesActionsTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Client.Controls;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;

namespace Client
{
    /// <summary>
    /// Роли и их действия: журнал ролей, действия выбранной роли с флажками, роли выбранного
    /// действия и сводная таблица действий по ролям.
    /// </summary>
    public partial class RoleActionManagementPanel : UserControl, IRoleActionManagementView
    {
        public event EventHandler Closing;
        public event EventHandler ApplyActionsToRole;
        public event Action<Action> SelectedActionCodeChanged;

        public RoleActionManagementPanel()
        {
            InitializeComponent();
            _roleJournal.CanAddJournalElement = true;
            _actionsJournal.ElementPositionChanged += delegate
            {
                // Пока список действий подменяется, позиция может быть вне его.
                BindingSource actions = _actionsJournal.JournalBindingSource;
                // For example, an empty list has Position -1 and Count 0, so no event is raised.
                if (actions.Position < 0 || actions.Position >= actions.Count)
                    return;
                Action action = _actionsJournal.GetSelected() as Action;
                // Nothing is raised if the selection is not an Action or if there are no
                // subscribers.
                if (action != null && SelectedActionCodeChanged != null)
                    SelectedActionCodeChanged(action);
            };
        }

        public BindingSource BindingData
        {
            get { return _roleJournal.JournalBindingSource; }
        }

        public bool ShowProgress
        {
            // Progress appears only on the roles journal; the other journals stay usable.
            set { _roleJournal.ShowProgression = value; }
        }

        public Journal RoleJournal
        {
            get { return _roleJournal; }
        }

        public Journal ActionInRolesJournal
        {
            get { return _actionInRolesJournal; }
        }

        public Journal ActionsJournal
        {
            get { return _actionsJournal; }
        }

        public void SetSummaryRolesActionsTable(DataTable result)
        {
            // Each call replaces the previous table in the grid.
            _summaryGridView.DataSource = result;
        }

        private void _applyButton_Click(object sender, EventArgs e)
        {
            // Флажок, который еще правится, записывается в действие до применения.
            _actionsJournal.JournalBindingSource.EndEdit();
            if (ApplyActionsToRole != null)
                ApplyActionsToRole(this, EventArgs.Empty);
        }
    }
}
