using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Eine Gruppe von Teilnehmern. Index ist der Schlüssel der Gruppe in PlnEvent.Gruppen, die
    /// Teilnehmer sind nach ihrem Index abgelegt.
    /// </summary>
    public class PlnGroup
    {
        private string name = "";
        private int index;

        public SortedList<int, PlnPerson> Persons = new SortedList<int, PlnPerson>();

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Erzeugt den Knoten der Gruppe mit dem Unterknoten für das Rittern
        /// </summary>
        public TreeNode CreateTreeNode()
        {
            TreeNode node = new TreeNode(name);
            node.Name = "Group_" + index.ToString();

            node.Nodes.Add("Rittern_" + index.ToString(), "Rittern", "knight", "knight");

            return node;
        }

        /// <summary>
        /// Vergibt die Plätze nach der Gesamtwertung. Gleichstände bis zum Platz maxNumberRittern
        /// werden über die Ritterwertung aufgelöst.
        /// </summary>
        public void UpdatePlaces(int countJudges, int maxNumberRittern)
        {
            foreach (PlnPerson person in Persons.Values)
            {
                decimal total = person.GetTotalJudgment(countJudges).Total;
                // Without a score there is no place and no tie.
                person.Place = total == 0 ? 0 : 1 + Persons.Values.Count(x => x.GetTotalJudgment(countJudges).Total > total);
                person.PlaceRittern = 0;
                person.HasToRitter = false;
            }

            foreach (PlnPerson person in GetRitternPersons(countJudges).Values)
            {
                person.PlaceRittern = person.Place;
                if (person.PlaceRittern > maxNumberRittern)
                {
                    continue;
                }

                decimal totalRittern = person.GetTotalJudgment(countJudges, true).Total;
                IEnumerable<PlnPerson> others = Persons.Values.Where(x => x != person && x.GetTotalJudgment(countJudges).Total == person.GetTotalJudgment(countJudges).Total);
                person.Place = person.PlaceRittern + others.Count(x => x.GetTotalJudgment(countJudges, true).Total > totalRittern);
                person.HasToRitter = totalRittern == 0 || others.Any(x => x.GetTotalJudgment(countJudges, true).Total == totalRittern);
            }
        }

        /// <summary>
        /// Liefert die Teilnehmer, deren Gesamtwertung (nicht 0) mit der eines anderen Teilnehmers
        /// gleich ist.
        /// </summary>
        public SortedList<int, PlnPerson> GetRitternPersons(int countJudges)
        {
            SortedList<int, PlnPerson> persons = new SortedList<int, PlnPerson>();

            foreach (KeyValuePair<int, PlnPerson> entry in Persons)
            {
                decimal total = entry.Value.GetTotalJudgment(countJudges).Total;
                if (total != 0 && Persons.Values.Any(x => x != entry.Value && x.GetTotalJudgment(countJudges).Total == total))
                {
                    persons.Add(entry.Key, entry.Value);
                }
            }

            return persons;
        }
    }
}
