/*
 * Keeps one shared BasicClient channel behind a lazily built singleton and replaces it when it is
 * closing, closed or faulted, or has sat idle at least as long as its binding's CloseTimeout. All
 * checks and swaps of the channel run under one static lock. The lock is re-entrant, so the nested
 * locking between Instance, Client, CreateNewProxy and CloseProxy does not deadlock. Service calls
 * go through Client, which opens the channel first, and authentication faults are rethrown as
 * plain AuthenticationException.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;

namespace GALBERIX.DorroDex.ClientProxy
{
    public class BasicProxy : IBasicProxy
    {
        private static readonly object _locker = new object();

        private static BasicProxy _instance;

        /// <summary>
        /// Time of the last read of Client, compared with the binding's CloseTimeout to decide that
        /// the channel has idled out.
        /// </summary>
        private DateTime _lastAccessTime = DateTime.Now;

        private BasicClient _client;

        /// <summary>
        /// The address given to ReOpen, or null. Channels rebuilt after idling or a fault use it
        /// too, since the settings read at start are not re-read under Mono.
        /// </summary>
        private static string _address;

        protected BasicProxy()
        {
        }

        public static BasicProxy Instance
        {
            get
            {
                lock (_locker)
                {
                    // Rebuilding here as well as in Client means callers never receive an instance
                    // whose channel is already dead.
                    if (_instance == null)
                    {
                        _instance = new BasicProxy();
                        // _instance must be assigned first, because CreateNewProxy and CloseProxy
                        // read and write through it.
                        CreateNewProxy();
                    }
                    else if ((_instance._client.State == CommunicationState.Closing) || (_instance._client.State == CommunicationState.Closed) || (_instance._client.State == CommunicationState.Faulted))
                        CreateNewProxy();
                }
                return _instance;
            }
        }

        private BasicClient Client
        {
            get
            {
                // Runs under the lock that guards every swap of _client, so another thread never
                // sees it cleared or half-replaced.
                lock (_locker)
                {
                    // With a CloseTimeout of one minute, a read 60 seconds or more after the
                    // previous one discards the old channel and builds a new one.
                    if (DateTime.Now.Subtract(_lastAccessTime).CompareTo(_client.Endpoint.Binding.CloseTimeout) >= 0)
                        CreateNewProxy();
                    _lastAccessTime = DateTime.Now;
                    // Open on a disposed channel swaps in a new channel and tries again. Any other
                    // exception from Open leaves this property and reaches the caller.
                    while (_client.State != CommunicationState.Opened)
                        try
                        {
                            _client.Open();
                        }
                        catch (ObjectDisposedException)
                        {
                            CreateNewProxy();
                        }

                    return _client;
                }
            }
        }

        /// <summary>
        /// Closes the current channel and installs a new one for the address given to ReOpen, or
        /// from the default constructor before any. Requires _instance to be non-null.
        /// </summary>
        private static void CreateNewProxy()
        {
            lock (_locker)
            {
                CloseProxy();
                // A null address means ReOpen was never called, so the endpoint comes from
                // configuration.
                _instance._client = _address == null ? new BasicClient() : new BasicClient("WSHttpBinding_IBasicProxy", _address);
            }
        }

        public void ReOpen( string address )
        {
            lock ( _locker )
            {
                // Like CreateNewProxy, this requires _instance to be set, so Instance must have
                // been read before ReOpen.
                CloseProxy();

                _address = address;
                _instance._client = new BasicClient( "WSHttpBinding_IBasicProxy", address );
            }
        }

        private static void CloseProxy()
        {
            lock (_locker)
            {
                if (_instance._client == null)
                    return;
                try
                {
                    // Channels that are already shutting down or faulted are aborted, not closed,
                    // because Close would not end them cleanly.
                    if ((_instance._client.State == CommunicationState.Closing) || (_instance._client.State == CommunicationState.Closed) || (_instance._client.State == CommunicationState.Faulted))
                        _instance._client.Abort();
                    else
                        _instance._client.Close();
                }
                catch (CommunicationException)
                {
                    // Any failure while closing falls back to Abort, so the channel is always torn
                    // down.
                    _instance._client.Abort();
                }
                catch (TimeoutException)
                {
                    _instance._client.Abort();
                }
                catch (Exception)
                {
                    _instance._client.Abort();
                }
                finally
                {
                    // Clearing the field in finally means the next caller always installs a fresh
                    // channel, even after Abort.
                    _instance._client = null;
                }
            }
        }


        public List<Guid> Authenticate(string name, string password)
        {
            try
            {
                return Client.Authenticate(name, password);
            }
            catch (FaultException<AuthenticationException> ex)
            {
                // Only the fault's message is carried over to the new exception.
                throw new AuthenticationException(ex.Message);
            }
        }

        public AuthenticationInfo DCAuthenticate( string name, string password )
        {
            try
            {
                return Client.DCAuthenticate( name, password );
            }
            catch ( FaultException<AuthenticationException> ex )
            {
                throw new AuthenticationException( ex.Message );
            }
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            // Calls without a catch let service faults and communication errors reach the caller
            // unchanged.
            return Client.GetFiles(path, userId);
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            Client.UpdateFile(path, deleted, body, userId);
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return Client.GetFile(path, userId);
        }

        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return Client.GetFileCompressed(path, userId);
        }
    }
}
