using System;
using System.Drawing;
using System.Drawing.Printing;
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
            ListPrinting printing = new ListPrinting();
            printing.Title = "Gaufest";
            printing.CountJudges = 4;
            foreach (PlnGroup group in groups)
            {
                group.UpdatePlaces(4, 5);
                printing.Gruppen.Add(group.Index, group);
            }
            FormsTests.Field(printing, "listType", listType);

            using (Bitmap page = new Bitmap(1169, 1169))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(39, 39, 1091, 1091), new Rectangle(0, 0, 1169, 1169), null);
                FormsTests.Call(printing, "printDoc_PrintPage_" + listType, null, e);
                Assert.False(e.HasMorePages);

                int rows = 0;
                bool inked = false;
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

        private static PlnGroup[] event3(bool withPersons)
        {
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
            int oneEmptyGroup = printedRows(listType, event3(false)[0]);
            int emptyGroups = printedRows(listType, event3(false));
            Assert.True(emptyGroups > oneEmptyGroup);
            Assert.Equal(emptyGroups + 4, printedRows(listType, event3(true)));
        }

        [Fact]
        public void RitterlistPrintsTheTiedPersons()
        {
            Assert.Equal(printedRows(ListPrinting.PrintingListType.Ritterlist, event3(false)) + 2, printedRows(ListPrinting.PrintingListType.Ritterlist, event3(true)));
        }
    }
}
