/*
 * Attribute for properties, inherited and allowed once per property, that holds a display name and
 * an editable flag. Both constructors reject a null or empty name, and the one-argument form
 * leaves Editable false.
 */
using System;


namespace GALBERIX.DorroDex.Entities
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public sealed class FieldAttribute : Attribute
    {
        private readonly string _viewName;
        private readonly bool _editable;

        public string ViewName
        {
            get { return _viewName; }
        }
        public bool Editable
        {
            get { return _editable; }
        }

        public FieldAttribute(string viewName)
        {
            // This ArgumentNullException overload takes the text as its message, so ParamName
            // stays null.
            if (string.IsNullOrEmpty(viewName))
                throw new ArgumentNullException("Не задано название свойства", (Exception)null);
            _viewName = viewName;
        }

        public FieldAttribute(string viewName, bool editable)
        {
            if (string.IsNullOrEmpty(viewName))
                throw new ArgumentNullException("Не задано название свойства", (Exception)null);
            _viewName = viewName;
            _editable = editable;
        }
    }
}
