/*
 * Wraps a WCF channel for IBasicProxy and passes every service call straight through to it. Both
 * constructors attach the same behaviors and subscribe to the factory's Opening event, so the
 * address set at construction is only a base: when the factory opens, the handler appends the
 * service file name to it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GALBERIX.DorroDex.Entities;
using System.Configuration;

namespace GALBERIX.DorroDex.ClientProxy
{
    internal class BasicClient : ClientBase<IBasicProxy>, IBasicProxy
    {
        public BasicClient()
        {
            // The "address" setting supplies only the base address; the Opening handler completes
            // it.
            ChannelFactory.Endpoint.Address = new EndpointAddress(ConfigurationManager.AppSettings["address"]);
            KnownTypesBehavior.Apply(Endpoint);
            Endpoint.Behaviors.Add(new NoSynchronizationContextBehavior());
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        /// <summary>
        /// The remoteAddress given here is also treated as a base, since the same Opening handler
        /// extends it before the channel opens.
        /// </summary>
        public BasicClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
            KnownTypesBehavior.Apply(Endpoint);
            Endpoint.Behaviors.Add(new NoSynchronizationContextBehavior());
            ChannelFactory.Opening += new EventHandler(ChannelFactory_Opening);
        }

        private void ChannelFactory_Opening(object sender, EventArgs e)
        {
            ChannelFactory.Endpoint.Address = new EndpointAddress(ChannelFactory.Endpoint.Address.Uri.AbsoluteUri.TrimEnd(new char[] { '/' }) + "/basic.svc");
        }

        /// <summary>
        /// Each call forwards to the channel.
        /// </summary>
        public List<Guid> Authenticate(string name, string password)
        {
            return Channel.Authenticate(name, password);
        }

        public AuthenticationInfo DCAuthenticate(string name, string password)
        {
            return Channel.DCAuthenticate(name, password);
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            return Channel.GetFiles(path, userId);
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            Channel.UpdateFile(path, deleted, body, userId);
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return Channel.GetFile(path, userId);
        }

        /// <summary>
        /// The bytes come back exactly as the service sends them; no decompression happens in this
        /// class.
        /// </summary>
        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return Channel.GetFileCompressed(path, userId);
        }
    }
}
