using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Test helper: waiting on a screen driven in the test's own thread.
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
    }
}
