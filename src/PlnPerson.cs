/*
 * Holds one player's data and judges' scores, computes score totals by dropping outlying scores
 * according to the number of judges, and turns the result into a row for a WinForms ListView. Two
 * eight-slot score arrays are kept: the normal judgment and a rittern judgment. In the rittern
 * array, the slot at index countJudges carries an extra value that is added to the rittern total.
 * CreateListViewItem calls GetTotalJudgment for both arrays, and GetTotalJudgment uses
 * getValueIndex to flag which judge slots were dropped. SetRitternFromTotal works backwards,
 * filling the rittern array from a wanted total.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Preisplatteln
{
    public class PlnPerson
    {
        private string lastName = "";
        private string firstName = "";
        private int index;
        private string society = "";
        private int gender;
        /// <summary>
        /// One score per judge in slots 0 to countJudges-1; the display columns cover at most seven
        /// judges.
        /// </summary>
        public decimal[] Judgment = new decimal[8];
        private bool assigned;
        private bool ritternAllValues;
        /// <summary>
        /// Rittern scores per judge. The slot at index countJudges holds an extra value that
        /// GetTotalJudgment adds to the rittern total and CreateListViewItem shows in its own
        /// column, so countJudges must stay below 8.
        /// </summary>
        public decimal[] JudgmentRittern = new decimal[8];
        private int number;
        private int place;
        private int placeRittern;
        private bool hasToRitter;

        /// <summary>
        /// Result of GetTotalJudgment: the total, the highest and lowest judge score, and an
        /// eight-slot flag array that is true for each judge score that counted.
        /// </summary>
        public struct JudgmentTotal
        {
            public decimal Total;
            public decimal Maximum;
            public decimal Minimum;
            public bool[] ValueUsed;
        }

        /// <summary>
        /// Linear search that returns the first index whose value equals value, or -1 if none does.
        /// With duplicates only the first match is found, which is why callers clear valueUsed[1]
        /// when all scores are equal.
        /// </summary>
        private int getValueIndex(decimal[] values, decimal value)
        {
            for (int i = 0; i < values.Count(); i++)
            {
                if (values[i] == value)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// MemberwiseClone copies the scalar fields, then the copy gets its own score arrays, so
        /// changing the clone's judgments does not change this object.
        /// </summary>
        public PlnPerson Clone()
        {
            PlnPerson p = (PlnPerson)this.MemberwiseClone();
            p.Judgment = (decimal[])Judgment.Clone();
            p.JudgmentRittern = (decimal[])JudgmentRittern.Clone();

            return p;
        }

        public bool RitternAllValues
        {
            get { return ritternAllValues; }
            set { ritternAllValues = value; }
        }

        public bool HasToRitter
        {
            get { return hasToRitter; }
            set { hasToRitter = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        public int Gender
        {
            get { return gender; }
            set { gender = value; }
        }
        public string Society
        {
            get { return society; }
            set { society = value; }
        }
        public bool Assigned
        {
            get { return assigned; }
            set { assigned = value; }
        }
        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        public int Place
        {
            get { return place; }
            set { place = value; }
        }
        public int PlaceRittern
        {
            get { return placeRittern; }
            set { placeRittern = value; }
        }

        /// <summary>
        /// Removes all judgment
        /// </summary>
        public void ResetValues()
        {
            // Fresh zeroed arrays replace both score sets and Place is cleared; other fields such
            // as PlaceRittern and HasToRitter keep their values.
            Judgment = new decimal[8];
            JudgmentRittern = new decimal[8];
            Place = 0;
        }

        /// <summary>
        /// Creates a ListViewItem for this player wit his current judgment
        /// </summary>
        /// <returns></returns>
        public ListViewItem CreateListViewItem(int countJudges)
        {
            return CreateListViewItem(countJudges, false);
        }

        /// <summary>
        /// Creates a ListViewItem for this player wit his current judgment, show is rittern values
        /// </summary>
        /// <returns></returns>
        public ListViewItem CreateListViewItem(int countJudges, bool isRittern)
        {
            ListViewItem itemPerson = new ListViewItem(lastName + " " + firstName);
            itemPerson.Name = "Person_" + index.ToString();

            // Both totals are computed regardless of isRittern because the row always ends with
            // the normal total, the extra rittern value and the rittern total.
            JudgmentTotal calcPunkte = GetTotalJudgment(countJudges, false);
            JudgmentTotal calcPunkteRittern = GetTotalJudgment(countJudges, true);

            // Gender 0 and 1 pick the person icons; any other value shows the group icon.
            if (gender == 0) { itemPerson.ImageKey = "user_male"; }
            else if (gender == 1) { itemPerson.ImageKey = "user_female"; }
            else { itemPerson.ImageKey = "group"; }
            
            // Zero for number or place means not set and is shown as a dash.
            itemPerson.SubItems.Add(number == 0 ? "-" : number.ToString());
            itemPerson.SubItems.Add(place == 0 ? "-" : place.ToString());

            if (isRittern)
            {
                // In rittern view the icon is replaced with a knight when the rittern total is
                // zero or the player still has to ritter. Otherwise a medal is shown when place
                // equals placeRittern or is one or two below it; e.g. placeRittern 3 and place 4
                // gives silver. Other places keep the gender icon.
                if (calcPunkteRittern.Total == 0 || hasToRitter)
                {
                    itemPerson.ImageKey = "knight";
                }
                else if (place == placeRittern)
                {
                    itemPerson.ImageKey = "medal_gold";
                }
                else if (place == placeRittern + 1)
                {
                    itemPerson.ImageKey = "medal_silver";
                }
                else if (place == placeRittern + 2)
                {
                    itemPerson.ImageKey = "medal_bronze";
                }

                // There are always seven judge columns; slots at or beyond countJudges show a dash
                // so rows line up for any judge count.
                itemPerson.SubItems.Add(countJudges >= 1 ? JudgmentRittern[0].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 2 ? JudgmentRittern[1].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 3 ? JudgmentRittern[2].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 4 ? JudgmentRittern[3].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 5 ? JudgmentRittern[4].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 6 ? JudgmentRittern[5].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 7 ? JudgmentRittern[6].ToString() : "-");
            }
            else
            {
                itemPerson.SubItems.Add(countJudges >= 1 ? Judgment[0].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 2 ? Judgment[1].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 3 ? Judgment[2].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 4 ? Judgment[3].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 5 ? Judgment[4].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 6 ? Judgment[5].ToString() : "-");
                itemPerson.SubItems.Add(countJudges >= 7 ? Judgment[6].ToString() : "-");
            }

            itemPerson.SubItems.Add(calcPunkte.Total.ToString());
            // The extra rittern value sits right after the last judge slot.
            itemPerson.SubItems.Add(JudgmentRittern[countJudges].ToString());
            itemPerson.SubItems.Add(calcPunkteRittern.Total.ToString());

            return itemPerson;
        }

        /// <summary>
        /// Calulate the total with the countdown points
        /// </summary>
        /// <param name="countJudges"></param>
        /// <returns></returns>
        public JudgmentTotal GetTotalJudgment(int countJudges)
        {
            return GetTotalJudgment(countJudges, false);
        }
        /// <summary>
        /// Calulate the total with the countdown points, calculate for rittern values
        /// </summary>
        /// <param name="countJudges"></param>
        /// <returns></returns>
        public JudgmentTotal GetTotalJudgment(int countJudges, bool isRittern)
        {
            // Copies the first countJudges scores, then derives the total from the judge count.
            // With countJudges 0, Max throws InvalidOperationException on the empty array.
            decimal maximum = 0;
            decimal minimum = 0;
            decimal average = 0;
            decimal total = 0;

            decimal[] values = new decimal[countJudges];
            bool[] valueUsed = new bool[8];
            JudgmentTotal result = new JudgmentTotal();

            for (int i = 0; i < countJudges; i++)
            {
                values[i] = isRittern ? JudgmentRittern[i] : Judgment[i];
                valueUsed[i] = true;
            }

            maximum = values.Max();
            minimum = values.Min();

            // With RitternAllValues set, a rittern total simply sums every judge score and drops
            // nothing.
            if (ritternAllValues && isRittern)
            {
                total = values.Sum();
            }
            else
            {
                switch (countJudges)
                {
                    // For 4 to 7 judges the total is kept on the scale of four scores: 4 are
                    // summed, 5 drop one or use an average, 6 drop the highest and lowest, and 7
                    // drop both and take four fifths of the rest.
                    case 4:
                        total = values.Sum();
                        break;
                    case 5:
                        // The extreme farther from the mean is dropped. E.g. 3,7,7,8,8 has mean
                        // 6.6, a distance of 3.6 to the minimum against 1.4 to the maximum, so 3
                        // is removed and the total is 30.
                        average = values.Average();

                        if ((average - minimum) > (maximum - average))
                        {
                            total = values.Sum() - minimum;
                            valueUsed[getValueIndex(values, minimum)] = false;
                        }
                        else if ((average - minimum) < (maximum - average))
                        {
                            total = values.Sum() - maximum;
                            valueUsed[getValueIndex(values, maximum)] = false;
                        }
                        else
                        {
                            // Equal distances drop both extremes and add back the mean rounded to
                            // one decimal (banker's rounding for decimal); e.g. 5,6,7,8,9 gives
                            // 35-9-5+7 = 28.
                            total = values.Sum() - maximum - minimum + Math.Round(average, 1);
                            // getValueIndex finds the first occurrence, so if all scores are equal
                            // both calls mark slot 0. The following check then clears slot 1 as
                            // well, keeping two flags false.
                            valueUsed[getValueIndex(values, minimum)] = false;
                            valueUsed[getValueIndex(values, maximum)] = false;

                            // Case: maximum = minimum
                            if (minimum == maximum) { valueUsed[1] = false; }
                        }
                        break;
                    case 6:
                        total = values.Sum();
                        total -= maximum;
                        total -= minimum;
                        valueUsed[getValueIndex(values, minimum)] = false;
                        valueUsed[getValueIndex(values, maximum)] = false;

                        // Case: maximum = minimum
                        if (minimum == maximum) { valueUsed[1] = false; }
                        break;
                    case 7:
                        // Mean of the five middle scores. Subtracting it from their sum leaves
                        // four times the mean; e.g. a middle sum of 40 gives mean 8 and total 32.
                        average = (values.Sum() - maximum - minimum) / 5;
                        total = (values.Sum() - maximum - minimum) - average;
                        valueUsed[getValueIndex(values, minimum)] = false;
                        valueUsed[getValueIndex(values, maximum)] = false;

                        // Case: maximum = minimum
                        if (minimum == maximum) { valueUsed[1] = false; }
                        break;
                    default:
                        // Any other count, such as 1 to 3, yields the plain mean rather than a
                        // sum.
                        total = values.Average();
                        break;

                }
            }

            if (isRittern)
            {
                // The extra rittern slot is added after dropping, so it is never dropped and does
                // not affect Maximum or Minimum.
                total = total + JudgmentRittern[countJudges];
            }

            result.Maximum = maximum;
            result.Minimum = minimum;
            result.Total = total;
            result.ValueUsed = valueUsed;

            return result;
        }

        /// <summary>
        /// Spreads a wanted rittern total over the judge slots. GetTotalJudgment, with isRittern
        /// set and RitternAllValues off, then returns that total again plus the untouched extra
        /// slot at index countJudges.
        /// </summary>
        public void SetRitternFromTotal(decimal total, int countJudges)
        {
            if (countJudges == 5)
            {
                // For a positive total, a zero in slot 0 is farther from the mean than total/4 is,
                // so the five-judge rule drops it and sums the four quarters. E.g. total 32 gives
                // 0,8,8,8,8 with mean 6.4, and a total of 32.
                JudgmentRittern[0] = 0;

                for (int i = 1; i < 5; i++)
                {
                    JudgmentRittern[i] = total / 4;
                }
            }
            else if (countJudges == 6)
            {
                JudgmentRittern[0] = 0;
                // Zero and 99 become the minimum and maximum dropped by the six-judge rule while
                // total/4 is at most 99, leaving the four quarters.
                JudgmentRittern[5] = 99;

                for (int i = 1; i < 5; i++)
                {
                    JudgmentRittern[i] = total / 4;
                }
            }
            else if (countJudges == 7)
            {
                // Seven equal quarters: dropping two leaves five, and their sum minus their mean
                // is four quarters, which equals total.
                for (int i = 0; i < 7; i++)
                {
                    JudgmentRittern[i] = total / 4;
                }
            }
            else
            {
                // Other counts split total evenly. For four judges the sum gives total back, while
                // the averaging default gives total divided by the count.
                for (int i = 0; i < countJudges; i++)
                {
                    JudgmentRittern[i] = total / countJudges;
                }
            }
        }
    }
}
