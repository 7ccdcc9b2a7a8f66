using System;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Der Dialog zum Anlegen und Bearbeiten eines Teilnehmers.
    /// </summary>
    public partial class FrmPerson : Form
    {
        public enum OpenTypes { New, Edit };
        public OpenTypes OpenType = OpenTypes.New;
        public PlnPerson Person;
        /// <summary>
        /// Soll im Anschluss ein weiterer Teilnehmer angelegt werden?
        /// </summary>
        public bool NextNewPerson;

        public FrmPerson()
        {
            InitializeComponent();
        }

        private void FrmPerson_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            // A new person starts empty each time the dialog is shown. Only OK asks for the next one.
            NextNewPerson = false;
            if (OpenType == OpenTypes.New)
            {
                Person = new PlnPerson();
            }
            else
            {
                this.Text = "Teilnehmer bearbeiten";
            }
            chkNextPerson.Visible = OpenType == OpenTypes.New;
            txtLastName.Text = Person.LastName;
            txtFirstName.Text = Person.FirstName;
            txtSociety.Text = Person.Society;
            radioGenderMale.Checked = Person.Gender == 0;
            radioGenderFemale.Checked = Person.Gender == 1;
            radioGenderGroup.Checked = Person.Gender == 2;
            numNumber.Value = Person.Number;
            txtLastName.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Person.LastName = txtLastName.Text;
            Person.FirstName = txtFirstName.Text;
            Person.Society = txtSociety.Text;
            Person.Gender = radioGenderFemale.Checked ? 1 : (radioGenderGroup.Checked ? 2 : 0);
            // Mono nimmt eine eingetippte Zahl nicht immer in Value auf, deshalb gilt der angezeigte Text.
            decimal number;
            if (decimal.TryParse(numNumber.Text, out number))
            {
                numNumber.Value = Math.Max(numNumber.Minimum, Math.Min(numNumber.Maximum, number));
            }
            Person.Number = (int)numNumber.Value;
            NextNewPerson = OpenType == OpenTypes.New && chkNextPerson.Checked;
        }
    }
}
