using System;

namespace Client
{
    /// <summary>
    /// Можно ли открыть одновременно несколько элементов работы этого класса.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AllowMultiItemsAttribute : Attribute
    {
        private readonly bool _allowMultiItems;

        public AllowMultiItemsAttribute(bool allowMultiItems)
        {
            _allowMultiItems = allowMultiItems;
        }

        /// <summary>
        /// Разрешено несколько элементов.
        /// </summary>
        public bool AllowMultiItems
        {
            get { return _allowMultiItems; }
        }
    }
}
