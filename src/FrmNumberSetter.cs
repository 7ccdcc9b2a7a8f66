/*
 * Lets the user assign start numbers to the persons of the group in Gruppe, which must be set
 * before the form loads. Each person gets a list row named "Person_" plus its Index, and
 * getSelectedIndex parses that name back, so Index must equal the person's key in Gruppe.Persons.
 * Number 0 means unset and valid numbers run from 1 to the person count. Changing the spinner
 * writes the number straight into the person objects, applies the chosen conflict mode, and
 * regroups every row as unset, conflict or set. The form will not close while two persons share a
 * nonzero number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Der Dialog zum Setzen der Startnummern.
    /// </summary>
    public partial class FrmNumberSetter : Form
    {
        /// <summary>
        /// Group whose persons are edited in place; the form reads and writes their Number
        /// directly.
        /// </summary>
        public PlnGroup Gruppe;

        public FrmNumberSetter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one row per person and sets the spinner's upper limit to the person count, so the
        /// spinner allows 0 to Count.
        /// </summary>
        private void FrmNumberSetter_Load(object sender, EventArgs e)
        {
            listViewPersons.Items.Clear();
            numNumber.Maximum = Gruppe.Persons.Count;

            foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
            {
                ListViewItem item = new ListViewItem(person.Value.LastName + " " + person.Value.FirstName);
                // The row key embeds the person's Index; getSelectedIndex and updateListView both
                // rely on this exact prefix.
                item.Name = "Person_" + person.Value.Index.ToString();

                if (person.Value.Number == 0)
                {
                    item.SubItems.Add("-");
                    item.Group    = listViewPersons.Groups["lvgUnset"];
                    item.ImageKey = "flag_yellow";
                }
                else
                {
                    item.SubItems.Add(person.Value.Number.ToString());

                    // A number is red only if another person holds the same nonzero number, so
                    // both holders end up in the conflict group.
                    if (checkDoubleNumber(person.Value.Index))
                    {
                        item.Group    = listViewPersons.Groups["lvgConflict"];
                        item.ImageKey = "flag_red";
                    }
                    else
                    {
                        item.Group    = listViewPersons.Groups["lvgSet"];
                        item.ImageKey = "flag_green";
                    }
                }

                listViewPersons.Items.Add(item);
            }
        }

        /// <summary>
        /// Syncs the spinner and name label with the selected row; with no selection the spinner is
        /// disabled and reset to 0.
        /// </summary>
        private void listViewPersons_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = getSelectedIndex();

            if (index >= 0)
            {
                numNumber.Enabled    = true;
                btnNextNumber.Enabled = true;

                // A stored number above Maximum would make the NumericUpDown reject the
                // assignment, so it is clamped in the model first, e.g. 12 in a group of 10
                // becomes 10.
                if (Gruppe.Persons[index].Number > numNumber.Maximum)
                {
                    Gruppe.Persons[index].Number = (int)numNumber.Maximum;
                }

                // If this changes the spinner's value it raises numNumber_ValueChanged with old
                // and new number equal, which shifts or swaps nothing.
                numNumber.Value = Gruppe.Persons[index].Number;

                lblName.Text = Gruppe.Persons[index].FirstName + " " + Gruppe.Persons[index].LastName;
            }
            else
            {
                numNumber.Enabled    = false;
                btnNextNumber.Enabled = false;

                // The ValueChanged event raised here finds no selection and returns without
                // touching any person.
                numNumber.Value = 0;

                lblName.Text = "Bitte wählen Sie einen Teilnehmer.";
            }
        }

        /// <summary>
        /// Liefert den Index des aktuell ausgewählten Eintrags in
        /// der Liste der Teilnehmer.
        /// </summary>
        /// <returns>Index des Eintrags in der Liste persons. Verweist
        /// der Index auf keinen existierenden Eintrag wird -1
        /// zurueckgegeben.</returns>
        private int getSelectedIndex()
        {
            if (listViewPersons.SelectedItems.Count == 0)
            {
                return -1;
            }

            // Turns "Person_7" into 7; a row name without that prefix would make int.Parse throw.
            return int.Parse(listViewPersons.SelectedItems[0].Name.Replace("Person_", ""));
        }

        /// <summary>
        /// Prueft, ob die Startnummer des gewaehlten Eintrags auch von
        /// einem anderen Teilnehmer vergeben wurde.
        /// </summary>
        /// <param name="index">Index des Eintrags.</param>
        /// <returns>true wenn die Startnummer an mehrere Teilnehmer
        /// vergeben. Sonst false.</returns>
        private bool checkDoubleNumber(int index)
        {
            // Kontrolle kann fuer "ungesetzte" Startnummern (Nummer 0)
            // uebersprungen werden, da hier kein Konflikt enstehen kann.
            if (Gruppe.Persons[index].Number == 0)
            {
                return false;
            }

            // Linear scan over all persons, so callers that test every person do quadratic work.
            foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
            {
                if (person.Value.Number == Gruppe.Persons[index].Number &&
                    person.Value.Index != index)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the spinner value to the selected person; the move and swap modes only act when
        /// both the old and the new number are nonzero.
        /// </summary>
        private void numNumber_ValueChanged(object sender, EventArgs e)
        {
            int index = getSelectedIndex();

            if (index >= 0)
            {
                // Alte und neue Nummer ermitteln
                int oldNumber = Gruppe.Persons[index].Number,
                    newNumber = (int)numNumber.Value;

                // Verschieben
                if (radioConflictMove.Checked && oldNumber != 0 && newNumber != 0)
                {
                    // Moving closes the gap left behind. Example old 5, new 2: others holding 2,
                    // 3, 4 become 3, 4, 5. Old 2, new 5: others holding 3, 4, 5 become 2, 3, 4.
                    foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
                    {
                        if (person.Value.Index != index)
                        {
                            // Vergroeßern
                            if (newNumber < oldNumber &&
                                person.Value.Number >= newNumber && person.Value.Number < oldNumber)
                            {
                                person.Value.Number += 1;
                            }
                            // Verkleinern
                            else if (oldNumber < newNumber &&
                                     person.Value.Number <= newNumber && person.Value.Number > oldNumber)
                            {
                                person.Value.Number -= 1;
                            }
                        }
                    }
                }
                // Tauschen
                else if (radioConflictSwitch.Checked && oldNumber != 0 && newNumber != 0)
                {
                    // Swapping hands the selected person's old number to whoever held the new one,
                    // e.g. old 3, new 7: the holder of 7 gets 3.
                    foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
                    {
                        if (person.Value.Index != index && person.Value.Number == newNumber)
                        {
                            person.Value.Number = oldNumber;
                        }
                    }
                }

                // Set last so the loops above still compare against the other persons' values
                // before this change.
                Gruppe.Persons[index].Number = newNumber;

                // Every row is refreshed, not just this one, because a shift, a swap or a cleared
                // duplicate can change other persons' groups.
                updateListView();
            }
        }

        /// <summary>
        /// Aktualisiert die Gruppen unf Icons aller Eintraege in
        /// der listView.
        /// </summary>
        private void updateListView()
        {
            // Looks each row up by its "Person_" key and updates group, icon and number column
            // together.
            foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
            {
                if (person.Value.Number == 0)
                {
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].Group = listViewPersons.Groups["lvgUnset"];
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].ImageKey = "flag_yellow";
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].SubItems[1].Text = "-";
                }
                else if (checkDoubleNumber(person.Value.Index))
                {
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].Group = listViewPersons.Groups["lvgConflict"];
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].ImageKey = "flag_red";
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].SubItems[1].Text = person.Value.Number.ToString();
                }
                else
                {
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].Group = listViewPersons.Groups["lvgSet"];
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].ImageKey = "flag_green";
                    listViewPersons.Items["Person_" + person.Value.Index.ToString()].SubItems[1].Text = person.Value.Number.ToString();
                }
            }

            // Reapplies the ascending sort after the row contents have changed.
            listViewPersons.Sort();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Finds the lowest number not held by any person and puts it into the spinner, which then
        /// runs numNumber_ValueChanged under the current conflict mode.
        /// </summary>
        private void btnNextNumber_Click(object sender, EventArgs e)
        {
            // Erste freie Startnummer ermitteln
            int nextNumber = 1;

            // One pass can miss numbers that appear earlier in enumeration order, so the scan
            // repeats up to Count times. Example holders 2 then 1: pass one reaches 2, pass two
            // reaches 3.
            for (int i = 0; i < Gruppe.Persons.Count; i++)
            {
                foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
                {
                    if (person.Value.Number == nextNumber)
                    {
                        nextNumber += 1;
                    }
                }

                // Past Count every number is taken, so further passes cannot change the result.
                if (nextNumber > Gruppe.Persons.Count)
                {
                    break;
                }
            }

            // A result above Maximum means 1 to Count are all in use.
            if (nextNumber <= numNumber.Maximum)
            {
                numNumber.Value = nextNumber;
            }
            else
            {
                MessageBox.Show("Es wurden bereits alle Startnummer vergeben.", "Freie Startnummer",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Blocks closing by any route while a duplicate nonzero number exists; unset numbers never
        /// block.
        /// </summary>
        private void FrmNumberSetter_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool doubleNumbers = false;

            foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
            {
                if (checkDoubleNumber(person.Value.Index))
                {
                    doubleNumbers = true;
                    break;
                }
            }

            if (doubleNumbers)
            {
                e.Cancel = true;

                MessageBox.Show("Es wurden doppelte Startnummern vergeben. Bitte vergeben Sie jede Startnummer nur einmal.",
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Asks twice, once to clear all numbers and once whether ResetValues should also run on
        /// every person.
        /// </summary>
        private void btnResetAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie wirklich alle Startnummern zurücksetzen?", "Startnummern zurücksetzen",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                bool resetResults = MessageBox.Show("Sollen die Wertungen auch zurückgesetzt werden?", "Wertungen zurücksetzen",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

                foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
                {
                    person.Value.Number = 0;

                    if (resetResults)
                    {
                        person.Value.ResetValues();
                    }
                }

                // Resyncs the spinner with the cleared model before the rows are refreshed.
                listViewPersons_SelectedIndexChanged(sender, e);

                updateListView();
            }
        }

        /// <summary>
        /// Gives every person a distinct random number from 1 to Count, overwriting existing ones.
        /// </summary>
        private void btnRandom_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Wollen Sie wirklich alle Startnummern willkürlich vergeben? Bereits vergebene Startnummern werden überschrieben.", "Startnummern würfeln",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> usedNumbers = new List<int>();
                int       currentNumber = 0;
                // The generator's seed is drawn from a second generator in the range 0 to 999.
                Random    random = new Random(new Random().Next(1000));

                foreach (KeyValuePair<int, PlnPerson> person in Gruppe.Persons)
                {
                    // Next(Count + 1) yields 0 to Count; 0 and used numbers are drawn again, and
                    // the starting value 0 forces at least one draw per person.
                    while (usedNumbers.Contains(currentNumber) || currentNumber <= 0)
                    {
                        currentNumber = random.Next(Gruppe.Persons.Count + 1);
                    }

                    person.Value.Number = currentNumber;
                    usedNumbers.Add(currentNumber);
                }

                // Refreshes the spinner first so it shows the selected person's new number, then
                // updates all rows.
                listViewPersons_SelectedIndexChanged(sender, e);

                updateListView();
            }
        }
    }
}
