/*
 * Represents one row of the hospital's input invoice view as a read-only object. The row holds an
 * integer id, document number, creation date, total sum, warehouse division, budget byte, supplier
 * details and the input document date and number. OrganizationId is marked as an association with
 * Organization by Id, and the public _organizationName field is paired with it by JoinWith instead
 * of having a column or DataMember of its own. GetExtendEntity loads the full InputOldDrugDocument
 * with the same id, and GetExtendEntityType names that type.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Organizations;

namespace GALBERIX.DorroDex.Entities.Documents
{
    /// <summary>
    /// Класс накладной ЛПУ
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_Ввод_остатков]")]
    public class InputOldDrugDocumentView : Directory<InputOldDrugDocumentView>, IEntityView
    {
        /// <summary>
        /// This is an integer key, unlike the Guid keys of the benefit and patient views; both
        /// Identifier and Id return it.
        /// </summary>
        [DataMember, FieldMap("id")] 
        private Int32 _id;
        [DataMember, FieldMap("Организация_ID")] 
        private Guid _organizationId;
        /// <summary>
        /// The field has neither DataMember nor FieldMap, so DataContract serialization skips it.
        /// JoinWith ties it to OrganizationId and the organization's FullName, and the
        /// OrganizationName getter returns it unchanged.
        /// </summary>
        [JoinWith("OrganizationId", "FullName")]
        public string _organizationName;
        [DataMember, FieldMap("DocumentNumber")]
        private string _documentNumber;
        [DataMember, FieldMap("CreatedDate")]
        private DateTime _createdDate;
        [DataMember, FieldMap("DocSumm")]
        private decimal _docSumm;
        [DataMember, FieldMap("WarehouseDivision")]
        private string _warehouseDivision;
        /// <summary>
        /// The budget is kept as a raw byte, and the getter passes it through without conversion.
        /// </summary>
        [DataMember, FieldMap("Budget")] 
        private byte _budget;
        [DataMember, FieldMap("Contractor")]
        private string _contractor;
        [DataMember, FieldMap("ContractorCode")]
        private string _contractorCode;
        [DataMember, FieldMap("ContractorAddress")]
        private string _contractorAddress;
        /// <summary>
        /// This is nullable, so a row without an input document date stays null instead of holding
        /// a default DateTime.
        /// </summary>
        [DataMember, FieldMap("InputDocumentDate")]
        private DateTime? _inputDocumentDate;
        [DataMember, FieldMap("InputDocumentNumber")]
        private string _inputDocumentNumber;

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32 Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Id Организации
        /// </summary>
        [Association(typeof(Organization), "Id")]
        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        public string OrganizationName
        {
            get { return _organizationName; }
        }

        /// <summary>
        /// Номер документа
        /// </summary>
        [Field("№ документа")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        /// <summary>
        /// Дата создания
        /// </summary>
        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Сумма документа
        /// </summary>
        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        /// <summary>
        /// Отдел склада
        /// </summary>
        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        public byte Budget
        {
            get { return _budget; }
        }

        [Field("Поставщик")]
        public String Contractor
        {
            get { return _contractor; }
        }

        [Field("Код поставщика")]
        public String ContractorCode
        {
            get { return _contractorCode; }
        }

        [Field("Адрес поставщика")]
        public String ContractorAddress
        {
            get { return _contractorAddress; }
        }

        public DateTime? InputDocumentDate
        {
            get { return _inputDocumentDate; }
        }

        public String InputDocumentNumber
        {
            get { return _inputDocumentNumber; }
        }

        /// <summary>
        /// Получить полную сущность приходной накладной
        /// </summary>
        /// <returns></returns>
        public Entity GetExtendEntity()
        {
            // Queries InputOldDrugDocument through the inherited DataProxy, matching the _id field
            // by equality against this row's integer id.
            var documents = Directory<InputOldDrugDocument>.Get(DataProxy, new Condition("_id",Comparison.Equal,_id));
            // Only a single match is returned; zero or several matches fall through to the
            // exception.
            if (documents.Count == 1)
                return documents[0];
            
            throw new Exception("По одному идентификатору найдено более одной накладной");
        }

        public Type GetExtendEntityType()
        {
            // Names the full entity type without querying, as the partner of GetExtendEntity.
            return typeof(InputOldDrugDocument);
        }
    }
}
