/*
 * Collects the parameters of a remains report from the panel's controls. The constructor selects
 * the last grouping option and registers the BindingSource behind each lookup control under a
 * fixed string key, so outside code can fill the lookups through BindingList. The Grouping,
 * TotalFields, VisualGrouping and Filters getters read the controls only when called. Filters
 * turns selections into id lists through ConvertToIdList and leaves out empty values through
 * AddFilterValue. The two button handlers clear lookups when their second button is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities;
using Client.Controls;
namespace Client
{
    public partial class RemainsParametersPanel : UserControl, IParametersPanel
    {
        /// <summary>
        /// Maps the keys "organization", "drug", "budget", "period" and others to the data source
        /// of the matching control; it is filled once, in the constructor.
        /// </summary>
        private Dictionary<string, BindingSource> _bindingList;

        public RemainsParametersPanel()
        {
            InitializeComponent();
            // With six radio items this selects index 5, which VisualGrouping maps to None through
            // its default branch.
            _radioGroupGrouping.SelectedIndex = _radioGroupGrouping.Properties.Items.Count - 1;

            _bindingList = new Dictionary<string, BindingSource>();

            _bindingList.Add("organization", _organizationControl.BindingSource);
            _bindingList.Add("warehouseDivision", _warehouseDivisionControl.BindingSource);
            _bindingList.Add("drug", _drugControl.BindingSource);
            // Each lookup edit is given a new BindingSource so it can be registered like the
            // selector controls; the cast that follows works because the source was assigned on
            // the line before.
            _budgetLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("budget", (BindingSource)_budgetLookUpEdit.Properties.DataSource);
            _bindingList.Add("contractor", _contractorControl.BindingSource);
            _periodLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("period", (BindingSource)_periodLookUpEdit.Properties.DataSource);
            _bindingList.Add("mnn", _mnnControl.BindingSource);
            _bindingList.Add("trn", _trnControl.BindingSource);
            _bindingList.Add("pharmGroup", _pharmGroupControl.BindingSource);
        }

        /// <summary>
        /// Returns the panel's own dictionary, so filling one of its sources fills the control
        /// bound to it.
        /// </summary>
        public Dictionary<string, BindingSource> BindingList
        {
            get { return _bindingList; }
        }

        public CustomReportGrouping VisualGrouping
        {
            get
            {

                // Indexes 0 to 4 follow the order of the radio items set up in
                // InitializeComponent, so reordering those items means changing this switch; index
                // 5, or -1 when nothing is selected, gives None.
                switch (_radioGroupGrouping.SelectedIndex)
                {
                    case 0:
                        return CustomReportGrouping.Drug;
                    case 1:
                        return CustomReportGrouping.DrugSeries;
                    case 2:
                        return CustomReportGrouping.Contractor;
                    case 3:
                        return CustomReportGrouping.DestinationOrganization;
                    case 4:
                        return CustomReportGrouping.DocumentText;
                    default:
                        return CustomReportGrouping.None;
                }
            }
        }

        public List<CustomReportGrouping> Grouping
        {
            get
            {
                List<CustomReportGrouping> result = new List<CustomReportGrouping>();

                // Only items whose state is exactly Checked are taken, in list order; with none
                // checked the result is an empty list.
                foreach (MyListBoxItem item in _fieldsListBox.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        result.Add(item.CustomReportGrouping);
                    }
                }

                return result;
            }
        }

        public List<CustomReportTotals> TotalFields
        {
            get
            {
                List<CustomReportTotals> result = new List<CustomReportTotals>();

                // Works like Grouping, but collects each checked item's ReportTotal.
                foreach (MyListBoxItem item in _totalsListBox.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        result.Add(item.ReportTotal);
                    }
                }

                return result;
            }
        }

        public Dictionary<CustomReportFilters, object> Filters
        {
            get
            {
                Dictionary<CustomReportFilters, object> result = new Dictionary<CustomReportFilters, object>();
                // In interval mode both bounds are added directly with Add, so a null bound is
                // still stored; in single-date mode the date becomes EndDate and is skipped when
                // null.
                if (_periodIntervalDateTime.IsInterval)
                {
                    result.Add(CustomReportFilters.StartDate, _periodIntervalDateTime.Interval[0]);
                    result.Add(CustomReportFilters.EndDate, _periodIntervalDateTime.Interval[1]);
                }
                else
                {
                    AddFilterValue(result, CustomReportFilters.EndDate, _periodIntervalDateTime.Date);
                }

                // Makes EndDate always present: with no single date set it becomes today. In
                // interval mode the key already exists, so this default never applies there.
                if (!result.ContainsKey(CustomReportFilters.EndDate))
                {
                    result[CustomReportFilters.EndDate] = DateTime.Today;
                }

                AddFilterValue(result, CustomReportFilters.OrganizationList, ConvertToIdList(_organizationControl.SelectedList));
                AddFilterValue(result, CustomReportFilters.WarehouseDivisionList, ConvertToIdList(_warehouseDivisionControl.SelectedList));
                AddFilterValue(result, CustomReportFilters.ContractorList, ConvertToIdList(_contractorControl.SelectedList));
                AddFilterValue(result, CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                AddFilterValue(result, CustomReportFilters.MnnList, ConvertToIdList(_mnnControl.SelectedList));
                AddFilterValue(result, CustomReportFilters.TrnList, ConvertToIdList(_trnControl.SelectedList));
                // The drug selector's items are DrugView, so ConvertToIdList sends their GroupId
                // values under DrugGroupList.
                AddFilterValue(result, CustomReportFilters.DrugGroupList, ConvertToIdList(_drugControl.SelectedList));
                
                // The edit holds a DateTime masked to "yyyy"; only its year number is sent, so a
                // value in 2015 gives 2015.
                if (_purchaseYearTextEdit.EditValue != null)
                    AddFilterValue(result, CustomReportFilters.PurchaseYear, ((DateTime)_purchaseYearTextEdit.EditValue).Year);
                AddFilterValue(result, CustomReportFilters.PurchasePeriod, _periodLookUpEdit.EditValue);
                AddFilterValue(result, CustomReportFilters.PharmacologicalGroup, ConvertToIdList(_pharmGroupControl.SelectedList));

                // Each selected type's Id is turned into a moving document type, and the list is
                // added only when at least one type is chosen.
                if (_documentTypeSelector.SelectedTypes.Count > 0)
                {
                    List<object> list = new List<object>();
                    foreach (ByteRef type in _documentTypeSelector.SelectedTypes)
                    {
                        list.Add(ConstDirectory.GetMovingDocumentType(type.Id));
                    }
                    result.Add(CustomReportFilters.DocumentTypeList, list);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns null for a null or empty list, so AddFilterValue drops the filter. Only the
        /// first element is checked: if it is a DrugView, every element is cast to DrugView and its
        /// GroupId taken, otherwise every element is cast to Entity and its Identifier taken.
        /// </summary>
        private List<object> ConvertToIdList(System.Collections.IList list)
        {
            if (list == null || list.Count == 0)
                return null;

            List<object> result = new List<object>();
            
            if (list[0] is DrugView)
            {
                foreach (var item in list)
                {
                    result.Add(((DrugView)item).GroupId);
                }
            }
            else
            {
                foreach (var item in list)
                {
                    result.Add(((GALBERIX.DorroDex.Entities.Entity)item).Identifier);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds nothing for null or an empty IList. Dictionary.Add throws on a key that is already
        /// present, so each key may be added at most once per call.
        /// </summary>
        private void AddFilterValue(Dictionary<CustomReportFilters, object> filters, CustomReportFilters key, object value)
        {
            if (value != null)
                if (!(value is System.Collections.IList && ((System.Collections.IList)value).Count == 0))
                    filters.Add(key, value);
        }

        /// <summary>
        /// Button 1 is the Delete button, second in the designer's button list; clearing the value
        /// removes Budget from Filters.
        /// </summary>
        private void BudgetLookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                _budgetLookUpEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Clearing the period also clears the purchase year, so both purchase filters are dropped
        /// together.
        /// </summary>
        private void PeriodLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                _periodLookUpEdit.EditValue = null;
                _purchaseYearTextEdit.EditValue = null;
            }

        }
    }
}
