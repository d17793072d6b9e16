// Stand-in for the DevExpress WinForms library: DevExpress.XtraTab (a tab control whose pages can be
// hidden), built on System.Windows.Forms.TabControl.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Закладки.</summary>
    public class XtraTabControl : TabControl
    {
    }

    /// <summary>Страница закладок, которую можно скрыть: скрытая уходит из закладок и возвращается в конец.</summary>
    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;
        private TabControl _owner;

        /// <summary>Доступны ли элементы страницы.</summary>
        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>Видна ли закладка страницы.</summary>
        public bool PageVisible
        {
            get { return _pageVisible; }
            set
            {
                if (value == _pageVisible) return;
                _pageVisible = value;
                if (!value)
                {
                    _owner = Parent as TabControl;
                    if (_owner != null) _owner.TabPages.Remove(this);
                }
                else if (_owner != null)
                {
                    _owner.TabPages.Add(this);
                }
            }
        }
    }
}
