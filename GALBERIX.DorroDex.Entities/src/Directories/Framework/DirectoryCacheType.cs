namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Время жизни кэша (в секундах) по виду справочника
    /// </summary>
    internal static class DirectoryCacheType
    {
        /// <summary>
        /// Элементы (позиции) документов
        /// </summary>
        public const int DirectoryElements = 10;
    }
}
