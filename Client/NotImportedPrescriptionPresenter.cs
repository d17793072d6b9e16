/*
 * Drives the form for writing out and editing a prescription that was not imported. It loads
 * reference data in a background worker, binds that data to the view, reacts to patient, drug and
 * benefit selection, and saves, writes out, transacts or releases the prescription. OnViewSet
 * subscribes to the view's events and starts the load. LoadEntityBck_DoWork returns a six-item
 * list whose positions LoadEntityBck_RunWorkerCompleted reads back, and IntitializePrescription
 * then creates the EditableObject that every later handler edits. Drug names and concrete drugs
 * share one selector list: name Ids are shifted down by DRUG_NAME_ID_OFFSET, and the drug handler
 * treats a negative Id as a name. Choosing a patient starts a second, cancellable worker for the
 * patient's prescription journal, and the last doctor used is kept in the application's
 * appSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.DorroDex.Entities.Prescriptions.NotImported;
using GALBERIX.DorroDex.Entities.Prescriptions;
using Benefit = GALBERIX.DorroDex.Entities.Benefit;

namespace Client
{
	internal class NotImportedPrescriptionPresenter : Presenter<IPrescriptionReleaseView>
	{
		/// <summary>
		/// Shift applied to drug name Ids so they can share one selector list with drug Ids. A name
		/// with Id 42 is listed as -999958, and TypedView_DrugChanged adds the offset back to get
		/// 42.
		/// </summary>
		private const int DRUG_NAME_ID_OFFSET = 1000000;

		/// <summary>
		/// Stays null when the one-argument constructor is used, and is then filled during the load
		/// by GetPrescriptionType. It picks the drug type filter and the benefit category queried.
		/// </summary>
		private PrescriptionType? _prescriptionType;

		private OrganizationView _curentOrganizationView;

		/// <summary>
		/// Wraps the prescription being edited. It is created in IntitializePrescription, so the
		/// event handlers below assume the load has completed.
		/// </summary>
		private EditableObject<NotImportedPrescription> _editableObject;

		/// <summary>
		/// Doctors offered in the doctor selector, taken from position 2 of the load result.
		/// </summary>
		private List<DoctorPermission> _employees;

		private DrugNameWithCount _currentDrug;

		private Patient _currentPatient;

		/// <summary>
		/// Worker for the current patient's prescription journal. It is replaced, and the previous
		/// one is cancelled, each time the patient changes.
		/// </summary>
		private BackgroundWorker _patientPrescriptionLoad;

		/// <summary>
		/// Dosage and packing choices for each drug name, built during the load. Each entry's Id
		/// equals its index once the load finishes.
		/// </summary>
		private List<DrugNameDosagePackingView> _drugNameDosage = new List<DrugNameDosagePackingView>();

		/// <summary>
		/// Drugs matched by the load's type filter. They are joined to drug names to build the
		/// selector and the dosage choices.
		/// </summary>
		private List<DrugView> _dViews = new List<DrugView>();

		private List<PharmacyDrugsView> _allPharmacyDrugViews = new List<PharmacyDrugsView>();
		private List<OrganizationView> _pharmacies = new List<OrganizationView>();

		/// <summary>
		/// Leaves the prescription type unset, so the load derives it from the prescription.
		/// </summary>
		public NotImportedPrescriptionPresenter(OrganizationView organizationView)
		{
			_curentOrganizationView = organizationView;
		}

		/// <summary>
		/// Fixes the prescription type up front, so the load does not derive it.
		/// </summary>
		public NotImportedPrescriptionPresenter(OrganizationView organizationView, PrescriptionType prescriptionType)
		{
			_curentOrganizationView = organizationView;
			_prescriptionType = prescriptionType;
		}

		/// <summary>
		/// Window title showing the chosen patient's name, recomputed after a patient change.
		/// </summary>
		protected override string GetCaption()
		{
			if (_currentPatient != null)
				return "Рецепт: " + _currentPatient.PersonFio;
			return "Рецепт: не выбран пациент";
		}

		/// <summary>
		/// The view's events are wired before the load starts, and the progress indicator stays on
		/// until LoadEntityBck_RunWorkerCompleted turns it off.
		/// </summary>
		protected override void OnViewSet()
		{
			base.OnViewSet();
			TypedView.Save += View_Save;
			TypedView.EditPatient += TypedView_EditPatient;
			TypedView.PatientChanged += TypedView_PatientChanged;
			TypedView.Print += TypedView_Print;
			TypedView.DrugChanged += TypedView_DrugChanged;
			TypedView.PatientView += TypedView_PatientView;
			TypedView.BenefitChanged += TypedView_BenefitChanged;
			TypedView.Transact += TypedView_Transact;
			TypedView.ShowProgress = true;
			RunAsyncLoad(Entity);
		}

		/// <summary>
		/// Finishes the prescription via Transact. Before the call it copies the selected dosage
		/// and packing (empty string and 0 when nothing is selected), the current organization and
		/// the application method into the entity.
		/// </summary>
		private void TypedView_Transact(object sender, EventArgs e)
		{
			try
			{
				_editableObject.Current.Dosage = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Dosage : "";
				_editableObject.Current.Packing = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Packing : 0;
				_editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
				_editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
				_editableObject.Current.Transact();
				// Notifies other open work items of the change, passing the default EntityAction
				// rather than SAVE or ADD.
				SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, default(EntityAction));
				_editableObject.EndEdit();
				MessageBox.Show("Рецепт успешно сохранен.", "Редактирование рецептов", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				TypedView.ClosePrescription();
			}
			catch (Exception ex)
			{
				// Any failure in the steps above is reported here, and the form stays open without
				// EndEdit.
				OnException(ex);
			}

		}

		/// <summary>
		/// Opens the patient's card. Does nothing until a patient is chosen.
		/// </summary>
		private void TypedView_PatientView(object sender, EventArgs e)
		{
			if (_currentPatient != null)
			{
				WorkItem wi = new PatientWorkItem(_currentPatient, true);
				SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
			}
		}

		/// <summary>
		/// Runs on the worker thread and builds the result list in a fixed order: [0] prescription,
		/// [1] selector entries, [2] doctors, [3] pharmacies, [4] packing names, [5] patient or
		/// null. LoadEntityBck_RunWorkerCompleted casts by these positions, so the order must not
		/// change.
		/// </summary>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<object> result = new List<object>();
			Patient patient = null;
			NotImportedPrescription prescription = null;
			if (e.Argument is NotImportedPrescriptionView)
			{
				NotImportedPrescriptionView prescriptionView = e.Argument as NotImportedPrescriptionView;
				prescription = (NotImportedPrescription)prescriptionView.GetExtendEntity();
				// The patient is looked up only when the prescription has no benefit, and the
				// first match is taken.
				if (!prescription.BenefitId.HasValue || prescription.BenefitId == Guid.Empty)
				{
					if (prescriptionView.PatientId != Guid.Empty)
					{
						List<Patient> patients =
						Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescriptionView.PatientId));
						patient = patients[0];
					}
				}
			}
			else if (e.Argument is NotImportedPrescription)
			{
				prescription = (NotImportedPrescription) Entity;
			}
			else
			{
				throw new Exception("Передан объект неизвестного типа");
			}
			// When the constructor did not fix the type, it comes from GetPrescriptionType, which
			// returns Federal for any prescription.
			if (!_prescriptionType.HasValue) _prescriptionType = GetPrescriptionType(prescription);

			result.Add(prescription);

			// A prescription that has no Id yet gets the doctor remembered by SaveLastDoctor. A
			// config value that is not a GUID throws here and arrives as e.Error.
			if (prescription.Id == null)
			{
				Guid? lastDoctor = GetLastDoctor();
				if (lastDoctor != null)
					prescription.WriteOutDoctor = lastDoctor.Value;
			}
			// Список аптечных филиалов
			List<PharmacyDrugsView> viewList = new List<PharmacyDrugsView>();
			// Per-group drug counts. The selector loop below copies them onto entries and sums
			// them up to names and MNNs.
			viewList = PharmacyDrugsView.Get(Proxy.Instance, Guid.Empty);
			// Список DrugNames db global
			LogicalOperation o = new LogicalOperation(LogicalOperationType.And);
			o.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
			List<DrugName> drugNameViews = Directory<DrugName>.Get(Proxy.Instance, o);
			List<DrugNameWithCount> newDrugNameViews = new List<DrugNameWithCount>();
			// список подразделений и наименований препаратов
			LogicalOperation lo = null;
			// When a drug is already chosen, the OR makes that drug load by Id even if it is
			// deleted or of another type, so the saved choice can still be shown.
			if (prescription.WriteOutDrugId != null)
			{
				lo = new LogicalOperation(LogicalOperationType.Or);
				LogicalOperation hidden = new LogicalOperation(LogicalOperationType.And);
				hidden.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
				LogicalOperation hidden0 = new LogicalOperation(LogicalOperationType.Or);
				hidden0.Conditions.Add(new Condition("_type", Comparison.Equal, 3));
				// Type 3 is always allowed. Type 1 is added when the prescription type equals the
				// enum's default value, and type 2 otherwise.
				if (_prescriptionType == default(PrescriptionType))
				{
					hidden0.Conditions.Add(new Condition("_type", Comparison.Equal, 1));
				}
				else
				{
					hidden0.Conditions.Add(new Condition("_type", Comparison.Equal, 2));
				}
				hidden.Conditions.Add(hidden0);
				lo.Conditions.Add(hidden);

				lo.Conditions.Add(new Condition("_id", Comparison.Equal, prescription.WriteOutDrugId.Value));

			}
			else
			{
				lo = new LogicalOperation(LogicalOperationType.And);
				lo.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
				LogicalOperation hidden = new LogicalOperation(LogicalOperationType.Or);
				hidden.Conditions.Add(new Condition("_type", Comparison.Equal, 3));
				if (_prescriptionType == default(PrescriptionType))
				{
					hidden.Conditions.Add(new Condition("_type", Comparison.Equal, 1));
				}
				else
				{
					hidden.Conditions.Add(new Condition("_type", Comparison.Equal, 2));
				}
				lo.Conditions.Add(hidden);
			}
			_dViews = Directory<DrugView>.Get(Proxy.Instance, lo);

			// Each drug name becomes a shifted selector entry. Its MnnId is shifted the same way,
			// so name-to-MNN links stay comparable.
			foreach (DrugName dnv in drugNameViews)
			{
				DrugNameWithCount newDrugNameView = new DrugNameWithCount();
				newDrugNameView.Id = dnv.Id - DRUG_NAME_ID_OFFSET;
				newDrugNameView.IsMnn = dnv.IsMnn;
				newDrugNameView.LatinName = dnv.LatinName;
				newDrugNameView.MnnId = dnv.MnnId == null ? null : dnv.MnnId - DRUG_NAME_ID_OFFSET;
				newDrugNameView.Name = dnv.Name;
				newDrugNameViews.Add(newDrugNameView);
			}
			// For each drug, finds its shifted name and appends a child entry that keeps the
			// drug's own Id and points its MnnId at that name.
			foreach (DrugView pnv in _dViews)
			{
				foreach (DrugNameWithCount dnv in newDrugNameViews)
				{
					// The drug's name Id is unshifted, so it is shifted before comparing with the
					// entry Id.
					if (pnv.DrugNameId - DRUG_NAME_ID_OFFSET == dnv.Id)
					{
						DrugNameWithCount newDrugNameView = new DrugNameWithCount();
						newDrugNameView.Id = pnv.Id;
						newDrugNameView.GroupId = pnv.GroupId;
						newDrugNameView.IsMnn = false;
						newDrugNameView.LatinName = pnv.LatinName;
						newDrugNameView.MnnId = dnv.Id;
						newDrugNameView.Name = pnv.Name;
						newDrugNameViews.Add(newDrugNameView);
						// Only the first pharmacy record with the drug's group is used. Its counts
						// go to the drug entry, are added to the name entry, and are added to the
						// MNN entry the name points to.
						foreach (PharmacyDrugsView phDrV in viewList)
							if (phDrV.GroupId == newDrugNameView.GroupId)
							{
								newDrugNameView.RegionalCount = phDrV.RegionalCount;
								newDrugNameView.FederalCount = phDrV.FederalCount;
								// Counts start as null, so the first contribution is assigned
								// instead of added.
								if (dnv.FederalCount == null)
									dnv.FederalCount = phDrV.FederalCount;
								else
									dnv.FederalCount += phDrV.FederalCount;
								if (dnv.RegionalCount == null)
									dnv.RegionalCount = phDrV.RegionalCount;
								else
									dnv.RegionalCount += phDrV.RegionalCount;
								foreach (DrugNameWithCount newDNV in newDrugNameViews)
								{
									if (newDNV.IsMnn && newDNV.Id == dnv.MnnId)
									{
										if (newDNV.FederalCount == null)
											newDNV.FederalCount = phDrV.FederalCount;
										else
											newDNV.FederalCount += phDrV.FederalCount;
										if (newDNV.RegionalCount == null)
											newDNV.RegionalCount = phDrV.RegionalCount;
										else
											newDNV.RegionalCount += phDrV.RegionalCount;
									}
								}
								break;
							}
						// Needed because newDrugNameViews was just appended while the enclosing
						// foreach enumerates it. Continuing that enumeration would throw, so at
						// most one name is matched per drug.
						break;
					}
				}
			}
			result.Add(newDrugNameViews);

			{
				LogicalOperation operaion = new LogicalOperation(LogicalOperationType.And);
				operaion.Conditions.Add(new Condition("_organizationOGRN", Comparison.Equal, _curentOrganizationView.OGRN));
				operaion.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
				operaion.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));

				List<DoctorPermission> doctorPermissions =
					Directory<DoctorPermission>.Get(Proxy.Instance, operaion);
				// If the saved doctor is not among the active doctors allowed to write
				// prescriptions, that doctor is fetched by Id and appended, so the selector can
				// still show the saved choice.
				if (prescription.WriteOutDoctor != Guid.Empty)
				{
					bool exists = false;
					foreach (DoctorPermission permission in doctorPermissions)
						if (permission.Id == prescription.WriteOutDoctor)
						{
							exists = true;
							break;
						}
					if (!exists)
					{
						ICondition operaionEmpl = new Condition("_id", Comparison.Equal,
						                                        prescription.WriteOutDoctor);
						List<DoctorPermission> permisionEmpl = Directory<DoctorPermission>.Get(Proxy.Instance, operaionEmpl);
						if (permisionEmpl.Count > 0)
						{
							List<DoctorPermission> doctors = 
								new List<DoctorPermission>(doctorPermissions);
							doctorPermissions = doctors;
							doctorPermissions.Add(permisionEmpl[0]);
						}
					}
				}

				// Position 2 of the result.
				result.Add(doctorPermissions);

				// Получение аптечных подразделений
				if (_curentOrganizationView.OrganizationTypeId ==
				    OrganizationType.Hcu && !User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
				{
					List<HcuPharmacyAssociation> hcuPharmacyAssociations =
						Directory<HcuPharmacyAssociation>.Get(Proxy.Instance,
						                                      new Condition("_hcuId", Comparison.Equal,
						                                                    _curentOrganizationView.Id));
					if (hcuPharmacyAssociations.Count == 0)
						result.Add(new List<OrganizationView>());
					else
					{
						List<Guid> pharmacies = new List<Guid>();
						foreach (HcuPharmacyAssociation pha in hcuPharmacyAssociations)
						{
							pharmacies.Add(pha.PharmacyId);
						}
						List<OrganizationView> orgNames =
						Directory<OrganizationView>.Get(Proxy.Instance,
						                                new Condition("_id", Comparison.In, pharmacies));
						result.Add(orgNames);
					}
				}
				else
				{
					if (_curentOrganizationView.OrganizationTypeId == OrganizationType.Pharmacy)
						result.Add(new List<OrganizationView>());
					else if (User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
					{
						result.Add(Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Pharmacy)) );
					}
					else
						result.Add(new List<OrganizationView>());
				}

				// Получение единиц измерения
				List<PackingName> packingNames = Directory<PackingName>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
				// Position 4 of the result.
				result.Add(packingNames);

				// Running Id for the dosage entries. The Ids are renumbered after duplicates are
				// removed.
				int x = 0;

				// Each non-MNN name gets one dosage and packing entry per drug that references it.
				// Here the name Ids are compared unshifted.
				foreach (DrugName dnv in drugNameViews)
				{
					if (!dnv.IsMnn)
						foreach (DrugView pnv in _dViews)
						{
							if (pnv.DrugNameId == dnv.Id)
							{
								DrugNameDosagePackingView dnFormView = new DrugNameDosagePackingView();
								dnFormView.Id = x;
								x++;
								dnFormView.Dosage = pnv.DosageOnly;
								dnFormView.DrugNameId = dnv.Id.Value;
								dnFormView.Packing = pnv.Packing.Value;
								_drugNameDosage.Add(dnFormView);
							}
							// The drug already on the prescription also adds an entry under each
							// non-MNN name visited. The duplicate pass below merges equal ones.
							if (prescription.WriteOutDrugId != null && pnv.Id == prescription.WriteOutDrugId.Value)
							{
								DrugNameDosagePackingView dnFormView = new DrugNameDosagePackingView();
								dnFormView.Id = x;
								x++;
								dnFormView.Dosage = pnv.DosageOnly;
								dnFormView.DrugNameId = dnv.Id.Value;
								dnFormView.Packing = pnv.Packing.Value;
								_drugNameDosage.Add(dnFormView);
							}
						}
				}
				// Each MNN name inherits copies of its trade names' entries. The index loop
				// rereads Count as the list grows, and the added copies carry the MNN's own Id.
				foreach (DrugName dnv in drugNameViews)
					if (dnv.IsMnn)
						foreach (DrugName dnv1 in drugNameViews)
							if (!dnv1.IsMnn && dnv1.MnnId == dnv.Id)
								for (int i = 0; i < _drugNameDosage.Count; i++)
								{
									DrugNameDosagePackingView drNmDoz = _drugNameDosage[i];
									if (drNmDoz.DrugNameId == dnv1.Id)
									{
										DrugNameDosagePackingView dnFormView = new DrugNameDosagePackingView();
										dnFormView.Id = x++;
										dnFormView.Dosage = drNmDoz.Dosage;
										dnFormView.DrugNameId = dnv.Id.Value;
										dnFormView.Packing = drNmDoz.Packing;
										_drugNameDosage.Add(dnFormView);
									}
								}

				// Removes later entries with the same name, dosage (or both empty) and packing.
				// The j-- rechecks the element that slid into the removed slot.
				for (int i = 0; i < _drugNameDosage.Count; i++)
					for (int j = i + 1; j < _drugNameDosage.Count; j++)
						if (_drugNameDosage[i].DrugNameId == _drugNameDosage[j].DrugNameId)
							if (_drugNameDosage[i].Dosage == _drugNameDosage[j].Dosage || (string.IsNullOrEmpty(_drugNameDosage[i].Dosage) && string.IsNullOrEmpty(_drugNameDosage[j].Dosage)))
								if (_drugNameDosage[i].Packing == _drugNameDosage[j].Packing)
								{
									_drugNameDosage.RemoveAt(j);
									j--;
								}


				// Renumbering makes each entry's Id equal its position, and TypedView_DrugChanged
				// selects entries by that Id.
				for (int i = 0; i < _drugNameDosage.Count; i++)
					_drugNameDosage[i].Id = i;

				// Without a concrete drug, the selector value becomes the shifted name Id, so a
				// name Id of 42 is shown as -999958.
				if (prescription.WriteOutDrugId == null)
					if (prescription.WriteOutDrugNameId == null)
						prescription.ExtWriteOutDrugId = null;
					else
						prescription.ExtWriteOutDrugId = prescription.WriteOutDrugNameId - DRUG_NAME_ID_OFFSET;
				// Each load resets the expiration to the directory default.
				prescription.ExpirationDateId = ConstDirectory.Inst.DefaultExpirationDate;

				result.Add(patient);
				e.Result = result;
			}
		}

		private PrescriptionType GetPrescriptionType(NotImportedPrescription pr)
		{
			return PrescriptionType.Federal;
		}

		/// <summary>
		/// Runs back on the UI thread. On a load error it reports the error and leaves the form
		/// unbound.
		/// </summary>
		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			TypedView.ShowProgress = false;
			if (e.Error != null)
			{
				OnException(e.Error);
				return;
			}
			List<object> result = (List<object>) e.Result;
			NotImportedPrescription pr = (NotImportedPrescription)result[0];

			List<DrugNameWithCount> phDrViews = (List<DrugNameWithCount>) result[1];
			_employees = (List<DoctorPermission>) result[2];
			List<OrganizationView> orgNames = (List<OrganizationView>) result[3];
			List<PackingName> drugMeasures = (List<PackingName>) result[4];
			_pharmacies = orgNames;

			TypedView.DrugMeasureBindingSource.DataSource = drugMeasures;

			IntitializePrescription(pr, phDrViews, orgNames);
			// Position 5 is set only when the load looked up a patient. Assigning it to the view
			// can lead back into TypedView_PatientChanged.
			if (result[5] != null)
				TypedView.Patient = (Patient) result[5];
		}

		/// <summary>
		/// Must run before any handler that uses _editableObject, because this is where that object
		/// is created.
		/// </summary>
		private void IntitializePrescription(NotImportedPrescription pr, List<DrugNameWithCount> phDrViews, List<OrganizationView> orgNames)
		{
			TypedView.InitPanelLayout();
			TypedView.PrescriptionType = _prescriptionType.Value;
			_editableObject = new EditableObject<NotImportedPrescription>(pr);
			Entity = _editableObject.Current;
			// The series is taken for the Federal budget when the finance source is Federal, and
			// for the Regional budget in every other case.
			if (_editableObject.Current.FinanceSource == (byte)Budget.Federal)
				_editableObject.Current.PrescriptionSeries =
					PrescriptionSeries.GetSeries(Proxy.Instance, (byte)Budget.Federal);
			else
				_editableObject.Current.PrescriptionSeries =
					PrescriptionSeries.GetSeries(Proxy.Instance, (byte)Budget.Regional);
			TypedView.PharmacyDrugViewsBindingSource.DataSource = phDrViews;
			TypedView.EmployeePermissionBindingSource.DataSource = _employees;
			TypedView.BindingData.DataSource = _editableObject.Current;
			// An existing prescription is marked as saved and its hand-entered number option is
			// locked. A new prescription starts as not saved.
			if (_editableObject.Current.Id != null)
			{
				TypedView.EnableHandMadeNumberCheckEdit = false;
				_editableObject.Current.Saved = true;
			}
			else
				_editableObject.Current.Saved = false;
		}

		/// <summary>
		/// A null sender, meaning nothing is selected, leaves the current benefit unchanged.
		/// </summary>
		private void TypedView_BenefitChanged(object sender, EventArgs e)
		{
			if (sender != null)
			{
				_editableObject.Current.Benefit = (Benefit.Benefit)((Benefit.BenefitView) sender).GetExtendEntity();
			}

		}

		/// <summary>
		/// A negative Id means a drug name was chosen. The handler then offers that name's dosage
		/// choices and allows fractional counts. A positive Id means a concrete drug: the count is
		/// truncated and dosage, packing, measure and part count are fixed from the drug directory.
		/// </summary>
		private void TypedView_DrugChanged(object sender, EventArgs e)
		{

			if (sender != null)
			{
				_currentDrug = (DrugNameWithCount)sender;
				_editableObject.Current.WriteOutDrugId = _currentDrug.Id;

				if (_currentDrug.Id < 0)
				{
					// Unshifts the entry Id to get the real name Id, for example -999958 + 1000000
					// = 42.
					_editableObject.Current.WriteOutDrugNameId = _currentDrug.Id + DRUG_NAME_ID_OFFSET;

					List<DrugNameDosagePackingView> drnDosageView = new List<DrugNameDosagePackingView>();

					foreach (DrugNameDosagePackingView dv in _drugNameDosage)
					{
						if (dv.DrugNameId == _currentDrug.Id + DRUG_NAME_ID_OFFSET)
							drnDosageView.Add(dv);
					}

					TypedView.DrugNameDosagePackingBindingSource.DataSource = drnDosageView;

					bool upd = false;

					// Keeps the prescription's current dosage and packing when the name offers
					// them, and falls back to the first option otherwise.
					foreach (DrugNameDosagePackingView view in drnDosageView)
						if (view.Packing == _editableObject.Current.Packing &&
							view.Dosage == _editableObject.Current.Dosage)
						{
							TypedView.DrugNameDosagePacking = view.Id;
							_editableObject.Current.Dosage = view.Dosage;
							_editableObject.Current.Packing = view.Packing;
							upd = true;
							break;
						}
					if (!upd && drnDosageView.Count > 0)
					{
						TypedView.DrugNameDosagePacking = drnDosageView[0].Id;
						_editableObject.Current.Dosage = drnDosageView[0].Dosage;
						_editableObject.Current.Packing = drnDosageView[0].Packing;
					}

					TypedView.DecimalCountMask = true;

					TypedView.LatinDrugName = _currentDrug.LatinName;

					TypedView.EnablePartCount = false;
					TypedView.PartCount = "";
					TypedView.DrugMeasure = null;
				}
				else
				{
					// Concrete drugs are counted in whole units, so 2.7 becomes 2.
					_editableObject.Current.WriteOutDrugCount = Math.Truncate(_editableObject.Current.WriteOutDrugCount);
					TypedView.DecimalCountMask = false;
					_editableObject.Current.WriteOutDrugNameId = null;

					TypedView.LatinDrugName = _currentDrug.LatinName;

					List<DrugDirectory> drugViews;
					try
					{
						// If this lookup fails, the drug selection is cleared and the bindings are
						// refreshed, so the form does not keep a drug it could not load.
						drugViews = Directory<DrugDirectory>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, _currentDrug.Id.Value));
					}
					catch (Exception ex)
					{
						OnException(ex);
						_editableObject.Current.WriteOutDrugId = null;
						_editableObject.Current.WriteOutDrugNameId = null;
						TypedView.BindingData.ResetBindings(false);
						return;
					}
					if (drugViews.Count == 1)
					{
						_editableObject.Current.Dosage = drugViews[0].Dosage;
						_editableObject.Current.Packing = drugViews[0].Packing;
						List<DrugNameDosagePackingView> dViewList = new List<DrugNameDosagePackingView>();

						foreach (DrugNameDosagePackingView dv in _drugNameDosage)
						{
							// MnnId holds the shifted name Id, so adding the offset gives the real
							// name whose entries are searched.
							if (dv.DrugNameId == _currentDrug.MnnId + DRUG_NAME_ID_OFFSET && dv.Dosage == drugViews[0].Dosage && dv.Packing == drugViews[0].Packing)
							{
								dViewList.Add(dv);
								TypedView.DrugNameDosagePacking = dv.Id;
								break;
							}
						}
						TypedView.DrugNameDosagePackingBindingSource.DataSource = dViewList;
						TypedView.DrugNameDosagePackingBindingSource.Position = 0;

						TypedView.DrugMeasure = drugViews[0].PackingNameId;
						// The part count field is enabled only when the drug's pack has at least
						// two parts.
						if (drugViews[0].PartCount == null || drugViews[0].PartCount < 2)
						{
							TypedView.EnablePartCount = false;
							TypedView.PartCount = "";
						}
						else
						{
							TypedView.EnablePartCount = true;
							TypedView.PartCount = drugViews[0].PartCount.Value.ToString();
						}
					}
					else
					{
						List<DrugNameDosagePackingView> dViewList = new List<DrugNameDosagePackingView>();
						TypedView.DrugNameDosagePackingBindingSource.DataSource = dViewList;

						TypedView.DrugMeasure = null;
						TypedView.EnablePartCount = false;
						TypedView.PartCount = "";
					}
				}
			}
		}

		/// <summary>
		/// A different or cleared patient drops the chosen benefit. The same patient returns early.
		/// A new patient reloads active, uncancelled benefits of the matching category and restarts
		/// the journal loader.
		/// </summary>
		private void TypedView_PatientChanged(object sender, EventArgs e)
		{
			if (_currentPatient != null && (sender == null || (_currentPatient.Id != ((Patient)sender).Id)))
			{
				_editableObject.Current.Benefit = null;
			}
			if (sender == null)
			{
				_currentPatient = null;
				List<Benefit.BenefitView> benefits = new List<Benefit.BenefitView>();
				TypedView.BenefitsBindingSource.DataSource = benefits;

				List<NotImportedPrescriptionView> prescriptions = new List<NotImportedPrescriptionView>();
				TypedView.PatientPrescriptionsJournal.SetData(prescriptions);
			}
			// When sender is null, _currentPatient was cleared just above, so the cast is not
			// reached.
			if (_currentPatient != null && _currentPatient.Id == ((Patient)sender).Id) return;
			_currentPatient = (Patient)sender;
			if (_currentPatient == null)
				return;

			List<Benefit.BenefitView> benefitList;
			try
			{
				LogicalOperation o = new LogicalOperation(LogicalOperationType.And);
				o.Conditions.Add(new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
				o.Conditions.Add(new Condition("_active", Comparison.Equal, true));
				LogicalOperation o1 = new LogicalOperation(LogicalOperationType.Or);
				// A benefit counts as current when it has no cancel date or the date is now or
				// later.
				o1.Conditions.Add(new Condition("_cancelDate", Comparison.GreaterOrEqual, DateTime.Now));
				o1.Conditions.Add(new Condition("_cancelDate", Comparison.Equal, null));
				if (_prescriptionType == PrescriptionType.Federal)
					o.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "федеральная"));
				else
					o.Conditions.Add(new Condition("_benefitCategoryType", Comparison.Equal, "региональная"));
				o.Conditions.Add(o1);

				benefitList =
					Directory<Benefit.BenefitView>.Get(Proxy.Instance, o);
			}
			catch (Exception ex)
			{
				OnException(ex);
				return;
			}
			Caption = GetCaption();
			TypedView.BenefitsBindingSource.DataSource = benefitList;
			// The benefit is chosen automatically only when none is set and exactly one qualifies.
			if (!_editableObject.Current.BenefitId.HasValue && benefitList.Count == 1)
				_editableObject.Current.Benefit = (Benefit.Benefit)benefitList[0].GetExtendEntity();

			TypedView.PatientPrescriptionsJournal.ShowProgression = true;
			// A still-running load for the previous patient is cancelled, and its completion is
			// then ignored through e.Cancelled.
			if (_patientPrescriptionLoad != null && _patientPrescriptionLoad.IsBusy)
			{
				_patientPrescriptionLoad.CancelAsync();
			}

			_patientPrescriptionLoad = new BackgroundWorker();
			_patientPrescriptionLoad.WorkerSupportsCancellation = true;
			_patientPrescriptionLoad.DoWork += _patientPrescriptionLoad_DoWork;
			_patientPrescriptionLoad.RunWorkerCompleted += _patientPrescriptionLoad_RunWorkerCompleted;
			_patientPrescriptionLoad.RunWorkerAsync(_currentPatient.Id);
		}

		/// <summary>
		/// The two-second wait at lowest priority lets quick patient switches cancel before the
		/// server is queried. Cancellation is checked both before and after the query.
		/// </summary>
		private void _patientPrescriptionLoad_DoWork(object sender, DoWorkEventArgs e)
		{
			Thread.CurrentThread.Priority = ThreadPriority.Lowest;
			Thread.Sleep(2000);

			BackgroundWorker asyncLoader = (BackgroundWorker)sender;
			e.Result = new List<NotImportedPrescriptionView>();
			if (asyncLoader.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			List<PrescriptionByPatientView> prescriptions =
				Directory<PrescriptionByPatientView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, e.Argument));
			e.Result = prescriptions;
			if (asyncLoader.CancellationPending)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The progress indicator is hidden first, and any exception from that is swallowed so the
		/// result is still handled. Cancelled runs are ignored, errors are reported, and otherwise
		/// the journal gets the loaded list.
		/// </summary>
		private void _patientPrescriptionLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				TypedView.PatientPrescriptionsJournal.ShowProgression = false;
			}
			catch
			{
			}
			if (!e.Cancelled)
			{
				if (e.Error != null)
				{
					OnException(e.Error);
					return;
				}
				TypedView.PatientPrescriptionsJournal.SetData(
				(List<PrescriptionByPatientView>)e.Result);
			}
		}

		/// <summary>
		/// Opens the benefit editor for the current patient and listens for a newly added benefit.
		/// </summary>
		private void TypedView_EditPatient(object sender, EventArgs e)
		{
			if (_currentPatient != null)
			{
				WorkItem wi = new BenefitWorkItem(_currentPatient, Proxy.Instance);
				((BenefitPresenter)wi.Presenter).AddBenefitComplete += PrescriptionPresenter_AddBenefitComplete;
				SmartApplication.Instance.WindowWorkspace.ShowWorkItem(wi);
			}
		}

		/// <summary>
		/// Reloads all of the patient's benefits, without the active or category filters, and
		/// selects the one just added. If it is not in the list, the resulting exception is
		/// reported through OnException.
		/// </summary>
		private void PrescriptionPresenter_AddBenefitComplete(BenefitEventArgs args)
		{
			try
			{
				List<Benefit.BenefitView> benefitList =
					Directory<Benefit.BenefitView>.Get(Proxy.Instance,
					                                   new Condition("_patientId", Comparison.Equal, _currentPatient.Id));
				TypedView.BenefitsBindingSource.DataSource = benefitList;
				Benefit.BenefitView newBendfit = benefitList.Find(
					delegate(Benefit.BenefitView benefit)
					{
						Guid val = benefit.Id;
						if (args.Benefit.Id != null && val == args.Benefit.Id)
							return true;
						return false;
					}
					);

				_editableObject.Current.Benefit = (Benefit.Benefit)newBendfit.GetExtendEntity();
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Opens the report for the prescription's stored Id in the tab workspace.
		/// </summary>
		private void TypedView_Print(object sender, EventArgs e)
		{

			WorkItem wi = new PrescriptionReportWorkItem(_editableObject.Current.Id.Value);
			SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);

		}

		private void View_Save(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}

		/// <summary>
		/// Copies the view's dosage and packing into the entity first. An existing prescription is
		/// saved, while a new one is written out after a confirmation when it has no insurance
		/// policy. The method then ends the edit, remembers the doctor, prints, closes, and offers
		/// a new prescription prefilled from this one.
		/// </summary>
		protected override void TryToSaveEntity()
		{
			try
			{
				_editableObject.Current.Dosage = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Dosage : "";
				_editableObject.Current.Packing = TypedView.CurentDrugNameDosagePackingView != null ? TypedView.CurentDrugNameDosagePackingView.Packing : 0;
				_editableObject.Current.WriteOutInstitutionId = _curentOrganizationView.Id;
				_editableObject.Current.ReleaseApplicationMethod = _editableObject.Current.ApplicationMethod;
				string action;
				if (_editableObject.Current.Id != null)
				{
					_editableObject.Current.Save();
					SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
					action = "сохранен";
				}
				else
				{
					DialogResult dr = DialogResult.Yes;
					if (_editableObject.Current.InsurancePolicyId == Guid.Empty)
						dr = MessageBox.Show("У пациента отсутствует страховой полис. Выписать рецепт?", "Внимание!",
						                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					// Declining the confirmation returns before anything is sent or closed.
					if (dr == DialogResult.No)
						return;

					((NotImportedPrescription)_editableObject.Current).WriteOut();
					SmartApplication.Instance.UpdateWorkItems(((NotImportedPrescription)_editableObject.Current), EntityAction.ADD);
					action = "выписан";
				}
				_editableObject.EndEdit();
				// Runs only after a successful save or write-out, so a failed attempt does not
				// change the remembered doctor.
				SaveLastDoctor();
				MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно " + action + ".", "Выписка рецепта",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				TypedView_Print(this, null);

				TypedView.ClosePrescription();

				DialogResult dr1 = MessageBox.Show("Хотите выписать еще рецепт данному пациенту?", "Копирование рецепта",
							 MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				// The copy keeps the benefit, diagnosis, dates, finance source, policy, series,
				// doctor and institution, but no drug, so a new drug must be chosen.
				if (dr1 == DialogResult.Yes)
				{
					NotImportedPrescription pr = new NotImportedPrescription(Proxy.Instance);

					pr.Benefit = _editableObject.Current.Benefit;
					pr.DiseaseId = _editableObject.Current.DiseaseId;
					pr.ExpirationDateId = _editableObject.Current.ExpirationDateId;
					pr.FinanceSource = _editableObject.Current.FinanceSource;
					pr.InsurancePolicyId = _editableObject.Current.InsurancePolicyId;
					pr.PrescriptionSeries = _editableObject.Current.PrescriptionSeries;
					pr.WriteOutDate = _editableObject.Current.WriteOutDate;
					pr.WriteOutDoctor = _editableObject.Current.WriteOutDoctor;
					pr.WriteOutInstitutionId = _editableObject.Current.WriteOutInstitutionId;

					PrescriptionWorkItem wi = new PrescriptionWorkItem(_curentOrganizationView);
					wi.EditPrescription(pr);
					SmartApplication.Instance.TabWorkspace.ShowWorkItem(wi);
				}
			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Stores the grid's drugs to release, then either releases the prescription and makes the
		/// view read-only, or defers it when the Defer flag is set. Both outcomes mark the
		/// prescription saved and close the form.
		/// </summary>
		private void TypedView_PrescriptionRelease(object sender, EventArgs e)
		{
			try
			{
				_editableObject.Current.DrugsToRelease = (List<DrugsToRelease>)TypedView.ReleaseDrugsGridSource;

				if (!TypedView.Defer)
				{
					_editableObject.Current.Release();
					TypedView.ReadOnly();

					MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отпущен.", "Выписка рецепта",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					_editableObject.Current.Defer();

					MessageBox.Show("Рецепт № " + _editableObject.Current.PrescriptionNumber + " успешно отсрочен.", "Выписка рецепта",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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

		/// <summary>
		/// Stores the doctor's Id in the executable's appSettings, first creating the key with an
		/// empty value if it is missing. GetLastDoctor reads the same key.
		/// </summary>
		private void SaveLastDoctor()
		{
			Configuration configManager = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			AppSettingsSection appSection = (AppSettingsSection)configManager.GetSection("appSettings");
			if (appSection.Settings["savePrescriptionLastDoctor"] == null)
			{
				appSection.Settings.Add("savePrescriptionLastDoctor", "");
				ConfigurationManager.RefreshSection("appSettings");
				configManager.Save(ConfigurationSaveMode.Modified);
			}
			appSection.Settings["savePrescriptionLastDoctor"].Value = _editableObject.Current.WriteOutDoctor.ToString();
			ConfigurationManager.RefreshSection("appSettings");
			configManager.Save(ConfigurationSaveMode.Modified);
		}

		/// <summary>
		/// Returns null when the key is empty, creating the key if it is missing. Otherwise the
		/// stored text is parsed as a Guid.
		/// </summary>
		private Guid? GetLastDoctor()
		{
			Configuration configManager = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			AppSettingsSection appSection = (AppSettingsSection)configManager.GetSection("appSettings");
			if (appSection.Settings["savePrescriptionLastDoctor"] == null)
			{
				appSection.Settings.Add("savePrescriptionLastDoctor", "");
				ConfigurationManager.RefreshSection("appSettings");
				configManager.Save(ConfigurationSaveMode.Modified);
			}
			return string.IsNullOrEmpty(appSection.Settings["savePrescriptionLastDoctor"].Value) ? (Guid?)null : new Guid(appSection.Settings["savePrescriptionLastDoctor"].Value);
		}
	}
}
