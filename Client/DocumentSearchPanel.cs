/*
 * A document search panel that turns the filled-in fields into a search condition, reports it
 * through SearchBegin, and can print those fields as a report header. The constructor loads the
 * budget list and sets its default from the user's permissions. A click on the search button, or
 * Enter in most editors, calls CreateConditions to fill the event's LogicalOperation and gather
 * validation errors; SearchBegin is raised either way. The document type selection also controls
 * whether the invoice number field is enabled and used.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using Client.Controls;
using GALBERIX.ValidationErrors;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    public partial class DocumentSearchPanel : UserControl,IEntitySearch
    {
        /// <summary>
        /// Subscribers get the search conditions together with any validation errors and must check
        /// those errors themselves, because the event is raised even when validation fails.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        public DocumentSearchPanel()
        {
            InitializeComponent();
            // The designer sets only the item type of this binding source; the actual budget list
            // is assigned here at runtime.
            _budgetBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.FinSource;
            // For users with ManageProviderData the budget filter is disabled and cleared, so
            // CreateConditions adds no budget condition for them; everyone else starts with budget
            // 1 selected.
            if (GALBERIX.DorroDex.Entities.User.Instance.Actions.Contains(ActionCode.ManageProviderData))
            {
                _budgetLookUpEdit.Enabled = false;
                _budgetLookUpEdit.EditValue = null;
            } else
                _budgetLookUpEdit.EditValue = (byte)1;
        }

        /// <summary>
        /// This property is write-only; reading the selection back goes through DocType.
        /// </summary>
        public byte DoctypesId
        {
            set { _docTypeLookUpEdit.EditValue = value; }
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                SearchEventArgs args = new SearchEventArgs();

                // Validation errors are added to the args, but the search event is still raised
                // below, so the handler decides what to do with an invalid search.
                ValidationResults validationResults = CreateConditions(args.Condition);
                if (!validationResults.IsValid)
                {
                    args.ValidationResults.AddAllResults(validationResults);
                }

                SearchBegin(args);
            }
        }

        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults validationResults = new ValidationResults();
            // The document type condition is always added, even when nothing is selected and
            // EditValue is null.
            condition.Conditions.Add(new Condition("docType", Comparison.Equal,_docTypeLookUpEdit.EditValue));
            try
            {
                // The start date must be strictly earlier than the end date: if both are the same
                // day, no date condition is added and an error is recorded. Both bounds are
                // inclusive.
                if (_writeOutInterval.IsInterval)
                {
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_createdDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0]));
                        condition.Conditions.Add(new Condition("_createdDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1]));
                    }
                    else
                    {
                        validationResults.AddResult(new ValidationResult("\"Дата документа\": Конечная дата интервала меньше или равна начальной", null, null, null,
                            null));
                    }

                }
                else if (_writeOutInterval.Date != null)
                    condition.Conditions.Add(new Condition("_createdDate", Comparison.Equal, _writeOutInterval.Date.Value));
            }
            catch (GALBERIX.ValidationErrors.BusinessLogicException ex)
            {
                // Reading the interval or date can throw a BusinessLogicException; its errors are
                // merged in and the remaining fields are still processed.
                validationResults.AddAllResults(ex.ValidationResults);
            }

            if (!string.IsNullOrEmpty(_documentNumberTextEdit.Text))
            {
                condition.Conditions.Add(new Condition("_documentNumber", Comparison.Equal, _documentNumberTextEdit.Text));
            }

            // EditValue must hold a boxed byte for this cast to work; a value of 0 counts as no
            // budget, just like null.
            if (_budgetLookUpEdit.EditValue != null && ((byte)_budgetLookUpEdit.EditValue) != 0)
            {
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));
            }

            // The invoice number is used only while the field is enabled, which happens when
            // document type 0 is selected. The text is sent with "%" appended, so "12" becomes
            // "12%".
            if (!string.IsNullOrEmpty(_facturaNumberTextEdit.Text) && _facturaNumberTextEdit.Enabled)
            {
                condition.Conditions.Add(new Condition("_inputDocumentNumber", Comparison.Equal, _facturaNumberTextEdit.Text+"%"));
            }

            return validationResults;
        }

        /// <summary>
        /// Adds two header links to the composite link: a large title naming the document type,
        /// then four smaller lines showing the document number, type, date criterion and a padding
        /// line.
        /// </summary>
        public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
        {
            Client.Controls.PrintingLinks.WrappedStringListHeaderLink headerLink =
                new Client.Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 14));
            headerLink.List = new string[2];
            headerLink.List[0] = "Журнал документов (" + _docTypeLookUpEdit.Text + ")";
            headerLink.List[1] = " ";
            headerLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(headerLink);
            Client.Controls.PrintingLinks.WrappedStringListHeaderLink headerLink2 =
                new Client.Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 10));
            headerLink2.List = new string[4];
            headerLink2.List[0] = "Номер документа: " + _documentNumberTextEdit.Text;
            headerLink2.List[1] = "Вид документа: " + _docTypeLookUpEdit.Text;
            if (_writeOutInterval.IsInterval)
            {
                headerLink2.List[2] = "Диапазон дат создания" +
                                     " с " + _writeOutInterval.Interval[0].ToShortDateString() +
                                     " по " + _writeOutInterval.Interval[1].ToShortDateString();
            }
            else if (!_writeOutInterval.IsInterval && _writeOutInterval.Date != null)
            {
                headerLink2.List[2] = "Дата создания: " + _writeOutInterval.Date.Value.ToShortDateString();
            }
            else
                headerLink2.List[2] = " ";
            headerLink2.List[3] = " " + _documentNumberTextEdit.Text;

            headerLink2.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(headerLink2);

        }
        public byte DocType
        {
            // Unboxing fails when no document type is selected (null) or when the value is not a
            // byte.
            get { return (byte)_docTypeLookUpEdit.EditValue; }
        }

        public BindingSource DocumentTypeBindingSource
        {
            get { return _documentTypeBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        private void _documentNumberTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same search path as clicking the button, including validation and
            // raising the event.
            if (e.KeyCode == Keys.Enter)
                _searchButton.PerformClick();
        }

        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                _searchButton.PerformClick();

        }

        private void _budgetLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                _searchButton.PerformClick();

        }

        private void _docTypeLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                _searchButton.PerformClick();

        }

        private void _docTypeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Only a byte value of 0 enables the invoice number field; null, DBNull or a value of
            // another type disables it.
            if (_docTypeLookUpEdit.EditValue != null && _docTypeLookUpEdit.EditValue != DBNull.Value && _docTypeLookUpEdit.EditValue is byte)
            {
                _facturaNumberTextEdit.Enabled = (byte)_docTypeLookUpEdit.EditValue == 0;
            }
            else
            {
                _facturaNumberTextEdit.Enabled = false;
            }
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Если нажата кнопка очистки
            if(e.Button==_hcuLookUpEdit.Properties.Buttons[1])
            {
                _hcuLookUpEdit.EditValue = null;
            }
        }
    }
}
