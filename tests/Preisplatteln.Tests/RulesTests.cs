/*
 * Checks the scoring and event rules directly on PlnPerson, PlnGroup, PlnEvent and
 * ListViewColumnSorter, without showing a window. Person and Group build the test data used here
 * and by FormsTests and PrintingTests: a person with judge values copied into Judgment, and a
 * group holding its persons under their indexes. PlnRecord writes records in the old binary format
 * for the import test. The assembly attribute runs all test classes one after another, because
 * they share the static settings and show windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Preisplatteln;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Preisplatteln.Tests
{
    /// <summary>
    /// The rules the jobs rest on: drop rules, places and ties, sorting, the event and its files.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Copies the values into the front of Judgment and leaves the later slots as they were.
        /// More values than Judgment holds makes CopyTo throw.
        /// </summary>
        internal static PlnPerson Person(int index, params decimal[] values)
        {
            PlnPerson person = new PlnPerson();
            person.Index = index;
            person.LastName = "Person" + index;
            values.CopyTo(person.Judgment, 0);
            return person;
        }

        /// <summary>
        /// Persons are added under their own Index, so two persons with the same index make Add
        /// throw.
        /// </summary>
        internal static PlnGroup Group(int index, string name, params PlnPerson[] persons)
        {
            PlnGroup group = new PlnGroup();
            group.Index = index;
            group.Name = name;
            foreach (PlnPerson person in persons)
            {
                group.Persons.Add(person.Index, person);
            }
            return group;
        }

        /// <summary>
        /// Five judges: the extreme farther from the average drops, and if both are equally far
        /// both drop and the average is counted once in their place. For 5, 8, 8, 8, 9 the average
        /// is 7.6; the 5 lies 2.6 off and the 9 only 1.4, so the 5 drops: 8 + 8 + 8 + 9 = 33. Four
        /// judges sum all the values.
        /// </summary>
        [Theory]
        [InlineData(4, new double[] { 7, 8, 9, 10 }, 34)]
        [InlineData(5, new double[] { 6, 7, 8, 9, 10 }, 32)]   // both extremes equally far: average replaces them
        [InlineData(5, new double[] { 5, 8, 8, 8, 9 }, 33)]    // minimum farther from the average
        [InlineData(5, new double[] { 7, 7, 7, 8, 10 }, 29)]   // maximum farther from the average
        [InlineData(6, new double[] { 5, 6, 7, 8, 9, 10 }, 30)]
        [InlineData(7, new double[] { 5, 6, 7, 8, 9, 10, 11 }, 32)]
        public void DropRulesGiveTheTotal(int countJudges, double[] values, double total)
        {
            PlnPerson person = Person(0, values.Select(x => (decimal)x).ToArray());
            Assert.Equal((decimal)total, person.GetTotalJudgment(countJudges).Total);
        }

        [Fact]
        public void DroppedValuesAreMarked()
        {
            // With 5, 8, 8, 8, 9 only the first value, the minimum, drops.
            bool[] used = Person(0, 5, 8, 8, 8, 9).GetTotalJudgment(5).ValueUsed;
            Assert.Equal(new[] { false, true, true, true, true }, used.Take(5));

            // With six judges and 10, 5, 6, 7, 8, 9, both the 10 and the 5 drop, leaving 6 + 7 + 8
            // + 9 = 30.
            used = Person(0, 10, 5, 6, 7, 8, 9).GetTotalJudgment(6).ValueUsed;
            Assert.Equal(new[] { false, false, true, true, true, true }, used.Take(6));
        }

        [Fact]
        public void RitternTotalAddsTheExtraValueAndCanUseAllValues()
        {
            PlnPerson person = Person(0);
            // The sixth value adds on top: the five values give 32 by the drop rule, and 32 + 2 =
            // 34. With RitternAllValues nothing drops, and all six add up to 42.
            new decimal[] { 6, 7, 8, 9, 10, 2 }.CopyTo(person.JudgmentRittern, 0);
            Assert.Equal(34, person.GetTotalJudgment(5, true).Total);
            person.RitternAllValues = true;
            Assert.Equal(42, person.GetTotalJudgment(5, true).Total);
        }

        [Theory]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        public void RitternFromTotalGivesThatTotalBack(int countJudges)
        {
            PlnPerson person = Person(0);
            // For each judge count, SetRitternFromTotal chooses values whose Rittern total comes
            // back as exactly 31.5.
            person.SetRitternFromTotal(31.5m, countJudges);
            Assert.Equal(31.5m, person.GetTotalJudgment(countJudges, true).Total);
        }

        [Fact]
        public void PlacesShareTiesAndRitternDecides()
        {
            // With four judges each single value is the total: 30, 28, 28 and 25, plus one person
            // without values, who gets place 0.
            PlnPerson a = Person(0, 30), b = Person(1, 28), c = Person(2, 28), d = Person(3, 25), none = Person(4);
            PlnGroup group = Group(0, "G", a, b, c, d, none);

            // The tied pair share place 2, the next person gets 4, and both tied persons get
            // PlaceRittern 2 and have to ritter, with 5 as the second argument.
            group.UpdatePlaces(4, 5);
            Assert.Equal(new[] { 1, 2, 2, 4, 0 }, new[] { a.Place, b.Place, c.Place, d.Place, none.Place });
            Assert.Equal(new[] { 0, 2, 2, 0, 0 }, new[] { a.PlaceRittern, b.PlaceRittern, c.PlaceRittern, d.PlaceRittern, none.PlaceRittern });
            Assert.True(b.HasToRitter && c.HasToRitter);
            Assert.Equal(new[] { 1, 2 }, group.GetRitternPersons(4).Keys);

            // Rittern values of 12 against 10 split the tie: c keeps place 2, b drops to 3, and
            // neither has to ritter any more.
            b.JudgmentRittern[0] = 10;
            c.JudgmentRittern[0] = 12;
            group.UpdatePlaces(4, 5);
            Assert.Equal(new[] { 3, 2 }, new[] { b.Place, c.Place });
            Assert.False(b.HasToRitter || c.HasToRitter);

            // Still level after the tie-break: both keep the better place and have to ritter again.
            b.JudgmentRittern[0] = 12;
            group.UpdatePlaces(4, 5);
            Assert.Equal(new[] { 2, 2 }, new[] { b.Place, c.Place });
            Assert.True(b.HasToRitter && c.HasToRitter);
        }

        [Fact]
        public void TiesBelowTheRitternPlacesAreNotBroken()
        {
            PlnPerson a = Person(0, 30), b = Person(1, 28), c = Person(2, 28), none1 = Person(3), none2 = Person(4);
            c.JudgmentRittern[0] = 5;
            PlnGroup group = Group(0, "G", a, b, c, none1, none2);

            // With 1 as the second argument, the tie on place 2 is not broken. The Rittern value
            // of c is ignored, both keep place 2 and nobody has to ritter, though PlaceRittern
            // still shows 2.
            group.UpdatePlaces(4, 1);
            Assert.Equal(new[] { 2, 2 }, new[] { b.Place, c.Place });
            Assert.Equal(2, b.PlaceRittern);
            Assert.False(b.HasToRitter || c.HasToRitter);
            // Persons without a score tie with nobody.
            Assert.Equal(new[] { 1, 2 }, group.GetRitternPersons(4).Keys);
        }

        [Fact]
        public void ColumnSorterComparesNumbersAsNumbersAndReverses()
        {
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            sorter.SortColumn = 1;
            sorter.Order = SortOrder.Ascending;
            ListViewItem nine = new ListViewItem(new[] { "x", "9" }), ten = new ListViewItem(new[] { "y", "10" }), dash = new ListViewItem(new[] { "z", "-" });

            // As numbers, 9 sorts before 10, which as text it would not. The dash sorts before any
            // number.
            Assert.True(sorter.Compare(nine, ten) < 0);
            Assert.True(sorter.Compare(dash, nine) < 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(nine, ten) > 0);
            // Column 0 compares the texts x and y, and Descending still reverses the result.
            sorter.SortColumn = 0;
            Assert.True(sorter.Compare(nine, ten) > 0);
        }

        [Fact]
        public void EventClampsJudgesMovesGroupsAndClears()
        {
            PlnEvent ev = new PlnEvent();
            // CountJudges is held within 4 to 7: 9 becomes 7 and 2 becomes 4.
            ev.CountJudges = 9;
            Assert.Equal(7, ev.CountJudges);
            ev.CountJudges = 2;
            Assert.Equal(4, ev.CountJudges);

            ev.Gruppen.Add(0, Group(0, "A"));
            ev.Gruppen.Add(1, Group(1, "B"));
            // Moving between two taken keys swaps the groups and rewrites each group's Index to
            // its new key.
            ev.MoveGroup(1, 0);
            Assert.Equal(new[] { "B", "A" }, ev.Gruppen.Values.Select(g => g.Name));
            Assert.Equal(new[] { 0, 1 }, ev.Gruppen.Values.Select(g => g.Index));
            // Moving to the free key 5 puts the group there and sets its Index to 5.
            ev.MoveGroup(1, 5);
            Assert.Equal(new[] { 0, 5 }, ev.Gruppen.Keys);
            Assert.Equal(5, ev.Gruppen[5].Index);

            ev.Name = "Fest";
            // Clear empties the groups, blanks the name and restarts group indexes at 0.
            ev.Clear();
            Assert.Empty(ev.Gruppen);
            Assert.Equal("", ev.Name);
            Assert.Equal(0, ev.NextGroupIndex);
        }

        [Fact]
        public void SaveAndOpenKeepTheEvent()
        {
            string file = Path.Combine(Path.GetTempPath(), "pln-" + Guid.NewGuid() + ".plnx");
            PlnEvent ev = new PlnEvent();
            ev.Name = "Gaufest";
            ev.Location = "Miesbach";
            ev.CountJudges = 5;
            ev.MaxNumberRittern = 3;
            PlnPerson anna = Person(0, 8.5m, 9, 7, 8, 6);
            anna.FirstName = "Anna";
            anna.Gender = 1;
            anna.Number = 4;
            anna.Society = "TSV";
            // A value in the sixth Rittern slot is set as well, so the round trip covers that slot
            // too.
            anna.JudgmentRittern[5] = 1.5m;
            ev.Gruppen.Add(0, Group(0, "Damen", anna));
            ev.Gruppen.Add(1, Group(1, "Leer"));
            // The file already exists, so Save must overwrite it and leave no .old copy behind.
            File.WriteAllText(file, "alt");

            Assert.True(ev.Save(file));
            Assert.False(File.Exists(file + ".old"));
            PlnEvent opened = new PlnEvent();
            Assert.True(opened.Open(file));
            File.Delete(file);

            Assert.Equal(new object[] { "Gaufest", "Miesbach", 5, 3 }, new object[] { opened.Name, opened.Location, opened.CountJudges, opened.MaxNumberRittern });
            Assert.Equal(new[] { "Damen", "Leer" }, opened.Gruppen.Values.Select(g => g.Name));
            PlnPerson read = opened.Gruppen[0].Persons.Values.Single();
            Assert.Equal(new object[] { "Person0", "Anna", 1, 4, "TSV" }, new object[] { read.LastName, read.FirstName, read.Gender, read.Number, read.Society });
            Assert.Equal(anna.Judgment, read.Judgment);
            Assert.Equal(1.5m, read.JudgmentRittern[5]);
        }

        /// <summary>
        /// One group record of an old .pln file of the third version (seven judges).
        /// </summary>
        internal static byte[] PlnRecord(string group, string name, byte number, params long[] values)
        {
            // Fixed-width fields: the texts are padded with spaces to 50, 40 and 30 bytes in the
            // system's default code page, around a gender byte of 1 and the start number byte.
            // Seven 64-bit judge values follow, zero past those given, then zeroed fields and a
            // zeroed block that fill out the record.
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Encoding.Default.GetBytes(group.PadRight(50)));
            writer.Write((byte)1);
            writer.Write(number);
            writer.Write(Encoding.Default.GetBytes(name.PadRight(40)));
            writer.Write(Encoding.Default.GetBytes("TSV".PadRight(30)));
            for (int j = 0; j < 7; j++)
            {
                writer.Write(j < values.Length ? values[j] : 0L);
            }
            writer.Write(0L);
            writer.Write(0L);
            writer.Write((short)0);
            writer.Write(new byte[200 * 145]);
            return stream.ToArray();
        }

        [Fact]
        public void ImportReadsAnOldPlnFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "alt-" + Guid.NewGuid() + ".pln");
            // Judge values are stored scaled, so 85000 in the second slot reads back as 8.5.
            File.WriteAllBytes(file, PlnRecord("Jugend", "Huber Anna Maria", 3, 80000, 85000, 0, 0, 90000).Concat(PlnRecord("Herren", "Maier Sepp", 1)).ToArray());
            PlnEvent ev = new PlnEvent();

            Assert.True(ev.Import(file));
            File.Delete(file);

            // Each record names its group, and the groups come out in file order.
            Assert.Equal(new[] { "Jugend", "Herren" }, ev.Gruppen.Values.Select(g => g.Name));
            PlnPerson person = ev.Gruppen.Values[0].Persons.Values.Single();
            // The name field splits at the first space: the first word becomes the last name and
            // the rest the first name.
            Assert.Equal(new object[] { "Huber", "Anna Maria", 1, 3, "TSV" }, new object[] { person.LastName, person.FirstName, person.Gender, person.Number, person.Society });
            Assert.Equal(8.5m, person.Judgment[1]);
            Assert.Equal(5, ev.CountJudges);
            // A path with the .txt extension makes Import return false.
            Assert.False(ev.Import(Path.ChangeExtension(file, ".txt")));
        }
    }
}
