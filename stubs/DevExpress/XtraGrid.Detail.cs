// Stand-in for the DevExpress WinForms library: master-detail settings of a grid (levels, detail
// rows, group summaries, print and behaviour options). This grid shows the master rows only: the
// settings and the expanded state of master rows are kept, detail rows are not drawn.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        private readonly GridLevelTree _levelTree = new GridLevelTree();

        /// <summary>Номер несуществующей строки.</summary>
        public const int InvalidRowHandle = int.MinValue;

        /// <summary>Уровни подчинённых представлений.</summary>
        public GridLevelTree LevelTree { get { return _levelTree; } }
    }

    /// <summary>Дерево уровней таблицы.</summary>
    public class GridLevelTree
    {
        private readonly GridLevelNodeCollection _nodes = new GridLevelNodeCollection();

        public GridLevelNodeCollection Nodes { get { return _nodes; } }
    }

    /// <summary>Уровни таблицы.</summary>
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode node in nodes) Add(node);
        }
    }

    /// <summary>Уровень: представление подчинённых строк и имя их списка в строке-владельце.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }

        public string RelationName { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Когда показывать панель фильтра.</summary>
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Когда показывать итоговую строку группы.</summary>
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    /// <summary>Показ подчинённых строк.</summary>
    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; }
    }

    /// <summary>Печать представления.</summary>
    public class GridOptionsPrint
    {
        public bool PrintDetails { get; set; }
        public bool UsePrintStyles { get; set; }
    }

    public partial class GridView
    {
        private readonly GridOptionsDetail _optionsDetail = new GridOptionsDetail();
        private readonly GridOptionsPrint _optionsPrint = new GridOptionsPrint();
        private readonly HashSet<int> _expandedRows = new HashSet<int>();

        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        public GridOptionsDetail OptionsDetail { get { return _optionsDetail; } }

        public GridOptionsPrint OptionsPrint { get { return _optionsPrint; } }

        /// <summary>Раскрывает подчинённые строки строки rowHandle.</summary>
        public void ExpandMasterRow(int rowHandle)
        {
            _expandedRows.Add(rowHandle);
        }

        /// <summary>Раскрыты ли подчинённые строки строки rowHandle.</summary>
        public bool GetMasterRowExpanded(int rowHandle)
        {
            return _expandedRows.Contains(rowHandle);
        }

        /// <summary>Сворачивает подчинённые строки всех строк.</summary>
        public void CollapseAllDetails()
        {
            _expandedRows.Clear();
        }
    }
}
