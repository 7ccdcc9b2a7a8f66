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
            // Each total is worked out once and looked up while the persons are compared.
            Dictionary<PlnPerson, decimal> totals = Persons.Values.ToDictionary(x => x, x => x.GetTotalJudgment(countJudges).Total);
            Dictionary<PlnPerson, decimal> totalsRittern = Persons.Values.ToDictionary(x => x, x => x.GetTotalJudgment(countJudges, true).Total);

            foreach (PlnPerson person in Persons.Values)
            {
                // Without a score there is no place and no tie.
                person.Place = totals[person] == 0 ? 0 : 1 + totals.Values.Count(x => x > totals[person]);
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

                decimal totalRittern = totalsRittern[person];
                IEnumerable<PlnPerson> others = Persons.Values.Where(x => x != person && totals[x] == totals[person]);
                person.Place = person.PlaceRittern + others.Count(x => totalsRittern[x] > totalRittern);
                person.HasToRitter = totalRittern == 0 || others.Any(x => totalsRittern[x] == totalRittern);
            }
        }

        /// <summary>
        /// Liefert die Teilnehmer, deren Gesamtwertung (nicht 0) mit der eines anderen Teilnehmers
        /// gleich ist.
        /// </summary>
        public SortedList<int, PlnPerson> GetRitternPersons(int countJudges)
        {
            SortedList<int, PlnPerson> persons = new SortedList<int, PlnPerson>();
            Dictionary<int, decimal> totals = Persons.ToDictionary(x => x.Key, x => x.Value.GetTotalJudgment(countJudges).Total);

            foreach (KeyValuePair<int, PlnPerson> entry in Persons)
            {
                decimal total = totals[entry.Key];
                if (total != 0 && totals.Any(x => x.Key != entry.Key && x.Value == total))
                {
                    persons.Add(entry.Key, entry.Value);
                }
            }

            return persons;
        }
    }
}
