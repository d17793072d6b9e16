/*
 * Read-only view of an invoice document, holding its number, date, sum, transport parties,
 * supplier, payer, reason and a list of drug item views. It derives from Directory of itself and
 * uses _id as its Identifier. Only Id has a setter; every other value is exposed through a getter.
 * The fields marked DataMember travel with DataContract serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Drug;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Documents
{
    [DataContract]
    public class InvoiceDocumentView : Directory<InvoiceDocumentView>, IEntityView
    {
        [DataMember]
        int? _id;

        [DataMember]
        string _docNumber;

        /// <summary>
        /// Defaults to DateTime.MinValue, so a date that was never set still formats through
        /// DocDate instead of failing.
        /// </summary>
        [DataMember]
        DateTime _docDate = new DateTime();

        /// <summary>
        /// This is the only field with an explicit column mapping, to DocSumm.
        /// </summary>
        [FieldMap("DocSumm")]
        [DataMember]
        decimal _docSumm;

        /// <summary>
        /// The transport fields start as empty strings, while the other string fields start as
        /// null.
        /// </summary>
        [DataMember]
        string _transportSender = "";

        [DataMember]
        string _transportReceiver = "";

        [DataMember]
        string _supplier;

        [DataMember]
        string _payer;

        [DataMember]
        string _reason;

        /// <summary>
        /// Not marked DataMember, so it is not part of the serialized contract.
        /// </summary>
        List<DrugItemView> _drugItemViews;

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DocNumber
        {
            get { return _docNumber; }
        }

        public string DocDate
        {
            // Uses the current culture's short date pattern, so the same date can give different
            // strings on different machines.
            get { return _docDate.ToShortDateString(); }
        }

        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        public string TransportSender
        {
            get { return _transportSender; }
        }

        public string TransportReceiver
        {
            get { return _transportReceiver; }
        }

        public string Supplier
        {
            get { return _supplier; }
        }

        public string Payer
        {
            get { return _payer; }
        }

        public string Reason
        {
            get { return _reason; }
        }

        public List<DrugItemView> DrugItemViews
        {
            get { return _drugItemViews; }
        }

        public override object Identifier
        {
            get { return _id; }
        }

        public InvoiceDocumentView(IBenefitProxy proxy)
            : base(proxy)
        {
            DataProxy = proxy;
        }

        public InvoiceDocumentView()
            : base(null)
        {
        }

        #region Члены IEntityView

        public Entity GetExtendEntity()
        {
            throw new NotImplementedException();
        }

        public Type GetExtendEntityType()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
