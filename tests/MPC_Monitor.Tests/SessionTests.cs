using System.Linq;
using Xunit;

namespace MPC_Monitor.Tests
{
    [Collection("app")]
    public class SessionTests
    {
        private readonly App app;
        public SessionTests(App app) { this.app = app; }

        [Fact]
        public void J1_J2_Start_connects_logs_in_and_checks_the_version()
        {
            Assert.True(app.Ui(() => app.Form.TabControl1.Enabled));
            Assert.Contains("Connect to MPC-2200 Ver20130", app.Ui(() => app.Form.ToolStripStatusLabel2.Text));
        }
    }
}
