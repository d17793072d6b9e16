/*
 * Holds the settings for a prescription custom report and turns the current control values into
 * report inputs. The constructor registers each selector's and lookup's BindingSource under a
 * string key, so a caller can fill the choice lists through BindingList before the user works with
 * the panel. Later, Grouping, TotalFields, VisualGrouping and Filters read the controls at call
 * time and build new collections on each call. Filters sends multi-selector selections through
 * ConvertToIdList and drops empty values through AddFilterValue. LookUpEdit_ButtonClick clears a
 * lookup so that its filter disappears.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.ReportEntities.CustomReports;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using System;
using GALBERIX.DorroDex.Entities;
using Client.Controls;
using Client.Controls.MultiSelector;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    /// <summary>
    /// Settings panel for prescription custom reports. It exposes the data sources to fill, the
    /// chosen columns, totals and grouping, and the filters taken from the current control values.
    /// </summary>
    public class PrescriptionParametersPanel : UserControl, IParametersPanel
    {
        /// <summary>
        /// Built once in the constructor. BindingList returns this same dictionary instance, not a
        /// copy, so callers fill the very BindingSource objects registered here.
        /// </summary>
        private Dictionary<string, BindingSource> _bindingList;

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MultiSelectorControl _hcuControl;
        private LabelControl labelControl1;
        private MultiSelectorControl _pharmasyControl;
        private LabelControl labelControl4;
        private Label label9;
        private LookUpEdit _budgetLookUpEdit;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private MultiSelectorControl _mnnControl;
        private LabelControl labelControl7;
        private MultiSelectorControl _trnControl;
        private MultiSelectorControl _drugControl;
        private Label label2;
        /// <summary>
        /// Each MyListBoxItem here carries one CustomReportGrouping value, and the items' current
        /// order is the column order that Grouping reports.
        /// </summary>
        private OrderedCheckedListBox _fieldsListBox;
        private Label label3;
        /// <summary>
        /// Each MyListBoxItem here carries one CustomReportTotals value, which TotalFields reads.
        /// </summary>
        private OrderedCheckedListBox _totalsListBox;
        private RadioGroup _radioGroupGrouping;
        private Label label4;
        private GroupBox groupBox2;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private MultiSelectorControl _doctorControl;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private MultiSelectorControl _diseaseControl;
        private MultiSelectorControl _benefitCategoryControl;
        private LabelControl labelControl12;
        /// <summary>
        /// Holds either a single Date or, when IsInterval is set, a two-element Interval of start
        /// and end. Filters handles both forms, and the release-date control below works the same
        /// way.
        /// </summary>
        private IntervalDateTime _writeOutInterval;
        private IntervalDateTime _releasePrDateInterval;
        private CheckEdit checkEdit1;
        private CheckEdit checkEdit2;
        private LookUpEdit _stateLookUpEdit;
        /// <summary>
        /// Configured with IsPatient true. When its Patient is not null, that patient's Id becomes
        /// the Patient filter.
        /// </summary>
        private PatientControl _personControl;
        private CheckEdit _noGoodsCheckEdit;
        private CheckEdit _isEssentialCheckEdit;
        private CheckEdit _regBenefitsWithFedPrCheckEdit;
        private CheckEdit _fedBenefitsWithRegPrCheckEdit;
        private Label label1;
        private LookUpEdit _expDateLookUpEdit;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LookUpEdit _courseLookUpEdit;
        private CheckEdit _addressHelpCheckEdit;

        public PrescriptionParametersPanel()
        {
            // Every field used below is created inside InitializeComponent, so this call must come
            // first or the lines after it throw NullReferenceException.
            InitializeComponent();

            // Set after InitializeComponent, which adds the radio items. Index 1 is "no grouping",
            // so that is the default.
            _radioGroupGrouping.SelectedIndex = 1;

            // Keys are what callers use to find and fill each data source. Keep them unique,
            // because Dictionary.Add throws on a repeated key.
            _bindingList = new Dictionary<string, BindingSource>();
            // Registers the instance the selector itself exposes, so data set on the dictionary
            // entry reaches the same object the control holds.
            _bindingList.Add("hcu", _hcuControl.BindingSource);
            _bindingList.Add("pharmasy", _pharmasyControl.BindingSource);
            // The lookup edits get a fresh BindingSource here so that the cast on the next line
            // holds and the caller can fill it through BindingList.
            _budgetLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("budget", (BindingSource)_budgetLookUpEdit.Properties.DataSource);
            _bindingList.Add("doctor", _doctorControl.BindingSource);
            _bindingList.Add("benefitCategory", _benefitCategoryControl.BindingSource);
            _stateLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("state", (BindingSource)_stateLookUpEdit.Properties.DataSource);
            _bindingList.Add("mnn", _mnnControl.BindingSource);
            _bindingList.Add("trn", _trnControl.BindingSource);
            _bindingList.Add("drugs", _drugControl.BindingSource);
            _bindingList.Add("disease", _diseaseControl.BindingSource);
            _expDateLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("expDates", (BindingSource)_expDateLookUpEdit.Properties.DataSource);
            _courseLookUpEdit.Properties.DataSource = new BindingSource();
            _bindingList.Add("course", (BindingSource)_courseLookUpEdit.Properties.DataSource);
            // Must follow InitializeComponent, which sets Date to null. The write-out date filter
            // therefore starts as today.
            _writeOutInterval.Date = DateTime.Today;
        }

        /// <summary>
        /// Keys are the strings registered in the constructor, such as "budget" or "drugs". Reading
        /// an unregistered key through the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, BindingSource> BindingList
        {
            get { return _bindingList; }
        }

        /// <summary>
        /// With the constructor's default index of 1, a fresh panel reports
        /// CustomReportGrouping.None.
        /// </summary>
        public CustomReportGrouping VisualGrouping
        {
            get 
            {
                // Only index 0 means drug grouping. Index 1, and -1 when nothing is selected, both
                // give No.
                var answer = _radioGroupGrouping.SelectedIndex;
                if (answer == 0)
                    return CustomReportGrouping.Drug;

                return CustomReportGrouping.None;
            }
        }

        public List<CustomReportGrouping> Grouping
        {
            get 
            {
                List<CustomReportGrouping> answer = new List<CustomReportGrouping>();
                // Gives the checked columns in the order they now stand in the list. An empty list
                // means no columns were chosen.
                foreach (MyListBoxItem item in _fieldsListBox.Items)
                {
                    // Items in the Indeterminate state are left out, because only Checked counts.
                    // Example: with only hcuItem and drugItem checked and the list not reordered,
                    // the result is [HCU, Drug].
                    if (item.CheckState == CheckState.Checked)
                        answer.Add(item.CustomReportGrouping);
                }
                return answer;
            }
        }

        /// <summary>
        /// Walks _totalsListBox the same way Grouping walks the columns, but reads ReportTotal.
        /// With all three items checked and unmoved, the result is [PrescriptionCount, DrugCount,
        /// DrugSumPrice].
        /// </summary>
        public List<CustomReportTotals> TotalFields
        {
            get 
            {
                List<CustomReportTotals> answer = new List<CustomReportTotals>();
                foreach (MyListBoxItem item in _totalsListBox.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        answer.Add(item.ReportTotal);
                }
                return answer;
            }
        }

        public Dictionary<CustomReportFilters, object> Filters
        {
            get 
            { 
                // A filter with no value gets no key at all, so the report builder can treat a
                // missing key as "no restriction". Each key is added at most once, since Add would
                // throw on a repeat.
                var answer = new Dictionary<CustomReportFilters, object>();

                // Each multi-selector goes through ConvertToIdList first, so an empty selection
                // becomes null and AddFilterValue skips it.
                AddFilterValue(answer, CustomReportFilters.HcuList, ConvertToIdList(_hcuControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.PharmacyList, ConvertToIdList(_pharmasyControl.SelectedList));
                // A lookup's EditValue holds the ValueMember "Id" of the chosen row, or null after
                // its Delete button clears it.
                AddFilterValue(answer, CustomReportFilters.Budget, _budgetLookUpEdit.EditValue);
                AddFilterValue(answer, CustomReportFilters.MnnList, ConvertToIdList(_mnnControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.TrnList, ConvertToIdList(_trnControl.SelectedList));
                // When the selected items are DrugView objects, ConvertToIdList maps them to
                // GroupId values rather than Identifier.
                AddFilterValue(answer, CustomReportFilters.DrugGroupList, ConvertToIdList(_drugControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.State, _stateLookUpEdit.EditValue);
                AddFilterValue(answer, CustomReportFilters.BenefitCategoryList, ConvertToIdList(_benefitCategoryControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.DoctorList, ConvertToIdList(_doctorControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.DiseaseList, ConvertToIdList(_diseaseControl.SelectedList));
                AddFilterValue(answer, CustomReportFilters.ExpirationDate, _expDateLookUpEdit.EditValue);
                AddFilterValue(answer, CustomReportFilters.Course, _courseLookUpEdit.EditValue);
                // The patient filter is added only when a patient is picked, and only the Id is
                // passed.
                if(_personControl.Patient != null)
                {
                    answer.Add(CustomReportFilters.Patient, _personControl.Patient.Id);
                }
                if (checkEdit2.Checked)
                {
                    // These two flags pass the editor's EditValue. The flags further down pass a
                    // literal true.
                    answer.Add(CustomReportFilters.SevenNosology, checkEdit2.EditValue);
                }
                if (_addressHelpCheckEdit.Checked)
                {
                    answer.Add(CustomReportFilters.AddressHelp, _addressHelpCheckEdit.EditValue);
                }
                // For a range, both bounds are sent. For a single date, only the Begin key is set
                // and End stays absent.
                if (_writeOutInterval.IsInterval)
                {
                    // Add is called directly, so both keys are present whenever IsInterval is
                    // true, even if a bound is null.
                    answer.Add(CustomReportFilters.WriteOutStartDate, _writeOutInterval.Interval[0]);
                    answer.Add(CustomReportFilters.WriteOutEndDate, _writeOutInterval.Interval[1]);
                }
                else if (_writeOutInterval.Date != null)
                {
                    // On a fresh panel the constructor has set Date to today, so this adds
                    // WriteOutStartDate = today and no end key.
                    AddFilterValue(answer, CustomReportFilters.WriteOutStartDate, _writeOutInterval.Date);
                }

                // The release date starts with Date null and the constructor leaves it that way,
                // so a fresh panel adds no release keys.
                if (_releasePrDateInterval.IsInterval)
                {
                    answer.Add(CustomReportFilters.ReleaseStartDate, _releasePrDateInterval.Interval[0]);
                    answer.Add(CustomReportFilters.ReleaseEndDate, _releasePrDateInterval.Interval[1]);
                }
                else if(_releasePrDateInterval.Date!=null)
                {
                    AddFilterValue(answer, CustomReportFilters.ReleaseStartDate, _releasePrDateInterval.Date);
                }
                // Each of these four flags is present only when its box is checked. An unchecked
                // box adds no key; it never adds false.
                if (_noGoodsCheckEdit.Checked)
                    answer.Add(CustomReportFilters.NoGoods, true);

                if (_isEssentialCheckEdit.Checked)
                    answer.Add(CustomReportFilters.EssentialDrug, true);

                if (_regBenefitsWithFedPrCheckEdit.Checked)
                    answer.Add(CustomReportFilters.RegionalBenefitsWithFedPrescriptions, true);
                
                if (_fedBenefitsWithRegPrCheckEdit.Checked)
                    answer.Add(CustomReportFilters.FederalBenefitsWithRegPrescriptions, true);

                return answer;
            }
        }

        /// <summary>
        /// Returns null for a null or empty selection, so AddFilterValue drops the filter. The type
        /// of the first item decides the mapping for the whole list: DrugView items give GroupId,
        /// and all others are cast to Entity and give Identifier.
        /// </summary>
        private List<object> ConvertToIdList(IList list)
        {
            if (list == null || list.Count == 0)
                return null;

            var answer = new List<object>();

            // Example: two DrugView items, both with GroupId 5, yield [5, 5]. Nothing here removes
            // duplicates.
            if (list[0] is DrugView)
                foreach (DrugView item in list)
                    answer.Add(item.GroupId);
            else
                foreach (Entity item in list)
                    answer.Add(item.Identifier);

            return answer;
        }

        /// <summary>
        /// Any IList counts as a list, so both the List&lt;object&gt; from ConvertToIdList and an
        /// empty array are skipped. A non-list value, such as a lookup Id, is added as it is.
        /// </summary>
        private void AddFilterValue(
            Dictionary<CustomReportFilters, object> filters,
            CustomReportFilters key,
            object value)
        {
            // Skips null values and empty lists, so a cleared selector adds no filter.
            if (value != null &&
                !((value is IList) && ((IList)value).Count == 0))
                filters.Add(key, value);
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the ButtonClick event of the budget, state,
        /// expiration-date and course lookups.
        /// </summary>
        private void LookUpEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Delete button, added second after Combo in each lookup's Buttons.
            // Clearing EditValue to null removes that lookup's filter.
            if (e.Button.Index == 1)
                ((LookUpEdit)sender).EditValue = null;
        }

        /// <summary>
        /// The child controls in Controls are disposed by base.Dispose. Only the components
        /// container needs explicit disposal here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control, fills both list boxes and the radio group, and attaches the
        /// lookup Delete handler. The item order added to _fieldsListBox and _totalsListBox is the
        /// starting order that Grouping and TotalFields report. Its defaults, such as a null
        /// write-out Date, are what the constructor then overrides.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Label releaseDateLabel;
            Label writeOutDateLabel;
            MyListBoxItem prescriptionCountItem = new MyListBoxItem();
            MyListBoxItem goodsCountItem = new MyListBoxItem();
            MyListBoxItem sumItem = new MyListBoxItem();
            MyListBoxItem pharmasyItem = new MyListBoxItem();
            MyListBoxItem hcuItem = new MyListBoxItem();
            MyListBoxItem doctorItem = new MyListBoxItem();
            MyListBoxItem personnelNumberItem = new MyListBoxItem();
            MyListBoxItem patientItem = new MyListBoxItem();
            MyListBoxItem snilsItem = new MyListBoxItem();
            MyListBoxItem policyItem = new MyListBoxItem();
            MyListBoxItem categoryCodeItem = new MyListBoxItem();
            MyListBoxItem categoryItem = new MyListBoxItem();
            MyListBoxItem diseaseCodeItem = new MyListBoxItem();
            MyListBoxItem diseaseItem = new MyListBoxItem();
            MyListBoxItem birthDateItem = new MyListBoxItem();
            MyListBoxItem prescriptionItem = new MyListBoxItem();
            MyListBoxItem writeOutDateItem = new MyListBoxItem();
            MyListBoxItem releaseDateItem = new MyListBoxItem();
            MyListBoxItem mnnItem = new MyListBoxItem();
            MyListBoxItem trnItem = new MyListBoxItem();
            MyListBoxItem drugItem = new MyListBoxItem();
            MyListBoxItem manufacturerItem = new MyListBoxItem();
            MyListBoxItem supplierItem = new MyListBoxItem();
            MyListBoxItem stateItem = new MyListBoxItem();
            MyListBoxItem expDateItem = new MyListBoxItem();
            MyListBoxItem courseItem = new MyListBoxItem();
            MyListBoxItem addressHelpItem = new MyListBoxItem();
            labelControl1 = new LabelControl();
            labelControl4 = new LabelControl();
            label9 = new Label();
            _budgetLookUpEdit = new LookUpEdit();
            labelControl5 = new LabelControl();
            labelControl6 = new LabelControl();
            labelControl7 = new LabelControl();
            label2 = new Label();
            label3 = new Label();
            _radioGroupGrouping = new RadioGroup();
            label4 = new Label();
            groupBox2 = new GroupBox();
            labelControl8 = new LabelControl();
            labelControl9 = new LabelControl();
            labelControl10 = new LabelControl();
            labelControl11 = new LabelControl();
            labelControl12 = new LabelControl();
            checkEdit1 = new CheckEdit();
            checkEdit2 = new CheckEdit();
            _stateLookUpEdit = new LookUpEdit();
            _noGoodsCheckEdit = new CheckEdit();
            _isEssentialCheckEdit = new CheckEdit();
            _regBenefitsWithFedPrCheckEdit = new CheckEdit();
            _fedBenefitsWithRegPrCheckEdit = new CheckEdit();
            label1 = new Label();
            _expDateLookUpEdit = new LookUpEdit();
            labelControl2 = new LabelControl();
            _personControl = new PatientControl();
            _writeOutInterval = new IntervalDateTime();
            _releasePrDateInterval = new IntervalDateTime();
            _totalsListBox = new OrderedCheckedListBox();
            _fieldsListBox = new OrderedCheckedListBox();
            _drugControl = new MultiSelectorControl();
            _trnControl = new MultiSelectorControl();
            _benefitCategoryControl = new MultiSelectorControl();
            _diseaseControl = new MultiSelectorControl();
            _doctorControl = new MultiSelectorControl();
            _pharmasyControl = new MultiSelectorControl();
            _mnnControl = new MultiSelectorControl();
            _hcuControl = new MultiSelectorControl();
            labelControl3 = new LabelControl();
            _courseLookUpEdit = new LookUpEdit();
            _addressHelpCheckEdit = new CheckEdit();
            releaseDateLabel = new Label();
            writeOutDateLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(_budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_radioGroupGrouping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_stateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_noGoodsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_isEssentialCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_regBenefitsWithFedPrCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_fedBenefitsWithRegPrCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_expDateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_courseLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_addressHelpCheckEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // releaseDateLabel
            // 
            releaseDateLabel.AutoSize = true;
            releaseDateLabel.Location = new Point(9, 217);
            releaseDateLabel.Name = "releaseDateLabel";
            releaseDateLabel.Size = new Size(76, 13);
            releaseDateLabel.TabIndex = 70;
            releaseDateLabel.Text = "Дата отпуска";
            // 
            // writeOutDateLabel
            // 
            writeOutDateLabel.AutoSize = true;
            writeOutDateLabel.Location = new Point(5, 191);
            writeOutDateLabel.Name = "writeOutDateLabel";
            writeOutDateLabel.Size = new Size(80, 13);
            writeOutDateLabel.TabIndex = 69;
            writeOutDateLabel.Text = "Дата выписки";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new Point(45, 34);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(37, 13);
            labelControl1.TabIndex = 54;
            labelControl1.Text = "Аптека";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new Point(61, 8);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(21, 13);
            labelControl4.TabIndex = 54;
            labelControl4.Text = "ЛПУ";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(41, 60);
            label9.Name = "label9";
            label9.Size = new Size(47, 13);
            label9.TabIndex = 61;
            label9.Text = "Бюджет";
            // 
            // _budgetLookUpEdit
            // 
            _budgetLookUpEdit.Location = new Point(88, 57);
            _budgetLookUpEdit.Name = "_budgetLookUpEdit";
            _budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            _budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _budgetLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            _budgetLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            _budgetLookUpEdit.Properties.DisplayMember = "Value";
            _budgetLookUpEdit.Properties.DropDownRows = 2;
            _budgetLookUpEdit.Properties.HeaderClickMode = HeaderClickMode.AutoSearch;
            _budgetLookUpEdit.Properties.NullText = "";
            _budgetLookUpEdit.Properties.ShowFooter = false;
            _budgetLookUpEdit.Properties.ShowHeader = false;
            _budgetLookUpEdit.Properties.ValueMember = "Id";
            _budgetLookUpEdit.Size = new Size(292, 20);
            _budgetLookUpEdit.TabIndex = 2;
            _budgetLookUpEdit.ButtonClick += new ButtonPressedEventHandler(LookUpEdit_ButtonClick);
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Location = new Point(434, 11);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(22, 13);
            labelControl5.TabIndex = 54;
            labelControl5.Text = "МНН";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Location = new Point(437, 37);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new Size(19, 13);
            labelControl6.TabIndex = 54;
            labelControl6.Text = "ТРН";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new Point(442, 63);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(14, 13);
            labelControl7.TabIndex = 54;
            labelControl7.Text = "ЛС";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(11, 302);
            label2.Name = "label2";
            label2.Size = new Size(50, 13);
            label2.TabIndex = 61;
            label2.Text = "Колонки";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(224, 302);
            label3.Name = "label3";
            label3.Size = new Size(37, 13);
            label3.TabIndex = 61;
            label3.Text = "Итоги";
            // 
            // _radioGroupGrouping
            // 
            _radioGroupGrouping.Location = new Point(451, 327);
            _radioGroupGrouping.Name = "_radioGroupGrouping";
            _radioGroupGrouping.Properties.Appearance.BackColor = Color.Transparent;
            _radioGroupGrouping.Properties.Appearance.ForeColor = Color.Black;
            _radioGroupGrouping.Properties.Appearance.Options.UseBackColor = true;
            _radioGroupGrouping.Properties.Appearance.Options.UseForeColor = true;
            _radioGroupGrouping.Properties.BorderStyle = BorderStyles.NoBorder;
            _radioGroupGrouping.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, "Лекарственные средства"),
                new RadioGroupItem(null, "Без группировки (группировка вручную)")});
            _radioGroupGrouping.Size = new Size(246, 52);
            _radioGroupGrouping.TabIndex = 23;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(449, 310);
            label4.Name = "label4";
            label4.Size = new Size(72, 13);
            label4.TabIndex = 64;
            label4.Text = "Группировка";
            // 
            // groupBox2
            // 
            groupBox2.Location = new Point(444, 310);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(259, 121);
            groupBox2.TabIndex = 18;
            groupBox2.TabStop = false;
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Location = new Point(58, 86);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new Size(24, 13);
            labelControl8.TabIndex = 54;
            labelControl8.Text = "Врач";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Location = new Point(39, 164);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(43, 13);
            labelControl9.TabIndex = 54;
            labelControl9.Text = "Пациент";
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Location = new Point(61, 112);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new Size(21, 13);
            labelControl10.TabIndex = 54;
            labelControl10.Text = "МКБ";
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl11.Appearance.Options.UseFont = true;
            labelControl11.Location = new Point(28, 138);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new Size(54, 13);
            labelControl11.TabIndex = 54;
            labelControl11.Text = "Категория";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Location = new Point(420, 89);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new Size(36, 13);
            labelControl12.TabIndex = 54;
            labelControl12.Text = "Статус";
            // 
            // checkEdit1
            // 
            checkEdit1.Enabled = false;
            checkEdit1.Location = new Point(460, 164);
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = "Отпущено иногородним";
            checkEdit1.Size = new Size(147, 19);
            checkEdit1.TabIndex = 15;
            // 
            // checkEdit2
            // 
            checkEdit2.Location = new Point(460, 189);
            checkEdit2.Name = "checkEdit2";
            checkEdit2.Properties.Caption = "7 нозологий";
            checkEdit2.Size = new Size(147, 19);
            checkEdit2.TabIndex = 16;
            // 
            // _stateLookUpEdit
            // 
            _stateLookUpEdit.Location = new Point(462, 86);
            _stateLookUpEdit.Name = "_stateLookUpEdit";
            _stateLookUpEdit.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            _stateLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _stateLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            _stateLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            _stateLookUpEdit.Properties.DisplayMember = "Value";
            _stateLookUpEdit.Properties.DropDownRows = 5;
            _stateLookUpEdit.Properties.HeaderClickMode = HeaderClickMode.AutoSearch;
            _stateLookUpEdit.Properties.NullText = "";
            _stateLookUpEdit.Properties.ShowFooter = false;
            _stateLookUpEdit.Properties.ShowHeader = false;
            _stateLookUpEdit.Properties.ValueMember = "Id";
            _stateLookUpEdit.Size = new Size(292, 20);
            _stateLookUpEdit.TabIndex = 12;
            _stateLookUpEdit.ButtonClick += new ButtonPressedEventHandler(LookUpEdit_ButtonClick);
            // 
            // _noGoodsCheckEdit
            // 
            _noGoodsCheckEdit.Location = new Point(460, 214);
            _noGoodsCheckEdit.Name = "_noGoodsCheckEdit";
            _noGoodsCheckEdit.Properties.Caption = "Без списания";
            _noGoodsCheckEdit.Size = new Size(147, 19);
            _noGoodsCheckEdit.TabIndex = 17;
            // 
            // _isEssentialCheckEdit
            // 
            _isEssentialCheckEdit.Location = new Point(460, 237);
            _isEssentialCheckEdit.Name = "_isEssentialCheckEdit";
            _isEssentialCheckEdit.Properties.Caption = "ЖВНЛС";
            _isEssentialCheckEdit.Size = new Size(75, 19);
            _isEssentialCheckEdit.TabIndex = 18;
            // 
            // _addressHelpCheckEdit
            // 
            _addressHelpCheckEdit.Location = new Point(460, 260);
            _addressHelpCheckEdit.Name = "_addressHelpCheckEdit";
            _addressHelpCheckEdit.Properties.Caption = "Адресная помощь";
            _addressHelpCheckEdit.Size = new Size(175, 19);
            _addressHelpCheckEdit.TabIndex = 74;
            // 
            // _regBenefitsWithFedPrCheckEdit
            // 
            _regBenefitsWithFedPrCheckEdit.Location = new Point(10, 245);
            _regBenefitsWithFedPrCheckEdit.Name = "_regBenefitsWithFedPrCheckEdit";
            _regBenefitsWithFedPrCheckEdit.Properties.Caption = "Областные льготники, получившие ЛС по федеральным льготам";
            _regBenefitsWithFedPrCheckEdit.Size = new Size(365, 19);
            _regBenefitsWithFedPrCheckEdit.TabIndex = 19;
            // 
            // _fedBenefitsWithRegPrCheckEdit
            // 
            _fedBenefitsWithRegPrCheckEdit.Location = new Point(10, 270);
            _fedBenefitsWithRegPrCheckEdit.Name = "_fedBenefitsWithRegPrCheckEdit";
            _fedBenefitsWithRegPrCheckEdit.Properties.Caption = "Федеральные льготники, получившие ЛС по областным льготам";
            _fedBenefitsWithRegPrCheckEdit.Size = new Size(365, 19);
            _fedBenefitsWithRegPrCheckEdit.TabIndex = 20;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label1.ForeColor = Color.Red;
            label1.Location = new Point(11, 451);
            label1.Name = "label1";
            label1.Size = new Size(390, 16);
            label1.TabIndex = 71;
            label1.Text = "Внимание! Данные актуальны на предыдущий день.";
            // 
            // _expDateLookUpEdit
            // 
            _expDateLookUpEdit.Location = new Point(462, 112);
            _expDateLookUpEdit.Name = "_expDateLookUpEdit";
            _expDateLookUpEdit.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            _expDateLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _expDateLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            _expDateLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Description", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            _expDateLookUpEdit.Properties.DisplayMember = "Description";
            _expDateLookUpEdit.Properties.DropDownRows = 5;
            _expDateLookUpEdit.Properties.HeaderClickMode = HeaderClickMode.AutoSearch;
            _expDateLookUpEdit.Properties.NullText = "";
            _expDateLookUpEdit.Properties.ShowFooter = false;
            _expDateLookUpEdit.Properties.ShowHeader = false;
            _expDateLookUpEdit.Properties.ValueMember = "Id";
            _expDateLookUpEdit.Size = new Size(292, 20);
            _expDateLookUpEdit.TabIndex = 13;
            _expDateLookUpEdit.ButtonClick += new ButtonPressedEventHandler(LookUpEdit_ButtonClick);
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new Point(388, 115);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(68, 13);
            labelControl2.TabIndex = 73;
            labelControl2.Text = "Срок действ.";
            // 
            // _personControl
            // 
            _personControl.Employee = null;
            _personControl.IsPatient = true;
            _personControl.Location = new Point(88, 161);
            _personControl.HcuId = null;
            _personControl.Name = "_personControl";
            _personControl.Patient = null;
            _personControl.ReadOnly = false;
            _personControl.Size = new Size(292, 22);
            _personControl.TabIndex = 6;
            // 
            // _writeOutInterval
            // 
            _writeOutInterval.Date = null;
            _writeOutInterval.EndDate = null;
            _writeOutInterval.FixedState = false;
            _writeOutInterval.IsInterval = false;
            _writeOutInterval.Location = new Point(85, 188);
            _writeOutInterval.Name = "_writeOutInterval";
            _writeOutInterval.Size = new Size(293, 26);
            _writeOutInterval.TabIndex = 7;
            _writeOutInterval.Tag = "\"Дата выписки\"";
            // 
            // _releasePrDateInterval
            // 
            _releasePrDateInterval.Date = null;
            _releasePrDateInterval.EndDate = null;
            _releasePrDateInterval.FixedState = false;
            _releasePrDateInterval.IsInterval = false;
            _releasePrDateInterval.Location = new Point(85, 213);
            _releasePrDateInterval.Name = "_releasePrDateInterval";
            _releasePrDateInterval.Size = new Size(293, 26);
            _releasePrDateInterval.TabIndex = 8;
            _releasePrDateInterval.Tag = "\"Дата отпуска\"";
            // 
            // _totalsListBox
            // 
            prescriptionCountItem.CheckState = CheckState.Unchecked;
            prescriptionCountItem.CustomReportGrouping = CustomReportGrouping.None;
            prescriptionCountItem.ReportTotal = CustomReportTotals.PrescriptionCount;
            prescriptionCountItem.Value = "Кол-во рецептов";
            goodsCountItem.CheckState = CheckState.Unchecked;
            goodsCountItem.CustomReportGrouping = CustomReportGrouping.None;
            goodsCountItem.ReportTotal = CustomReportTotals.DrugCount;
            goodsCountItem.Value = "Кол-во товара";
            sumItem.CheckState = CheckState.Unchecked;
            sumItem.CustomReportGrouping = CustomReportGrouping.None;
            sumItem.ReportTotal = CustomReportTotals.DrugSumPrice;
            sumItem.Value = "Сумма";
            _totalsListBox.Items.Add(prescriptionCountItem);
            _totalsListBox.Items.Add(goodsCountItem);
            _totalsListBox.Items.Add(sumItem);
            _totalsListBox.Location = new Point(227, 318);
            _totalsListBox.Name = "_totalsListBox";
            _totalsListBox.Size = new Size(190, 120);
            _totalsListBox.TabIndex = 22;
            // 
            // _fieldsListBox
            // 
            pharmasyItem.CheckState = CheckState.Unchecked;
            pharmasyItem.CustomReportGrouping = CustomReportGrouping.Pharmasy;
            pharmasyItem.ReportTotal = CustomReportTotals.None;
            pharmasyItem.Value = "Аптека";
            hcuItem.CheckState = CheckState.Unchecked;
            hcuItem.CustomReportGrouping = CustomReportGrouping.HCU;
            hcuItem.ReportTotal = CustomReportTotals.None;
            hcuItem.Value = "ЛПУ";
            doctorItem.CheckState = CheckState.Unchecked;
            doctorItem.CustomReportGrouping = CustomReportGrouping.Doctor;
            doctorItem.ReportTotal = CustomReportTotals.None;
            doctorItem.Value = "Врач";
            personnelNumberItem.CheckState = CheckState.Unchecked;
            personnelNumberItem.CustomReportGrouping = CustomReportGrouping.EmployeeNo;
            personnelNumberItem.ReportTotal = CustomReportTotals.None;
            personnelNumberItem.Value = "Табельный номер";
            patientItem.CheckState = CheckState.Unchecked;
            patientItem.CustomReportGrouping = CustomReportGrouping.Patient;
            patientItem.ReportTotal = CustomReportTotals.None;
            patientItem.Value = "Больной";
            snilsItem.CheckState = CheckState.Unchecked;
            snilsItem.CustomReportGrouping = CustomReportGrouping.Snils;
            snilsItem.ReportTotal = CustomReportTotals.None;
            snilsItem.Value = "Снилс";
            policyItem.CheckState = CheckState.Unchecked;
            policyItem.CustomReportGrouping = CustomReportGrouping.InsurancePolicy;
            policyItem.ReportTotal = CustomReportTotals.None;
            policyItem.Value = "Полис";
            categoryCodeItem.CheckState = CheckState.Unchecked;
            categoryCodeItem.CustomReportGrouping = CustomReportGrouping.BenefitCategoryCode;
            categoryCodeItem.ReportTotal = CustomReportTotals.None;
            categoryCodeItem.Value = "Код категории";
            categoryItem.CheckState = CheckState.Unchecked;
            categoryItem.CustomReportGrouping = CustomReportGrouping.BenefitCategory;
            categoryItem.ReportTotal = CustomReportTotals.None;
            categoryItem.Value = "Категория";
            diseaseCodeItem.CheckState = CheckState.Unchecked;
            diseaseCodeItem.CustomReportGrouping = CustomReportGrouping.DiseaseCode;
            diseaseCodeItem.ReportTotal = CustomReportTotals.None;
            diseaseCodeItem.Value = "Код МКБ";
            diseaseItem.CheckState = CheckState.Unchecked;
            diseaseItem.CustomReportGrouping = CustomReportGrouping.DiseaseName;
            diseaseItem.ReportTotal = CustomReportTotals.None;
            diseaseItem.Value = "МКБ";
            birthDateItem.CheckState = CheckState.Unchecked;
            birthDateItem.CustomReportGrouping = CustomReportGrouping.BirthDate;
            birthDateItem.ReportTotal = CustomReportTotals.None;
            birthDateItem.Value = "Дата рождения";
            prescriptionItem.CheckState = CheckState.Unchecked;
            prescriptionItem.CustomReportGrouping = CustomReportGrouping.Prescription;
            prescriptionItem.ReportTotal = CustomReportTotals.None;
            prescriptionItem.Value = "Рецепт";
            writeOutDateItem.CheckState = CheckState.Unchecked;
            writeOutDateItem.CustomReportGrouping = CustomReportGrouping.WriteOutDate;
            writeOutDateItem.ReportTotal = CustomReportTotals.None;
            writeOutDateItem.Value = "Дата выписки";
            releaseDateItem.CheckState = CheckState.Unchecked;
            releaseDateItem.CustomReportGrouping = CustomReportGrouping.ReleaseDate;
            releaseDateItem.ReportTotal = CustomReportTotals.None;
            releaseDateItem.Value = "Дата отпуска";
            mnnItem.CheckState = CheckState.Unchecked;
            mnnItem.CustomReportGrouping = CustomReportGrouping.DrugMnn;
            mnnItem.ReportTotal = CustomReportTotals.None;
            mnnItem.Value = "МНН";
            trnItem.CheckState = CheckState.Unchecked;
            trnItem.CustomReportGrouping = CustomReportGrouping.DrugTrn;
            trnItem.ReportTotal = CustomReportTotals.None;
            trnItem.Value = "ТРН";
            drugItem.CheckState = CheckState.Unchecked;
            drugItem.CustomReportGrouping = CustomReportGrouping.Drug;
            drugItem.ReportTotal = CustomReportTotals.None;
            drugItem.Value = "Товар";
            manufacturerItem.CheckState = CheckState.Unchecked;
            manufacturerItem.CustomReportGrouping = CustomReportGrouping.Producer;
            manufacturerItem.ReportTotal = CustomReportTotals.None;
            manufacturerItem.Value = "Производитель";
            supplierItem.CheckState = CheckState.Unchecked;
            supplierItem.CustomReportGrouping = CustomReportGrouping.Contractor;
            supplierItem.ReportTotal = CustomReportTotals.None;
            supplierItem.Value = "Поставщик";
            stateItem.CheckState = CheckState.Unchecked;
            stateItem.CustomReportGrouping = CustomReportGrouping.State;
            stateItem.ReportTotal = CustomReportTotals.None;
            stateItem.Value = "Статус";
            expDateItem.CheckState = CheckState.Unchecked;
            expDateItem.CustomReportGrouping = CustomReportGrouping.ExpDate;
            expDateItem.ReportTotal = CustomReportTotals.None;
            expDateItem.Value = "Срок действия";
            courseItem.CheckState = CheckState.Unchecked;
            courseItem.CustomReportGrouping = CustomReportGrouping.Course;
            courseItem.ReportTotal = CustomReportTotals.None;
            courseItem.Value = "Курс лечения";
            addressHelpItem.CheckState = CheckState.Unchecked;
            addressHelpItem.CustomReportGrouping = CustomReportGrouping.AddressHelp;
            addressHelpItem.ReportTotal = CustomReportTotals.None;
            addressHelpItem.Value = "Адресная помошь";
            _fieldsListBox.Items.Add(pharmasyItem);
            _fieldsListBox.Items.Add(hcuItem);
            _fieldsListBox.Items.Add(doctorItem);
            _fieldsListBox.Items.Add(personnelNumberItem);
            _fieldsListBox.Items.Add(patientItem);
            _fieldsListBox.Items.Add(snilsItem);
            _fieldsListBox.Items.Add(policyItem);
            _fieldsListBox.Items.Add(categoryCodeItem);
            _fieldsListBox.Items.Add(categoryItem);
            _fieldsListBox.Items.Add(diseaseCodeItem);
            _fieldsListBox.Items.Add(diseaseItem);
            _fieldsListBox.Items.Add(birthDateItem);
            _fieldsListBox.Items.Add(prescriptionItem);
            _fieldsListBox.Items.Add(writeOutDateItem);
            _fieldsListBox.Items.Add(releaseDateItem);
            _fieldsListBox.Items.Add(mnnItem);
            _fieldsListBox.Items.Add(trnItem);
            _fieldsListBox.Items.Add(drugItem);
            _fieldsListBox.Items.Add(manufacturerItem);
            _fieldsListBox.Items.Add(supplierItem);
            _fieldsListBox.Items.Add(stateItem);
            _fieldsListBox.Items.Add(expDateItem);
            _fieldsListBox.Items.Add(courseItem);
            _fieldsListBox.Items.Add(addressHelpItem);
            _fieldsListBox.Location = new Point(14, 318);
            _fieldsListBox.Name = "_fieldsListBox";
            _fieldsListBox.Size = new Size(190, 120);
            _fieldsListBox.TabIndex = 21;
            // 
            // _drugControl
            // 
            _drugControl.Location = new Point(462, 60);
            _drugControl.Name = "_drugControl";
            _drugControl.Size = new Size(292, 20);
            _drugControl.TabIndex = 11;
            _drugControl.ValueFieldName = "Name";
            // 
            // _trnControl
            // 
            _trnControl.Location = new Point(462, 34);
            _trnControl.Name = "_trnControl";
            _trnControl.Size = new Size(292, 20);
            _trnControl.TabIndex = 10;
            _trnControl.ValueFieldName = "Name";
            // 
            // _benefitCategoryControl
            // 
            _benefitCategoryControl.Location = new Point(88, 135);
            _benefitCategoryControl.Name = "_benefitCategoryControl";
            _benefitCategoryControl.Size = new Size(292, 20);
            _benefitCategoryControl.TabIndex = 5;
            _benefitCategoryControl.ValueFieldName = "CodeAndName";
            // 
            // _diseaseControl
            // 
            _diseaseControl.Location = new Point(88, 109);
            _diseaseControl.Name = "_diseaseControl";
            _diseaseControl.Size = new Size(292, 20);
            _diseaseControl.TabIndex = 4;
            _diseaseControl.ValueFieldName = "CodePlusName";
            // 
            // _doctorControl
            // 
            _doctorControl.Location = new Point(88, 83);
            _doctorControl.Name = "_doctorControl";
            _doctorControl.Size = new Size(292, 20);
            _doctorControl.TabIndex = 3;
            _doctorControl.ValueFieldName = "PersonFio";
            // 
            // _pharmasyControl
            // 
            _pharmasyControl.Location = new Point(88, 31);
            _pharmasyControl.Name = "_pharmasyControl";
            _pharmasyControl.Size = new Size(292, 20);
            _pharmasyControl.TabIndex = 1;
            _pharmasyControl.ValueFieldName = "FullName";
            // 
            // _mnnControl
            // 
            _mnnControl.Location = new Point(462, 8);
            _mnnControl.Name = "_mnnControl";
            _mnnControl.Size = new Size(292, 20);
            _mnnControl.TabIndex = 9;
            _mnnControl.ValueFieldName = "Name";
            // 
            // _hcuControl
            // 
            _hcuControl.Location = new Point(88, 5);
            _hcuControl.Name = "_hcuControl";
            _hcuControl.Size = new Size(292, 20);
            _hcuControl.TabIndex = 0;
            _hcuControl.ValueFieldName = "FullName";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new Point(388, 141);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(69, 13);
            labelControl3.TabIndex = 73;
            labelControl3.Text = "Курс лечения";
            // 
            // _courseLookUpEdit
            // 
            _courseLookUpEdit.Location = new Point(462, 138);
            _courseLookUpEdit.Name = "_courseLookUpEdit";
            _courseLookUpEdit.Properties.AppearanceReadOnly.BackColor = Color.WhiteSmoke;
            _courseLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            _courseLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            _courseLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Value", "Курс лечения", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            _courseLookUpEdit.Properties.DisplayMember = "Value";
            _courseLookUpEdit.Properties.DropDownRows = 5;
            _courseLookUpEdit.Properties.HeaderClickMode = HeaderClickMode.AutoSearch;
            _courseLookUpEdit.Properties.NullText = "";
            _courseLookUpEdit.Properties.ShowFooter = false;
            _courseLookUpEdit.Properties.ShowHeader = false;
            _courseLookUpEdit.Properties.ValueMember = "Id";
            _courseLookUpEdit.Size = new Size(292, 20);
            _courseLookUpEdit.TabIndex = 14;
            _courseLookUpEdit.ButtonClick += new ButtonPressedEventHandler(LookUpEdit_ButtonClick);
            // 
            // PrescriptionParametersPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_addressHelpCheckEdit);
            Controls.Add(_courseLookUpEdit);
            Controls.Add(labelControl3);
            Controls.Add(_expDateLookUpEdit);
            Controls.Add(labelControl2);
            Controls.Add(label1);
            Controls.Add(_fedBenefitsWithRegPrCheckEdit);
            Controls.Add(_regBenefitsWithFedPrCheckEdit);
            Controls.Add(_isEssentialCheckEdit);
            Controls.Add(_personControl);
            Controls.Add(_noGoodsCheckEdit);
            Controls.Add(checkEdit2);
            Controls.Add(checkEdit1);
            Controls.Add(_writeOutInterval);
            Controls.Add(_releasePrDateInterval);
            Controls.Add(releaseDateLabel);
            Controls.Add(writeOutDateLabel);
            Controls.Add(_radioGroupGrouping);
            Controls.Add(label4);
            Controls.Add(groupBox2);
            Controls.Add(_totalsListBox);
            Controls.Add(_fieldsListBox);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label9);
            Controls.Add(_drugControl);
            Controls.Add(_stateLookUpEdit);
            Controls.Add(_budgetLookUpEdit);
            Controls.Add(_trnControl);
            Controls.Add(_benefitCategoryControl);
            Controls.Add(labelControl12);
            Controls.Add(_diseaseControl);
            Controls.Add(labelControl7);
            Controls.Add(_doctorControl);
            Controls.Add(labelControl11);
            Controls.Add(_pharmasyControl);
            Controls.Add(labelControl9);
            Controls.Add(_mnnControl);
            Controls.Add(labelControl4);
            Controls.Add(labelControl10);
            Controls.Add(labelControl6);
            Controls.Add(labelControl8);
            Controls.Add(_hcuControl);
            Controls.Add(labelControl5);
            Controls.Add(labelControl1);
            Name = "PrescriptionParametersPanel";
            Size = new Size(758, 475);
            ((System.ComponentModel.ISupportInitialize)(_budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_radioGroupGrouping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_stateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_noGoodsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_isEssentialCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_regBenefitsWithFedPrCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_fedBenefitsWithRegPrCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_expDateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_courseLookUpEdit.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
