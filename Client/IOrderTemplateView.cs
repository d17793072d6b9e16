/*
 * Contract for an order template view. Callers fill its HCU, drug group, PharmGroup655 and
 * template position binding sources, refresh the HCU list and read back the selected
 * organizations. They also handle the save and Excel-load events and set the info text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    interface IOrderTemplateView : IView
    {
        bool DataLoadEnd { set; }

        BindingSource HcuData { get; }

        BindingSource DrugGroupData { get; }

        BindingSource PharmGroup655Data { get; }

        BindingSource TemplatePositionsBindingData { get; }

        void UpdateHcuData(List<Organization> organizations);

        List<Organization> SelectedOrganizationsId();

        event EventHandler Save;

        event Action<object[]> LoadFromExcel;

        string Info { set; }
    }
}
