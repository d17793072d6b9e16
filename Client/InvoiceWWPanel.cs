using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Накладная внутреннего перемещения между отделами склада
    /// </summary>
    public class InvoiceWWPanel : InvoiceMovePanel, IInvoiceWWView
    {
        private readonly BindingSource _releaseEmployeeBindingSource = new BindingSource();

        public InvoiceWWPanel()
        {
            AddLookUp("Из отдела", WarehouseDivisionsBindingSource, "WarehouseDivisionFromId", "Name");
            AddLookUp("В отдел", WarehouseDivisionsBindingSource, "WarehouseDivisionToId", "Name");
            AddLookUp("Отпустил", _releaseEmployeeBindingSource, "ReleaseEmployeeID", "PersonFio");
        }

        /// <summary>
        /// Сотрудники, отпускающие ЛС
        /// </summary>
        public BindingSource ReleaseEmployeeBindingSource
        {
            get { return _releaseEmployeeBindingSource; }
        }
    }
}
