// Stand-in for the DevExpress WinForms library: DevExpress.XtraReports.UI. A report is a component
// with its display name; the screen that shows it lays out its data itself.
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Отчет: компонент с отображаемым названием.</summary>
    public class XtraReport : Component
    {
        public string DisplayName { get; set; }
    }
}
