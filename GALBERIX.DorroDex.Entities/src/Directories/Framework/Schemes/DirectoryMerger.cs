/*
 * Merges an updated batch of directory records into an existing list, replacing records that share
 * an identifier and appending the rest. The non-generic Merge matches records by reflecting on an
 * "_id" field of the given type. The generic overload upcasts both typed lists, delegates to it,
 * and casts the result back. A single shared instance is exposed through a lazily created, locked
 * singleton.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GALBERIX.DorroDex.Entities.Directories.Framework.Schemes
{
    public class DirectoryMerger
    {
        #region Поля

        private static readonly object Locker = new object();

        private static DirectoryMerger _instance;
        #endregion

        public static DirectoryMerger Instance
        {
            get
            {
                // The lock means concurrent first calls still create only one instance; later
                // calls take the lock too before returning the stored instance.
                lock (Locker)
                {
                    if (_instance == null)
                        _instance = new DirectoryMerger();
                }

                return _instance;
            }
        }

        #region Конструкторы

        private DirectoryMerger()
        {
        }
        #endregion

        /// <summary>
        /// Mutates and returns the same list passed as directory. Example: existing ids [1,2,3]
        /// merged with updates [2,4] gives [1,3,2,4], so replaced records move to the end.
        /// </summary>
        public List<Directory> Merge(Type directoryType, List<Directory> directory,
            List<Directory> update)
        {
            // With an empty existing list there is nothing to replace, so every update is appended
            // as it is.
            if (directory.Count > 0)
                foreach (Directory d in update)
                {
                    // The "_id" field is looked up on directoryType, not on each record, so
                    // records must actually carry a field of that name on that type. If it is not
                    // found, nothing is removed and the update is still appended.
                    FieldInfo field = directoryType.GetField("_id",
                        BindingFlags.NonPublic
                    | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);

                    if (field != null)
                    {
                        object updateId = field.GetValue(d);

                        // Find returns null when no record matches, and removing null leaves the
                        // list unchanged. Only the first matching record is removed for each
                        // update.
                        directory.Remove(directory.Find(delegate(Directory findingDirectory)
                        {
                            object t = field.GetValue(findingDirectory);
                            // An update whose id is null matches nothing, so it is only appended.
                            return updateId != null && updateId.Equals(t);
                        }));
                    }
                }

            directory.AddRange(update);

            return directory;
        }

        /// <summary>
        /// Works on converted copies, so the caller's typed lists are not changed; the merged
        /// result is a new typed list.
        /// </summary>
        public List<TDirectoryType> Merge<TDirectoryType>(List<TDirectoryType> directory, List<TDirectoryType> update)
            where TDirectoryType : Directory
        {
            List<Directory> directories =
                directory.ConvertAll<Directory>(delegate(TDirectoryType current)
                {
                    return (Directory) current;
                });

            List<Directory> dirUpdates = update.ConvertAll<Directory>(delegate(TDirectoryType current)
            {
                return (Directory) current;
            });

            List<Directory> m = Merge(typeof (TDirectoryType), directories, dirUpdates);

            List<TDirectoryType> mergedDirectory =
                m.ConvertAll<TDirectoryType>(delegate(Directory d) { return (TDirectoryType) d; });

            return mergedDirectory;
        }
    }
}
