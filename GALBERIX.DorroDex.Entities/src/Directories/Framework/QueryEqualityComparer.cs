/*
 * Compares Query objects by Type, MaxCount and Condition, so two queries built separately with the
 * same settings count as one key.
 */
using System;
using System.Collections.Generic;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    #region QueryEqualityComparer
    internal class QueryEqualityComparer : IEqualityComparer<Query>
    {
        public bool Equals(Query x, Query y)
        {
            if (x.Type != y.Type)
                return false;
            if (x.MaxCount != y.MaxCount)
                return false;
            if (x.Condition == null) return y.Condition == null;
            if (x.Condition != null && y.Condition == null)
                return false;
            return x.Condition.Equals(y.Condition);
        }

        /// <summary>
        /// Hashes on Type alone. Equal queries always share a Type and so share a hash, while
        /// queries that differ only in MaxCount or Condition collide and are told apart by Equals.
        /// </summary>
        public int GetHashCode(Query obj)
        {
            return obj.Type.GetHashCode();
        }
    }
    #endregion
}
