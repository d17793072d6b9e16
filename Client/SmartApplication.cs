using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Client
{
    /// <summary>
    /// Приложение: рабочие области (вкладки и окна), сообщения об ошибках и оповещение открытых
    /// элементов работы об изменённых сущностях.
    /// </summary>
    public class SmartApplication
    {
        private static SmartApplication _instance = new SmartApplication();

        private readonly TabWorkspace _tabWorkspace = new TabWorkspace();
        private readonly WindowWorkspace _windowWorkspace = new WindowWorkspace();

        /// <summary>
        /// Приложение этого процесса.
        /// </summary>
        public static SmartApplication Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// Область вкладок главной формы.
        /// </summary>
        public Workspace TabWorkspace
        {
            get { return _tabWorkspace; }
        }

        /// <summary>
        /// Область модальных окон.
        /// </summary>
        public Workspace WindowWorkspace
        {
            get { return _windowWorkspace; }
        }

        /// <summary>
        /// Сообщает презентерам всех открытых элементов работы, что сущность сохранена или изменена.
        /// </summary>
        public void UpdateWorkItems(Entity entity, EntityAction action)
        {
            foreach (WorkItem workItem in _tabWorkspace.WorkItems.Concat(_windowWorkspace.WorkItems).ToList())
            {
                workItem.Presenter.RefreshEntity(entity, action);
            }
        }

        /// <summary>
        /// Показывает сообщение об ошибке поверх окна элемента работы.
        /// </summary>
        public virtual void ShowErrors(WorkItem workItem, string message)
        {
            Control view = workItem == null ? null : workItem.View;
            MessageBox.Show(view == null ? null : view.FindForm(), message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Показывает сообщение и под ним причины из результатов проверки, по одной в строке.
        /// </summary>
        public void ShowErrors(WorkItem workItem, string message, ValidationResults results)
        {
            ShowErrors(workItem, results.Aggregate(message, (text, result) => text + Environment.NewLine + result.Message));
        }

        /// <summary>
        /// Записывает серьёзную ошибку в журнал и отправляет её в сервис сбора сведений о работе
        /// клиента. Сбой записи или отправки не мешает работе.
        /// </summary>
        public virtual void OnCriticalError(Exception ex)
        {
            string message = String.Format("{0}\nException type: {1}\nStack trace: {2}", ex.Message, ex.GetType(), ex.StackTrace);
            try
            {
                LogEntry logEntry = new LogEntry();
                logEntry.Message = message;
                Logger.Write(logEntry);
            }
            catch
            {
            }
            try
            {
                string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                Proxy.Instance.AddClientActivityInfo("Критическая ошибка", message, version, User.Instance.UserId);
            }
            catch
            {
            }
        }
    }
}
