// Part of the stand-in central service (stubs/BenefitServer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace BenefitServer
{
    /// <summary>
    /// Отбор сущностей по условию справочника, как это делает локальный кэш клиента: имена полей -
    /// закрытые поля сущности, % в строке - любая последовательность символов; сверх кэша
    /// поддерживаются все сравнения (Greater..In) и строки сравниваются без учета регистра.
    /// </summary>
    public static class ConditionFilter
    {
        /// <summary>
        /// Сущности, удовлетворяющие условию, не более maxCount (0 и меньше - без ограничения)
        /// </summary>
        public static List<T> Filter<T>(IEnumerable<T> entities, ICondition condition, int maxCount)
        {
            var result = new List<T>();
            foreach (T entity in entities)
            {
                if (maxCount > 0 && result.Count == maxCount)
                    break;
                if (Matches(entity, condition))
                    result.Add(entity);
            }
            return result;
        }

        /// <summary>
        /// Удовлетворяет ли сущность условию (null - любая)
        /// </summary>
        public static bool Matches(object entity, ICondition condition)
        {
            if (condition == null)
                return true;
            var operation = condition as LogicalOperation;
            if (operation == null)
            {
                var simple = (Condition)condition;
                return Compare(EntityFields.Get(entity, simple.FieldName), simple.Comparison, simple.Value);
            }
            switch (operation.Type)
            {
                case LogicalOperationType.And:
                    return operation.Conditions.TrueForAll(c => Matches(entity, c));
                case LogicalOperationType.Or:
                    return operation.Conditions.Exists(c => Matches(entity, c));
                default:
                    // Not отрицает первое условие, как в кэше клиента.
                    return operation.Conditions.Count > 0 && !Matches(entity, operation.Conditions[0]);
            }
        }

        private static bool Compare(object value, Comparison comparison, object expected)
        {
            if (comparison == Comparison.In && expected is IEnumerable && !(expected is string))
            {
                foreach (object item in (IEnumerable)expected)
                    if (Compare(value, Comparison.Equal, item))
                        return true;
                return false;
            }
            if (expected == null || value == null)
            {
                // Пустое значение условия совпадает и с пустой строкой.
                bool equal = IsNullOrEmpty(value) && IsNullOrEmpty(expected);
                return comparison == Comparison.NotEqual ? !equal : comparison == Comparison.Equal && equal;
            }
            int order;
            var pattern = expected as string;
            if (pattern != null && value is string)
            {
                if (comparison == Comparison.Equal || comparison == Comparison.NotEqual || comparison == Comparison.In)
                {
                    bool like = Regex.IsMatch((string)value, "^" + Regex.Escape(pattern).Replace("%", ".*") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    return comparison == Comparison.NotEqual ? !like : like;
                }
                order = string.Compare((string)value, pattern, StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                expected = ToType(expected, value.GetType());
                if (comparison == Comparison.Equal || comparison == Comparison.In)
                    return value.Equals(expected);
                if (comparison == Comparison.NotEqual)
                    return !value.Equals(expected);
                order = ((IComparable)value).CompareTo(expected);
            }
            switch (comparison)
            {
                case Comparison.Greater:
                    return order > 0;
                case Comparison.GreaterOrEqual:
                    return order >= 0;
                case Comparison.Less:
                    return order < 0;
                case Comparison.LessOrEqual:
                    return order <= 0;
                default:
                    return order == 0;
            }
        }

        private static bool IsNullOrEmpty(object value)
        {
            return value == null || value as string == string.Empty;
        }

        /// <summary>
        /// Приводит значение условия к типу поля (число другого типа, число вместо перечисления)
        /// </summary>
        private static object ToType(object expected, Type type)
        {
            if (expected.GetType() == type || !(expected is IConvertible))
                return expected;
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ChangeType(expected, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
            return typeof(IConvertible).IsAssignableFrom(type) ? Convert.ChangeType(expected, type, CultureInfo.InvariantCulture) : expected;
        }
    }
}
