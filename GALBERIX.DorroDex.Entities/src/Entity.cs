using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities
{
    /// <summary>
    /// Базовый класс всех сущностей: служба данных, идентификатор и признак сохранения изменений
    /// </summary>
    [DataContract]
    public abstract class Entity
    {
        /// <summary>
        /// Служба данных, через которую сущность читается и сохраняется
        /// </summary>
        private IBenefitProxy _dataProxy;

        /// <summary>
        /// Сохранены ли изменения сущности
        /// </summary>
        private bool _saved;

        protected Entity()
        {
        }

        protected Entity(IBenefitProxy dataProxy)
        {
            _dataProxy = dataProxy;
        }

        /// <summary>
        /// Служба данных, через которую сущность читается и сохраняется
        /// </summary>
        public IBenefitProxy DataProxy
        {
            get { return _dataProxy; }
            set
            {
                _dataProxy = value;
                OnDataProxySet();
            }
        }

        /// <summary>
        /// Вызывается после установки службы данных
        /// </summary>
        protected virtual void OnDataProxySet()
        {
        }

        /// <summary>
        /// Идентификатор сущности (null у строк без ключа, например строк отчетов)
        /// </summary>
        public virtual object Identifier
        {
            get { return null; }
        }

        /// <summary>
        /// Сохранены ли изменения сущности
        /// </summary>
        public bool Saved
        {
            get { return _saved; }
            set { _saved = value; }
        }
    }
}
