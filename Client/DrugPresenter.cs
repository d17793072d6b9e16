/*
 * Edits one drug directory record. Setting the view subscribes to its save and name-request events
 * and starts a background load. That load fetches the drug and eight lookup lists into one ordered
 * list, and on completion binds each to the view by index. Saving can rebuild the name from the
 * view, stores the drug, refreshes the bindings and marks it saved. It then clears the drug view
 * cache, raises AddFinish or UpdateFinish and closes the view.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.ValidationErrors;

#endregion

namespace Client
{
  internal class DrugPresenter : Presenter<IDrugView>
  {
    /// <summary>
    /// Editable wrapper around the drug being edited; it stays null until the background load
    /// completes.
    /// </summary>
    private EditableObject<DrugDirectory> _editableObject;
    public event EventHandler AddFinish;
    public event EventHandler UpdateFinish;

    /// <summary>
    /// The caption depends only on whether loading has produced the editable copy, not on whether
    /// the drug has an Id.
    /// </summary>
    protected override string GetCaption()
    {
      if (_editableObject == null)
      {
        return "Новое ЛС";
      }
      else
      {
        return "ЛС";
      }
    }

    protected override void OnViewSet()
    {
      base.OnViewSet();

      TypedView.Saving += TypedView_Saving;
      TypedView.GetDrugNameEvent += TypedView_GetDrugNameEvent;
      TypedView.ShowProgress = true;
      // The entity may be a DrugDirectory or a DrugView; LoadEntityBck_DoWork resolves either
      // form.
      RunAsyncLoad(Entity);
    }

    /// <summary>
    /// Replaces the typed name with the one the view composes, then refreshes the bindings so the
    /// name field shows it.
    /// </summary>
    private void TypedView_GetDrugNameEvent(object sender, EventArgs e)
    {
      _editableObject.Current.Name = TypedView.GetDrugName();
      TypedView.BindingData.ResetBindings(true);
    }

    /// <summary>
    /// The order of items added to dataList is the contract with LoadEntityBck_RunWorkerCompleted,
    /// which reads them back by index 0 to 8.
    /// </summary>
    protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
    {
      var dataList = new List<object>();

      // If the argument is neither type, null is stored at index 0.
      DrugDirectory drugDirectory = null;
      if (e.Argument is DrugDirectory)
      {
        drugDirectory = (DrugDirectory)e.Argument;
      }
      else if (e.Argument is DrugView)
      {
        drugDirectory = (DrugDirectory)((DrugView)e.Argument).GetExtendEntity();
      }
      dataList.Add(drugDirectory);

      // Drug names are limited to entries that are neither deleted nor flagged _isMnn.
      var condition = new LogicalOperation(LogicalOperationType.And);
      condition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
      condition.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));

      List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance, condition);

      dataList.Add(drugNames);

      List<PackingName> packingNames = Directory<PackingName>.Get(Proxy.Instance,
        new Condition("_deleted", Comparison.Equal, false));
      dataList.Add(packingNames);

      List<PharmacologicalGroup> pharmacologicalGroups = Directory<PharmacologicalGroup>.Get(Proxy.Instance,
        new Condition("_deleted", Comparison.Equal, false));
      dataList.Add(pharmacologicalGroups);

      List<DosageForm> dosageForms = Directory<DosageForm>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
      dataList.Add(dosageForms);

      List<MeasureUnit> measureUnits = Directory<MeasureUnit>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
      dataList.Add(measureUnits);

      // Countries are loaded without a filter, deleted ones included.
      List<Country> countries = Directory<Country>.Get(Proxy.Instance, null);
      dataList.Add(countries);

      // Organizations are filtered only by the producer type, not by the deleted flag.
      List<OrganizationView> organizationViews = Directory<OrganizationView>.Get(Proxy.Instance,
        new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));

      dataList.Add(organizationViews);

      List<PharmacologicalGroup665> pharmGroup665s = Directory<PharmacologicalGroup665>.Get(Proxy.Instance,
        new Condition("_deleted", Comparison.Equal, false));

      dataList.Add(pharmGroup665s);

      e.Result = dataList;
    }

    /// <summary>
    /// On a load error the exception is reported and nothing is bound, so the progress display
    /// stays on.
    /// </summary>
    protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        OnException(e.Error);
        return;
      }
      // Index 0 holds the drug; indexes 1 to 8 below follow the order they were added in DoWork.
      _editableObject = new EditableObject<DrugDirectory>(((List<object>)e.Result)[0] as DrugDirectory);
      Entity = _editableObject.Current;

      TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[1];
      TypedView.PackingNameBindingSource.DataSource = ((List<object>)e.Result)[2];
      TypedView.PharmacologicalGroupBindingSource.DataSource = ((List<object>)e.Result)[3];
      TypedView.DosageFormBindingSource.DataSource = ((List<object>)e.Result)[4];
      TypedView.MeasureUnitBindingSource.DataSource = ((List<object>)e.Result)[5];
      TypedView.CountryBindingSource.DataSource = ((List<object>)e.Result)[6];
      TypedView.OrganizationViewBindingSource.DataSource = ((List<object>)e.Result)[7];
      TypedView.PharmGroup665BindingSource.DataSource = ((List<object>)e.Result)[8];

      TypedView.ByteRefBindingSource.DataSource = ConstDirectory.Inst.ByteDrugTypeSource;


      // A drug without an Id is new, so it gets a blank code and packing name 1 before it is
      // bound.
      if (_editableObject.Current.Id == null)
      {
        _editableObject.Current.Code = " ";
        _editableObject.Current.PackingNameId = 1;
      }

      TypedView.BindingData.DataSource = _editableObject.Current;
      // Saved is assigned after the data source is set, so an existing drug starts unmodified and
      // a new one does not.
      _editableObject.Current.Saved = _editableObject.Current.Id.HasValue;

      TypedView.ShowProgress = false;
    }

    private void TypedView_Saving(object sender, EventArgs e)
    {
      TryToSaveEntity();
    }

    protected override void TryToSaveEntity()
    {
      try
      {
        // When the typed name differs from the composed one, the user chooses whether to replace
        // it; No keeps the typed name.
        if (_editableObject.Current.Name != TypedView.GetDrugName())
        {
          DialogResult dr = MessageBox.Show("Введенное название ЛС отличается от того, которое можно получить автоматически. Составить название автоматически?", "Сохранение ЛС", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (dr == DialogResult.Yes)
          {
            _editableObject.Current.Name = TypedView.GetDrugName();
          }
        }

        // Read before Save so it reflects whether the drug was new when saving began.
        bool isAdd = (_editableObject.Current.Id == null);

        _editableObject.Current.Save();

        _editableObject.EndEdit();
        // Под Mono привязка, показывая значения полей, записывает их обратно в ЛС (сеттеры снимают
        // Saved), поэтому поля обновляются до того, как ЛС помечается сохраненным.
        TypedView.BindingData.ResetBindings(true);
        _editableObject.Current.Saved = true;

        // Drops cached drug views so later reads do not return the pre-save data.
        Directory<DrugView>.ClearCache();

        // The events pass the drug's Id as sender and null event args.
        if (isAdd)
        {
          if (AddFinish != null)
            AddFinish(_editableObject.Current.Id, null);
        }
        else
        {
          if (UpdateFinish != null)
            UpdateFinish(_editableObject.Current.Id, null);
        }

        // The view closes only on success; any exception from the steps above is reported and the
        // view stays open.
        TypedView.Close();
      }
      catch (Exception ex)
      {
        OnException(ex);
      }
    }
  }
}
