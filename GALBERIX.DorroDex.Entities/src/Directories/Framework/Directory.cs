using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Базовый класс справочников и документов: запись, которая читается и сохраняется через службу данных
    /// </summary>
    [DataContract]
    [KnownType("GetKnownTypes")]
    public abstract class Directory : Entity, ICloneable
    {
        /// <summary>
        /// Все записи сборки сущностей: списки записей разных типов (List&lt;Directory&gt;)
        /// сериализуются в локальный кэш и передаются службой
        /// </summary>
        private static Type[] _knownTypes;

        protected Directory()
        {
        }

        protected Directory(IBenefitProxy dataProxy)
            : base(dataProxy)
        {
        }

        private static IEnumerable<Type> GetKnownTypes()
        {
            return _knownTypes ?? (_knownTypes = typeof(Directory).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && typeof(Directory).IsAssignableFrom(t))
                .ToArray());
        }

        /// <summary>
        /// Копия записи: поля контракта данных копируются глубоко (через сериализацию), остальные поля
        /// (в том числе служба данных и признак сохранения) - как есть
        /// </summary>
        public object Clone()
        {
            var serializer = new DataContractSerializer(GetType());
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, this);
                ms.Position = 0;
                var copy = (Directory)serializer.ReadObject(ms);
                // Поля вне контракта данных (списки позиций и т.п.) не сериализуются: они копируются как есть.
                for (Type type = GetType(); type != typeof(Entity).BaseType; type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!Attribute.IsDefined(field, typeof(DataMemberAttribute)))
                            field.SetValue(copy, field.GetValue(this));
                    }
                }
                copy.DataProxy = DataProxy;
                return copy;
            }
        }

        /// <summary>
        /// Заполняет поля с атрибутом JoinWith значениями из связанных справочников:
        /// свойство-идентификатор с атрибутом Association указывает справочник и его поле-ключ,
        /// второй параметр JoinWith - свойство справочника, значение которого копируется в поле.
        /// </summary>
        public static void JoinWith<TEntityType>(IBenefitProxy proxy, List<TEntityType> list)
        {
            if (list == null || list.Count == 0)
                return;
            Type type = typeof(TEntityType);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                var join = (JoinWithAttribute)Attribute.GetCustomAttribute(field, typeof(JoinWithAttribute));
                if (join == null)
                    continue;
                PropertyInfo idProperty = type.GetProperty(join.IdField);
                var association = (AssociationAttribute)Attribute.GetCustomAttribute(idProperty, typeof(AssociationAttribute));
                // Справочник читается целиком (обычно он кэшируется) и раскладывается по ключу.
                var directory = (System.Collections.IEnumerable)typeof(Directory<>).MakeGenericType(association.EntityType)
                    .GetMethod("Get", new[] { typeof(IBenefitProxy), typeof(ICondition) })
                    .Invoke(null, new object[] { proxy, null });
                PropertyInfo keyProperty = association.EntityType.GetProperty(association.IdField);
                PropertyInfo valueProperty = association.EntityType.GetProperty(join.ValueField);
                var values = new Dictionary<object, object>();
                foreach (object item in directory)
                {
                    object key = keyProperty.GetValue(item, null);
                    if (key != null && !values.ContainsKey(key))
                        values.Add(key, valueProperty.GetValue(item, null));
                }
                foreach (TEntityType element in list)
                {
                    object id = idProperty.GetValue(element, null);
                    object value;
                    if (id != null && values.TryGetValue(id, out value))
                        field.SetValue(element, value);
                }
            }
        }
    }
}
