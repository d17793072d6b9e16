// Part of the stand-in central service (stubs/BenefitServer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BenefitServer
{
    /// <summary>
    /// Хранилище в памяти: сущности по типу и идентификатору. Новой сущности дается идентификатор
    /// по типу ее поля-идентификатора (Guid или растущее число), каждое сохранение получает номер
    /// ревизии, по которому клиент догружает изменения кэшируемых справочников.
    /// </summary>
    public class Store
    {
        private readonly object _locker = new object();

        private readonly Dictionary<Type, Dictionary<object, object>> _entities = new Dictionary<Type, Dictionary<object, object>>();

        private readonly Dictionary<Type, Dictionary<object, int>> _revisions = new Dictionary<Type, Dictionary<object, int>>();

        /// <summary>
        /// Последние выданные числовые идентификаторы по типам
        /// </summary>
        private readonly Dictionary<Type, long> _lastIds = new Dictionary<Type, long>();

        /// <summary>
        /// Последняя ревизия; отсчет от времени запуска, чтобы ревизии нового запуска были больше
        /// прежних, которые клиент мог сохранить в своем кэше
        /// </summary>
        private int _revision = (int)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds;

        /// <summary>
        /// Последняя ревизия хранилища
        /// </summary>
        public int Revision
        {
            get { lock (_locker) return _revision; }
        }

        /// <summary>
        /// Сохраняет сущность (заменяя прежнюю с тем же идентификатором); у новой заполняет
        /// идентификатор. Возвращает идентификатор.
        /// </summary>
        public object Save(object entity)
        {
            lock (_locker)
            {
                Type type = entity.GetType();
                FieldInfo idField = EntityFields.FindIdentifier(type);
                object id = idField == null ? null : idField.GetValue(entity);
                if (IsEmpty(id))
                {
                    id = NewId(type, idField);
                    if (idField != null)
                        idField.SetValue(entity, id);
                }
                else if (id is IConvertible && !(id is string))
                {
                    // Число, данное клиентом, не должно выдаваться новым сущностям.
                    long last;
                    _lastIds.TryGetValue(type, out last);
                    _lastIds[type] = Math.Max(last, Convert.ToInt64(id));
                }
                Table(_entities, type)[id] = entity;
                Table(_revisions, type)[id] = ++_revision;
                return id;
            }
        }

        /// <summary>
        /// Сохраняет все сущности списка (null - ничего)
        /// </summary>
        public void SaveAll<T>(IEnumerable<T> entities)
        {
            if (entities != null)
                foreach (T entity in entities)
                    Save(entity);
        }

        /// <summary>
        /// Все сущности типа в порядке добавления
        /// </summary>
        public List<object> All(Type type)
        {
            lock (_locker)
                return Table(_entities, type).Values.ToList();
        }

        /// <summary>
        /// Все сущности типа T
        /// </summary>
        public List<T> All<T>()
        {
            return All(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// Сущность по идентификатору; null, если ее нет
        /// </summary>
        public T Find<T>(object id) where T : class
        {
            lock (_locker)
            {
                object entity;
                return id != null && Table(_entities, typeof(T)).TryGetValue(id, out entity) ? (T)entity : null;
            }
        }

        /// <summary>
        /// Удаляет сущность типа по идентификатору
        /// </summary>
        public void Remove(Type type, object id)
        {
            lock (_locker)
            {
                Table(_entities, type).Remove(id);
                Table(_revisions, type).Remove(id);
            }
        }

        /// <summary>
        /// Сущности типа, сохраненные после ревизии revision
        /// </summary>
        public List<object> ChangedSince(Type type, int revision)
        {
            lock (_locker)
            {
                Dictionary<object, int> revisions = Table(_revisions, type);
                return Table(_entities, type).Where(p => revisions[p.Key] > revision).Select(p => p.Value).ToList();
            }
        }

        private static Dictionary<object, TValue> Table<TValue>(Dictionary<Type, Dictionary<object, TValue>> tables, Type type)
        {
            Dictionary<object, TValue> table;
            if (!tables.TryGetValue(type, out table))
                tables.Add(type, table = new Dictionary<object, TValue>());
            return table;
        }

        private static bool IsEmpty(object id)
        {
            return id == null || id.Equals(Guid.Empty) || (id is IConvertible && !(id is string) && Convert.ToDecimal(id) == 0);
        }

        /// <summary>
        /// Новый идентификатор по типу поля: Guid или следующее число типа; у сущности без поля-
        /// идентификатора - номер записи, которым она хранится
        /// </summary>
        private object NewId(Type type, FieldInfo idField)
        {
            Type idType = idField == null ? typeof(long) : Nullable.GetUnderlyingType(idField.FieldType) ?? idField.FieldType;
            if (idType == typeof(Guid))
                return Guid.NewGuid();
            long last;
            _lastIds.TryGetValue(type, out last);
            _lastIds[type] = ++last;
            return Convert.ChangeType(last, idType);
        }
    }
}
