/*
 * Read-only row of the VW_WriteOffByInvoicePosition view. It links an invoice and one of its
 * positions to a written-off quantity, held both as an int Count and as a decimal DecimalCount,
 * along with a byte write-off reason id.
 */
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Documents.WriteOff
{
    [TableMap("[gtbenefit].[VW_WriteOffByInvoicePosition]")]
    [DataContract]
    public class WriteOffByInvoicePosition : Directory<WriteOffByInvoicePosition>
    {
        [FieldMap("Invoice_ID")]
        [DataMember]
        private int _invoiceId;

        /// <summary>
        /// Returns null for every row, so these rows carry no identifier of their own.
        /// </summary>
        public override object Identifier { get { return null; } }
        public int InvoiceId { get { return _invoiceId; } }

        [FieldMap("InvoicePosition_ID")]
        [DataMember]
        private int _invoicePositionId;

        public int InvoicePositionId { get { return _invoicePositionId; } }

        /// <summary>
        /// Count and DecimalCount map to separate columns, and nothing here converts one into the
        /// other.
        /// </summary>
        [DataMember]
        [FieldMap("Count")]
        private int _count;

        public int Count { get { return _count; } }

        [FieldMap("DecimalCount")]
        [DataMember]
        private decimal _decimalCount;

        public decimal DecimalCount { get { return _decimalCount; } }

        [DataMember]
        [FieldMap("WriteOffReason_ID")]
        private byte _writeOffReasonID;

        public byte WriteOffReasonID { get { return _writeOffReasonID; } }

    }
}
