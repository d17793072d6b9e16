/*
 * Attribute that tags a directory class with an integer cache timeout, which is read back through
 * TimeOut.
 */
using System;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    internal sealed class CacheableAttribute : Attribute
    {
        private readonly int _timeout;

        /// <summary>
        /// Parameterless use stores a timeout of 0, and any value passed in is kept as given with
        /// no range check.
        /// </summary>
        public CacheableAttribute() : this(0) {}

        public CacheableAttribute(int timeout)
        {
            _timeout = timeout;
        }

        public int TimeOut { get { return _timeout; } }
    }
}
