namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Время жизни кэша (в секундах) для справочников, у которых оно задано по имени
    /// </summary>
    internal static class CacheableEnum
    {
        /// <summary>
        /// Причины снятия с учета
        /// </summary>
        public const int CancelReason = 3600;

        /// <summary>
        /// Позиции заказа
        /// </summary>
        public const int OrderPosition = 10;
    }
}
