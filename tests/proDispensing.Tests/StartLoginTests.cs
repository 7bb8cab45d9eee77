/*
 * Tests the main window's startup and card login by driving frmMain through the Hmi helpers, which
 * read named controls, open child forms and database query results. Both tests share the static
 * MoxaDevice coil array and the database, so results depend on the state that startup and earlier
 * logins leave behind.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static proDispensing.Tests.Hmi;

namespace proDispensing.Tests
{
    public class StartLoginTests
    {
        [Fact]
        public void StartShowsPanelsLocksDoorsAndRunsTimers()
        {
            // Coils 4 and 5 are set and 6 and 7 cleared beforehand, so the later asserts show that
            // startup itself flipped all four.
            MoxaDevice.boolCoils[4] = MoxaDevice.boolCoils[5] = true;
            MoxaDevice.boolCoils[6] = MoxaDevice.boolCoils[7] = false;
            // A bare constructor already enables both timers.
            frmMain cMain = new frmMain();
            Assert.True(Get<Timer>(cMain, "timerCommand").Enabled);
            Assert.True(Get<Timer>(cMain, "timerMoxa").Enabled);
            cMain.Dispose();

            cMain = Main();
            Assert.Equal(" Dispensing HMI V1.0", cMain.Text);
            Assert.NotNull(Child<frmCommLogs>(cMain));
            Assert.NotNull(Child<frmCtrl>(cMain));
            Assert.True(Get<Panel>(cMain, "panelLoginIn").Visible);
            Assert.False(MoxaDevice.boolCoils[4] || MoxaDevice.boolCoils[5]);
            Assert.True(MoxaDevice.boolCoils[6] && MoxaDevice.boolCoils[7]);
        }

        [Fact]
        public void KnownCardLogsInAndUnknownCardIsRefused()
        {
            frmMain cMain = Main();
            // Counting logins before the clicks lets the later check expect exactly one more row,
            // whatever earlier runs stored.
            string strLogins = Value("select count(*) from tbl_activity_log where description = 'Login'");
            Get<TextBox>(cMain, "txtPassword").Text = "9999999999";
            Get<Button>(cMain, "btnLogin").PerformClick();
            // An unknown card shows the error label and opens no model form.
            Assert.True(Get<Label>(cMain, "lblLoginErrorMsg").Visible);
            Assert.Null(Child<frmModelAB>(cMain));

            Get<TextBox>(cMain, "txtPassword").Text = "0000000000";
            Get<Button>(cMain, "btnLogin").PerformClick();
            Assert.NotNull(Child<frmModelAB>(cMain));
            Assert.False(Get<Panel>(cMain, "panelLoginIn").Visible);
            Assert.Equal("Administrator", Get<ToolStripStatusLabel>(cMain, "lblCurrentUser").Text);
            Assert.Equal(int.Parse(strLogins) + 1, int.Parse(Value("select count(*) from tbl_activity_log where description = 'Login'")));
            Assert.Equal("1", Value("select logged_in from tbl_users where rfid = '0000000000'"));
            Assert.Equal("1", Variables.strCurrentModelId);
            Assert.True(Get<ToolStripMenuItem>(cMain, "accessLevelToolStripMenuItem").Available);
            Assert.True(Get<ToolStripMenuItem>(cMain, "processToolStripMenuItem").Available);
        }
    }
}
