/*
 * Builds search criteria for the prescription journal from the panel's inputs and hands them to
 * subscribers of SearchBegin. Clicking Find, or pressing Enter in any input, runs
 * CreateConditions. It appends filters to the event's root LogicalOperation and collects
 * validation messages alongside. The organization filter depends on _orgType, which the lookup's
 * value-change handler and its all-HCU button set, so the lookup must be loaded through
 * OrganizationViewBindingSource before a selection can drive it. PrintHeader reads the same inputs
 * to describe the active filter on a printed report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class PrescriptionHcuSearchPanel : UserControl, Controls.IEntitySearch
    {
        #region Constructors...

        /// <summary>
        /// Starts with the write-out date set to the current moment; for users of an HCU
        /// organization, the patient picker is scoped to that organization's id.
        /// </summary>
        public PrescriptionHcuSearchPanel()
        {
            InitializeComponent();

            _writeOutInterval.Date = DateTime.Now;

            if (User.Instance.OrganizationTypeId == OrganizationType.Hcu)
            {
                _patientControl.HcuId = User.Instance.OrganizationId;
            }
        }

        #endregion

        #region Events...

        public event Controls.SearchEventHandler SearchBegin;

        /// <summary>
        /// Does nothing when no handler is attached. Validation messages are copied into the event
        /// args, but the event is still raised with whatever conditions were built, so handlers
        /// decide whether to run the query.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                Controls.SearchEventArgs args = new Controls.SearchEventArgs();

                ValidationResults results = CreateConditions(args.Condition);

                if (results != null && !results.IsValid)
                {
                    args.ValidationResults.AddAllResults(results);
                }

                SearchBegin(args);
            }
        }

        #endregion

        #region Private methods...

        /// <summary>
        /// Appends conditions to the given operation and returns the messages found along the way;
        /// an empty result means the input was accepted. Early returns leave any conditions already
        /// added in place.
        /// </summary>
        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults results = new ValidationResults();

            // Whitespace-only fields add no condition.
            if (!string.IsNullOrEmpty(_seriesTextBox.Text.Trim()))
            {
                condition.Conditions.Add(
                new Condition("_prescriptionSeries", Comparison.Equal, _seriesTextBox.Text));
            }

            if (!string.IsNullOrEmpty(_numberTextBox.Text.Trim()))
            {
                condition.Conditions.Add(
                    new Condition("_prescriptionNumber", Comparison.Equal, _numberTextBox.Text));
            }

            try
            {
                // An interval needs its start strictly before its end: the 1st to the 5th adds
                // write-out date >= 1st and <= 5th, both truncated to the date. Equal or reversed
                // bounds add a message and no date filter. Reading the control may throw
                // BusinessLogicException, whose messages are merged below.
                if (_writeOutInterval.IsInterval)
                {
                    if ((_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1]))
                    {
                        condition.Conditions.Add(
                            new Condition("_writeOutDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0].Date));
                        condition.Conditions.Add(
                            new Condition("_writeOutDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1].Date));
                    }
                    else
                    {
                        results.AddResult(
                            new ValidationResult("\"Дата выписки\": Конечная дата интервала меньше или равна начальной", null, null, null, null));
                    }
                }
                else if (_writeOutInterval.Date.HasValue)
                {
                    // A single date is compared as the control holds it, without truncation to the
                    // start of the day.
                    condition.Conditions.Add(
                        new Condition("_writeOutDate", Comparison.Equal, _writeOutInterval.Date.Value));
                }
            }
            catch (BusinessLogicException ex)
            {
                results.AddAllResults(ex.ValidationResults);
            }

            // Filters by patient only when a patient with an id has been picked.
            if (_patientControl.Patient != null && _patientControl.Patient.Id != null)
            {
                condition.Conditions.Add(
                    new Condition("_patientId", Comparison.Equal, _patientControl.Patient.Id));
            }
            
            // The third radio button adds no condition, so both budgets match.
            if (_localFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(
                    new Condition("_financeSource", Comparison.Equal, Budget.Regional));
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(
                    new Condition("_financeSource", Comparison.Equal, Budget.Federal));
            }

            // _orgType starts as Guid.Empty, so until the lookup sets it, neither branch runs and
            // no organization filter is applied.
            if (_orgType == OrganizationType.Hcu)
            {
                // After the all-HCU button, the value is null and the type is HCU, so nothing is
                // added and every HCU matches.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    condition.Conditions.Add(
                        new Condition("_hcuId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                }
            }
            else if (_orgType == OrganizationType.Pharmacy)
            {
                // A pharmacy matches its own prescriptions, plus prescriptions with no pharmacy
                // that were written by HCUs associated with it.
                if (_hcuLookUpEdit.EditValue != null)
                {
                    List<HcuPharmacyAssociation> hcuPharmacyAssociationList;
                    try
                    {
                        // Any failure while loading associations becomes a single retry message
                        // and ends condition building.
                        hcuPharmacyAssociationList = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance,
                        new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));
                    }
                    catch
                    {
                        results.AddResult(new ValidationResult(@"Произошла ошибка при получении данных. Попробуйте повторить поиск.", null, null, null, null));
                        return results;
                    }

                    // With no associated HCU the IN list would be empty, so the search is refused
                    // with a message instead.
                    if (hcuPharmacyAssociationList.Count == 0)
                    {
                        results.AddResult(
                            new ValidationResult("Данная аптека не привязана ни к одному ЛПУ, поэтому невозможно отобразить список выписанных рецептов.", null, null, null, null));
                        return results;
                    }
                    
                    List<Guid> hcuList = new List<Guid>();
                    //заполним список ЛПУ, привязанных к аптеке
                    foreach (HcuPharmacyAssociation hcuPharmacyAssociation in hcuPharmacyAssociationList)
                    {
                        hcuList.Add(hcuPharmacyAssociation.HcuId.Value);
                    }
                    //добавим фильтр по аптеке и привязанным к ней ЛПУ: рецепты аптеки или рецепты привязанных ЛПУ без аптеки
                    LogicalOperation lOp1 = new LogicalOperation(LogicalOperationType.Or);
                    // Resulting shape: pharmacyId = selected OR (pharmacyId is null AND hcuId IN
                    // associated ids).
                    condition.Conditions.Add(lOp1);
                    lOp1.Conditions.Add(
                        new Condition("_pharmacyId", Comparison.Equal, _hcuLookUpEdit.EditValue));

                    LogicalOperation lOp2 = new LogicalOperation(LogicalOperationType.And);
                    lOp1.Conditions.Add(lOp2);
                    lOp2.Conditions.Add(
                        new Condition("_pharmacyId", Comparison.Equal, null));
                    lOp2.Conditions.Add(
                        new Condition("_hcuId", Comparison.In, hcuList));
                }
                else
                {
                    // Reached when the type is still pharmacy but the value was cleared, since
                    // EditValueChanged ignores null; the search is refused until a pharmacy is
                    // chosen.
                    results.AddResult(new ValidationResult("Необходимо выбрать аптеку.", null, null, null, null));
                    return results;
                }
            }
            else
            {
                return results;
            }

            return results;
        }

        #endregion

        #region IEntitySearch Members

        /// <summary>
        /// Adds two header blocks to the composite link: a 14 pt title and blank spacer, then five
        /// 10 pt lines describing the current filter. Each link builds its document on the
        /// composite's printing system before being appended, and the blocks print in the order
        /// added.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
            #region...
            Controls.PrintingLinks.WrappedStringListHeaderLink item1 =
                new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14f));
            item1.List = new string[2];
            item1.List[0] = "Журнал выписанных рецептов по аптеке";
            item1.List[1] = " ";
            ((DevExpress.XtraPrinting.Link)item1).CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(item1);
            #endregion

            Controls.PrintingLinks.WrappedStringListHeaderLink item2 =
                new Controls.PrintingLinks.WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10f));
            item2.List = new string[5];
            // Uses the lookup's displayed text; when it is empty, the line is a blank placeholder,
            // keeping the list at five entries.
            item2.List[0] = this.HcuLookUpEdit.Text.Length > 0 ?
                                "ЛПУ: " + this.HcuLookUpEdit.Text :
                                " ";
            item2.List[1] = "Дата выписки: " + _writeOutInterval.IntervalString;
            item2.List[2] = "Источник финансирования: ";
            // Mirrors the finance-source choice used by CreateConditions; the final branch covers
            // the third radio button.
            if (_localFinSourceRadioButton.Checked)
            {
                item2.List[2] += "региональный.";
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                item2.List[2] += "федеральный.";
            }
            else
            {
                item2.List[2] += "региональный и федеральный.";
            }
            item2.List[3] = _patientControl.Patient != null ?
                                "Пациент: " + _patientControl.Patient.PersonFio :
                                "Пациент [не указан]";
            item2.List[4] = " ";
            ((DevExpress.XtraPrinting.Link)item2).CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(item2);
        }
        #endregion

        /// <summary>
        /// Type id of the organization chosen in the lookup; Guid.Empty until the user selects one
        /// or presses the all-HCU button.
        /// </summary>
        private Guid _orgType = Guid.Empty;

        /// <summary>
        /// Exposed so the host can load the organizations the lookup lists; EditValueChanged
        /// expects that list to be a List&lt;OrganizationView&gt;.
        /// </summary>
        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Index 1 is the second button added in the designer, the glyph beside the combo
            // arrow. Clearing EditValue first raises EditValueChanged, which ignores null, so the
            // type set afterwards stays HCU and the search covers all HCUs.
            if (e.Button.Index == 1)
            {
                this._hcuLookUpEdit.EditValue = null;
                this._hcuLookUpEdit.Properties.NullText = "по всем ЛПУ";
                this._orgType = OrganizationType.Hcu;
            }
        }

        private void _hcuLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Finds the selected id among the bound organizations and records its type; a null
            // value, or an id not in the list, leaves the previous type in place.
            if (this._hcuLookUpEdit.EditValue != null)
            {
                List<OrganizationView> hcuList = this._organizationViewBindingSource.List as List<OrganizationView>;
                foreach (OrganizationView orgView in hcuList)
                {
                    if ((Guid)this._hcuLookUpEdit.EditValue == orgView.Id)
                    {
                        this._orgType = orgView.OrganizationTypeId;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Enter in this and each following input runs the same search as clicking Find.
        /// </summary>
        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _seriesTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _numberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _patientControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }

        private void radioButton1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.simpleButton1.PerformClick();
            }
        }
    }
}
