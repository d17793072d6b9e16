/*
 * A search panel collects prescription filters and raises SearchBegin with a condition tree for
 * the subscriber to run. The Find button, or Enter in any input, calls searchButton_Click, which
 * asks CreateConditions to append one filter per filled field to the event's LogicalOperation and
 * to gather input errors instead of throwing. The organization lookup sets the shared _orgType
 * field through its two handlers, and CreateConditions reads that field to pick the organization
 * filter. PrintHeader renders the current filter values as a print header. The owner must fill
 * OrganizationViewBindingSource with a List<OrganizationView>, because EditValueChanged casts the
 * list to that type.
 */
using System;
using Client.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.ValidationErrors;
using DevExpress.XtraPrintingLinks;

namespace Client
{
    /// <summary>
    /// Компонет с полями для расширенного поиска.
    /// </summary>
    public partial class PrescriptionSearchPanel : UserControl, Controls.IEntitySearch
    {


        /// <summary>
        /// Создает компонет с полями для расширенного поиска рецептов.
        /// </summary>
        public PrescriptionSearchPanel()
        {
            InitializeComponent();

            // Default dates depend on the logged-in user's organization type: clinics and other
            // types get today as the write-out date, and pharmacies get today as the release date.
            if (User.Instance.OrganizationTypeId == OrganizationType.Hcu)
            {
                _writeOutInterval.Date = DateTime.Now;
                // The patient picker receives the user's own organization id as its HcuId.
                _patientControl.HcuId = User.Instance.OrganizationId;
            }
            else if (User.Instance.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                _releasePrDateInterval.Date = DateTime.Now;
            }
            else
            {
                _writeOutInterval.Date = DateTime.Now;
            }

            
        }

        /// <summary>
        /// Backing delegate for SearchBegin; the add and remove accessors only combine into it, and
        /// searchButton_Click invokes it directly.
        /// </summary>
        private SearchEventHandler searchBeginHandler;
        public event SearchEventHandler SearchBegin
        {
            add
            {
                searchBeginHandler += value;
            }
            remove
            {
                searchBeginHandler -= value;
            }
        }
        private void searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is built or validated.
            if (this.searchBeginHandler != null)
            {
                SearchEventArgs args = new SearchEventArgs();
                // CreateConditions writes into args.Condition in place and returns errors
                // separately, so filters added before an error stay in the condition.
                ValidationResults validationResults = this.CreateConditions(args.Condition);
                if (validationResults != null && !validationResults.IsValid)
                {
                    args.ValidationResults.AddAllResults(validationResults);
                }
                // Raised even when validation failed, so subscribers must check
                // args.ValidationResults before running the query.
                this.searchBeginHandler(args);
            }
        }

        
        /// <summary>
        /// Appends filters to condition and returns a ValidationResults that is never null; an
        /// empty result means all filled fields were accepted.
        /// </summary>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults results = new ValidationResults();

            // Whitespace-only text counts as empty, and "  A1 " filters on "A1".
            if (!String.IsNullOrEmpty(_seriesTextBox.Text.Trim()))
            {
                condition.Conditions.Add(new Condition("_prescriptionSeries", Comparison.Equal, _seriesTextBox.Text.Trim()));
            }

            if (!String.IsNullOrEmpty(_numberTextBox.Text.Trim()))
            {
                condition.Conditions.Add(new Condition("_prescriptionNumber", Comparison.Equal, _numberTextBox.Text.Trim()));
            }

