using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Organizations;

namespace Client
{
    /// <summary>
    /// Интерфейс, описывающий представление для списка
    /// </summary>
    interface IOrganizationView : IView 
    {
        event EventHandler Saving;
        /// <summary>
        /// Источник данных для типов организаций
        /// </summary>
        BindingSource OrganizationTypeBindingSource { get; }

        /// <summary>
        /// Closes the editor, after saving or on cancel.
        /// </summary>
        void Close();
    }
}
