using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework.Schemes
{
    /// <summary>
    /// Схема для хранения информации о версиях справочников
    /// (которые загружены локально)
    /// </summary>
    /// <remarks>
    /// Используется для определения необходимости обновления локального 
    /// справочника при запуске клиентского приложения
    /// </remarks>
    [DataContract]
    internal class VersionSchema
    {
        /// <summary>
        /// Версии справочников
        /// </summary>
        [DataMember]
        private Dictionary<string, int> _directoriesVersions;


        /// <summary>
        /// Возвращает текущую версию локального справочника 
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public int GetDirectoryVersion(string directoryName)
        {
            // The dictionary may be null after data contract deserialization, because field
            // initializers and constructors are not run, so it is created lazily.
            if (_directoriesVersions == null)
            {
                _directoriesVersions = new Dictionary<string, int>();
            }

            // An unknown directory is recorded at -1 and -1 is returned, so reading also adds an
            // entry and a never-loaded directory always looks outdated.
            if (_directoriesVersions.ContainsKey(directoryName))
            {
                // This is equivalent to the indexer; the key is known to exist at this point.
                return _directoriesVersions.Where(pair => (pair.Key == directoryName)).Select(pair => pair.Value).FirstOrDefault();
            }
            else
            {
                _directoriesVersions.Add(directoryName, -1);
                return -1;
            }
        }
        
        /// <summary>
        /// Установка версии локального справочника
        /// </summary>
        /// <param name="directoryName"></param>
        /// <param name="version"></param>
        public void SetDirectoryVersion(string directoryName, int version)
        {
            if (_directoriesVersions == null)
            {
                _directoriesVersions = new Dictionary<string, int>();
            }

            // Remove then Add behaves like an overwrite and avoids the duplicate-key exception
            // that Add throws.
            if (_directoriesVersions.ContainsKey(directoryName))
            {
                _directoriesVersions.Remove(directoryName);
            }

            _directoriesVersions.Add(directoryName, version);
        }
    }
}
