using System;

namespace GALBERIX.DorroDex.Entities.Mapping
{
    /// <summary>
    /// Для задания правила сопоставления полей таблицы и свойств
    /// </summary>
    [AttributeUsage(AttributeTargets.Field,
        Inherited = false, AllowMultiple = false)]
    public sealed class FieldMapAttribute : Attribute
    {
        /// <summary>
        /// Имя столбца SQL запроса
        /// </summary>
        public String FieldName { get; private set; }
        
        /// <summary>
        /// Defaults to true, so the one-argument constructor makes the column required.
        /// </summary>
        readonly bool _mustExist = true;
        /// <summary>
        /// Обязано ли поле присутствовать в результирующем наборе.
        /// Если поле не является обязательным, то его отсуствие не считается ошибкой.
        /// </summary>
        public bool MustExist
        {
            get { return _mustExist; }
        }

        /// <summary>
        /// Является ли данное поле идентификатором
        /// </summary>
        public bool IsIdentifier { get; private set; }

        /// <summary>
        /// IsIdentifier stays false and MustExist stays true.
        /// </summary>
        public FieldMapAttribute(String fieldName)
        {
            FieldName = fieldName;
        }

        public FieldMapAttribute(String fieldName, bool mustExist)
        {
            FieldName = fieldName;
            _mustExist = mustExist;
        }

        /// <summary>
        /// Used as ("id", true, true) for identifier columns that are required.
        /// </summary>
        public FieldMapAttribute(String fieldName, bool mustExist, bool isIdentifier)
        {
            FieldName = fieldName;
            _mustExist = mustExist;
            IsIdentifier = isIdentifier;
        }
    }
}