            try
            {
                // Interval mode needs a start strictly earlier than the end, so equal dates are
                // rejected. Both bounds are cut to their date part at midnight: 01.03 10:00 to
                // 05.03 09:00 gives _releaseDate >= 01.03 00:00 and <= 05.03 00:00.
                if (_releasePrDateInterval.IsInterval)
                {
                    if (_releasePrDateInterval.Interval[0] < _releasePrDateInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, _releasePrDateInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, _releasePrDateInterval.Interval[1].Date));
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Дата отпуска\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                {
                    // In single-date mode an empty control adds no filter, and a filled one
                    // matches on the date part only.
                    if (_releasePrDateInterval.Date != null)
                        condition.Conditions.Add(new Condition("_releaseDate", Comparison.Equal, _releasePrDateInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex)
            {
                // A BusinessLogicException from the control is turned into validation results, and
                // processing goes on, so problems in every date field are reported together.
                results.AddAllResults(ex.ValidationResults);
            }

            try
            {
                // Same pattern as the release date, applied to _writeOutDate.
                if (_writeOutInterval.IsInterval)
                {
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                {
                    if (_writeOutInterval.Date != null)
                        condition.Conditions.Add(new Condition("_writeOutDate", Comparison.Equal, _writeOutInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex)
            {
                results.AddAllResults(ex.ValidationResults);
            }

            try
            {
                // Same pattern again; the session control filters on _releaseInputDate.
                if (_sessionInterval.IsInterval)
                {
                    if (_sessionInterval.Interval[0] < _sessionInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.GreaterOrEqual, _sessionInterval.Interval[0].Date));
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.LessOrEqual, _sessionInterval.Interval[1].Date));
                    }
                    else
                    {
                        results.AddResult(new ValidationResult("\"Смена\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else
                {
                    if (_sessionInterval.Date != null)
                        condition.Conditions.Add(new Condition("_releaseInputDate", Comparison.Equal, _sessionInterval.Date.Value.Date));
                }
            }
            catch (BusinessLogicException ex)
            {
                results.AddAllResults(ex.ValidationResults);
            }

            if (_patientControl.Patient != null)
            {
                // A chosen patient without an Id adds no filter.
                if (_patientControl.Patient.Id != null)
                {
                    condition.Conditions.Add(new Condition("_patientId", Comparison.Equal, _patientControl.Patient.Id));
                }
            }

            // When the third, "both" button is checked, neither branch runs and both finance
            // sources match.
            if (_localFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Regional));
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, Budget.Federal));
            }

            if (_orgType == OrganizationType.Hcu)
            {
                // A null value comes from the "all" button, so no clinic filter is added.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                }
            }
            else if (_orgType == OrganizationType.Pharmacy)
            {
                // Here the lookup holds a pharmacy id, and its clinic associations widen the
                // filter.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    List<HcuPharmacyAssociation> bindings;
                    try
                    {
                        // Loads, through the client proxy, every association whose _pharmacyId is
                        // the selected pharmacy.
                        bindings = Directory<HcuPharmacyAssociation>.Get(GALBERIX.DorroDex.ClientProxy.Proxy.Instance, new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                    }
                    catch
                    {
                        // Any failure of the lookup becomes a retry message and ends the method,
                        // skipping the remaining filters.
                        results.AddResult(new ValidationResult("Произошла ошибка при получении данных. Попробуйте повторить поиск.", null, null, null, null));
                        return results;
                    }

                    // Example: pharmacy P linked to clinics H1 and H2 yields _pharmacyId = P OR
                    // (_pharmacyId is null AND _hcuId in {H1, H2}).
                    if (bindings.Count > 0)
                    {
                        List<Guid> hcuIds = new List<Guid>();
                        foreach (HcuPharmacyAssociation binding in bindings)
                        {
                            // Each association's HcuId is unwrapped with .Value into the list for
                            // the In comparison.
                            hcuIds.Add(binding.HcuId.Value);
                        }
                        LogicalOperation op = new LogicalOperation(LogicalOperationType.Or);
                        condition.Conditions.Add(op);
                        op.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                        LogicalOperation op2 = new LogicalOperation(LogicalOperationType.And);
                        op.Conditions.Add(op2);
                        op2.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, null));
                        op2.Conditions.Add(new Condition("_hcuId", Comparison.In, hcuIds));
                    }
                    else
                    {
                        // With no associations only prescriptions carrying this pharmacy id match.
                        condition.Conditions.Add(new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                    }
                }
                else
                {
                    // _orgType is left as Pharmacy when the editor is cleared, so a pharmacy
                    // search with no selection is rejected here.
                    results.AddResult(new ValidationResult("Необходимо выбрать организацию.", null, null, null, null));
                    return results;
                }
            }
            else 
            {
                // No organization filter is added, so the search runs with the filters added so
                // far. This happens while
                // _orgType is still Guid.Empty or the selected organization is neither a clinic
                // nor a pharmacy.
                return results;
            }

            // Reached after the clinic branch or a completed pharmacy branch.
            return results;

        }

        /// <summary>
        /// Печатает информацию в заголовок таблицы.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
            // The first header link holds the title and a blank spacer line in 14-point Arial.
            Controls.PrintingLinks.WrappedStringListHeaderLink firstLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14f));
            firstLink.List = new string[2];
            firstLink.List[0] = "Журнал рецептов";
            firstLink.List[1] = " ";
            // Each link is rendered into the composite link's printing system before it is added,
            // and the order of the Add calls sets the order on the page.
            firstLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(firstLink);

            Controls.PrintingLinks.WrappedStringListHeaderLink secondLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10f));

            secondLink.List = new string[5];
            // An empty selection prints a blank line, so the block keeps its five lines.
            secondLink.List[0] = HcuLookUpEdit.Text.Length > 0 ? "ЛПУ: " + HcuLookUpEdit.Text : " ";
            // Only the write-out date interval is printed; the release date and session filters do
            // not appear in the header.
            secondLink.List[1] = "Дата выписки: " + _writeOutInterval.IntervalString;
            secondLink.List[2] = "Источник финансирования: ";
            // Follows the same radio-button order as CreateConditions, with the "both" case as the
            // fallback.
            if (_localFinSourceRadioButton.Checked)
            {
                secondLink.List[2] += "региональный.";
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                secondLink.List[2] += "федеральный.";
            }
            else 
            {
                secondLink.List[2] += "региональный и федеральный.";
            }
            // Shows the patient's PersonFio, or a "not specified" line when no patient is chosen.
            secondLink.List[3] = _patientControl.Patient != null ? "Пациент: " + _patientControl.Patient.PersonFio : "Пациент [не указан]";
            secondLink.List[4] = " ";
            secondLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(secondLink);
        }

        /// <summary>
        /// Exposed so the owner can supply the organizations; the list must be a
        /// List&lt;OrganizationView&gt;, which EditValueChanged casts to.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get
            {
                return _organizationViewBindingSource;
            }
        }

        /// <summary>
        /// Exposed so the owner can read or preset the selected organization; PrintHeader prints
        /// its Text.
        /// </summary>
        public LookUpEdit HcuLookUpEdit
        {
            get
            {
                return _hcuLookUpEdit;
            }
        }

        /// <summary>
        /// Type of the chosen organization, which selects the organization filter in
        /// CreateConditions; it stays Guid.Empty, which adds no organization filter, until the user
        /// selects an organization or presses the "all" button.
        /// </summary>
        Guid _orgType = Guid.Empty;

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the glyph button added second in the designer; index 0 is the dropdown
            // button.
            if (e.Button.Index == 1)
            {
                _hcuLookUpEdit.EditValue = null;
                // The null text is shown while no organization is selected, telling the user the
                // search covers all clinics.
                _hcuLookUpEdit.Properties.NullText = "по всем ЛПУ";
                // Setting the type to Hcu makes CreateConditions take the clinic branch, which
                // adds no filter for a null value.
                _orgType = OrganizationType.Hcu;
            }
        }

        private void _hcuLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_hcuLookUpEdit.EditValue != null)
            {
                // Linear search by Id; if no entry matches, _orgType keeps its earlier value.
                List<OrganizationView> list = (List<OrganizationView>)_organizationViewBindingSource.List;
                foreach (OrganizationView i in list)
                {
                    if ((Guid)_hcuLookUpEdit.EditValue == i.Id)
                    {
                        // A pharmacy selection switches CreateConditions to the association
                        // lookup, and a clinic selection to the direct _hcuId filter.
                        _orgType = i.OrganizationTypeId;
                        break;
                    }
                }
            }
        }

        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in any input runs the search through the button's click, so every path goes
            // through searchButton_Click.
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _seriesTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _numberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _releasePrDateInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Same Enter shortcut for the session date control.
        /// </summary>
        private void _sessionInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Same Enter shortcut for the patient picker.
        /// </summary>
        private void _patientControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        /// <summary>
        /// Enter on the "both" option also searches; that option adds no finance filter.
        /// </summary>
        private void radioButton1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

    }
}
