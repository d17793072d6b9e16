/*
 * Cached directory of measurement units for drugs, read from the table named in TableMap into a
 * Guid id and a name. Identifier exposes that Guid as the entry's key. One constructor binds the
 * entry to an IBenefitProxy, and the parameterless one uses the base default.
 */
using System;
using System.Runtime.Serialization;

using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Справочник единиц измерения для препаратов
    /// </summary>
	[DataContract]
    [TableMap("[dbo].[Единицы измерения]")]
    [Cacheable]
	public class DrugMeasure : Directory<DrugMeasure>
	{
        #region Поля

        /// <summary>
        /// Holds Guid.Empty until the mapping assigns the id column.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        private Guid _id = Guid.Empty;
        [FieldMap("Наименование")]
        [DataMember]
        private string _name;

        #endregion
        /// <summary>
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            // The Guid is returned boxed as object, as the overridden Identifier requires.
            get { return _id; }
        }

        /// <summary>
        /// Идентификатор единицы измерения
        /// </summary>
        public Guid Id { get { return _id; } }

        /// <summary>
        /// Наименование
        /// </summary>
        [Field("Наименование")]
        public string Name { get { return _name; } }

        #region ctor
        /// <summary>
        /// Конструктор
        /// </summary>
        public DrugMeasure(IBenefitProxy proxy) : base(proxy) { }

        /// <summary>
        /// Конструктор
        /// </summary>
        public DrugMeasure() : base () { }
		#endregion
	}
}
