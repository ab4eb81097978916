/*
 * Runs the setup window. Find servers fills the instance box. Test connection and Install each
 * first pass the box through ReadInstance, which sets the shared DataBaseNum and refuses bad
 * names, so the later steps build the host dbN.vmsdata.example from that number. Every outcome
 * ends on the status label.
 */
using System;
using System.Windows.Forms;

namespace VisionConnectSetup
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The number N of the chosen server dbN.vmsdata.example; starts at the first server.
        /// </summary>
        public static int DataBaseNum = 1;

        // The characters that SQL Server forbids in an instance name.
        private static readonly string[] illegal = { " ", "\\", ",", ":", ";", "'", "&", "#", "@" };

        public Form1()
        {
            InitializeComponent();
            // Without a connection the message is also kept in Constants.error, which the tests
            // read.
            if (util.checkinternet())
            {
                lblStatus.Text = Properties.Settings.Default.comment;
            }
            else
            {
                Constants.error = "No internet connection. Make sure that you are connected to a Vision VPN.";
                lblStatus.Text = Constants.error;
            }
        }

        private void btnFindServers_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a repeated search replaces the entries rather than adding to
                // them.
                cmbInstance.Items.Clear();
                foreach (SqlInstance ins in FindServers.getservers())
                {
                    // Only the first dotted part of the server name is kept, lowercased:
                    // DB1.vmsdata.example with instance VISION gives db1\VISION, the form
                    // ReadInstance reads.
                    cmbInstance.Items.Add(ins.servername.Split('.')[0].ToLower() + "\\" + ins.instancename);
                }
                // If the search throws, or finds nothing so that selecting index 0 fails, the
                // catch shows the message instead.
                cmbInstance.SelectedIndex = 0;
                lblStatus.Text = $"{cmbInstance.Items.Count} instances found.";
            }
            catch (Exception err)
            {
                Constants.error = err.Message;
                lblStatus.Text = Constants.error;
            }
        }

        /// <summary>
        /// Sets DataBaseNum from the instance box and returns the instance name, or null when the
        /// name is refused.
        /// </summary>
        private string ReadInstance()
        {
            // A bare VISION becomes db{DataBaseNum}\VISION, so a bare name keeps the number chosen
            // before, while db3\VISION stays as it is.
            string server = util.addprefix(cmbInstance.Text);
            // Only the third character is read: db2\VISION sets 2, and a non-digit there makes
            // int.Parse throw.
            DataBaseNum = int.Parse(server[2].ToString());
            string instance = util.removeprefix(server);
            // An empty name, as from db1\, or one holding a forbidden character is refused before
            // anything connects or writes.
            if (instance.Length == 0 || util.containsillegal(instance, illegal))
            {
                lblStatus.Text = $"\"{instance}\" is not a valid instance name.";
                return null;
            }
            return instance;
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            string instance = ReadInstance();
            if (instance == null)
            {
                return;
            }
            SQLretr result = new SqlInstance($"db{DataBaseNum}.vmsdata.example", instance, 1433).TestConnection();
            lblStatus.Text = result.correct ? $"Connected in {result.seconds} s." : $"{result.exctype}: {result.excmsg}";
        }

        private void btnInstall_Click(object sender, EventArgs e)
        {
            string instance = ReadInstance();
            if (instance == null)
            {
                return;
            }
            // The login is saved only when a username is given, under the same host; an empty
            // password is still saved.
            if (txtUsername.Text != "")
            {
                new PasswordRepository($"db{DataBaseNum}.vmsdata.example").SaveUserPass(txtUsername.Text, txtPassword.Text);
            }
            InstallReg.Installreg(instance);
            // Checked first so the site is added only once.
            if (!VmsIntranetManager.CheckIfSiteIsInIntranet("vmsdata.example"))
            {
                VmsIntranetManager.AddSiteToIntranet("vmsdata.example");
            }
            SoundSystem.Play();
            lblStatus.Text = "Done: this PC is set up for the Vision server.";
        }
    }
}
