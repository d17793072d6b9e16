/*
 * Keeps the current user's identity and access data. Outside service mode, one shared User serves
 * the whole process. Once RegisterForCurrentThread runs, OnService becomes true and each thread
 * gets its own User, stored by managed thread id in a dictionary guarded by _usersLocker. Instance
 * returns whichever object applies, and LoadActions fills Actions through a proxy for the UserId
 * already set.
 */
namespace GALBERIX.DorroDex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public class User
    {
        #region Singleton
        private static User _instance;

        public static User Instance
        {
            get
            {
                if (!OnService)
                {
                    // Created on first access with every property at its default; callers fill the
                    // properties afterwards.
                    return _instance ?? (_instance = new User());
                }

                // In service mode a thread that never called RegisterForCurrentThread gets null
                // here, so callers must register first. The dictionary is read under
                // _usersLocker.
                lock (_usersLocker)
                {
                    return !_users.ContainsKey(Thread.CurrentThread.ManagedThreadId) ? null : _users[Thread.CurrentThread.ManagedThreadId];
                }
            }
        }
        #endregion

        #region OnServiceProperty
        private static bool _onService;
        /// <summary>
        /// Maps a managed thread id to the User registered on that thread; an entry is removed only
        /// when the same thread registers again.
        /// </summary>
        private static readonly Dictionary<int, User> _users = new Dictionary<int, User>();
        private static readonly object _usersLocker = new object();

        public static bool OnService
        {
            get
            {
                bool result;
                lock (_usersLocker)
                {
                    result = _onService;
                }

                return result;
            }
            set
            {
                lock (_usersLocker)
                {
                    _onService = value;
                }
            }
        }
        #endregion

        #region Constructors
        private User()
        {
        }

        public static void RegisterForCurrentThread(Guid userId)
        {
            // Switches the whole process to service mode, so from then on Instance no longer
            // returns the shared _instance on any thread.
            OnService = true;

            lock (_usersLocker)
            {
                // A second registration on the same thread replaces the earlier User, so that
                // User's Actions and other values are dropped.
                if (_users.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    _users.Remove(Thread.CurrentThread.ManagedThreadId);
                }

                var newUser = new User
                    {
                        UserId = userId
                    };

                _users.Add(Thread.CurrentThread.ManagedThreadId, newUser);
            }
        }
        #endregion

        #region Properties

        private Guid _userId;
        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public Guid OrganizationId { get; set; }
        public Guid SubdivisionId { get; set; }
        public List<Guid> SubdivisionList { get; set; }
        private List<int> _warehouseDivisionList;
        public List<int> WarehouseDivisionList
        {
            get { return _warehouseDivisionList; }
            set { _warehouseDivisionList = value; }
        }
        public Guid OrganizationTypeId { get; set; }
        public Guid EmployeeId { get; set; }
        public List<ActionCode> Actions { get; set; }

        #endregion
        
        /// <summary>
        /// Reads _userId, so UserId must be set first; the proxy result replaces any earlier
        /// Actions list.
        /// </summary>
        public void LoadActions(IBenefitProxy dataProxy)
        {
            Actions = dataProxy.GetUserActions(_userId);
        }
    }
}
