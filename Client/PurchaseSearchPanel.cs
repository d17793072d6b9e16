/*
 * Gathers purchase search criteria (year, quarter and budget source) and hands them to SearchBegin
 * subscribers. A click on the search button creates SearchEventArgs, and CreateConditions fills
 * its condition and returns a message for each missing input, which is then copied into the args.
 * Enter in the year editor or a radio button clicks the same button. Year and Quarter read the
 * same editors directly, throwing BusinessLogicException when they are empty.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrintingLinks;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.ConstRefs;

using Client.Controls;
using Comparison = GALBERIX.DorroDex.Entities.Directories.Framework.Comparison;
using GALBERIX.ValidationErrors;

namespace Client
{
    public partial class PurchaseSearchPanel : UserControl,
	IEntitySearch
    {
	public PurchaseSearchPanel()
	{
	    InitializeComponent();
	    // The mask shows only the year, but EditValue stays a DateTime, which Year and
	    // CreateConditions cast back.
	    textEdit1.EditValue = DateTime.Today;
	    // Replaces the design-time type with the quarter list, so the chosen item's Id becomes the
	    // lookup's EditValue.
	    _periodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;
	}

	/// <summary>
	/// An empty year or quarter only adds a message and leaves its equality condition out, so
	/// callers must check the returned results before trusting condition.
	/// </summary>
	private ValidationResults CreateConditions(LogicalOperation condition)
	{
	    ValidationResults results = new ValidationResults();
	    if (textEdit1.EditValue != null && textEdit1.EditValue.ToString() != "") {
		condition.Conditions.Add(new Condition("_year", Comparison.Equal,
						       ((DateTime)textEdit1.EditValue).Year));
	    } else {
		results.AddResult(new ValidationResult("Необходимо указать год поставок.",
						       null, null, null, null));
	    }
	    if (_periodLookUpEdit.EditValue != null) {
		condition.Conditions.Add(new Condition("_quarter", Comparison.Equal,
						       _periodLookUpEdit.EditValue));
	    } else {
		results.AddResult(new ValidationResult("Необходимо указать квартал поставок.",
						       null, null, null, null));
	    }
	    // When the third radio button is checked, neither branch runs and no budget condition is
	    // added, so both budgets match.
	    if (_localFinSourceRadioButton.Checked) {
		condition.Conditions.Add(new Condition("_budget", Comparison.Equal,
						       GALBERIX.DorroDex.Entities.Prescriptions.Budget.Regional));
	    } else if (_fedFinSourceRadioButton.Checked) {
		condition.Conditions.Add(new Condition("_budget", Comparison.Equal,
						       GALBERIX.DorroDex.Entities.Prescriptions.Budget.Federal));
	    }
	    return results;
	}

	public Int32 Year
	{
	    get
	    {
		if (textEdit1.EditValue == null || textEdit1.EditValue.ToString() == "") {
		    throw new BusinessLogicException("Необходимо указать в параметрах журнала год поставки");
		}
		return ((DateTime)textEdit1.EditValue).Year;
	    }
	}

	public Byte Quarter
	{
	    get
	    {
		if (_periodLookUpEdit.EditValue == null) {
		    throw new BusinessLogicException("Необходимо указать в параметрах журнала квартал поставки");
		}
		// The cast assumes the quarter Ids are boxed Byte values; any other type throws
		// InvalidCastException.
		return (Byte)_periodLookUpEdit.EditValue;
	    }
	}

	private void _searchButton_Click(object sender, EventArgs e)
	{
	    if (_searchBegin != null) {
		SearchEventArgs args = new SearchEventArgs();
		ValidationResults results = CreateConditions(args.Condition);
		if (!results.IsValid) {
		    args.ValidationResults.AddAllResults(results);
		}
		// The event is raised even when validation failed, so handlers must check
		// args.ValidationResults themselves.
		_searchBegin(args);
	    }
	}

	#region IEntitySearch Members

	private SearchEventHandler _searchBegin;
	public event SearchEventHandler SearchBegin
	{
	    // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls cannot
	    // lose a handler.
	    [MethodImpl(MethodImplOptions.Synchronized)]
	    add
	    {
		_searchBegin += value;
	    }
	    [MethodImpl(MethodImplOptions.Synchronized)]
	    remove
	    {
		_searchBegin -= value;
	    }
	}

	public void PrintHeader(CompositeLink CompositeLink)
	{

	}

	#endregion

	private void textEdit1_KeyUp(object sender, KeyEventArgs e)
	{
	    if (e.KeyCode == Keys.Return) {
		_searchButton.PerformClick();
	    }
	}

	private void comboBoxEdit1_KeyUp(object sender, KeyEventArgs e)
	{
	    if (e.KeyCode == Keys.Return) {
		_searchButton.PerformClick();
	    }
	}

	#region

	private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
	{
	    if (e.KeyCode == Keys.Return) {
		_searchButton.PerformClick();
	    }
	}

	private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
	{
	    if (e.KeyCode == Keys.Return) {
		_searchButton.PerformClick();
	    }
	}

	private void radioButton1_KeyUp(object sender, KeyEventArgs e)
	{
	    if (e.KeyCode == Keys.Return) {
		_searchButton.PerformClick();
	    }
	}

	#endregion
    }
}
