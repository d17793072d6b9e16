// Part of the stand-in central service (stubs/BenefitServer): administration (roles, accounts, the
// client activity journal).
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.ValidationErrors;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Действия ролей: идентификатор роли - коды действий
        /// </summary>
        private readonly Dictionary<int, List<int>> _roleActions = new Dictionary<int, List<int>>();

        /// <summary>
        /// Действия (по одному на каждый ActionCode) и роль, которой разрешены все они
        /// </summary>
        private void AddActions()
        {
            foreach (ActionCode code in Enum.GetValues(typeof(ActionCode)))
                _store.Save(EntityFields.Create<Action>("_id", (int)code, "_name", code.ToString()));
            int roleId = SaveInt(EntityFields.Create<Role>("_name", "Все действия"));
            _roleActions[roleId] = Enum.GetValues(typeof(ActionCode)).Cast<int>().ToList();
        }

        /// <summary>
        /// Записывает событие в журнал клиентской активности (журнал ошибок администратора)
        /// </summary>
        private void AddActivity(string type, string text, string version, Guid userId)
        {
            Account account = _store.Find<Account>(userId);
            _store.Save(EntityFields.Create<ClientActivity>("_username", account == null ? userId.ToString() : account.UserLogin,
                "_date", DateTime.Now, "_errorType", type, "_version", version, "_text", text));
        }

        public void AddClientActivityInfo(string type, string message, string version, Guid userId) { AddActivity(type, message, version, userId); }
        public void LogRemainsReportExt(string entityName, string data, Guid userId) { AddActivity(entityName, data, null, userId); }
        public void LogRemainsReport(string data) { AddActivity("Отчет об остатках", data, null, Guid.Empty); }

        public int SaveRole(Role role, Guid userId)
        {
            // Как нарушение уникального ключа таблицы ролей: ошибка службы, а не правило.
            string error = NameError(role.Name, _store.All<Role>().Where(r => r.Id != role.Id).Select(r => r.Name), "Наименование роли");
            if (error != null)
                throw new InvalidOperationException(error);
            return SaveInt(role);
        }

        public void DeleteRole(Role role, Guid userId) { _store.Remove(typeof(Role), role.Id); _roleActions.Remove(role.Id.Value); }
        public List<Action> GetActionsForRole(Role role, Guid userId) { return _store.All<Action>().Where(a => RoleActions(role).Contains(a.Id)).ToList(); }
        public void AddActionToRole(Role role, Action action, Guid userId) { RoleActions(role).Add(action.Id); }
        public void RemoveActionFromRole(Role role, Action action, Guid userId) { RoleActions(role).Remove(action.Id); }
        public Guid SaveAccount(Account account, Guid userId)
        {
            string error = NameError(account.UserLogin, _store.All<Account>().Where(a => a.Id != account.Id && !a.Deleted).Select(a => a.UserLogin), "Имя пользователя");
            if (error != null)
                throw new BusinessLogicException(error);
            return SaveGuid(account);
        }

        public void DeleteAccount(Account account, Guid userId) { _store.Remove(typeof(Account), account.Id); }
        public List<Role> GetAccountRoles(Account account, Guid userId) { return _store.Find<Account>(account.Id).Roles ?? new List<Role>(); }
        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId) { foreach (Account a in EmployeeAccounts(employee)) a.Roles = roles; }
        public List<Role> GetEmployeeRoles(Employee employee, Guid userId) { return EmployeeAccounts(employee).SelectMany(a => a.Roles ?? new List<Role>()).GroupBy(r => r.Id).Select(g => g.First()).ToList(); }

        /// <summary>
        /// Учетные записи с ФИО и организацией их сотрудников (для списка пользователей)
        /// </summary>
        private IEnumerable<AccountView> BuildAccountView()
        {
            foreach (Account account in _store.All<Account>())
            {
                Employee employee = _store.Find<Employee>(account.EmployeeId);
                yield return EntityFields.Create<AccountView>("_id", account.Id, "_userLogin", account.UserLogin, "_deleted", account.Deleted,
                    "_fio", employee == null ? null : EntityFields.Get(employee, "_fio"), "_organizationName", employee == null ? null : employee.OrganizationName);
            }
        }

        /// <summary>
        /// Ошибка имени: оно не задано или повторяет имя другой записи (без учета регистра); иначе null
        /// </summary>
        private static string NameError(string name, IEnumerable<string> others, string field)
        {
            if (string.IsNullOrWhiteSpace(name))
                return string.Format("\"{0}\": значение не задано", field);
            if (others.Any(o => string.Equals(o, name.Trim(), StringComparison.OrdinalIgnoreCase)))
                return string.Format("\"{0}\": значение \"{1}\" уже занято", field, name);
            return null;
        }

        private List<int> RoleActions(Role role)
        {
            List<int> actions;
            if (!_roleActions.TryGetValue(role.Id.Value, out actions))
                _roleActions.Add(role.Id.Value, actions = new List<int>());
            return actions;
        }

        private IEnumerable<Account> EmployeeAccounts(Employee employee)
        {
            return _store.All<Account>().Where(a => a.EmployeeId == employee.Id);
        }
    }
}
