using System;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Documents.WriteOff;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.Entities.Directories;
using Client.Controls;
using DevExpress.XtraEditors;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Prescriptions;
using DevExpress.XtraGrid;
using System.Windows.Forms;

namespace Client {
    /// <summary>
    /// Представление для PrescriptionRelease
    /// </summary>
    internal interface IPrescriptionReleaseView : IView {
        #region Public Events
        
        // Сохраняет рецепт
        event EventHandler Save;

        
        // Изменение пациента
        event EventHandler EditPatient;
        
        // Изменение пациента
        event EventHandler PatientChanged;
    
        // Печать рецепта
        event EventHandler Print;

        // Изменение льготы
        event EventHandler BenefitChanged;

        // Изменение медикамента
        event EventHandler DrugChanged;
        // Изменение выдаваемого медикамента
        event EventHandler ReleasedDrugChanged;

        // Выдача рецепта
        event EventHandler PrescriptionRelease;

        // Просмотр пациента
        event EventHandler PatientView;
        // Изменился признак "без медикаментов"
        event EventHandler NoGoodsChanged;
        // сделка
        event EventHandler Transact;
        

        #endregion

        #region Public Properties

        /// <summary>
        /// Lookup binding sources that the presenter fills as the patient, benefit and drug change.
        /// </summary>
        BindingSource DrugMeasureBindingSource { get; }
        BindingSource BenefitsBindingSource { get; }

        /// <summary>
        /// Drugs that the dispensing pharmacy can issue.
        /// </summary>
        BindingSource PharmacyDrugViewsBindingSource { get; }
        /// <summary>
        /// Выписываемый медикамент
        /// </summary>
        BindingSource DrugViewBindingSource { get; }

        /// <summary>
        /// Проверка привилегий фармацевта
        /// </summary>
        BindingSource PhemployeePermissionBindingSource { get; }
       
        /// <summary>
        /// Проверка привилегий врача
        /// </summary>
        BindingSource EmployeePermissionBindingSource { get; }

        /// <summary>
        /// Drug packings offered for the chosen drug.
        /// </summary>
        BindingSource DrugNameDosagePackingBindingSource { get; }
        /// <summary>
        /// Источник данных гриды, отображающей даты срока действия остатка выбранного медикамента
        /// </summary>
        BindingSource ExpirationDatesBindingSource { get; }
        /// <summary>
        /// Card number typed on the form.
        /// </summary>
        string CardNumber { get; }
        
        // Выбранная фасовка лекарства
        DrugNameDosagePackingView CurentDrugNameDosagePackingView { get; }

        // Фасовки всех лекарств, выбранных в комбобоксах назначенного лекарства

        int? DrugNameDosagePacking { set; }

        // Фасовки всех лекарств, выбранных к отпуску

        int? WriteOutDrugViewId { set; }

        
        #endregion
        /// <summary>
        /// Журнал назначений пациента
        /// </summary>
        Journal PatientPrescriptionsJournal { get; }

        /// <summary>
        /// установка параметра количества единиц
        /// </summary>
        string PartCount { set;}

        /// <summary>
        /// установка параметра количества единиц выдачи
        /// </summary>
        string ReleasedPartCount { set;}
        /// <summary>
        /// Measure of the written-out drug; null clears it.
        /// </summary>
        int? WriteOutDrugMeasure { set;}
       
        /// <summary>
        /// доступ к полю назначеное количество единиц в шаблоне
        /// </summary>
        bool EnablePartCount { set;}

        /// <summary>
        /// доступ к полю выданое количество единиц в шаблоне
        /// </summary>
        bool EnableReleasePartCount { set;}

        /// <summary>
        /// доступ к флажку ручного выписывания в шаблоне
        /// </summary>
        bool EnableHandMadeNumberCheckEdit { set;}


        /// <summary>
        /// Flag the presenter reads and sets while handling the prescription.
        /// </summary>
        bool Defer { get; set; }

        /// <summary>
        /// Switches the count fields to accept decimal amounts.
        /// </summary>
        bool DecimalCountMask { set; }
        
        /// <summary>
        /// установка количества в аптеке
        /// </summary>
        string DrugDosagePackingInPharmacy { set; }
        
        /// <summary>
        /// устанавливает лат. название медикамента в правом нижнем углу
        /// </summary>
        string LatinDrugName { set; }

        /// <summary>
        /// устанавливает лат. название выдаваемого медикамента правом нижнем углу
        /// </summary>
        string ReleasedLatinDrugName { set; }
        
        /// <summary>
        /// Dose of the drug being issued.
        /// </summary>
        string ReleasedDrugDose { set; }
      
        /// <summary>
        /// Measure ids for the prescribed and the issued drug; null clears the field.
        /// </summary>
        int? DrugMeasure { set;} 

        int? ReleasedDrugMeasure { set; }

        /// <summary>
        /// Grid of drugs issued for this prescription.
        /// </summary>
        object ReleaseDrugsGridSource { get; set; }

        /// <summary>
        /// Name of the clinic shown on the form.
        /// </summary>
        string HCUName { set; }
        /// <summary>
        /// флаг отображающий хлопнули кнопочку быстрой печати или отображающий предварительный просмотр отчета
        /// </summary>
        bool IsQuickPrint { get;}

       

        #region Public Metods
        /// <summary>
        /// Methods that switch the form between its stages: release allowed, read-only, layout and
        /// closing.
        /// </summary>
        void CanRelease();
        void ReadOnly();
        void InitPanelLayout();
        void ClosePrescription();

        void ReadOnlyBeforeRelease();
        #endregion

        /// <summary>
        /// Недавно выданное лекарство
        /// </summary>
        object ReleasedDrugId { get; set; }

        #region propertyes
        
        /// <summary>
        /// Write-only; setting these shapes the form for the prescription type and the patient.
        /// </summary>
        PrescriptionType PrescriptionType { set;}
        Patient Patient { set;}
        #endregion
    }

    /// <summary>
    /// Modes a prescription form can be opened in.
    /// </summary>
    internal enum PrescriptionActions
    {
        read, create, edit, assure, release
    }

    /// <summary>
    /// Stamp form; the presenter reads Stamp and Auto and is told of their changes through
    /// StampChanget and AutoChanged.
    /// </summary>
    internal interface IStampView : IView
    {
        string Stamp { get; set; }
        bool Auto { get; set; }
        event EventHandler StampChanget;
        event EventHandler Save;
        event EventHandler AutoChanged;
        void Close();
    }
}
