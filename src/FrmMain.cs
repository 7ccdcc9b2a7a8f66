/*
 * Main window of the event manager. It holds one PlnEvent and shows its groups as tree nodes and
 * the persons of the selected group as list rows. Tree node names of the form "Group_n" or
 * "Rittern_n" and list item names of the form "Person_n" carry the dictionary keys. The selection
 * handlers parse those keys into selectedGroupIndex and selectedPersonIndex, and every edit
 * handler uses them. Edits run through modal dialogs, then write the result back into
 * Veranstaltung, rebuild the affected view and call setSaveStatus(false). Without a licence, group
 * and person counts are capped and some printouts are refused.
 */
namespace Preisplatteln {
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FrmMain : Form {
        /// <summary>
        /// Cap on the number of groups without a licence. mItemGroupNew_Click checks it before the
        /// dialog opens, and mItemOpen_Click applies it to a loaded event by dropping every group
        /// after the third in dictionary order.
        /// </summary>
        private const int unlicencedMaxGroups = 3;
        /// <summary>
        /// Cap on persons per group without a licence. mItemPersonNew_Click checks it, and
        /// mItemOpen_Click applies it when a loaded group holds more.
        /// </summary>
        private const int unlicencedMaxPersons = 5; // pro Gruppe
        /// <summary>
        /// The event being edited. Its Gruppen dictionary is keyed by each group's Index, and each
        /// group's Persons list is keyed by each person's Index. Node and item names carry those
        /// same keys.
        /// </summary>
        public PlnEvent Veranstaltung = new PlnEvent();
        /// <summary>
        /// Path of the current .plnx file. It stays empty after New and after importing a .pln
        /// file, so the next Save falls through to Save As and the title shows no file name.
        /// </summary>
        private String filename = "";
        /// <summary>
        /// Key into Veranstaltung.Gruppen of the group whose persons are listed. It is -1 when no
        /// group node is selected and during a tree rebuild. Both a group node and its Rittern node
        /// set the same key.
        /// </summary>
        private int selectedGroupIndex = -1;
        /// <summary>
        /// Key into the selected group's Persons, parsed from the first selected list item. It is
        /// -1 when nothing is selected. The edit and judgment handlers index with it directly.
        /// </summary>
        private int selectedPersonIndex = -1;
        /// <summary>
        /// False after any change to the event. It drives the asterisk in the title and the save
        /// prompt on closing. Change it only through setSaveStatus so the title stays in step.
        /// </summary>
        private bool isSaved = true;
        /// <summary>
        /// Comparer installed on listViewMain in FrmMain_Load. updatePersonList resets its column
        /// on every rebuild, and listViewMain_ColumnClick changes it.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// True when the current drop was made with the Copy effect, that is, with Ctrl held.
        /// TreeViewDragDropVerarbeiten reads it to choose between copying and moving.
        /// </summary>
        private bool _dragdropCopy;
        /// <summary>
        /// The arguments of the drop being handled, kept so that TreeViewDragDropVerarbeiten can
        /// read the data and the drop point without parameters.
        /// </summary>
        private DragEventArgs _dragEventArgs;
        /// <summary>
        /// Mouse button that started the last list drag. treeViewMain_DragDrop replays its release
        /// into the list.
        /// </summary>
        private MouseButtons _mouseButton;

        public FrmMain() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once at start. The settings upgrade comes first so that licence values stored by an
        /// earlier version are in place before they are checked. Next, an expired test licence and
        /// then any invalid licence are cleared. Last, the list sorter and the Rittern list groups
        /// are set up.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e) {
            // Versionsinfo holen
            string vsnStr = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // A version change means the settings store may be fresh. Upgrade pulls the previous
            // version's user settings across, and storing the new version string keeps this from
            // running on every start.
            if (Properties.Settings.Default.ApplicationVersion != vsnStr) {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.ApplicationVersion = vsnStr;
                Properties.Settings.Default.Save();
            }
            // auf Testversion prüfen
            if (Properties.Settings.Default.LicenceName.ToUpper().StartsWith("TEST") && Properties.Settings.Default.LicenceName.Length == 12) {
                // A test licence name is "TEST" followed by eight characters. Those eight are
                // parsed as one integer in the same year-month-day layout built for today below.
                // int.Parse throws if they are not digits.
                int dt = int.Parse(Properties.Settings.Default.LicenceName.Substring(4, 8));
                // Year*10000 + Month*100 + Day gives an eight-digit number whose numeric order
                // matches calendar order, so a plain integer comparison compares dates.
                int today = DateTime.Today.Year * 10000 + DateTime.Today.Month * 100 + DateTime.Today.Day;
                // Strictly less means the test licence still works on its last day and lapses on
                // the day after.
                if (dt < today) {
                    MessageBox.Show("Ihre Testzeit ist abgelaufen. Das Programm steht Ihnen ab sofort nur eingeschränkt zur Verfügung.", "Testversion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the name also keeps the following CheckKey step from firing,
                    // because that step skips an empty name.
                    Properties.Settings.Default.LicenceName = "";
                    Properties.Settings.Default.LicenceKey = "";
                    Properties.Settings.Default.Save();
                }
            }
            // auf richtige, andere Lizenzierung prüfen
            if (Properties.Settings.Default.LicenceName != "" && !Licensing.CheckKey()) {
                // Reached only for a non-empty name whose key CheckKey rejects. This includes a
                // test name that survived the expiry step.
                MessageBox.Show("Ungültige Lizenz. Das Programm steht Ihnen ab sofort nur eingeschränkt zur Verfügung.", "Lizenzprüfung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Properties.Settings.Default.LicenceName = "";
                Properties.Settings.Default.LicenceKey = "";
                Properties.Settings.Default.Save();
            }
            // PersonenListView anlegen
            this.lvwColumnSorter = new ListViewColumnSorter();
            // Start sorted by the first column, the name, ascending. updatePersonList sets the
            // same values for the normal view.
            this.lvwColumnSorter.SortColumn = 0;
            this.lvwColumnSorter.Order = SortOrder.Ascending;
            // From here on the list sorts through lvwColumnSorter whenever items are added or Sort
            // is called.
            this.listViewMain.ListViewItemSorter = this.lvwColumnSorter;
            // GruppenTreeView anlegen
            updateTreeViewGroups();
        }

        /// <summary>
        /// Prompts only with unsaved changes. Yes runs the normal save path, which may open Save
        /// As. If the user cancels that dialog or the save fails, isSaved is still false and
        /// closing is cancelled. No closes without saving.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e) {
            if (isSaved == false) {
                var result = MessageBox.Show("Möchten Sie die letzten Änderungen speichern?", "Preisplatteln beenden", MessageBoxButtons.YesNoCancel);
                if (result == System.Windows.Forms.DialogResult.Yes) {
                    mItemSave_Click(sender, e);
                    if (isSaved == false) {
                        e.Cancel = true;
                    }
                } else if (result == System.Windows.Forms.DialogResult.Cancel) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Touches the title only when the state really changes, so repeated calls with the same
        /// value cost nothing.
        /// </summary>
        private void setSaveStatus(bool saved) {
            if (isSaved != saved) {
                isSaved = saved;
                updateWindowTitle();
            }
        }
        /// <summary>
        /// Builds the title from the product name, the file name without its folder when there is
        /// one, and "*" when unsaved. A saved event in "C:\x\Fest.plnx" shows "Preisplatteln -
        /// Fest.plnx".
        /// </summary>
        private void updateWindowTitle() {
            if (filename == "") {
                this.Text = Application.ProductName;
                if (isSaved == false) {
                    this.Text += "*";
                }
            } else {
                this.Text = Application.ProductName + " - " + Path.GetFileName(filename);
                if (isSaved == false) {
                    this.Text += "*";
                }
            }

        }
        /// <summary>
        /// Rebuilds the tree from Veranstaltung.Gruppen, keeping the selection by node name. The
        /// selection is remembered, the nodes are recreated, and the group commands and index are
        /// reset. Reselecting the remembered name then fires AfterSelect, which restores
        /// selectedGroupIndex and the list. If that node is gone, the index stays -1 and the list
        /// is emptied.
        /// </summary>
        private void updateGroupList() {
            string selectedNode = "Undefined";
            if (treeViewMain.SelectedNode != null) {
                selectedNode = treeViewMain.SelectedNode.Name;
            }
            // Mono selects the next node while it clears the tree, and such a node may belong to
            // a group that is gone already.
            treeViewMain.AfterSelect -= treeViewMain_AfterSelect;
            treeViewMain.Nodes.Clear();
            treeViewMain.AfterSelect += treeViewMain_AfterSelect;
            // Tree order follows the enumeration order of Gruppen, so MoveGroup is what decides
            // the order shown.
            foreach (KeyValuePair<int, PlnGroup> entry in Veranstaltung.Gruppen) {
                treeViewMain.Nodes.Add(entry.Value.CreateTreeNode());
            }
            updateMenuItems_Group(false);
            updateMenuItems_Person(false);
            // Reset before reselecting, so a deleted group leaves no stale key behind.
            selectedGroupIndex = -1;
            // Searching all levels also finds Rittern child nodes, so a selected Rittern view is
            // restored as well.
            foreach (TreeNode node in treeViewMain.Nodes.Find(selectedNode, true)) {
                treeViewMain.SelectedNode = node;
                node.EnsureVisible();
            }
            updatePersonList();
        }
        /// <summary>
        /// Despite its name, this fills the list's groups, not the tree. It adds one list group per
        /// Rittern place, keyed "lvgRittern1" up to the event's MaxNumberRittern; a maximum of 3
        /// gives three groups. It must run again whenever that maximum changes, because
        /// updatePersonList looks the keys up by name.
        /// </summary>
        private void updateTreeViewGroups() {
            this.Cursor = Cursors.WaitCursor;
            listViewMain.Groups.Clear();
            for (int i = 1; i <= Veranstaltung.MaxNumberRittern; i++) {
                listViewMain.Groups.Add("lvgRittern" + i.ToString(), "Rittern um Platz " + i.ToString());
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Refills the list for selectedGroupIndex, keeping the selected row by item name. A
        /// "Rittern_" node shows only the Rittern candidates, grouped by place and sorted by the
        /// place column. A group node shows every person sorted by name. With no group selected the
        /// list is left empty.
        /// </summary>
        private void updatePersonList() {
            string selectedNode = "Undefined";
            this.Cursor = Cursors.WaitCursor;
            if (listViewMain.SelectedItems.Count > 0) {
                selectedNode = listViewMain.SelectedItems[0].Name;
            }
            listViewMain.Items.Clear();
            // The kind of view comes from the node name alone. A Rittern node and its parent group
            // share selectedGroupIndex.
            bool isRittern = (treeViewMain.SelectedNode == null ? false : treeViewMain.SelectedNode.Name.StartsWith("Rittern_"));
            if (selectedGroupIndex != -1) {
                // Nachrittern oder Platz finden
                Veranstaltung.Gruppen[selectedGroupIndex].UpdatePlaces(Veranstaltung.CountJudges, Veranstaltung.MaxNumberRittern);
                SortedList<int, PlnPerson> persons;
                if (isRittern) {
                    // Column 2 is the place column, so Rittern rows appear by place within their
                    // list groups.
                    persons = Veranstaltung.Gruppen[selectedGroupIndex].GetRitternPersons(Veranstaltung.CountJudges);
                    listViewMain.ShowGroups = true;
                    this.lvwColumnSorter.SortColumn = 2;
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                } else {
                    persons = Veranstaltung.Gruppen[selectedGroupIndex].Persons;
                    listViewMain.ShowGroups = false;
                    this.lvwColumnSorter.SortColumn = 0;
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
                }
                // Teilnehmerliste erzeugen
                ListViewItem item;
                foreach (KeyValuePair<int, PlnPerson> entry in persons) {
                    item = entry.Value.CreateListViewItem(Veranstaltung.CountJudges, isRittern);
                    // In the Rittern view, persons placed beyond MaxNumberRittern are skipped.
                    // With a maximum of 3, a person with PlaceRittern 4 is not shown. The normal
                    // view shows everyone.
                    if (entry.Value.PlaceRittern <= Veranstaltung.MaxNumberRittern || isRittern == false) {
                        if (isRittern) {
                            // The key must exist from updateTreeViewGroups, which adds groups only
                            // for places 1 up to the maximum.
                            item.Group = listViewMain.Groups["lvgRittern" + entry.Value.PlaceRittern.ToString()];
                        }
                        listViewMain.Items.Add(item);
                    }
                }
            }
            // Reset here. Selecting the restored row below raises ItemSelectionChanged, which sets
            // it again.
            selectedPersonIndex = -1;
            // Auswahl wieder herstellen
            foreach (ListViewItem item in listViewMain.Items.Find(selectedNode, true)) {
                item.Selected = true;
                item.EnsureVisible();
            }
            updateMenuItems_Person(false);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Switches the commands that need a selected group. New group in the menu and on the
        /// toolbar is never switched, so it stays available with no selection.
        /// </summary>
        private void updateMenuItems_Group(bool enabled) {
            // Gruppe bearbeiten
            mItemGroupEdit.Enabled = enabled;
            // Gruppe löschen
            mItemGroupDelete.Enabled = enabled;
            // neues Mitglied
            mItemPersonNew.Enabled = enabled;
            // Startnummernvergabe
            mItemNumberSetter.Enabled = enabled;
            // neuer Teilnehmer
            tsButtonPersonNew.Enabled = enabled;
            // Gruppe nach unten verschieben
            tsButtonGroupMoveDown.Enabled = enabled;
            // Gruppe nach oben verschieben
            tsButtonGroupMoveUp.Enabled = enabled;


        }
        /// <summary>
        /// Switches the person commands in the main menu, plus Edit and Delete in the context menu.
        /// New and Judgment in the context menu are not switched here.
        /// </summary>
        private void updateMenuItems_Person(bool enabled) {
            // Teilnehmer bearbeiten
            mItemPersonEdit.Enabled = enabled;
            tsMIPersonEdit.Enabled = enabled;
            // Teilnehmer löschen
            mItemPersonDelete.Enabled = enabled;
            tsMIPersonDelete.Enabled = enabled;
            // Wertungsbearbeitung
            mItemPersonJudgment.Enabled = enabled;
        }

        // Hauptmenu
        private void mItemExit_Click(object sender, EventArgs e) {
            // Application.Exit raises FormClosing, so the unsaved-changes prompt in
            // FrmMain_FormClosing still applies.
            Application.Exit();
        }
        /// <summary>
        /// Builds the product info text. A key that CheckKey rejects shows as demo. A valid test
        /// licence shows its end date, and any other valid licence shows the licence name.
        /// </summary>
        private void mItemInfo_Click(object sender, EventArgs e) {
            string licenceText = "";
            string testText = "";
            if (Properties.Settings.Default.LicenceName.ToUpper().StartsWith("TEST") && Properties.Settings.Default.LicenceName.Length == 12) {
                String dt = Properties.Settings.Default.LicenceName.Substring(4, 8);
                // Reorders the eight year-month-day digits into day.month.year for display.
                testText = "TEST-Version bis " + dt.Substring(6, 2) + "." + dt.Substring(4, 2) + "." + dt.Substring(0, 4);
            }
            licenceText += "Preisplatteln\n";
            licenceText += "Version " + Application.ProductVersion + "\n\n";
            if (Licensing.CheckKey() == false) {
                licenceText += "DEMO-Version\n\n";
            } else if (testText != "") {
                licenceText += testText + "\n\n";
            } else {
                licenceText += "Linzenziert auf\n" + Properties.Settings.Default.LicenceName + "\n\n";
            }
            licenceText += "©2013 Franz Mitetor";
            MessageBox.Show(licenceText, "Produktinfo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// With a valid licence, offers to delete it and then opens the licence form. Without one,
        /// the form opens at once. Show is modeless, so this handler returns immediately.
        /// </summary>
        private void mItemLizenz_Click(object sender, EventArgs e) {
            if (Licensing.CheckKey()) {
                if (MessageBox.Show("Die Anwendung ist lizenziert auf\n\n" + Properties.Settings.Default.LicenceName + "\n\n\nWollen Sie die Lizenzierung löschen?", "Lizenzierung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                    Properties.Settings.Default.LicenceName = "";
                    Properties.Settings.Default.LicenceKey = "";
                    Properties.Settings.Default.Save();
                    FrmLicence licenceMask = new FrmLicence();
                    licenceMask.Show(this);
                }
            } else {
                FrmLicence licenceMask = new FrmLicence();
                licenceMask.Show(this);
            }
        }

        // DisplayMenu
        private void mItemUpdate_Click(object sender, EventArgs e) {
            // A full tree rebuild, which also recalculates places and refills the list for the
            // reselected group.
            updateGroupList();
        }
        // DateiMenu
        private void mItemNew_Click(object sender, EventArgs e) {
            // Starts an empty event. The presets dialog follows at once so name, judges and
            // Rittern count can be set. The event is marked unsaved even if that dialog is
            // cancelled.
            Veranstaltung.Clear();
            filename = "";
            // Set directly because setSaveStatus below only updates the title when the saved state
            // changes.
            this.Text = Application.ProductName;
            updateGroupList();
            mItemPresets_Click(sender, e);
            setSaveStatus(false);
        }
        private void mItemOpen_Click(object sender, EventArgs e) {
            // create an OpenFileDialog to request a file to open
            openFileDialog1.Title = "Veranstaltung öffnen";
            openFileDialog1.DefaultExt = "plnx";
            // The first filter entry accepts both formats. The extension check below sends old
            // .pln files to Import and everything else to Open.
            openFileDialog1.Filter = "Platteln (*.plnx;*.pln)|*.plnx;*.pln|Platteln 1.x (*.pln)|*.pln";
            openFileDialog1.FileName = "";
            openFileDialog1.Multiselect = false;
            openFileDialog1.CheckFileExists = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                if (File.Exists(openFileDialog1.FileName)) {
                    this.Cursor = Cursors.WaitCursor;
                    bool opened = false;
                    // GetExtension includes the dot and the comparison is case-sensitive, so only
                    // a lower-case ".pln" is imported.
                    if (Path.GetExtension(openFileDialog1.FileName) == ".pln") {
                        // An imported event gets no filename, so the next Save asks for a new
                        // .plnx name instead of writing over the old-format file.
                        if (Veranstaltung.Import(openFileDialog1.FileName)) {
                            opened = true;
                            FileInfo fiEvent = new FileInfo(openFileDialog1.FileName);
                            // Names the event after the file without its four-character ".pln"
                            // ending, so "Fest.pln" becomes "Fest".
                            Veranstaltung.Name = fiEvent.Name.Remove(fiEvent.Name.Length-4);
                            filename = "";
                            selectedGroupIndex = -1;
                            selectedPersonIndex = -1;
                            updateWindowTitle();
                            updateTreeViewGroups();
                            updateGroupList();
                            // Shows the presets after an import so settings can be checked, for
                            // example the judge count.
                            mItemPresets_Click(sender, e);
                        }
                    } else {
                        // A .plnx file keeps its path, so later saves go straight back to it.
                        if (Veranstaltung.Open(openFileDialog1.FileName)) {
                            opened = true;
                            filename = openFileDialog1.FileName;
                            selectedGroupIndex = -1;
                            selectedPersonIndex = -1;
                            updateWindowTitle();
                            updateTreeViewGroups();
                            updateGroupList();
                        }
                    }
                    // A failed open has cleared the event and may have read part of the file, so
                    // the views show what it holds now, and it is not marked as saved.
                    if (opened == false) {
                        updateTreeViewGroups();
                        updateGroupList();
                    }
                    this.Cursor = Cursors.Default;
                    // Demo trim of a loaded event. Groups after the third in dictionary order are
                    // removed. Each kept group keeps only its first five persons in key order.
                    // Keys are collected first because removing from a collection while
                    // enumerating it throws. With five groups and seven persons in the first,
                    // groups four and five go, and so do persons six and seven of the first.
                    if (Licensing.IsLicenced() == false) {
                        int i = 0;
                        bool recalc = false;
                        List<int> removeG = new List<int>();
                        List<int> removeP = new List<int>();
                        foreach (KeyValuePair<int, PlnGroup> entryG in Veranstaltung.Gruppen) {
                            if (i >= unlicencedMaxGroups) {
                                removeG.Add(entryG.Key);
                            } else if (entryG.Value.Persons.Count > unlicencedMaxPersons) {
                                int t = 0;
                                // Reused for each group, so it holds only the keys of the group
                                // being trimmed.
                                removeP.Clear();
                                foreach (KeyValuePair<int, PlnPerson> entryP in entryG.Value.Persons) {
                                    if (t >= unlicencedMaxPersons) {
                                        removeP.Add(entryP.Key);
                                    }
                                    t++;
                                }
                                foreach (int x in removeP) {
                                    recalc = true;
                                    entryG.Value.Persons.Remove(x);
                                }
                            }
                            i++;
                        }
                        foreach (int x in removeG) {
                            recalc = true;
                            Veranstaltung.Gruppen.Remove(x);
                        }
                        if (recalc) {
                            MessageBox.Show("Bei der DEMO-Version sind maximal " + unlicencedMaxGroups.ToString() + " Gruppen und " + unlicencedMaxPersons.ToString() + " Personen pro Gruppe möglich.\n\nBitte lizenzieren Sie das Programm um dieses uneingeschränkt verwenden zu können.", "Eingeschränkte Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            updateTreeViewGroups();
                            updateGroupList();
                        }
                    }
                    // Saved state follows the open result. A successful load counts as saved even
                    // after a demo trim, and a failed one counts as unsaved.
                    setSaveStatus(opened);
                }
            }
            toolStripSLMain.Text = "Bereit.";
        }
        /// <summary>
        /// Falls back to Save As when there is no path yet or the file has vanished since it was
        /// opened or saved.
        /// </summary>
        private void mItemSave_Click(object sender, EventArgs e) {
            if ((filename == "") || !File.Exists(filename)) {
                mItemSaveAs_Click(sender, e);
            } else {
                if (Veranstaltung.Save(filename)) {
                    toolStripSLMain.Text = "Veranstaltung gespeichert.";
                    setSaveStatus(true);
                } else {
                    toolStripSLMain.Text = "Veranstaltung wurde nicht gespeichert.";
                }
            }
        }
        /// <summary>
        /// Proposes the event name, or the product name when the event has none, with the .plnx
        /// extension.
        /// </summary>
        private void mItemSaveAs_Click(object sender, EventArgs e) {
            saveFileDialog1.Title = "Veranstaltung speichern";
            saveFileDialog1.DefaultExt = "plnx";
            if (Veranstaltung.Name == "") {
                saveFileDialog1.FileName = Application.ProductName + ".plnx";
            } else {
                saveFileDialog1.FileName = Veranstaltung.Name + ".plnx";
            }
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = "Platteln (*.plnx)|*.plnx|Alle Dateien (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.OverwritePrompt = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // The path is taken over before the save is attempted, so after a failed write the
                // next Save still targets it.
                filename = saveFileDialog1.FileName;
                if (Veranstaltung.Save(filename)) {
                    updateWindowTitle();
                    toolStripSLMain.Text = "Veranstaltung gespeichert.";
                    setSaveStatus(true);
                } else {
                    toolStripSLMain.Text = "Veranstaltung wurde nicht gespeichert.";
                }
            }
            
        }

        // GruppeMenu
        private void mItemGroupNew_Click(object sender, EventArgs e) {
            // The demo limit is checked before the dialog, so no group is built that could not be
            // added.
            if (Licensing.IsLicenced() == false && Veranstaltung.Gruppen.Count >= unlicencedMaxGroups) {
                MessageBox.Show("Bei der DEMO-Version können maximal " + unlicencedMaxGroups.ToString() + " Gruppen angelegt werden. Bitte lizenzieren Sie das Programm um dieses uneingeschränkt verwenden zu können.", "Eingeschränkte Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                FrmGroup groupForm = new FrmGroup();
                groupForm.OpenType = FrmGroup.OpenTypes.New;
                if (groupForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    // The key comes from the event only after OK, so a cancelled dialog uses up no
                    // index.
                    groupForm.Gruppe.Index = Veranstaltung.NextGroupIndex;
                    Veranstaltung.Gruppen.Add(groupForm.Gruppe.Index, groupForm.Gruppe);
                    updateGroupList();
                    setSaveStatus(false);
                }
            }
        }
        private void mItemGroupEdit_Click(object sender, EventArgs e) {
            // Only group nodes can be edited. A Rittern node passes the enabled menu item but does
            // nothing here.
            if (treeViewMain.SelectedNode.Name.StartsWith("Group_")) {
                FrmGroup groupForm = new FrmGroup();
                groupForm.OpenType = FrmGroup.OpenTypes.Edit;
                // The form gets the stored group, and its Gruppe replaces the entry on OK.
                groupForm.Gruppe = Veranstaltung.Gruppen[selectedGroupIndex];
                if (groupForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    Veranstaltung.Gruppen[selectedGroupIndex] = groupForm.Gruppe;
                    updateGroupList();
                    setSaveStatus(false);
                }
            }
        }
        private void mItemGroupDelete_Click(object sender, EventArgs e) {
            if (selectedGroupIndex != -1) {
                if (MessageBox.Show("Wollen Sie die Gruppe \"" + Veranstaltung.Gruppen[selectedGroupIndex].Name + "\" wirklich löschen?", "Gruppe löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                    // After the entry is removed, the index is reset and updateGroupList finds no
                    // node by the old name, so the list ends up empty.
                    Veranstaltung.Gruppen.Remove(selectedGroupIndex);
                    selectedGroupIndex = -1;
                    updateGroupList();
                    setSaveStatus(false);
                }
            }
        }

        // PersonMenu
        private void mItemPersonNew_Click(object sender, EventArgs e) {
            // The menu entries are disabled without a group, but the context menu entry is not, so
            // this guard is needed.
            if (selectedGroupIndex == -1) {
                return;
            }
            if (Licensing.IsLicenced() == false && Veranstaltung.Gruppen[selectedGroupIndex].Persons.Count >= unlicencedMaxPersons) {
                MessageBox.Show("Bei der DEMO-Version können maximal " + unlicencedMaxPersons.ToString() + " Personen pro Gruppe angelegt werden. Bitte lizenzieren Sie das Programm um dieses uneingeschränkt verwenden zu können.", "Eingeschränkte Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                FrmPerson personForm = new FrmPerson();
                personForm.OpenType = FrmPerson.OpenTypes.New;
                bool firstTry = true;
                // The dialog is always shown once. It is shown again as long as the form reports
                // NextNewPerson and the demo limit leaves room, which allows entering several
                // persons in a row.
                for (; (personForm.NextNewPerson || firstTry) && (Licensing.IsLicenced() || Veranstaltung.Gruppen[selectedGroupIndex].Persons.Count < unlicencedMaxPersons); firstTry = false) {
                    if (personForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                        // The person key comes from a counter on the event, not on the group. A
                        // dragged person can therefore keep its key when it moves to another
                        // group.
                        personForm.Person.Index = Veranstaltung.NextPersonIndex;
                        Veranstaltung.Gruppen[selectedGroupIndex].Persons.Add(personForm.Person.Index, personForm.Person);
                        updatePersonList();
                        setSaveStatus(false);
                    }
                }
            }
        }
        /// <summary>
        /// Edits exactly one selected person. Instead of rebuilding the list, the old row is
        /// swapped for a new one built from the edited person and that row is selected.
        /// </summary>
        private void mItemPersonEdit_Click(object sender, EventArgs e) {
            if (listViewMain.SelectedItems.Count == 1) {
                FrmPerson personForm = new FrmPerson();
                personForm.OpenType = FrmPerson.OpenTypes.Edit;
                personForm.Person = Veranstaltung.Gruppen[selectedGroupIndex].Persons[selectedPersonIndex];
                if (personForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    Veranstaltung.Gruppen[selectedGroupIndex].Persons[selectedPersonIndex] = personForm.Person;
                    listViewMain.SelectedItems[0].Remove();
                    // The row is built without the Rittern flag, as for the normal group view.
                    ListViewItem newItem = listViewMain.Items.Add(personForm.Person.CreateListViewItem(Veranstaltung.CountJudges));
                    listViewMain.SelectedItems.Clear();
                    newItem.Selected = true;
                    newItem.EnsureVisible();
                    setSaveStatus(false);
                }
            }
        }
        /// <summary>
        /// Deletes every selected row after one confirmation. Each key is parsed from the item
        /// name, so "Person_12" removes key 12 from the selected group.
        /// </summary>
        private void mItemPersonDelete_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Wollen Sie die ausgewählten Personen wirklich löschen?", "Teilnehmer löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                int personIndex;
                foreach (ListViewItem item in listViewMain.SelectedItems) {
                    personIndex = int.Parse(item.Name.Replace("Person_", ""));
                    Veranstaltung.Gruppen[selectedGroupIndex].Persons.Remove(personIndex);
                    selectedPersonIndex = -1;
                    item.Remove();
                }
                setSaveStatus(false);
            }
        }
                        
        // VeranstaltungsMenü
        private void mItemPresets_Click(object sender, EventArgs e) {
            // Copies the event settings into the dialog and back on OK. List groups are rebuilt
            // because MaxNumberRittern may change. The list is refilled because CountJudges
            // affects the rows.
            FrmPresets presetsForm = new FrmPresets();
            presetsForm.EventName = Veranstaltung.Name;
            presetsForm.EventLocation = Veranstaltung.Location;
            presetsForm.EventDate = Veranstaltung.Date;
            presetsForm.CountJudges = Veranstaltung.CountJudges;
            presetsForm.MaxNumRittern = Veranstaltung.MaxNumberRittern;
            if (presetsForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                Veranstaltung.Name = presetsForm.EventName;
                Veranstaltung.Location = presetsForm.EventLocation;
                Veranstaltung.Date = presetsForm.EventDate;
                Veranstaltung.CountJudges = presetsForm.CountJudges;
                Veranstaltung.MaxNumberRittern = presetsForm.MaxNumRittern;
                updateTreeViewGroups();
                updatePersonList();
                setSaveStatus(false);
            }
        }
        /// <summary>
        /// The dialog works on the stored group object itself. The list is refilled and the event
        /// marked unsaved whatever the dialog returns.
        /// </summary>
        private void mItemNumberSetter_Click(object sender, EventArgs e) {
            if (selectedGroupIndex != -1) {
                FrmNumberSetter numberSetter = new FrmNumberSetter();
                numberSetter.Gruppe = Veranstaltung.Gruppen[selectedGroupIndex];
                numberSetter.ShowDialog(this);
                updatePersonList();
                setSaveStatus(false);
            }
        }
        /// <summary>
        /// A clone is passed so that a cancelled dialog leaves the stored person untouched.
        /// </summary>
        private void mItemPersonJudgment_Click(object sender, EventArgs e) {
            if (listViewMain.SelectedItems.Count == 1) {
                bool isRittern = (treeViewMain.SelectedNode == null ? false : treeViewMain.SelectedNode.Name.StartsWith("Rittern_"));
                editJudgement(Veranstaltung.Gruppen[selectedGroupIndex].Persons[selectedPersonIndex].Clone(), isRittern, false);
            }
        }
        /// <summary>
        /// Shows the judgment dialog for a copy of a person. On OK, a copy of the result is stored
        /// under that person's own key and the list is refilled. If the dialog asks for the next
        /// person, the one with the smallest start number above the current one is opened the same
        /// way, recursively. The chain ends at the highest number or on cancel.
        /// </summary>
        private void editJudgement(PlnPerson person, bool isRittern, bool showNextPerson) {
            FrmJudgment judgmentForm = new FrmJudgment();
            judgmentForm.CountJudges = Veranstaltung.CountJudges;
            judgmentForm.IsRittern = isRittern;
            judgmentForm.Person = person;
            judgmentForm.ShowNextPerson = showNextPerson;
            if (judgmentForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                Veranstaltung.Gruppen[selectedGroupIndex].Persons[judgmentForm.Person.Index] = judgmentForm.Person.Clone();
                updatePersonList();
                // nächste Person holen für direkte Wertung
                int nextIndex = -1;
                if (judgmentForm.ShowNextPerson) {
                    // Person mit höherer Startnummer suchen
                    foreach (KeyValuePair<int, PlnPerson> entry in Veranstaltung.Gruppen[selectedGroupIndex].Persons) {
                        // The first person with a higher number becomes the candidate. Later ones
                        // replace it only if their number lies between the current number and the
                        // candidate's. With numbers 3, 7 and 5 and current 3, the candidate
                        // becomes 7 and then 5.
                        if (nextIndex == -1 && judgmentForm.Person.Number < entry.Value.Number) {
                            nextIndex = entry.Key;
                        } else if (nextIndex >= 0 && judgmentForm.Person.Number < entry.Value.Number && Veranstaltung.Gruppen[selectedGroupIndex].Persons[nextIndex].Number > entry.Value.Number) {
                            nextIndex = entry.Key;
                        }
                    }
                    if (nextIndex >= 0) {
                        editJudgement(Veranstaltung.Gruppen[selectedGroupIndex].Persons[nextIndex].Clone(), isRittern, true);
                    }
                }
                // Runs after any recursive call returns, once per judgment accepted in the chain.
                setSaveStatus(false);
            }
        }

        // DruckenMenü
        private void printList(ListPrinting.PrintingListType listType) {
            // The print dialog gets all groups, with the current group preselected, and returns
            // the chosen ones in GruppenSelected. Winner and Ritter lists depend on places, so
            // those are recalculated for the chosen groups before printing.
            FrmPrint printForm = new FrmPrint();
            printForm.Gruppen = Veranstaltung.Gruppen;
            printForm.Title = Veranstaltung.Name;
            if (selectedGroupIndex != -1) {
                printForm.GruppenSelected.Add(selectedGroupIndex, Veranstaltung.Gruppen[selectedGroupIndex]);
            }
            if (printForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                if (listType == ListPrinting.PrintingListType.Winnerlist || listType == ListPrinting.PrintingListType.Ritterlist) {
                    foreach (KeyValuePair<int, PlnGroup> entry in printForm.GruppenSelected) {
                        entry.Value.UpdatePlaces(Veranstaltung.CountJudges, Veranstaltung.MaxNumberRittern);
                    }
                }
                ListPrinting printing = new ListPrinting();
                printing.Gruppen = printForm.GruppenSelected;
                printing.Title = printForm.Title;
                printing.CountJudges = Veranstaltung.CountJudges;
                printing.Print(listType);
            }
            
        }
        private void mItemPrintStartlist_Click(object sender, EventArgs e) {
            printList(ListPrinting.PrintingListType.Startlist);
        }
        private void mItemPrintWinner_Click(object sender, EventArgs e) {
            printList(ListPrinting.PrintingListType.Winnerlist);
        }
        private void mItemPrintJudges_Click(object sender, EventArgs e) {
            // Judge lists, like value lists below, are refused without a licence. Start, winner
            // and Ritter lists are not.
            if (Licensing.IsLicenced() == false) {
                MessageBox.Show("Bei der DEMO-Version ist der Druck von Preisrichterlisten nicht möglich. Bitte lizenzieren Sie das Programm um dieses uneingeschränkt verwenden zu können.", "Eingeschränkte Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                printList(ListPrinting.PrintingListType.Judgelist);
            }
        }
        private void mItemPrintValues_Click(object sender, EventArgs e) {
            if (Licensing.IsLicenced() == false) {
                MessageBox.Show("Bei der DEMO-Version ist der Druck von Wertungslisten nicht möglich. Bitte lizenzieren Sie das Programm um dieses uneingeschränkt verwenden zu können.", "Eingeschränkte Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                printList(ListPrinting.PrintingListType.Valuelist);
            }
        }

        private void ritternlisteToolStripMenuItem_Click(object sender, EventArgs e) {
            printList(ListPrinting.PrintingListType.Ritterlist);
        }
        
        // ToolStrip
        private void tsButtonExit_Click(object sender, EventArgs e) {
            // The toolbar buttons, like the context menu entries below, only forward to the menu
            // handlers, so limits and prompts apply the same way.
            mItemExit_Click(sender, e);
        }
        private void tsButtonUpdate_Click(object sender, EventArgs e) {
            mItemUpdate_Click(sender, e);
        }
        private void tsButtonOpen_Click(object sender, EventArgs e) {
            mItemOpen_Click(sender, e);
        }
        private void tsButtonSave_Click(object sender, EventArgs e) {
            mItemSave_Click(sender, e);
        }
        private void tsButtonPersonNew_Click(object sender, EventArgs e) {
            mItemPersonNew_Click(sender, e);
        }
        private void tsButtonGroupAdd_Click(object sender, EventArgs e) {
            mItemGroupNew_Click(sender, e);
        }
        private void tsButtonNew_Click(object sender, EventArgs e) {
            mItemNew_Click(sender, e);
        }
        private void tsButtonGroupMoveUp_Click(object sender, EventArgs e) {
            // Only a group node with a sibling above it can move. Rittern nodes are children and
            // are excluded by the name check.
            if (treeViewMain.SelectedNode != null && treeViewMain.SelectedNode.PrevNode != null && treeViewMain.SelectedNode.Name.StartsWith("Group_")) {
                int newIndex = int.Parse(treeViewMain.SelectedNode.PrevNode.Name.Replace("Group_", ""));
                int currentIndex = int.Parse(treeViewMain.SelectedNode.Name.Replace("Group_", ""));
                Veranstaltung.MoveGroup(currentIndex,newIndex);
                // The selection goes to the neighbouring node before the rebuild, because
                // updateGroupList reselects whatever node name is selected when it runs.
                treeViewMain.SelectedNode = treeViewMain.SelectedNode.PrevNode;
                updateGroupList();
            }
        }
        private void tsButtonGroupMoveDown_Click(object sender, EventArgs e) {
            // The mirror of the move up, using the sibling below.
            if (treeViewMain.SelectedNode != null && treeViewMain.SelectedNode.NextNode != null && treeViewMain.SelectedNode.Name.StartsWith("Group_")) {
                int newIndex = int.Parse(treeViewMain.SelectedNode.NextNode.Name.Replace("Group_", ""));
                int currentIndex = int.Parse(treeViewMain.SelectedNode.Name.Replace("Group_", ""));
                Veranstaltung.MoveGroup(currentIndex, newIndex);
                treeViewMain.SelectedNode = treeViewMain.SelectedNode.NextNode;
                updateGroupList();
            }
        }

        // GruppenTreeView
        private void treeViewMain_AfterSelect(object sender, TreeViewEventArgs e) {
            // Any selected node enables the group commands, including a Rittern node. Handlers
            // that need a real group node check the name themselves.
            updateMenuItems_Group(true);
            if (treeViewMain.SelectedNode.Name.StartsWith("Group_")) {
                selectedGroupIndex = int.Parse(treeViewMain.SelectedNode.Name.Replace("Group_", ""));
            } else if (treeViewMain.SelectedNode.Name.StartsWith("Rittern_")) {
                // A Rittern node maps to the key of its group, so the same persons are used, only
                // shown differently.
                selectedGroupIndex = int.Parse(treeViewMain.SelectedNode.Name.Replace("Rittern_", ""));
            } else {
                selectedGroupIndex = -1;
            }
            updatePersonList();
        }
        private void treeViewMain_DragEnter(object sender, DragEventArgs e) {
            /* This event occurs when the user drags an item onto the
                TreeView control's client area. */
            // Check whether the data is of the correct type
            if (e.Data.GetDataPresent(typeof(ListViewItem))) {
               // Bei gedrückter Strg-Taste kopieren, sonst verschieben
               // (Mono hands no key state to a drag, so the Ctrl key is read as well)
               if ((e.KeyState & 8) == 8 || (Control.ModifierKeys & Keys.Control) == Keys.Control)
                  e.Effect = DragDropEffects.Copy;
               else
                  e.Effect = DragDropEffects.Move;
            } else {
               // Anything other than a dragged list row is refused.
               e.Effect = DragDropEffects.None;
            }

        }
        /// <summary>
        /// Stores the drop and its effect in fields for TreeViewDragDropVerarbeiten, replays the
        /// mouse release into the list, runs the move or copy, and clears the drag highlight.
        /// </summary>
        private void treeViewMain_DragDrop(object sender, DragEventArgs e) {
            _dragEventArgs = e;
            _dragdropCopy = e.Effect == DragDropEffects.Copy;
            // Mono hands the mouse release of a drop to no one, so its list would keep the dragged
            // row as pressed and fail at the next click once that row is gone. The list gets the
            // release here, before the move takes the row away.
            FieldInfo listRows = typeof(ListView).GetField("item_control", BindingFlags.Instance | BindingFlags.NonPublic);
            // On .NET's ListView no such field exists, so the replay happens only where it is
            // found.
            if (listRows != null) {
                // The release is sent with the button remembered in listViewMain_ItemDrag, at a
                // point outside every row.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(listRows.GetValue(listViewMain), new object[] { new MouseEventArgs(_mouseButton, 0, -1, -1, 0) });
            }
            TreeViewDragDropVerarbeiten();
            // tnOver noch zurücksetzen falls unten reingeschnitten wird
            if (tnOver != null) {
                // An empty Color resets the node's text colour to the tree's default.
                tnOver.ForeColor = new Color();
            }
        }
        /// <summary>
        /// Handles a person row dropped on a group node. A drop on the person's own group, on a
        /// Rittern node or on empty space does nothing. A move transfers the person under the same
        /// key and refills the list. A copy adds a clone with a new key, and the source list is
        /// unchanged.
        /// </summary>
        private void TreeViewDragDropVerarbeiten() {
            // Check whether the data is of the correct type
            if (_dragEventArgs.Data.GetDataPresent(typeof(ListViewItem))) {
                ListViewItem draggedPerson = _dragEventArgs.Data.GetData(typeof(ListViewItem)) as ListViewItem;
                // Drag coordinates are in screen space and must be converted before GetNodeAt.
                Point targetScreen = new Point(_dragEventArgs.X, _dragEventArgs.Y);
                Point targetClient = treeViewMain.PointToClient(targetScreen);
                TreeNode targetNode = treeViewMain.GetNodeAt(targetClient);
                if (targetNode != null && targetNode.Name.StartsWith("Group_") && draggedPerson.Name.StartsWith("Person_")) {
                    int groupIndex = int.Parse(targetNode.Name.Replace("Group_", ""));
                    int personIndex = int.Parse(draggedPerson.Name.Replace("Person_", ""));
                    if (groupIndex != selectedGroupIndex) {
                        // Person in eine andere Gruppe verschieben
                        if (_dragdropCopy == false) {
                            // The person keeps its key, so the target group must not hold that key
                            // yet; SortedList.Add throws on a duplicate. The entry is added before
                            // it is removed, so it is never held by neither group.
                            Veranstaltung.Gruppen[groupIndex].Persons.Add(personIndex, Veranstaltung.Gruppen[selectedGroupIndex].Persons[personIndex]);
                            Veranstaltung.Gruppen[selectedGroupIndex].Persons.Remove(personIndex);
                            updatePersonList();
                        } else {
                            PlnPerson neu = Veranstaltung.Gruppen[selectedGroupIndex].Persons[personIndex].Clone();
                            // A copy needs a fresh key, or both groups would hold persons with the
                            // same Index.
                            neu.Index = Veranstaltung.NextPersonIndex;
                            Veranstaltung.Gruppen[groupIndex].Persons.Add(neu.Index, neu);
                        }
                        setSaveStatus(false);
                    }
                }
            }
        }
        /// <summary>
        /// The node highlighted under the cursor during a drag. Its colour is reset on the next
        /// DragOver, on DragLeave and after a drop.
        /// </summary>
        TreeNode tnOver;
        /// <summary>
        /// Resets the previous highlight, then highlights and expands the node under the cursor, so
        /// Rittern children become reachable as drop points.
        /// </summary>
        private void treeViewMain_DragOver(object sender, DragEventArgs e) {
            // basiert auf http://www.codeproject.com/Articles/33900/How-To-Have-DragDrop-and-Mouse-Selection-Simultane
            if (tnOver != null) {
                tnOver.ForeColor = new Color(); //Nodes-Schriftfarbe soll zurückgesetzt werden
            }
            tnOver = treeViewMain.GetNodeAt(treeViewMain.PointToClient(new Point(e.X, e.Y)));
            if (tnOver != null) {
                tnOver.ForeColor = Color.RoyalBlue; //Nodes-Schriftfarbe soll hervorgehoben werden
                if (!tnOver.IsExpanded) {
                    tnOver.Expand(); //Node soll geöffnet werden wenn er einen Subnode hat.
                }
            }
        }
        private void treeViewMain_DragLeave(object sender, EventArgs e) {
            if (tnOver != null)
                tnOver.ForeColor = new Color(); //Nodes-Schriftfarbe soll zurückgesetzt werden
        }
        private void treeViewMain_KeyUp(object sender, KeyEventArgs e) {
            // Delete in the tree asks to delete the selected group, through the same confirmation
            // as the menu.
            if (e.KeyCode == Keys.Delete) {
                mItemGroupDelete_Click(sender, e);
            }
        }


        // ListView
        private void listViewMain_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            // Only the first selected row sets selectedPersonIndex, even when several are
            // selected. Delete still handles all of them.
            if (listViewMain.SelectedItems.Count > 0) {
                selectedPersonIndex = int.Parse(listViewMain.SelectedItems[0].Name.Replace("Person_", ""));
                updateMenuItems_Person(true);
            } else {
                selectedPersonIndex = -1;
                updateMenuItems_Person(false);
            }
        }
        /// <summary>
        /// A person with start number 0 opens the person dialog so a number can be set first.
        /// Anyone else goes straight to judgment.
        /// </summary>
        private void listViewMain_DoubleClick(object sender, EventArgs e) {
            if (listViewMain.SelectedItems.Count > 0 && selectedGroupIndex != -1 && selectedPersonIndex != -1) {
                if (Veranstaltung.Gruppen[selectedGroupIndex].Persons[selectedPersonIndex].Number == 0) {
                    mItemPersonEdit_Click(sender, e);
                } else {
                    mItemPersonJudgment_Click(sender, e);
                }
            }
        }
        private void listViewMain_KeyUp(object sender, KeyEventArgs e) {
            // Delete in the list removes all selected persons after confirmation.
            if (e.KeyCode == Keys.Delete) {
                mItemPersonDelete_Click(sender, e);
            }
        }
        /// <summary>
        /// The dragged data is the row itself, which TreeViewDragDropVerarbeiten reads back by
        /// type. Both effects are offered, and the tree's DragEnter picks Copy or Move from the
        /// Ctrl key.
        /// </summary>
        private void listViewMain_ItemDrag(object sender, ItemDragEventArgs e) {
            ListViewItem dragged = (ListViewItem)e.Item;           // Get the item being dragged
            _mouseButton = e.Button;                              // Remember which mouse button is down                             
            this.DoDragDrop(dragged, DragDropEffects.Move | DragDropEffects.Copy);
        }
        /// <summary>
        /// Clicking the sorted column flips its direction. Clicking any other column sorts it
        /// ascending. updatePersonList resets the column on the next rebuild.
        /// </summary>
        private void listViewMain_ColumnClick(object sender, ColumnClickEventArgs e) {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn) {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending) {
                    lvwColumnSorter.Order = SortOrder.Descending;
                } else {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            } else {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.listViewMain.Sort();
        }


        // KontextMenüPerson
        private void tsMIPersonNew_Click(object sender, EventArgs e) {
            // Context menu entries forward to the menu handlers, so the same demo limits and
            // confirmations apply.
            mItemPersonNew_Click(sender, e);
        }
        private void tsMIPersonEdit_Click(object sender, EventArgs e) {
            mItemPersonEdit_Click(sender, e);
        }
        private void tsMIPersonDelete_Click(object sender, EventArgs e) {
            mItemPersonDelete_Click(sender, e);
        }
        private void tsMIPersonJudgement_Click(object sender, EventArgs e) {
            mItemPersonJudgment_Click(sender, e);
        }
    }
}
