/*
 * Holds an incoming invoice document. Its fields are mapped to a database table and to a
 * serialized contract, and it is saved together with its drug positions through the data proxy.
 * Most property setters change a private field and clear the base Saved flag, so the document
 * counts as unsaved. SaveValidation collects rule failures for the header and for each position.
 * SaveDocument adds any missing drug-and-producer pairs to the drug directory, works out whether
 * every position is accepted, writes the document and reloads its positions in number order. Lock
 * and UnLock keep a flag so each proxy lock call is made only once per state change.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Documents.Purchase;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Приходная накладная с ЦВ
    /// </summary>
    [TableMap("[gtbenefit].[Приходная_накладная]")]
    [DataContract]
    public class InvoiceDocumentCW : Document
    {
        public InvoiceDocumentCW(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public InvoiceDocumentCW()
            : base(null)
        {
        }

        #region Поля

        /// <summary>
        /// Optional link to a purchase. When it is set, SaveValidation loads that purchase and
        /// requires its budget to equal this document's budget.
        /// </summary>
        [DataMember, FieldMap("Закупка_ID")]
        private int? _orderId;

        /// <summary>
        /// Закупка
        /// </summary>
        public int? OrderId
        {
            get
            {
                return _orderId;
            }
            set
            {
                // Returns early on an unchanged value, so assigning the same purchase again does
                // not mark the document unsaved.
                if (_orderId == value)
                    return;
                _orderId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Supplier key. A null value fails the User ruleset that SaveValidation runs.
        /// </summary>
        [DataMember, FieldMap("Поставщик_ID")]
        private Guid? _contractorId;

        /// <summary>
        /// Поставщик
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указан поставщик", Ruleset = "User")]
        public Guid? ContractorId
        {
            get
            {
                return _contractorId;
            }
            set
            {
                // Unlike OrderId, there is no equality check here, so any assignment clears Saved,
                // even one with the same supplier.
                _contractorId = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Warehouse division key, also returned by DocumentWDId. A null value fails the User
        /// ruleset.
        /// </summary>
        [FieldMap("Отдел_склада_ID"), DataMember]
        private int? _warehouseDivisionId;

        /// <summary>
        /// Отдел склада
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не указан отдел склада", Ruleset = "User")]
        public int? WarehouseDivisionId
        {
            get
            {
                return _warehouseDivisionId;
            }
            set
            {
                _warehouseDivisionId = value;
                Saved = false;
            }
        }

        [DataMember, FieldMap("Вид_закупки_ID")]
        private int? _purchaseTypeID;

        /// <summary>
        /// Id Вид_закупки
        /// </summary>
        public int? PurchaseTypeID
        {
            get
            {
                return _purchaseTypeID;
            }
            set
            {
                if (_purchaseTypeID == value)
                    return;
                _purchaseTypeID = value;
                // A null or non-auction type empties the lot number, so a lot number survives only
                // on auction purchases. For example, switching from auction to another type clears
                // it, while switching to auction keeps the current value.
                if (_purchaseTypeID != (int)PurchaseTypes.Аукцион)
                {
                    // The field is written directly, so the AuctionLeadAndLin setter's own check
                    // is bypassed; Saved is still cleared just below.
                    _auctionLeadAndLin = "";
                }
                Saved = false;
            }
        }

        /// <summary>
        /// Lot number. SaveValidation limits it to 20 characters.
        /// </summary>
        [DataMember, FieldMap("Номер_лота")]
        private string _auctionLeadAndLin;

        /// <summary>
        /// Номер лота
        /// </summary>
        public string AuctionLeadAndLin
        {
            get
            {
                return _auctionLeadAndLin;
            }
            set
            {
                if (_auctionLeadAndLin == value) return;
                _auctionLeadAndLin = value;
                Saved = false;
            }
        }

        /// <summary>
        /// SaveDocument recomputes this on every save. The setter does not clear Saved, unlike most
        /// setters here.
        /// </summary>
        [DataMember, FieldMap("Все_позиции_оприходованы")]
        private bool _allPositionCertified;

        /// <summary>
        /// Все позиции в документе оприходованы
        /// </summary>
        [Field("Оприходована")]
        public bool AllPositionCertified
        {
            get { return _allPositionCertified; }
            set { _allPositionCertified = value; }
        }

        [DataMember, FieldMap("Семь_нозологий")]
        private bool _sevenNosologies;

        /// <summary>
        /// 7 нозологий
        /// </summary>
        [Field("7 нозологий")]
        public bool SevenNosologies
        {
            get { return _sevenNosologies; }
            set
            {
                _sevenNosologies = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Invoice date. A null value fails the User ruleset.
        /// </summary>
        [DataMember, FieldMap("Дата_счет_фактуры")]
        private DateTime? _inputDocDate;

        /// <summary>
        /// Дата счет-фактуры
        /// </summary>
        [NotNullValidator(MessageTemplate = "Не задана дата счет-фактуры", Ruleset = "User")]
        public DateTime? InputDocDate
        {
            get { return _inputDocDate; }
            set
            {
                _inputDocDate = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Invoice number. SaveValidation requires it to be non-empty and at most 20 characters
        /// long.
        /// </summary>
        [DataMember, FieldMap("Номер_счет_фактуры")]
        private string _inputDocNum;

        /// <summary>
        /// Номер счет-фактуры
        /// </summary>
        public string InputDocNum
        {
            get { return _inputDocNum; }
            set
            {
                _inputDocNum = value;
                Saved = false;
            }
        }

        /// <summary>
        /// Дата начала приемки товара
        /// </summary>
        [DataMember, FieldMap("Дата_начала_приемки_товара")]
        private DateTime? _startDateOfAcceptance;

        /// <summary>
        /// Дата начала приемки товара
        /// </summary>
        public DateTime? StartDateOfAcceptance
        {
            get { return _startDateOfAcceptance; }
            // This setter does not clear Saved, so changing only this date does not mark the
            // document unsaved.
            set { _startDateOfAcceptance = value; }
        }

        /// <summary>
        /// Позиции документа
        /// </summary>
        private List<InvoiceCWDrugItem> _documentDrugItems = new List<InvoiceCWDrugItem>();

        /// <summary>
        /// Признак, что это сохранение из Подразделения ЦВ
        /// </summary>
        [DataMember]
        private bool _isSaveInDistributionDepartment;

        /// <summary>
        /// When true, SaveValidation skips the document-number requirement and the per-position
        /// "Ввод_товара" and "Сертификат" rulesets.
        /// </summary>
        public bool IsSaveInDistributionDepartment
        {
            get { return _isSaveInDistributionDepartment; }
            set { _isSaveInDistributionDepartment = value; }
        }

        /// <summary>
        /// Позиции документа
        /// </summary>
        public List<InvoiceCWDrugItem> DocumentDrugItems
        {
            get { return _documentDrugItems; }
            // SaveDocument replaces this list with a freshly loaded one. After a save, a reference
            // held to the old list no longer reflects the document.
            set { _documentDrugItems = value; }
        }

        #endregion Поля

        #region Расчетные поля

        /// <summary>
        /// The organization is always the warehouse id from the shared constant directory, not a
        /// field of this document.
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get
            {
                return GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.WarehouseId;
            }
        }

        public override int? DocumentWDId
        {
            get
            {
                return _warehouseDivisionId;
            }
        }

        #endregion Расчетные поля

        #region События

        /// <summary>
        /// Backing delegate for DrugCreated. The explicit add and remove accessors let
        /// CreateNonExistentDrugs test and invoke it directly.
        /// </summary>
        private EventHandler _drugCreated;

        /// <summary>
        /// На документе был создан новый справочник ЛС
        /// </summary>
        public event EventHandler DrugCreated
        {
            add
            {
                _drugCreated += value;
            }
            remove
            {
                _drugCreated -= value;
            }
        }

        #endregion События

        /// <summary>
        /// Создает несуществующие ЛС с новыми производителями в справочнике ЛС
        /// </summary>
        private void CreateNonExistentDrugs()
        {
            // For each position, looks up the exact pair of drug id and producer in the drug view.
            // If the pair is absent, it copies the directory entry of that drug id with the
            // position's producer, saves the copy and repoints the position to it. Example: a
            // position with drug 10 and producer P, where drug 10 exists only with producer Q,
            // gets a new entry with producer P and takes its id. The event fires once at the end
            // with null args, and only if something was created.
            var drugCreated = false;
            foreach (var positionItem in DocumentDrugItems)
            {
                var rootLogicalOperationDrugView = new LogicalOperation(LogicalOperationType.And);
                rootLogicalOperationDrugView.Conditions.Add(new Condition("_id", Comparison.Equal, positionItem.DrugId));
                rootLogicalOperationDrugView.Conditions.Add(new Condition("_producerId", Comparison.Equal, positionItem.DrugProducerId));
                var drugList = DrugView.Get(DataProxy, rootLogicalOperationDrugView);
                if (drugList.Count == 0)
                {
                    var drugDirectoryLst = DrugDirectory.Get(DataProxy, new Condition("_id", Comparison.Equal, positionItem.DrugId));
                    // Exactly one directory entry must serve as the template. Zero or several
                    // entries abort the save with an exception, and copies already saved for
                    // earlier positions stay saved.
                    if (drugDirectoryLst.Count == 1)
                    {
                        var drugDirectory = new DrugDirectory(DataProxy)
                        {
                            GroupId = drugDirectoryLst[0].GroupId,
                            Code = drugDirectoryLst[0].Code,
                            CountryId = drugDirectoryLst[0].CountryId,
                            Dosage = drugDirectoryLst[0].Dosage,
                            DosageFormID = drugDirectoryLst[0].DosageFormID,
                            Name = drugDirectoryLst[0].Name,
                            NameId = drugDirectoryLst[0].NameId,
                            Packing = drugDirectoryLst[0].Packing,
                            PackingNameId = drugDirectoryLst[0].PackingNameId,
                            PartCount = drugDirectoryLst[0].PartCount,
                            PharmacologicalGroupId = drugDirectoryLst[0].PharmacologicalGroupId,
                            ProducerId = positionItem.DrugProducerId,
                            Type = drugDirectoryLst[0].Type
                        };
                        drugDirectory.Save();
                        // The new id matters because SaveInvoiceCW later writes the positions with
                        // these ids.
                        positionItem.DrugId = drugDirectory.Id;
                        drugCreated = true;
                    }
                    else
                    {
                        throw new ProgramLogicException("Не удалось создать новое ЛС с выбранным производителем");
                    }
                }
            }
            //Оповещение о создании новых записей в справочнике ЛС
            if (drugCreated && _drugCreated != null)
                _drugCreated(this, null);
        }

        /// <summary>
        /// Creates missing drugs first, so the positions carry their final drug ids when the
        /// document is written.
        /// </summary>
        protected override void SaveDocument()
        {
            CreateNonExistentDrugs();
            // Starts as true and becomes false at the first position whose state is neither Active
            // nor Disposed. With no positions it stays true.
            _allPositionCertified = true;
            foreach (InvoiceCWDrugItem drugItem in DocumentDrugItems)
            {
                if (drugItem.InvoicePositionState != (int)InvoicePositionState.Active
                    && drugItem.InvoicePositionState != (int)InvoicePositionState.Disposed)
                {
                    _allPositionCertified = false;
                    break;
                }
            }
            // A new document takes its id from the proxy save. It is then reloaded by that id to
            // copy back the document number of the stored record.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveInvoiceCW(this, DocumentDrugItems, User.Instance.UserId);
                InvoiceDocumentCW doc = Directory<InvoiceDocumentCW>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
                _docNumber = doc._docNumber;
            }
            else
            {
                DataProxy.SaveInvoiceCW(this, DocumentDrugItems, User.Instance.UserId);
            }

            // Positions are reloaded from storage and sorted by Number. Afterwards the list holds
            // the stored items, not the instances that were edited.
            var documentDrugViewList = InvoiceCWDrugItem.Get(DataProxy, new Condition("_documentId", Comparison.Equal, _id));//загружаем в том порядке, в котором они сохранились в БД
            DocumentDrugItems = documentDrugViewList.OrderBy(x => x.Number).ToList();//сортируем
        }

        /// <summary>
        /// Returns early with the failures of the default attribute ruleset. Only when those pass
        /// does it run the User ruleset and the hand-written checks, replacing vs, whose earlier
        /// results were all valid.
        /// </summary>
        protected override ValidationResults SaveValidation()
        {
            var vs = new ValidationResults();

            //Проверка документа
            vs.AddAllResults(Validation.Validate(this));
            if (!vs.IsValid)
                return vs;

            vs = Validation.Validate(this, "User");

            if (!_isSaveInDistributionDepartment && string.IsNullOrEmpty(_docNumber))
            {
                var vr = new ValidationResult("Не задан номер документа", this, "_docNumber", null, null);
                vs.AddResult(vr);
            }


            // Together with the emptiness check further down, this means the invoice number must
            // be 1 to 20 characters long.
            if (!string.IsNullOrEmpty(_inputDocNum) && _inputDocNum.Length > 20)
            {
                var vr = new ValidationResult("Номер входящего документа должен содержать не более 20 символов", this, "_inputDocNum", null, null);
                vs.AddResult(vr);
            }
            if (_orderId != null)
            {
                // Loads the linked purchase by id and takes the first match.
                var order = Directory<Purchase.Purchase>.Get(DataProxy, new Condition("_id", Comparison.Equal, _orderId))[0];
                // Compares this document's budget field with the purchase budget. A mismatch is
                // reported without a property key.
                if (_budget != order.Budget)
                {
                    var vr = new ValidationResult("Бюджет документа не совпадает с бюджетом закупки.", this, null, null, null);
                    vs.AddResult(vr);
                }
            }
            if (!string.IsNullOrEmpty(_auctionLeadAndLin) && _auctionLeadAndLin.Length > 20)
            {
                var vr = new ValidationResult("Номер лота должен содержать не более 20 символов", this, "_auctionLeadAndLin", null, null);
                vs.AddResult(vr);
            }

            if (string.IsNullOrEmpty(_inputDocNum))
            {
                var vr = new ValidationResult("Не задан номер счет-фактуры", this, "_inputDocNum", null, null);
                vs.AddResult(vr);
            }

            if (DocumentDrugItems.Count == 0)
            {
                var vr = new ValidationResult("Нельзя сохранить документ без позиций", this, "_documentDrugItems", null, null);
                vs.AddResult(vr);
            }

            foreach (InvoiceCWDrugItem item in DocumentDrugItems)
            {
                // Gives each position the document's proxy and date before validating it, so its
                // rules run against current values.
                item.DataProxy = this.DataProxy;
                item.DocumentDate = _docDate;
                vs.AddAllResults(Validation.Validate(item));
                if (!_isSaveInDistributionDepartment)
                {
                    vs.AddAllResults(Validation.Validate(item, "Ввод_товара"));
                    vs.AddAllResults(Validation.Validate(item, "Сертификат"));
                }
            }


            return vs;
        }

        /// <summary>
        /// Local flag only. Without a DataMember attribute it is not part of the serialized state.
        /// </summary>
        private bool _isLock;

        public bool IsLock
        {
            get { return _isLock; }
        }

        /// <summary>
        /// Блокирует документ
        /// </summary>
        public void Lock()
        {
            // Only a document that has an id gets locked, and a second Lock call on the same
            // instance does nothing.
            if (_id.HasValue && !_isLock)
            {
                DataProxy.LockInvoiceCW(this, User.Instance.UserId);
                _isLock = true;
            }
        }

        /// <summary>
        /// Разблокирует документ
        /// </summary>
        public void UnLock()
        {
            // The proxy is called only when this instance set the lock itself.
            if (_isLock)
            {
                DataProxy.UnLockInvoiceCW(this, User.Instance.UserId);
                _isLock = false;
            }
        }
    }
}
