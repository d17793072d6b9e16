/*
 * Describes a stored file by its path, version and deleted flag, and fetches its body through a
 * proxy. GetFiles lists file records from the proxy and gives each one that proxy so that Get can
 * later download and decompress the body. Static helpers compute a local file's MD5 hash and send
 * a new body or deleted flag to the store for the current user.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data.Common;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities.Mapping;
using GALBERIX.DorroDex.Entities.Directories.Framework.Compress;


namespace GALBERIX.DorroDex.Entities
{
    /// <summary>
    ///  Класс файла
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[Файл]", true)]
    public class FileEntity
    {
        /// <summary>
        /// Not serialized, so records obtained outside GetFiles have no proxy until one is
        /// assigned; Get needs it.
        /// </summary>
        public IBasicProxy DataProxy { get; set; }
        /// <summary>
        /// Имя файла
        /// </summary>
        [DataMember]
        [FieldMap("Путь")]
        private string _name;

        /// <summary>
        /// Версия файла
        /// </summary>
        [FieldMap("Версия")]
        [DataMember]
        private string _fileVersion;

        /// <summary>
        /// Удален
        /// </summary>
        [DataMember]
        [FieldMap("Удален")]
        private bool _deleted;

        /// <summary>
        /// Имя файла
        /// </summary>
        [Field("Имя файла")]
        public string Name
        {
            get { return _name; }
        }

        public string FileVersion
        {
            get { return _fileVersion; }
        }
        
        /// <summary>
        /// Флаг удаления
        /// </summary>
        [Field("Удален")]
        public bool Deleted
        {
            get { return _deleted; }
        }

        public bool IsUpdateRequired { get; set; }

        /// <summary>
        /// Reads the whole file and returns its MD5 as lowercase hex, two characters per byte, so
        /// 16 hash bytes give 32 characters.
        /// </summary>
        public static string GetFileHash(string fileName)
        {
            using (FileStream fs = System.IO.File.OpenRead(fileName))
            {
                MD5 md5 = MD5.Create();
                byte[] b = md5.ComputeHash(fs);
                StringBuilder hash = new StringBuilder();
                for (int i = 0; i < b.Length; ++i)
                    hash.Append(b[i].ToString("x2"));

                return hash.ToString();
            }
        }

        
        public static void Update(string path, bool deleted, byte[] body, IBasicProxy proxy)
        {
            proxy.UpdateFile(path, deleted, body, User.Instance.UserId);
        }

        /// <summary>
        /// Получение
        /// </summary>
        /// <returns></returns>
        public byte[] Get()
        {            
            // Fetches the body by path for the current user; the store returns it compressed, so
            // it is decompressed before being returned.
            byte[] compressed = DataProxy.GetFileCompressed(_name, User.Instance.UserId);
            return CompressHelper.Decompress(compressed);
        }

        /// <summary>
        /// Получить все файлы
        /// </summary>
        /// <param name="proxy"></param>
        /// <returns></returns>
        
        public static List<FileEntity> GetFiles(IBasicProxy proxy)
        {
            // A null path is passed on to the proxy as the filter.
            return GetFiles(null, proxy);
        }

        public static List<FileEntity> GetFiles(string path, IBasicProxy proxy)
        {
            List<FileEntity> files = proxy.GetFiles(path, User.Instance.UserId);
             
            // Attaches the proxy to each record so that Get works on the returned objects.
            foreach (FileEntity f in files)
            {
                f.DataProxy = proxy;
            }

            return files;
        }

    }
}
