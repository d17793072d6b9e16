using System;
using System.Windows.Forms;
using GALBERIX.DorroDex.Entities.Directories;

namespace Client
{
    /// <summary>
    /// Raised with the benefit data carried in BenefitEventArgs.
    /// </summary>
    public delegate void BenefitHandler(BenefitEventArgs args);

    /// <summary>
    /// Benefit entry screen; the presenter fills the lookup binding sources and reads the current
    /// disease.
    /// </summary>
    internal interface IBenefitView : IView
    {
        /// <summary>
        /// Добавление льготы (действующей или не действующей)
        /// </summary>
        event EventHandler AddBenefit;
        
        /// <summary>
        /// Обработчик измненения пациента
        /// </summary>
        event EventHandler PatientChanged;

        
       /// <summary>
       /// Доступна доля заболеваний или нет
       /// </summary>
        void DoNotEdit(bool canEdit);


       #region Public Properties


        // Текущая болезнь 
        Disease CurentDisease { get; }

        /// <summary>
        /// Lookup lists filled by the presenter before the user picks values.
        /// </summary>
        BindingSource DoctorsBindingSource { get; }

        
        BindingSource BenefitDocumentTypeBindingSource { get; }
      

        
        BindingSource BenefitCategoryBindingSource { get; }

        
        BindingSource BenefitCancelReasonBindingSource { get; }

              
        
        /// <summary>
        /// можно менять Patient у Prescription или нет
        /// </summary>
        bool CanChangePatient { set;} 
        #endregion
        /// <summary>
        /// Closes the benefit form.
        /// </summary>
        void Close();
    }
}
