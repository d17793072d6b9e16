/*
 * Keeps a file cache of directory lists and their versions in a DirectoryCache folder under the
 * application base directory. A single instance, created lazily under a static lock, holds that
 * folder path. Each directory type is stored as an XML file named after the type's short name, and
 * one version.xml holds a schema mapping type names to version numbers. SaveDirectory records the
 * version and then overwrites the data file, while LoadDirectory and GetDirectoryVersion read them
 * back. Every public member takes the same lock, so file access through this class is serialized
 * within the process.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Directories.Framework.Schemes;

namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
    /// <summary>
    /// Класс для хранения справочников в файлах.
    /// </summary>
    public class FileSystemMapper
    {
        private const string VERSION_FILE_NAME = @"version.xml";
        private const string DIRECTORY_NAME = @"DirectoryCache";
        private static FileSystemMapper _instance;

        /// <summary>
        /// Возвращает экземпляр класса используя паттерн Одиночка.
        /// </summary>
        public static FileSystemMapper Instance
        {
            get
            {
                // The null check runs inside the lock, so concurrent first callers all receive the
                // same object.
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        _instance = new FileSystemMapper();
                    }
                }

                return _instance;
            }
        }

        private readonly string _directoryPath = "";

        private FileSystemMapper()
        {
            // The path is joined with a backslash separator, and the folder is created on first
            // construction if it is absent.
            _directoryPath = AppDomain.CurrentDomain.BaseDirectory + @"\" + DIRECTORY_NAME;
            if (!System.IO.Directory.Exists(_directoryPath))
            {
                System.IO.Directory.CreateDirectory(_directoryPath);
            }
        }

        /// <summary>
        /// Получить версию справочника.
        /// </summary>
        /// <typeparam name="TDirectoryType">Тип сущности.</typeparam>
        /// <returns>Версия.</returns>
        public int GetDirectoryVersion<TDirectoryType>()
            where TDirectoryType : Directory
        {
            try
            {
                lock (_locker)
                {
                    // Versions are keyed by the type's short Name only, so types with the same
                    // name in different namespaces share one version entry and one data file. Any
                    // failure is rethrown wrapped, with the original kept as InnerException.
                    return LoadVersionSchema().GetDirectoryVersion(typeof(TDirectoryType).Name);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при получении версии сущности " + typeof(TDirectoryType).Name, ex);
            }
        }

        /// <summary>
        /// Получить версию справочника.
        /// </summary>
        /// <param name="directoryType">Тип сущности.</param>
        /// <returns>Версия.</returns>
        public int GetDirectoryVersion(Type directoryType)
        {
            try
            {
                lock (_locker)
                {
                    // This is the same lookup as the generic overload, for callers that hold a
                    // runtime Type.
                    return LoadVersionSchema().GetDirectoryVersion(directoryType.Name);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка при получении версии сущности " + directoryType.Name, ex);
            }
        }

        /// <summary>
        /// Загрузить схему версий.
        /// </summary>
        /// <returns>Схема версий.</returns>
        private VersionSchema LoadVersionSchema()
        {
            // LoadVersionSchema does not lock by itself, and every caller shown holds _locker when
            // calling it. If version.xml is missing, this empty schema is returned.
            var result = new VersionSchema();
            var serializer = new DataContractSerializer(typeof (VersionSchema));
            var filePath = _directoryPath + @"\" + VERSION_FILE_NAME;
            if (System.IO.File.Exists(filePath))
            {
                FileStream fs = null;
                try
                {
                    fs = System.IO.File.Open(filePath, FileMode.Open);
                    result = (VersionSchema)serializer.ReadObject(fs);
                    fs.Close();
                }
                catch (Exception ex)
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // An unreadable version file is deleted whatever the error. A
                    // SerializationException is then swallowed and the empty schema returned, so
                    // the next save starts a fresh file; other errors are rethrown wrapped.
                    System.IO.File.Delete(filePath);
                    if (!(ex is SerializationException))
                    {
                        throw new Exception("Ошибка при получении версий схемы", ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Сохранить версию справочника.
        /// </summary>
        /// <param name="directoryType">Тип сущности.</param>
        /// <param name="version">Версия.</param>
        private void SaveDirectoryVersion(Type directoryType, int version)
        {
            var serializer = new DataContractSerializer(typeof(VersionSchema));
            FileStream fs = null;
            try
            {
                lock (_locker)
                {
                    // Reads the current schema, changes one entry and rewrites the whole file.
                    // FileMode.Create truncates the old content. The lock keeps two concurrent
                    // saves from dropping each other's entries.
                    var schema = LoadVersionSchema();
                    schema.SetDirectoryVersion(directoryType.Name, version);
                    var filePath = _directoryPath + @"\" + VERSION_FILE_NAME;
                    fs = System.IO.File.Open(filePath, FileMode.Create);
                    serializer.WriteObject(fs, schema);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                throw new Exception("Ошибка при сохранение версий схемы", ex);
            }
        }

        /// <summary>
        /// Загрузить справочник.
        /// </summary>
        /// <param name="directoryType">Тип справочника.</param>
        /// <returns>Сущность.</returns>
        public List<Directory> LoadDirectory(Type directoryType)
        {
            // The serializer targets List<Directory>, so the concrete entity types in the file
            // must be resolvable by DataContractSerializer for reading to succeed.
            var serializer = new DataContractSerializer(typeof(List<Directory>));
            FileStream fs = null;
            string filePath;
            try
            {
                lock (_locker)
                {
                    filePath = _directoryPath + "\\" + directoryType.Name + ".xml";
                    if (!System.IO.File.Exists(filePath))
                    {
                        // A missing file yields an empty list rather than an error, so the result
                        // alone does not tell "never cached" from "cached empty".
                        return new List<Directory>();
                    }

                    fs = System.IO.File.Open(filePath, FileMode.Open);
                    var result = (List<Directory>)serializer.ReadObject(fs);
                    return result;
                }
            }
            catch (SerializationException)
            {
                // Deserialization errors are rethrown unchanged, so callers can catch
                // SerializationException directly; other errors are wrapped with the type name.
                throw;
            }
            catch (Exception ex)
            {
                throw new Exception("Невозможно получить сущность " + directoryType.Name, ex);
            }
            finally
            {
                // The stream is closed on every path, including the return from inside the lock.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Сохранить справочник.
        /// </summary>
        /// <param name="directoryType">Тип справочника.</param>
        /// <param name="directoryVersion">Версия справочника.</param>
        /// <param name="directory">Значения справочника.</param>
        public void SaveDirectory(Type directoryType, int directoryVersion, List<Directory> directory)
        {
            var serializer = new DataContractSerializer(typeof(List<Directory>));
            FileStream stream = null;
            try
            {
                lock (_locker)
                {
                    // The version is saved before the data. SaveDirectoryVersion takes _locker
                    // again, which works because Monitor locks are re-entrant for the thread that
                    // owns them.
                    SaveDirectoryVersion(directoryType, directoryVersion);

                    var filePath = _directoryPath + @"\" + directoryType.Name + ".xml";
                    // FileMode.Create replaces any earlier data file for this type.
                    stream = System.IO.File.Open(filePath, FileMode.Create);
                    serializer.WriteObject(stream, directory);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                throw new Exception("Ошибка при сохранении новой версии справочника.", ex);
            }
        }

        /// <summary>
        /// The lock is static, so it guards both the creation of the single instance and all of its
        /// file access.
        /// </summary>
        private static readonly object _locker = new object();
    }
}
