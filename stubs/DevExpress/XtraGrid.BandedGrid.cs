// Stand-in for the DevExpress WinForms library: DevExpress.XtraGrid.Views.BandedGrid (a grid view
// whose columns are grouped under bands). The stand-in shows the columns of its bands like a plain
// grid view; the band captions are not drawn.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>Колонка представления с полосами.</summary>
    public class BandedGridColumn : GridColumn
    {
        /// <summary>Строка полосы, в которой стоит колонка (колонки показываются в одну строку).</summary>
        public int RowIndex { get; set; }
    }

    /// <summary>Полоса: заголовок над группой колонок.</summary>
    public class GridBand
    {
        private readonly Collection<BandedGridColumn> _columns = new Collection<BandedGridColumn>();

        private bool _visible = true;

        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }

        /// <summary>Видна ли полоса: скрытая прячет свои колонки.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                foreach (BandedGridColumn column in _columns) column.Visible = value;
            }
        }
        public Collection<BandedGridColumn> Columns { get { return _columns; } }
    }

    /// <summary>Полосы представления.</summary>
    public class GridBandCollection : Collection<GridBand>
    {
        /// <summary>Полоса с этим именем; нет такой - null.</summary>
        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand band in this) if (band.Name == name) return band;
                return null;
            }
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands) Add(band);
        }
    }

    /// <summary>Представление с полосами; колонки показываются как в обычном представлении.</summary>
    public class AdvBandedGridView : GridView
    {
        private readonly GridBandCollection _bands = new GridBandCollection();

        public GridBandCollection Bands { get { return _bands; } }
    }
}
