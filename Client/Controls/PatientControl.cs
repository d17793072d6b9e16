/*
 * A WinForms user control that lets the user pick either a patient or an employee from a drop-down
 * editor whose popup holds a searchable journal grid. When the journal's search panel starts a
 * search, the code adds optional clinic and seven-nosology conditions, disables the panel and runs
 * the query on a BackgroundWorker; on completion the rows go into the grid and the panel is
 * re-enabled. Choosing a row with Enter or a double-click puts it into the editor's EditValue and
 * raises ValueChanged. Nearly every handler reads _isPatient to choose the panel type, entity type
 * and display format, so IsPatient should be set before the first search. Patient and Employee
 * share the same EditValue and cache the last entity in _patient or _employee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Client;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Client.Controls
{
    /// <summary>
    /// Панель пациента
    /// </summary>
    public partial class PatientControl : UserControl
    {
        /// <summary>
        /// Флаг режима: пациент/сотрудник
        /// </summary>
        private bool _isPatient = true;

        /// <summary>
        /// Флаг режима: показ только больных 7ми нозологиями
        /// </summary>
        private bool _isSevenNosology;

        /// <summary>
        /// ЛПУ
        /// </summary>
        private Guid? _hcuId = null;

        /// <summary>
        /// Прокси соединения с бизнес-логикой
        /// </summary>
        private IBenefitProxy _proxy;

        /// <summary>
        /// Флаг состояния Designer-а
        /// </summary>
        private bool IsInDesignMode
        {
            // The process name is checked for "devenv" only when LicenseManager does not report
            // design time; the using block disposes the Process handle.
            get
            {
                bool designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
                if (!designMode)
                {
                    using (Process process = Process.GetCurrentProcess())
                    {
                        return process.ProcessName.ToLowerInvariant().Contains("devenv");
                    }
                }
                return designMode;
            }
        }

        /// <summary>
        /// Задает режим: пациент/сотрудник
        /// </summary>
        public bool IsPatient
        {
            get { return _isPatient; }
            set
            {
                // Outside the designer, this replaces the journal's search panel with a new one of
                // the matching type and hooks SearchBegin on it; inside the designer the value is
                // not stored, so the getter keeps returning the previous value.
                if (!IsInDesignMode)
                {
                    _isPatient = value;
                    this._journal.ShowBindingNavigator = false;
                    this._journal.IsSearchPanelVisible = true;
                    this._journal.JournalSearch = this.CreateSearchPanel(_isPatient);
                    this._journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
                    // In employee mode, AddRange appends organizations of four types to the same
                    // list object that CreateSearchPanel has just assigned as the employee panel's
                    // OrganizationsBindingSource data source.
                    if (!_isPatient)
                    {
                        List<Guid> orgTypeIds = new List<Guid>();
                        orgTypeIds.Add(OrganizationType.Hcu);
                        orgTypeIds.Add(OrganizationType.Pharmacy);
                        orgTypeIds.Add(OrganizationType.Warehouse);
                        orgTypeIds.Add(OrganizationType.Other);

                        try
                        {
                            // When no proxy was given, the shared proxy instance is used; every
                            // directory query in this control uses the same fallback.
                            _organizations.AddRange(Directory<OrganizationView>.Get(_proxy == null ? GALBERIX.DorroDex.ClientProxy.Proxy.Instance : _proxy, new Condition("_organizationTypeId", Comparison.In, orgTypeIds)));
                        }
                        catch (Exception ex)
                        {
                            // The error is shown to the user and swallowed, and the organization
                            // list keeps whatever it held before.
                            WorkItemHelper.ShowErrors(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Data for the employee panel's organization picker; only the IsPatient setter fills it,
        /// and only in employee mode.
        /// </summary>
        List<OrganizationView> _organizations = new List<OrganizationView>();

        /// <summary>
        /// Both panel kinds get TabIndex 0 and have JournalFocus wired to move focus into the grid;
        /// the caller hooks SearchBegin.
        /// </summary>
        private IEntitySearch CreateSearchPanel(bool isPatient)
        {
            if (isPatient)
            {
                SearchPanel _panel = new SearchPanel();
                _panel.TabIndex = 0;
                _panel.JournalFocus += new EventHandler(PatientControl_JournalFocus);
                return _panel;
            }
            else
            {
                SearchEmployeePanel _panel = new SearchEmployeePanel();
                _panel.TabIndex = 0;
                _panel.OrganizationsBindingSource.DataSource = _organizations;
                _panel.JournalFocus += new EventHandler(PatientControl_JournalFocus);
                return _panel;
            }
        }

        /// <summary>
        /// Задает режим: показ только больных 7ми нозологиями
        /// </summary>
        public bool IsSevenNosology
        {
            // Only JournalSearch_SearchBegin reads this flag; when it is true, a "_sevenNosology
            // equals true" condition is added to searches in either mode.
            set { _isSevenNosology = value; }
        }

        /// <summary>
        /// Задает Id ЛПУ
        /// </summary>
        public Guid? HcuId
        {
            // Null and Guid.Empty both mean no clinic filter; any other value adds a _setupHcuId
            // condition to patient searches, which also makes DoWork run the PatientViewWithHcu
            // query.
            get { return this._hcuId; }
            set { this._hcuId = value; }
        }

        /// <summary>
        /// Задает прокси
        /// </summary>
        public IBenefitProxy Proxy
        {
            set { this._proxy = value; }
        }

        /// <summary>
        /// Задает только чтение
        /// </summary>
        public bool ReadOnly
        {
            get { return _popupContainerEdit.Properties.ReadOnly; }
            set
            {
                // Buttons[1] is the Delete button added in InitializeComponent; it is hidden while
                // read-only, and the text style is Standard when read-only and DisableTextEditor
                // when editable.
                _popupContainerEdit.Properties.ReadOnly = value;
                _popupContainerEdit.Properties.Buttons[1].Visible = !value;
                _popupContainerEdit.Properties.TextEditStyle = value ? DevExpress.XtraEditors.Controls.TextEditStyles.Standard : DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
        }

        /// <summary>
        /// Задаёт/получает пациента
        /// </summary>
        public Patient Patient
        {
            get
            {
                // EditValue holds a PatientView row. The full Patient is loaded through
                // GetExtendEntity only when the cache is empty or holds a different Id, so
                // repeated reads of the same selection reuse _patient; if loading throws, the
                // error is shown and whatever _patient held is returned.
                PatientView patientView = this._popupContainerEdit.EditValue as PatientView;
                if (patientView == null)
                {
                    return null;
                }
                if (_patient == null || _patient.Id != patientView.Id)
                {
                    try
                    {
                        _patient = (Patient)patientView.GetExtendEntity();
                    }
                    catch (Exception ex)
                    {
                        WorkItemHelper.ShowErrors(ex);
                    }
                }
                return _patient;
            }
            set
            {
                // Setting an entity with the same Id as the cached one does nothing, but null
                // always passes. Example: setting patient A twice raises ValueChanged once, while
                // setting null twice raises it twice; null resets only the cache and leaves
                // EditValue as it is.
                if (_patient == null || value == null || _patient.Id != value.Id)
                {
                    _patient = value;
                    if (value != null)
                    {
                        List<PatientView> result = null;
                        try
                        {
                            // The patient is read again by Id as a PatientView, because EditValue
                            // and the display text work with view rows; an empty result makes
                            // result[0] throw, the catch shows the error, and EditValue stays
                            // unchanged.
                            result = Directory<PatientView>.Get(_proxy == null ? GALBERIX.DorroDex.ClientProxy.Proxy.Instance : _proxy, new Condition("_id", Comparison.Equal, _patient.Id));
                            this._popupContainerEdit.EditValue = result[0];
                        }
                        catch (Exception ex)
                        {
                            WorkItemHelper.ShowErrors(ex);
                        }
                    }
                    OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Задаёт/получает сотрудника
        /// </summary>
        public Employee Employee
        {
            get
            {
                // In employee mode the grid rows are Employee entities, so EditValue is returned
                // directly; in patient mode it holds a PatientView and this yields null.
                return this._popupContainerEdit.EditValue as Employee;
            }
            set
            {
                // This uses the same Id check as the Patient setter: an equal Id is ignored, and
                // null always resets the cache and raises ValueChanged.
                if (_employee == null || value == null || _employee.Id != value.Id)
                {
                    _employee = value;
                    if (value != null)
                    {
                        this._popupContainerEdit.EditValue = _employee;
                    }
                    OnValueChanged();
                }
            }
        }

        private Patient _patient;
        private Employee _employee;
        /// <summary>
        /// Runs directory queries off the UI thread. RunWorkerAsync throws if the worker is already
        /// busy; SearchBegin disables the search panel, and RunWorkerCompleted enables it again.
        /// </summary>
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Конструктор
        /// </summary>
        public PatientControl()
            : base()
        {
            // Patient mode with a plain SearchPanel is set up here, repeating what the IsPatient
            // setter does for true, so the control can search without IsPatient ever being set.
            // The worker and cell-drawing handlers are wired once here.
            this.InitializeComponent();
            this._journal.JournalSearch = new SearchPanel();
            this._journal.ShowBindingNavigator = false;
            this._journal.IsSearchPanelVisible = true;
            ((SearchPanel)this._journal.JournalSearch).TabIndex = 0;
            ((SearchPanel)this._journal.JournalSearch).JournalFocus += new EventHandler(PatientControl_JournalFocus);
            this._journal.JournalSearch.SearchBegin += new SearchEventHandler(JournalSearch_SearchBegin);
            this._backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            this._backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            this._journal.JournalGridView.CustomDrawCell += new RowCellCustomDrawEventHandler(JournalGridView_CustomDrawCell);
        }

        /// <summary>
        /// Patient rows are colored by benefits. Later checks override earlier ones: one benefit
        /// gives blue, several give dark orange, any federal benefit gives green and Recusant gives
        /// red. Example: BenefitsCount 2 and FederalBenefitsCount 1 without Recusant gives green.
        /// </summary>
        void JournalGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (IsPatient)
            {
                PatientView pat = (PatientView)this._journal.JournalGridView.GetRow(e.RowHandle);
                if (pat.BenefitsCount == 1)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                    if (pat.BenefitsCount > 1)
                    {
                        e.Appearance.ForeColor = Color.DarkOrange;
                    }
                if (pat.FederalBenefitsCount > 0)
                {
                    e.Appearance.ForeColor = Color.Green;
                }
                if (pat.Recusant)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress indicator is hidden whether or not the query failed; on error, the cast
            // to Control re-enables either panel type.
            this._journal.ShowProgression = false;
            if (e.Error != null)
            {
                WorkItemHelper.ShowErrors(e.Error);
                ((Control)this._journal.JournalSearch).Enabled = true;
                return;
            }
            // The casts match what DoWork stored: List<PatientView> in patient mode and
            // List<Employee> otherwise.
            if (_isPatient)
            {
                List<PatientView> result = (List<PatientView>)e.Result;
                this._journal.SetData(result);
                ((SearchPanel)this._journal.JournalSearch).Enabled = true;
                ((SearchPanel)this._journal.JournalSearch).SetFocus();
            }
            else
            {
                List<Employee> result = (List<Employee>)e.Result;
                this._journal.SetData(result);
                ((SearchEmployeePanel)this._journal.JournalSearch).Enabled = true;
                ((SearchEmployeePanel)this._journal.JournalSearch).SetFocus();
            }
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the argument is the LogicalOperation that
            // JournalSearch_SearchBegin passed to RunWorkerAsync.
            LogicalOperation condition = (LogicalOperation)e.Argument;
            if (_isPatient)
            {
                // Looks for the _setupHcuId condition that SearchBegin adds when a clinic is set;
                // only direct Condition children are checked, not nested operations.
                bool hcuFound = false;
                foreach (ICondition cond in condition.Conditions)
                {
                    if (cond is Condition && ((Condition)cond).FieldName == "_setupHcuId")
                    {
                        hcuFound = true;
                        break;
                    }
                }
                if (!hcuFound)
                {
                    // Without a clinic filter, PatientView is queried with 100 as the last
                    // argument; with one, PatientViewWithHcu is queried with 0 and each row is
                    // added to a PatientView list, so RunWorkerCompleted always gets one list
                    // type.
                    List<PatientView> resultPatient = Directory<PatientView>.Get(_proxy == null ? GALBERIX.DorroDex.ClientProxy.Proxy.Instance : _proxy, condition, 100);
                    e.Result = resultPatient;
                }
                else
                {
                    List<PatientViewWithHcu> resultPatient = Directory<PatientViewWithHcu>.Get(_proxy == null ? GALBERIX.DorroDex.ClientProxy.Proxy.Instance : _proxy, condition, 0);
                    List<PatientView> pats = new List<PatientView>();
                    foreach (PatientViewWithHcu p in resultPatient)
                    {
                        // Each row is assigned as a PatientView so the grid and the Patient getter
                        // see one row type.
                        PatientView v = p;
                        pats.Add(v);
                    }
                    e.Result = pats;
                }
            }
            else
            {
                // Employee queries pass 100 as the last argument, the same as the plain patient
                // query.
                List<Employee> resultEmployee = Directory<Employee>.Get(this._proxy == null ? GALBERIX.DorroDex.ClientProxy.Proxy.Instance : _proxy, condition, 100);
                e.Result = resultEmployee;
            }
        }

        /// <summary>
        /// Either search panel raises JournalFocus to move focus into the grid.
        /// </summary>
        private void PatientControl_JournalFocus(object sender, EventArgs e)
        {
            this._journal.FocusFrid();
        }

        /// <summary>
        /// Загружает список пациентов по заданному фильтру
        /// </summary>
        /// <param name="args">Фильтр поиска</param>
        void JournalSearch_SearchBegin(SearchEventArgs args)
        {
            // Before the query starts, the panel's own condition gets the clinic filter (patients
            // only, skipped for null and Guid.Empty) and the seven-nosology filter (both modes);
            // the panel stays disabled until RunWorkerCompleted.
            if (_isPatient)
            {
                if (this._hcuId != null)
                {
                    if (this._hcuId != Guid.Empty)
                    {
                        args.Condition.Conditions.Add(new Condition("_setupHcuId", Comparison.Equal, _hcuId));
                    }
                }
                ((SearchPanel)this._journal.JournalSearch).Enabled = false;
            }
            else
            {
                ((SearchEmployeePanel)this._journal.JournalSearch).Enabled = false;
            }
            if (this._isSevenNosology)
            {
                args.Condition.Conditions.Add(new Condition("_sevenNosology", Comparison.Equal, true));
            }
            this._journal.ShowProgression = true;
            // The same condition object is handed to the worker, and DoWork reads it on another
            // thread.
            this._backgroundWorker.RunWorkerAsync(args.Condition);
        }

        private void popupContainerEdit1_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            // A patient is shown as the full name plus the birth date in the current culture's
            // short format; an employee as name, organization and job in parentheses. A null value
            // shows empty text.
            if (e.EditValue != null)
            {
                if (_isPatient)
                {
                    e.DisplayText = ((PatientView)e.EditValue).PersonFio + " (г.р. " + ((PatientView)e.EditValue).PersonBirthDate.ToShortDateString() + ")";
                }
                else
                {
                    e.DisplayText = ((Employee)e.EditValue).PersonFio + " - " + ((Employee)e.EditValue).OrganizationName + " (" + ((Employee)e.EditValue).JobName + ")";
                }
            }
            else
            {
                e.DisplayText = "";
            }
        }

        // "Событие поднято на уровень формы, поскольку стандартно в меню нет переключения фокуса
        // на элемент управления не DevExpress-го формата, 
        // а также по выводу события FormKeyUp при закрытии окна при помощи ESC
        /// <summary>
        /// При нажатии клавиши в окне выбора пациентов
        /// </summary>
        public event System.Windows.Forms.KeyEventHandler KeyUp;


        /// <summary>
        /// The Down arrow opens the popup; every key-up is then forwarded to this control's own
        /// KeyUp subscribers, with the inner editor as sender.
        /// </summary>
        private void _popupContainerEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                this._popupContainerEdit.ShowPopup();
            }
            if (KeyUp != null)
            {
                KeyUp(sender, e);
            }
        }

        private void _popupContainerEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press opens the popup. In patient mode, a typed character other than Enter
            // replaces the name search box text, and Select(1, 0) puts the caret after it, so
            // typing continues the name.
            this._popupContainerEdit.ShowPopup();
            if (_isPatient && e.KeyChar != '\r')
            {
                ((SearchPanel)this._journal.JournalSearch).FioTextBox.Text = $"{e.KeyChar}";
                ((SearchPanel)this._journal.JournalSearch).FioTextBox.Select(1, 0);
            }
        }

        /// <summary>
        /// Each time the popup opens, focus moves to the search panel. CloseOnLostFocus and
        /// CloseOnOuterMouseClick are false, so clicking elsewhere leaves the popup open.
        /// </summary>
        private void _popupContainerEdit_Popup(object sender, EventArgs e)
        {
            if (_isPatient)
            {
                ((SearchPanel)this._journal.JournalSearch).SetFocus();
            }
            else
            {
                ((SearchEmployeePanel)this._journal.JournalSearch).SetFocus();
            }
        }
        private void journal1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the grid commits the selected row the same way a double-click does; the
            // full Patient is loaded later, when the Patient getter is first read.
            if (e.KeyCode == Keys.Return)
            {
                this._popupContainerEdit.EditValue = this._journal.GetSelected();
                this._popupContainerEdit.ClosePopup();
                OnValueChanged();
            }
        }

        private void journal1_JournalDoubleClick(object sender, EventArgs e)
        {
            this._popupContainerEdit.EditValue = this._journal.GetSelected();
            this._popupContainerEdit.ClosePopup();
            OnValueChanged();
        }

        /// <summary>
        /// Событие: Изменили связи верхнего и нижнего элементов ("Пациент<->Прикрепление", "Подразделение<->Сотрудник")
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Subscribers get null event args. The Delete button is then shown only when a value is
        /// selected; in patient mode this reads the Patient getter, which may load the full entity
        /// from the server.
        /// </summary>
        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, null);
            }
            _popupContainerEdit.Properties.Buttons[1].Visible = this._isPatient ? (this.Patient != null) : (this.Employee != null);
        }

        private void _popupContainerEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clearing both caches as well as EditValue means that setting the same entity again
            // afterwards is not skipped by the setters' Id check.
            if (e.Button == this._popupContainerEdit.Properties.Buttons[1])
            {
                this._popupContainerEdit.EditValue = null;
                this._patient = null;
                this._employee = null;
                OnValueChanged();
            }
        }
    }
}
