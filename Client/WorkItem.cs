/*
 * Base for a unit of client work built around a presenter. A subclass assigns Presenter, and the
 * setter subscribes to the presenter's close and error events. A presenter close is re-raised as
 * this item's Closed event, and presenter exceptions go to WorkItemHelper.ShowErrors together with
 * this item. View, Caption and Close all reach through the presenter.
 */
using System;

namespace Client
{
    /// <summary>
    /// Элемент работы.
    /// </summary>
    public abstract class WorkItem
    {
        /// <summary>
        /// Событие закрытия.
        /// </summary>
        public event WorkItemEventHandler Closed;

        private IPresenter _presenter;

        /// <summary>
        /// Презентер с View.
        /// </summary>
        public IPresenter Presenter
        {
            get { return _presenter; }
            protected set
            {
                _presenter = value;
                _presenter.Closed += PresenterClosed;
                _presenter.HandleException += new ExceptionEventHandler(Presenter_ShowErrors);
            }
        }

        private void Presenter_ShowErrors(Exception ex)
        {
            WorkItemHelper.ShowErrors(ex, this);
        }


        /// <summary>
        /// View.
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get
            {
                // The presenter's view is cast to a Windows Forms Control. A view of any other
                // type throws InvalidCastException here.
                if (_presenter != null)
                    return (System.Windows.Forms.Control)_presenter.View;
                return null;
            }
        }

        /// <summary>
        /// Название типа элемента.
        /// </summary>
        public string Name
        {
            // Type.ToString yields the namespace-qualified name, the same text that Identifier
            // uses as its prefix.
            get { return this.GetType().ToString(); }
        }

        /// <summary>
        /// Уникальный идентификатор.
        /// </summary>
        public Object Identifier
        {
            get
            {
                // The attribute is read from the concrete type only, without inherited ones. When
                // it forbids multiple items, the identifier is the type name joined to the entity
                // id: type Client.Foo with id 42 gives the string "Client.Foo42". With no
                // presenter or entity the identifier is the Type object itself. A null entity id,
                // or a type without such an attribute, gives null.
                AllowMultiItemsAttribute[] attr = (AllowMultiItemsAttribute[])this.GetType().
                                                                    GetCustomAttributes(typeof(AllowMultiItemsAttribute), false);
                if (attr.Length == 1 && !attr[0].AllowMultiItems)
                {
                    if ((this.Presenter != null) && (this.Presenter.Entity != null))
                    {
                        if (this.Presenter.Entity.Identifier == null)
                            return null;
                        return this.GetType() + this.Presenter.Entity.Identifier.ToString();
                    }
                    else
                        return this.GetType();
                }

                return null;
            }

        }

        /// <summary>
        /// Наименование.
        /// </summary>
        public string Caption
        {
            get { return Presenter.Caption; }
        }

        /// <summary>
        /// Закрыть.
        /// </summary>
        public bool Close()
        {
            return Presenter.Close();
        }

        private void OnClosed()
        {
            // Closed is null while nothing is subscribed, so the check avoids invoking a null
            // delegate.
            if (Closed != null)
                Closed(this);
        }

        private void PresenterClosed(object sender, EventArgs e)
        {
            OnClosed();
        }
    }
}
