/*
 * Groups ICondition items under one LogicalOperationType, and members may be Conditions or nested
 * LogicalOperations, forming a tree. Callers construct an operation with its type and then add
 * members to the Conditions list in place. Clone copies the tree recursively, and Equals compares
 * members without regard to order. ToString renders the tree as indented multi-line text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Класс, представляющий логическую операцию
    /// </summary>
    [DataContract]
    public class LogicalOperation : ICondition, ICloneable
    {
        /// <summary>
        /// Тип логической операции
        /// </summary>
        [DataMember]
        private LogicalOperationType _type;
       
        /// <summary>
        /// Тип логической операции
        /// </summary>
        public LogicalOperationType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Created empty at construction and exposed without a setter, so callers fill this list in
        /// place.
        /// </summary>
        [DataMember]
        private List<ICondition> _conditions = new List<ICondition>();

        /// <summary>
        /// Условия, участвующие в логической операции
        /// </summary>
        public List<ICondition> Conditions
        {
            get { return _conditions; }
        }

        /// <summary>
        /// Конструктор класса LogicalOperation
        /// </summary>
        /// <param name="type">Тип логической операции</param>
        public LogicalOperation(LogicalOperationType type)
        {
            _type = type;
        }

        #region ICloneable Members

        public object Clone()
        {         
            LogicalOperation result = new LogicalOperation(this._type);
            foreach (ICondition cond in this._conditions)
            {
                // Each member clones itself, so nested operations are copied recursively and
                // Conditions go through Condition.Clone.
                result.Conditions.Add((ICondition)cond.Clone());
            }

            return result;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj is Condition)
            {
                // For example, And[x] equals x, but Not[x] and And[x, y] do not.
                return _conditions != null && _conditions.Count == 1 && this._type != LogicalOperationType.Not && this._conditions[0].Equals(obj);                  
            }
            else if (obj.GetType() != this.GetType())
            {
                return false;
            }
            

            LogicalOperation lo = (LogicalOperation)obj;
            if (this._conditions == null)
                return lo.Conditions == null;


            if (this._conditions != null && lo.Conditions == null)
                return false;

            // After the counts match, containment is checked in both directions using the members'
            // Equals. So And[a, b] equals And[b, a].
            if (this.Conditions.Count != lo.Conditions.Count)
                return false;

            foreach (ICondition ic in this._conditions)
            {
                var res = lo.Conditions.Contains(ic);
                if (!res)
                    return false;
            }

            foreach (ICondition ic in lo.Conditions)
            {
                bool res = this._conditions.Contains(ic);
                if (!res)
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            if (_conditions != null && _conditions.Count > 0)
            {
                // Each member goes on its own tab-indented line. Newlines inside a nested member's
                // text also get a tab, so deeper levels indent further.
                string result = _type + ":\n";

                foreach (ICondition cond in _conditions)
                {
                    result += '\t' + cond.ToString().Replace("\n", "\n\t") + '\n';
                }

                // A member line can end as "\t\n", for example an empty nested operation yields ""
                // and then "\t\n". These replacements strip such tabs and collapse the resulting
                // blank lines.
                result = result.Replace("\t\n", "\n").Replace("\n\n", "\n").Replace("\n\n", "\n");

                return result;
            }
            else
                return String.Empty;
        }
    }    
}
