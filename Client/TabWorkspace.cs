using System.Drawing;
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

        /// <summary>
        /// Вкладка, для которой открыто контекстное меню
        /// </summary>
        private TabPage _menuTab;

        public TabWorkspace()
        {
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.ContextMenuStrip = new ContextMenuStrip();
            // Меню закрывает вкладку, на заголовке которой его открыли, иначе выбранную.
            _tabControl.ContextMenuStrip.Opening += delegate
            {
                Point point = _tabControl.PointToClient(Cursor.Position);
                _menuTab = _tabControl.SelectedTab;
                for (int i = 0; i < _tabControl.TabCount; i++)
                    if (_tabControl.GetTabRect(i).Contains(point))
                        _menuTab = _tabControl.TabPages[i];
            };
            _tabControl.ContextMenuStrip.Items.Add("Закрыть", null, delegate
            {
                if (_menuTab != null)
                    ((WorkItem)_menuTab.Tag).Close();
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
                // прежнему номеру: выбор переходит на соседнюю, с последней снимается до удаления.
                int index = _tabControl.TabPages.IndexOf(page);
                if (_tabControl.SelectedTab == page)
                    _tabControl.SelectedIndex = _tabControl.TabCount == 1 ? -1 : index > 0 ? index - 1 : 1;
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
