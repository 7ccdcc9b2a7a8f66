/*
 * Drives the main window and its dialogs as a user would, through toolbar clicks, typed text and
 * drops, then checks the event data and what the window shows. Private controls, fields and
 * handlers are reached by name with reflection through Field and Call, which PrintingTests reuses
 * too, so a name changed in a form breaks these lookups only at run time. Tests that need the main
 * window build it with showMain, which puts two groups into the event and refreshes, and Dispose
 * marks it saved and closes it. Dialogs are shown modeless, and each test closes its own.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Preisplatteln;
using Preisplatteln.Properties;
using Xunit;

namespace Preisplatteln.Tests
{
    /// <summary>
    /// The jobs as the main window and its dialogs join them. Every run is the demo copy, and no
    /// test opens a modal dialog or a message box.
    /// </summary>
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// Set by showMain or by a test that opens the main window itself, so Dispose can close it;
        /// it stays null when a test uses dialogs only.
        /// </summary>
        private FrmMain main;

        /// <summary>
        /// xUnit builds a new instance for each test, so the licence name and key are blanked
        /// before every test and Licensing finds no key.
        /// </summary>
        public FormsTests()
        {
            Settings.Default.LicenceName = "";
            Settings.Default.LicenceKey = "";
        }

        /// <summary>
        /// Sets the private isSaved flag before closing, so Close finds a saved event and closes
        /// without asking, the path ExitClosesASavedEventWithoutAsking checks.
        /// </summary>
        public void Dispose()
        {
            if (main != null)
            {
                Field<bool>(main, "isSaved", true);
                main.Close();
            }
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null, so
        /// the call fails with NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Writes a private instance field by name; the value must fit the field's type, or
        /// SetValue throws.
        /// </summary>
        internal static void Field<T>(object form, string name, T value)
        {
            form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
        }

        /// <summary>
        /// Invokes a private instance method by name with the given arguments. An exception thrown
        /// inside the method arrives wrapped in TargetInvocationException, and an overloaded name
        /// makes GetMethod throw.
        /// </summary>
        internal static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private void click(string button)
        {
            // PerformClick runs the toolbar button's Click handler, as a user click does.
            Field<ToolStripButton>(main, button).PerformClick();
        }

        private void select(string node)
        {
            TreeView tree = Field<TreeView>(main, "treeViewMain");
            // Passing true to Find also searches child nodes, so the Rittern nodes under a group
            // are found. Single fails the test if the name is missing or appears twice. The tests
            // rely on this selection to fill listViewMain.
            tree.SelectedNode = tree.Nodes.Find(node, true).Single();
        }

        private ListView list
        {
            // The list is looked up again on each use, so it always belongs to the window
            // currently held in main.
            get { return Field<ListView>(main, "listViewMain"); }
        }

        /// <summary>
        /// The main window with two groups; the first holds the given persons.
        /// </summary>
        private FrmMain showMain(params PlnPerson[] persons)
        {
            main = new FrmMain();
            main.Show();
            // Keys 0 and 1 match the group indexes, and the tree builds the node names Group_0 and
            // Group_1 from them.
            main.Veranstaltung.Gruppen.Add(0, RulesTests.Group(0, "Herren", persons));
            main.Veranstaltung.Gruppen.Add(1, RulesTests.Group(1, "Damen"));
            // With four judges the total is the plain sum of the values (7 + 8 + 9 + 10 = 34 in
            // RulesTests), so a single value given to RulesTests.Person counts as the total.
            main.Veranstaltung.CountJudges = 4;
            // The update click builds the tree and the list from the groups just added.
            click("tsButtonUpdate");
            return main;
        }

        [Fact]
        public void StartShowsAnEmptyMainWindow()
        {
            main = new FrmMain();
            main.Show();
            Assert.Equal("Preisplatteln", main.Text);
            Assert.Empty(Field<TreeView>(main, "treeViewMain").Nodes);
            Assert.Empty(list.Items);
            // The list sorts with the window's own ListViewColumnSorter instance, the one the
            // column-click handler works on.
            Assert.Same(Field<ListViewColumnSorter>(main, "lvwColumnSorter"), list.ListViewItemSorter);
            // With the settings blanked in the constructor, no licence key passes the check.
            Assert.False(Licensing.CheckKey());
        }

        [Fact]
        public void PresetsOfferTheJudgesFromTheSettings()
        {
            FrmPresets presets = new FrmPresets();
            // The count and the name are set before Show. The up-down control then shows 6 within
            // its range of 4 to 7, and EventName reads back unchanged.
            presets.CountJudges = 6;
            presets.EventName = "Gaufest";
            presets.Show();
            NumericUpDown judges = Field<NumericUpDown>(presets, "numUDJudges");
            Assert.Equal(new decimal[] { 4, 7, 6 }, new[] { judges.Minimum, judges.Maximum, judges.Value });
            Assert.Equal("Gaufest", presets.EventName);
            presets.Close();
        }

        [Fact]
        public void RefreshShowsGroupsWithTheirRitternNodes()
        {
            showMain();
            TreeView tree = Field<TreeView>(main, "treeViewMain");
            Assert.Equal(new[] { "Group_0", "Group_1" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.Equal(new[] { "Herren", "Damen" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Each group node has a Rittern child named after the group index, shown with the
            // knight image.
            Assert.Equal("Rittern_0", tree.Nodes[0].Nodes[0].Name);
            Assert.Equal("knight", tree.Nodes[0].Nodes[0].ImageKey);

            // Groups that are gone, as after the demo cut of an opened event, leave the tree.
            main.Veranstaltung.Gruppen.Add(2, RulesTests.Group(2, "Jugend"));
            click("tsButtonUpdate");
            // Group_0 is selected first, so the refresh runs with a live selection on the group
            // that stays; it must be the only node left afterwards.
            select("Group_0");
            main.Veranstaltung.Gruppen.Remove(1);
            main.Veranstaltung.Gruppen.Remove(2);
            click("tsButtonUpdate");
            Assert.Equal("Group_0", tree.Nodes.Cast<TreeNode>().Single().Name);
        }

        [Fact]
        public void GroupDialogMakesAndRenamesGroups()
        {
            FrmGroup form = new FrmGroup();
            // In New mode, OK builds Gruppe from the typed name.
            form.OpenType = FrmGroup.OpenTypes.New;
            form.Show();
            Field<TextBox>(form, "txtName").Text = "Jugend";
            Field<Button>(form, "btnOK").PerformClick();
            Assert.Equal("Jugend", form.Gruppe.Name);
            form.Close();

            // In Edit mode the dialog fills its text box from the given group and writes back into
            // that same object.
            PlnGroup group = RulesTests.Group(3, "Alt");
            form = new FrmGroup();
            form.OpenType = FrmGroup.OpenTypes.Edit;
            form.Gruppe = group;
            form.Show();
            Assert.Equal("Alt", Field<TextBox>(form, "txtName").Text);
            Field<TextBox>(form, "txtName").Text = "Neu";
            // The form is modeless, so Cancel leaves it open and OK can still be clicked
            // afterwards. Only OK changes the name.
            Field<Button>(form, "btnCancel").PerformClick();
            Assert.Equal("Alt", group.Name);
            Field<Button>(form, "btnOK").PerformClick();
            Assert.Same(group, form.Gruppe);
            Assert.Equal("Neu", group.Name);
            form.Close();
        }

        [Fact]
        public void GroupsMoveUpAndDown()
        {
            showMain();
            select("Group_1");
            // Moving Damen up swaps it with Herren in key order. The selection follows the moved
            // group to Group_0, because node names follow the group keys.
            click("tsButtonGroupMoveUp");
            Assert.Equal(new[] { "Damen", "Herren" }, main.Veranstaltung.Gruppen.Values.Select(g => g.Name));
            Assert.Equal("Group_0", Field<TreeView>(main, "treeViewMain").SelectedNode.Name);
            click("tsButtonGroupMoveDown");
            Assert.Equal(new[] { "Herren", "Damen" }, main.Veranstaltung.Gruppen.Values.Select(g => g.Name));
        }

        /// <summary>
        /// Types into the text field of the start number, as a user does.
        /// </summary>
        private static void typeNumber(FrmPerson form, string text)
        {
            // Only the edit box inside the NumericUpDown gets the text, as when a user types, so
            // the dialog must take the number from what was typed.
            Field<NumericUpDown>(form, "numNumber").Controls.OfType<TextBox>().Single().Text = text;
        }

        [Fact]
        public void PersonDialogEntersPersonsInARow()
        {
            FrmPerson form = new FrmPerson();
            form.OpenType = FrmPerson.OpenTypes.New;
            form.Show();
            Field<TextBox>(form, "txtLastName").Text = "Huber";
            Field<TextBox>(form, "txtFirstName").Text = "Anna";
            Field<TextBox>(form, "txtSociety").Text = "TSV";
            // Checking the female button gives Gender 1, as the assertion below expects.
            Field<RadioButton>(form, "radioGenderFemale").Checked = true;
            typeNumber(form, "7");
            // With this box checked, OK leaves NextNewPerson set, which tells the caller to open
            // the dialog again for the next entry.
            Field<CheckBox>(form, "chkNextPerson").Checked = true;
            Field<Button>(form, "btnOK").PerformClick();
            PlnPerson first = form.Person;
            Assert.Equal(new object[] { "Huber", "Anna", "TSV", 1, 7 }, new object[] { first.LastName, first.FirstName, first.Society, first.Gender, first.Number });
            Assert.True(form.NextNewPerson);

            // Showing the dialog again starts a fresh entry: a new Person object, empty fields and
            // the number back at 0.
            form.Hide();
            form.Show();
            Assert.NotSame(first, form.Person);
            Assert.Equal("", Field<TextBox>(form, "txtLastName").Text);
            Assert.Equal("0", Field<NumericUpDown>(form, "numNumber").Text);
            // Cancel clears NextNewPerson, which ends a series of entries.
            Field<Button>(form, "btnCancel").PerformClick();
            Assert.False(form.NextNewPerson);
            form.Close();
        }

        [Fact]
        public void PersonDialogEditsOnlyOnOK()
        {
            PlnPerson person = RulesTests.Person(0);
            FrmPerson form = new FrmPerson();
            form.OpenType = FrmPerson.OpenTypes.Edit;
            form.Person = person;
            form.Show();
            Assert.Equal("Person0", Field<TextBox>(form, "txtLastName").Text);
            Field<TextBox>(form, "txtLastName").Text = "Maier";
            // The leading zero checks that "07" is read as the number 7.
            typeNumber(form, "07");
            Field<Button>(form, "btnCancel").PerformClick();
            Assert.Equal("Person0", person.LastName);
            Assert.Equal(0, person.Number);
            Field<Button>(form, "btnOK").PerformClick();
            Assert.Equal("Maier", person.LastName);
            Assert.Equal(7, person.Number);
            Assert.False(form.NextNewPerson);
            form.Close();
        }

        /// <summary>
        /// Builds the drop a user makes 2 pixels inside the second group node and hands it straight
        /// to the tree's DragDrop handler. DragEventArgs carries screen coordinates, hence
        /// PointToScreen. A copy sends key state 8, the Ctrl bit, with the Copy effect, and a move
        /// sends 0 with Move. The dragged data is the list row itself.
        /// </summary>
        private void dropOnGroup1(bool copy, int row = 0)
        {
            TreeView tree = Field<TreeView>(main, "treeViewMain");
            Point target = tree.PointToScreen(new Point(tree.Nodes[1].Bounds.X + 2, tree.Nodes[1].Bounds.Y + 2));
            DataObject data = new DataObject(list.Items[row]);
            DragEventArgs e = new DragEventArgs(data, copy ? 8 : 0, target.X, target.Y, DragDropEffects.Copy | DragDropEffects.Move, copy ? DragDropEffects.Copy : DragDropEffects.Move);
            Call(main, "treeViewMain_DragDrop", tree, e);
        }

        [Fact]
        public void DraggingMovesOrCopiesAPersonToAnotherGroup()
        {
            showMain(RulesTests.Person(0), RulesTests.Person(1));
            // The two reads of NextPersonIndex keep the copy made below clear of indexes 0 and 1,
            // which the persons already hold, so the copy is keyed 2 in group 1.
            main.Veranstaltung.NextPersonIndex.ToString();
            main.Veranstaltung.NextPersonIndex.ToString();
            select("Group_0");
            // The dragged row is selected, as it is during a real drag.
            list.Items[0].Selected = true;
            Assert.Equal("Person_0", list.Items[0].Name);

            Assert.Equal("Preisplatteln", main.Text);
            // A copy leaves both persons in group 0 and marks the event unsaved with a star in the
            // title.
            dropOnGroup1(true);
            Assert.Equal(2, main.Veranstaltung.Gruppen[0].Persons.Count);
            Assert.Equal("Person0", main.Veranstaltung.Gruppen[1].Persons[2].LastName);
            Assert.Equal("Preisplatteln*", main.Text);

            // The star is cleared first, so the star checked after the move must come from the
            // move itself.
            Call(main, "setSaveStatus", true);
            // A move takes the person out of group 0 and out of the list on show.
            dropOnGroup1(false);
            Assert.Single(main.Veranstaltung.Gruppen[0].Persons);
            Assert.Equal(2, main.Veranstaltung.Gruppen[1].Persons.Count);
            Assert.Single(list.Items);
            Assert.Equal("Preisplatteln*", main.Text);
        }

        /// <summary>
        /// Presses the mouse on the rows of the list and holds it, as a drag starts.
        /// </summary>
        private void pressOnList(int x, int y)
        {
            // The rows are drawn by a child control reached through the private field
            // item_control. OnMouseDown is called on it directly with a single left press at the
            // given point.
            Call(Field<Control>(list, "item_control"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void TheListTakesClicksAfterItsLastRowIsDraggedAway()
        {
            showMain(RulesTests.Person(0), RulesTests.Person(1));
            select("Group_0");
            Rectangle last = list.Items[1].Bounds;
            // Pressing on the last row starts a drag. The drop then removes that row, so the list
            // must not keep hold of it.
            pressOnList(last.X + 2, last.Y + 2);
            dropOnGroup1(false, 1);
            // The second press lands 20 pixels below where the removed row ended, on empty space.
            // The list must take it without error and end with nothing selected.
            pressOnList(2, last.Bottom + 20);
            Assert.Single(list.Items);
            Assert.Empty(list.SelectedItems);
        }

        [Fact]
        public void NumberSetterSetsSwapsMovesAndFindsFreeNumbers()
        {
            PlnPerson a = RulesTests.Person(0), b = RulesTests.Person(1), c = RulesTests.Person(2);
            FrmNumberSetter form = new FrmNumberSetter();
            form.Gruppe = RulesTests.Group(0, "G", a, b, c);
            form.Show();
            ListView persons = Field<ListView>(form, "listViewPersons");
            NumericUpDown number = Field<NumericUpDown>(form, "numNumber");

            // Setting the value gives Person_0 the number 2. The next-number button then gives
            // Person_1 the number 1, and Person_2 keeps 0.
            persons.Items["Person_0"].Selected = true;
            number.Value = 2;
            persons.Items["Person_1"].Selected = true;
            Field<Button>(form, "btnNextNumber").PerformClick();
            Assert.Equal(new[] { 2, 1, 0 }, new[] { a.Number, b.Number, c.Number });

            // Keine: a conflict is left and shown as such.
            persons.Items["Person_2"].Selected = true;
            // With no conflict mode chosen, giving Person_2 the 1 that Person_1 holds leaves both
            // at 1 and puts Person_1 in the conflict group. Setting 3 afterwards ends the conflict
            // and leaves 2, 1, 3.
            number.Value = 1;
            Assert.Equal("lvgConflict", persons.Items["Person_1"].Group.Name);
            number.Value = 3;

            // Swap mode: Person_0 takes 1 from Person_1, and Person_1 gets Person_0's old 2.
            Field<RadioButton>(form, "radioConflictSwitch").Checked = true;
            persons.Items["Person_0"].Selected = true;
            number.Value = 1;
            Assert.Equal(new[] { 1, 2, 3 }, new[] { a.Number, b.Number, c.Number });

            // Move mode: Person_2 takes 1 from Person_0. Person_0 moves on to 2 and pushes
            // Person_1 from 2 to 3, which Person_2 left free. The moved Person_0 is shown in the
            // set group.
            Field<RadioButton>(form, "radioConflictMove").Checked = true;
            persons.Items["Person_2"].Selected = true;
            number.Value = 1;
            Assert.Equal(new[] { 2, 3, 1 }, new[] { a.Number, b.Number, c.Number });
            Assert.Equal("lvgSet", persons.Items["Person_0"].Group.Name);
            form.Close();
        }

        [Fact]
        public void JudgmentDialogTotalsAndMarksDroppedValues()
        {
            // Five judges with 6 to 10: the average 8 lies 2 from both extremes, so both drop and
            // the average is counted once in their place, 7 + 8 + 9 + 8 = 32, shown in total row
            // 5.
            PlnPerson person = RulesTests.Person(0, 6, 7, 8, 9, 10);
            FrmJudgment form = new FrmJudgment();
            form.CountJudges = 5;
            form.Person = person;
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "dataGVJudgement");
            Assert.Equal(32m, grid.Rows[5].Cells[1].Value);
            // Rows whose value is dropped are painted LightPink, here the first and the last.
            Assert.Equal(new[] { false, true, true, true, false }, Enumerable.Range(0, 5).Select(i => grid.Rows[i].Cells[1].Style.BackColor != Color.LightPink));

            // Editing a cell writes into person.Judgment at once, before OK. With 9, 7, 8, 9, 10
            // the average is 8.6. The 7 lies 1.6 below it and the 10 only 1.4 above, so only the 7
            // drops: 9 + 8 + 9 + 10 = 36.
            grid.Rows[0].Cells[1].Value = "9";
            Assert.Equal(9m, person.Judgment[0]);
            Assert.Equal(36m, grid.Rows[5].Cells[1].Value);
            Field<Button>(form, "btnOK").PerformClick();
            Assert.Equal(new decimal[] { 9, 7, 8, 9, 10 }, person.Judgment.Take(5));
            form.Close();
        }

        [Fact]
        public void RitternNodeListsTheTiedPersonsWithTheirIcons()
        {
            // With four judges and one value each, the totals are 30, 28, 28 and 25. Person_1 and
            // Person_2 tie on place 2, and the last person takes place 4.
            PlnPerson b = RulesTests.Person(1, 28), c = RulesTests.Person(2, 28);
            showMain(RulesTests.Person(0, 30), b, c, RulesTests.Person(3, 25));
            select("Group_0");
            // SubItems[2] holds the place shown in each row.
            Assert.Equal(new[] { "1", "2", "2", "4" }, list.Items.Cast<ListViewItem>().OrderBy(i => i.Name).Select(i => i.SubItems[2].Text));

            // The Rittern node lists only the tied persons, under a header naming the place they
            // contest, and all carry the knight icon while the tie stands.
            select("Rittern_0");
            Assert.Equal(new[] { "Person_1", "Person_2" }, list.Items.Cast<ListViewItem>().Select(i => i.Name).OrderBy(n => n));
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("Rittern um Platz 2", i.Group.Header));
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("knight", i.ImageKey));

            // Rittern values of 12 against 10 settle the tie. The winner gets the gold icon and
            // the loser gets silver, and the loser's place becomes 3.
            b.JudgmentRittern[0] = 10;
            c.JudgmentRittern[0] = 12;
            click("tsButtonUpdate");
            Assert.Equal("medal_gold", list.Items["Person_2"].ImageKey);
            Assert.Equal("medal_silver", list.Items["Person_1"].ImageKey);
            Assert.Equal("3", list.Items["Person_1"].SubItems[2].Text);
        }

        [Fact]
        public void ColumnClickSortsAndASecondClickReverses()
        {
            PlnPerson a = RulesTests.Person(0, 9), b = RulesTests.Person(1, 10);
            showMain(a, b);
            select("Group_0");
            // Clicking column 10 puts Person_0, who scored 9, before Person_1, who scored 10.
            // Clicking the same column again reverses the order.
            Call(main, "listViewMain_ColumnClick", list, new ColumnClickEventArgs(10));
            Assert.Equal("Person_0", list.Items[0].Name);
            Call(main, "listViewMain_ColumnClick", list, new ColumnClickEventArgs(10));
            Assert.Equal("Person_1", list.Items[0].Name);
        }

        [Fact]
        public void SaveWritesTheFileAndClearsTheStar()
        {
            string file = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid() + ".plnx");
            // A unique temp file is created up front, so the save writes over an existing file.
            File.WriteAllText(file, "");
            showMain(RulesTests.Person(0, 9));
            // Setting the private filename lets Save write to that file without asking for a name.
            Field(main, "filename", file);
            // Marking the event unsaved puts the star into the title.
            Call(main, "setSaveStatus", false);
            Assert.EndsWith("*", main.Text);

            // After the save the file opens in a new PlnEvent with both groups, and the title
            // shows the file name without the star.
            click("tsButtonSave");
            PlnEvent saved = new PlnEvent();
            Assert.True(saved.Open(file));
            File.Delete(file);
            Assert.Equal(new[] { "Herren", "Damen" }, saved.Gruppen.Values.Select(g => g.Name));
            Assert.Equal("Preisplatteln - " + Path.GetFileName(file), main.Text);
        }

        [Fact]
        public void LicenceDialogStoresNothingOnCancel()
        {
            // A made-up name and key do not pass the check.
            Assert.False(Licensing.CheckKey("Max Mustermann", "ABCD1234ABCD1234ABCD"));
            Assert.False(Licensing.CheckKey("", ""));
            FrmLicence form = new FrmLicence();
            form.Show();
            Field<TextBox>(form, "txtName").Text = "Max Mustermann";
            Field<TextBox>(form, "txtKey").Text = "ABCD1234ABCD1234ABCD";
            // Cancel disposes the dialog and stores no name in the settings, so the program stays
            // unlicensed.
            Field<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("", Settings.Default.LicenceName);
            Assert.False(Licensing.IsLicenced());
        }

        [Fact]
        public void InfoShowsVersionTwo()
        {
            // Checks that the assembly version is 2.0.0.0.
            Assert.Equal(new Version(2, 0, 0, 0), typeof(FrmMain).Assembly.GetName().Version);
        }

        [Fact]
        public void ExitClosesASavedEventWithoutAsking()
        {
            // The groups that showMain adds leave the event counted as saved, so Close goes
            // through without a question and disposes the form.
            showMain();
            main.Close();
            Assert.True(main.IsDisposed);
        }
    }
}
