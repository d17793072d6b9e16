/*
 * Lets the user pick an organization and, optionally, a warehouse division, then turns that choice
 * into search conditions raised through SearchBegin. The two lookup editors hold the selection,
 * and the Id properties read and write their EditValue directly. Callers fill both lists through
 * the exposed binding sources. PrintHeader reuses the editors' display text for the printed
 * heading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Client.Controls;
using Client.Controls.PrintingLinks;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    /// <summary>
    /// Панель поиска журнала ЛС: остатки выбранной организации, при необходимости одного
    /// подразделения склада.
    /// </summary>
    public partial class DrugItemSearchControl : UserControl, IEntitySearch
    {
        public DrugItemSearchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Начало поиска; условия отбора в аргументах.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        /// <summary>
        /// Выбрана другая организация; отправитель — выбранная OrganizationView (или null).
        /// </summary>
        public event EventHandler OrganizationChanged;

        /// <summary>
        /// Источник данных организаций.
        /// </summary>
        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        /// <summary>
        /// Источник данных подразделений склада.
        /// </summary>
        public BindingSource WarehouseDivisionBindingSource
        {
            get { return _warehouseDivisionBindingSource; }
        }

        /// <summary>
        /// Выбранная организация.
        /// </summary>
        public Guid? OrganizationId
        {
            // EditValue is cast straight to Guid?, so the lookup's ValueMember must yield Guid
            // values or null.
            get { return (Guid?)_organizationLookUpEdit.EditValue; }
            set { _organizationLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Выбранное подразделение склада.
        /// </summary>
        public int? WarehouseDivisionID
        {
            get { return (int?)_warehouseDivisionLookUpEdit.EditValue; }
            set { _warehouseDivisionLookUpEdit.EditValue = value; }
        }

        /// <summary>
        /// Запускает поиск с текущими условиями.
        /// </summary>
        public void Search()
        {
            // When nothing subscribes, no conditions are built.
            if (SearchBegin == null)
                return;
            var args = new SearchEventArgs();
            // The organization condition is always added, even when OrganizationId is null. The
            // division condition is added only when a division is chosen: with division 5 the
            // search gets two Equal conditions, and without one it gets just the organization
            // condition.
            args.Condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, OrganizationId));
            if (WarehouseDivisionID != null)
                args.Condition.Conditions.Add(new Condition("_warehouseDivisionID", Comparison.Equal, WarehouseDivisionID));
            SearchBegin(args);
        }

        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink compositeLink)
        {
            var link = new WrappedStringListHeaderLink(new Font("Arial", 14));
            // The header lines are the title, the organization text, the division text, and a
            // single space that serves as a trailing blank line.
            link.List = new[] { "Журнал ЛС", _organizationLookUpEdit.Text, _warehouseDivisionLookUpEdit.Text, " " };
            // The link's document is built in the composite's printing system before the link is
            // added to it.
            link.CreateDocument(compositeLink.PrintingSystem);
            compositeLink.Links.Add(link);
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void _organizationLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (OrganizationChanged != null)
                OrganizationChanged(_organizationLookUpEdit.Properties.GetDataSourceRowByKeyValue(_organizationLookUpEdit.EditValue) as OrganizationView, EventArgs.Empty);
        }
    }
}
