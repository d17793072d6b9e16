// Stand-in for the DevExpress WinForms library: the tree list (DevExpress.XtraTreeList), built on
// System.Windows.Forms.TreeView. Rows of DataSource become nodes; a row whose ParentFieldName value
// is another row's KeyFieldName value is that row's child.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Колонка дерева: поле строки, которое показывает узел.</summary>
    public class TreeListColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>Узел дерева: строка источника данных.</summary>
    public class TreeListNode
    {
        private readonly TreeNode _treeNode;
        private readonly TreeListNodes _nodes = new TreeListNodes();
        private readonly object _record;
        private readonly TreeListNode _parentNode;

        internal TreeListNode(object record, TreeListNode parentNode, TreeNode treeNode)
        {
            _record = record;
            _parentNode = parentNode;
            _treeNode = treeNode;
            treeNode.Tag = this;
        }

        internal TreeNode TreeNode { get { return _treeNode; } }
        internal object Record { get { return _record; } }

        /// <summary>Глубина: 0 у корня.</summary>
        public int Level { get { return _parentNode == null ? 0 : _parentNode.Level + 1; } }
        public TreeListNode ParentNode { get { return _parentNode; } }
        public TreeListNodes Nodes { get { return _nodes; } }

        public bool Expanded
        {
            get { return _treeNode.IsExpanded; }
            set { if (value) _treeNode.Expand(); else _treeNode.Collapse(); }
        }

        /// <summary>Текст поля колонки у строки узла.</summary>
        public string GetDisplayText(TreeListColumn column)
        {
            return GetDisplayText(column.FieldName);
        }

        /// <summary>Текст поля строки узла.</summary>
        public string GetDisplayText(string fieldName)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(_record)[fieldName];
            object value = property == null ? null : property.GetValue(_record);
            // The raw value's ToString is returned with no column format applied, unlike
            // DevExpress, which applies the column's display format.
            return value == null ? "" : value.ToString();
        }
    }

    /// <summary>Дочерние узлы.</summary>
    public class TreeListNodes : List<TreeListNode>
    {
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>Что под точкой дерева.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
    }

    /// <summary>Колонки дерева.</summary>
    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns)
        {
            base.AddRange(columns);
        }
    }

    /// <summary>Выбранные узлы.</summary>
    public class TreeListMultiSelection : List<TreeListNode>
    {
    }

    /// <summary>Дерево строк источника данных.</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView _treeView = new TreeView();
        private readonly TreeListNodes _nodes = new TreeListNodes();
        private readonly TreeListColumnCollection _columns = new TreeListColumnCollection();
        private object _dataSource;

        public TreeList()
        {
            _treeView.Dock = DockStyle.Fill;
            _treeView.HideSelection = false;
            _treeView.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            _treeView.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            Controls.Add(_treeView);
        }

        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public TreeListColumnCollection Columns { get { return _columns; } }
        public TreeListNodes Nodes { get { return _nodes; } }
        public TreeListColumn FocusedColumn { get; set; }

        /// <summary>Строки дерева; BindingSource следит за сменой списка.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                if (_dataSource is BindingSource) ((BindingSource)_dataSource).ListChanged -= DataSourceListChanged;
                _dataSource = value;
                if (_dataSource is BindingSource) ((BindingSource)_dataSource).ListChanged += DataSourceListChanged;
                PopulateNodes();
            }
        }

        /// <summary>Узел в фокусе.</summary>
        public TreeListNode FocusedNode
        {
            get { return _treeView.SelectedNode == null ? null : (TreeListNode)_treeView.SelectedNode.Tag; }
            set { _treeView.SelectedNode = value == null ? null : value.TreeNode; }
        }

        /// <summary>Выбранные узлы: узел в фокусе.</summary>
        public TreeListMultiSelection Selection
        {
            // Only the focused node is ever returned, so the list holds at most one node. The
            // DevExpress tree list can hold several selected nodes when multiple selection is on.
            get
            {
                TreeListMultiSelection selection = new TreeListMultiSelection();
                if (FocusedNode != null) selection.Add(FocusedNode);
                return selection;
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, and the nodes are rebuilt at once on every
        /// DataSource set. DevExpress holds back updates between these calls until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Строка источника данных узла.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.Record;
        }

        /// <summary>Узел под точкой в координатах дерева.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeNode treeNode = _treeView.GetNodeAt(_treeView.PointToClient(PointToScreen(point)));
            return new TreeListHitInfo { Node = treeNode == null ? null : (TreeListNode)treeNode.Tag };
        }

        /// <summary>Раскрывает родителей узла и прокручивает к нему.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            if (node != null) node.TreeNode.EnsureVisible();
        }

        /// <summary>Узел, у строки которого ключ равен значению.</summary>
        public TreeListNode FindNodeByKeyID(object keyId)
        {
            return keyId == null ? null : FindNode(_nodes, keyId);
        }

        private TreeListNode FindNode(TreeListNodes nodes, object keyId)
        {
            foreach (TreeListNode node in nodes)
            {
                if (Equals(GetValue(node.Record, KeyFieldName), keyId)) return node;
                TreeListNode found = FindNode(node.Nodes, keyId);
                if (found != null) return found;
            }
            return null;
        }

        private void DataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a BindingSource's Reset rebuilds the tree, so added, removed or changed rows
            // leave the nodes stale. The DevExpress tree list also follows those list changes.
            if (e.ListChangedType == ListChangedType.Reset) PopulateNodes();
        }

        private static object GetValue(object record, string fieldName)
        {
            PropertyDescriptor property = string.IsNullOrEmpty(fieldName) ? null : TypeDescriptor.GetProperties(record)[fieldName];
            return property == null ? null : property.GetValue(record);
        }

        private string GetText(object record)
        {
            // A node shows the text of just one column: the first visible one, else the first,
            // else a Name property. The DevExpress tree list draws a cell for every visible
            // column.
            TreeListColumn column = _columns.Find(c => c.Visible) ?? (_columns.Count > 0 ? _columns[0] : null);
            object value = GetValue(record, column == null ? "Name" : column.FieldName);
            return value == null ? "" : value.ToString();
        }

        private void PopulateNodes()
        {
            _nodes.Clear();
            _treeView.BeginUpdate();
            _treeView.Nodes.Clear();
            IList list = _dataSource is BindingSource ? ((BindingSource)_dataSource).List : _dataSource as IList;
            if (list != null)
            {
                List<object> records = new List<object>();
                foreach (object record in list) records.Add(record);
                HashSet<object> keys = new HashSet<object>();
                foreach (object record in records)
                {
                    object key = GetValue(record, KeyFieldName);
                    if (key != null) keys.Add(key);
                }
                foreach (object record in records)
                {
                    object parent = GetValue(record, ParentFieldName);
                    if (parent == null || !keys.Contains(parent)) AddNode(record, null, records);
                }
            }
            _treeView.EndUpdate();
        }

        private void AddNode(object record, TreeListNode parentNode, List<object> records)
        {
            TreeNode treeNode = new TreeNode(GetText(record));
            TreeListNode node = new TreeListNode(record, parentNode, treeNode);
            if (parentNode == null)
            {
                _nodes.Add(node);
                _treeView.Nodes.Add(treeNode);
            }
            else
            {
                parentNode.Nodes.Add(node);
                parentNode.TreeNode.Nodes.Add(treeNode);
            }
            object key = GetValue(record, KeyFieldName);
            if (key == null) return;
            foreach (object child in records)
            {
                if (!ReferenceEquals(child, record) && Equals(GetValue(child, ParentFieldName), key)) AddNode(child, node, records);
            }
        }
    }
}
