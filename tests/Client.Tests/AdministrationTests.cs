/*
 * Drives the administration screens end to end. Each test builds a work item, shows or reads its
 * view, sets fields or clicks buttons found by control name, and then checks the result through
 * the service proxy or the journals. The constructor signs in as admin and installs a
 * RecordingApplication as SmartApplication.Instance, so errors a screen reports land in
 * _application.Message instead of a dialog. Shared helpers save roles through the role editor and
 * the roles screen, write employees straight into the test server's store and fill a new account
 * card. Later steps such as sign-in with DCAuthenticate and GetUserActions then see what those
 * helpers wrote. Journal rows are read only through Rows, which waits until the grid's data source
 * holds a list of the wanted type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BenefitServer;
using Client.Controls;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.File;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using Xunit;
using Action = GALBERIX.DorroDex.Entities.Person.UserRoleManagement.Action;

using static Client.Tests.Ui;

namespace Client.Tests
{
    /// <summary>
    /// The screens of the Консоль администратора group, driven through their work items against the
    /// stand-in service.
    /// </summary>
    public class AdministrationTests
    {
        /// <summary>
        /// Tests read Message after each save or apply: null means the screen reported no error.
        /// The text is passed to Assert.True, so a failure shows what the screen said.
        /// </summary>
        private readonly RecordingApplication _application = new RecordingApplication();

        public AdministrationTests()
        {
            // xUnit makes a new instance for each test, so every test starts signed in as admin
            // with its own recording application.
            SignIn("admin", "admin");
            SmartApplication.Instance = _application;
        }

        /// <summary>
        /// Shows the view in a window, as the program does: its fields are bound from then on.
        /// </summary>
        private static T Shown<T>(WorkItem workItem) where T : Control
        {
            // The form is only shown, not run modally, so the test carries on while it stays open.
            // The cast throws InvalidCastException when the work item's view is not a T.
            Form form = new Form();
            form.Controls.Add(workItem.View);
            form.Show();
            return (T)workItem.View;
        }

        private static List<T> Rows<T>(Journal journal)
        {
            // WaitFor polls until the journal's data source is a List<T>; reading it at once could
            // find another source, and the cast would throw.
            WaitFor(() => journal.JournalBindingSource.DataSource is List<T>);
            return (List<T>)journal.JournalBindingSource.DataSource;
        }

        /// <summary>
        /// A role saved in its editor, with an action checked and applied on the roles screen.
        /// </summary>
        private Role SaveRoleWithAction(string name, ActionCode code)
        {
            // The role starts without an Id and gets one from the save; the later lookups on the
            // roles screen match on that Id.
            Role role = new Role(Proxy.Instance) { Name = name };
            Click(Shown<RoleEditorPanel>(new RoleEditorWorkItem(role)), "_saveButton");
            Assert.True(_application.Message == null, _application.Message);

            // Роли кэшируются на 3 секунды: экран открывается как спустя это время.
            Directory<Role>.ClearCache();
            // The view is used without being shown. The role is picked in the roles journal by Id,
            // since several tests save roles into the same store.
            RoleActionManagementPanel view = (RoleActionManagementPanel)new RoleActionManagementWorkItem().View;
            view.RoleJournal.SetSelected(Rows<Role>(view.RoleJournal).Single(r => r.Id == role.Id));
            // The action whose Id equals the code's int value is checked; Single fails the test if
            // the journal lists it zero times or twice. _applyButton then writes the checked
            // actions for the selected role.
            Rows<Action>(view.ActionsJournal).Single(a => a.Id == (int)code).ActiveForRole = true;
            Click(view, "_applyButton");
            return role;
        }

        private static Guid AddEmployee(string fio)
        {
            // The employee is written straight into the test server's store, with no screen
            // involved, and Save's result is cast to the new record's Guid.
            return (Guid)((BenefitService)TestServer.Host.SingletonInstance).Store.Save(EntityFields.Create<Employee>("_fio", fio, "_organizationName", "Аптека № 1"));
        }

        /// <summary>
        /// The card of a new account, shown, with its login, password (twice) and employee filled in
        /// </summary>
        private static AccountEditorPanel NewAccountCard(string login, string password, Guid employeeId)
        {
            AccountEditorPanel editor = Shown<AccountEditorPanel>(new AccountEditorWorkItem(new Account(Proxy.Instance)));
            // Controls.Find searches child controls recursively by name, and Single fails if the
            // name matches none or several. The employee lookup is set through EditValue with the
            // Guid, not through Text, because it holds the employee's id.
            editor.Controls.Find("_loginTextEdit", true).Single().Text = login;
            editor.Controls.Find("_passwordTextEdit", true).Single().Text = password;
            editor.Controls.Find("_passwordCheckTextEdit", true).Single().Text = password;
            ((DevExpress.XtraEditors.BaseEdit)editor.Controls.Find("_employeeLookUpEdit", true).Single()).EditValue = employeeId;
            return editor;
        }

        /// <summary>
        /// One role with one action: GetActionsForRole must return exactly that action's Id, and
        /// the unfiltered Directory&lt;Role&gt;.Get must list the role by its name.
        /// </summary>
        [Fact]
        public void RoleScreens_SaveRoleAndItsActions()
        {
            Role role = SaveRoleWithAction("Регистратор", ActionCode.ShowPatientJournal);

            Assert.Equal(new[] { (int)ActionCode.ShowPatientJournal }, Proxy.Instance.GetActionsForRole(role, User.Instance.UserId).Select(a => a.Id));
            Assert.Contains(Directory<Role>.Get(Proxy.Instance, null), r => r.Name == "Регистратор");
        }

        [Fact]
        public void RoleEditor_RefusesEmptyAndRepeatedNames()
        {
            // Each name must be refused: the role gets no Id, and the error text names the role's
            // name field. A name made of one space is refused like an empty one.
            foreach (string name in new[] { " ", "все действия" })
            {
                // Cleared on each pass, so the second name cannot pass on the message left by the
                // first.
                _application.Message = null;
                Role role = new Role(Proxy.Instance) { Name = name };
                Click(Shown<RoleEditorPanel>(new RoleEditorWorkItem(role)), "_saveButton");
                Assert.False(role.Id.HasValue);
                Assert.Contains("Наименование роли", _application.Message);
            }
        }

        /// <summary>
        /// Covers the path from a new account to its rights. The card is saved, the account is
        /// found in the accounts journal with the employee's full name and given a role, and then
        /// the test signs in with the new login and reads the actions the server grants.
        /// </summary>
        [Fact]
        public void AccountScreens_NewAccountIsListedAndSignsInWithItsRolesRights()
        {
            Role role = SaveRoleWithAction("Кассир", ActionCode.ShowBenefitJournal);
            AccountEditorPanel editor = NewAccountCard("petrova", "секрет", AddEmployee("Петрова Анна Ивановна"));
            Click(editor, "_saveButton");
            Assert.True(_application.Message == null, _application.Message);

            JournalPanel journal = (JournalPanel)new UserRoleManagementWorkItem().View;
            AccountView row = Rows<AccountView>(journal.Journal).Single(a => a.UserLogin == "petrova");
            Assert.Equal("Петрова Анна Ивановна", row.Fio);

            // Роли меняются у открытой заново учетной записи, как по двойному щелчку в журнале.
            editor = (AccountEditorPanel)new AccountEditorWorkItem(Directory<Account>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, row.Id))[0]).View;
            // The reopened account's card gets the role by its Id alone, and _applyRolesButton
            // sends the account's roles to the service.
            editor.AccountRolesBindingSource.Add(new Role { Id = role.Id });
            Click(editor, "_applyRolesButton");
            Assert.True(_application.Message == null, _application.Message);

            // Signing in with the account's login and password gives its user id; .Value fails the
            // test if sign-in returns none. Assert.Single both demands exactly one action and
            // returns it for the comparison.
            Guid userId = BasicProxy.Instance.DCAuthenticate("petrova", "секрет").UserId.Value;
            Assert.Equal(ActionCode.ShowBenefitJournal, Assert.Single(Proxy.Instance.GetUserActions(userId)));
        }

        /// <summary>
        /// Unlike the previous test, the role is picked before the account is ever saved, so the
        /// first save must store the card's roles along with the account.
        /// </summary>
        [Fact]
        public void AccountEditor_NewAccountKeepsTheRolesPickedInItsCard()
        {
            Role role = SaveRoleWithAction("Контролер", ActionCode.ShowPatientJournal);
            AccountEditorPanel editor = NewAccountCard("orlova", "1", AddEmployee("Орлова Вера Павловна"));
            // Роль выбирается в новой строке таблицы ролей, и с таблицы уходят к «Сохранить».
            DataGridView roles = editor.Controls.Find("_rolesGridControl", true).Single().Controls.OfType<DataGridView>().Single();
            roles.Focus();
            editor.AccountRolesBindingSource.AddNew();
            // Row 0 is the row AddNew has just made, since the new card holds no roles before it;
            // its first cell takes the role's Id.
            roles.Rows[0].Cells[0].Value = role.Id;
            // Moving focus off the grid ends the cell edit, so the Id is in the binding source by
            // the time the save reads it.
            editor.Controls.Find("_saveButton", true).Single().Focus();
            Click(editor, "_saveButton");

            Guid userId = BasicProxy.Instance.DCAuthenticate("orlova", "1").UserId.Value;
            Assert.Equal(ActionCode.ShowPatientJournal, Assert.Single(Proxy.Instance.GetUserActions(userId)));
        }

        [Fact]
        public void AccountLoginMustBeGivenAndFree()
        {
            // An empty login and one the test treats as taken are both refused by Save itself,
            // with no screen involved. There must be exactly one validation result, it must name
            // the user name field, and the account must get no Id.
            foreach (string login in new[] { "", "Apteka" })
            {
                Account account = new Account(Proxy.Instance) { UserLogin = login, Password = "1" };
                Assert.Contains("Имя пользователя", Assert.Throws<BusinessLogicException>(() => account.Save()).ValidationResults.Single().Message);
                Assert.False(account.Id.HasValue);
            }
        }

        /// <summary>
        /// The employee gets two accounts and two roles. The screen must list each role once and
        /// remove the first through the grid's navigator. After apply, sign-in on the first account
        /// must give only the kept role's action.
        /// </summary>
        [Fact]
        public void EmployeeToRole_ShowsTheChosenEmployeesRolesAndAppliesTheirChange()
        {
            Role kept = SaveRoleWithAction("Учетчик", ActionCode.ShowDocumentJournal);
            Role removed = SaveRoleWithAction("Фасовщик", ActionCode.ShowBenefitJournal);
            Guid employeeId = AddEmployee("Сидоров Олег Петрович");
            // У сотрудника две учетные записи: его роли показываются по одному разу.
            ((BenefitService)TestServer.Host.SingletonInstance).Store.Save(EntityFields.Create<Account>("_userLogin", "sidorov", "_password", "1", "_employeeId", employeeId));
            ((BenefitService)TestServer.Host.SingletonInstance).Store.Save(EntityFields.Create<Account>("_userLogin", "sidorov2", "_password", "2", "_employeeId", employeeId));
            Employee employee = Directory<Employee>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, employeeId))[0];
            // SetRoles receives the removed role first, and the grid is expected to show the roles
            // in that same order.
            employee.SetRoles(new List<Role> { removed, kept });

            EmployeeToRoleEditor view = Shown<EmployeeToRoleEditor>(new EmployeeToRoleWorkItem());
            ((PatientControl)view.Controls.Find("_employeeControl", true).Single()).Employee = employee;
            Control grid = view.Controls.Find("_roleGridControl", true).Single();
            DataGridView rows = grid.Controls.OfType<DataGridView>().Single();
            Assert.Equal(new[] { removed.Id, kept.Id }, rows.Rows.Cast<DataGridViewRow>().Select(r => ((Role)r.DataBoundItem).Id));
            // Первая роль снимается кнопкой навигатора под таблицей.
            rows.CurrentCell = rows.Rows[0].Cells[0];
            grid.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
            Click(view, "_applyButton");

            // Only the first account signs in; since the roles were set on the employee, that
            // account must have lost the removed role's action.
            Guid userId = BasicProxy.Instance.DCAuthenticate("sidorov", "1").UserId.Value;
            Assert.Equal(ActionCode.ShowDocumentJournal, Assert.Single(Proxy.Instance.GetUserActions(userId)));
        }

        [Fact]
        public void FileUpdate_UploadsTheFolderForTheUpdater()
        {
            // A fresh folder under the temp path, named by a new Guid, holds one file at the top
            // and one in Reports. The upload must therefore keep the subfolder in the stored file
            // name.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(Path.Combine(folder, "Reports"));
            File.WriteAllText(Path.Combine(folder, "Client.exe.config"), "<configuration />");
            File.WriteAllText(Path.Combine(folder, "Reports", "Order.rdlc"), "<Report />");

            FileUpdatePanel view = (FileUpdatePanel)new FileUpdateWorkItem().View;
            view.Controls.Find("_folderTextEdit", true).Single().Text = folder;
            // Сообщение об окончании загрузки закрывается само; файлы службы остаются на диске от
            // прежних запусков, так что ждется это сообщение, а не строки списка.
            bool closed = false;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            // A WinForms timer ticks on the UI thread even while a modal message loop runs. It can
            // therefore close the message the upload shows even before Click returns. Every modal
            // form open at a tick is closed.
            closer.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { form.Close(); closed = true; } };
            closer.Start();
            Click(view, "_uploadButton");
            WaitFor(() => closed);
            closer.Stop();

            // The file is read back from the service by its path relative to the folder, with a
            // backslash, and its bytes are decoded as UTF-8 to compare with what was written.
            Assert.Equal("<Report />", System.Text.Encoding.UTF8.GetString(BasicProxy.Instance.GetFile("Reports\\Order.rdlc", User.Instance.UserId)));
            Assert.Contains(Rows<FileEntity>(view.ServersFilesJournal), f => f.Name == "Reports\\Order.rdlc");
            Assert.Contains(Rows<FileEntity>(view.ServersFilesJournal), f => f.Name == "Client.exe.config");
        }

        [Fact]
        public void ErrorJournal_FindsTheClientsReportsByDateAndUser()
        {
            // The report is stored for the signed-in admin, so the user filter adm must find it by
            // part of the name.
            Proxy.Instance.AddClientActivityInfo("Критическая ошибка", "Сбой печати накладной", "1.0.0.0", User.Instance.UserId);
            JournalPanel view = (JournalPanel)new ErrorJournalWorkItem().View;
            Control search = (Control)view.Journal.JournalSearch;
            search.Controls.Find("_userTextEdit", true).Single().Text = "adm";
            Click(search, "_searchButton");

            Assert.Contains(Rows<ClientActivity>(view.Journal), a => a.Text == "Сбой печати накладной" && a.Username == "admin");

            ((IntervalDateTime)search.Controls.Find("_interval", true).Single()).Date = DateTime.Today.AddDays(1);
            // With the interval's date moved to tomorrow, the search is refused, and its message
            // lands in _application.Message.
            Click(search, "_searchButton");
            Assert.Contains("больше конечной", _application.Message);
        }

        [Fact]
        public void VersionInfo_ShowsTheNewestNotesFirst()
        {
            // Notes are read from a VersionInfo folder beside the test binary, one file per
            // version with the version in its name.
            string folder = Path.Combine(Application.StartupPath, "VersionInfo");
            System.IO.Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "v1.9.0.0.all.htm"), "<html><body><p>Старая версия</p></body></html>");
                File.WriteAllText(Path.Combine(folder, "v1.10.0.0.all.htm"), "<html><body><p>Новая версия</p></body></html>");

                Control view = (Control)new Client.VersionInfo.VersionInfoWorkItem().View;
                Control text = view.Controls.Find("_textBox", true).Single();
                Assert.Equal("Новая версия", text.Text);
                Click(view, "_previousButton");
                Assert.Equal("Старая версия", text.Text);
            }
            finally
            {
                // The folder is removed even when an assertion fails, so its notes don't reach
                // other tests that read the startup path.
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
