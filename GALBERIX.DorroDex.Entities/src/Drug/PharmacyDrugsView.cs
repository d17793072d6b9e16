using System;
using System.Collections.Generic;
using GALBERIX.DorroDex.Entities.Mapping;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Drug
{
    /// <summary>
    /// Сводная информация по остаткам ЛС, числящимся за аптекой
    /// </summary>
    [DataContract]
    public class PharmacyDrugsView : Entity, IEntityView
    {
        /// <summary>
        /// Иденитфикатор группы ЛС
        /// </summary>
        [DataMember]
        [FieldMap("Группа_ЛС_ID")]
        private Int32 _groupId;

        /// <summary>
        /// Иденитфикатор группы ЛС
        /// </summary>
        public Int32 GroupId
        {
            get { return _groupId; }
        }

        /// <summary>
        /// Количество ЛС из фонда № 1
        /// </summary>
        [DataMember]
        [FieldMap("RegionalCount")]
        private Decimal _regionalCount;

        /// <summary>
        /// Количество ЛС из фонда № 1
        /// </summary>
        public Decimal RegionalCount
        {
            // Quantities are decimal, so fractional amounts are kept. Fund 1 is counted here and
            // fund 2 in FederalCount.
            get { return _regionalCount; }
        }

        /// <summary>
        /// Количество ЛС из фонда № 2
        /// </summary>
        [DataMember]
        [FieldMap("FederalCount")]
        private Decimal _federalCount;

        /// <summary>
        /// Количество ЛС из фонда № 2
        /// </summary>
        public Decimal FederalCount
        {
            get { return _federalCount; }
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="proxy"></param>
        public PharmacyDrugsView(IBenefitProxy proxy)
            : base(proxy)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public PharmacyDrugsView()
            : base(null)
        {
        }

        /// <summary>
        /// Summary rows have no identity of their own, so the identifier is always null.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        public Entity GetExtendEntity()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Получить список сводной информации по остаткам ЛС из аптеки
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="pharmacyId">Иденитфикатор аптеки</param>
        /// <returns></returns>
        public static List<PharmacyDrugsView> Get(IBenefitProxy dataProxy, Guid pharmacyId)
        {
            // With no drug filter and the catalogue flag off, the summary covers every drug group
            // held by the pharmacy.
            return dataProxy.GetPharmacyDrugsSummary(pharmacyId, null, false, User.Instance.UserId);
        }

        /// <summary>
        /// Получить список сводной информации по остаткам ЛС из аптеки
        /// </summary>
        /// <param name="dataProxy"></param>
        /// <param name="pharmacyId">Идентификатор аптеки</param>
        /// <param name="drugId">Идентификатор ЛС</param>
        /// <param name="isDrugName">Признак, что нужно выбирать весь каталог МНН ЛС</param>
        /// <returns></returns>
        public static List<PharmacyDrugsView> Get(IBenefitProxy dataProxy, Guid pharmacyId, Int32 drugId, Boolean isDrugName)
        {
            // This narrows the summary to one drug. With isDrugName set, the whole INN catalogue
            // for that drug is selected. The current user is passed with the request.
            return dataProxy.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, User.Instance.UserId);
        }

        public Type GetExtendEntityType()
        {
            throw new NotImplementedException();
        }
    }
}
