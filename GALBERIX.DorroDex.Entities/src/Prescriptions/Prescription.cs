/*
 * Models a preferential prescription that is mapped to a database table and moves through states
 * through the methods WriteOut, Release, Defer, Cancel, RestoreState and Save. Each of these
 * methods collects Enterprise Library validation results, using the default, "User", "Number" and
 * "Release" rulesets declared on the properties, together with hand-written checks. It throws
 * BusinessLogicException if anything fails, and otherwise calls the matching DataProxy method with
 * User.Instance.UserId. Only after that proxy call returns does it update _state, so a failing
 * proxy call leaves the in-memory state as it was. The status text loaded from the table is turned
 * into the State enum lazily, on the first read of State.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Benefit;
using GALBERIX.DorroDex.Entities.ConstRefs;
using GALBERIX.DorroDex.Entities.Directories;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Person.Patients;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace GALBERIX.DorroDex.Entities.Prescriptions
{
	/// <summary>
	/// Класс, описывающий льготный рецепт.
	/// </summary>
	[DataContract]
	[TableMap("[dbo].[Льготные рецепты]")]
	public class Prescription : Directory<Prescription>
	{
		/// <summary>
		/// Первый номер для автоматической нумерации рецептов.
		/// </summary>
		public static ulong FIRST_AUTOMATIC_NUMBER = 500000;

		/// <summary>
		/// Срок в днях, в течении которого разрешена корректировка отпущенных рецептов.
		/// </summary>
		public static int ReleasedEditDays = 3;


		#region Поля

		/// <summary>
		/// Id рецепта.
		/// </summary>
		[DataMember, FieldMap("id")]
		private Guid? _id;

		/// <summary>
		/// Дата выписки рецепта.
		/// </summary>
		[DataMember, FieldMap("Дата выписки рецепта")]
		private DateTime _writeOutDate = DateTime.Now;

		/// <summary>
		/// Идентификатор рецепта в таблице документов.
		/// </summary>
		[DataMember, FieldMap("Документ_ID")]
		private int? _documentId;

		/// <summary>
		/// Состояние модифицировано?
		/// </summary>
		[DataMember]
		protected bool _stateChanged;

		/// <summary>
		/// Состояние рецепта.
		/// </summary>
		[DataMember]
		protected PrescriptionState _state;

		/// <summary>
		/// состояние рецепта.
		/// </summary>
		[FieldMap("Статус"), DataMember]
		private string _stateText;

		/// <summary> Код льготы. </summary>
		[FieldMap("Льготы ID"), DataMember]
		private Guid? _benefitId;

		/// <summary>
		/// Льгота, написанная в рецепте.
		/// </summary>
		private Benefit.Benefit _benefit;

		/// <summary>
		/// Лекарства, которые можно отпустить по рецепту.
		/// </summary>
		private List<DrugsToRelease> _drugsToRelease;

		#region Выписка рецепта

		/// <summary> Код выписавшего врача. </summary>
		[DataMember, FieldMap("Выписал врач ID")]
		private Guid _writeOutDoctorId;

		/// <summary> Источник финансирования (Федеральный бюджет или нет). </summary>
		[DataMember, FieldMap("Бюджет")]
		private byte _financeSource;

		/// <summary> Код ЛПУ. </summary>
		[DataMember, FieldMap("Учреждение ID")]
		private Guid _writeOutInstitutionId;

		/// <summary> Код аптеки. </summary>
		[DataMember, FieldMap("Аптека ID")]
		private Guid? _pharmacyId;

		/// <summary>
		/// Ручной ввод?
		/// </summary>
		[DataMember, FieldMap("Ручной ввод")]
		private bool _manualNumberInput;

		/// <summary>
		/// Номер
		/// </summary>
		[DataMember, FieldMap("Номер")]
		private string _prescriptionNumber;

		/// <summary>
		/// Серия
		/// </summary>
		[DataMember, FieldMap("Серия")]
		private string _prescriptionSeries;

		/// <summary>
		/// Отпущено без товара.
		/// </summary>
		[DataMember, FieldMap("Отпущен_без_товара")]
		private bool _noGoods;

		/// <summary>
		/// Дата отпуска рецепта.
		/// </summary>
		[DataMember, FieldMap("Дата отпуска рецепта")]
		private DateTime? _releaseDate;

		/// <summary>
		/// id сотрудник отпустивший рецепт.
		/// </summary>
		[DataMember, FieldMap("Отпустил сотрудник ID")]
		private Guid? _releaseEmployeeId;

		/// <summary>
		/// Способ применения лекарства.
		/// </summary>
		[DataMember, FieldMap("Способ применения")]
		private string _applicationMethod;

		/// <summary>
		/// Адресная помощь.
		/// </summary>
		[DataMember, FieldMap("Адресная помощь")]
		private bool _addressHelp;

		/// <summary>
		/// Способ применения отпущенного средства
		/// </summary>
		[DataMember, FieldMap("Способ применения отпущенного средства")]
		private string _releaseApplicationMethod;

		/// <summary> Код диагноза МКБ10 </summary>
		[DataMember, FieldMap("Код диагноза ID")]
		private Guid _diseaseId;

		/// <summary>
		/// id полиса
		/// </summary>
		[DataMember, FieldMap("Страховой полис ID")]
		private Guid _insurancePolicyId;

		/// <summary>
		/// id выписанного ЛС.
		/// </summary>
		[DataMember, FieldMap("Выписанное_ЛС_ID")]
		private int? _writeOutDrugId;

		/// <summary>
		/// id отпущенного ЛС.
		/// </summary>
		[DataMember, FieldMap("Отпущенное_ЛС_ID")]
		private int? _releaseDrugId;

		/// <summary>
		/// Цена отпущенного препарата
		/// </summary>
		[DataMember, FieldMap("Цена")]
		private decimal _releasePrice;

		/// <summary>
		/// Отпущенное количество
		/// </summary>
		[DataMember, FieldMap("Отпущенное количество")]
		private decimal _releaseСount;

		/// <summary>
		/// Дата, когда рецепт был сохранен в базе
		/// </summary>
		[DataMember, FieldMap("Дата_ввода_отпуска_оператором")]
		private DateTime? _releaseInputDate;

		#endregion

		#region Свойства рецепта (а также и лекарства)

		/// <summary>
		/// Выписанное наименование лекарства (Drugs)
		/// </summary>
		[DataMember, FieldMap("Выписанное_наименование_ЛС_ID")]
		protected int? _writeOutDrugNameId;
		
		/// <summary>
		/// Дозировка
		/// </summary>
		[DataMember, FieldMap("Дозировка")]
		protected string _dosage;

		/// <summary>
		/// Фасовка
		/// </summary>
		[DataMember, FieldMap("Фасовка")]
		protected int? _packing;

		/// <summary>
		/// Выписанное количество.
		/// </summary>
		[DataMember, FieldMap("Количество")]
		private decimal? _writeOutDrugCountDecimal; // конвертируется в _writeOutDrugCount при первом доступе к свойству
		/// <summary>
		/// Выписанное количество.
		/// </summary>
		[DataMember]
		private decimal _writeOutDrugCount;

		/// <summary>
		/// Выписанное количество дробных частей.
		/// </summary>
		[DataMember, FieldMap("Выписанное_количество_частей")]
		private int _writeOutPartCount;

		/// <summary> Код срока действия рецепта </summary>
		[DataMember, FieldMap("Срок действия ID")]
		private Guid _expirationDateId;

		/// <summary> Семь нозологий. </summary>
		[DataMember, FieldMap("Семь_нозологий")]
		private bool _isSevenNosology;

		/// <summary>
		/// Количество месяцев, на которое выписано препарата на курс лечения (поле  "Выписано препарата на курс лечения").
		/// null - если неизвестно.
		/// </summary>
		[DataMember, FieldMap("course_of_medical_treatment")]
		private byte? _courseOfMedicalTreatment;

		#endregion

		#endregion

		/// <summary>
		/// id определяется после выписки рецепта.
		/// </summary>
		public override object Identifier
		{
			// Boxes the nullable _id, so the value is null until WriteOut assigns the id returned
			// by the proxy, or a load sets it.
			get { return _id; }
		}

		/// <summary>
		/// Creates an unsaved prescription in the Created state, which is the enum default, with no
		/// benefit attached.
		/// </summary>
		public Prescription(IBenefitProxy proxy) : base(proxy)
		{
		}

		/// <summary>
		/// Passes a null proxy to the base. Any method that uses DataProxy needs a proxy assigned
		/// first.
		/// </summary>
		public Prescription() : base(null)
		{
		}


		public Prescription(Guid benefitId, IBenefitProxy proxy)
			: base(proxy)
		{
			// Only the id is stored here. The Benefit getter loads the Benefit object from it on
			// first access.
			_benefitId = benefitId;
		}

		public Prescription(Benefit.Benefit benefit, IBenefitProxy proxy)
			: base(proxy)
		{
			// This ArgumentNullException overload takes a message and an inner exception, so the
			// Russian text becomes the message, not the parameter name.
			if (benefit == null) throw new ArgumentNullException("Экземпляр benefit не создан", (Exception) null);
			_benefit = benefit;
			// Registers this prescription in the benefit's Prescriptions collection, so the
			// benefit and the prescription refer to each other from construction on.
			_benefit.Prescriptions.Add(this);
		}

		protected override void OnDataProxySet()
		{
			base.OnDataProxySet();
			// Passes the new proxy on to an already attached benefit, so that loads made through
			// the benefit use the same proxy. A benefit that is still unloaded picks up DataProxy
			// later through Benefit.Load.
			if (_benefit != null && _benefit.DataProxy != DataProxy)
			{
				_benefit.DataProxy = DataProxy;
			}
		}

		/// <summary>
		/// Выборка рецепта по id.
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		public static Prescription Load(IBenefitProxy proxy, Guid id)
		{
			// The condition names the private field "_id", not the column. A count other than 1
			// covers both "not found" and "duplicate id" with the same plain Exception.
			List<Prescription> l = Get(proxy, new Condition("_id", Comparison.Equal, id));
			if (l.Count != 1) throw new Exception("Рецепт не найден или найдено более одного рецепта");
			return l[0];
		}

		public static List<DrugsToRelease> GetDrugsToRelease(IBenefitProxy proxy, Guid prescriptionId, int drugId, byte budget, Guid pharmacyId, Guid hcuId)
		{
			// Reorders the arguments for the proxy and adds the current user's id, so
			// User.Instance must already be set.
			List<DrugsToRelease> l = proxy.GetDrugsToRelease(pharmacyId, hcuId, prescriptionId, drugId, budget, User.Instance.UserId);
			return l;
		}

		/// <summary>
		/// Восстанавливает предыдущее из возможных состояние отпущенного рецепта.
		/// </summary>
		/// <param name="state"></param>
		public void RestoreState(PrescriptionState state)
		{
			ValidationResults res = new ValidationResults();
			if (!_id.HasValue)
			{
				ValidationResult r = new ValidationResult("Рецепт еще не сохранен.", this, "_id", null, null);
				res.AddResult(r);
			}
			// Reading State here first converts any loaded _stateText. Only Released, Canceled and
			// Deferred prescriptions can be rolled back.
			if (State != PrescriptionState.Released && State != PrescriptionState.Canceled && State != PrescriptionState.Deferred)
			{
				ValidationResult r = new ValidationResult("Можно изменить состояние только отпущенного, отсроченного или отмененного рецепта", this, "_state", null, null);
				res.AddResult(r);
			}
			// Checked before the proxy call at the end, which dereferences User.Instance. Every
			// failure is collected first, so one exception reports all of them.
			if (User.Instance == null)
			{
				ValidationResult r = new ValidationResult("User.Instance == null", this, "_state", null, null);
				res.AddResult(r);
			}
			else if (User.Instance.Actions == null)
			{
				ValidationResult r = new ValidationResult("User.Instance.Actions == null", this, "_state", null, null);
				res.AddResult(r);
			}
			if (!res.IsValid) throw new BusinessLogicException(res);

			DataProxy.RestoreStatePrescription(this, User.Instance.UserId, state);
			// Assigns the field directly rather than through the private State setter, so
			// _stateChanged stays false and a later Save is not blocked.
			_state = state;
		}

		/// <summary>
		/// Выписка рецепта
		/// </summary>
		public void WriteOut()
		{
			// Reads the field, not the Benefit property, so a benefit that has not been loaded yet
			// is not fetched here. The policy id is then left as it was.
			if (_benefit != null && _benefit.Patient != null)
			{
				_insurancePolicyId = _benefit.Patient.InsurancePolicyId;
			}

			ValidationResults res = new ValidationResults();

			// Compares _state directly. For a new object _stateText is null, so _state already
			// holds the Created default.
			if (_state != PrescriptionState.Created)
			{
				ValidationResult r = new ValidationResult("Нельзя сохранить рецепт, состояние которого не \"создан\"",
				                                          this, "_state", null, null);
				res.AddResult(r);
			}

			if (_writeOutInstitutionId == Guid.Empty)
			{
				ValidationResult r = new ValidationResult("ЛПУ не указано", this, "_writeOutInstitutionId", null, null);
				res.AddResult(r);
			}

			if (CourseOfMedicalTreatment == null)
			{
				ValidationResult r = new ValidationResult("Необходимо указать срок курса лечения (поле  \"Выписано препарата на курс лечения\")", this, "_courseOfMedicalTreatment", null, null);
				res.AddResult(r);
			}

			res.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this));
			// First stage: if the state, institution, treatment course or default-ruleset checks
			// fail, WriteOut throws before the user-entered data is checked.
			if (!res.IsValid) throw new BusinessLogicException(res);

			res = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "User");
			// With manual input, the "Number" ruleset requires exactly 6 characters. Otherwise the
			// number is cleared, so the proxy call receives a null number and the value it returns
			// is stored at 426.
			if (_manualNumberInput)
			{
				// если ввод номера рецепта и серии рецепта ручной, то нужно выполнить дополнительные проверки
				res.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "Number"));
			}
			else
			{
				_prescriptionNumber = null;
			}

			if (!_writeOutDrugNameId.HasValue && !_writeOutDrugId.HasValue)
			{
				res.AddResult(new ValidationResult("Не выбрано ЛС", this, null, null, null));
			}
			// Either whole units or fractional parts must be non-zero. For example, count 0 with
			// parts 2 passes.
			if (_writeOutDrugCount == 0 && _writeOutPartCount == 0)
			{
				res.AddResult(new ValidationResult("Не указано количество ЛС", this, null, null, null));
			}
			// The fractional-part limit applies only when a concrete drug is chosen without a drug
			// name. With a directory PartCount of 4, parts 0 to 3 pass and 4 fails. Indexing [0]
			// throws if no directory row matches.
			if (!_writeOutDrugNameId.HasValue && _writeOutDrugId.HasValue)
			{
				DrugDirectory d = Directory<DrugDirectory>.Get(DataProxy, new Condition("_id", Comparison.Equal, _writeOutDrugId.Value))[0];
				if (d.PartCount.HasValue)
				{
					if (_writeOutPartCount >= d.PartCount.Value)
						res.AddResult(new ValidationResult("Количество дробных частей слишком большое", this, "_writeOutPartCount", null, null));
				}
			}
			// Packing is required only when a drug name is chosen, the same rule that Save
			// applies.
			if (_writeOutDrugNameId.HasValue)
			{
				if (!_packing.HasValue || _packing.Value == 0)
				{
					res.AddResult(new ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
				}
			}
			if (!res.IsValid) throw new BusinessLogicException(res);

			// The proxy returns an object array with the new id at index 0 and the prescription
			// number at index 1. The casts throw if those types do not match.
			object[] ret = DataProxy.WriteOutPrescription(this, User.Instance.UserId);
			// ret[0] == _id
			// ret[1] == _prescriptionNumber
			_id = (Guid) ret[0];
			_prescriptionNumber = (string) ret[1]; // т.к. рецепт сохранен, то записываем в него номер рецепта
			_state = PrescriptionState.Written;
			// Marks the object as in sync with storage. Most property setters set Saved back to
			// false when a value changes.
			Saved = true;
		}
		
		/// <summary>
		/// Возвращает false, если дата отпуска больше даты истечения срока действия рецепта.
		/// </summary>
		/// <returns></returns>
		public bool CheckExpirationDate()
		{
			// Indexing [0] throws if _expirationDateId matches no row, which includes an empty
			// Guid.
			ExpirationDate exp = Directory<ExpirationDate>.Get(DataProxy, new Condition("_id", Comparison.Equal, _expirationDateId))[0];
		    // Example: a prescription written out at 14:30 on day D with Months = 1 and Days = 10
		    // gives a checkpoint of D plus one month plus 10 days. .Date truncates that checkpoint
		    // to midnight, so a release on that day passes and a release the next day fails.
		    DateTime checkPoint = _writeOutDate.AddMonths(exp.Months).AddDays(exp.Days);

		    // If ReleaseDate is null, the lifted comparison is false and the method returns true.
		    return !(ReleaseDate > checkPoint.Date);
		}

		/// <summary>
		/// Отпуск рецепта.
		/// </summary>
		public void Release()
		{
			if (_drugsToRelease != null)
			{
				// Удаляем записи с нулевым количеством (на случай, если кто-то в гриде забыл ввести количество).
				_drugsToRelease.RemoveAll(drug => (drug.ReleaseCount == 0 && drug.ReleasePartCount == 0 && drug.ReleaseDecimalCount == 0));
			}

			ValidationResults res = new ValidationResults();
			// Reading State first converts a loaded _stateText, so the following comparisons on
			// _state see the current value. Released and Expired prescriptions can also be
			// released again.
			if (State != PrescriptionState.Written &&
				_state != PrescriptionState.Deferred &&
				_state != PrescriptionState.Released &&
				_state != PrescriptionState.Expired)
			{
				ValidationResult r = new ValidationResult("Нельзя отпустить рецепт, т.к. рецепт отменен.",
														  this, "_state", null, null);
				res.AddResult(r);
			}

			// An expired prescription can still be released, but only while the release date is
			// within the validity period computed by CheckExpirationDate.
			if (_state == PrescriptionState.Expired)
			{
				if (!CheckExpirationDate())
				{
					ValidationResult r = new ValidationResult("Нельзя отпустить рецепт, т.к. дата отпуска больше даты истечения срока действия рецепта.",
					     this, "_state", null, null);
					res.AddResult(r);
				}
			}

			res.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this));
			if (!res.IsValid) throw new BusinessLogicException(res);

			// Second stage: the "Release" ruleset requires a release date that is not later than
			// today, and a releasing employee. The drug-line checks follow.
			res = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "Release");
			decimal totalReleaseCount = 0;
			if (_drugsToRelease == null || _drugsToRelease.Count == 0)
			{
				ValidationResult r = new ValidationResult("Необходимо выбрать ЛС из имеющихся в аптеке",
														  this, "_drugsToRelease", null, null);
				res.AddResult(r);
			}
			else
			{
				foreach (DrugsToRelease dr in _drugsToRelease)
				{
					// Whole, part and decimal quantities are summed without any unit conversion.
					// For example, 2 + 0 + 0.5 gives 2.5, which passes the non-zero check at 504.
					totalReleaseCount += dr.ReleaseCount + dr.ReleasePartCount + dr.ReleaseDecimalCount;
					if (dr.ReleaseCount < 0 || dr.ReleasePartCount < 0)
					{
						ValidationResult r = new ValidationResult("Для " + dr.Name + " серия " + dr.Series + " указано отрицательное количество",
																  this, "_drugsToRelease", null, null);
						res.AddResult(r);
					}
					if (dr.Price <= 0)
					{
						ValidationResult r = new ValidationResult("Для " + dr.Name + " серия " + dr.Series + " не задана цена",
																  this, "_drugsToRelease", null, null);
						res.AddResult(r);
					}
				}
				if (totalReleaseCount <= 0)
				{
					ValidationResult r = new ValidationResult("Необходимо задать ненулевое количество ЛС",
														  this, "_drugsToRelease", null, null);
					res.AddResult(r);
				}
			}
			// Compares against the start of the write-out day, so a release later on the same day
			// passes. A null _releaseDate makes the comparison false, and the NotNullValidator
			// reports that case instead.
			if (_releaseDate < _writeOutDate.Date)
			{
				ValidationResult r = new ValidationResult("Дата отпуска не должна быть меньше даты выписки рецепта",
														  this, "_releaseDate", null, null);
				res.AddResult(r);
			}
			if (!res.IsValid) throw new BusinessLogicException(res);

			// Sends the pruned list to the proxy. The state becomes Released only if that call
			// returns without throwing.
			DataProxy.ReleasePrescription(this, _drugsToRelease, User.Instance.UserId);
			_state = PrescriptionState.Released;
		}

		/// <summary>
		/// Отложить отпуск рецепта.
		/// </summary>
		public void Defer()
		{
			// Starts with the "User" ruleset, so a prescription with incomplete user data cannot
			// be deferred. Deferring is allowed from Written or from Deferred.
			ValidationResults res = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "User");
			if (State != PrescriptionState.Written && _state != PrescriptionState.Deferred)
			{
				ValidationResult r = new ValidationResult("Нельзя отсрочить рецепт, состояние которого не \"выписан\"",
				                                          this, "_state: " + _state, null, null);
				res.AddResult(r);
			}
			if (!res.IsValid) throw new BusinessLogicException(res);

			DataProxy.DeferPrescription(this, User.Instance.UserId);
			_state = PrescriptionState.Deferred;
		}

		/// <summary>
		/// Отменить рецепт.
		/// </summary>
		public void Cancel()
		{
			// Runs no validation of its own, so any check on the current state is left to the
			// proxy.
			DataProxy.CancelPrescription(this, User.Instance.UserId);
			_state = PrescriptionState.Canceled;
		}

		/// <summary>
		/// Корректировка рецепта.
		/// </summary>
		public void Save()
		{
			ValidationResults res = new ValidationResults();
			// Becomes true only through the private State setter, so any direct state change
			// through that setter blocks saving.
			if (_stateChanged)
			{
				ValidationResult r = new ValidationResult("Нельзя менять состояние рецепта",
														  this, "_state", null, null);
				res.AddResult(r);
			}

			res.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this));
			if (!res.IsValid) throw new BusinessLogicException(res);

			res = Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "User");
			if (_writeOutDrugNameId.HasValue)
			{
				if (!_packing.HasValue || _packing.Value == 0)
				{
					res.AddResult(new ValidationResult("Фасовка должна быть больше 0", this, "_packing", null, null));
				}
			}
			// Goes through the WriteOutDrugCount property, which first converts a loaded decimal
			// count. Either the whole-unit count or the part count must be non-zero.
			if (WriteOutDrugCount == 0 && _writeOutPartCount == 0)
			{
				res.AddResult(new ValidationResult("Не указано количество ЛС", this, null, null, null));
			}
			// Released prescriptions must also still pass the "Release" ruleset (release date and
			// employee) when they are edited.
			if (_state == PrescriptionState.Released)
			{
				res.AddAllResults(Microsoft.Practices.EnterpriseLibrary.Validation.Validation.Validate(this, "Release"));
			}
			if (!res.IsValid) throw new BusinessLogicException(res);

			DataProxy.EditPrescription(this, User.Instance.UserId);
			Saved = true;
		}

		#region Свойства

		public Guid? Id
		{
			get { return _id; }
			// Public setter with no Saved change. WriteOut overwrites the id with the one returned
			// by the proxy.
			set { _id = value; }
		}

		public int? DocumentId
		{
			// Filled only from the Документ_ID column. There is no setter.
			get { return _documentId; }
		}

		/// <summary>
		/// Состояние рецепта
		/// </summary>
		public PrescriptionState State
		{
			get
			{
				// Runs only when a loaded status string is pending. The string is cleared
				// afterwards, so the conversion happens once per load.
				if (!string.IsNullOrEmpty(_stateText))
				{
					if (_stateText == "Выписан")
					{
						_state = PrescriptionState.Written;
					}
					else if (_stateText == "Отпущен")
					{
						_state = PrescriptionState.Released;
					}
					else if (_stateText == "Просрочен")
					{
						_state = PrescriptionState.Expired;
					}
					else if (_stateText == "Отсрочен")
					{
						_state = PrescriptionState.Deferred;
					}
					else if (_stateText == "Удалён")
					{
						_state = PrescriptionState.Canceled;
					}
					else
					{
						// Any status text not listed above, including text for a created
						// prescription, is read as Written.
						_state = PrescriptionState.Written;
					}
					_stateText = null;
				}
				return _state;
			}
			private set
			{
				if (_state != value)
				{
					// Clears pending text so the next read of State does not overwrite the new
					// value with the loaded status.
					_stateText = null;
					_state = value;
					_stateChanged = true;
				}
			}
		}

		public Patient Patient
		{
			// Goes through the lazy Benefit getter, which may trigger a load. This throws
			// NullReferenceException if neither a benefit nor a benefit id is set.
			get { return Benefit.Patient; }
		}

		/// <summary>
		/// The "User" ruleset makes a benefit mandatory for WriteOut, Save and Defer.
		/// </summary>
		[NotNullValidator(Ruleset="User", MessageTemplate = "Не указана льгота")]
		public Guid? BenefitId
		{
			// ReSharper disable UnusedMember.Local
			get
			{
				return _benefitId; 
			}
			// ReSharper restore UnusedMember.Local
		}

		public Benefit.Benefit Benefit
		{
			get
			{
				// Loads the benefit at most once, on first access. After that the cached object is
				// returned even if _benefitId changes.
				if (_benefit == null && _benefitId.HasValue)
				{
					_benefit = Entities.Benefit.Benefit.Load(DataProxy, _benefitId.Value);
				}
				return _benefit;
			}
			set
			{
				if (value == null)
				{
					_benefit = null;
					_benefitId = null;
				}
				else
				{
					// Assigning a benefit with the same Id does nothing, which keeps the existing
					// object and leaves Saved unchanged.
					if (_benefit != null && _benefit.Id == value.Id) return;
					_benefit = value;
					_benefitId = value.Id;
					if (_benefit.Patient != null)
					{
						// Copies the patient's policy through the InsurancePolicyId setter, which
						// marks the object unsaved only if the value changes.
						InsurancePolicyId = _benefit.Patient.InsurancePolicyId;
					}
				}
				Saved = false;
			}
		}

		public List<DrugsToRelease> DrugsToRelease
		{
			get { return _drugsToRelease; }
			set { _drugsToRelease = value; }
		}

		#region Выписка рецепта

		/// <summary>
		/// Источник финансирования (Федеральный бюджет или нет).
		/// </summary>
		[RangeValidator(typeof(byte), "1", RangeBoundaryType.Inclusive, "2", RangeBoundaryType.Inclusive, Ruleset="User", MessageTemplate="Не задан бюджет")]
		public byte FinanceSource
		{
			get { return _financeSource; }
			set
			{
				if (_financeSource == value) return;
				_financeSource = value;
			}
		}

		public bool ManualNumberInput
		{
			get { return _manualNumberInput; }
			set
			{
				if (_manualNumberInput == value) return;
				_manualNumberInput = value;
				Saved = false;
			}
		}

		public bool NoGoods
		{
			get { return _noGoods; }
			set
			{
				if (_noGoods == value) return;
				_noGoods = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Checked only in the "Number" ruleset, which WriteOut applies just for manual number
		/// input. A number must have exactly 6 characters.
		/// </summary>
		[StringLengthValidator(6, 6, MessageTemplate="Номер рецепта должен содержать 6 символов", Ruleset="Number")]
		public string PrescriptionNumber
		{
			get { return _prescriptionNumber; }
			set
			{
				if (_prescriptionNumber == value) return;
				_prescriptionNumber = value;
				Saved = false;
			}
		}

		/// <summary>
		/// The "User" ruleset requires 1 to 8 characters. Unlike most setters, this setter does not
		/// reset Saved.
		/// </summary>
		[StringLengthValidator(1, RangeBoundaryType.Inclusive, 8, RangeBoundaryType.Inclusive, MessageTemplate="Серия рецепта должна содержать от 1 до 8 символов", Ruleset="User")]
		public string PrescriptionSeries
		{
			get { return _prescriptionSeries; }
			set
			{
				if (_prescriptionSeries == value) return;
				_prescriptionSeries = value;
			}

		}
		/// <summary>
		/// The "Release" ruleset requires a release date that is not later than today. Release and
		/// the save of a released prescription enforce it.
		/// </summary>
		[NotNullValidator(Ruleset="Release",MessageTemplate="Не задана дата отпуска"), DateTimeBelowEqualsTodayValidator( Ruleset="Release",MessageTemplate = "Дата отпуска больше сегодняшней")]
		public DateTime? ReleaseDate
		{
			get { return _releaseDate; }
			set
			{
				// Nullable inequality: changing between null and a value, or between two values,
				// marks the object unsaved.
				if (_releaseDate != value)
				{
					_releaseDate = value;
					Saved = false;
				}
			}
		}

		[NotEmptyGuidValidator(Ruleset="User",MessageTemplate="Врач не указан")]
		public Guid WriteOutDoctor
		{
			get { return _writeOutDoctorId; }
			set
			{
				if (_writeOutDoctorId == value) return;
				_writeOutDoctorId = value;
				Saved = false;
			}
		}

		[DateTimeBelowEqualsTodayValidator(Ruleset="User", MessageTemplate="Дата выписки больше сегодняшней")]
		public DateTime WriteOutDate
		{
			get { return _writeOutDate; }
			set
			{
				if (_writeOutDate == value) return;
				_writeOutDate = value;
				Saved = false;
			}
		}

		/// <summary>
		/// An empty Ruleset string means the default ruleset, so Validate(this) in WriteOut,
		/// Release and Save checks it.
		/// </summary>
		[NotEmptyGuidValidator(Ruleset="",MessageTemplate="ЛПУ не указано")]
		public Guid WriteOutInstitutionId
		{
			get { return _writeOutInstitutionId; }
			set
			{
				// Assigns unconditionally and never resets Saved.
				_writeOutInstitutionId = value;
			}
		}

		public Guid? PharmacyId
		{
			get { return _pharmacyId; }
			set { _pharmacyId = value; }
		}

		/// <summary>
		/// Mandatory only in the "Release" ruleset.
		/// </summary>
		[NotNullValidator(MessageTemplate="Не указан отпустивший сотрудник", Ruleset="Release")]
		public Guid? ReleaseEmployee
		{
			get { return _releaseEmployeeId; }
			set { _releaseEmployeeId = value; }
		}

		/// <summary>
		/// The "User" ruleset requires 1 to 255 characters, so null or empty blocks WriteOut and
		/// Save.
		/// </summary>
		[StringLengthValidator(1, RangeBoundaryType.Inclusive, 255, RangeBoundaryType.Inclusive, MessageTemplate="Способ применения должен содержать от 1 до 255 символов", Ruleset="User")]
		[Field("Способ применения")]
		public string ApplicationMethod
		{
			get { return _applicationMethod; }
			set
			{
				if (_applicationMethod == value) return;
				_applicationMethod = value;
				Saved = false;
			}
		}

		[Field("Адресная помощь")]
		public bool AddressHelp
		{
			get { return _addressHelp; }
			set { _addressHelp = value; }
		}

		/// <summary>
		/// Same length rule, but in the "Release" ruleset, so only releasing, or saving a released
		/// prescription, enforces it.
		/// </summary>
		[StringLengthValidator(1, RangeBoundaryType.Inclusive, 255, RangeBoundaryType.Inclusive, MessageTemplate = "Способ применения должен содержать от 1 до 255 символов", Ruleset="Release")]
		public string ReleaseApplicationMethod
		{
			get { return _releaseApplicationMethod; }
			set
			{
				if (_releaseApplicationMethod == value) return;
				_releaseApplicationMethod = value;
				Saved = false;
			}
		}

		/// <summary>
		/// The "User" ruleset rejects Guid.Empty, so a diagnosis must be chosen before WriteOut or
		/// Save.
		/// </summary>
		[NotEmptyGuidValidator(Ruleset="User", MessageTemplate="Диагноз не указан")]
		public Guid DiseaseId
		{
			get { return _diseaseId; }
			set
			{
				if (_diseaseId == value) return;
				_diseaseId = value;
				Saved = false;
			}
		}

		public Guid InsurancePolicyId
		{
			get { return _insurancePolicyId; }
			// Besides callers, the Benefit setter writes this value, and WriteOut copies it from
			// the attached patient.
			set
			{
				if (_insurancePolicyId == value) return;
				_insurancePolicyId = value;
				Saved = false;
			}
		}

		public int? WriteOutDrugId
		{
			get { return _writeOutDrugId; }
			set
			{
				// Assigns unconditionally and always marks the object unsaved, even if the value
				// is the same.
				_writeOutDrugId = value;
				Saved = false;
			}
		}

		public int? ReleaseDrugId
		{
			// This and the next three properties are read-only and filled only from their mapped
			// columns.
			get { return _releaseDrugId; }
		}
		public decimal ReleasePrice
		{
			get { return _releasePrice; }
		}

		public decimal ReleaseСount
		{
			get { return _releaseСount; }
		}

		public DateTime? ReleaseInputDate
		{
			get { return _releaseInputDate; }
		}

		public int? ExtWriteOutDrugId
		{
			// Write-only setter for the same field as WriteOutDrugId. It does not reset Saved.
			set { _writeOutDrugId = value; }
		}
		#endregion

		#region Свойства рецепта (а также и лекарства)

		public int? WriteOutDrugNameId
		{
			get { return _writeOutDrugNameId; }
			// When set, WriteOut and Save require packing greater than 0, and WriteOut skips the
			// fractional-part limit check.
			set { _writeOutDrugNameId = value; }
		}
		public string Dosage
		{
			get { return _dosage; }
			set
			{
				_dosage = value;
				Saved = false;
			}
		}

		public int? Packing
		{
			get { return _packing; }
			set
			{
				_packing = value;
				Saved = false;
			}
		}

		public decimal WriteOutDrugCount
		{
			get
			{
				// Example: a loaded column value of 2.5 moves into _writeOutDrugCount on the first
				// read and the nullable field is cleared. Later reads return 2.5 directly.
				if (_writeOutDrugCountDecimal != null)
				{
					_writeOutDrugCount = _writeOutDrugCountDecimal.Value;
					_writeOutDrugCountDecimal = null;
				}
				return _writeOutDrugCount;
			}
			set
			{
				// Clears the pending loaded value so a later read cannot overwrite the value set
				// here.
				_writeOutDrugCountDecimal = null;
				_writeOutDrugCount = value;
				Saved = false;
			}
		}

		public int WriteOutPartCount
		{
			get { return _writeOutPartCount; }
			set
			{
				// WriteOut requires this to be less than the PartCount of the selected directory
				// drug.
				_writeOutPartCount = value;
				Saved = false;
			}
		}

		public Guid ExpirationDateId
		{
			get { return _expirationDateId; }
			set
			{
				// CheckExpirationDate looks up the validity months and days by this id.
				_expirationDateId = value;
				Saved = false;
			}
		}

		public bool IsSevenNosology
		{
			get { return _isSevenNosology; }
			// Has no validator, and the setter does not reset Saved.
			set { _isSevenNosology = value; }
		}
		
		/// <summary>
		/// Количество месяцев, на которое выписано препарата на курс лечения (или null - если неизвестно) 
		/// </summary>
		public int? CourseOfMedicalTreatment
		{
			get { return _courseOfMedicalTreatment; }
			// Because of the mapping below, setting 6 reads back as 1. WriteOut rejects a null
			// value.
			set
			{
				if (_courseOfMedicalTreatment != value)
				{
					// Stored as the code of ConstDirectory.Course: zero stays 0, any other value
					// becomes 1, and null stays null.
					_courseOfMedicalTreatment = value == null ? null : (byte?) (value == 0 ? 0 : 1);
					Saved = false;
				}
			}
		}
		#endregion
		#endregion

		#region Справочное

		public List<ByteRef> FinanceSourceList
		{
			// Returns the shared ConstDirectory list rather than anything stored on this
			// prescription.
			get { return ConstDirectory.Inst.FinSource; }
		}

		#endregion
	}
}
