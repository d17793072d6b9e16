/*
 * Declares the view for merging duplicate patients. Its only member is the Merge event, whose
 * MergeEventArgs carry the surviving Patient and the DelPatient to be removed;
 * MergePatientPresenter handles it.
 */
using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Prescriptions;

namespace Client
{
    internal interface IMergePatientView : IView
    {
        #region Events

        event EventHandler<MergeEventArgs> Merge;

        #endregion
    }
}
