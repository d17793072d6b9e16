/*
 * Calls the test service directly through the client's proxies, without any window, and checks
 * sign-in, role actions and condition-based lookups. Each test signs in first through a helper
 * that requires the shared host to exist.
 */
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.ServiceModel;
using BenefitServer;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.DorroDex.Entities.Organizations;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The stand-in service (stubs/BenefitServer) started in the test process, reached through the
    /// client's own Proxy/BasicProxy, which read the address from this assembly's config.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Fails the test at once if the shared host is missing, before any call is made.
        /// </summary>
        private static AuthenticationInfo SignIn(string login, string password)
        {
            Assert.NotNull(TestServer.Host);
            return BasicProxy.Instance.DCAuthenticate(login, password);
        }

        [Fact]
        public void SignInChecksPasswordAndFillsTheAccountsOrganization()
        {
            AuthenticationInfo info = SignIn("apteka", "apteka");
            // The pharmacy account comes back with its organization type and exactly one
            // subdivision and one warehouse division.
            Assert.Equal(OrganizationType.Pharmacy, info.OrganizationTypeId);
            Assert.Single(info.SubdivisionList);
            Assert.Single(info.WarehouseDivisionList);
            Assert.NotEqual(Guid.Empty, info.EmployeeId);

            // A wrong password throws AuthenticationException carrying the service's exact
            // message.
            var error = Assert.Throws<AuthenticationException>(() => SignIn("apteka", "admin"));
            Assert.Equal("Неверное имя пользователя или пароль", error.Message);
        }

        [Fact]
        public void LoadActionsGivesEveryActionToTheAccountsRole()
        {
            // LoadActions reads the actions of the current user, so the id from sign-in must be
            // stored first.
            User.Instance.UserId = SignIn("admin", "admin").UserId.Value;
            User.Instance.LoadActions(Proxy.Instance);
            // The admin role must hold every ActionCode value.
            Assert.Equal(Enum.GetValues(typeof(ActionCode)).Length, User.Instance.Actions.Count);

            // An unknown user id is refused with a fault that carries UnauthorizedAccessException.
            Assert.Throws<FaultException<UnauthorizedAccessException>>(() => Proxy.Instance.GetUserActions(Guid.NewGuid()));
        }

        [Fact]
        public void GetFiltersSavedEntitiesByCondition()
        {
            User.Instance.UserId = SignIn("admin", "admin").UserId.Value;
            foreach (string name in new[] { "таблетка", "Таблетка шипучая", "флакон" })
                new MeasureUnit(Proxy.Instance) { Name = name }.Save();

            // With Equal and a trailing %, the condition matches by prefix and ignores letter
            // case: both tablet names match and the vial does not.
            List<MeasureUnit> found = Directory<MeasureUnit>.Get(Proxy.Instance, new Condition("_name", Comparison.Equal, "таблетка%"));
            Assert.Equal(new[] { "таблетка", "Таблетка шипучая" }, found.ConvertAll(m => m.Name));
            // Save must give each unit a positive id.
            Assert.All(found, m => Assert.True(m.Id > 0));
        }
    }
}
