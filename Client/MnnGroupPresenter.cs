/*
 * Edits a single drug group in a form. Setting the view subscribes to its events, shows a progress
 * indicator and loads data in the background. The background work collects the passed group and
 * three lists of non-deleted reference entries, and the completion handler binds them to the view.
 * Edits go through a wrapping editable copy that is created only when loading finishes. Until
 * then, save and name selection cannot work. Saving stores the group, clears the group cache,
 * raises the add or update event and closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Orders;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// МНН группы (MNNGroup)
    /// </summary>
    class MnnGroupPresenter : Presenter<IMnnGroupView>
    {
        /// <summary>
        /// Raised after saving a group that had no Id when saving began; the saved group is the
        /// sender and the event arguments are null.
        /// </summary>
        public event EventHandler AddFinish;

        public event EventHandler UpdateFinish;

        /// <summary>
        /// Holds the group being edited; it stays null until loading completes without error, which
        /// is why the caption checks it.
        /// </summary>
        private EditableObject<DrugGroup> _editableObject;

        #region Функции для работы с сущностью

        /// <summary>
        /// Возвращает название сущности
        /// </summary>
        protected override String GetCaption()
        {
            // Before loading finishes, or after a failed load, the caption shows a placeholder
            // instead of the group name.
            if (_editableObject != null)
                return _editableObject.Current.Name;
            else
                return "Новое значение";

        }
        #endregion

        /// <summary>
        /// Создает привязку к событиям и загружает компоненты
        /// </summary>
        protected override void OnViewSet()
        {
            // Вызываем OnViewSet в базовом классе Presenter, для того, чтобы завершить инициализацию объекта
            base.OnViewSet();

            TypedView.Saving += TypedView_Saving;
            TypedView.GetDrugNameEvent += TypedView_GetDrugNameEvent;            

            // Какие-то объекты нужно грузить, отображаем таймер загрузки
            TypedView.ShowProgress = true;

            // Загружаем данные
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Обработка выбора медикамента
        /// </summary>
        private void TypedView_GetDrugNameEvent(object sender, EventArgs e)
        {
            // The name picked in the view is copied into the group, and ResetBindings(true) makes
            // the bound controls reread both values and metadata.
            _editableObject.Current.Name = TypedView.GetDrugName();
            TypedView.BindingData.ResetBindings(true);
        }

        /// <summary>
        /// Загружает данные
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Object> colRes = new List<Object>();

            DrugGroup obj = null;
            // Only a DrugGroup argument is used; for any other argument, null included, obj stays
            // null and is passed on as such.
            if (e.Argument is DrugGroup)
            {
                obj = (DrugGroup)e.Argument;
            }
            else if (e.Argument is DrugView)
            {
                // A DrugView argument is rejected outright, so the load fails and the completion
                // handler reports the error.
                throw new ProgramLogicException("В презентер MnnGroupPresenter передано значение неизвестного типа");
            }
            else
            {
                // Загрузка новой группы
            }

            // Загружаем данные по условию
            LogicalOperation condition = new LogicalOperation(LogicalOperationType.And);
            // Drug names must be both not deleted and flagged as MNN; dosage forms and packing
            // names are only filtered on not deleted.
            condition.Conditions.Add(new Condition("_deleted",
                                                    Comparison.Equal, false));
            condition.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
            List<DrugName> colDrugName = Directory<DrugName>.Get(Proxy.Instance, condition);
            List<DosageForm> colDosageForm = Directory<DosageForm>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            List<PackingName> colPackingName = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            // Результат
            colRes.Add(obj);
            // The order group, names, forms, packing is read back by index 0 to 3 in the
            // completion handler, so both places must change together.
            colRes.Add(colDrugName);
            colRes.Add(colDosageForm);
            colRes.Add(colPackingName);
            e.Result = colRes;
        }

        /// <summary>
        /// Заполняет компоненты загруженными данными
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Загрузка закончена            
            TypedView.ShowProgress = false;

            // Были ошибки загрузки данных
            if (e.Error != null)
            {
                // Returning here leaves _editableObject null, so later save or name events have no
                // group to work on.
                OnException(e.Error);
                return;
            }

            // Для отмены изменений в сущности работаем через временный объект            
            _editableObject = new EditableObject<DrugGroup>(((List<Object>)e.Result)[0] as DrugGroup);
            // The base presenter is pointed at the working copy rather than the object that was
            // loaded.
            Entity = (Entity)_editableObject.Current;

            TypedView.DrugNameBindingSource.DataSource = ((List<Object>)e.Result)[1];
            TypedView.DosageFormBindingSource.DataSource = ((List<Object>)e.Result)[2];
            TypedView.PackingNameBindingSource.DataSource = ((List<Object>)e.Result)[3];
            TypedView.ByteRefBindingSource.DataSource = GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.ByteDrugTypeSource;
            TypedView.BindingData.DataSource = _editableObject.Current;
            // Если сущность уже сохранена, то не будем разрешать сохранить ее повторно
            if (_editableObject.Current.Id.HasValue)
            {
                // A group with an Id counts as already stored, so it is marked saved and the view
                // locks its fields.
                _editableObject.Current.Saved = true;
                TypedView.CanEditAllField = false;
            }
            else
            {
                _editableObject.Current.Saved = false;
            }
        }

        #region Обработка событий компонентов
        /// <summary>
        /// Обработка команды "Сохранить"
        /// </summary>
        private void TypedView_Saving(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }
        #endregion

        #region Сохранение документа
        /// <summary>
        /// Сохраняет текущую версию данных в базе данных
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                // Проверяем добавляем или редактируем
                Boolean isNew = true;
                // The check is made before Save so that the event raised matches the group's state
                // when saving began.
                if (_editableObject.Current.Id.HasValue)
                    isNew = false;

                // Сохранить                
                _editableObject.Current.Save();
                _editableObject.EndEdit();
                // Отмечаем как сохраненная
                _editableObject.Current.Saved = true;

                // Обновляем View
                Directory<DrugGroup>.ClearCache();
                if (isNew)
                {
                    if (AddFinish != null)
                        AddFinish(_editableObject.Current, null);
                }
                else if (UpdateFinish != null)
                    UpdateFinish(_editableObject.Current, null);

                TypedView.BindingData.ResetBindings(true);
                TypedView.Close();
            }
            catch (Exception ex)
            {
                // On any failure the view stays open and the edited values remain in it.
                OnException(ex);
            }
        }
        #endregion

    }
}
