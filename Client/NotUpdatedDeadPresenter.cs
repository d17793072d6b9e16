/*
 * Shows a journal of deceased patients who were not updated. Setting the view starts a background
 * load of all NotUpdatedDead records and turns on the journal's progress display. Completion turns
 * it off and passes the list to the journal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
  class NotUpdatedDeadPresenter : Presenter<IJournalView>
  {

    protected override string GetCaption()
    {
      return "Журнал необновленных умерших пациентов";
    }

    protected override void OnViewSet()
    {
      base.OnViewSet();

      RunAsyncLoad(null);
      TypedView.Journal.ShowProgression = true;
    }

    protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
    {
      List<NotUpdatedDead> notUpdatedDeadList= new List<NotUpdatedDead>();
      // A failed fetch is reported and leaves the empty list as the result, so completion still
      // shows an empty journal.
      try
      {
        notUpdatedDeadList = Directory<NotUpdatedDead>.Get(Proxy.Instance, null);

      }
      catch (Exception ex)
      {
        OnException(ex);
      }
      e.Result = notUpdatedDeadList;
    }

    protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      TypedView.Journal.ShowProgression = false;
      // The cast matches the list type that DoWork always stores as its result.
      TypedView.Journal.SetData((List<NotUpdatedDead>) e.Result);
    }

  }
}
