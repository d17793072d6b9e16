/*
 * One drug-movement record from gtbenefit.RP_InputOutput for a remains-and-movement report. It
 * covers the organization and warehouse division, the drug and its producer, batch details, the
 * source document, and incoming and outgoing counts and sums. Columns map straight to public
 * fields, so values are read and written without properties. Nullable types mark the columns that
 * can hold null, such as warehouse division, certificate, expiration date and purchase year and
 * period.
 */
using System;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.ReportEntities.CustomReports.RemainsAndMoving
{
    #region История перемещения ЛС
    /// <summary>
    /// Unlike the other entities shown, this type has no DataContract or DataMember attributes.
    /// </summary>
    [TableMap("gtbenefit.RP_InputOutput")]
    public class InputOutput : Directory<InputOutput>
    {
        [FieldMap("InvoicePosition_ID")]
        public Int32 InvoicePosition_ID;
        [FieldMap("Organization_ID")]
        public Guid Organization_ID;
        [FieldMap("WarehouseDivision_ID")]
        public Int32? WarehouseDivision_ID;
        [FieldMap("Drug_ID")]
        public Int32 Drug_ID;
        [FieldMap("DrugProducerId")]
        public Guid DrugProducerId;
        [FieldMap("DrugText")]
        public String DrugText;
        [FieldMap("Certificate_ID")]
        public Int32? Certificate_ID;
        [FieldMap("Price")]
        public Decimal Price;
        [FieldMap("Series")]
        public String Series;
        [FieldMap("ExpirationDate")]
        public DateTime? ExpirationDate;
        [FieldMap("PurchaseYear")]
        public Int32? PurchaseYear;
        [FieldMap("PurchasePeriod")]
        public Byte? PurchasePeriod;
        [FieldMap("Budget")]
        public Byte Budget;
        [FieldMap("Document_ID")]
        public Int32 Document_ID;
        [FieldMap("DocumentType")]
        public Int32 DocumentType;
        [FieldMap("DocumentTypeText")]
        public String DocumentTypeText;
        [FieldMap("DocumentDate")]
        public DateTime DocumentDate;
        [FieldMap("DocumentText")]
        public String DocumentText;
        /// <summary>
        /// Incoming and outgoing quantities and sums are separate fields rather than one signed
        /// value, so one record can carry both sides.
        /// </summary>
        [FieldMap("InputCount")]
        public Decimal InputCount;
        [FieldMap("InputSumPrice")]
        public Decimal InputSumPrice;
        [FieldMap("OutputCount")]
        public Decimal OutputCount;
        [FieldMap("OutputSumPrice")]
        public Decimal OutputSumPrice;
        [FieldMap("DrugGroup_ID")]
        public Int32 DrugGroup_ID;
        [FieldMap("TRN_ID")]
        public Int32 TRN_ID;
        [FieldMap("DestinationOrganization_ID")]
        public Guid DestinationOrganization_ID;
        [FieldMap("SourceOrganization_ID")]
        public Guid SourceOrganization_ID;
        [FieldMap("Contractor_ID")]
        public Guid Contractor_ID;
        /// <summary>
        /// The column name in the attribute differs in case from the field name Mnn_ID.
        /// </summary>
        [FieldMap("MNN_ID")]
        public Int32 Mnn_ID;
        [FieldMap("InputDocNum")]
        public String InputDocNum;
        [FieldMap("DrugCode")]
        public Int32 DrugCode;
        [FieldMap("PharmacologicalGroupId")]
        public Int32? PharmacologicalGroupId;
        [FieldMap("Hcu_ID")]
        public Guid Hcu_ID;

        /// <summary>
        /// One constructor passes a proxy to the base; the parameterless one passes null.
        /// </summary>
        public InputOutput(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public InputOutput()
            : base(null)
        {
        }
        /// <summary>
        /// Any read of Identifier throws, so code that keys entities by Identifier cannot handle
        /// these rows.
        /// </summary>
        public override object Identifier
        {
            // Это заглушка, метод не должен использоваться, класс не является полноценой сущностью.
            get { throw new NotImplementedException(); }
        }
    }
    #endregion
}
