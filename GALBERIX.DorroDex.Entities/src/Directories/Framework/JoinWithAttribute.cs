/*
 * Marks a field, at most once and not inherited, with two names that the constructor stores
 * unchanged and IdField and ValueField return.
 */
using System;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    class JoinWithAttribute : Attribute
    {
        public string IdField { get; private set; }
        public string ValueField { get; private set; }

        public JoinWithAttribute(string idField, string valueField)
        {
            IdField = idField;
            ValueField = valueField;
        }
    }
}
