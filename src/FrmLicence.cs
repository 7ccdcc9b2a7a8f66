using System;
using System.Windows.Forms;
using Preisplatteln.Properties;

namespace Preisplatteln
{
    /// <summary>
    /// Der Dialog zur Eingabe von Lizenzname und Lizenzschlüssel.
    /// </summary>
    public partial class FrmLicence : Form
    {
        public FrmLicence()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Name and key are stored only when they belong together.
            if (Licensing.CheckKey(txtName.Text, txtKey.Text))
            {
                Settings.Default.LicenceName = txtName.Text;
                Settings.Default.LicenceKey = txtKey.Text;
                Settings.Default.Save();
                Close();
            }
            else
            {
                MessageBox.Show("Der Lizenzschlüssel ist ungültig. Bitte prüfen Sie Name und Schlüssel.", "Lizenzierung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
