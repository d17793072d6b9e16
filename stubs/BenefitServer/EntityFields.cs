// Part of the stand-in central service (stubs/BenefitServer).
using System;
using System.Reflection;
using GALBERIX.DorroDex.Entities.Mapping;

namespace BenefitServer
{
    /// <summary>
    /// Доступ к закрытым полям сущностей по имени (условия выборки называют именно поля),
    /// включая поля базовых классов
    /// </summary>
    public static class EntityFields
    {
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Поле типа или его предков; null, если такого нет
        /// </summary>
        public static FieldInfo Find(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Flags);
                if (field != null)
                    return field;
            }
            return null;
        }

        /// <summary>
        /// Поле-идентификатор: отмеченное FieldMap как идентификатор, иначе _id; null, если его нет
        /// </summary>
        public static FieldInfo FindIdentifier(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                foreach (FieldInfo field in t.GetFields(Flags))
                {
                    var map = (FieldMapAttribute)Attribute.GetCustomAttribute(field, typeof(FieldMapAttribute));
                    if (map != null && map.IsIdentifier)
                        return field;
                }
            return Find(type, "_id");
        }

        /// <summary>
        /// Значение поля; неизвестное поле - ошибка
        /// </summary>
        public static object Get(object entity, string name)
        {
            return Require(entity.GetType(), name).GetValue(entity);
        }

        /// <summary>
        /// Записывает значение в поле; неизвестное поле - ошибка
        /// </summary>
        public static void Set(object entity, string name, object value)
        {
            Require(entity.GetType(), name).SetValue(entity, value);
        }

        /// <summary>
        /// Новая сущность с заданными полями: пары "имя поля", значение
        /// </summary>
        public static T Create<T>(params object[] namesAndValues) where T : new()
        {
            var entity = new T();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                Set(entity, (string)namesAndValues[i], namesAndValues[i + 1]);
            return entity;
        }

        private static FieldInfo Require(Type type, string name)
        {
            FieldInfo field = Find(type, name);
            if (field == null)
                throw new ArgumentException("Указанное поле не существует: " + name + ", объект: " + type.Name);
            return field;
        }
    }
}
