using System;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Mapping;

namespace GALBERIX.DorroDex.Entities.Benefit
{
    /// <summary>
    /// Причина снятия с учета
    /// </summary>
    [CacheableDirectory(CacheableEnum.CancelReason)]
    [TableMap("dbo.[Причины снятия с учёта]")]
    [DataContract]
    public class BenefitCancelReason : Directory<BenefitCancelReason>
    {
        /// <summary>
        /// Идентификатор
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
        /// Идентификатор
        /// </summary>
        public override object Identifier
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        public Guid Id
        {
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public BenefitCancelReason(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Создает новый объект типа <see cref="BenefitCancelReason"/>
        /// </summary>
        public BenefitCancelReason() { }
    }
}
