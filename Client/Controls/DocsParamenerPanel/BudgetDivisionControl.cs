using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace Client.Controls.DocsParamenerPanel
{
    public partial class BudgetDivisionControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// This is the same instance SelectedWdIdsList returns, so callers see it refilled in place
        /// on every tick change.
        /// </summary>
        private readonly List<int> _selectedWdIdsList = new List<int>();
        public BudgetDivisionControl()
        {
            InitializeComponent();
        }

        private void _warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            //сброс значений комбобокса отделов
            _warehouseDivisionComboBoxEdit.Properties.Items.Clear();
            //обновление комбобокса отделов при обновлении/добавлении данных.
            if (_warehouseDivisionBindingSource.DataSource != null)
            {
                // Re-filters with the budget already chosen when the full division list changes;
                // until a budget is picked this returns at once.
                _budgetLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            }
        }

        //выбор отделов из checkcomboboxedit-а
        private void _warehouseDivisionComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            //полный список отделов
            var wdList = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            // Ids are collected by matching each ticked item's text against division names, so two
            // divisions with the same name both add their ids.
            _selectedWdIdsList.Clear();

            // The list is cleared before this check, so without a full division list
            // SelectedWdIdsList stays empty.
            if (wdList == null) return;

            //перебор всех элементов в списке отдела
            for (int i = 0; i < _warehouseDivisionComboBoxEdit.Properties.Items.Count; i++)
            {
                //если элемент отмечен...
                if (_warehouseDivisionComboBoxEdit.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    //то перебираем полный список отделов в документе
                    foreach (var warehouseDivision in wdList)
                    {
                        //и если в полном списке отделов есть элемент совпадающий по наименованию с элементом в списке checkcomboboxedit-а...
                        if (warehouseDivision.Name == _warehouseDivisionComboBoxEdit.Properties.Items[i].ToString())
                        {
                            //добавляем Id данного элемента в результирующий список
                            _selectedWdIdsList.Add(warehouseDivision.Id);
                        }
                    }
                }
            }
        }

        //выбор бюджета
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            //выбор из справочника значений бюджета
            if (_budgetLookUpEdit.EditValue == null) return;
            
            //полный список отделов
            var wdList = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            //список отделов по бюджету
            var divisionPerBudget = new List<WarehouseDivision>();
            //выбранный бюджет
            var budget = (byte)_budgetLookUpEdit.EditValue;
            
            //если полный список не пуст...
            if (wdList != null)
            {
                //... и если весь бюджет - то список отделов - полный список
                if (budget == 3 || budget == 0)
                {
                    // Budget 0 or 3 takes the full list itself, not a copy, so the division combo
                    // and WarehouseSource share one list instance.
                    divisionPerBudget = wdList;
                }
                else
                {//иначе...
                    //...в список добавляются отделы выбранного бюджета и отделы обоих бюджетов
                    wdList.ForEach(wd =>
                                       {
                                           // A division is offered when its WarehouseGroup equals
                                           // the chosen budget or is 3; e.g. budget 1 keeps groups
                                           // 1 and 3 and drops group 2.
                                           if (wd.WarehouseGroup == budget || wd.WarehouseGroup == 3)
                                           {
                                               divisionPerBudget.Add(wd);
                                           }
                                       });
                }
            }
            
            //сброс значения комбобокса отделов
            _warehouseDivisionComboBoxEdit.EditValue = null;

            // The combo value is cleared before the source is swapped, so ticks from the previous
            // budget are not kept against the new list.
            _currentDivisionBindingSource.DataSource = divisionPerBudget;
        }

        #region Properties
        /// <summary>
        /// Возможность редактирования отдела.
        /// </summary>
        public bool ReadOnlyDivision
        {
            get { return _warehouseDivisionComboBoxEdit.Properties.ReadOnly; }
            set { _warehouseDivisionComboBoxEdit.Properties.ReadOnly = value; }
        }

        /// <summary>
        /// Возможность редактирования бюджета.
        /// </summary>
        public bool ReadOnlyBudget
        {
            get { return _budgetLookUpEdit.Properties.ReadOnly; }
            set { _budgetLookUpEdit.Properties.ReadOnly = value; }
        }

        /// <summary>
        /// Текущий отдел.
        /// </summary>
        public object WarehouseDivisionValue
        {
            get { return _warehouseDivisionComboBoxEdit.EditValue; }
            set
            {
                _warehouseDivisionComboBoxEdit.EditValue = value; 
                _warehouseDivisionComboBoxEdit.RefreshEditValue();
            }
        }

        /// <summary>
        /// Список Id отделов документа.
        /// </summary>
        public List<int> SelectedWdIdsList
        {
            get { return _selectedWdIdsList; }
        }

        /// <summary>
        /// Текущий бюджет.
        /// </summary>
        public object BudgetValue
        {
            get { return _budgetLookUpEdit.EditValue; }
            // The value must be null or a boxed byte, because the budget handler unboxes EditValue
            // as byte.
            set { _budgetLookUpEdit.EditValue = value; }
        }
        
        /// <summary>
        /// Текст внутри комбо бюджета.
        /// </summary>
        public string BudgetText
        {
            get { return _budgetLookUpEdit.Text; }
        }
        
        /// <summary>
        /// Текст внутри комбо отдела.
        /// </summary>
        public string DivisionText
        {
            get { return _warehouseDivisionComboBoxEdit.Text; }
        }

        /// <summary>
        /// BindingSource для бюджета.
        /// </summary>
        public BindingSource BudgetSource
        {
            get { return _budgetBindingSource; }
            set
            {
                _budgetBindingSource = value;
                _budgetLookUpEdit.Properties.DataSource = _budgetBindingSource;
            }
        }

        /// <summary>
        /// BindingSource для отделов.
        /// </summary>
        public BindingSource WarehouseSource
        {
            get { return _warehouseDivisionBindingSource; }
            set
            {
                // Subscribing here keeps the filtering tied to reloads of the new source.
                _warehouseDivisionBindingSource = value;
                _warehouseDivisionBindingSource.ListChanged += _warehouseDivisionBindingSource_ListChanged;
            }
        }
        #endregion Properties
    }
}
