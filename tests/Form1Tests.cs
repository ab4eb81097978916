/*
 * Drives Form1 through its controls as a user would. Each test gets a form that the constructor
 * shows and Dispose closes. Click types an instance into the box, presses a button and returns the
 * status text. The tests cover the start message, what Install leaves behind, refused names, a
 * failing connection, server discovery against a helper script and the util prefix rules.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VisionConnectSetup.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so no test sees another's form; static
        /// state such as Form1.DataBaseNum is still shared.
        /// </summary>
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Shown first because PerformClick raises Click only on a control that can be
            // selected.
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        private Control Find(string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        private string Click(string button, string instance = null)
        {
            if (instance != null)
            {
                // Setting Text is enough, since ReadInstance reads the box text, not the selected
                // item.
                Find("cmbInstance").Text = instance;
            }
            ((Button)Find(button)).PerformClick();
            return Find("lblStatus").Text;
        }

        [Fact]
        public void StartShowsTheCommentOrTheError()
        {
            Assert.Equal(util.checkinternet() ? Properties.Settings.Default.comment : Constants.error, Find("lblStatus").Text);
            Assert.NotEqual("", Find("lblStatus").Text);
        }

        [Fact]
        public void InstallWritesServerIntranetLoginAndSound()
        {
            string sound = Environment.ExpandEnvironmentVariables(@"%TEMP%\vmscc.mp3");
            // Removed first, so its presence at the end shows that Install wrote it.
            File.Delete(sound);
            Find("txtUsername").Text = "alice";
            Find("txtPassword").Text = "secret";
            // db2\VISION sets DataBaseNum to 2, so the login is stored for db2.vmsdata.example,
            // the host read back below.
            Assert.StartsWith("Done", Click("btnInstall", @"db2\VISION"));

            using (RegistryKey vision = Registry.CurrentUser.OpenSubKey("Vision"))
            {
                Assert.Equal(@"db2.vmsdata.example\VISION", vision.GetValue("server"));
                Assert.Equal("Windows Authentication", vision.GetValue("Authentication"));
            }
            Assert.True(VmsIntranetManager.CheckIfSiteIsInIntranet("vmsdata.example"));
            var login = new PasswordRepository("db2.vmsdata.example");
            Assert.Equal("alice", login.GetUsername());
            Assert.Equal("secret", login.GetPassword());
            login.Delete();
            Assert.Null(login.GetUsername());
            Assert.True(File.Exists(sound));
        }

        [Fact]
        public void InstanceNamesSqlServerForbidsAreRefused()
        {
            // db1\ leaves an empty instance, and the space in bad name is a forbidden character.
            Assert.Equal("\"\" is not a valid instance name.", Click("btnTestConnection", @"db1\"));
            Assert.Equal("\"bad name\" is not a valid instance name.", Click("btnInstall", @"db1\bad name"));
        }

        [Fact]
        public void TestConnectionShowsItsFailure()
        {
            Assert.StartsWith("SqlException: ", Click("btnTestConnection", @"db1\VISION"));
        }

        [Fact]
        public void FindServersListsEachInstanceOrShowsTheError()
        {
            string browser = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"../../../../stubs/sqlbrowser.py");
            // Each argument holds colon-separated fields; the expected list below turns DB1 and
            // VISION into db1\VISION.
            var start = new ProcessStartInfo("python3", $"{browser} 127.0.0.1:DB1:VISION:1433 127.0.0.1:DB1:TEST:1435 127.0.0.2:DB2:MAIN:1433")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process stand_in = Process.Start(start))
            {
                // Waits for the script's listening line so that the search does not start before
                // the script can answer.
                Assert.Equal("listening", stand_in.StandardOutput.ReadLine());
                Click("btnFindServers");
                stand_in.Kill();
            }
            var items = ((ComboBox)Find("cmbInstance")).Items.Cast<string>();
            Assert.Equal(new[] { @"db1\VISION", @"db1\TEST", @"db2\MAIN" }, items);

            // With the script killed the next search fails: the box is left cleared and the error
            // is shown.
            Assert.Equal("Failed to collect server information. Make sure that you are connected to a Vision VPN.", Click("btnFindServers"));
        }

        [Fact]
        public void PrefixRules()
        {
            Assert.False(util.hasprefix("db3"));
            // dbx\a counts as prefixed, so the check does not need a digit.
            Assert.True(util.hasprefix(@"dbx\a"));
            // Sets the shared number that addprefix uses for a bare name.
            Form1.DataBaseNum = 4;
            Assert.Equal(@"db4\VISION", util.addprefix("VISION"));
            Assert.Equal(@"db3\VISION", util.addprefix(@"db3\VISION"));
            Assert.Equal("inst", util.removeprefix(@"db3\inst"));
            Assert.Equal("inst", util.removeprefix("inst"));
        }
    }
}
