// Stand-in for the DevExpress WinForms library: DevExpress.XtraBars (a bar manager holding command
// items and a popup menu of them), built on System.Windows.Forms.ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Команда выбрана.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        private readonly BarItem _item;

        public ItemClickEventArgs(BarItem item)
        {
            _item = item;
        }

        public BarItem Item { get { return _item; } }
    }

    /// <summary>Показывается ли команда.</summary>
    public enum BarItemVisibility { Always, Never }

    /// <summary>Команда: надпись, доступность, событие выбора; в меню - пункт ToolStripMenuItem.</summary>
    public class BarItem : Component
    {
        private readonly ToolStripMenuItem _menuItem = new ToolStripMenuItem();

        public BarItem()
        {
            _menuItem.Click += delegate { if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this)); };
        }

        /// <summary>Команда выбрана.</summary>
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return _menuItem.Text; }
            set { _menuItem.Text = value; }
        }

        public bool Enabled
        {
            get { return _menuItem.Enabled; }
            set { _menuItem.Enabled = value; }
        }

        internal ToolStripMenuItem MenuItem { get { return _menuItem; } }

        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>Показ команды в меню.</summary>
        public BarItemVisibility Visibility
        {
            get { return _menuItem.Available ? BarItemVisibility.Always : BarItemVisibility.Never; }
            set { _menuItem.Available = value != BarItemVisibility.Never; }
        }

        /// <summary>Выполняет команду, как при выборе.</summary>
        public void PerformClick()
        {
            if (Enabled && ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    /// <summary>Команда-кнопка.</summary>
    public class BarButtonItem : BarItem
    {
        /// <summary>Есть ли у кнопки своё выпадающее меню (здесь его нет).</summary>
        public bool DropDownEnabled { get; set; }
    }

    /// <summary>Ссылка на команду в меню.</summary>
    public class LinkPersistInfo
    {
        private readonly BarItem _item;

        public LinkPersistInfo(BarItem item)
        {
            _item = item;
        }

        public BarItem Item { get { return _item; } }
    }

    /// <summary>Команды менеджера в порядке добавления.</summary>
    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items) Add(item);
        }
    }

    /// <summary>Менеджер команд.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly BarItems _items = new BarItems();

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public BarItems Items { get { return _items; } }

        /// <summary>Элемент, на котором работают команды.</summary>
        public Control Form { get; set; }

        private readonly Collection<BarDockControl> _dockControls = new Collection<BarDockControl>();

        /// <summary>Места у краёв формы.</summary>
        public Collection<BarDockControl> DockControls { get { return _dockControls; } }

        public int MaxItemId { get; set; }
    }

    /// <summary>Место у края формы для панелей менеджера (панелей здесь нет, место пустое).</summary>
    public class BarDockControl : Control
    {
    }

    /// <summary>Выпадающее меню из команд менеджера.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public PopupMenu(IContainer container)
        {
            container.Add(this);
            _menu.Opening += delegate(object sender, CancelEventArgs e) { if (BeforePopup != null) BeforePopup(this, e); };
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        /// <summary>Пункты меню; добавленные ссылки становятся пунктами.</summary>
        public PopupMenuLinks LinksPersistInfo { get { return _links ?? (_links = new PopupMenuLinks(this)); } }

        private PopupMenuLinks _links;

        /// <summary>Меню вот-вот откроется; Cancel его не открывает.</summary>
        public event CancelEventHandler BeforePopup;

        /// <summary>Добавляет пункты команд.</summary>
        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items) _menu.Items.Add(item.MenuItem);
        }

        /// <summary>Ссылки на команды меню.</summary>
        public class PopupMenuLinks
        {
            private readonly PopupMenu _menu;

            internal PopupMenuLinks(PopupMenu menu)
            {
                _menu = menu;
            }

            public void AddRange(LinkPersistInfo[] links)
            {
                foreach (LinkPersistInfo link in links) _menu._menu.Items.Add(link.Item.MenuItem);
            }
        }

        /// <summary>Показывает меню в точке экрана.</summary>
        public void ShowPopup(Point point)
        {
            _menu.Show(point);
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Кнопка с выпадающим меню.</summary>
    public class DropDownButton : SimpleButton
    {
        /// <summary>Выпадающее меню кнопки.</summary>
        public DevExpress.XtraBars.PopupMenu DropDownControl { get; set; }

        /// <summary>Показывает меню под кнопкой.</summary>
        public void ShowDropDown()
        {
            if (DropDownControl != null) DropDownControl.ShowPopup(PointToScreen(new System.Drawing.Point(0, Height)));
        }
    }
}
