/*
 * Prints each list type onto a bitmap through ListPrinting's private PrintPage handlers. The
 * output is checked by counting lines of ink or by following page numbers across pages.
 * newPrinting fills a ListPrinting with groups whose places are worked out first. printPage calls
 * the handler for the chosen list type once per page, as a print run does. The handler's fields
 * seiteNummer and currentPersonIndex carry the page number and the position among the persons from
 * one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Preisplatteln;
using Xunit;

namespace Preisplatteln.Tests
{
    /// <summary>
    /// The printed lists through ListPrinting's own page code, drawn on a bitmap page.
    /// </summary>
    public class PrintingTests
    {
        /// <summary>
        /// Prints the list's first page and counts its lines of ink from top to bottom.
        /// </summary>
        private static int printedRows(ListPrinting.PrintingListType listType, params PlnGroup[] groups)
        {
            ListPrinting printing = newPrinting(listType, groups);
            // The bitmap is 1169 pixels square, the same size printPage passes as the page bounds.
            using (Bitmap page = new Bitmap(1169, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // The whole list must fit on one page, or the row count would miss rows.
                Assert.False(printPage(printing, listType, g));

                int rows = 0;
                bool inked = false;
                // A row of ink is a run of pixel lines that each hold at least one dark pixel.
                // Only the step from a blank line to an inked one counts, so a text line of any
                // height counts once, and two lines that touch count as one.
                for (int y = 0; y < page.Height; y++)
                {
                    bool ink = false;
                    for (int x = 0; x < page.Width && !ink; x++)
                    {
                        ink = page.GetPixel(x, y).GetBrightness() < 0.5f;
                    }
                    if (ink && !inked)
                    {
                        rows++;
                    }
                    inked = ink;
                }
                return rows;
            }
        }

        private static ListPrinting newPrinting(ListPrinting.PrintingListType listType, params PlnGroup[] groups)
        {
            ListPrinting printing = new ListPrinting();
            printing.Title = "Gaufest";
            printing.CountJudges = 4;
            foreach (PlnGroup group in groups)
            {
                // Places and ties are worked out with 4 judges and the same second argument
                // RulesTests uses, so the winner and Rittern lists have places to show.
                group.UpdatePlaces(4, 5);
                printing.Gruppen.Add(group.Index, group);
            }
            // Sets the private listType by reflection.
            FormsTests.Field(printing, "listType", listType);
            return printing;
        }

        /// <summary>
        /// Prints the next page on g and tells whether another one follows.
        /// </summary>
        private static bool printPage(ListPrinting printing, ListPrinting.PrintingListType listType, Graphics g)
        {
            // Margins of 39 pixels leave a 1091-pixel area inside the 1169-pixel page. The sender
            // is null and no page settings are passed.
            PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(39, 39, 1091, 1091), new Rectangle(0, 0, 1169, 1169), null);
            FormsTests.Call(printing, "printDoc_PrintPage_" + listType, null, e);
            return e.HasMorePages;
        }

        /// <summary>
        /// Prints all pages of the list for one group of tied persons and gives the number each
        /// page carries, and how many persons the first page holds.
        /// </summary>
        private static int[] printedPages(ListPrinting.PrintingListType listType, int count, out int firstPagePersons)
        {
            // Every person scores 30, so all of them tie, and even the Rittern list holds
            // everyone.
            ListPrinting printing = newPrinting(listType, RulesTests.Group(0, "Herren", Enumerable.Range(0, count).Select(i => RulesTests.Person(i, 30)).ToArray()));
            List<int> pages = new List<int>();
            firstPagePersons = count;
            using (Bitmap page = new Bitmap(1169, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                bool more;
                do
                {
                    // The page number is read before each page prints, so the list records the
                    // number each page carried.
                    pages.Add(FormsTests.Field<int>(printing, "seiteNummer"));
                    more = printPage(printing, listType, g);
                    if (more && pages.Count == 1)
                    {
                        // After page one, currentPersonIndex marks where printing stopped and is
                        // taken as the number of persons page one held.
                        firstPagePersons = FormsTests.Field<int>(printing, "currentPersonIndex");
                    }
                }
                while (more && pages.Count < 20);
            }
            return pages.ToArray();
        }

        private static PlnGroup[] event3(bool withPersons)
        {
            // The first group scores 30, 28 and 28, and the second has one person at 25, so only
            // the two 28s tie.
            return new[] {
                RulesTests.Group(0, "Herren", withPersons ? new[] { RulesTests.Person(0, 30), RulesTests.Person(1, 28), RulesTests.Person(2, 28) } : new PlnPerson[0]),
                RulesTests.Group(1, "Damen", withPersons ? new[] { RulesTests.Person(3, 25) } : new PlnPerson[0]) };
        }

        [Theory]
        [InlineData("Startlist")]
        [InlineData("Winnerlist")]
        public void ListPrintsEveryGroupAndPerson(string list)
        {
            ListPrinting.PrintingListType listType = (ListPrinting.PrintingListType)Enum.Parse(typeof(ListPrinting.PrintingListType), list);
            // Two empty groups print more rows than one, which shows the group headings. Filling
            // the groups then adds exactly one row per person, four in all.
            int oneEmptyGroup = printedRows(listType, event3(false)[0]);
            int emptyGroups = printedRows(listType, event3(false));
            Assert.True(emptyGroups > oneEmptyGroup);
            Assert.Equal(emptyGroups + 4, printedRows(listType, event3(true)));
        }

        [Fact]
        public void RitterlistPrintsTheTiedPersons()
        {
            // Only the two tied persons are added to the Rittern list, which gives two more rows.
            Assert.Equal(printedRows(ListPrinting.PrintingListType.Ritterlist, event3(false)) + 2, printedRows(ListPrinting.PrintingListType.Ritterlist, event3(true)));
        }

        [Theory]
        [InlineData("Startlist")]
        [InlineData("Winnerlist")]
        [InlineData("Judgelist")]
        [InlineData("Valuelist")]
        [InlineData("Ritterlist")]
        public void ListPagesCountOnAndEndWithTheLastPerson(string list)
        {
            ListPrinting.PrintingListType listType = (ListPrinting.PrintingListType)Enum.Parse(typeof(ListPrinting.PrintingListType), list);
            int firstPagePersons;
            // 150 tied persons need more than two pages, numbered from 1 upward with no gap.
            int[] pages = printedPages(listType, 150, out firstPagePersons);
            Assert.True(pages.Length > 2);
            Assert.Equal(Enumerable.Range(1, pages.Length), pages);

            // The last person fills the first page: no page follows.
            Assert.Equal(new[] { 1 }, printedPages(listType, firstPagePersons, out firstPagePersons));
        }
    }
}
