/*
 * Edits a group name in a modal dialog. The caller sets OpenType, and for Edit also Gruppe, before
 * showing it, then reads Gruppe after OK.
 */
using System;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Der Dialog zum Anlegen und Umbenennen einer Gruppe.
    /// </summary>
    public partial class FrmGroup : Form
    {
        public enum OpenTypes { New, Edit };
        public OpenTypes OpenType = OpenTypes.New;
        public PlnGroup Gruppe;

        public FrmGroup()
        {
            InitializeComponent();
        }

        private void FrmGroup_Load(object sender, EventArgs e)
        {
            if (OpenType == OpenTypes.Edit)
            {
                this.Text = "Gruppe bearbeiten";
                txtName.Text = Gruppe.Name;
            }
        }

        /// <summary>
        /// In Edit mode the name is written straight into the caller's object. Cancel changes
        /// nothing, since only OK runs this.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (OpenType == OpenTypes.New)
            {
                Gruppe = new PlnGroup();
            }
            Gruppe.Name = txtName.Text;
        }
    }
}
