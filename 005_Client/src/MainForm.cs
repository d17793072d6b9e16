using System;
using System.Linq;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Главное окно: меню групп (документы, журналы, справочники, отчетность, разнарядка, консоль
    /// администратора) и вкладки открытых элементов работы. Пункт меню виден, если у пользователя
    /// есть его право.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            TabControl tabs = ((TabWorkspace)SmartApplication.Instance.TabWorkspace).TabControl;
            Controls.Add(tabs);
            tabs.BringToFront();
            AddItems();
        }

        /// <summary>
        /// Пункты меню: группа, название, право и элемент работы, который пункт открывает.
        /// Каждый экран добавляет сюда свою строку.
        /// </summary>
        private void AddItems()
        {
        }

        /// <summary>
        /// Добавляет пункт в группу, если у пользователя есть право; группа видна, пока в ней есть пункты.
        /// </summary>
        internal void AddItem(ToolStripMenuItem group, string caption, ActionCode action, Func<WorkItem> createWorkItem)
        {
            if (!User.Instance.Actions.Contains(action))
                return;
            group.DropDownItems.Add(caption, null, delegate
            {
                try
                {
                    // null - пользователь отказался (например, закрыл окно выбора периода)
                    WorkItem workItem = createWorkItem();
                    if (workItem != null)
                        SmartApplication.Instance.TabWorkspace.ShowWorkItem(workItem);
                }
                catch (Exception ex)
                {
                    WorkItemHelper.ShowErrors(ex);
                }
            });
            group.Visible = true;
        }

        /// <summary>
        /// Окно закрывается, только если закрылись все вкладки (презентер может отказать, например
        /// при несохраненных изменениях).
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (WorkItem workItem in SmartApplication.Instance.TabWorkspace.WorkItems.ToList())
            {
                if (!workItem.Close())
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
