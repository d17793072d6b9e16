/*
 * Caches directory entity lists in memory, either by exact query or, for locally versioned
 * directories, by type. GetDirectory picks the path from the type's attribute. CacheableAttribute
 * types look up a query cache that AddDirectory fills after a miss. CacheableDirectoryAttribute
 * types go through GetDirectoryFromLocalCache, which loads a file copy, merges server updates and
 * filters entries in memory. Each cache keeps a put time per key for expiry and has its own lock.
 * ClearCache empties both caches for one type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using GALBERIX.DorroDex.Entities.Directories.Framework.Schemes;
using GALBERIX.ValidationErrors;
namespace GALBERIX.DorroDex.Entities.Directories.Framework
{
	internal class DirectoryCache
	{
		private static DirectoryCache _instance;

		[NonSerialized]
		private static readonly object _lockerCd = new object();
		/// <summary>
		/// Whole directory lists for CacheableDirectoryAttribute types, keyed by type and guarded
		/// by _lockerCd; the values are List&lt;Directory&gt;.
		/// </summary>
		private readonly Dictionary<System.Type, Object> _localCacheDirectories = new Dictionary<System.Type, Object>();
		private readonly Dictionary<Type, DateTime> _localCachePutTimes = new Dictionary<Type, DateTime>();
		/// <summary>
		/// Query results keyed by type, condition and maxCount through QueryEqualityComparer,
		/// guarded by lock(this).
		/// </summary>
		private readonly Dictionary<Query, Object> _directories = new Dictionary<Query, object>(new QueryEqualityComparer());
		/// <summary>
		/// Holds a time only for entries whose CacheableAttribute.TimeOut is nonzero, which is the
		/// only case GetDirectory reads it.
		/// </summary>
		private readonly Dictionary<Query, DateTime> _putTimes = new Dictionary<Query, DateTime>(new QueryEqualityComparer());

		protected DirectoryCache()
		{
		}

		public static DirectoryCache Instance
		{
			get
			{
				// Lazy creation without a lock.
				return _instance ?? (_instance = new DirectoryCache());
			}
		}

		/// <summary>
		/// Removes every query entry and the local cache entry for TEntityType, taking each cache's
		/// own lock in turn.
		/// </summary>
		public void ClearCache<TEntityType>()
		{
			lock (this)
			for (int i = 0; i < _directories.Count; i++)
			{
				foreach (Query q in _directories.Keys)
				{
					if (q.Type == typeof(TEntityType))
					{
						_directories.Remove(q);
						_putTimes.Remove(q);
						// The removal shrinks Count, so the outer index steps back and the keys
						// are scanned again from a fresh enumeration.
						i--;
						break;
					}
				}
			}
			lock (_lockerCd)
			for (int i = 0; i < _localCacheDirectories.Count; i++)
			{
				foreach (Type q in _localCacheDirectories.Keys)
				{
					if (q == typeof(TEntityType))
					{
						_localCacheDirectories.Remove(q);
						_localCachePutTimes.Remove(q);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns null on a miss or an expired query entry, and also when the type has neither
		/// cache attribute. When directoryType is null, TEntityType is the cache key.
		/// </summary>
		public List<TEntityType> GetDirectory<TEntityType>(Type directoryType, IBenefitProxy dataProxy, ICondition condition, int maxCount)
			where TEntityType : Directory
		{
			Type dt = directoryType ?? typeof(TEntityType);
			object[] pam = dt.GetCustomAttributes(typeof(CacheableAttribute), false);
			object[] pamNew = dt.GetCustomAttributes(typeof(CacheableDirectoryAttribute), false);
			if (pam.Length == 1)
			{
				Query q = new Query(dt, condition, maxCount);
				object dir;
				lock (this)
				if (_directories.TryGetValue(q, out dir))
				{
					CacheableAttribute a = (CacheableAttribute) pam[0];
					if (a.TimeOut != 0)
					{
						DateTime dateTime = _putTimes[q];
						// An entry put at t with TimeOut 60 is still valid at t+60s but is removed
						// at t+61s.
						if (dateTime.AddSeconds(a.TimeOut).CompareTo(DateTime.Now) < 0)
						{
							_directories.Remove(q);
							_putTimes.Remove(q);
							return null;
						}
					}
					return (List<TEntityType>) dir;
				}
				return null;
			}
			// CacheableAttribute is checked first, so a type with both attributes never reaches
			// the local cache.
			if (pamNew.Length == 1)
			{
				var ent = GetDirectoryFromLocalCache(dt, dataProxy, condition, maxCount);
				var resEnt = ent.ConvertAll(d => (TEntityType)(Object)d);
				return resEnt;
			}
			return null;
		}

		/// <summary>
		/// Expects directoryType to carry CacheableDirectoryAttribute, since pam[0] is read without
		/// a length check.
		/// </summary>
		public List<Directory> GetDirectoryFromLocalCache(Type directoryType, IBenefitProxy dataProxy, ICondition condition, int maxCount)
		{
			lock (_lockerCd)
			{
				#region теперь к нам тянется кэш с сервера, надо корректно его обновить и сохранить

				bool needToUpdate = true;
				List<Directory> curEnt = null;
				var pam = directoryType.GetCustomAttributes(typeof(CacheableDirectoryAttribute), false);
				DateTime dateTime;
				// A missing put time means the type is not cached yet or has expired, so it must
				// be loaded from file and updated.
				if (_localCachePutTimes.TryGetValue(directoryType, out dateTime))
				{
					var a = (CacheableDirectoryAttribute)pam[0];
					// A TimeOut of 0 means the entry never expires.
					if (a.TimeOut != 0 && dateTime.AddSeconds(a.TimeOut).CompareTo(DateTime.Now) < 0)
					{
						_localCachePutTimes.Remove(directoryType);
						_localCacheDirectories.Remove(directoryType);
					}
					else
					{
						needToUpdate = false;
						curEnt = (List<Directory>) _localCacheDirectories[directoryType];
					}
				}
				if (needToUpdate)
				{
					// Sends the locally saved version so the proxy can return only the newer XML
					// updates, as a list of strings.
					int localVer = FileSystemMapper.Instance.GetDirectoryVersion(directoryType);
					List<String> newEntXmls = dataProxy.GetDirectoryVersion(
						(Directory)CreateObject(directoryType)
						, localVer
						, User.Instance.UserId);
					try
					{
						curEnt = FileSystemMapper.Instance.LoadDirectory(directoryType);
					}
					catch (SerializationException)
					{
						// A local file that fails to deserialize is dropped: the request is
						// repeated with version -1 and merging starts from an empty list.
						localVer = -1;
						newEntXmls = dataProxy.GetDirectoryVersion(
							(Directory)CreateObject(directoryType)
							, localVer
							, User.Instance.UserId);
						curEnt = new List<Directory>();
					}
					if (newEntXmls.Count > 0)
					{
						foreach (String newEntXml in newEntXmls)
						{
							// Updates are merged in list order, each one on top of the result of
							// the previous one.
							curEnt = DirectoryMerger.Instance.Merge(directoryType, curEnt, EntityXmlConversion.XmlToEntities(directoryType, newEntXml));
						}
						// The last XML's version is saved as the new local version. With no
						// updates the file is left as it is.
						var newVer = EntityXmlConversion.GetVersion(newEntXmls[newEntXmls.Count - 1]);
						FileSystemMapper.Instance.SaveDirectory(directoryType, newVer, curEnt);
					}
					_localCacheDirectories.Add(directoryType, curEnt);
					// The put time is recorded after the file load and merge.
					_localCachePutTimes.Add(directoryType, DateTime.Now);
				}

				#endregion

				// With no condition the cached list itself is returned, and maxCount is then not
				// applied.
				var filtered = condition == null
					? curEnt
					: FilterDirectory(directoryType, curEnt, condition, maxCount);
				// Filtered lists hold the same instances as the cache, so the cached entries also
				// get this proxy.
				foreach (Directory d in filtered)
				{
					d.DataProxy = dataProxy;
				}
				return filtered;
			}
		}

		/// <summary>
		/// Tries a parameterless constructor first, then one taking IBenefitProxy, called with
		/// null. Throws if neither exists.
		/// </summary>
		internal static object CreateObject(Type type)
		{
			var cnstr = type.GetConstructor(Type.EmptyTypes);
			if (cnstr != null)
			{
				return cnstr.Invoke(new object[] { });
			}
			cnstr = type.GetConstructor(new[] { typeof(IBenefitProxy) });
			if (cnstr == null)
			{
				throw new ProgramLogicException("constructor is null");
			}
			return cnstr.Invoke(new object[] { null });
		}

		private List<Directory> FilterDirectory(Type directoryType, IEnumerable<Directory> currentEntity, ICondition condition, int maxCount)
		{
			List<Directory> res = new List<Directory>();
			int count = 0;
			foreach (Directory current in currentEntity)
			{
				if (SatisfyCondition(directoryType, current, condition))
				{
					res.Add(current);
					count++;
				}
				// A maxCount of 0 or less means no limit. For maxCount 3, the loop stops right
				// after the third match.
				if (maxCount > 0 && count == maxCount)
				{
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Checks a condition tree against the entity's instance field named by
		/// Condition.FieldName, public or not. Throws if the field is missing or the comparison is
		/// neither Equal nor NotEqual.
		/// </summary>
		private bool SatisfyCondition(Type directoryType, Directory obj, ICondition condition)
		{
			if (condition == null)
				return true;

			LogicalOperation lo = condition as LogicalOperation;
			if (lo != null)
				return SatisfyConditionList(directoryType, obj, lo);

			Condition co = (Condition)condition;
			Type objType = obj.GetType();
			FieldInfo idFieldInfo = objType.GetField(co.FieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (idFieldInfo == null)
			{
				throw new Exception("Указанное поле не существует: " + co.FieldName + ", объект: " + objType.Name);
			}
			object currentObj = idFieldInfo.GetValue(obj);
			// A null value counts as matching both a null field and an empty string.
			if (co.Value == null)
			{
				switch (co.Comparison)
				{
					case Comparison.Equal:
						return currentObj == null || (currentObj is String && string.IsNullOrEmpty((String)currentObj));
					case Comparison.NotEqual:
						return currentObj != null && (!(currentObj is String) || !string.IsNullOrEmpty((String)currentObj));
					default:
						throw new Exception();
				}
			}

			var str = co.Value as string;
			if (str != null)
			{
				// The cast needs the field to hold a string or null.
				String cur = (String)currentObj;
				str = "^" + Regex.Escape(str) + "$";
				// Regex.Escape leaves % unescaped, so % acts as a wildcard: "ab%" becomes ^ab.*$,
				// which matches "abc" but not "xab".
				str = str.Replace("%", ".*");
				// A null field never matches, so NotEqual is true for it.
				bool matches = cur != null && Regex.IsMatch(cur, str, RegexOptions.Compiled);
				switch (co.Comparison)
				{
					case Comparison.Equal:
						return matches;
					case Comparison.NotEqual:
						return !matches;
					default:
						throw new Exception();
				}
			}

			switch (co.Comparison)
			{
				case Comparison.Equal:
					// Other values use object.Equals, so a boxed int 5 is not equal to a long 5.
					return object.Equals(currentObj, co.Value);
				case Comparison.NotEqual:
					return !object.Equals(currentObj, co.Value);
				default:
					throw new Exception();
			}
		}

		/// <summary>
		/// Evaluates every child first, with no short circuit. And over no children is true and Or
		/// is false.
		/// </summary>
		private bool SatisfyConditionList(Type directoryType, Directory obj, LogicalOperation condition)
		{
			bool[] res = new bool[condition.Conditions.Count];
			for (int i = 0; i < condition.Conditions.Count; i++)
			{
				ICondition cond = condition.Conditions[i];
				res[i] = SatisfyCondition(directoryType, obj, cond);
			}
			switch (condition.Type)
			{
				case LogicalOperationType.And:
					return res.All(value => value == true);
				case LogicalOperationType.Or:
					return res.Any(value => value == true);
				case LogicalOperationType.Not:
					// Not negates only the first child, and is false when there are none.
					return res.Length > 0 && !res[0];
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Adds only CacheableAttribute types, and leaves an existing entry for the same query
		/// untouched.
		/// </summary>
		public void AddDirectory<TEntityType>(List<TEntityType> list, ICondition condition, int maxCount)
		{
			object[] pam = typeof(TEntityType).GetCustomAttributes(typeof(CacheableAttribute), false);
			if (pam.Length != 1)
			{
				return;
			}
			CacheableAttribute a = (CacheableAttribute)pam[0];
			Query q = new Query(typeof(TEntityType), condition, maxCount);
			lock (this)
			{
				if (_directories.ContainsKey(q))
				{
					return;
				}
				// The stored key holds a clone of the condition, so later changes to the caller's
				// condition cannot alter the key.
				_directories.Add(new Query(typeof(TEntityType), condition == null ? null : (ICondition)condition.Clone(), maxCount), list);
				if (a.TimeOut != 0)
				{
					_putTimes.Add(q, DateTime.Now);
				}
			}
		}
	}
}
