using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework.Compress;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Справочник записей типа TEntityType: выборка по условию через кэш или службу данных
    /// </summary>
    [DataContract]
    public abstract class Directory<TEntityType> : Directory
        where TEntityType : Directory
    {
        protected Directory()
        {
        }

        protected Directory(IBenefitProxy dataProxy)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Записи, удовлетворяющие условию (null - все записи)
        /// </summary>
        public static List<TEntityType> Get(IBenefitProxy dataProxy, ICondition condition)
        {
            return Get(dataProxy, condition, 0);
        }

        /// <summary>
        /// Записи, удовлетворяющие условию, не более maxCount (0 - без ограничения).
        /// Кэшируемые типы берутся из кэша, остальные - со службы данных:
        /// неограниченная выборка приходит сжатой, ограниченная - списком.
        /// Поля с атрибутом JoinWith заполняются из связанных справочников.
        /// </summary>
        public static List<TEntityType> Get(IBenefitProxy dataProxy, ICondition condition, int maxCount)
        {
            List<TEntityType> result = DirectoryCache.Instance.GetDirectory<TEntityType>(null, dataProxy, condition, maxCount);
            if (result != null)
            {
                JoinWith(dataProxy, result);
                return result;
            }

            List<Directory> received;
            if (maxCount > 0)
            {
                received = dataProxy.GetDirectory((Directory)DirectoryCache.CreateObject(typeof(TEntityType)), condition, maxCount, User.Instance.UserId);
            }
            else
            {
                byte[] compressed = dataProxy.GetDirectoryCompressed(typeof(TEntityType).FullName, condition, maxCount, User.Instance.UserId);
                received = CompressHelper.DecompressList<Directory>(compressed, new[] { typeof(TEntityType) });
            }
            result = received.ConvertAll(d => (TEntityType)d);
            foreach (TEntityType entity in result)
            {
                entity.DataProxy = dataProxy;
            }
            DirectoryCache.Instance.AddDirectory(result, condition, maxCount);
            JoinWith(dataProxy, result);
            return result;
        }

        /// <summary>
        /// Единственная запись, удовлетворяющая условию; null, если записей нет
        /// </summary>
        public static TEntityType GetSingle(IBenefitProxy dataProxy, ICondition condition)
        {
            List<TEntityType> list = Get(dataProxy, condition);
            if (list.Count > 1)
                throw new InvalidOperationException("По условию найдено более одной записи: " + condition);
            return list.Count == 1 ? list[0] : null;
        }

        /// <summary>
        /// Очистить кэш справочника
        /// </summary>
        public static void ClearCache()
        {
            DirectoryCache.Instance.ClearCache<TEntityType>();
        }
    }
}
