using System;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Условие выборки справочника: простое условие (Condition) или логическая операция над условиями (LogicalOperation)
    /// </summary>
    public interface ICondition : ICloneable
    {
    }
}
