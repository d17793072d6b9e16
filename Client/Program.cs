/*
 * Starts the desktop client and handles its fatal failures. Main registers global exception
 * handlers, sets up Russian localization, and runs the updater. It then authenticates the user and
 * loads the user's actions, retrying connection failures. After that it builds the main form,
 * retrying fault exceptions, and runs the message loop. Any unhandled exception ends in
 * HandleException, which logs it, reports it to the usage service, offers to relaunch the app with
 * the saved _args, and then kills the process. GetVersion supplies the version text used in logs,
 * reports, dialog titles and version-note file names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using System.ServiceModel;
using System.IO;
using GALBERIX.DorroDex.ClientProxy;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Text;

namespace Client
{
    static class Program
    {
        /// <summary>
        /// Command-line arguments kept so HandleException can relaunch the app with the same
        /// arguments.
        /// </summary>
        private static string[] _args;

        [STAThread]
        private static void Main(string[] args)
        {
            // The handlers are registered before any other work, so failures during startup also
            // reach HandleException.
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            Application.ThreadException += Application_ThreadException;
            _args = args;

            Debug.IndentSize = 8;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpressInit();

            try
            {
                // A true result means an update batch was launched, so the client exits and does
                // not run on the old files.
                if (Update())
                    return ;
            }
            catch(Exception ex)
            {
                WorkItemHelper.ShowErrors(ex);
                return ;
            }

            // Any command-line argument counts as a startup launch; later this decides whether
            // version notes are shown.
            bool runOnStartup = args.Length >0;
            if (!Authenticate()) 
                return;

            // Counter of remaining attempts; -1 marks success. Three CommunicationExceptions count
            // it down 3→2→1→0, the loop ends at 0, and the connection-failure notice is shown. Any
            // other exception shows the error and ends Main.
            int _tryLoadActionsCount = 3;
            while (_tryLoadActionsCount > 0)
            {
                try
                {
                    User.Instance.LoadActions(Proxy.Instance);
                    _tryLoadActionsCount = -1;
                }
                catch (CommunicationException)
                {
                    _tryLoadActionsCount--;
                    continue;
                }
                catch(Exception ex)
                {
                    WorkItemHelper.ShowErrors(ex);
                    return;
                }
            }

            if(_tryLoadActionsCount != -1)
            {
                MessageBox.Show("Произошел сбой в соединении. Попробуйте войти чуть позже.", "Авторизация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A user with an empty action set is refused and the app closes.
            if(User.Instance.Actions.Count == 0)
            {
                MessageBox.Show("У вас нет прав на работу с системой.\nПриложение будет закрыто.", "Авторизация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if(runOnStartup)
            {
                // Errors while showing version notes are swallowed, so missing or broken note
                // files never block startup.
                try
                {
                    ShowVersionInfo();
                }
                catch
                {
                }
            }

            MainForm mainForm = null;
            // Up to three attempts. A FaultException, including FaultException<string>, on the
            // first two attempts is retried silently. On the third attempt, or on any other
            // exception at once, the error is shown: Detail for FaultException<string>, otherwise
            // Message. HandleException then ends the process.
            for (int j = 0; j < 3; j++)
            {
                try
                {
                    mainForm = new MainForm();
                    break;
                }
                catch (Exception e)
                {
                    if ((e is FaultException) && j != 2)
                    {
                        continue;
                    }
                    string error;
                    if (e is FaultException<string>)
                    {
                        error = ((FaultException<string>)e).Detail;
                    }
                    else
                    {
                        error = e.Message;
                    }
                    ShowErrors(error);
                    HandleException(e);

                    return;
                }
            }

            try
            {
                // Exceptions that escape the message loop go to the same fatal handler.
                Application.Run(mainForm);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private static void ShowVersionInfo()
        {
            string version = GetVersion().ToString();
            List<string> versions = new List<string>();
            versions.Add(string.Format("v{0}.all.htm", version));
            if (User.Instance.Actions.Contains(ActionCode.EditUser))
            {
                versions.Add(string.Format("v{0}.admin.htm", version));
            }
            if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription))
            {
                versions.Add(string.Format("v{0}.hcu.htm", version));
            }
            if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription))
            {
                versions.Add(string.Format("v{0}.pharmacy.htm", version));
            }
            if (User.Instance.Actions.Contains(ActionCode.DeleteDocuments))
            {
                versions.Add(string.Format("v{0}.warehouse.htm", version));
            }
            for (int i = 0; i < versions.Count; i++)
            {
                versions[i] = Path.Combine(Application.StartupPath, Path.Combine("VersionInfo", versions[i]));
                // RemoveAt shifts the next item into slot i, so i-- makes the loop check that slot
                // again.
                if (!File.Exists(versions[i]))
                {
                    versions.RemoveAt(i);
                    i--;
                }
            }
            if (versions.Count > 0)
            {
                VersionInfo.VersionInfoForm vvf = new VersionInfo.VersionInfoForm(versions);
                vvf.ShowDialog();
            }
        }

        private static void ShowErrors(string message)
        {
            MessageBox.Show(message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Exceptions on the UI thread are routed to the fatal handler.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        /// <summary>
        /// ExceptionObject can be a non-Exception object, in which case HandleException receives
        /// null from the as-cast.
        /// </summary>
        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Logs the exception with time and version, sends it to the usage service, shows a stop
        /// message and optionally relaunches. It always ends by killing the current process, so
        /// callers never continue after it.
        /// </summary>
        private static void HandleException(Exception ex)
        {
            string version = GetVersion().ToString();

            // Logging failures are swallowed, so the report, message and shutdown still happen.
            try
            {
                // Записать информацию об ошибке в лог
                LogEntry logEntry = new LogEntry();
                logEntry.Message = "Time: " + DateTime.Now + "\r\n";
                logEntry.Message += "Version: " + version + "\r\n";

                logEntry.Message += ex.Message + "\r\n";
                if (ex is FaultException<string> && ((FaultException<string>)ex).Detail != null)
                {
                    logEntry.Message += ((FaultException<string>)ex).Detail + "\r\n";
                }
                logEntry.Message += "Stack trace:\r\n" + ex.StackTrace;

                Logger.Write(logEntry);
            }
            catch
            {
            }

            // Отправить данные о падении клиента в сервис сбора информации об использовании клиента
            SendExceptionToService(ex, "Падение клиента");

            // Вывести сообщение об ошибке
            if (ex is FileNotFoundException && ex.Message.Contains("3.5.0.0"))
            {
                // если не установлен Framework 3.5
                MessageBox.Show(null, "Необходимо установить .Net Framework 3.5. Обратитесь к системному администратору. Приложение будет закрыто.", "Льгота " + version.Substring(0, version.LastIndexOf('.')),
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // если ошибка неизвестная
                DialogResult restart = MessageBox.Show(null, "Во время работы программы произошла неустранимая ошибка. Приложение будет закрыто. Вы хотите перезапустить приложение?", "Льгота " + version.Substring(0, version.LastIndexOf('.')),
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                if(restart == DialogResult.Yes)
                {
                    try
                    {
                        // Each argument is written followed by a space, giving one argument string
                        // for the relaunch.
                        StringBuilder args = new StringBuilder();
                        foreach (string arg in _args)
                        {
                            args.AppendFormat("{0} ", arg);
                        }
                        Process.Start(Application.ExecutablePath, args.ToString());
                    }
                    catch(Exception e) 
                    {
                        MessageBox.Show(null, "Произошла ошибка при попытке перезапустить приложение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        try
                        {
                            LogEntry logEntry = new LogEntry();
                            logEntry.Message = e.Message + "\r\nStack trace:\r\n" + e.StackTrace;
                            Logger.Write(logEntry);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Закрыть программу
            Application.Exit();
            // After Exit the thread is marked as background and the process is killed, so the
            // process ends even if other windows or threads would keep it alive.
            Thread.CurrentThread.IsBackground = true;
            Process.GetCurrentProcess().Kill();
        }
        /// <summary>
        /// Отправить  информацию об ошибке в сервис сбора информации об использовании клиента
        /// </summary>
        /// <param name="ex">Ошибка или исключение</param>
        public static void SendExceptionToService(Exception ex, string category)
        {
            // Walks the InnerException chain from the outer exception inward. For each level it
            // appends the message, type and stack trace, plus Detail for FaultException<string>,
            // with a dashed separator between levels. The result is sent with category, version
            // and user id. A null ex sends a null message. Any failure, including a failed send,
            // is swallowed so error reporting cannot raise a new error.
            string version = GetVersion().ToString();
            try
            {
                string message = null;
                while (ex != null)
                {
                    if (message == null)
                    {
                        message = String.Empty;
                    }
                    else
                    {
                        message += "\n---------------------\n";
                    }
                    message += String.Format("{0}\nException type: {1}\nStack trace: {2}",
                        ex.Message, ex.GetType().ToString(), ex.StackTrace);
                    if (ex is FaultException<string>)
                    {
                        message += "\nFaultException.Detail: " + ((FaultException<string>)ex).Detail;
                    }
                    ex = ex.InnerException;
                }
                Proxy.Instance.AddClientActivityInfo(category, message, version, User.Instance.UserId);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only an OK result from the login dialog counts as authenticated; closing or cancelling
        /// it ends Main.
        /// </summary>
        private static bool Authenticate()
        {
            AuthenticationForm form = new AuthenticationForm();
            DialogResult result = form.ShowDialog();
            return result == DialogResult.OK;
        }

        /// <summary>
        /// Installs Russian localizers for the grid, the editors and the print preview, and sets
        /// ru-RU formatting and ru UI culture on the current thread. Main calls it before any form
        /// is created, so every form uses these settings.
        /// </summary>
        private static void DevExpressInit()
        {
            DevExpress.XtraGrid.Localization.GridLocalizer.Active =
               new Client.Controls.RusGridLocalizer();
            DevExpress.XtraEditors.Controls.Localizer.Active =
                new Client.Controls.ControlLocalizer();
            DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active =
                new PreviewRusLocalizer();
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
        }

        private static bool Update()
        {
            // Result is read only after Update() has run. When it is true, the update batch is
            // started and Main returns.
            UpdateManager.Updater updater = new UpdateManager.Updater();
            updater.Update();
            if (updater.Result)
            {
                updater.ExecuteUpdateBatch();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The "version" text file in the base directory takes priority. If reading or parsing it
        /// fails, the entry assembly's version is used instead.
        /// </summary>
        private static Version GetVersion()
        {
            try
            {
                return new Version(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version")));
            }
            catch
            {
                return Assembly.GetEntryAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Restarts through WinForms' Application.Restart instead of the manual relaunch used in
        /// HandleException.
        /// </summary>
        public static void RestartProgram()
        {
            Application.Restart();
        }
    }
}
