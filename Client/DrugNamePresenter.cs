/*
 * Edits one drug name through a view. When the view is set, the entity is wrapped in an
 * EditableObject, and its Current object replaces the presenter's entity. An unsaved name takes
 * the IsMnn flag given beforehand, and a background load fetches lookup lists for binding. For
 * names that are not MNN, the load also fetches undeleted MNN names. Saving from the view stores
 * the entity, clears the name cache and closes the view, then raises SaveComplete with
 * DrugNameEventArgs carrying ADD, SAVE or DELETE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.ClientProxy;

namespace Client
{
    public class DrugNameEventArgs : EventArgs
    {
        #region Поля

        private DrugName _drugName;
        #endregion

        #region Конструкторы
        public DrugNameEventArgs(DrugName drugName, EntityAction action)
        {
            DrugName = drugName;
            Action = action;
        }
        #endregion

        #region Методы
        public DrugName DrugName
        {
            get
            {
                return _drugName;
            }
            set
            {
                // A null name throws, so the constructor fails on null as well.
                if (value == null)
                    throw new Exception("Не существует экземпляра объекта");
                _drugName = value;
            }
        }

        public EntityAction Action { get; set; }
        #endregion
    }

    internal class DrugNamePresenter : Presenter<IDrugNameView>
    {
        private bool _isMnn = false;

        private EditableObject<DrugName> _editableObject;

        /// <summary>
        /// This property can only be written. It must be set before the view is assigned, because
        /// OnViewSet reads it, and it only affects names not yet saved.
        /// </summary>
        public bool IsMnn
        {
            set { _isMnn = value; }
        }

        #region Методы
        protected override string GetCaption()
        {
            return "ЛС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            _editableObject = new EditableObject<DrugName>((DrugName)base.Entity);
            // From here on, all work uses _editableObject.Current, so the presenter's entity is
            // switched to it.
            base.Entity = _editableObject.Current;

            if (!_editableObject.Current.Saved)
            {
                _editableObject.Current.IsMnn = _isMnn;
            }
            TypedView.Saving += TypedView_Saving;

            // The argument is true for names that are not MNN, which tells DoWork to also load the
            // MNN list.
            this.RunAsyncLoad(!_editableObject.Current.IsMnn);
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> result = new List<object>();
            // The result list order matters. When MNN names are loaded they sit at index 0 and
            // pharmacotherapeutic groups at index 1; otherwise the groups are at index 0.
            if ((bool)e.Argument)
            {
                LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);

                lo.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                lo.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));

                var res = Directory<DrugName>.Get(Proxy.Instance, lo);
                result.Add(res);
            }
            var res1 = Directory<PharmTerGroup>.Get(Proxy.Instance, null);
            result.Add(res1);
            e.Result = result;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                base.OnException(e.Error);
                return;
            }
            // This branch mirrors the argument passed at load start, so IsMnn must not change
            // while the load runs, or the indices would be read wrongly.
            if (!_editableObject.Current.IsMnn)
            {
                TypedView.DrugNameBindingSource.DataSource = ((List<object>)e.Result)[0];
                TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[1];
            } else
            {
                TypedView.PharmTerGroupBindingSource.DataSource = ((List<object>)e.Result)[0];
            }
            // The edited entity is bound last, after the lookup sources it refers to.
            TypedView.BindingData.DataSource = _editableObject.Current;
        }

        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        public event EventHandler<DrugNameEventArgs> SaveComplete;

        protected override void TryToSaveEntity()
        {
            try
            {
                // Whether the name is new is captured before Save, since only this value decides
                // between ADD and SAVE.
                bool isNew = (_editableObject.Current.Id == null);
                _editableObject.Current.Save(Proxy.Instance);
                // Кэш наименований сбрасывается, чтобы новое МНН сразу появилось в других карточках.
                Directory<DrugName>.ClearCache();
                _editableObject.Current.Saved = true;
                // The view is closed before subscribers hear of the save.
                TypedView.Close();
                if (SaveComplete != null)
                {
                    EntityAction action = (isNew) ? EntityAction.ADD : EntityAction.SAVE;
                    // An existing name marked Deleted is reported as DELETE; a new one is always
                    // reported as ADD.
                    if (!isNew && _editableObject.Current.Deleted)
                        action = EntityAction.DELETE;
                    SaveComplete(this, new DrugNameEventArgs(_editableObject.Current, action));
                }

            }
            catch (Exception e)
            {
                // Any failure in saving, clearing the cache or closing goes to OnException, and
                // SaveComplete is then not raised.
                OnException(e);
            }
        }
        #endregion
    }    
}
