using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GALBERIX.DorroDex.ClientProxy;
using GALBERIX.DorroDex.Entities;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Test helper: signing in to the stand-in started in the test, and driving a screen in the test's own
    /// thread.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Pumps messages until the condition holds: background loads finish on the UI thread.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 1000 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Signs in to the stand-in started in the test as the sign-in form does, and loads the user's
        /// rights. A window made by an earlier test leaves its synchronization context on this thread; a
        /// service call made without pumping messages would wait on it forever under mono, so it is dropped.
        /// </summary>
        public static void SignIn(string login, string password)
        {
            Assert.NotNull(TestServer.Host);
            SynchronizationContext.SetSynchronizationContext(null);
            AuthenticationInfo info = BasicProxy.Instance.DCAuthenticate(login, password);
            User.Instance.UserId = info.UserId.Value;
            User.Instance.OrganizationId = info.OrganizationId;
            if (info.SubdivisionList.Count > 0)
                User.Instance.SubdivisionId = info.SubdivisionList[0];
            User.Instance.EmployeeId = info.EmployeeId;
            User.Instance.SubdivisionList = info.SubdivisionList;
            User.Instance.OrganizationTypeId = info.OrganizationTypeId;
            User.Instance.WarehouseDivisionList = info.WarehouseDivisionList;
            User.Instance.LoadActions(Proxy.Instance);
        }

        /// <summary>
        /// Clicks the screen's button of that name.
        /// </summary>
        public static void Click(Control view, string button)
        {
            ((Button)view.Controls.Find(button, true).Single()).PerformClick();
        }
    }
}
