using System.Configuration;
using System.ServiceModel;
using Xunit;

// The tests share one stand-in service and the client's static User.Instance, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// The stand-in service (stubs/BenefitServer), started once in the test process at the test config's
    /// address (a port of its own, 18731): the client reads its address only from config, and mono's
    /// ConfigurationManager doesn't re-read a config rewritten at run time.
    /// </summary>
    static class TestServer
    {
        public static readonly ServiceHost Host = Start();

        /// <summary>
        /// A new service numbers its directory versions from the start, so the client's local directory
        /// cache left by an earlier run is dropped first.
        /// </summary>
        private static ServiceHost Start()
        {
            string cache = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DirectoryCache");
            if (System.IO.Directory.Exists(cache))
            {
                foreach (string file in System.IO.Directory.GetFiles(cache))
                    System.IO.File.Delete(file);
            }
            return BenefitServer.Program.Start(ConfigurationManager.AppSettings["address"]);
        }
    }
}
