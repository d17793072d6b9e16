/*
 * Drives the pharmacy screen where a benefit prescription is released, deferred or shown
 * read-only. When the view is attached, the presenter hooks the view's events and starts a
 * background load. That load gathers the prescription, the drug choices with the pharmacy's stock,
 * the doctors, the pharmacists, the packings, any drugs already released and the expiry dates into
 * one list in a fixed order. The completion handler unpacks that list by position and passes it to
 * IntitializePrescription, which binds everything and sets the editing state. After that, the
 * view's event handlers refill the release grid as the user changes the drug, the no-goods flag or
 * the patient, and the release handler saves the result and closes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions;
using GALBERIX.ValidationErrors;
using System.Windows.Forms;


namespace Client
{
    /// <summary>
    /// Presenter for a prescription opened inside a pharmacy, whose organization supplies the stock
    /// and the staff lists used below.
    /// </summary>
    internal class PrescriptionPresenterInPharmacy : Presenter<IPrescriptionReleaseView>
    {
        /// <summary>
        /// Name of the institution that wrote the prescription; the background load fills it and
        /// the completion step shows it with the "Выписан в" prefix.
        /// </summary>
        private string _hcuName = string.Empty;
        /// <summary>
        /// Pharmacy organization the prescription is opened in; its Id filters stock, pharmacists
        /// and release batches, and is stamped on the prescription at release.
        /// </summary>
        private OrganizationView _curentOrganizationView;
        /// <summary>
        /// Edit wrapper around the loaded prescription; its Current is what the view binds to and
        /// what Release or Defer is called on.
        /// </summary>
        private EditableObject<Prescription> _editableObject;
        private List<DrugView> _allDrugViews;
        /// <summary>
        /// Every stock group found in this pharmacy for the prescribed drug, including groups with
        /// zero stock; offered only while the no-goods flag is on.
        /// </summary>
        private List<DrugNameWithCount> _dNameWithCnt;
        /// <summary>
        /// Subset of the stock groups with a positive federal count; offered for federal
        /// prescriptions (finance source 2).
        /// </summary>
        private List<DrugNameWithCount> _dNameWithPositiveFedCnt;
        /// <summary>
        /// Subset of the stock groups with a positive regional count; offered for all other finance
        /// sources.
        /// </summary>
        private List<DrugNameWithCount> _dNameWithPositiveRegCnt;
        /// <summary>
        /// Last drug group picked for release; used to skip repeated change events and to rebuild
        /// the release grid when the no-goods flag flips.
        /// </summary>
        private DrugNameWithCount _currentReleasedDrug = null;
        private DrugNameWithCount _currentDrug = null;
        private Patient _currentPatient = null;

        /// <summary>
        /// The organization must be set here because the load and every handler read its Id without
        /// a null check.
        /// </summary>
        public PrescriptionPresenterInPharmacy(OrganizationView organizationView)
        {
            _curentOrganizationView = organizationView;
        }

        /// <summary>
        /// Caption follows the selected patient; before one is chosen it reads "не выбран пациент".
        /// </summary>
        protected override string GetCaption()
        {
            if (_currentPatient != null)
                return "Рецепт: " + _currentPatient.PersonFio;
            else
                return "Рецепт: не выбран пациент";

        }

        /// <summary>
        /// Subscribes before the load starts so that selections the view raises during binding
        /// already reach the handlers; the progress indicator is cleared in
        /// LoadEntityBck_RunWorkerCompleted.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.PatientChanged += new EventHandler(TypedView_PatientChanged);

            TypedView.ReleasedDrugChanged += new EventHandler(TypedView_ReleasedDrugChanged);
            TypedView.PrescriptionRelease += new EventHandler(TypedView_PrescriptionRelease);
            TypedView.DrugChanged += new EventHandler(TypedView_DrugChanged);
            TypedView.NoGoodsChanged += new EventHandler(TypedView_NoGoodsChanged);

            TypedView.ShowProgress = true;
            RunAsyncLoad(Entity);
        }
        /// <summary>
        /// Runs on the background worker and only queries data, without touching the view. Each
        /// item is appended to loadList at a fixed position (prescription, written-out drug, all
        /// stock groups, federal groups, regional groups, doctors, pharmacists, packings, drug
        /// views, released rows, expiry dates), and LoadEntityBck_RunWorkerCompleted reads them
        /// back by those same indexes, so adding or reordering items means changing both methods
        /// together.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            List<object> loadList = new List<object>();

            Prescription pr = null;
            // A PrescriptionView argument already carries the institution name; a plain
            // Prescription needs a directory lookup for it.
            if (e.Argument is PrescriptionView)
            {
                PrescriptionView pv = e.Argument as PrescriptionView;

                pr = (Prescription)pv.GetExtendEntity();
                _hcuName = pv.HcuName;
            }
            else if (e.Argument is Prescription)
            {
                // This branch takes the prescription from Entity rather than from e.Argument and
                // assumes the institution lookup returns at least one row.
                pr = (Prescription)Entity;
                OrganizationView hcu = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutInstitutionId))[0];
                _hcuName = hcu.FullName;
            }
            else
            {
                throw new ArgumentException("Передан объект неизвестного типа");
            }

            // Only a prescription that is already released keeps its stored no-goods flag; any
            // other state starts with the flag off.
            if (pr.State != PrescriptionState.Released)
            {
                pr.NoGoods = false;
            }

            loadList.Add(pr);

            ICondition condition = null;
            // When a specific drug was written out, the query also admits that drug by id, so it
            // stays in the list even after being marked deleted.
            if (pr.WriteOutDrugId != null)
            {
                condition = new LogicalOperation(LogicalOperationType.Or);
                ((LogicalOperation)condition).Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                ((LogicalOperation)condition).Conditions.Add(new Condition("_id", Comparison.Equal, pr.WriteOutDrugId.Value));
            }
            else
            {
                condition = new Condition("_deleted", Comparison.Equal, false);
            }
            List<DrugView> drugViews = Directory<DrugView>.Get(Proxy.Instance, condition);

            List<DrugNameWithCount> releasedDNameWithCnt = new List<DrugNameWithCount>();

            // With no specific drug written out, the prescription names only a drug name, which is
            // shown as a pseudo-entry whose Id is the name id minus 100000.
            if (pr.WriteOutDrugId == null)
            {
                List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutDrugNameId));

                if (drugNames.Count == 1)
                {
                    DrugNameWithCount dnwc = new DrugNameWithCount();
                    // For example, name id 42 becomes -99958, and TypedView_DrugChanged treats
                    // that Id, which is not above zero, as a name without packing parts.
                    dnwc.Id = drugNames[0].Id - 100000;
                    dnwc.IsMnn = drugNames[0].IsMnn;
                    dnwc.LatinName = drugNames[0].LatinName;
                    dnwc.MnnId = drugNames[0].MnnId;
                    dnwc.Name = drugNames[0].Name;
                    releasedDNameWithCnt.Add(dnwc);
                }
                // ExtWriteOutDrugId gets the same offset so that it matches the Id of the
                // pseudo-entry added above.
                pr.ExtWriteOutDrugId = pr.WriteOutDrugNameId - 100000;
            }
            else
            {
                // For a specific drug, the single matching drug view becomes the written-out
                // entry, with its group id and without MNN data.
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == pr.WriteOutDrugId && pr.WriteOutDrugId != null)
                    {
                        DrugNameWithCount dnwc = new DrugNameWithCount();
                        dnwc.Id = drugView.Id;
                        dnwc.GroupId = drugView.GroupId;
                        dnwc.IsMnn = false;
                        dnwc.LatinName = drugView.LatinName;
                        dnwc.MnnId = null;
                        dnwc.Name = drugView.Name;
                        releasedDNameWithCnt.Add(dnwc);
                        break;
                    }
                }
            }
            loadList.Add(releasedDNameWithCnt);

            List<PharmacyDrugsView> pdViews = new List<PharmacyDrugsView>();

            // A null WriteOutDrugId makes this lifted comparison false, so prescriptions that only
            // name a drug go to the else branch.
            if (pr.WriteOutDrugId >= 0)
            {
                foreach (DrugView drugView in drugViews)
                {
                    if (drugView.Id == pr.WriteOutDrugId && pr.WriteOutDrugId != null)
                    {
                        List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, drugView.DrugNameId));
                        if (drugNames.Count == 1)
                        {
                            // Stock is searched by the name itself when it is an MNN or has no
                            // MNN; otherwise it is searched by its MNN, so trade names sharing
                            // that MNN also count.
                            if (true == drugNames[0].IsMnn || null == drugNames[0].MnnId)
                                pdViews = PharmacyDrugsView.Get(Proxy.Instance, _curentOrganizationView.Id, drugNames[0].Id.Value, true);
                            else
                                pdViews = PharmacyDrugsView.Get(Proxy.Instance, _curentOrganizationView.Id, drugNames[0].MnnId.Value, true);
                        }
                        else
                        {
                            // More or fewer than one matching name is treated as a program logic
                            // error, and the load fails through the worker's error result.
                            throw new ProgramLogicException("По запросу наименований ЛС с идентификатором" + pr.WriteOutDrugNameId + "найдено " + drugNames.Count + " экземпляров");
                        }
                    }
                }
            }
            else
            {
                List<DrugName> drugNames = Directory<DrugName>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, pr.WriteOutDrugNameId));

                if (drugNames.Count == 1)
                {
                    // Same MNN rule as above, keyed on the prescription's name id instead of the
                    // drug view's name id.
                    if (true == drugNames[0].IsMnn || null == drugNames[0].MnnId)
                        pdViews = PharmacyDrugsView.Get(Proxy.Instance, _curentOrganizationView.Id, pr.WriteOutDrugNameId.Value, true);
                    else
                        pdViews = PharmacyDrugsView.Get(Proxy.Instance, _curentOrganizationView.Id, drugNames[0].MnnId.Value, true);
                }
                else
                {
                    throw new ProgramLogicException("По запросу наименований ЛС с идентификатором" + pr.WriteOutDrugNameId + "найдено " + drugNames.Count + " экземпляров");
                }
            }
            // Turns the stock rows into one choice per drug group, filling in the name details
            // from the first drug view of that group.
            List<DrugNameWithCount> drugViewPDs = new List<DrugNameWithCount>();
            List<DrugNameWithCount> drugViewPDsFed = new List<DrugNameWithCount>();
            List<DrugNameWithCount> drugViewPDsReg = new List<DrugNameWithCount>();

            foreach (DrugView dw in drugViews)
            {
                foreach (PharmacyDrugsView pdv in pdViews)
                {
                    // The Find on GroupId keeps a group from being added twice when several drug
                    // views or stock rows share it; the first drug view met wins, and the counts
                    // come from the stock row that matched.
                    if (drugViewPDs.Find(delegate(DrugNameWithCount __p) { if (__p.GroupId == pdv.GroupId) return true; else return false; }) == null
                        && pdv.GroupId == dw.GroupId)
                    {
                        DrugNameWithCount dnwc = new DrugNameWithCount();
                        dnwc.Id = dw.Id;
                        dnwc.GroupId = dw.GroupId;
                        dnwc.IsMnn = false;
                        dnwc.LatinName = dw.LatinName;
                        dnwc.MnnId = null;
                        dnwc.Name = dw.Name;
                        dnwc.RegionalCount = pdv.RegionalCount;
                        dnwc.FederalCount = pdv.FederalCount;
                        drugViewPDs.Add(dnwc);
                        // The same object goes into the full list and into each positive-count
                        // list, so a group with both counts above zero appears in all three.
                        if (dnwc.RegionalCount > 0)
                            drugViewPDsReg.Add(dnwc);
                        if (dnwc.FederalCount > 0)
                            drugViewPDsFed.Add(dnwc);
                    }
                }
            }
            loadList.Add(drugViewPDs);
            loadList.Add(drugViewPDsFed);
            loadList.Add(drugViewPDsReg);

            // Doctors are looked up by the id stored in WriteOutDoctor; IntitializePrescription
            // then narrows them by permission code.
            List<DoctorPermission> employees =
                Directory<DoctorPermission>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal,pr.WriteOutDoctor));
            loadList.Add(employees);

            // Pharmacists of this pharmacy who hold the release permission and are not discharged.
            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
            lo.Conditions.Clear();
            lo.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _curentOrganizationView.Id));
            lo.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, ActionCode.ReleasePrescription));
            lo.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            List<EmployeePermission> phemployees =
                Directory<EmployeePermission>.Get(Proxy.Instance, lo);
            // The employee already recorded as having released the prescription is added to the
            // list if the filter dropped them (for example after discharge), so the bound
            // selection can still show them.
            if (pr.ReleaseEmployee != null && pr.ReleaseEmployee != Guid.Empty && pr.ReleaseEmployee != null)
            {
                bool present = false;
                foreach (EmployeePermission ep in phemployees)
                {
                    Guid id = ep.Id;
                    if (pr.ReleaseEmployee != null && id == pr.ReleaseEmployee)
                    {
                        present = true;
                        break;
                    }
                }

                if (!present)
                {
                    ICondition conDrug = new Condition("_id", Comparison.Equal, pr.ReleaseEmployee);
                    List<EmployeePermission> emDrug = Directory<EmployeePermission>.Get(Proxy.Instance, conDrug);
                    if (emDrug.Count > 0)
                    {
                        // The employee is appended to a fresh copy of the list, so the list
                        // returned by the query is left unchanged.
                        List<EmployeePermission> tempEmpList = new List<EmployeePermission>(phemployees);
                        phemployees = tempEmpList;
                        phemployees.Add(emDrug[0]);
                    }
                }
            }
            loadList.Add(phemployees);

            List<PackingName> drugPackings = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
            loadList.Add(drugPackings);

            loadList.Add(drugViews);

            #region Уже отпущенные лекарственные препараты
            // Rebuilds the release grid rows for a prescription that was already released, using
            // the document lines stored against it.
            List<DocumentDrugs> documentDrugsList = Directory<DocumentDrugs>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, pr.DocumentId));
            List<DrugsToRelease> releasedDrugsToRelease = new List<DrugsToRelease>();

            // For a normal release, the candidate batches come from the group of the first
            // released drug, and each stored line is then matched to a batch.
            if (documentDrugsList.Count > 0 && pr.State == PrescriptionState.Released && false == pr.NoGoods)
            {
                int drugId = documentDrugsList[0].DrugId.Value;

                int groupId = Directory<DrugDirectory>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, drugId))[0].GroupId;

                releasedDrugsToRelease = Prescription.GetDrugsToRelease(Proxy.Instance,
                        pr.Id.Value,
                        groupId,
                        pr.FinanceSource,
                        _curentOrganizationView.Id,
                        pr.WriteOutInstitutionId);

                // определяем количество уже отпущенных ЛС(для созданной здесь строки в таблице)
                foreach (DocumentDrugs dd in documentDrugsList)
                {
                    foreach (DrugsToRelease dtr in releasedDrugsToRelease)
                    {
                        // A line matches a batch only when drug, price, series, invoice date,
                        // dosage and expiry date are all equal; batches that match no line keep
                        // their default counts.
                        if (dd.DrugId == dtr.DrugId
                            && dd.Price == dtr.Price
                            && dd.Series == dtr.Series
                            && dd.InvoiceCreatedDate == dtr.InvoiceDate
                            && dd.DrugDosage == dtr.Dosage
                            && dd.ExpirationDate == dtr.ExpirationDate)
                        {
                            dtr.ReleaseCount = (int)dd.DecimalCount;
                            
                            List<DrugView> currentDrugList = Directory<DrugView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, dd.DrugId));
                            if (currentDrugList[0].PartCount > 0)
                            {
                                // Splits a fractional quantity into whole packs and parts: 2.5
                                // packs with PartCount 10 gives ReleaseCount 2 and
                                // ReleasePartCount 5.
                                dtr.ReleasePartCount = (int)((dd.DecimalCount - (decimal)(int)dd.DecimalCount) * currentDrugList[0].PartCount.Value);
                            }

                            dtr.ReleaseDecimalCount = dd.DecimalCount;
                            break;
                        }
                    }
                }
            }
            else if (pr.State == PrescriptionState.Released && pr.NoGoods)
            {
                foreach (DrugView dw in drugViews)
                {
                    if (dw.Id == pr.ReleaseDrugId.Value)
                    {
                        releasedDrugsToRelease.Add(new DrugsToRelease());
                        releasedDrugsToRelease[0].ReleaseDecimalCount  = pr.ReleaseСount;
                        releasedDrugsToRelease[0].ReleaseCount = (int)releasedDrugsToRelease[0].ReleaseDecimalCount;
                        // Parts are computed only when a pack holds more than one part; 1.25 packs
                        // with PartCount 4 gives 1 whole pack and 1 part.
                        if (dw.PartCount!=null &&  dw.PartCount>1)
                        {
                            releasedDrugsToRelease[0].ReleasePartCount = (int) ((releasedDrugsToRelease[0].ReleaseDecimalCount - releasedDrugsToRelease[0].ReleaseCount)*(dw.PartCount.Value));
                        }
                        releasedDrugsToRelease[0].Code = dw.Code;
                        releasedDrugsToRelease[0].Dosage = dw.Dosage;
                        releasedDrugsToRelease[0].DrugId = pr.ReleaseDrugId.Value;
                        releasedDrugsToRelease[0].Name = dw.Name;
                        releasedDrugsToRelease[0].Price = pr.ReleasePrice;
                        releasedDrugsToRelease[0].Series = "--";
                        break;
                    }
                }
            }

            loadList.Add(releasedDrugsToRelease);
            #endregion
            // The expiry dates come last, at index 10, and the whole list becomes the worker's
            // result.
            loadList.Add(Directory<ExpirationDate>.Get(Proxy.Instance,null));
            e.Result = loadList;
        }

        /// <summary>
        /// The seven-nosology flag takes priority over the finance source; after that, source 2 is
        /// federal and every other value is regional.
        /// </summary>
        private PrescriptionType GetPrescriptionType(Prescription pr)
        {
            if (pr.IsSevenNosology)
            {
                return PrescriptionType.SevenNosology;
            }
            else
            {
                if (pr.FinanceSource == 2)
                {
                    return PrescriptionType.Federal;
                }
                else
                {
                    return PrescriptionType.Regional;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after the load. On error it hides progress and reports the error
        /// without binding anything; otherwise it casts each loadList slot back to the type DoWork
        /// put at that index.
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            List<object> loadList = (List<object>)e.Result;

            Prescription pr = (Prescription)loadList[0];
            List<DrugNameWithCount> dw = (List<DrugNameWithCount>)loadList[1];
            List<DrugNameWithCount> phDrViews = (List<DrugNameWithCount>)loadList[2];
            // Slot 2 is kept both as a local for IntitializePrescription and as the no-goods list
            // for later toggles.
            _dNameWithCnt = (List<DrugNameWithCount>)loadList[2];
            _dNameWithPositiveFedCnt = (List<DrugNameWithCount>)loadList[3];
            _dNameWithPositiveRegCnt = (List<DrugNameWithCount>)loadList[4];
            List<DoctorPermission> employees = (List<DoctorPermission>)loadList[5];
            List<EmployeePermission> phemployees = (List<EmployeePermission>)loadList[6];
            List<PackingName> drugPackings = (List<PackingName>)loadList[7];
            _allDrugViews = (List<DrugView>)loadList[8];
            List<DrugsToRelease> releasedDtr = (List<DrugsToRelease>)loadList[9];
            // Packing and expiry lists are bound before IntitializePrescription, so lookups in the
            // bound prescription can resolve.
            TypedView.DrugMeasureBindingSource.DataSource = drugPackings;
            TypedView.ExpirationDatesBindingSource.DataSource = (List<ExpirationDate>)loadList[10];

            IntitializePrescription(pr, dw, phDrViews,employees,phemployees,releasedDtr);
        }

        /// <summary>
        /// Binds the loaded data to the view in a set order: layout, edit wrapper, lists, default
        /// selections, editing mode, patient, main binding, release grid. At the end the
        /// prescription is marked Saved, so the defaults applied here do not count as user changes.
        /// </summary>
        private void IntitializePrescription(Prescription pr
            , List<DrugNameWithCount> dw
            , List<DrugNameWithCount> phDrViews
            , List<DoctorPermission> employees
            , List<EmployeePermission> phemployees
            , List<DrugsToRelease> releasedDtr)
        {
            TypedView.InitPanelLayout();
            _editableObject = new EditableObject<Prescription>(pr);
            Entity = _editableObject.Current;

            // Users with the release action get the release controls, and an empty release date
            // defaults to today.
            if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription))
            {
                TypedView.CanRelease();
                if (_editableObject.Current.ReleaseDate == null)
                _editableObject.Current.ReleaseDate = DateTime.Today;
            }
            TypedView.DrugViewBindingSource.DataSource = dw;
            TypedView.PrescriptionType = GetPrescriptionType(_editableObject.Current);
            // The drug choices start with only the groups that have stock in the prescription's
            // own finance source.
            if (_editableObject.Current.FinanceSource == 2) //федеральный рецепт
            {
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveFedCnt;
            }
            else
            {
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveRegCnt;
            }

            // Установка выбранного упаковщика ЛС 
            int? priorDrugId = null;

            // The preselected group is the one of the drug already released or, if none was
            // released yet, the drug written out.
            if (_editableObject.Current.ReleaseDrugId == null)
                priorDrugId = _editableObject.Current.WriteOutDrugId;
            else
                priorDrugId = _editableObject.Current.ReleaseDrugId;

            List<DrugDirectory> drs = Directory<DrugDirectory>
                                .Get(Proxy.Instance, new Condition("_id", Comparison.Equal, priorDrugId), 1);
            // That group is selected only if it is among the offered choices; otherwise the view's
            // selection stays as it is.
            if (drs.Count > 0)
                if (TypedView.PharmacyDrugViewsBindingSource.DataSource != null &&
                    ((List<DrugNameWithCount>)TypedView.PharmacyDrugViewsBindingSource.DataSource).
                        Exists(delegate(DrugNameWithCount dn) { if (dn.GroupId == drs[0].GroupId) return true; else return false; }))
                    TypedView.ReleasedDrugId = drs[0].GroupId;

            // With no match but exactly one offered group, that group is selected automatically.
            if (TypedView.ReleasedDrugId == null && TypedView.PharmacyDrugViewsBindingSource.Count == 1)
                TypedView.ReleasedDrugId = ((List<DrugNameWithCount>)TypedView.PharmacyDrugViewsBindingSource.DataSource)[0].GroupId;

            // Only doctors holding the write-out permission that matches the finance source are
            // shown: the regional permission for source 1 and the federal one for source 2.
            TypedView.EmployeePermissionBindingSource.DataSource =
                employees.FindAll(delegate(DoctorPermission emp)
                                    {
                                        return (emp.EmployeePermissionCodeId == EmployeePermissionCodes.WriteOutPrescription 
                                            && _editableObject.Current.FinanceSource == 1) // Выписка регионального льготного рецепта
                                            || (emp.EmployeePermissionCodeId == EmployeePermissionCodes.WriteOutFederalPrescription 
                                            && _editableObject.Current.FinanceSource == 2); // Выписка федерального льготного рецепта
                                    });
            TypedView.PhemployeePermissionBindingSource.DataSource = phemployees;

            // The release application method defaults to the written-out one when it is empty.
            if (string.IsNullOrEmpty(_editableObject.Current.ReleaseApplicationMethod))
            {
           
                    _editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
                
            }
            // Shown as dosage followed by " №" and the pack size when a packing number exists.
            TypedView.DrugDosagePackingInPharmacy =
                _editableObject.Current.Dosage + (_editableObject.Current.Packing == null ? "" : (" №" + _editableObject.Current.Packing.Value));

            // Cancelled prescriptions are always read-only. A released one stays editable for
            // ReleasedEditDays days after its input date; for example, with 3 days and input on
            // the 1st, it becomes read-only on the 5th.
            if (_editableObject.Current.State == PrescriptionState.Canceled
                || (_editableObject.Current.State == PrescriptionState.Released
                    && _editableObject.Current.ReleaseInputDate.Value.Date.AddDays(Prescription.ReleasedEditDays).CompareTo(DateTime.Today) < 0))
            {
                TypedView.ReadOnly();
            }
            else if (_editableObject.Current.State == PrescriptionState.Deferred)
            {
                TypedView.Defer = true;
            }

            TypedView.WriteOutDrugViewId = _editableObject.Current.WriteOutDrugId;

            // When release rows exist, the written-out id is replaced with the first released
            // row's drug id.
            if (releasedDtr.Count > 0)
            {
                _editableObject.Current.ExtWriteOutDrugId = releasedDtr[0].DrugId;
            }

            // The patient, and so the patient's benefits, are shown before the benefit is bound.
            TypedView.Patient = _editableObject.Current.Patient;
            TypedView.BindingData.DataSource = _editableObject.Current;



            // For an existing release, the part count of the preselected drug and the rebuilt rows
            // are shown in the release grid.
            if (releasedDtr.Count > 0)
            {
                if (drs.Count == 1)
                {
                    TypedView.ReleasedPartCount = drs[0].PartCount != null ? drs[0].PartCount.Value.ToString() : "";
                }
                TypedView.ReleaseDrugsGridSource = releasedDtr;
            }

            TypedView.HCUName = "Выписан в " + _hcuName;
            _editableObject.Current.Saved = true;
        }
        #region TypedView events handlers
        /// <summary>
        /// The view passes the selected group as sender. A null sender or an unchanged selection is
        /// ignored, so repeated events do not query the server again.
        /// </summary>
        private void TypedView_ReleasedDrugChanged(object sender, EventArgs e)
        {
            if (_currentReleasedDrug != (DrugNameWithCount)sender)
            {
                if (sender != null)
                {
                    _currentReleasedDrug = (DrugNameWithCount)sender;
                    // Takes the first directory drug of the group to fill the Latin name, dose,
                    // part count and packing of the released drug.
                    List<DrugDirectory> drugViewDirectory = Directory<DrugDirectory>.Get(Proxy.Instance,
                        new Condition("_groupId",
                        Comparison.Equal, _currentReleasedDrug.GroupId),
                        1);
                    if (drugViewDirectory.Count == 1)
                    {
                        List<DrugName> dN = Directory<DrugName>.Get(Proxy.Instance,
                            new Condition("_id",
                            Comparison.Equal, drugViewDirectory[0].NameId));

                        if (dN.Count == 1)
                        {
                            TypedView.ReleasedLatinDrugName = dN[0].LatinName;
                        }
                        TypedView.ReleasedDrugDose = drugViewDirectory[0].Dosage;
                        TypedView.ReleasedPartCount = drugViewDirectory[0].PartCount != null ? drugViewDirectory[0].PartCount.Value.ToString() : "";
                        TypedView.ReleasedDrugMeasure = drugViewDirectory[0].PackingNameId;
                        // Entering parts is allowed only when a pack holds two or more parts.
                        if (drugViewDirectory[0].PartCount == null || (drugViewDirectory[0].PartCount != null && drugViewDirectory[0].PartCount.Value <=1))
                        {
                            TypedView.EnableReleasePartCount = false;
                        }
                        else
                        {
                            TypedView.EnableReleasePartCount = true;
                        }
                    }

                    // Under no-goods, the grid gets a single row with zero count and price for the
                    // first drug view of the group, with no stock query.
                    if (_editableObject.Current.NoGoods)
                    {
                        foreach (DrugView dv in _allDrugViews)
                        {
                            if (dv.GroupId == _currentReleasedDrug.GroupId)
                            {
                                List<DrugsToRelease> dtr1 = new List<DrugsToRelease>();
                                dtr1.Add(new DrugsToRelease());
                                dtr1[0].Code = dv.Code;
                                dtr1[0].Count = 0;
                                dtr1[0].Dosage = dv.Dosage;
                                dtr1[0].DrugId = dv.Id;
                                dtr1[0].Name = _currentReleasedDrug.Name;
                                dtr1[0].Price = 0;
                                dtr1[0].Series = "--";
                                TypedView.ReleaseDrugsGridSource = dtr1;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise, the grid lists the batches available for this group, finance
                        // source, pharmacy and institution; a failed query is reported and leaves
                        // the grid unchanged.
                        try
                        {
                            var rdtr = Prescription.GetDrugsToRelease(Proxy.Instance,
                                _editableObject.Current.Id.Value,
                                _currentReleasedDrug.GroupId,
                                _editableObject.Current.FinanceSource,
                                _curentOrganizationView.Id,
                                _editableObject.Current.WriteOutInstitutionId);
                            TypedView.ReleaseDrugsGridSource = rdtr;
                        }
                        catch (Exception ex)
                        {
                            OnException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The view passes the new flag value as a boxed bool in sender. On, every stock group is
        /// offered; off, only the groups with positive stock in the finance source are offered
        /// again.
        /// </summary>
        private void TypedView_NoGoodsChanged(object sender, EventArgs e)
        {
            if ((bool)sender)
            {
                TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithCnt;

                if (_currentReleasedDrug != null)
                {
                    foreach (DrugView dv in _allDrugViews)
                    {
                        // The placeholder row is matched by drug id here, while
                        // TypedView_ReleasedDrugChanged matches by group id.
                        if (dv.Id == _currentReleasedDrug.Id && _currentReleasedDrug.Id != null)
                        {
                            List<DrugsToRelease> dtr1 = new List<DrugsToRelease>();
                            dtr1.Add(new DrugsToRelease());
                            dtr1[0].Code = dv.Code;
                            dtr1[0].Count = 0;
                            dtr1[0].Dosage = dv.Dosage;
                            dtr1[0].DrugId = _currentReleasedDrug.Id.Value;
                            dtr1[0].Name = _currentReleasedDrug.Name;
                            dtr1[0].Price = 0;
                            dtr1[0].Series = "--";
                            TypedView.ReleaseDrugsGridSource = dtr1;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (_editableObject.Current.FinanceSource == 2) //федеральный рецепт
                {
                    TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveFedCnt;
                }
                else
                {
                    TypedView.PharmacyDrugViewsBindingSource.DataSource = _dNameWithPositiveRegCnt;
                }

                // Turning the flag off reloads the real batches for the current group, if one is
                // selected.
                if (_currentReleasedDrug != null)
                {
                    try
                    {
                        var rdtr = Prescription.GetDrugsToRelease(Proxy.Instance, _editableObject.Current.Id.Value, _currentReleasedDrug.GroupId, _editableObject.Current.FinanceSource, _curentOrganizationView.Id, _editableObject.Current.WriteOutInstitutionId);
                        TypedView.ReleaseDrugsGridSource = rdtr;
                    }
                    catch (Exception ex)
                    {
                        OnException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the written-out drug. A positive Id is a real drug whose packing and
        /// parts are looked up; any other Id is a name-only entry, which gets a decimal count mask
        /// and no packing.
        /// </summary>
        private void TypedView_DrugChanged(object sender, EventArgs e)
        {
            if (sender != null && (sender is DrugNameWithCount))
            {
                _currentDrug = (DrugNameWithCount)sender;
                TypedView.LatinDrugName = _currentDrug.LatinName;

                if (_currentDrug.Id > 0)
                {
                    TypedView.DecimalCountMask = false;
                    List<DrugDirectory> dd = null;
                    try
                    {
                        // A failed lookup is reported as a business-logic message, and the rest of
                        // the update is skipped.
                        dd = Directory<DrugDirectory>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _currentDrug.Id.Value));
                    }
                    catch (Exception)
                    {
                        OnException(new BusinessLogicException("Не удалось загрузить информацию о выписанном ЛС"));
                        return;
                    }
                    if (dd.Count == 1)
                    {
                        TypedView.WriteOutDrugMeasure = dd[0].PackingNameId;
                        // With no part count, or fewer than two parts per pack, part entry is
                        // disabled and cleared.
                        if (dd[0].PartCount == null || (dd[0].PartCount!=null && dd[0].PartCount.Value <2))
                        {
                            TypedView.EnablePartCount = false;
                            TypedView.PartCount = "";
                            return;
                        }
                        TypedView.EnablePartCount = true;
                        TypedView.PartCount = dd[0].PartCount.Value.ToString();
                        // A fractional written-out count is split into whole packs and parts: 1.5
                        // with PartCount 20 becomes 1 pack and 10 parts.
                        if ((decimal)(int)_editableObject.Current.WriteOutDrugCount != _editableObject.Current.WriteOutDrugCount)
                        {
                            _editableObject.Current.WriteOutPartCount =
                                (int)((_editableObject.Current.WriteOutDrugCount - System.Math.Truncate(_editableObject.Current.WriteOutDrugCount)) * dd[0].PartCount.Value);
                            _editableObject.Current.WriteOutDrugCount = System.Math.Truncate(_editableObject.Current.WriteOutDrugCount);
                        }
                    }
                } else {
                    TypedView.EnablePartCount = false;
                    TypedView.DecimalCountMask = true;
                    TypedView.WriteOutDrugMeasure = null;
                    TypedView.PartCount = "";
                }
            }
        }

        /// <summary>
        /// The view passes the selected patient as sender. A null sender clears the patient and the
        /// benefit list; a different patient sets the caption and reloads that patient's benefits.
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                _currentPatient = null;

                List<BenefitView> benefitViews = new List<BenefitView>();
                TypedView.BenefitsBindingSource.DataSource = benefitViews;
            }
            // When sender is null, _currentPatient is already null here, so the branch is taken
            // and returns before the cast result is used.
            if (_currentPatient == null
                || _currentPatient.Id != ((Patient)sender).Id)
            {
                _currentPatient = (Patient)sender;
                if (_currentPatient == null)
                {
                    return;
                }

                Caption = "Рецепт: " + _currentPatient.PersonFio;

                List<BenefitView> benefitViews = Directory<BenefitView>.Get(Proxy.Instance,
                    new Condition("_patientId", Comparison.Equal, _currentPatient.Id));

                TypedView.BenefitsBindingSource.DataSource = benefitViews;
            }
        }

        /// <summary>
        /// Takes the grid rows and the pharmacy id, then releases or defers depending on the view's
        /// Defer flag. Only after that succeeds is the object marked saved, the edit ended and the
        /// view closed; any exception is reported and the view stays open with its edits.
        /// </summary>
        private void TypedView_PrescriptionRelease(object sender, EventArgs e)
        {
            try
            {
                _editableObject.Current.DrugsToRelease = (List<DrugsToRelease>)TypedView.ReleaseDrugsGridSource;
                _editableObject.Current.PharmacyId = _curentOrganizationView.Id;

                if (TypedView.Defer == false)
                {
                    _editableObject.Current.Release();
                    // Only a release locks the view; a deferral shows its message and goes on to
                    // close.
                    TypedView.ReadOnly();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отпущен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    _editableObject.Current.Defer();
                    MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отсрочен.", "Выписка рецепта", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                _editableObject.Current.Saved = true;
                _editableObject.EndEdit();
                TypedView.ClosePrescription();
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

    }
}
