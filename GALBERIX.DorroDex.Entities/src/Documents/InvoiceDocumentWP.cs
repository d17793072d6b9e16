/*
 * An invoice document that moves drugs from a warehouse division to a pharmacy, with acceptance
 * inherited from DocumentWithAccept. Its positions are kept in WarehouseDrugs and handed to the
 * data proxy on save. SaveDocument either records only the accept date, once the invoice is
 * accepted, or saves the invoice with its positions, reading back the generated number for a new
 * one. SaveValidation adds per-position checks to the "User" ruleset, and AcceptDocument calls the
 * proxy's acceptance for this invoice.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Mapping;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using GALBERIX.ValidationErrors;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.ConstRefs;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    [TableMap("[gtbenefit].[InvoiceWP]")]
    public class InvoiceDocumentWP : DocumentWithAccept
    {
        [DataMember]
        [FieldMap("WarehouseDivision_ID")] private int? _warehouseDivisionId;
        [DataMember]
        [FieldMap("Pharmacy_ID")] private Guid? _pharmacyId;
        [FieldMap("Comment")]
        [DataMember]
        private string _comment;
        /// <summary>
        /// Has no DataMember or FieldMap, so it is not serialized. DataContractSerializer does not
        /// run field initializers, so after deserialization it is null until the getter recreates
        /// it.
        /// </summary>
        private List<WarehouseDrugs> _warehouseDrugs = new List<WarehouseDrugs>();

        #region Конструкторы

        public InvoiceDocumentWP(IBenefitProxy proxy)
            : base(proxy)   
        {
        }

        public InvoiceDocumentWP() : base(null)
        {
        }
        #endregion

        #region Свойства

        /// <summary>
        /// Checked only when the "User" ruleset runs, as in SaveValidation and AcceptValidation.
        /// </summary>
        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указан склад - отправитель")]
        public int? WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }

            set
            {
                _warehouseDivisionId = value;
            }
        }

        [NotNullValidator(Ruleset = "User", MessageTemplate = "Не указана аптека - получатель")]
        public Guid? PharmacyId
        {
            get
            {
                return _pharmacyId;
            }

            set
            {
                _pharmacyId = value;
            }
        }

        /// <summary>
        /// In this class only the Comment setter clears Saved; the other setters leave it
        /// unchanged.
        /// </summary>
        public string Comment 
        { 
            get 
            { 
                return _comment; 
            }
            set 
            { 
                _comment = value;
                Saved = false;
            } 
        }

        public List<WarehouseDrugs> WarehouseDrugs
        {
            get
            {
                // Recreates an empty list when the field is null, for example after the setter was
                // given null.
                return _warehouseDrugs ?? (_warehouseDrugs = new List<WarehouseDrugs>());
            }

            set
            {
                _warehouseDrugs = value;
            }
        }

        /// <summary>
        /// The destination is the pharmacy; there is no destination warehouse division, so
        /// DocumentDestWDId returns null.
        /// </summary>
        public override Guid? DocumentDestOrgId
        {
            get
            {
                return _pharmacyId;
            }
        }

        public override int? DocumentDestWDId
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The source organization is always the warehouse id from ConstDirectory, whatever
        /// division is set.
        /// </summary>
        public override Guid? DocumentOrgId
        {
            get
            {
              return ConstDirectory.Inst.WarehouseId;
            }
        }

        public override int? DocumentWDId
        {
            get { return WarehouseDivisionId;        }
        }

        #endregion

        /// <summary>
        /// Once the invoice is accepted, only the accept date is saved and the positions are not
        /// sent. Before that, a new invoice takes its id from SaveInvoiceWP and an existing one is
        /// saved under its id.
        /// </summary>
        protected override void SaveDocument()
        {
            if (_accepted)
            {
                DataProxy.SaveAcceptedDate(this, User.Instance.UserId);
            }
            else
            {
                if (!_id.HasValue)
                {
                    _id = DataProxy.SaveInvoiceWP(this, WarehouseDrugs, User.Instance.UserId);
                    // The invoice is reloaded by its new id only to copy the document number
                    // assigned when it was stored.
                    var doc = Directory<InvoiceDocumentWP>.GetSingle(DataProxy, new Condition("_id", Comparison.Equal, _id));
                    _docNumber = doc._docNumber;
                }
                else
                {
                    DataProxy.SaveInvoiceWP(this, WarehouseDrugs, User.Instance.UserId);
                }
            }
        }

        /// <summary>
        /// An uncertified position adds a result and the loop continues. A missing quantity or
        /// missing HCU id adds a result and stops the loop. For example, with A uncertified and
        /// count 0, and B uncertified, A yields two results and B is never checked.
        /// </summary>
        protected override ValidationResults SaveValidation()
        {
            var vr = Validation.Validate<InvoiceDocumentWP>(this, "User");

            foreach (WarehouseDrugs wd in this.WarehouseDrugs)
            {
                if (wd.InvoicePositionState != (byte)InvoicePositionState.Certified)
                {
                    var v = new ValidationResult("Среди выбранных позиций есть непрошедшие сертификацию.", this, "_docNumber", null, null);
                    vr.AddResult(v);

                }

                if (wd.DecimalCount <= 0)
                {
                    vr.AddResult(new ValidationResult("Количество должно быть указано во всех позициях", wd, null, null, null));
                    break;
                }

                if (!wd.HcuId.HasValue)
                {
                    vr.AddResult(new ValidationResult("ЛПУ назначения должно быть указано во всех позициях", wd, null, null, null));
                    break;
                }
            }

            return vr;
        }

        protected override void AcceptDocument()
        {
            DataProxy.AcceptInvoiceWP(this, User.Instance.UserId);
        }

        /// <summary>
        /// True when the accept date, by local calendar date with time ignored, is today or later.
        /// False when no date is set. For example, an accept date of yesterday at 23:59 gives
        /// false.
        /// </summary>
        public bool CheckAcceptDate()
        {
            if (_acceptDate.HasValue)
            {
                var date = (DateTime)_acceptDate;
                return  (date.Date >= DateTime.Now.Date);
            }
            else
                return false;
        }
    }
}
