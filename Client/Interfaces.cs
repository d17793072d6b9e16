using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities;
using Client.Controls;

namespace Client
{
    #region Views

    public interface IView
    {
        /// <summary>Closing
        /// Событие Закрытия формы.
        /// </summary>
        event EventHandler Closing;

        /// <summary>
        /// Records shown by the view are bound through this source, so presenters change data here
        /// rather than on the controls.
        /// </summary>
        BindingSource BindingData { get; }
        /// <summary>
        /// Flag indicating the view is waiting half a second or more. Client should display
        /// some indeterminite progress indicator.
        /// </summary> 
        bool ShowProgress { set; }
    }

    /// <summary>
    /// A view that lists records in a grid and lets the user delete one.
    /// </summary>
    public interface IJournalView : IView
    {
        /// <summary>
        /// Задаем, будет ли Грид в режиме ReadOnly.
        /// </summary>
        void ReadOnly(bool p);

        #region Данные для Presenter-а
        object DataSource { get; set; }
        Journal Journal { get; }
        Label JornalFromCaption { get; }
        #endregion
        #region вынесенные свойства
        bool DeleteButtonVisibility { set; }
        /// <summary>
        /// Write-only, like the other exported flags: the presenter sets state and the view never
        /// reports it back.
        /// </summary>
        bool CanDeleteElement { set; }
        #endregion
        #region события

        event EventHandler Delete;
        #endregion
    }

    /// <summary>
    /// A report screen whose parameters come from the search panel held in JournalSearch.
    /// </summary>
    public interface IReportView : IView
    {
        EntityReportViewer EntityReportViewer { get; }

        IEntitySearch JournalSearch { get; set; }

        /// <summary>
        /// Set false to stop report generation, for example while parameters are incomplete.
        /// </summary>
        bool GenerateReportEnabled { set; }
    }

    #endregion

    #region Presenters

    public delegate void ExceptionEventHandler(Exception ex);

    public delegate void WorkItemEventHandler(WorkItem workItem);

    /// <summary>
    /// Presenter for one record type; views talk to it only through these members.
    /// </summary>
    public interface IPresenter
    {
        /// <summary>
        /// Errors are raised through this event rather than thrown to the caller.
        /// </summary>
        event ExceptionEventHandler HandleException;

        // WorkItem изменился - обновляем данные в представлении
        void RefreshEntity(Entity entity, EntityAction action);

        // View
        IView View { get; set; }

        // Работа с карточкой
        Entity Entity { get; set; }

        // Type of Entity, maintained by presenter
        Type EntityType { get; }

        // Закрытие карточки
        bool Close();
        event EventHandler Closed;

        // Информация для отображения
        string Caption { get; }
        event EventHandler CaptionChanged;
    }

    #endregion
}
