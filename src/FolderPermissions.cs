/*
 * Shows the expanded path of the configured file-store folder and, on request, runs
 * vDC2CreateFolder.exe through cmd.exe with administrator elevation. The folder and the current
 * Windows account name are passed as arguments. The helper's exit code decides success, and
 * closing the dialog returns OK after a successful grant and Cancel otherwise.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace vDC2
{
    public partial class FolderPermissions : Form
    {
        /// <summary>
        /// Holds the outcome of the latest grant attempt; read when the dialog is closed.
        /// </summary>
        private Boolean bSuccess = false; 
        public FolderPermissions()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (bSuccess)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnGrant_Click(object sender, EventArgs e)
        {
            // The current Windows identity's account name becomes the helper's second quoted
            // argument.
            WindowsIdentity caller = WindowsIdentity.GetCurrent();
            string sFolder = util.ExpandPathMacros(vDC2.Properties.Settings.Default.FileStoreDirectory);
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo =
                    new System.Diagnostics.ProcessStartInfo("cmd.exe", "/C vDC2CreateFolder.exe \"" + sFolder + "\" \"" + caller.Name + "\"");
                // The runas verb, which asks for administrator rights, is honoured only through the
                // shell, and the shell cannot redirect the helper's output.
                startInfo.Verb = "runas";
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = true;
                startInfo.RedirectStandardOutput = false;
                startInfo.RedirectStandardError = false;
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);
                // Blocks the UI thread until the elevated helper exits; only exit code 1 counts as
                // success.
                process.WaitForExit();
                int rtc = process.ExitCode;
                bSuccess = rtc == 1 ? true : false;
                if (!bSuccess)
                {
                    MessageBox.Show(strings.TheOperationFailed,strings.TheOperationFailed);
                }
                process.Close();
            }
            catch (Exception er)
            {
                // Process.Start throws when the user declines the elevation prompt, so a refusal
                // ends up here as a failure.
                MessageBox.Show(er.Message, strings.TheOperationFailed);
                bSuccess = false;
            }
            if (bSuccess)
            {
                MessageBox.Show(strings.TheOperationSucceeded);
            }
        }

        private void FolderPermissions_Load(object sender, EventArgs e)
        {
            lblDataFolder.Text = util.ExpandPathMacros(vDC2.Properties.Settings.Default.FileStoreDirectory);
        }


    }
}
