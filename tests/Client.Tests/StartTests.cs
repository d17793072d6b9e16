/*
 * Runs the client's start-up parts in the test process: the sign-in window, a switch of service
 * address, the main menu's filtering by the user's actions and the updater's download. The
 * constructor checks that the shared host exists. Windows are driven by pressing their buttons and
 * pumping the message loop until a result appears. The tests set User.Instance and
 * SmartApplication.Instance themselves, because these are shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BenefitServer;
using Client.UpdateManager;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The program's start against the stand-in service: update check, sign-in, the main window's menu.
    /// </summary>
    public class StartTests
    {
        public StartTests()
        {
            Assert.NotNull(TestServer.Host);
        }

        /// <summary>
        /// Enters the login and password in the sign-in window and presses its button; returns the
        /// window once its background sign-in has ended.
        /// </summary>
        private static AuthenticationForm SignIn(string login, string password)
        {
            AuthenticationForm form = new AuthenticationForm();
            form.Show();
            form.Controls.Find("_loginTextBox", true).Single().Text = login;
            form.Controls.Find("_passwordTextBox", true).Single().Text = password;
            Control error = form.Controls.Find("_errorLabel", true).Single();
            ((Button)form.Controls.Find("_okButton", true).Single()).PerformClick();
            // The sign-in runs in the background, so this polls for about ten seconds until the
            // dialog result is OK or the error label shows.
            for (int i = 0; i < 1000 && form.DialogResult != DialogResult.OK && !error.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The form is hidden, not closed, so the caller can still read its dialog result and
            // error label.
            form.Hide();
            return form;
        }

        [Fact]
        public void SignInFillsTheUserOrShowsTheError()
        {
            // Cleared first so that the assertions below prove the form filled in the user itself.
            User.Instance.UserId = Guid.Empty;
            AuthenticationForm form = SignIn("admin", "admin");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.NotEqual(Guid.Empty, User.Instance.UserId);
            Assert.NotEqual(Guid.Empty, User.Instance.EmployeeId);

            // The window's message ends with an exclamation mark, unlike the exception text
            // checked in ServerTests.
            form = SignIn("apteka", "admin");
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            Assert.Equal("Неверное имя пользователя или пароль!", form.Controls.Find("_errorLabel", true).Single().Text);
        }

        [Fact]
        public void ServiceAddressSetAtSignInHoldsAfterIdling()
        {
            // The current address, restored in finally so that later tests reach the usual
            // service.
            string address = ConfigurationManager.AppSettings["address"];
            // A second service on another port, running beside the usual one.
            ServiceHost second = BenefitServer.Program.Start("http://127.0.0.1:18732/");
            try
            {
                // Учетная запись, которая есть только у второй службы.
                ((BenefitService)second.SingletonInstance).Store.Save(EntityFields.Create<Account>("_userLogin", "second", "_password", "2"));
                // Адрес меняется, как это делает «Сервер...», и входят после двух минут простоя.
                BasicProxy.Instance.ReOpen("http://127.0.0.1:18732/");
                Proxy.Instance.ReOpen("http://127.0.0.1:18732/");
                // Moves the proxy's private last-access time two minutes back through reflection,
                // so the proxy looks idle.
                typeof(BasicProxy).GetField("_lastAccessTime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(BasicProxy.Instance, DateTime.Now.AddMinutes(-2));
                // Signing in with the account only the second service has proves the new address
                // holds after idling.
                Assert.Equal(DialogResult.OK, SignIn("second", "2").DialogResult);
            }
            finally
            {
                BasicProxy.Instance.ReOpen(address);
                Proxy.Instance.ReOpen(address);
                second.Close();
            }
        }

        [Fact]
        public void MainMenuShowsOnlyTheItemsTheUserMayUse()
        {
            User.Instance.UserId = BasicProxy.Instance.DCAuthenticate("admin", "admin").UserId.Value;
            // Only the document journal action is allowed.
            User.Instance.Actions = new List<ActionCode> { ActionCode.ShowDocumentJournal };
            // A fresh application object replaces whatever another test installed.
            SmartApplication.Instance = new SmartApplication();
            using (MainForm form = new MainForm())
            {
                ToolStripMenuItem journals = (ToolStripMenuItem)form.MainMenuStrip.Items["_journalsMenu"];
                ToolStripMenuItem admin = (ToolStripMenuItem)form.MainMenuStrip.Items["_adminMenu"];
                // Both items need actions the user lacks, so AddItem must leave them out.
                form.AddItem(journals, "Журнал закупок", ActionCode.ShowPurchaseJournal, () => null);
                form.AddItem(admin, "Пользователи", ActionCode.EditUser, () => null);

                Assert.Equal(new[] { "Журнал документов" }, journals.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Only the journals and help groups stay available; the admin group, which
                // received no allowed item, does not.
                Assert.Equal(new[] { "Журналы", "Справка" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Where(g => g.Available).Select(g => g.Text));
            }
        }

        [Fact]
        public void UpdaterDownloadsOnlyTheFilesThatDifferFromTheService()
        {
            User.Instance.UserId = BasicProxy.Instance.DCAuthenticate("admin", "admin").UserId.Value;
            // Stores two files on the service: one matching the local copy and one that differs
            // from it.
            BasicProxy.Instance.UpdateFile("start\\same.txt", false, Encoding.UTF8.GetBytes("тот же"), User.Instance.UserId);
            BasicProxy.Instance.UpdateFile("start\\changed.txt", false, Encoding.UTF8.GetBytes("новый"), User.Instance.UserId);
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "start"));
            File.WriteAllText(Path.Combine(folder, "start", "same.txt"), "тот же");
            File.WriteAllText(Path.Combine(folder, "start", "changed.txt"), "старый");
            try
            {
                // The updater compares the local folder with the service's files.
                Updater updater = new Updater(folder);
                updater.Update();
                Assert.True(updater.Result);
                Assert.Equal("новый", File.ReadAllText(Path.Combine(updater.UpdateFolder, "start", "changed.txt")));
                // Only the differing file is downloaded into UpdateFolder; the matching one is
                // not.
                Assert.False(File.Exists(Path.Combine(updater.UpdateFolder, "start", "same.txt")));
            }
            finally
            {
                // Removes the temporary local folder with its contents.
                Directory.Delete(folder, true);
                // the stand-in keeps the service's files in files/ beside the test assembly
                Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", "start"), true);
            }
        }
    }
}
