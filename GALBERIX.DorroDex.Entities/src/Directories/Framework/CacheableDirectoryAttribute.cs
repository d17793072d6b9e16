/*
 * Attribute that marks a directory class as cacheable and carries how long its objects live in the
 * cache; it applies to classes only, at most once per class, and subclasses do not inherit it.
 */
using System;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Для объявления кешируемого класса
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
       Inherited = false, AllowMultiple = false)]
    internal class CacheableDirectoryAttribute : Attribute
    {
        private readonly Int32 _timeout;

        /// <summary>
        /// Without an argument the timeout defaults to 10.
        /// </summary>
        public CacheableDirectoryAttribute() :
            this(10)
        {
        }

        public CacheableDirectoryAttribute(Int32 timeout)
        {
            _timeout = timeout;
        }

        /// <summary>
        /// Время жизни объекта в кеше
        /// </summary>
        public Int32 TimeOut
        {
            get { return _timeout; }
        }
    }
}
