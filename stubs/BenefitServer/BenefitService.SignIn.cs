// Part of the stand-in central service (stubs/BenefitServer): sign-in and files.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework.Compress;
using GALBERIX.DorroDex.Entities.Organizations;
using GALBERIX.DorroDex.Entities.Person;
using GALBERIX.DorroDex.Entities.Person.UserRoleManagement;
using GALBERIX.DorroDex.Entities.Warehouse;

namespace BenefitServer
{
    public partial class BenefitService
    {
        /// <summary>
        /// Файлы, помеченные удаленными (относительные пути в форме клиента, через \)
        /// </summary>
        private readonly HashSet<string> _deletedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Папка файлов службы (настройка files, по умолчанию files в папке программы)
        /// </summary>
        private static string FilesFolder
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["files"] ?? "files")); }
        }

        /// <summary>
        /// Учетные записи из настройки accounts: у каждой своя организация указанного типа с
        /// подразделением и отделами склада (и своим ОГРН: по нему выбирают врачей организации),
        /// сотрудник и роль со всеми действиями
        /// </summary>
        private void AddAccounts()
        {
            string setting = ConfigurationManager.AppSettings["accounts"];
            if (string.IsNullOrEmpty(setting))
                return;
            foreach (string line in setting.Split(';'))
            {
                string[] parts = line.Split(',').Select(p => p.Trim()).ToArray();
                var organizationType = (Guid)typeof(OrganizationType).GetField(parts[2]).GetValue(null);
                // Склад - тот, чей идентификатор клиент знает как склад (ConstDirectory.WarehouseId).
                Guid? id = organizationType == OrganizationType.Warehouse ? GALBERIX.DorroDex.Entities.ConstRefs.ConstDirectory.Inst.WarehouseId : (Guid?)null;
                Guid organizationId = SaveGuid(EntityFields.Create<Organization>("_id", id, "_fullName", parts[3], "_organizationType", organizationType,
                    "_ogrn", (1027700000001 + _store.All<Organization>().Count).ToString()));
                Guid subdivisionId = SaveGuid(EntityFields.Create<Subdivision>("_name", parts[3], "_organizationId", organizationId));
                // Отделы (первый - по имени организации, дальше - перечисленные после сотрудника) служат
                // документам обоих бюджетов (группа 3).
                foreach (string division in new[] { parts[3] }.Concat(parts.Skip(5)))
                    _store.Save(EntityFields.Create<WarehouseDivision>("_name", division, "_subdivisionId", subdivisionId,
                        "_warehouseGroup", (byte)WarehouseGroup.InvoiceWarehouseGroup));
                Guid employeeId = SaveGuid(EntityFields.Create<Employee>("_fio", parts[4], "_organizationId", organizationId,
                    "_organizationName", parts[3], "_subdivisionId", subdivisionId, "_subdivisionName", parts[3]));
                _store.Save(EntityFields.Create<Account>("_userLogin", parts[0], "_password", parts[1], "_employeeId", employeeId,
                    "_roles", new List<Role> { _store.All<Role>()[0] }));
            }
        }

        /// <summary>
        /// Действующая учетная запись с этими именем и паролем; иначе отказ во входе
        /// </summary>
        private Account SignIn(string name, string password)
        {
            Account account = _store.All<Account>().FirstOrDefault(a => !a.Deleted && a.UserLogin == name && a.Password == password);
            if (account == null)
                throw new AuthenticationException("Неверное имя пользователя или пароль");
            return account;
        }

        public List<Guid> Authenticate(string name, string password)
        {
            return new List<Guid> { SignIn(name, password).Id.Value };
        }

        public AuthenticationInfo DCAuthenticate(string name, string password)
        {
            Account account = SignIn(name, password);
            var info = new AuthenticationInfo { UserId = account.Id, SubdivisionList = new List<Guid>(), WarehouseDivisionList = new List<int>() };
            Employee employee = _store.Find<Employee>(account.EmployeeId);
            if (employee == null)
                return info;
            info.EmployeeId = employee.Id;
            info.OrganizationId = employee.OrganizationId;
            Organization organization = _store.Find<Organization>(employee.OrganizationId);
            if (organization != null)
                info.OrganizationTypeId = organization.OrganizationType;
            info.SubdivisionList = _store.All<Subdivision>().Where(s => s.OrganizationId == employee.OrganizationId).Select(s => s.Id.Value).ToList();
            info.WarehouseDivisionList = _store.All<WarehouseDivision>().Where(d => info.SubdivisionList.Contains(d.SubdivisionId)).Select(d => d.Id).ToList();
            return info;
        }

        public List<ActionCode> GetUserActions(Guid userId)
        {
            Account account = _store.Find<Account>(userId);
            if (account == null)
                throw new UnauthorizedAccessException("Пользователь не найден");
            return (account.Roles ?? new List<Role>())
                .Where(r => r.Id.HasValue && _roleActions.ContainsKey(r.Id.Value))
                .SelectMany(r => _roleActions[r.Id.Value])
                .Distinct().Select(a => (ActionCode)a).ToList();
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            string root = FilesFolder;
            var names = new List<string>(_deletedFiles);
            if (System.IO.Directory.Exists(root))
                names.AddRange(System.IO.Directory.GetFiles(root, "*", SearchOption.AllDirectories)
                    .Select(f => f.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '\\')));
            return names.Where(n => path == null || string.Equals(n, path, StringComparison.OrdinalIgnoreCase))
                .Select(n => EntityFields.Create<FileEntity>("_name", n, "_deleted", _deletedFiles.Contains(n),
                    "_fileVersion", _deletedFiles.Contains(n) ? null : FileEntity.GetFileHash(FilePath(n))))
                .ToList();
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            string file = FilePath(path);
            if (deleted)
            {
                File.Delete(file);
                _deletedFiles.Add(path);
                return;
            }
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, body);
            _deletedFiles.Remove(path);
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return File.ReadAllBytes(FilePath(path));
        }

        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return CompressHelper.Compress(GetFile(path, userId));
        }

        /// <summary>
        /// Полный путь файла службы по относительному пути клиента; выход за папку файлов - ошибка
        /// </summary>
        private static string FilePath(string path)
        {
            string root = FilesFolder;
            string file = Path.GetFullPath(Path.Combine(root, path.Replace('\\', Path.DirectorySeparatorChar)));
            if (!file.StartsWith(root + Path.DirectorySeparatorChar))
                throw new ArgumentException("Путь вне папки файлов: " + path);
            return file;
        }
    }
}
