/*
 * Dialog for editing an event's presets: name, location, date, judge count and the place up to
 * which Rittern applies. Each property setter writes its value into the matching control, and each
 * getter reads the control back. A caller therefore sets the properties before showing the dialog
 * and reads them after it closes. The backing fields only hold the last value that passed through
 * a property.
 */
using System;
using System.Windows.Forms;
using Preisplatteln.Properties;

namespace Preisplatteln
{
    public partial class FrmPresets : Form
    {
        private int countJudges = 5;
        public int CountJudges
        {
            get
            {
                countJudges = (int)numUDJudges.Value;
                return countJudges;
            }
            set
            {
                countJudges = value;
                // Assigning a value outside the control's Minimum..Maximum throws
                // ArgumentOutOfRangeException. Before Load, those bounds are the designer's 1 to
                // 7; after Load, they come from settings.
                numUDJudges.Value = countJudges;
            }
        }
        private string eventName = "";
        public string EventName
        {
            get
            {
                eventName = txtEventName.Text;
                return eventName;
            }
            set
            {
                eventName = value;
                txtEventName.Text = eventName;
            }
        }
        private string eventLocation = "";
        public string EventLocation
        {
            get
            {
                eventLocation = txtEventLocation.Text;
                return eventLocation;
            }
            set
            {
                eventLocation = value;
                txtEventLocation.Text = eventLocation;
            }
        }
        private DateTime eventDate = new DateTime();
        public DateTime EventDate
        {
            get
            {
                eventDate = dateEventDate.Value;
                return eventDate;
            }
            set
            {
                eventDate = value;
                // A DateTime left at its default of 1 January, year 1, is replaced by today. This
                // also keeps the value inside the date picker's allowed range.
                if (eventDate == new DateTime(1,1,1))
                {
                    eventDate = DateTime.Today;
                }
                dateEventDate.Value = eventDate;
            }
        }
        private int maxNumRittern = 5;
        public int MaxNumRittern
        {
            get
            {
                maxNumRittern = (int)numUDRittern.Value;
                return maxNumRittern;
            }
            set
            {
                maxNumRittern = value;
                // The control's range is 1 to 999, as set in the designer.
                numUDRittern.Value = maxNumRittern;
            }
        }
        
        
        public FrmPresets()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        private void FrmPresets_Load(object sender, EventArgs e)
        {
            // Replaces the designer's 1 to 7 range with the limits from settings. NumericUpDown
            // moves a current value that falls outside the new range to the nearest bound.
            numUDJudges.Minimum = Settings.Default.MinJudges;
            numUDJudges.Maximum = Settings.Default.MaxJudges;
        }
    }
}
