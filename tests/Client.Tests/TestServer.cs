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
        public static readonly ServiceHost Host = BenefitServer.Program.Start(ConfigurationManager.AppSettings["address"]);
    }
}
