using System;
using System.ComponentModel;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;

namespace Client
{
    /// <summary>
    /// Базовый класс презентеров: связь с представлением, карточка (Entity), заголовок,
    /// фоновая загрузка данных, сохранение и закрытие.
    /// </summary>
    /// <typeparam name="TView">Интерфейс представления</typeparam>
    public abstract class Presenter<TView> : IPresenter
        where TView : class, IView
    {
        private IView _view;
        private Entity _entity;
        private string _caption;
        private bool _closed;

        /// <summary>
        /// Фоновая загрузка данных (RunAsyncLoad)
        /// </summary>
        private BackgroundWorker _loadEntityBck;

        public event ExceptionEventHandler HandleException;
        public event EventHandler Closed;
        public event EventHandler CaptionChanged;

        /// <summary>
        /// Представление; после установки вызывается OnViewSet
        /// </summary>
        public IView View
        {
            get { return _view; }
            set
            {
                _view = value;
                // Представление просит закрыться (например, кнопкой "Закрыть") - закрывается презентер.
                _view.Closing += delegate { Close(); };
                OnViewSet();
            }
        }

        /// <summary>
        /// Представление с интерфейсом презентера
        /// </summary>
        public TView TypedView
        {
            get { return (TView)_view; }
        }

        /// <summary>
        /// Карточка, с которой работает презентер
        /// </summary>
        public Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>
        /// Тип сущности, изменения которой отображает презентер
        /// </summary>
        public virtual Type EntityType
        {
            get { return _entity == null ? null : _entity.GetType(); }
        }

        /// <summary>
        /// Заголовок вкладки или окна; пустой (Caption = "") - заголовок по умолчанию, заново
        /// </summary>
        public string Caption
        {
            get { return string.IsNullOrEmpty(_caption) ? GetCaption() : _caption; }
            set
            {
                _caption = value;
                if (CaptionChanged != null)
                    CaptionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Заголовок по умолчанию
        /// </summary>
        protected virtual string GetCaption()
        {
            return String.Empty;
        }

        /// <summary>
        /// Вызывается после установки представления: здесь презентер подписывается на его события
        /// </summary>
        protected virtual void OnViewSet()
        {
        }

        /// <summary>
        /// Запускает фоновую загрузку: LoadEntityBck_DoWork получает argument в e.Argument,
        /// по окончании вызывается LoadEntityBck_RunWorkerCompleted
        /// </summary>
        protected void RunAsyncLoad(object argument)
        {
            _loadEntityBck = new BackgroundWorker();
            _loadEntityBck.WorkerReportsProgress = true;
            _loadEntityBck.WorkerSupportsCancellation = true;
            _loadEntityBck.DoWork += LoadEntityBck_DoWork;
            _loadEntityBck.RunWorkerCompleted += LoadEntityBck_RunWorkerCompleted;
            _loadEntityBck.ProgressChanged += LoadEntityBck_ProgressChanged;
            _loadEntityBck.RunWorkerAsync(argument);
        }

        protected virtual void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// По умолчанию сообщает об ошибке загрузки и прячет индикатор загрузки
        /// </summary>
        protected virtual void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;
            if (e.Error != null)
                OnException(e.Error);
        }

        protected virtual void LoadEntityBck_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Сохраняет карточку; ошибки передаются в OnException
        /// </summary>
        protected virtual void TryToSaveEntity()
        {
        }

        /// <summary>
        /// Передает ошибку рабочему элементу, который ее показывает
        /// </summary>
        protected void OnException(Exception ex)
        {
            if (HandleException != null)
                HandleException(ex);
        }

        /// <summary>
        /// Сущность сохранена или изменена в другом месте программы
        /// </summary>
        public virtual void RefreshEntity(Entity entity, EntityAction action)
        {
        }

        /// <summary>
        /// Закрывает презентер. Для несохраненной карточки спрашивает, сохранить ли изменения;
        /// "Отмена" или неудачное сохранение оставляют карточку открытой.
        /// </summary>
        public bool Close()
        {
            if (_closed)
                return true;
            if (_entity != null && !_entity.Saved)
            {
                switch (MessageBox.Show("Сохранить изменения?", Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.Yes:
                        TryToSaveEntity();
                        if (_closed)
                            return true;
                        if (!_entity.Saved)
                            return false;
                        break;
                }
            }
            _closed = true;
            if (Closed != null)
                Closed(this, EventArgs.Empty);
            return true;
        }
    }
}
