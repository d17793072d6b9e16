using System;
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
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Представление для Patient
    /// </summary>
    internal interface IPatientView : IView
    {
       
        #region Public Properties

        /// <summary>
        /// The patient entity the form's fields are bound to; setting it rebinds the form.
        /// </summary>
        object DataSource { get; set; }

        /// <summary>
        /// Grid of the patient's benefits; AddBenefit, EditBenefit and RemoveBenefit act on it.
        /// </summary>
        Controls.Journal BenifitsJournal { get;  }
        

        #endregion
        /// <summary>
        /// можно ли редактировать пациента
        /// </summary>
        bool CanEditPatient { set;} 
        /// <summary>
        /// Organisation lookup filled by the presenter before the patient is edited.
        /// </summary>
        BindingSource OrganizationBindingSource { get; }

       
        #region Public events

        // Добавление записи в реестр
        event EventHandler AddBenefit;

        // Редактирование льготы
        event EventHandler EditBenefit;

        //Удаление льготы
        event EventHandler RemoveBenefit;

        /// <summary>
        /// Raised when the user asks to save the edited patient; the presenter does the saving.
        /// </summary>
        event EventHandler SavePatient;

        #endregion
        /// <summary>
        /// можно добавлять льготу или нет
        /// </summary>
        void CanAddBenefit(bool canAddBenefit);
        /// <summary>
        /// отображать или нет расширенные поля для добавления пациента из другого города
        /// </summary>
        void CanAddFromAnotherTown(bool can);
        /// <summary>
        /// Closes the patient form.
        /// </summary>
        void Close();
    }
}
