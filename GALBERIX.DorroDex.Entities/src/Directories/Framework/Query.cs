using System;
using System.Collections.Generic;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// An immutable request for a type, with an optional condition and a row limit.
    /// </summary>
    public class Query
    {
        /// <summary>
        /// Тип сущности
        /// </summary>
        public Type Type
        {
            get;
            private set;
        }

        /// <summary>
        /// Условия выборки данных
        /// </summary>
        public ICondition Condition
        {
            get;
            private set;
        } 

        /// <summary>
        /// Максимальное колличество возвращаемых записей.
        /// Max - без ограничений
        /// </summary>
        public int MaxCount
        {
            get;
            private set;
        }

        /// <summary>
        /// Создает запрос к репозиторию данных
        /// </summary>
        /// <param name="type">Тип</param>
        /// <param name="condition">Условие</param>
        /// <param name="maxCount">Максимальное колличество</param>
        public Query(Type type, ICondition condition, int maxCount)
        {
            Type = type;
            Condition = condition;
            // The maxCount value is stored as given; no check is made here.
            MaxCount = maxCount;
        }

        /// <summary>
        /// Создает запрос к репозиторию данных
        /// </summary>
        /// <param name="type">Тип</param>
        /// <param name="conditions">Условия AND на выборки данных. null - без условий</param>
        /// <param name="maxCount">Максимальное колличество</param>
        public Query(Type type, IEnumerable<ICondition> conditions, int maxCount)
        {
            Type = type;
            MaxCount = maxCount;

            // With null conditions, Condition stays null, which means no filter. An empty sequence
            // still produces an AND with no operands.
            if (conditions != null)
            {
                Condition = new LogicalOperation(LogicalOperationType.And);
                ((LogicalOperation) Condition).Conditions.AddRange(conditions);
            }
        }
    }
}
