/*
 * Reads the locking password from the local configuration store when the form is constructed. The
 * dialog closes with OK only when the typed text matches that password exactly. A mismatch shows a
 * message and leaves the dialog open, and Cancel closes it with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace vDC2
{
    public partial class frmUnlock : Form
    {
        private string m_strLockingPassword = "";

        public frmUnlock()
        {
            InitializeComponent();
            LocalConfigStore sic = new LocalConfigStore();
            m_strLockingPassword = sic.GetValue("Control", "LockingPassword", true);
        }

        private void frmUnlock_Load(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            // Plain string equality, so the comparison is case-sensitive and has no attempt limit.
            if (m_strLockingPassword == txtLockingPassword.Text)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, strings.PasswordIsIncorrect);
            }
        }

    }
}
