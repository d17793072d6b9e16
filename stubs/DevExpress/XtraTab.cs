// Stand-in for the DevExpress WinForms library: the tab control (DevExpress.XtraTab), built on
// System.Windows.Forms.TabControl. A page hidden by PageVisible leaves the tab strip.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Вкладка.</summary>
    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        /// <summary>Вкладка показана в полосе вкладок.</summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (_pageVisible == value) return;
                _pageVisible = value;
                XtraTabControl owner = Owner;
                if (owner != null) owner.UpdatePages();
            }
        }

        /// <summary>Вкладка доступна.</summary>
        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        internal XtraTabControl Owner { get; set; }
    }

    /// <summary>Набор вкладок; TabPages — все вкладки, видимые и скрытые.</summary>
    public class XtraTabControl : TabControl
    {
        private readonly List<XtraTabPage> _pages = new List<XtraTabPage>();

        /// <summary>Вкладка, открытая сейчас.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { if (value != null && value.PageVisible) SelectedTab = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            XtraTabPage page = e.Control as XtraTabPage;
            if (page != null && !_pages.Contains(page))
            {
                page.Owner = this;
                _pages.Add(page);
            }
        }

        /// <summary>Оставляет в полосе только видимые вкладки, в их исходном порядке.</summary>
        internal void UpdatePages()
        {
            XtraTabPage selected = SelectedTabPage;
            SuspendLayout();
            foreach (XtraTabPage page in _pages)
            {
                if (!page.PageVisible && TabPages.Contains(page)) TabPages.Remove(page);
            }
            int index = 0;
            foreach (XtraTabPage page in _pages)
            {
                if (!page.PageVisible) continue;
                if (!TabPages.Contains(page)) TabPages.Insert(index, page);
                index++;
            }
            ResumeLayout();
            if (selected != null && selected.PageVisible) SelectedTab = selected;
        }
    }
}
