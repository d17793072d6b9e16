/*
 * Holds one filter test for a directory list: a field name, a Comparison rule and a value. List of
 * byte, int, string and Guid are declared as known types, so such lists can be serialized as the
 * value. Equality works together with LogicalOperation: when the other object is a
 * LogicalOperation, the comparison is handed to that operation. This lets a one-member, non-Not
 * operation match its lone condition. Clone copies the field name and, where possible, the value,
 * and ToString renders "field comparison value".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Класс, представляющий условие фильтра для списка справочника
    /// </summary>
    [DataContract]
    [KnownType(typeof(List<byte>))]
    [KnownType(typeof(List<int>))]
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(List<Guid>))]
    public class Condition : ICondition, ICloneable
    {
        /// <summary>
        /// Реальное имя поля объекта
        /// </summary>
        [DataMember]
        private string _fieldName;

        /// <summary>
        /// Правило по которому выполняется сравнение 
        /// </summary>
        [DataMember]
        private Comparison _comparison;

        /// <summary>
        /// Значение по которому выполняется сравнение 
        /// </summary>
        [DataMember]
        private object _value;

        /// <summary>
        /// Реальное имя поля объекта
        /// </summary>
        public string FieldName
        {
            get { return _fieldName; }
            set 
            {
                // Null and the empty string are both rejected, so a Condition built through the
                // constructor always has a field name to compare on.
                if (String.IsNullOrEmpty(value))
                    throw new ArgumentNullException("Не задано имя поля для сравнения", (Exception)null);
                _fieldName = value; 
            }
        }

        /// <summary>
        /// Правило по которому выполняется сравнение 
        /// </summary>
        public Comparison Comparison
        {
            get { return _comparison; }
            set 
            {
                if ((short)this.Comparison < 0 || (short)this.Comparison > 6)
                    throw new ArgumentOutOfRangeException("Указана несуществующая операция сравнения", (Exception)null);
                _comparison = value;
            }
        }

        /// <summary>
        /// Значение по которому выполняется сравнение 
        /// </summary>
        public object Value
        {
            get { return _value; }
            // Any object is accepted, including null and the known list types.
            set { _value = value; }
        }

        /// <summary>
        /// Конструктор класса Condition
        /// </summary>
        /// <param name="fieldName">Реальное имя поля объекта</param>
        /// <param name="comparison">Правило по которому выполняется сравнение</param>
        /// <param name="value">Значение по которому выполняется сравнение</param>
        public Condition(string fieldName, Comparison comparison, object value)
        {
            // Assigning through the properties rather than the fields runs the setters' checks, so
            // the constructor throws on an empty field name.
            FieldName = fieldName;
            Comparison = comparison;
            Value = value;
        }

        #region ICondition Members

        public override bool Equals(object obj)
        {
            if (obj is LogicalOperation)
            {
                // Delegating keeps both directions consistent: an And holding only this condition
                // equals it either way round.
                return obj.Equals(this);
            }
            else if (obj.GetType() != this.GetType())
            {
                return false;
            }


            // The exact-type check above makes this cast succeed, and it also means an instance of
            // a derived type never equals a plain Condition.
            Condition cond = (Condition)obj;
            

            // Field names are compared with ordinal, case-sensitive string equality.
            if (this._fieldName != cond._fieldName)
                return false;
            else if (this._comparison != cond._comparison)
                return false;
                       
            // Two null values are equal; otherwise the value's own Equals decides, so a boxed int
            // 5 does not equal a boxed long 5.
            if (this._value == null)
                return cond._value == null;
             
            return this._value.Equals(cond._value);             
            
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region ICloneable Members

        /// <summary>
        /// String is tested first because string.Clone returns the same instance, while String.Copy
        /// gives a new one. List values are not ICloneable, so they fall through to the last branch
        /// and are shared with the original.
        /// </summary>
        public object Clone()
        {
            if (this.Value as string != null)
                return new Condition(String.Copy(this._fieldName), this._comparison, String.Copy(this.Value as string));
            else if (this.Value as ICloneable != null)
                return new Condition(String.Copy(this._fieldName), this._comparison, ((ICloneable)this.Value).Clone());
            else
                return new Condition(String.Copy(this._fieldName), this._comparison, this._value);
        }

        #endregion

        public override string ToString()
        {
            // For example, a Condition on _name with Equal and "X" prints "_name Equal X"; a null
            // value prints "NULL".
            return _fieldName + " " + _comparison.ToString() + " " + (_value != null ? _value.ToString() : "NULL");
        }
    }
}
