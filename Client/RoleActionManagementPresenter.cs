/*
 * Shows and changes which actions belong to which role. Setting the view hooks the role journal
 * and action events, then starts a background load of all roles and all actions. When the load
 * completes, each action gets a display group from fixed id lists, both journals are filled, and a
 * role-by-action summary table is built. Selecting a role ticks its actions through each Action's
 * ActiveForRole flag. Applying turns those ticks back into AddAction and RemoveAction calls, and
 * selecting an action lists the roles that contain it. _roles and _actions are shared by every
 * handler and stay null until the first load completes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.ClientProxy;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;


namespace Client
{
    class RoleActionManagementPresenter : Presenter<IRoleActionManagementView>
    {
        /// <summary>
        /// Holds all actions from the last load; their ActiveForRole flags carry the ticks for the
        /// currently selected role.
        /// </summary>
        List<Action> _actions;
        /// <summary>
        /// Holds all roles from the last load, in the order that the summary table uses for its
        /// columns.
        /// </summary>
        List<Role> _roles;

        protected override string GetCaption()
        {
            return "Управление ролями и действиями";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RoleJournal.AddNewJournalElement += new EventHandler<EventArgs>(RoleJournal_AddNewJournalElement);
            TypedView.RoleJournal.JournalDoubleClick += new EventHandler(RoleJournal_JournalDoubleClick);
            TypedView.RoleJournal.ElementPositionChanged += new EventHandler(RoleJournal_ElementPositionChanged);
            TypedView.SelectedActionCodeChanged += new Action<Action>(TypedView_SelectedActionCodeChanged);
            TypedView.ApplyActionsToRole += new EventHandler(TypedView_ApplyActionsToRole);
            TypedView.ShowProgress = true;
            // No entity is needed, because the worker ignores its argument and loads every role
            // and action.
            base.RunAsyncLoad(null);
        }


        /// <summary>
        /// Lists in the lower journal each loaded role whose Actions contain the selected action,
        /// matched by Id.
        /// </summary>
        void TypedView_SelectedActionCodeChanged(Action obj)
        {
            List<Role> roles = new List<Role>();
            foreach (Role role in _roles)
            {
                if (IsActionInRole(role, obj))
                {
                    roles.Add(role);
                }
            }
            TypedView.ActionInRolesJournal.SetData(roles);
        }

        /// <summary>
        /// Makes the selected role's action set match the ticks. Ticked actions the role lacks are
        /// added, unticked ones it has are removed, and all others are left untouched. The summary
        /// table is rebuilt afterwards, even when no role is selected.
        /// </summary>
        void TypedView_ApplyActionsToRole(object sender, EventArgs e)
        {
            Role role = TypedView.RoleJournal.GetSelected() as Role;
            if (role != null)
            { 
                foreach (Action action in _actions)
                {
                    if (!IsActionInRole(role, action) && action.ActiveForRole)
                    {
                        role.AddAction(action);
                    }
                    else
                        if (IsActionInRole(role, action) && !action.ActiveForRole)
                        {
                            role.RemoveAction(action);
                        }
                }
            }
            TypedView.SetSummaryRolesActionsTable(CreateRoleActionsTable());
        }

        /// <summary>
        /// Membership is decided by Id, not by reference, so action objects from separate loads
        /// still match; role.Actions is scanned linearly.
        /// </summary>
        bool IsActionInRole(Role role, Action action)
        {
            foreach (Action a in role.Actions)
            {
                if (a.Id == action.Id)
                {
                    return true;
                }
            }
            return false;
        }

        void RoleJournal_ElementPositionChanged(object sender, EventArgs e)
        {
            Role role = TypedView.RoleJournal.GetSelected() as Role;
            if (role != null)
            {
                ShowActiveRoleActions(role);
            }
        }

        /// <summary>
        /// Clears every tick, then ticks each loaded action whose Id appears in the role's Actions.
        /// </summary>
        void ShowActiveRoleActions(Role role)
        {
            foreach (Action action in _actions)
            {
                action.ActiveForRole = false;
            }

            foreach (Action a in role.Actions)
            {
                foreach (Action action in _actions)
                {
                    if (action.Id == a.Id)
                        action.ActiveForRole = true;
                }
            }
            // Grouping by GroupName and the hidden first column are applied again after SetData,
            // then groups holding a ticked action are expanded.
            TypedView.ActionsJournal.SetData(_actions);
            TypedView.ActionsJournal.JournalGridView.Columns["GroupName"].GroupIndex = 0;
            TypedView.ActionsJournal.JournalGridView.Columns[0].Visible = false;
            ExpandGroup();
        }

        /// <summary>
        /// Opens the role editor for the selected role in the window workspace; if nothing is
        /// selected, nothing happens.
        /// </summary>
        void RoleJournal_JournalDoubleClick(object sender, EventArgs e)
        {
            Role role = TypedView.RoleJournal.GetSelected() as Role;
            if (role == null)
            {
                return;
            }
            WorkItem workitem = new RoleEditorWorkItem(role);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workitem);

            // Roles and actions are reloaded only if the role reports Saved once ShowWorkItem has
            // returned.
            if (role.Saved)
            {
                TypedView.ShowProgress = true;
                base.RunAsyncLoad(null);
            }
        }

        /// <summary>
        /// Creates an unsaved role named "Новая роль" and opens it in the same editor; the journals
        /// reload only if the role comes back Saved.
        /// </summary>
        void RoleJournal_AddNewJournalElement(object sender, EventArgs e)
        {
            Role role = new Role(Proxy.Instance);
            role.Name = "Новая роль";
            WorkItem workitem = new RoleEditorWorkItem(role);
            SmartApplication.Instance.WindowWorkspace.ShowWorkItem(workitem);

            if (role.Saved)
            {
                TypedView.ShowProgress = true;
                base.RunAsyncLoad(null);
            }
        }

        /// <summary>
        /// Runs on the worker side: it fetches every role and every action with a null condition
        /// and returns them as roles then actions, the order RunWorkerCompleted reads.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<Role> roles = Directory<Role>.Get(Proxy.Instance, null);
            List<Action> actions = Directory<Action>.Get(Proxy.Instance, null);
            List<object> data_list = new List<object>();
            data_list.Add(roles);
            data_list.Add(actions);
            e.Result = data_list;
        }

        /// <summary>
        /// On error, the exception is reported and the method returns before _roles and _actions
        /// are replaced, so the previous data stays.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<object> data = (List<object>)e.Result;
            List<Role> roles = data[0] as List<Role>;
            _actions = data[1] as List<Action>;
            this._roles = roles;
            //назначаем действиям категории
            Dictionary<string, List<int>> actionGroupDict = new Dictionary<string, List<int>>();
            //"Рецепты"
            actionGroupDict.Add("Рецепты", new List<int>());
            actionGroupDict["Рецепты"].Add(1);
            actionGroupDict["Рецепты"].Add(2);
            actionGroupDict["Рецепты"].Add(46);
            actionGroupDict["Рецепты"].Add(47);
            actionGroupDict["Рецепты"].Add(48);
            actionGroupDict["Рецепты"].Add(9);
            actionGroupDict["Рецепты"].Add(10);
            actionGroupDict["Рецепты"].Add(57);
            actionGroupDict["Рецепты"].Add(59);
            //Администрирование
            actionGroupDict.Add("Администрирование", new List<int>());
            actionGroupDict["Администрирование"].Add(40);
            actionGroupDict["Администрирование"].Add(36);
            actionGroupDict["Администрирование"].Add(7);
            actionGroupDict["Администрирование"].Add(6);
            actionGroupDict["Администрирование"].Add(56);
            actionGroupDict["Администрирование"].Add(58);
            actionGroupDict["Администрирование"].Add(52);
            actionGroupDict["Администрирование"].Add(53);
            actionGroupDict["Администрирование"].Add(54);

            //Справочники
            actionGroupDict.Add("Справочники", new List<int>());
            actionGroupDict["Справочники"].Add(32);
            actionGroupDict["Справочники"].Add(33);
            actionGroupDict["Справочники"].Add(34);
            actionGroupDict["Справочники"].Add(35);
            actionGroupDict["Справочники"].Add(60);

            // Each action takes the name of the key whose list holds its Id; no id repeats across
            // these lists, so at most one matches. For example, Id 46 becomes "Рецепты", Id 40
            // becomes "Администрирование", and Id 5, listed nowhere, becomes "Прочие". An action
            // already carrying a GroupName keeps it when no list matches.
            foreach (Action a in _actions)
            {
                foreach (string k in actionGroupDict.Keys)
                {
                    if (actionGroupDict[k].Contains(a.Id))
                    {
                        a.GroupName = k;
                    }
                }
                if (string.IsNullOrEmpty(a.GroupName))
                {
                    a.GroupName = "Прочие";
                }
            }

            TypedView.RoleJournal.SetData(roles);
            TypedView.ActionsJournal.SetData(_actions);
            // Hides the group panel and groups rows by GroupName; GroupFormat "{1}" shows only the
            // group value on group rows, without the column caption.
            TypedView.ActionsJournal.JournalGridView.OptionsView.ShowGroupPanel = false;
            TypedView.ActionsJournal.JournalGridView.Columns["GroupName"].GroupIndex = 0;
            TypedView.ActionsJournal.JournalGridView.GroupFormat = "{1}";
            TypedView.ActionsJournal.JournalGridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(JournalGridView_CustomDrawGroupRow);
            ExpandGroup();
            TypedView.ActionsJournal.JournalGridView.Columns[0].Visible = false;
            TypedView.SetSummaryRolesActionsTable(CreateRoleActionsTable());
        }

        void JournalGridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            int childCount = TypedView.ActionsJournal.JournalGridView.GetChildRowCount(e.RowHandle);
            for (int i = 0; i < childCount; i++)
            {
                int childHandle = TypedView.ActionsJournal.JournalGridView.GetChildRowHandle(e.RowHandle, i);
                Action action = (Action)TypedView.ActionsJournal.JournalGridView.GetRow(childHandle);

            }
        }

        /// <summary>
        /// Group rows in a DevExpress grid have negative handles starting at -1, so handles -1
        /// through -RowCount are probed. A group is expanded as soon as one of its child actions is
        /// ticked, and the inner loop then stops.
        /// </summary>
        void ExpandGroup()
        {
            for (int i = 1; i <= TypedView.ActionsJournal.JournalGridView.RowCount; i++)
            {
                if (TypedView.ActionsJournal.JournalGridView.IsGroupRow(-1 * i))
                {
                    int childCount = TypedView.ActionsJournal.JournalGridView.GetChildRowCount(-1 * i);
                    for (int j = 0; j < childCount; j++)
                    {
                        int childHandle = TypedView.ActionsJournal.JournalGridView.GetChildRowHandle(-1 * i, j);
                        Action action = (Action)TypedView.ActionsJournal.JournalGridView.GetRow(childHandle);
                        if (action.ActiveForRole)
                        {
                            TypedView.ActionsJournal.JournalGridView.ExpandGroupRow(-1 * i);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a role-by-action grid with an "Actions" text column, then one bool column per
        /// role named after it, and one row per action. With roles A and B and three actions, it
        /// has three columns and three rows, and cell [i, j+1] is true when role j contains action
        /// i. Role names must be distinct, because DataTable rejects duplicate column names.
        /// </summary>
        DataTable CreateRoleActionsTable()
        {
            DataTable retval = new DataTable();
            retval.Columns.Add("Actions", typeof(string));
            for (int i = 0; i < this._roles.Count; i++)
            {
                retval.Columns.Add(_roles[i].Name, typeof(bool));
            }

            for (int i = 0; i < _actions.Count; i++)
            {
                DataRow row = retval.NewRow();
                row[0] = _actions[i].Name;

                for (int j = 0; j < this._roles.Count; j++)
                {
                    // Each cell is first set to false, so a role column never holds DBNull.
                    row[j + 1] = false;
                    if (IsActionInRole(this._roles[j], this._actions[i]))
                    {
                        row[j + 1] = true;
                    }                    
                }
                retval.Rows.Add(row);
            }
            return retval;
        }
    }
}
