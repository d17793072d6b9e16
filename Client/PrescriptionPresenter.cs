/*
 * Runs the form for writing out, saving, printing and releasing one prescription. OnViewSet starts
 * a background load. That load reads the prescription, the doctors allowed to sign it, the drug
 * names and the drugs sold for its finance source, and builds a drug tree plus a flat list of
 * dosage and packing options. The completion handler then binds all of this to the view. After
 * that, view events keep the bound prescription in step with the chosen patient, benefit and drug,
 * and reload benefit lists and the patient's past prescriptions. The drug tree and the handlers
 * share one id scheme: drug-name entries are shifted below zero by a fixed offset, so a negative
 * id marks a name rather than a concrete drug.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Threading;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using Client.Controls.Printing;

namespace Client
{
    /// <summary>
    /// Presenter behind the prescription view. Every edit goes to the prescription held in
    /// _editableObject, and the view's BindingData is bound to that same object.
    /// </summary>
    internal class PrescriptionPresenter : Presenter<IPrescriptionReleaseView>
    {
        /// <summary>
        /// Subtracted from a drug-name id to place it in the tree, and added back when the tree id
        /// is read. For example, name id 42 becomes tree id -999958, and -999958 + 1000000 gives 42
        /// again.
        /// </summary>
        private const int DRUG_NAME_ID_OFFSET = 1000000;
        /// <summary>
        /// Organization the prescriptions are written in. Its OGRN limits the doctor list, and its
        /// Id is stored as the writing institution on save.
        /// </summary>
        private OrganizationView _curentOrganizationView;
        /// <summary>
        /// Wraps the prescription being edited. EndEdit is called only after a successful
        /// write-out, save, release or defer.
        /// </summary>
        private EditableObject<GALBERIX.DorroDex.Entities.Prescriptions.Prescription> _editableObject;
        /// <summary>
        /// Doctors offered in the signer list. LoadEmployees fills it on the load worker, and the
        /// completion handler copies it here.
        /// </summary>
        private List<DoctorPermission> _employees; 
        /// <summary>
        /// Tree entry last chosen in the drug selector. A negative Id means a drug name; any other
        /// Id is a concrete drug.
        /// </summary>
        private DrugNameWithCount _currentDrug;
        /// <summary>
        /// Patient whose benefits and past prescriptions are shown. It is compared by Id so that
        /// the same patient is not reloaded.
        /// </summary>
        private Patient _currentPatient;

        /// <summary>
        /// Loads the current patient's prescription journal. A new worker is made for each patient
        /// change, and the old one is asked to cancel.
        /// </summary>
        private BackgroundWorker _patientPrescriptionLoad;
        /// <summary>
        /// Flat list of dosage and packing options keyed by drug-name id. The load worker fills it
        /// and TypedView_DrugChanged filters it. Entry Ids equal their positions in the list after
        /// renumbering.
        /// </summary>
        private List<DrugNameDosagePackingView> _drugNameDosage = new List<DrugNameDosagePackingView>();
        /// <summary>
        /// One quick-print worker for the life of the presenter. Its handlers are attached once, in
        /// the constructor.
        /// </summary>
        private BackgroundWorker _printWorcker = new BackgroundWorker();
        
        /// <summary>
        /// Keeps the organization and wires the print worker. The view is not attached yet, so its
        /// events are subscribed later in OnViewSet.
        /// </summary>
        public PrescriptionPresenter(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;
            _printWorcker.DoWork += _printWorcker_DoWork;
            _printWorcker.RunWorkerCompleted += _printWorcker_RunWorkerCompleted;
        }

        /// <summary>
        /// Window caption, showing the chosen patient's name or a note that no patient is chosen.
        /// It is refreshed after each patient change.
        /// </summary>
        protected override string GetCaption()
        {
            if (_currentPatient != null)
                return "Рецепт: " + _currentPatient.PersonFio;
            return "Рецепт: не выбран пациент";
        }

        /// <summary>
        /// Subscribes to the view events before starting the async load of Entity. The progress
        /// indicator stays on until LoadEntityBck_RunWorkerCompleted turns it off.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            base.TypedView.Save += View_Save;
            base.TypedView.EditPatient += TypedView_EditPatient;
            base.TypedView.PatientChanged += TypedView_PatientChanged;
            base.TypedView.Print += TypedView_Print;
            base.TypedView.DrugChanged += TypedView_DrugChanged;
            base.TypedView.PatientView += TypedView_PatientView;
            base.TypedView.BenefitChanged += TypedView_BenefitChanged;
            base.TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }

        /// <summary>
        /// Opens the current patient's card in a window. Does nothing when no patient is chosen.
        /// </summary>
        void TypedView_PatientView(object sender, EventArgs e)
        {
            if (_currentPatient != null)
            {
                WorkItem item = new PatientWorkItem(_currentPatient, true);
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
            }
        }

        /// <summary>
        /// Runs on a background thread and talks only to the data proxy, apart from the last-doctor
        /// lookup in the config file. Everything it gathers goes into one PrescriptionLoadResult so
        /// that the UI thread can bind it all at once.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            PrescriptionLoadResult result = new PrescriptionLoadResult();
            GALBERIX.DorroDex.Entities.Prescriptions.Prescription prescription = null;
            if (e.Argument is PrescriptionView)
            {
                var pv = e.Argument as PrescriptionView;
                prescription = (GALBERIX.DorroDex.Entities.Prescriptions.Prescription)pv.GetExtendEntity();
            }
            else if (e.Argument is GALBERIX.DorroDex.Entities.Prescriptions.Prescription)
            {
                prescription = (GALBERIX.DorroDex.Entities.Prescriptions.Prescription)Entity;
            }
            else
            {
                // Any other argument type fails the load. The exception reaches OnException
                // through the completion handler's e.Error.
                throw new Exception("Передан объект неизвестного типа");
            }

            result.Prescription = prescription;
            // Only a prescription that has never been stored, and so has no Id, gets the last
            // doctor as its default signer.
            if(!prescription.Id.HasValue)
            {
                result.LastDoctorId = GetLastDoctor();
            }
            result.Employees = LoadEmployees(prescription);

            //Список всех активных непросроченных препаратов
            List<DrugName> drugNames =
                Directory<DrugName>.
                    Get(Proxy.Instance,
                        new Condition("_deleted", Comparison.Equal, false));
            //Список препаратов с учетом финансирования
            LogicalOperation drugFilter = new LogicalOperation(LogicalOperationType.And);
            // A drug qualifies when its type is General or equals the prescription's finance
            // source. The enclosing And then adds the not-deleted condition.
            LogicalOperation df = new LogicalOperation(LogicalOperationType.Or);
            df.Conditions.Add(new Condition("_type", Comparison.Equal, DrugReferenceType.General));
            df.Conditions.Add(new Condition("_type", Comparison.Equal, prescription.FinanceSource));
            drugFilter.Conditions.Add(df);

            LogicalOperation pharmacyDrugFilter = new LogicalOperation(LogicalOperationType.And);
            pharmacyDrugFilter.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            pharmacyDrugFilter.Conditions.Add(drugFilter);

            LogicalOperation drugsFilter = null;
            // A prescription that already names a concrete drug loads only that drug, still
            // subject to the finance and deleted filters. Otherwise every qualifying drug is
            // loaded.
            if (prescription.WriteOutDrugId != null)
            {
                drugsFilter = new LogicalOperation(LogicalOperationType.And);
                drugsFilter.Conditions.Add(pharmacyDrugFilter);
                drugsFilter.Conditions.Add(new Condition("_id", Comparison.Equal, prescription.WriteOutDrugId.Value));
            }
            else
            {
                drugsFilter = pharmacyDrugFilter;
            }
            List<DrugView> phDrViews = Directory<DrugView>.Get(Proxy.Instance, drugsFilter);

            // Builds the drug selector's entries from all names plus one drug per group; see
            // GetDrugTree.
            result.dnwc = GetDrugTree(drugNames, phDrViews);

            // Справочник упаковок (для выпадающего списка в форме)
            List<PackingName> packingNames = Directory<PackingName>.Get(
                   Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));

            result.PackingNames = packingNames;

            //Заполнение дозировок и наименований с учетом справочника отпускаемых препаратов
            #region

            Dictionary<int?, DrugName> dnDict = new Dictionary<int?, DrugName>(); // Наименования препаратов
            // Dictionary.Add throws on a repeated Id, so the name directory is expected to return
            // each id once.
            foreach (DrugName dn in drugNames)
            {
               dnDict.Add(dn.Id, dn);
            }

            int i = 0;
            foreach (DrugView pharmDenPriceItem in phDrViews)
            {
                // Drugs whose name is not among the loaded names are skipped. Each kept drug adds
                // two options, one under its own name id and one under that name's MnnId, so that
                // choosing either the trade name or the MNN offers the same dosages.
                if (dnDict.ContainsKey(pharmDenPriceItem.DrugNameId))
                {
                    // Если наименование есть, то добавляем в список выпадающий 
                    _drugNameDosage.Add(new DrugNameDosagePackingView
                    {
                        Id = i,
                        Dosage = pharmDenPriceItem.DosageOnly,
                        DrugNameId = pharmDenPriceItem.DrugNameId,
                        Packing = pharmDenPriceItem.Packing.Value
                    });
                    // i only makes the Ids unique for now; they are renumbered after duplicates
                    // are removed.
                    i++;

                    _drugNameDosage.Add(new DrugNameDosagePackingView
                    {
                        Id = i,
                        Dosage = pharmDenPriceItem.DosageOnly,
                        DrugNameId = dnDict[pharmDenPriceItem.DrugNameId].MnnId.Value,
                        Packing = pharmDenPriceItem.Packing.Value
                    });
                    i++;
                }
             }
            //Удаление дубликатов для дозировок и наименований
             for (int j = 0; j < _drugNameDosage.Count; j++)
             {             
                 // Compares each option with every later one and removes later copies. Two options
                 // match when they have the same name id, the same packing, and equal dosage or
                 // both dosages null or empty.
                 for (int k = j + 1; k < _drugNameDosage.Count; k++)
                 {
                     if (_drugNameDosage[j].DrugNameId == _drugNameDosage[k].DrugNameId)
                     {
                         if (_drugNameDosage[j].Dosage == _drugNameDosage[k].Dosage || ((string.IsNullOrEmpty(_drugNameDosage[j].Dosage) && string.IsNullOrEmpty(_drugNameDosage[k].Dosage))))
                         {
                             if (_drugNameDosage[j].Packing == _drugNameDosage[k].Packing)
                             {
                                 _drugNameDosage.RemoveAt(k);
                                 // Removing at k shifts the next element into k, so the index
                                 // steps back to check it too.
                                 k--;
                             }
                         }
                     }
                 }
             }
             //Если дубликаты удалены то выставляем идентификаторы с нуля по порядку
             for (int m = 0; m < _drugNameDosage.Count; m++)
             {
                 // Makes each Id equal its position. For example, with four options where position
                 // 2 was removed, the remaining Ids 0, 1, 3 become 0, 1, 2.
                 _drugNameDosage[m].Id = m;
             }

            #endregion

            // For a prescription written by name only, gives the selector the name's tree id. For
            // example, WriteOutDrugNameId 42 gives ExtWriteOutDrugId -999958.
            if(prescription.WriteOutDrugId == null)
                prescription.ExtWriteOutDrugId = prescription.WriteOutDrugNameId - DRUG_NAME_ID_OFFSET;
            
            // Passes no condition, so the expiration-date list is not filtered here.
            result.ExpirationDates = Directory<ExpirationDate>.Get(Proxy.Instance, null);

            // Handed to LoadEntityBck_RunWorkerCompleted as e.Result.
            e.Result = result;
        }

        /// <summary>
        /// Returns the organization's doctors who are not discharged and hold the permission for
        /// the prescription's finance source. Finance source 2 needs the federal write-out
        /// permission; any other value needs the ordinary one.
        /// </summary>
        private List<DoctorPermission> LoadEmployees(GALBERIX.DorroDex.Entities.Prescriptions.Prescription pr)
        {
            LogicalOperation filter = new LogicalOperation(LogicalOperationType.And);
            filter.Conditions.Add(new Condition("_organizationOGRN", Comparison.Equal, _curentOrganizationView.OGRN));
            filter.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            if (pr.FinanceSource == 2)
                filter.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutFederalPrescription));
            else
                filter.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));

            List<DoctorPermission> employees = Directory<DoctorPermission>.Get(Proxy.Instance, filter);
            // A prescription already signed by someone outside that list still shows its signer.
            // The doctor is fetched by id and appended when found, and is left out when the lookup
            // returns nothing.
            if (pr.WriteOutDoctor != Guid.Empty)
            {
                if (!employees.Exists(delegate (DoctorPermission employee) { return employee.Id == pr.WriteOutDoctor; }))
                {
                    ICondition condition = new Condition("_id", Comparison.Equal, pr.WriteOutDoctor);
                    List<DoctorPermission> doctors = Directory<DoctorPermission>.Get(Proxy.Instance, condition);
                    if (doctors.Count > 0)
                    {
                        employees = new List<DoctorPermission>(employees);
                        employees.Add(doctors[0]);
                    }
                }
            }
            return employees;
        }

        /// <summary>
        /// Returns one flat list for the drug selector. It starts with every drug name, with both
        /// Id and MnnId shifted down by the offset, and then holds the first drug seen in each
        /// group. Later drugs of a group already present are not added.
        /// </summary>
        private List<DrugNameWithCount> GetDrugTree(List<DrugName> drugNames, List<DrugView> drugList)
        {
            List<DrugNameWithCount> result = new List<DrugNameWithCount>();

            //Прокладываем путь наименований
            foreach (DrugName dn in drugNames)
            {
                DrugNameWithCount dnwc = new DrugNameWithCount
                {
                    Id = dn.Id - DRUG_NAME_ID_OFFSET,
                    IsMnn = dn.IsMnn,
                    LatinName = dn.LatinName,
                    MnnId =  dn.MnnId - DRUG_NAME_ID_OFFSET,
                    Name = dn.Name
                };
                result.Add(dnwc);
            }
            //Препараты с учетом групп
            // Словарь для группировки препаратов по группам ATХ (Id препарата; группа)
            SortedDictionary<int, int> dict = new SortedDictionary<int, int>();
            // Список препаратов с группами; группа добавляется в основной список
            foreach (DrugView PriceView in drugList)
            {
                // The dictionary only records which GroupIds have been seen, and its values are
                // never read. Which drug stands for a group therefore depends on the order of
                // drugList.
                if (!dict.ContainsKey(PriceView.GroupId))
                {
                    // в группе нет препаратов – добавляем запись в словарь
                    dict.Add(PriceView.GroupId, 0);
                    // Разбираем препарат и сохраняем в список отпускаемых препаратов
                     DrugNameWithCount dnwc = new DrugNameWithCount
                     {
                         Id = PriceView.Id,
                         GroupId = PriceView.GroupId,
                         IsMnn = false,
                         LatinName = PriceView.LatinName,
                         MnnId = PriceView.DrugNameId - DRUG_NAME_ID_OFFSET,
                         Name = PriceView.Name
                     };
                    result.Add(dnwc);
               }
            }
            return result;
        }

        /// <summary>
        /// Seven-nosology takes precedence over the finance source. Otherwise finance source 2
        /// means federal, and any other value means regional.
        /// </summary>
        private PrescriptionType GetPrescriptionType(GALBERIX.DorroDex.Entities.Prescriptions.Prescription pr)
        {
            if (pr.IsSevenNosology)
                return PrescriptionType.SevenNosology;
            if (pr.FinanceSource == 2) // Федеральный
                return PrescriptionType.Federal;
            
            return PrescriptionType.Regional;
        }

        /// <summary>
        /// Runs on the UI thread after the load. On error it reports and binds nothing. The lookup
        /// lists are bound before IntitializePrescription, so the combo boxes have their items when
        /// the prescription is bound.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.TypedView.ShowProgress = false;
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            PrescriptionLoadResult result = e.Result as PrescriptionLoadResult;
            // LastDoctorId is filled only for a new prescription, so an existing signer is never
            // replaced.
            if (result.LastDoctorId != null)
            {
                result.Prescription.WriteOutDoctor = result.LastDoctorId.Value;
            }
            _employees = result.Employees;
            base.TypedView.DrugMeasureBindingSource.DataSource = result.PackingNames;
            base.TypedView.ExpirationDatesBindingSource.DataSource = result.ExpirationDates;
            IntitializePrescription(result.Prescription, result.dnwc);
        }

        /// <summary>
        /// Sets the view's layout and type before binding. New prescriptions get a fixed expiration
        /// date id and a series chosen by finance source, and may take a hand-made number. Released
        /// or expired prescriptions become read-only. Saved is true exactly when the prescription
        /// has an Id.
        /// </summary>
        private void IntitializePrescription(GALBERIX.DorroDex.Entities.Prescriptions.Prescription pr, 
            List<DrugNameWithCount> phDrViews)
        {
            base.TypedView.InitPanelLayout();
            base.TypedView.PrescriptionType = GetPrescriptionType(pr);
            _editableObject =
                new EditableObject<GALBERIX.DorroDex.Entities.Prescriptions.Prescription>(pr);
            // Points the base presenter's Entity at the editable copy, so base-class operations
            // work on the same object the view is bound to.
            base.Entity = _editableObject.Current;
            // A saved prescription shows its patient, and so the patient's benefits, before the
            // benefit is bound.
            if (pr.BenefitId != null)
                base.TypedView.Patient = pr.Patient;
            // New prescription defaults are set before BindingData is bound, so the view shows
            // them from the start.
            if (_editableObject.Current.Id == null)
            {
                _editableObject.Current.ExpirationDateId = new Guid("cc4453e4-2d11-43e6-b1f4-7774eb99e7c0");
                _editableObject.Current.PrescriptionSeries =
                    PrescriptionSeries.GetSeries(Proxy.Instance, _editableObject.Current.FinanceSource);
                base.TypedView.EnableHandMadeNumberCheckEdit = true;
            }

            base.TypedView.PharmacyDrugViewsBindingSource.DataSource = phDrViews;
            base.TypedView.EmployeePermissionBindingSource.DataSource = _employees;
            // Bound last, after all lookup lists and defaults are in place.
            base.TypedView.BindingData.DataSource = _editableObject.Current;

            if (_editableObject.Current.State == PrescriptionState.Released ||
                _editableObject.Current.State == PrescriptionState.Expired)
                base.TypedView.ReadOnly();

            if (_editableObject.Current.Id != null)
            {
                base.TypedView.EnableHandMadeNumberCheckEdit = false;
                _editableObject.Current.Saved = true;
            }
            else
                _editableObject.Current.Saved = false;
        }

        /// <summary>
        /// The sender is the chosen BenefitView. Its full entity becomes the prescription's
        /// benefit, and its disease id is copied along with it. A null sender leaves both fields
        /// unchanged.
        /// </summary>
        void TypedView_BenefitChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender != null) 
                {
                    _editableObject.Current.Benefit = (Benefit) ((BenefitView) sender).GetExtendEntity();
                    _editableObject.Current.DiseaseId = ((BenefitView) sender).DiseaseId;
                }
            }
            catch(Exception ex)
            {
                base.OnException(ex);
            }
        }

        /// <summary>
        /// Two paths. A negative tree Id means a drug name: the dosage options for that name are
        /// offered, and the count may have decimals. Any other Id means a concrete drug: its
        /// directory record fixes dosage, packing, measure and part count, and the count becomes
        /// whole. A null sender changes nothing.
        /// </summary>
        void TypedView_DrugChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                _currentDrug = (DrugNameWithCount)sender;
                // The tree Id is stored as is, so on the name path WriteOutDrugId holds the
                // negative value.
                _editableObject.Current.WriteOutDrugId = _currentDrug.Id;
                if (_currentDrug.Id < 0)
                {
                    // Converts back to the real name id. For example, tree id -999958 gives
                    // WriteOutDrugNameId 42.
                    _editableObject.Current.WriteOutDrugNameId = _currentDrug.Id + DRUG_NAME_ID_OFFSET;
                    List<DrugNameDosagePackingView> drugNameDosagePacking = new List<DrugNameDosagePackingView>();
                    foreach (DrugNameDosagePackingView drugNameDosage in _drugNameDosage)
                    {
                        if (drugNameDosage.DrugNameId == (_currentDrug.Id + DRUG_NAME_ID_OFFSET))
                        {
                            drugNameDosagePacking.Add(drugNameDosage);
                        }
                    }
                    base.TypedView.DrugNameDosagePackingBindingSource.DataSource = drugNameDosagePacking;
                    //Ставим дозу из первой строки
                    bool isDosagePacking = false;
                    // Keeps the prescription's current dosage and packing when the name offers
                    // that pair. Otherwise it falls back to the first option, and when the name
                    // has no options at all, dosage and packing stay as they were.
                    foreach(DrugNameDosagePackingView drugNameDosage in drugNameDosagePacking)
                    {
                        if(drugNameDosage.Packing == _editableObject.Current.Packing && drugNameDosage.Dosage == _editableObject.Current.Dosage)
                        {
                            base.TypedView.DrugNameDosagePacking = drugNameDosage.Id;
                            _editableObject.Current.Dosage = drugNameDosage.Dosage;
                            _editableObject.Current.Packing = drugNameDosage.Packing;
                            isDosagePacking = true;
                            break;
                        }
                    }
                    if (!isDosagePacking)
                    {
                        if (drugNameDosagePacking.Count > 0)
                        {
                            base.TypedView.DrugNameDosagePacking = drugNameDosagePacking[0].Id;
                            _editableObject.Current.Dosage = drugNameDosagePacking[0].Dosage;
                            _editableObject.Current.Packing = drugNameDosagePacking[0].Packing;
                        }
                    }
                    base.TypedView.DecimalCountMask = true;
                    base.TypedView.LatinDrugName = _currentDrug.LatinName;
                    base.TypedView.EnablePartCount = false;
                    // Name-only prescriptions have no part count or packing measure, so both are
                    // cleared and disabled.
                    base.TypedView.PartCount = "";
                    base.TypedView.DrugMeasure = null;
                    return;
                }
                // Whole units only for a concrete drug. For example, a count of 2.5 becomes 2.
                _editableObject.Current.WriteOutDrugCount = Math.Truncate(_editableObject.Current.WriteOutDrugCount);
                base.TypedView.DecimalCountMask = false;
                // Clears the name id so the prescription refers only to the concrete drug.
                _editableObject.Current.WriteOutDrugNameId = null;
                base.TypedView.LatinDrugName = _currentDrug.LatinName;
                List<DrugDirectory> drugDir;
                try
                {
                    drugDir = Directory<DrugDirectory>.Get(
                        Proxy.Instance, new Condition("_id", Comparison.Equal, _currentDrug.Id.Value));
                }
                catch(Exception ex)
                {
                    // If the directory lookup fails, the drug choice is undone and the bindings
                    // are refreshed, so the view does not keep showing the failed selection.
                    base.OnException(ex);
                    _editableObject.Current.WriteOutDrugId = null;
                    _editableObject.Current.WriteOutDrugNameId = null;
                    base.TypedView.BindingData.ResetBindings(false);
                    return;
                }
                // Only exactly one matching record fills the fields. Zero records, or more than
                // one, clear the dosage list, measure and part count instead.
                if (drugDir.Count == 1)
                {
                    _editableObject.Current.Dosage = drugDir[0].Dosage;
                    _editableObject.Current.Packing = drugDir[0].Packing;
                    List<DrugNameDosagePackingView> drugNameDosagePacking = new List<DrugNameDosagePackingView>();
                    foreach (DrugNameDosagePackingView drugNameDosage in _drugNameDosage)
                    {
                        // Adding the offset to the tree MnnId gives the drug's DrugNameId. The
                        // single option matching that name, dosage and packing is selected, and at
                        // most one option is listed.
                        if (drugNameDosage.DrugNameId == (_currentDrug.MnnId + DRUG_NAME_ID_OFFSET) &&
                            drugNameDosage.Dosage == drugDir[0].Dosage && drugNameDosage.Packing == drugDir[0].Packing)
                        {
                            drugNameDosagePacking.Add(drugNameDosage);
                            base.TypedView.DrugNameDosagePacking = drugNameDosage.Id;
                            break;
                        }
                    }
                    base.TypedView.DrugNameDosagePackingBindingSource.DataSource = drugNameDosagePacking;
                    base.TypedView.DrugNameDosagePackingBindingSource.Position = 0; //Ставим форму препарата из первой строки

                    base.TypedView.DrugMeasure = drugDir[0].PackingNameId;

                    // Part count is offered only for a pack that splits into two or more parts. A
                    // null value, or a value below 2, disables it and leaves it blank.
                    if (drugDir[0].PartCount == null || drugDir[0].PartCount < 2)
                    {
                        base.TypedView.EnablePartCount = false;
                        base.TypedView.PartCount = "";
                    }
                    else
                    {
                        base.TypedView.EnablePartCount = true;
                        base.TypedView.PartCount = "" + drugDir[0].PartCount;
                    }
                }
                else
                {
                    List<DrugNameDosagePackingView> drugNameDosagePacking = new List<DrugNameDosagePackingView>();
                    base.TypedView.DrugNameDosagePackingBindingSource.DataSource = drugNameDosagePacking;
                    base.TypedView.DrugMeasure = null;
                    base.TypedView.EnablePartCount = false;
                    base.TypedView.PartCount = "";
                }
            }
        }
        
        /// <summary>
        /// The sender is the new Patient or null. A different or cleared patient drops the chosen
        /// benefit. A null sender empties the benefit list and the journal and returns. Choosing
        /// the same patient again skips reloading and only repeats the refusal warning. A new
        /// patient gets benefits reloaded and the journal loaded in the background.
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            if(_currentPatient != null && (sender == null || _currentPatient.Id != ((Patient)sender).Id))
                _editableObject.Current.Benefit = null;
            if (sender == null)
            {
                _currentPatient = null;
                List<BenefitView> b1 = new List<BenefitView>();
                base.TypedView.BenefitsBindingSource.DataSource = b1;

                List<PrescriptionView> b2 = new List<PrescriptionView>();
                base.TypedView.PatientPrescriptionsJournal.SetData(b2);
            }
            // Reached with a null sender only when _currentPatient is already null, so the cast of
            // sender is not reached in that case. The check at 483 then returns.
            if (_currentPatient == null || _currentPatient.Id != ((Patient)sender).Id)
            {
                _currentPatient = (Patient)sender;
                if (_currentPatient == null)
                    return;
                try
                {
                    //загрузка списка действующих (или начинающих действовать в будущем) льгот пациента
                    LogicalOperation filter = new LogicalOperation(LogicalOperationType.And);
                    filter.Conditions.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
                    filter.Conditions.Add(new Condition("_active", Comparison.Equal, true));
                    LogicalOperation finalOp = new LogicalOperation(LogicalOperationType.Or);
                    finalOp.Conditions.Add(new Condition("_cancelDate", Comparison.Greater, DateTime.Today));
                    finalOp.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
                    // Finance source 1 limits the list to the regional category. Otherwise it is
                    // limited to the federal category, unless the prescription is seven-nosology,
                    // which loads every category here.
                    if (_editableObject.Current.FinanceSource == 1)
                    {
                        filter.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "региональная"));
                    }
                    else
                    {
                        if (!_editableObject.Current.IsSevenNosology)
                            filter.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "федеральная"));
                    }

                    filter.Conditions.Add(finalOp);
                    List<BenefitView> benefits = Directory<BenefitView>.Get(Proxy.Instance, filter);
                    // For seven-nosology, federal benefits are preferred. If the patient has none,
                    // all loaded benefits are kept.
                    if (_editableObject.Current.IsSevenNosology)
                    {
                        List<BenefitView> benefitsOfWorking = benefits.FindAll(FederalBenefitsMatch);

                        if (benefitsOfWorking.Count > 0)
                            benefits = benefitsOfWorking;
                    }
                    base.Caption = GetCaption();
                    base.TypedView.BenefitsBindingSource.DataSource = benefits;
                    // A prescription with no benefit gets the patient's only benefit
                    // automatically. With two or more, the user has to choose.
                    if (_editableObject.Current.BenefitId == null && benefits.Count == 1)
                    {
                        _editableObject.Current.Benefit = (Benefit) benefits[0].GetExtendEntity();
                        base.TypedView.BindingData.ResetBindings(false);
                    }
                    //загрузка журнала предыдущих рецептов 
                    base.TypedView.PatientPrescriptionsJournal.ShowProgression = true;
                    // A journal load still running for the previous patient is asked to cancel.
                    // Its result is then dropped in the completion handler.
                    if (_patientPrescriptionLoad != null && _patientPrescriptionLoad.IsBusy)
                        _patientPrescriptionLoad.CancelAsync();
                    _patientPrescriptionLoad = new BackgroundWorker();
                    _patientPrescriptionLoad.WorkerSupportsCancellation = true;
                    _patientPrescriptionLoad.DoWork +=
                        new DoWorkEventHandler(_patientPrescriptionLoad_DoWork);
                    _patientPrescriptionLoad.RunWorkerCompleted +=
                        new RunWorkerCompletedEventHandler(_patientPrescriptionLoad_RunWorkerCompleted);
                    _patientPrescriptionLoad.RunWorkerAsync(_currentPatient.Id);
                }
                catch (Exception ex)
                {
                    OnException(ex);
                    return;
                }
            }
            // Refusal is reported through OnException as a warning only. Saving is where it is
            // confirmed (finance source 1) or blocked (any other source).
            if (_currentPatient.Recusant)
            {
                if (_editableObject.Current.FinanceSource == 1)
                {
                    base.OnException(new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему нежелательна."));
                }
                else
                {
                    base.OnException(new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему невозможна."));
                }
            }
        }

        /// <summary>
        /// Predicate for FindAll. It matches the federal category regardless of letter case.
        /// </summary>
        private bool FederalBenefitsMatch(BenefitView benefit)
        {
            if(benefit.BenefitCategoryType.ToLower() == "федеральная")
                return true;
            return false;
        }

        /// <summary>
        /// Runs at lowest priority and waits two seconds first, so a rapid change of patient can
        /// cancel it before the query is sent. Cancellation is checked both before and after the
        /// query.
        /// </summary>
        private void _patientPrescriptionLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;
            Thread.Sleep(2000);
            BackgroundWorker worker = (BackgroundWorker)sender;
            e.Result = new List<PrescriptionView>();
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            List<PrescriptionByPatientView> pbpv =
                Directory<PrescriptionByPatientView>.Get(Proxy.Instance,
                                                         new Condition("_patientId", Comparison.Equal, e.Argument));
            e.Result = pbpv;
            if(worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// The progress flag is cleared even if the view throws while doing so. A cancelled run is
        /// skipped before e.Result is read, because RunWorkerCompletedEventArgs.Result throws when
        /// Cancelled is true.
        /// </summary>
        private void _patientPrescriptionLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                base.TypedView.PatientPrescriptionsJournal.ShowProgression = false;
            }catch{}
            if(!e.Cancelled)
            {
                if(e.Error != null)
                {
                    OnException(e.Error);
                    return;
                }                
                base.TypedView.PatientPrescriptionsJournal.SetData((List<PrescriptionByPatientView>)e.Result);
            }
        }

        /// <summary>
        /// Opens benefit editing for the current patient. It listens for a new benefit so that the
        /// form can pick it up; see PrescriptionPresenter_AddBenefitComplete.
        /// </summary>
        private void TypedView_EditPatient(object sender, EventArgs e)
        {
            if (_currentPatient != null)
            {
                WorkItem item = new BenefitWorkItem(_currentPatient, Proxy.Instance);
                ((BenefitPresenter)item.Presenter).AddBenefitComplete += PrescriptionPresenter_AddBenefitComplete;
                SmartApplication.Instance.WindowWorkspace.ShowWorkItem(item);
            }
        }

        /// <summary>
        /// Reloads all of the patient's benefits, with no active or category filter as in
        /// TypedView_PatientChanged. It then makes the benefit whose Id matches the one just added
        /// the prescription's benefit.
        /// </summary>
        private void PrescriptionPresenter_AddBenefitComplete(BenefitEventArgs args)
        {
            
            List<BenefitView> benefits = 
                Directory<BenefitView>.Get(Proxy.Instance,
                new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
            base.TypedView.BenefitsBindingSource.DataSource = benefits;
            BenefitView newBenefit = benefits.Find(
                delegate(BenefitView benefit)
                {
                    Guid id = benefit.Id;
                    if (args.Benefit.Id != null && id == args.Benefit.Id.Value)
                        return true;
                    return false;
                });
            _editableObject.Current.Benefit = (Benefit)newBenefit.GetExtendEntity();
        }

        /// <summary>
        /// Quick print sends the prescription Id to the print worker. Otherwise a report tab is
        /// opened, which needs a stored prescription, because Id.Value is read.
        /// </summary>
        private void TypedView_Print(object sender, EventArgs e)
        {
            if (base.TypedView.IsQuickPrint)
            {
                _printWorcker.RunWorkerAsync(_editableObject.Current.Id);
            }
            else
            {
                WorkItem item = new PrescriptionReportWorkItem(_editableObject.Current.Id.Value);
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            }
        }
        
        private void View_Save(object sender, EventArgs e)
        {
            TryToSaveEntity();
        }

        /// <summary>
        /// Checks run in order and any No answer stops the save: a past write-out date is
        /// confirmed, a patient is required, and refusal is confirmed or blocked. A thrown
        /// BusinessLogicException ends the save and reaches OnException through the catch below.
        /// </summary>
        protected override void TryToSaveEntity()
        {
            try
            {
                if(_editableObject.Current.WriteOutDate < DateTime.Now.Date)
                {
                    DialogResult result = MessageBox.Show("Указанная дата выписки меньше текущей даты. Продолжить выписку?",
                        "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                        return;
                }

                if(_currentPatient == null)
                {
                    throw new BusinessLogicException("Не выбран пациент");
                }

                if(_currentPatient!=null && _currentPatient.Recusant)
                {
                    if(_editableObject.Current.FinanceSource==1)
                    {
                        DialogResult result = MessageBox.Show("Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему нежелательна. Продолжить выписку?",
                            "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.No)
                            return;
                    }else
                    {
                        throw new BusinessLogicException("Внимание! Выбранный пациент отказался от предоставленных льгот. Выписка рецепта ему невозможна.");
                    }
                }

                // If the card number typed in the view differs, the patient is saved at once with
                // the trimmed number, before the prescription itself is saved.
                if (!base.TypedView.CardNumber.Trim().Equals(_currentPatient.CardNumber))
                {
                    _currentPatient.CardNumber = base.TypedView.CardNumber.Trim();
                    _currentPatient.SaveWithOutCheckActions();
                }

                // Dosage and packing come from the option selected in the view. With no selection
                // they become an empty string and 0.
                _editableObject.Current.Dosage = base.TypedView.CurentDrugNameDosagePackingView != null ?
                    base.TypedView.CurentDrugNameDosagePackingView.Dosage : "";
                _editableObject.Current.Packing = base.TypedView.CurentDrugNameDosagePackingView != null ?
                    base.TypedView.CurentDrugNameDosagePackingView.Packing : 0;

                _editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
                _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
                string operation;
                // A stored prescription is saved, with the default expiration date filled in when
                // none is set. A new one is written out instead, after a warning when it has no
                // insurance policy.
                if (_editableObject.Current.Id != null)
                {
                    // сохраняем
                    if (_editableObject.Current.ExpirationDateId == Guid.Empty)
                    {
                        _editableObject.Current.ExpirationDateId = ConstDirectory.Inst.DefaultExpirationDate;
                    }
                    _editableObject.Current.Save();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
                    operation = "сохранен";
                }
                else
                {
                    //выписываем
                    DialogResult result = DialogResult.Yes;
                    if(_editableObject.Current.InsurancePolicyId == Guid.Empty)
                    {
                        result =
                            MessageBox.Show("У пациента отсутствует страховой полис. Выписать рецепт?",
                                            "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                    if (result == DialogResult.No)
                        return;
                    _editableObject.Current.WriteOut();
                    SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);

                    operation = "выписан";
                }
                // Runs after a successful save or write-out: end edit, remember the doctor, report
                // the number, print, close, and then offer another prescription.
                _editableObject.EndEdit();
                SaveLastDoctor();
                MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно " + operation + ".",
                    "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Printing follows every successful save, using the quick or report path chosen in
                // TypedView_Print.
                TypedView_Print(this, null);
                //базовый обработчик позаботится об обновлении списка
                base.TypedView.ClosePrescription();
                DialogResult resultYN = MessageBox.Show("Хотите выписать еще рецепт данному пациенту?",
                        "Копирование рецепта", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (resultYN == DialogResult.Yes)
                {
                    // The copy carries over the benefit, disease, expiration date, finance source,
                    // policy, series, date, doctor and institution. No drug, dosage or packing is
                    // set on it.
                    GALBERIX.DorroDex.Entities.Prescriptions.Prescription newP = new GALBERIX.DorroDex.Entities.Prescriptions.Prescription(Proxy.Instance);
                    newP.Benefit = _editableObject.Current.Benefit;
                    newP.DiseaseId = _editableObject.Current.DiseaseId;
                    newP.ExpirationDateId = _editableObject.Current.ExpirationDateId;
                    newP.FinanceSource = _editableObject.Current.FinanceSource;
                    newP.InsurancePolicyId = _editableObject.Current.InsurancePolicyId;
                    newP.PrescriptionSeries = _editableObject.Current.PrescriptionSeries;
                    newP.WriteOutDate = _editableObject.Current.WriteOutDate;
                    newP.WriteOutDoctor = _editableObject.Current.WriteOutDoctor;
                    newP.WriteOutInstitutionId = _editableObject.Current.WriteOutInstitutionId;
                    PrescriptionWorkItem item = new PrescriptionWorkItem(_curentOrganizationView);
                    item.EditPrescription(newP);
                    SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
                }
            }
            catch(Exception ex)
            {
                OnException(ex);
            }
        }

        /// <summary>
        /// Copies the view's grid rows into the drugs to release. It then either releases the
        /// prescription and makes the form read-only, or defers it. Either way the prescription is
        /// marked saved, editing is ended and the form is closed. Any failure goes to OnException
        /// before EndEdit.
        /// </summary>
        void TypedView_PrescriptionRelease(object sender, EventArgs e)
        {
            try
            {
                _editableObject.Current.DrugsToRelease = (List<GALBERIX.DorroDex.Entities.Drug.DrugsToRelease>)base.TypedView.ReleaseDrugsGridSource;
                // выполняем команду
                if (!base.TypedView.Defer)
                {
                    _editableObject.Current.Release();
                    base.TypedView.ReadOnly();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отпущен.",
                        "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    _editableObject.Current.Defer();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отсрочен.",
                        "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                _editableObject.Current.Saved = true;
                _editableObject.EndEdit();
                //базовый обработчик позаботится об обновлении списка
                base.TypedView.ClosePrescription();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }

        #region
        /// <summary>
        /// Stores the signer's Guid under an appSettings key in the executable's config file. A
        /// missing key is first added empty and saved, and a failure of that first save is reported
        /// without stopping. A failure of the final save propagates to the caller's catch.
        /// </summary>
        private void SaveLastDoctor()
        {
            Configuration configurationFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettingSection = (AppSettingsSection)configurationFile.GetSection("appSettings");
            if (appSettingSection.Settings["savePrescriptionLastDoctor"] == null)
            {
                appSettingSection.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                try
                {
                    configurationFile.Save(ConfigurationSaveMode.Modified);
                }
                catch (Exception ex)
                {
                    base.OnException(ex);
                }
            }
            appSettingSection.Settings["savePrescriptionLastDoctor"].Value = _editableObject.Current.WriteOutDoctor.ToString();
            ConfigurationManager.RefreshSection("appSettings");
            configurationFile.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// Reads the Guid stored by SaveLastDoctor, adding the key empty if it is absent. An empty
        /// value gives null. A value that is not a Guid makes the Guid constructor throw, which
        /// fails the whole load.
        /// </summary>
        private Guid? GetLastDoctor()
        {
            Configuration configurationFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            AppSettingsSection appSettingSection = (AppSettingsSection)configurationFile.GetSection("appSettings");
            if (appSettingSection.Settings["savePrescriptionLastDoctor"] == null)
            {
                appSettingSection.Settings.Add("savePrescriptionLastDoctor", "");
                ConfigurationManager.RefreshSection("appSettings");
                configurationFile.Save(ConfigurationSaveMode.Modified);
            }
            if (!string.IsNullOrEmpty(appSettingSection.Settings["savePrescriptionLastDoctor"].Value))
            {
                return new Guid(appSettingSection.Settings["savePrescriptionLastDoctor"].Value);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Only reports errors. A successful print needs no further action.
        /// </summary>
        void _printWorcker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                OnException(e.Error);
        }

        /// <summary>
        /// Runs on the print worker. The prescription must load as exactly one view, and anything
        /// else throws, which is then reported by the completion handler. The loaded list is passed
        /// to Directory.JoinWith before the report is built.
        /// </summary>
        private void _printWorcker_DoWork(object sender, DoWorkEventArgs e)
        {
            var prescription = Directory<PrescriptionView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, e.Argument));
            if (prescription.Count != 1)
                throw new ProgramLogicException("Не удалось загрузить рецепт для распечатки.\nОбратитесь к администратору");
            GALBERIX.DorroDex.Entities.Directories.Framework.Directory.JoinWith(Proxy.Instance, prescription);
            LocalReport report = new LocalReport();
            // Kept in a field so that report_SubreportProcessing, which has only the event args,
            // can bind the same view.
            _currentPrView = prescription[0];
            // The report definition is resolved from the application's base directory, not the
            // current working directory.
            report.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Reports\PrescriptionReport\Prescription.rdlc");
            report.SubreportProcessing += report_SubreportProcessing;
            try
            {
                QuickPrintHelper.Print(report);
            }
            catch (Exception ex)
            {
                // Errors raised while printing are reported here and do not reach the completion
                // handler.
                OnException(ex);
            }
        }

        /// <summary>
        /// Gives each subreport the current prescription view as its data. The data source name has
        /// to match the dataset name in the report definition, or the subreport finds no data.
        /// </summary>
        void report_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            BindingSource bs = new BindingSource();
            bs.DataSource = _currentPrView;
            e.DataSources.Add(new ReportDataSource("GT_DorroDex_Entities_PrescriptionView", bs));
        }
        private PrescriptionView _currentPrView;
    }
}
