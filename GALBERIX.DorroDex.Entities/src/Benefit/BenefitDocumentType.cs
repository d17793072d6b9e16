/*
 * Read-only directory entry for a kind of benefit document, filled from its table's id, name and
 * regional-budget columns through the TableMap and FieldMap attributes. It exposes only getters,
 * so its values come from the mapped row. CacheableDirectoryAttribute is applied with
 * Int32.MaxValue as its cache timeout.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    /// <summary>
    /// Вид документа на льготу
    /// </summary>
    [DataContract]
    [TableMap("dbo.[Виды документов на льготу]")]
    [CacheableDirectory(Int32.MaxValue)]
    public class BenefitDocumentType : Directory<BenefitDocumentType>
    {
        /// <summary>
        /// The three-argument FieldMap marks the id column as required in the result set and as the
        /// identifier field.
        /// </summary>
        [FieldMap("id", true, true)]
        [DataMember]
        private Guid _id;

        /// <summary>
        /// Наименование
        /// </summary>
        [DataMember]
        [FieldMap("Наименование")]
        private string _name;

        /// <summary>
        /// Доступен для регионального бюджета
        /// </summary>
        [FieldMap("Доступен_для_регионального_бюджета")]
        [DataMember]
        private bool _availableForRegBudget;

        public override object Identifier
        {
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор в базе
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Доступен для регионального бюджета
        /// </summary>
        public bool AvailableForRegBudget
        {
            get { return _availableForRegBudget; }
        }

        /// <summary>
        /// The proxy given here is passed to the Directory base; the parameterless constructor
        /// below passes none.
        /// </summary>
        public BenefitDocumentType(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        public BenefitDocumentType()
        {
        }
    }
}
