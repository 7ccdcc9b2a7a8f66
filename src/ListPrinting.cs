/*
 * Lays out and prints five kinds of competition lists (start, winner, judge, value and Ritter
 * lists) from the groups in Gruppen through a PrintDocument. Print picks the page handler for the
 * chosen list, swaps it onto the document's PrintPage event, lets the user pick a printer and
 * starts printing, after which the framework calls that handler once per page. Each handler draws
 * through printHead, printListHead and printListLine, which share the vertical cursor posY and
 * move it down as they draw. When a page fills, the handler stores where to resume in
 * currentGroupIndex and currentPersonIndex and sets HasMorePages. seiteNummer counts pages across
 * those calls and goes back to 1 after the last page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;

namespace Preisplatteln
{
    /// <summary>
    /// Keeps its layout state in fields because the framework calls a page handler once per page
    /// with nothing carried between calls; each page handler reads the resume indices and page
    /// counter the previous page left behind.
    /// </summary>
    class ListPrinting
    {
        /// <summary>
        /// Liste der zu druckenden Gruppen
        /// </summary>
        public SortedList<int, PlnGroup> Gruppen = new SortedList<int, PlnGroup>();

        /// <summary>
        /// Art der zu druckenden Liste
        /// </summary>
        public enum PrintingListType { Startlist, Winnerlist, Judgelist, Valuelist, Ritterlist};
        /// <summary>
        /// Chooses the list name printHead writes; Print sets it before each print.
        /// </summary>
        private PrintingListType listType = PrintingListType.Startlist;
        private bool printSelection;
        /// <summary>
        /// 1-based page counter kept across PrintPage calls: printPageNumber shows it and page 1
        /// gets the large headline. Each handler sets it back to 1 after the last page, so the next
        /// print starts at 1 again.
        /// </summary>
        private int seiteNummer = 1;
        /// <summary>
        /// Group (position in Gruppen.Values) and person (position in that group's sorted person
        /// array) where the next page resumes. Print sets both to 0 before printing, and the person
        /// loops set currentPersonIndex back to 0 after reading it, so only the first group on a
        /// page can start in the middle of its people.
        /// </summary>
        private int currentGroupIndex = 0;
        private int currentPersonIndex = 0;
        /// <summary>
        /// Vertical drawing cursor in page units; each page handler sets it to the top margin, and
        /// printHead, printListHead and printListLine draw at it and then move it down by what they
        /// drew.
        /// </summary>
        private float posY;
        private PrintDocument printDoc = new PrintDocument();
        private PrintDialog printDlg = new PrintDialog();
        /// <summary>
        /// Remembers the handler Print subscribed last, so the next Print can unsubscribe it;
        /// otherwise the handlers of two lists would both draw on every page.
        /// </summary>
        private PrintPageEventHandler printPageEventHandler = null;

        /// <summary>
        /// Margin bounds of the current page, taken from the PrintPageEventArgs at the start of
        /// each page handler.
        /// </summary>
        private RectangleF rectFPaper;
        /// <summary>
        /// Same as rectFPaper but 5 units shorter. Its Height, not its Bottom, is the limit every
        /// page-break check compares posY against, and the page number goes in the band below that
        /// limit.
        /// </summary>
        private RectangleF rectFText;

        private string title = "";
        /// <summary>
        /// Number of judges: decides how many value columns show numbers and is passed to
        /// PlnPerson.GetTotalJudgment and GetRitternPersons.
        /// </summary>
        private int countJudges = 5;
        private int maxNumberRittern = 5;

        /// <summary>
        /// Fonts for regular rows, struck-out values that do not count, bold column heads, group
        /// names, the title and the list name.
        /// </summary>
        private Font styleText = new Font(new FontFamily("Arial"), 8.0f, FontStyle.Regular);
        private Font styleTextStrikeout = new Font(new FontFamily("Arial"), 8.0f, FontStyle.Strikeout);
        private Font styleTextBold = new Font(new FontFamily("Arial"), 8.0f, FontStyle.Bold);
        private Font styleGroup = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Regular);
        private Font styleHeadline = new Font(new FontFamily("Arial"), 14.0f, FontStyle.Regular);
        private Font styleSubheadline = new Font(new FontFamily("Arial"), 12.0f, FontStyle.Regular);

        /// <summary>
        /// Column widths in page units; text wider than its column is cut and ended with "..." in
        /// printListLine. Example: the start list uses 60 + 200 + 200 = 460 units.
        /// </summary>
        private float lenNumber = 60f, lenPlace = 60f, lenName = 200f, lenSociety = 200f, lenValue = 60f;
        /// <summary>
        /// spaceGroup follows the title, each group name and each group block; spaceSubheadline
        /// follows the list name and offsets the page number; spaceTextBold and spaceText pad
        /// column-head rows and body rows.
        /// </summary>
        private float spaceHeadline = 10f, spaceSubheadline = 20, spaceGroup = 10f, spaceTextBold = 2f, spaceText = 4;

        public ListPrinting()
        {
            // The dialog edits this document's printer settings, so the printer chosen in Print
            // applies to printDoc.
            printDlg.Document = printDoc;
            // Subscribed first, so it runs before the page handler of each list.
            if (Type.GetType("Mono.Runtime") != null)
                printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage_Mono);
        }

        /// <summary>
        /// Mono's printer graphics place and size text in points but draw lines in hundredths of
        /// an inch. Drawing in points scaled to hundredths of an inch gives both the page units the
        /// lists are laid out in.
        /// </summary>
        private void printDoc_PrintPage_Mono(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // A hundredth of an inch is 0.72 point (72 points per inch), so a layout value of 100
            // becomes 72 points, which is one inch.
            e.Graphics.ScaleTransform(0.72f, 0.72f);
        }

        /// <summary>
        /// Printed as the headline on page 1 and given to the print job as its document name.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public int CountJudges
        {
            get { return countJudges; }
            set { countJudges = value; }
        }

        public int MaxNumberRittern
        {
            get { return maxNumberRittern; }
            set { maxNumberRittern = value; }
        }

        /// <summary>
        /// Druckt die gewünschte Liste nach Auswahl des Druckers aus
        /// </summary>
        /// <param name="lType"></param>
        /// <returns></returns>
        public bool Print(PrintingListType lType)
        {
            // Stored for printHead, which runs later inside the page handler once printing has
            // started.
            listType = lType;

            // PrintDocument konfigurieren
            if (printPageEventHandler != null)
                printDoc.PrintPage -= printPageEventHandler;
            // Each list gets its own page handler; the value and Ritter lists have 11 and 12
            // columns and print landscape, the other three print portrait.
            if (lType == PrintingListType.Startlist)
            {
                printPageEventHandler = new PrintPageEventHandler(printDoc_PrintPage_Startlist);
                printDoc.DefaultPageSettings.Landscape = false;
            }
            else if (lType == PrintingListType.Winnerlist)
            {
                printPageEventHandler = new PrintPageEventHandler(printDoc_PrintPage_Winnerlist);
                printDoc.DefaultPageSettings.Landscape = false;
            }
            else if (lType == PrintingListType.Judgelist)
            {
                printPageEventHandler = new PrintPageEventHandler(printDoc_PrintPage_Judgelist);
                printDoc.DefaultPageSettings.Landscape = false;
            }
            else if (lType == PrintingListType.Valuelist)
            {
                printPageEventHandler = new PrintPageEventHandler(printDoc_PrintPage_Valuelist);
                printDoc.DefaultPageSettings.Landscape = true;
            }
            else if (lType == PrintingListType.Ritterlist)
            { 
                printPageEventHandler = new PrintPageEventHandler(printDoc_PrintPage_Ritterlist);
                printDoc.DefaultPageSettings.Landscape = true;
            }
            else
                return false;
            // Subscribed before the dialog opens, so after a cancel the handler stays on the event
            // until the next Print removes it.
            printDoc.PrintPage += printPageEventHandler;

            // The dialog then offers only all pages or a page range.
            printDlg.AllowSelection = false;

            if (printDlg.ShowDialog() == DialogResult.OK)
            {
                printSelection = printDlg.PrinterSettings.PrintRange == PrintRange.Selection;
                printDoc.DocumentName = title;
                // Margins are in hundredths of an inch, so 39 is about one centimetre on each
                // side; they give the MarginBounds every handler lays out in.
                printDoc.DefaultPageSettings.Margins.Top = 39;
                printDoc.DefaultPageSettings.Margins.Bottom = 39;
                printDoc.DefaultPageSettings.Margins.Left = 39;
                printDoc.DefaultPageSettings.Margins.Right = 39;
                // The resume indices must start at the first group and person, since the previous
                // print leaves them where its last page stopped.
                currentGroupIndex = 0;
                currentPersonIndex = 0;
                // Print raises PrintPage once per page until a handler leaves HasMorePages false.
                printDoc.Print();

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Druckt die Seitenzahl ein
        /// </summary>
        /// <param name="g"></param>
        private void printPageNumber(Graphics g)
        {
            String output = "Seite " + seiteNummer.ToString();
            // Right-aligned to the text area. The y value uses rectFPaper.Height rather than
            // Bottom: with the top margin of 39 it is Height + 20 = Bottom - 19, so the number
            // sits 19 units above the bottom of the margin bounds, below the rows, which stop near
            // rectFText.Height.
            g.DrawString(output, styleText, Brushes.Black, rectFText.Right - g.MeasureString(output, styleText).Width, rectFPaper.Height + spaceSubheadline);
        }

        /// <summary>
        /// Druckt die die Überschriften aus
        /// </summary>
        /// <param name="g"></param>
        private void printHead(Graphics g)
        {
            // Title first in the large font, then the list's name below it.
            String output = title;
            g.DrawString(output, styleHeadline, Brushes.Black, rectFText.Left, posY);
            posY += g.MeasureString(output, styleHeadline).Height + spaceGroup;

            switch (listType)
            {
                case PrintingListType.Startlist:
                    output = "Startliste";
                    break;
                case PrintingListType.Winnerlist:
                    output = "Siegerliste";
                    break;
                case PrintingListType.Judgelist:
                    output = "Preisrichterliste";
                    break;
                case PrintingListType.Valuelist:
                    output = "Wertungsliste";
                    break;
                case PrintingListType.Ritterlist:
                    output = "Ritterliste";
                    break;
            }
            g.DrawString(output, styleSubheadline, Brushes.Black, rectFText.Left, posY);
            // The judge list adds a blank for a sheet number at the right edge, on the same line
            // as the list name.
            if (listType == PrintingListType.Judgelist)
            {
                output = "Nr.:_____________";
                g.DrawString(output, styleSubheadline, Brushes.Black, rectFText.Right - g.MeasureString(output, styleSubheadline).Width, posY);
            }
            // For the judge list output now holds the blank, but both strings use
            // styleSubheadline, so the step down is the same line height either way.
            posY += g.MeasureString(output, styleSubheadline).Height + spaceSubheadline;
        }

        /// <summary>
        /// Druckt einen Kopf in die Liste
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        private void printListHead(Graphics g, float[] tabs, String[] output)
        {
            // The shorter forms pass an empty group name, which skips the group line, no separator
            // lines, and no alignments, which leaves every column left-aligned.
            printListHead(g, tabs, output, "", false, new HorizontalAlignment[] { });
        }

        /// <summary>
        /// Druckt einen Kopf in die Liste
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        /// <param name="groupName"></param>
        private void printListHead(Graphics g, float[] tabs, String[] output, String groupName)
        {
            // Prints the group name above the heads, without separators.
            printListHead(g, tabs, output, groupName, false, new HorizontalAlignment[] { });
        }

        /// <summary>
        /// Druckt einen Kopf in die Liste
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        /// <param name="groupName"></param>
        /// <param name="verticalLines"></param>
        private void printListHead(Graphics g, float[] tabs, String[] output, String groupName, Boolean verticalLines)
        {
            // Adds the choice of separator lines between columns, still left-aligned.
            printListHead(g, tabs, output, groupName, verticalLines, new HorizontalAlignment[] { });
        }

         /// <summary>
        /// Druckt einen Kopf in die Liste
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        /// <param name="groupName"></param>
        /// <param name="verticalLines"></param>
         private void printListHead(Graphics g, float[] tabs, String[] output, String groupName, Boolean verticalLines, HorizontalAlignment[] textAligns)
        {
            // Columns start at the left text edge and move right by their tab width.
            float tabX = rectFText.Left;
            float lineHeight;
            HorizontalAlignment textAlign = HorizontalAlignment.Left;

            // Row height is measured from a sample word, so it does not depend on what the
            // headings say.
            lineHeight = g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold;

            // An empty group name prints no group line and adds no space.
            if (groupName != "")
            {
                g.DrawString(groupName, styleGroup, Brushes.Black, rectFText.Left, posY);
                posY += g.MeasureString(groupName, styleGroup).Height + spaceGroup;
            }

            for (int i = 0; i < output.Length; i++ )
            {
                // A missing alignment keeps the previous column's, so an alignment array shorter
                // than output repeats its last entry.
                if (textAligns.Length > i)
                    textAlign = textAligns[i];

                // Separators go before every column except the first; the 3-unit step after each
                // keeps text off the line, so with separators column i starts 3 * i units further
                // right than its tabs alone give.
                if (verticalLines && i > 0)
                {
                    g.DrawLine(Pens.Black, tabX, posY, tabX, posY + lineHeight + 5);
                    tabX += 3;
                }

                // Right-aligned text ends 2 units before the column's right edge: x = tabX +
                // column width - text width - 2. Example: in a 60-wide column at tabX 500, a
                // 30-wide heading starts at 528.
                if (textAlign == HorizontalAlignment.Right)
                    g.DrawString(output[i], styleTextBold, Brushes.Black, tabX + tabs[i] - g.MeasureString(output[i], styleTextBold).Width - 2, posY);
                else
                    g.DrawString(output[i], styleTextBold, Brushes.Black, tabX, posY);
                // A column past the end of tabs adds no width.
                if (i < tabs.Length)
                    tabX += tabs[i];
            }
            // The head row is closed by a rule across the text width followed by 5 units of space.
            posY += lineHeight;
            g.DrawLine(Pens.Black, rectFText.Left, posY, rectFText.Right, posY);
            posY += 5;
        }

        /// <summary>
        /// Erstellt eine Ergebniszeile
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        private void printListLine(Graphics g, float[] tabs, String[] output)
        {
            // Defaults: no separators, no rule under the row, and empty style arrays, so every
            // cell is styleText, black and left-aligned.
            printListLine(g, tabs, output, false, false, new Font[] { }, new Brush[] { }, new HorizontalAlignment[]{});
        }

        /// <summary>
        /// Erstellt eine Ergebniszeile
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        private void printListLine(Graphics g, float[] tabs, String[] output, Boolean verticalLines, Boolean horizontalLine)
        {
            printListLine(g, tabs, output, verticalLines, horizontalLine, new Font[] { }, new Brush[] { }, new HorizontalAlignment[] { });
        }

        /// <summary>
        /// Erstellt eine Ergebniszeile
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        private void printListLine(Graphics g, float[] tabs, String[] output, Boolean verticalLines, Boolean horizontalLine, HorizontalAlignment[] textAligns)
        {
            // Keeps the default font and colour but takes per-column alignments.
            printListLine(g, tabs, output, verticalLines,  horizontalLine, new Font[] { }, new Brush[] { }, textAligns);
        }

        /// <summary>
        /// Erstellt eine Ergebniszeile
        /// </summary>
        /// <param name="g"></param>
        /// <param name="tabs"></param>
        /// <param name="output"></param>
        private void printListLine(Graphics g, float[] tabs, String[] output, Boolean verticalLines, Boolean horizontalLine, Font[] fontStyles, Brush[] fontColors, HorizontalAlignment[] textAligns)
        {
            // rectFPaper.Left equals rectFText.Left, since the handlers only shorten the text
            // area, so rows line up under printListHead.
            float tabX = rectFPaper.Left;
            float lineHeight;
            Font fontStyle = styleText;
            Brush fontColor = Brushes.Black;
            HorizontalAlignment textAlign = HorizontalAlignment.Left;

            // Row height starts from the body font and grows in the loop to the tallest font given
            // in fontStyles.
            lineHeight = g.MeasureString("Dummy", styleText).Height + spaceText;

            for (int i = 0; i < output.Length; i++)
            {
                // Like the alignment, font and colour carry over to later columns when their
                // arrays are shorter than output.
                if (fontStyles.Length > i)
                {
                    fontStyle = fontStyles[i];
                    if (lineHeight < g.MeasureString("Dummy", fontStyle).Height + spaceText)
                        lineHeight = g.MeasureString("Dummy", fontStyle).Height + spaceText;
                }
                if (fontColors.Length > i)
                    fontColor = fontColors[i];
                if (textAligns.Length > i)
                    textAlign = textAligns[i];

                if (verticalLines && i > 0)
                {
                    // Separators reach spaceText above the row, into the gap below the previous
                    // row's rule, so the lines of stacked ruled rows join into a grid.
                    g.DrawLine(Pens.Black, tabX, posY - spaceText, tabX, posY + lineHeight);
                    tabX += 3;
                }

                // Wenn Text zu lang wird, dann wird er verkürzt
                if (g.MeasureString(output[i], fontStyle).Width > tabs[i] && tabs[i] > 0)
                {
                    // Two characters are cut per pass until the text plus "..." fits, then "..."
                    // is appended; the shortened text is written back into the caller's array.
                    // Example: a 9-character name that needs two passes keeps 5 characters and
                    // prints as those 5 plus "...". A zero width leaves the text uncut.
                    while (g.MeasureString(output[i] + "...", fontStyle).Width > tabs[i] && output[i].Length > 0)
                        output[i] = output[i].Remove(output[i].Length - 2);
                    output[i] = output[i] + "...";
                }

                // Same right-alignment rule as in printListHead, using the cell's own font for the
                // width.
                if (textAlign == HorizontalAlignment.Right)
                    g.DrawString(output[i], fontStyle, fontColor, tabX + tabs[i] - g.MeasureString(output[i], fontStyle).Width - 2, posY);
                else
                    g.DrawString(output[i], fontStyle, fontColor, tabX, posY);
                if (i < tabs.Length)
                    tabX += tabs[i];
            }
            posY += lineHeight;
            // The horizontal line and its extra gap are added only when asked for. Without them
            // rows are packed at lineHeight.
            if (horizontalLine)
            {
                g.DrawLine(Pens.Black, rectFText.Left, posY, rectFText.Right, posY);
                posY += spaceText;
            }
        }

        /// <summary>
        /// Diese Methode wird beim Druck aufgerufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDoc_PrintPage_Startlist(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // The layout rectangles are taken again on each page from that page's margin bounds.
            rectFPaper = e.MarginBounds;
            rectFText = rectFPaper;
            // Every fit check below compares against this reduced height.
            rectFText.Height -= 5;

            float[] tabs = new float[] { lenNumber, lenName, lenSociety };
            String[] output = new String[] { "Startnr.", "Name", "Verein" };

            // Status der Variablen
            posY = rectFPaper.Top;

            printPageNumber(g);

            // Zu Begin kommen die großen Überschriften
            if (seiteNummer == 1)
                printHead(g);

            float headHeight;

            // Room a group needs to start on this page: its name line plus spaceGroup, a
            // column-head row plus spaceTextBold, and another spaceGroup. A group whose head would
            // start lower is moved to the next page.
            headHeight = g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            headHeight += g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold + spaceGroup;

            // Ausdrucken
            for (int group = currentGroupIndex; group < Gruppen.Values.Count; group++)
            {
                // ist Platz auf der Seite?
                if (posY > rectFText.Height - headHeight)
                {
                    // A page that the person loop below has ended is counted there already.
                    if (e.HasMorePages == false)
                        seiteNummer++;
                    // The group resumes with its head on the next page; currentPersonIndex is left
                    // as it is, which is 0 unless the person loop set it.
                    e.HasMorePages = true;
                    currentGroupIndex = group;
                    break;
                }
                // On a continuation page the group's name and column heads are printed again above
                // its remaining people.
                printListHead(g, tabs, output, Gruppen.Values[group].Name);

                // Sorted by start number afresh on each page, so the resume index points into the
                // same order as long as the group does not change between pages.
                PlnPerson[] persons = Gruppen.Values[group].Persons.Values.OrderBy(x => x.Number).ToArray();
                for (int person = currentPersonIndex; person < persons.Length; person++)
                {
                    // Cleared right after the start index is read, so later groups on this page
                    // start at their first person.
                    currentPersonIndex = 0;
                    
                    String[] items = new String[] { persons[person].Number.ToString(), persons[person].LastName + " " + persons[person].FirstName, persons[person].Society };
                    printListLine(g, tabs, items);

                    // The page is full once the cursor is within one body line of the reduced text
                    // height.
                    if (posY > rectFText.Height - g.MeasureString("Dummy", styleText).Height)
                    {
                        // A break happens only if something is left, either another group or
                        // another person of this one; after the last row of the last group the
                        // page simply ends with HasMorePages still false.
                        if (Gruppen.Count > group + 1 || persons.Length > person + 1)
                        {
                            e.HasMorePages = true;
                            
                            currentGroupIndex = group;
                            // The group's last person just fitted: the next page starts at the
                            // next group's first person, and the outer loop moves on to that group
                            // and ends the page at its room check.
                            if (person + 1 == persons.Length)
                            {
                                currentPersonIndex = 0;
                                currentGroupIndex++;
                            }
                            else
                            {
                                currentPersonIndex = person + 1;
                                // group-- undoes the loop's group++, so the outer loop comes back
                                // to this group. posY is already past the page limit and
                                // headHeight is larger than a body line, so the room check there
                                // breaks at once and leaves currentGroupIndex on this group.
                                group--;
                            }

                            seiteNummer++;
                            break;
                        }
                    }
                }
                // Space between one group's block and the next.
                posY += spaceGroup;
            }
            // Last page done: reset the counter so the next print starts at page 1.
            if (e.HasMorePages == false)
                seiteNummer = 1;
        }

        /// <summary>
        /// Diese Methode wird beim Druck aufgerufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDoc_PrintPage_Winnerlist(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            rectFPaper = e.MarginBounds;
            rectFText = rectFPaper;
            rectFText.Height -= 5;

            // Place, start number, name, club, points and Rittern points; the two point columns
            // are right-aligned, so the numbers end at the same edge.
            float[] tabs = new float[] { lenPlace, lenNumber, lenName, lenSociety, lenValue, lenValue };
            String[] output = new String[] { "Platz", "Startnr.", "Name", "Verein", "Punkte", "Rittern" };
            HorizontalAlignment[] aligns = new HorizontalAlignment[] { HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Right };
            float headHeight;
            posY = rectFPaper.Top;
            printPageNumber(g);

            // Zu Begin kommen die großen Überschriften
            if (seiteNummer == 1)
                printHead(g);

            // Same room rule for starting a group as in the start list.
            headHeight = g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            headHeight += g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold + spaceGroup;

            // Ausdrucken
            for (int group = currentGroupIndex; group < Gruppen.Values.Count; group++)
            {
                // ist Platz auf der Seite?
                if (posY > rectFText.Height - headHeight)
                {
                    if (e.HasMorePages == false)
                        seiteNummer++;
                    e.HasMorePages = true;
                    currentGroupIndex = group;
                    break;
                }
                printListHead(g, tabs, output, Gruppen.Values[group].Name, false, aligns);

                // Sorted by place, so each group is printed in ranking order.
                PlnPerson[] persons = Gruppen.Values[group].Persons.Values.OrderBy(x => x.Place).ToArray();
                for (int person = currentPersonIndex; person < persons.Length; person++)
                {
                    currentPersonIndex = 0;
                    // Two totals per person: the normal one and, with the second argument true,
                    // the Rittern one; both use countJudges.
                    PlnPerson.JudgmentTotal	judgement = persons[person].GetTotalJudgment(countJudges);
                    PlnPerson.JudgmentTotal	judgementRittern = persons[person].GetTotalJudgment(countJudges, true);
                    // A total of 0 prints as "-". The format "#0.00#" gives at least two and at
                    // most three decimals: 7.5 prints 7.50, 7.125 prints 7.125 and 7.1234 prints
                    // 7.123.
                    String[] items = new String[] {persons[person].Place.ToString(), persons[person].Number.ToString(), persons[person].LastName + " " + persons[person].FirstName, persons[person].Society, judgement.Total == 0 ? "-" : judgement.Total.ToString("#0.00#"), judgementRittern.Total == 0 ? "-" : judgementRittern.Total.ToString("#0.00#")};
                    printListLine(g, tabs, items, false, false, aligns);

                    if (posY > rectFText.Height - g.MeasureString("Dummy", styleText).Height)
                    {
                        // Page break and resume work as in the start list: group-- brings the
                        // outer loop back to this group, whose room check ends the page.
                        if (Gruppen.Count > group + 1 || persons.Length > person + 1)
                        {
                            e.HasMorePages = true;

                            currentGroupIndex = group;
                            if (person + 1 == persons.Length)
                            {
                                currentPersonIndex = 0;
                                currentGroupIndex++;
                            }
                            else
                            {
                                currentPersonIndex = person + 1;
                                group--;
                            }

                            seiteNummer++;
                            break;
                        }
                    }
                }
                posY += spaceGroup;
            }
            // Last page done: reset the counter for the next print.
            if (e.HasMorePages == false)
                seiteNummer = 1;
        }

        /// <summary>
        /// Diese Methode wird beim Druck aufgerufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDoc_PrintPage_Judgelist(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            rectFPaper = e.MarginBounds;
            rectFText = rectFPaper;
            rectFText.Height -= 5;

            // Blank columns for the two rounds, their remarks, the total and Rittern; only the
            // start number is filled in, the other cells are left empty.
            float[] tabs = new float[] { lenNumber, lenValue, lenSociety, lenValue, lenSociety, lenValue, lenValue };
            String[] output = new String[] { "Startnr.", "1. Durchg.", "Bemerkungen", "2. Durchg.", "Bemerkungen", "Gesamt", "Rittern" };

            // Status der Variablen
            posY = rectFPaper.Top;

            // Unlike the other lists, printHead follows on every page, not only on page 1.
            printPageNumber(g);

            // Zu Begin kommen die großen Überschriften
            printHead(g);

            // Name des Preisrichters und Verein ausdrucken
            String txt = "Name des Preisrichters: ";
            // Both blanks start at the width of the longer label, so the club line lines up with
            // the judge's name line.
            g.DrawString(txt, styleGroup, Brushes.Black, rectFText.Left, posY);
            g.DrawString("____________________________________", styleGroup, Brushes.Black, rectFText.Left + g.MeasureString(txt, styleGroup).Width, posY);
            // Each form line moves down by the group font's height plus a gap.
            posY += g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            g.DrawString("Verein:", styleGroup, Brushes.Black, rectFText.Left, posY);
            g.DrawString("____________________________________", styleGroup, Brushes.Black, rectFText.Left + g.MeasureString(txt, styleGroup).Width, posY);
            posY += g.MeasureString("Dummy", styleGroup).Height + spaceSubheadline;

            float headHeight;

            headHeight = g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            headHeight += g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold + spaceGroup;

            // Each page shows a single group, the one at currentGroupIndex, with separators
            // between its column heads.
            printListHead(g, tabs, output, Gruppen.Values[currentGroupIndex].Name, true);

            // Sorted by start number, as in the start list.
            PlnPerson[] persons = Gruppen.Values[currentGroupIndex].Persons.Values.OrderBy(x => x.Number).ToArray();
            for (int person = currentPersonIndex; person < persons.Length; person++)
            {
                currentPersonIndex = 0;

                String[] items = { persons[person].Number.ToString(), "", "", "", "", "", "" };
                // Separators and a rule under each row turn the rows into a grid of boxes.
                printListLine(g, tabs, items, true, true);

                if (posY > rectFText.Height - g.MeasureString("Dummy", styleText).Height)
                {
                    // With no group loop here the indices are set directly: a page that ends with
                    // the group's last person moves on to the next group, otherwise the next page
                    // continues the same group from the next person.
                    if (Gruppen.Count > currentGroupIndex + 1 || persons.Length > person + 1)
                    {
                        e.HasMorePages = true;

                        if (person + 1 == persons.Length)
                        {
                            currentPersonIndex = 0;
                            currentGroupIndex++;
                        }
                        else
                        {
                            currentPersonIndex = person + 1;
                        }

                        seiteNummer++;
                        break;
                    }
                }
            }

            // A group that ended with room to spare still hands the next group a new page, so each
            // group begins on a fresh sheet.
            if (e.HasMorePages == false)
                if (currentGroupIndex < Gruppen.Values.Count - 1)
                {
                    e.HasMorePages = true;
                    currentPersonIndex = 0;
                    currentGroupIndex++;
                    seiteNummer++;
                }

            // Last page done: reset the counter for the next print.
            if (e.HasMorePages == false)
                seiteNummer = 1;
        }

        /// <summary>
        /// Diese Methode wird beim Druck aufgerufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDoc_PrintPage_Valuelist(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            rectFPaper = e.MarginBounds;
            rectFText = rectFPaper;
            rectFText.Height -= 5;

            // Start number, name, seven judge values, total and Rittern total, 800 units wide in
            // all: 60 + 200 + 9 * 60.
            float[] tabs = new float[] { lenNumber, lenName, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue };
            String[] output = new String[] { "Startnr.", "Name", "Wert 1", "Wert 2", "Wert 3", "Wert 4", "Wert 5", "Wert 6", "Wert 7", "Gesamt", "Rittern" };
            HorizontalAlignment[] aligns = new HorizontalAlignment[] { HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right };
            
            // Status der Variablen
            posY = rectFPaper.Top;
            float headHeight;
            printPageNumber(g);

            // Zu Begin kommen die großen Überschriften
            if (seiteNummer == 1)
                printHead(g);

            headHeight = g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            headHeight += g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold + spaceGroup;

            // Ausdrucken
            for (int group = currentGroupIndex; group < Gruppen.Values.Count; group++)
            {
                // ist Platz auf der Seite?
                if (posY > rectFText.Height - headHeight)
                {
                    if (e.HasMorePages == false)
                        seiteNummer++;
                    e.HasMorePages = true;
                    currentGroupIndex = group;
                    break;
                }
                printListHead(g, tabs, output, Gruppen.Values[group].Name, false, aligns);

                // Ordered by start number.
                PlnPerson[] persons = Gruppen.Values[group].Persons.Values.OrderBy(x => x.Number).ToArray();
                for (int person = currentPersonIndex; person < persons.Length; person++)
                {
                    currentPersonIndex = 0;
                    // ValueUsed of the normal total marks which of the seven values count toward
                    // it.
                    PlnPerson.JudgmentTotal judgement = persons[person].GetTotalJudgment(countJudges);
                    PlnPerson.JudgmentTotal judgementRittern = persons[person].GetTotalJudgment(countJudges, true);

                    // A value not counted in the total is struck out and drawn in dark red; the
                    // number, name and both total columns stay plain.
                    Font[] fonts = new Font[] { styleText, styleText, judgement.ValueUsed[0] ? styleText : styleTextStrikeout, judgement.ValueUsed[1] ? styleText : styleTextStrikeout, judgement.ValueUsed[2] ? styleText : styleTextStrikeout, judgement.ValueUsed[3] ? styleText : styleTextStrikeout, judgement.ValueUsed[4] ? styleText : styleTextStrikeout, judgement.ValueUsed[5] ? styleText : styleTextStrikeout, judgement.ValueUsed[6] ? styleText : styleTextStrikeout, styleText, styleText };
                    Brush[] brushes = new Brush[] { Brushes.Black, Brushes.Black, judgement.ValueUsed[0] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[1] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[2] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[3] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[4] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[5] ? Brushes.Black : Brushes.DarkRed, judgement.ValueUsed[6] ? Brushes.Black : Brushes.DarkRed, Brushes.Black, Brushes.Black };
                    // Value 0 prints "-" only when it is 0; value k for k of 1 or more also prints
                    // "-" when countJudges is k or less, so with 5 judges Wert 6 and Wert 7 always
                    // show "-". Strike-out in this list depends on ValueUsed alone.
                    String[] items = new String[] { persons[person].Number.ToString(), persons[person].LastName + " " + persons[person].FirstName, persons[person].Judgment[0] == 0 ? "-" : persons[person].Judgment[0].ToString("#0.00#"), persons[person].Judgment[1] == 0 || countJudges < 2 ? "-" : persons[person].Judgment[1].ToString("#0.00#"), persons[person].Judgment[2] == 0 || countJudges < 3 ? "-" : persons[person].Judgment[2].ToString("#0.00#"), persons[person].Judgment[3] == 0 || countJudges < 4 ? "-" : persons[person].Judgment[3].ToString("#0.00#"), persons[person].Judgment[4] == 0 || countJudges < 5 ? "-" : persons[person].Judgment[4].ToString("#0.00#"), persons[person].Judgment[5] == 0 || countJudges < 6 ? "-" : persons[person].Judgment[5].ToString("#0.00#"), persons[person].Judgment[6] == 0 || countJudges < 7 ? "-" : persons[person].Judgment[6].ToString("#0.00#"), judgement.Total == 0 ? "-" : judgement.Total.ToString("#0.00#"), judgementRittern.Total == 0 ? "-" : judgementRittern.Total.ToString("#0.00#") };
                    // The fonts array can raise the row height to its tallest font; all of these
                    // are 8 point, so the row stays one body line high.
                    printListLine(g, tabs, items, false, false, fonts, brushes, aligns);

                    if (posY > rectFText.Height - g.MeasureString("Dummy", styleText).Height)
                    {
                        // Paging as in the start list: the page ends with the next group's head or
                        // with the rest of this group.
                        if (Gruppen.Count > group + 1 || persons.Length > person + 1)
                        {
                            e.HasMorePages = true;
                            
                            currentGroupIndex = group;
                            if (person + 1 == persons.Length)
                            {
                                currentPersonIndex = 0;
                                currentGroupIndex++;
                            }
                            else
                            {
                                currentPersonIndex = person + 1;
                                group--;
                            }

                            seiteNummer++;
                            break;
                        }
                    }
                }
                posY += spaceGroup;
            }
            // Last page done: reset the counter for the next print.
            if (e.HasMorePages == false)
                seiteNummer = 1;
        }

        /// <summary>
        /// Diese Methode wird beim Druck aufgerufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDoc_PrintPage_Ritterlist(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            rectFPaper = e.MarginBounds;
            rectFText = rectFPaper;
            rectFText.Height -= 5;

            // Start number, name, Rittern place, seven values, an extra value and the total: 12
            // columns, 860 units wide.
            float[] tabs = new float[] { lenNumber, lenName, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue, lenValue };
            String[] output = new String[] { "Startnr.", "Name", "Platz", "Wert 1", "Wert 2", "Wert 3", "Wert 4", "Wert 5", "Wert 6", "Wert 7", "Zusatz", "Gesamt" };
            HorizontalAlignment[] aligns = new HorizontalAlignment[] { HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Left, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right, HorizontalAlignment.Right };
            
            // Status der Variablen
            posY = rectFPaper.Top;
            float headHeight;
            printPageNumber(g);

            // Zu Begin kommen die großen Überschriften
            if (seiteNummer == 1)
                printHead(g);

            headHeight = g.MeasureString("Dummy", styleGroup).Height + spaceGroup;
            headHeight += g.MeasureString("Dummy", styleTextBold).Height + spaceTextBold + spaceGroup;

            // Ausdrucken
            for (int group = currentGroupIndex; group < Gruppen.Values.Count; group++)
            {
                // ist Platz auf der Seite?
                if (posY > rectFText.Height - headHeight)
                {
                    if (e.HasMorePages == false)
                        seiteNummer++;
                    e.HasMorePages = true;
                    currentGroupIndex = group;
                    break;
                }
                printListHead(g, tabs, output, Gruppen.Values[group].Name, false, aligns);

                // Only the persons GetRitternPersons returns for countJudges are listed, ordered
                // by Place.
                PlnPerson[] persons = Gruppen.Values[group].GetRitternPersons(countJudges).Values.OrderBy(x => x.Place).ToArray();
                for (int person = currentPersonIndex; person < persons.Length; person++)
                {
                    currentPersonIndex = 0;
                    // Only the Rittern total is needed; its ValueUsed marks which values count.
                    PlnPerson.JudgmentTotal judgementRittern = persons[person].GetTotalJudgment(countJudges, true);

                    // Value columns beyond countJudges stay plain and black even when unused, so
                    // their "-" is not struck out; with 3 judges Wert 4 to Wert 7 are plain.
                    Font[] fonts = new Font[] { styleText, styleText, styleText, judgementRittern.ValueUsed[0] ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[1] || countJudges < 2 ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[2] || countJudges < 3 ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[3] || countJudges < 4 ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[4] || countJudges < 5 ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[5] || countJudges < 6 ? styleText : styleTextStrikeout, judgementRittern.ValueUsed[6] || countJudges < 7 ? styleText : styleTextStrikeout, styleText, styleText };
                    Brush[] brushes = new Brush[] { Brushes.Black, Brushes.Black, Brushes.Black, judgementRittern.ValueUsed[0] ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[1] || countJudges < 2 ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[2] || countJudges < 3 ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[3] || countJudges < 4 ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[4] || countJudges < 5 ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[5] || countJudges < 6 ? Brushes.Black : Brushes.DarkRed, judgementRittern.ValueUsed[6] || countJudges < 7 ? Brushes.Black : Brushes.DarkRed, Brushes.Black, Brushes.Black };
                    // The place column shows PlaceRittern. "Zusatz" prints
                    // JudgmentRittern[countJudges], the entry right after the judges' values, with
                    // no "-" for 0: with 5 judges it is JudgmentRittern[5], while Wert 6 shows
                    // "-".
                    String[] items = new String[] { persons[person].Number.ToString(), persons[person].LastName + " " + persons[person].FirstName, persons[person].PlaceRittern.ToString(), persons[person].JudgmentRittern[0] == 0 ? "-" : persons[person].JudgmentRittern[0].ToString("#0.00#"), persons[person].JudgmentRittern[1] == 0 || countJudges < 2 ? "-" : persons[person].JudgmentRittern[1].ToString("#0.00#"), persons[person].JudgmentRittern[2] == 0 || countJudges < 3 ? "-" : persons[person].JudgmentRittern[2].ToString("#0.00#"), persons[person].JudgmentRittern[3] == 0 || countJudges < 4 ? "-" : persons[person].JudgmentRittern[3].ToString("#0.00#"), persons[person].JudgmentRittern[4] == 0 || countJudges < 5 ? "-" : persons[person].JudgmentRittern[4].ToString("#0.00#"), persons[person].JudgmentRittern[5] == 0 || countJudges < 6 ? "-" : persons[person].JudgmentRittern[5].ToString("#0.00#"), persons[person].JudgmentRittern[6] == 0 || countJudges < 7 ? "-" : persons[person].JudgmentRittern[6].ToString("#0.00#"), persons[person].JudgmentRittern[countJudges].ToString("#0.00#"), judgementRittern.Total == 0 ? "-" : judgementRittern.Total.ToString("#0.00#") };

                    printListLine(g, tabs, items, false, false, fonts, brushes, aligns);

                    if (posY > rectFText.Height - g.MeasureString("Dummy", styleText).Height)
                    {
                        // Paging as in the start list, with group-- bringing the outer loop back
                        // to an unfinished group.
                        if (Gruppen.Count > group + 1 || persons.Length > person + 1)
                        {
                            e.HasMorePages = true;
                            
                            currentGroupIndex = group;
                            if (person + 1 == persons.Length)
                            {
                                currentPersonIndex = 0;
                                currentGroupIndex++;
                            }
                            else
                            {
                                currentPersonIndex = person + 1;
                                group--;
                            }

                            seiteNummer++;
                            break;
                        }
                    }
                }
                posY += spaceGroup;
            }
            // Last page done: reset the counter for the next print.
            if (e.HasMorePages == false)
                seiteNummer = 1;
        }
    }
}
