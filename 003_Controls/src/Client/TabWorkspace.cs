using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Рабочая область вкладок: каждый элемент работы — вкладка со своим View и заголовком.
    /// Вкладка закрывается через контекстное меню, если презентер разрешает закрытие.
    /// </summary>
    public class TabWorkspace : Workspace
    {
        private readonly TabControl _tabControl = new TabControl();

        public TabWorkspace()
        {
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.ContextMenuStrip = new ContextMenuStrip();
            _tabControl.ContextMenuStrip.Items.Add("Закрыть", null, delegate
            {
                if (_tabControl.SelectedTab != null)
                    ((WorkItem)_tabControl.SelectedTab.Tag).Close();
            });
        }

        /// <summary>
        /// Вкладки; главная форма размещает их у себя.
        /// </summary>
        public TabControl TabControl
        {
            get { return _tabControl; }
        }

        protected override void Show(WorkItem workItem)
        {
            TabPage page = new TabPage(workItem.Caption);
            page.Tag = workItem;
            workItem.View.Dock = DockStyle.Fill;
            page.Controls.Add(workItem.View);
            workItem.Presenter.CaptionChanged += delegate { page.Text = workItem.Caption; };
            workItem.Closed += delegate
            {
                // Mono не переносит выбор с удаляемой выбранной вкладки и рисует вкладку по
                // прежнему номеру: выбор переходит на соседнюю, с последней снимается до удаления
                // (иначе фокус, уходящий с нее, ищет выбранную вкладку по прежнему номеру).
                int index = _tabControl.TabPages.IndexOf(page);
                if (_tabControl.SelectedTab == page && _tabControl.TabCount > 1)
                    _tabControl.SelectedIndex = index > 0 ? index - 1 : 1;
                if (_tabControl.TabCount == 1)
                    _tabControl.SelectedIndex = -1;
                _tabControl.TabPages.Remove(page);
                page.Dispose();
            };
            _tabControl.TabPages.Add(page);
            _tabControl.SelectedTab = page;
        }

        protected override void Activate(WorkItem workItem)
        {
            foreach (TabPage page in _tabControl.TabPages)
            {
                if (page.Tag == workItem)
                    _tabControl.SelectedTab = page;
            }
        }
    }
}
