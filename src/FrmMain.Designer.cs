namespace Preisplatteln {
    partial class FrmMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.mItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPrintStartlist = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPrintWinner = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPrintJudges = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPrintValues = new System.Windows.Forms.ToolStripMenuItem();
            this.ritternlisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPersonNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPersonEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPersonJudgment = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPersonDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemGroupNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemGroupEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemGroupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemNumberSetter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mItemPresets = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemHelpContent = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemLizenz = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripSLMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripPBMain = new System.Windows.Forms.ToolStripProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tsButtonNew = new System.Windows.Forms.ToolStripButton();
            this.tsButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.tsButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonPersonNew = new System.Windows.Forms.ToolStripButton();
            this.tsButtonGroupAdd = new System.Windows.Forms.ToolStripButton();
            this.tsButtonGroupMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsButtonGroupMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButtonExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewMain = new System.Windows.Forms.TreeView();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.listViewMain = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colStartnummer = new System.Windows.Forms.ColumnHeader();
            this.colPlatz = new System.Windows.Forms.ColumnHeader();
            this.colWertung1 = new System.Windows.Forms.ColumnHeader();
            this.colWertung2 = new System.Windows.Forms.ColumnHeader();
            this.colWertung3 = new System.Windows.Forms.ColumnHeader();
            this.colWertung4 = new System.Windows.Forms.ColumnHeader();
            this.colWertung5 = new System.Windows.Forms.ColumnHeader();
            this.colWertung6 = new System.Windows.Forms.ColumnHeader();
            this.colWertung7 = new System.Windows.Forms.ColumnHeader();
            this.colWertungGesamt = new System.Windows.Forms.ColumnHeader();
            this.colWertungRitternZusatz = new System.Windows.Forms.ColumnHeader();
            this.colWertungRittern = new System.Windows.Forms.ColumnHeader();
            this.contextMSPerson = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMIPersonNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMIPersonEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMIPersonJudgment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMIPersonDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMSPerson.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemFile,
            this.mItemEdit,
            this.mItemView,
            this.mItemExtras,
            this.mItemHelp});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1091, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            // 
            // mItemFile
            // 
            this.mItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemNew,
            this.mItemOpen,
            this.mItemSave,
            this.mItemSaveAs,
            this.toolStripSeparator3,
            this.mItemPrint,
            this.toolStripSeparator1,
            this.mItemExit});
            this.mItemFile.Name = "mItemFile";
            this.mItemFile.Size = new System.Drawing.Size(46, 20);
            this.mItemFile.Text = "&Datei";
            // 
            // mItemNew
            // 
            this.mItemNew.Image = global::Preisplatteln.Properties.Resources.page_white_star;
            this.mItemNew.Name = "mItemNew";
            this.mItemNew.Size = new System.Drawing.Size(166, 22);
            this.mItemNew.Text = "&Neu";
            this.mItemNew.Click += new System.EventHandler(this.mItemNew_Click);
            // 
            // mItemOpen
            // 
            this.mItemOpen.Image = global::Preisplatteln.Properties.Resources.open;
            this.mItemOpen.Name = "mItemOpen";
            this.mItemOpen.Size = new System.Drawing.Size(166, 22);
            this.mItemOpen.Text = "&Öffnen";
            this.mItemOpen.Click += new System.EventHandler(this.mItemOpen_Click);
            // 
            // mItemSave
            // 
            this.mItemSave.Image = global::Preisplatteln.Properties.Resources.disk;
            this.mItemSave.Name = "mItemSave";
            this.mItemSave.Size = new System.Drawing.Size(166, 22);
            this.mItemSave.Text = "&Speichern";
            this.mItemSave.Click += new System.EventHandler(this.mItemSave_Click);
            // 
            // mItemSaveAs
            // 
            this.mItemSaveAs.Image = global::Preisplatteln.Properties.Resources.disk_multiple;
            this.mItemSaveAs.Name = "mItemSaveAs";
            this.mItemSaveAs.Size = new System.Drawing.Size(166, 22);
            this.mItemSaveAs.Text = "Speichern &unter...";
            this.mItemSaveAs.Click += new System.EventHandler(this.mItemSaveAs_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // mItemPrint
            // 
            this.mItemPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemPrintStartlist,
            this.mItemPrintWinner,
            this.mItemPrintJudges,
            this.mItemPrintValues,
            this.ritternlisteToolStripMenuItem});
            this.mItemPrint.Image = global::Preisplatteln.Properties.Resources.printer;
            this.mItemPrint.Name = "mItemPrint";
            this.mItemPrint.Size = new System.Drawing.Size(166, 22);
            this.mItemPrint.Text = "&Drucken";
            // 
            // mItemPrintStartlist
            // 
            this.mItemPrintStartlist.Name = "mItemPrintStartlist";
            this.mItemPrintStartlist.Size = new System.Drawing.Size(154, 22);
            this.mItemPrintStartlist.Text = "Startliste";
            this.mItemPrintStartlist.Click += new System.EventHandler(this.mItemPrintStartlist_Click);
            // 
            // mItemPrintWinner
            // 
            this.mItemPrintWinner.Name = "mItemPrintWinner";
            this.mItemPrintWinner.Size = new System.Drawing.Size(154, 22);
            this.mItemPrintWinner.Text = "Siegerliste";
            this.mItemPrintWinner.Click += new System.EventHandler(this.mItemPrintWinner_Click);
            // 
            // mItemPrintJudges
            // 
            this.mItemPrintJudges.Name = "mItemPrintJudges";
            this.mItemPrintJudges.Size = new System.Drawing.Size(154, 22);
            this.mItemPrintJudges.Text = "Preisrichterliste";
            this.mItemPrintJudges.Click += new System.EventHandler(this.mItemPrintJudges_Click);
            // 
            // mItemPrintValues
            // 
            this.mItemPrintValues.Name = "mItemPrintValues";
            this.mItemPrintValues.Size = new System.Drawing.Size(154, 22);
            this.mItemPrintValues.Text = "Wertungsliste";
            this.mItemPrintValues.Click += new System.EventHandler(this.mItemPrintValues_Click);
            // 
            // ritternlisteToolStripMenuItem
            // 
            this.ritternlisteToolStripMenuItem.Name = "ritternlisteToolStripMenuItem";
            this.ritternlisteToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.ritternlisteToolStripMenuItem.Text = "Ritternliste";
            this.ritternlisteToolStripMenuItem.Click += new System.EventHandler(this.ritternlisteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(163, 6);
            // 
            // mItemExit
            // 
            this.mItemExit.Image = global::Preisplatteln.Properties.Resources.door_in;
            this.mItemExit.Name = "mItemExit";
            this.mItemExit.Size = new System.Drawing.Size(166, 22);
            this.mItemExit.Text = "&Beenden";
            this.mItemExit.Click += new System.EventHandler(this.mItemExit_Click);
            // 
            // mItemEdit
            // 
            this.mItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemPersonNew,
            this.mItemPersonEdit,
            this.mItemPersonJudgment,
            this.mItemPersonDelete,
            this.toolStripSeparator5,
            this.mItemGroupNew,
            this.mItemGroupEdit,
            this.mItemGroupDelete});
            this.mItemEdit.Name = "mItemEdit";
            this.mItemEdit.Size = new System.Drawing.Size(75, 20);
            this.mItemEdit.Text = "&Bearbeiten";
            // 
            // mItemPersonNew
            // 
            this.mItemPersonNew.Enabled = false;
            this.mItemPersonNew.Image = global::Preisplatteln.Properties.Resources.user_add;
            this.mItemPersonNew.Name = "mItemPersonNew";
            this.mItemPersonNew.Size = new System.Drawing.Size(202, 22);
            this.mItemPersonNew.Text = "Neuer &Teilnehmer...";
            this.mItemPersonNew.Click += new System.EventHandler(this.mItemPersonNew_Click);
            // 
            // mItemPersonEdit
            // 
            this.mItemPersonEdit.Enabled = false;
            this.mItemPersonEdit.Image = global::Preisplatteln.Properties.Resources.user_edit;
            this.mItemPersonEdit.Name = "mItemPersonEdit";
            this.mItemPersonEdit.Size = new System.Drawing.Size(202, 22);
            this.mItemPersonEdit.Text = "T&eilnehmer bearbeiten...";
            this.mItemPersonEdit.Click += new System.EventHandler(this.mItemPersonEdit_Click);
            // 
            // mItemPersonJudgment
            // 
            this.mItemPersonJudgment.Enabled = false;
            this.mItemPersonJudgment.Image = global::Preisplatteln.Properties.Resources.application_form_edit;
            this.mItemPersonJudgment.Name = "mItemPersonJudgment";
            this.mItemPersonJudgment.Size = new System.Drawing.Size(202, 22);
            this.mItemPersonJudgment.Text = "Wertungen bearbeiten...";
            this.mItemPersonJudgment.Click += new System.EventHandler(this.mItemPersonJudgment_Click);
            // 
            // mItemPersonDelete
            // 
            this.mItemPersonDelete.Enabled = false;
            this.mItemPersonDelete.Image = global::Preisplatteln.Properties.Resources.user_delete;
            this.mItemPersonDelete.Name = "mItemPersonDelete";
            this.mItemPersonDelete.Size = new System.Drawing.Size(202, 22);
            this.mItemPersonDelete.Text = "Teilnehmer lö&schen";
            this.mItemPersonDelete.Click += new System.EventHandler(this.mItemPersonDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(199, 6);
            // 
            // mItemGroupNew
            // 
            this.mItemGroupNew.Image = global::Preisplatteln.Properties.Resources.group_add;
            this.mItemGroupNew.Name = "mItemGroupNew";
            this.mItemGroupNew.Size = new System.Drawing.Size(202, 22);
            this.mItemGroupNew.Text = "&Neue Gruppe...";
            this.mItemGroupNew.Click += new System.EventHandler(this.mItemGroupNew_Click);
            // 
            // mItemGroupEdit
            // 
            this.mItemGroupEdit.Enabled = false;
            this.mItemGroupEdit.Image = global::Preisplatteln.Properties.Resources.group_edit;
            this.mItemGroupEdit.Name = "mItemGroupEdit";
            this.mItemGroupEdit.Size = new System.Drawing.Size(202, 22);
            this.mItemGroupEdit.Text = "Gruppe &bearbeiten...";
            this.mItemGroupEdit.Click += new System.EventHandler(this.mItemGroupEdit_Click);
            // 
            // mItemGroupDelete
            // 
            this.mItemGroupDelete.Enabled = false;
            this.mItemGroupDelete.Image = global::Preisplatteln.Properties.Resources.group_delete;
            this.mItemGroupDelete.Name = "mItemGroupDelete";
            this.mItemGroupDelete.Size = new System.Drawing.Size(202, 22);
            this.mItemGroupDelete.Text = "Gruppe &löschen";
            this.mItemGroupDelete.Click += new System.EventHandler(this.mItemGroupDelete_Click);
            // 
            // mItemView
            // 
            this.mItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemUpdate});
            this.mItemView.Name = "mItemView";
            this.mItemView.Size = new System.Drawing.Size(59, 20);
            this.mItemView.Text = "&Ansicht";
            // 
            // mItemUpdate
            // 
            this.mItemUpdate.Image = global::Preisplatteln.Properties.Resources.refresh;
            this.mItemUpdate.Name = "mItemUpdate";
            this.mItemUpdate.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mItemUpdate.Size = new System.Drawing.Size(161, 22);
            this.mItemUpdate.Text = "&Aktualisieren";
            this.mItemUpdate.Click += new System.EventHandler(this.mItemUpdate_Click);
            // 
            // mItemExtras
            // 
            this.mItemExtras.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemNumberSetter,
            this.toolStripSeparator6,
            this.mItemPresets});
            this.mItemExtras.Name = "mItemExtras";
            this.mItemExtras.Size = new System.Drawing.Size(49, 20);
            this.mItemExtras.Text = "&Extras";
            // 
            // mItemNumberSetter
            // 
            this.mItemNumberSetter.Enabled = false;
            this.mItemNumberSetter.Image = global::Preisplatteln.Properties.Resources.flag_blue;
            this.mItemNumberSetter.Name = "mItemNumberSetter";
            this.mItemNumberSetter.Size = new System.Drawing.Size(202, 22);
            this.mItemNumberSetter.Text = "&Startnummernvergabe...";
            this.mItemNumberSetter.Click += new System.EventHandler(this.mItemNumberSetter_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
            // 
            // mItemPresets
            // 
            this.mItemPresets.Image = global::Preisplatteln.Properties.Resources.gear;
            this.mItemPresets.Name = "mItemPresets";
            this.mItemPresets.Size = new System.Drawing.Size(202, 22);
            this.mItemPresets.Text = "&Vorgaben...";
            this.mItemPresets.Click += new System.EventHandler(this.mItemPresets_Click);
            // 
            // mItemHelp
            // 
            this.mItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemHelpContent,
            this.mItemLizenz,
            this.mItemInfo});
            this.mItemHelp.Name = "mItemHelp";
            this.mItemHelp.Size = new System.Drawing.Size(44, 20);
            this.mItemHelp.Text = "&Hilfe";
            // 
            // mItemHelpContent
            // 
            this.mItemHelpContent.Image = global::Preisplatteln.Properties.Resources.help;
            this.mItemHelpContent.Name = "mItemHelpContent";
            this.mItemHelpContent.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mItemHelpContent.Size = new System.Drawing.Size(190, 22);
            this.mItemHelpContent.Text = "Inhalt";
            // 
            // mItemLizenz
            // 
            this.mItemLizenz.Image = global::Preisplatteln.Properties.Resources.key;
            this.mItemLizenz.Name = "mItemLizenz";
            this.mItemLizenz.Size = new System.Drawing.Size(190, 22);
            this.mItemLizenz.Text = "Linzenzierung";
            this.mItemLizenz.Click += new System.EventHandler(this.mItemLizenz_Click);
            // 
            // mItemInfo
            // 
            this.mItemInfo.Image = global::Preisplatteln.Properties.Resources.information;
            this.mItemInfo.Name = "mItemInfo";
            this.mItemInfo.Size = new System.Drawing.Size(190, 22);
            this.mItemInfo.Text = "&Info über Preisplatteln";
            this.mItemInfo.Click += new System.EventHandler(this.mItemInfo_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSLMain,
            this.toolStripPBMain});
            this.statusStripMain.Location = new System.Drawing.Point(0, 560);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1091, 22);
            this.statusStripMain.TabIndex = 1;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripSLMain
            // 
            this.toolStripSLMain.Name = "toolStripSLMain";
            this.toolStripSLMain.Size = new System.Drawing.Size(1076, 17);
            this.toolStripSLMain.Spring = true;
            this.toolStripSLMain.Text = "Bereit.";
            this.toolStripSLMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripPBMain
            // 
            this.toolStripPBMain.Name = "toolStripPBMain";
            this.toolStripPBMain.Size = new System.Drawing.Size(100, 16);
            this.toolStripPBMain.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsButtonNew,
            this.tsButtonOpen,
            this.tsButtonSave,
            this.toolStripSeparator7,
            this.tsButtonPersonNew,
            this.tsButtonGroupAdd,
            this.tsButtonGroupMoveUp,
            this.tsButtonGroupMoveDown,
            this.toolStripSeparator4,
            this.tsButtonUpdate,
            this.toolStripSeparator2,
            this.tsButtonExit});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1091, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // tsButtonNew
            // 
            this.tsButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonNew.Image = global::Preisplatteln.Properties.Resources.page_white_star;
            this.tsButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonNew.Name = "tsButtonNew";
            this.tsButtonNew.Size = new System.Drawing.Size(23, 22);
            this.tsButtonNew.Text = "Neue Veranstaltung";
            this.tsButtonNew.Click += new System.EventHandler(this.tsButtonNew_Click);
            // 
            // tsButtonOpen
            // 
            this.tsButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonOpen.Image = global::Preisplatteln.Properties.Resources.open;
            this.tsButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonOpen.Name = "tsButtonOpen";
            this.tsButtonOpen.Size = new System.Drawing.Size(23, 22);
            this.tsButtonOpen.Text = "Veranstaltung öffnen";
            this.tsButtonOpen.Click += new System.EventHandler(this.tsButtonOpen_Click);
            // 
            // tsButtonSave
            // 
            this.tsButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonSave.Image = global::Preisplatteln.Properties.Resources.disk;
            this.tsButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonSave.Name = "tsButtonSave";
            this.tsButtonSave.Size = new System.Drawing.Size(23, 22);
            this.tsButtonSave.Text = "Veranstaltung speichern";
            this.tsButtonSave.Click += new System.EventHandler(this.tsButtonSave_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsButtonPersonNew
            // 
            this.tsButtonPersonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonPersonNew.Enabled = false;
            this.tsButtonPersonNew.Image = global::Preisplatteln.Properties.Resources.user_add;
            this.tsButtonPersonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonPersonNew.Name = "tsButtonPersonNew";
            this.tsButtonPersonNew.Size = new System.Drawing.Size(23, 22);
            this.tsButtonPersonNew.Text = "Neuer Teilnehmer";
            this.tsButtonPersonNew.Click += new System.EventHandler(this.tsButtonPersonNew_Click);
            // 
            // tsButtonGroupAdd
            // 
            this.tsButtonGroupAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonGroupAdd.Image = global::Preisplatteln.Properties.Resources.group_add;
            this.tsButtonGroupAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonGroupAdd.Name = "tsButtonGroupAdd";
            this.tsButtonGroupAdd.Size = new System.Drawing.Size(23, 22);
            this.tsButtonGroupAdd.Text = "Neue Gruppe";
            this.tsButtonGroupAdd.Click += new System.EventHandler(this.tsButtonGroupAdd_Click);
            // 
            // tsButtonGroupMoveUp
            // 
            this.tsButtonGroupMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonGroupMoveUp.Enabled = false;
            this.tsButtonGroupMoveUp.Image = global::Preisplatteln.Properties.Resources.group_up;
            this.tsButtonGroupMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonGroupMoveUp.Name = "tsButtonGroupMoveUp";
            this.tsButtonGroupMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsButtonGroupMoveUp.Text = "Gruppe nach oben verschieben";
            this.tsButtonGroupMoveUp.Click += new System.EventHandler(this.tsButtonGroupMoveUp_Click);
            // 
            // tsButtonGroupMoveDown
            // 
            this.tsButtonGroupMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonGroupMoveDown.Enabled = false;
            this.tsButtonGroupMoveDown.Image = global::Preisplatteln.Properties.Resources.group_down;
            this.tsButtonGroupMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonGroupMoveDown.Name = "tsButtonGroupMoveDown";
            this.tsButtonGroupMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsButtonGroupMoveDown.Text = "Gruppe nach unten verschieben";
            this.tsButtonGroupMoveDown.Click += new System.EventHandler(this.tsButtonGroupMoveDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsButtonUpdate
            // 
            this.tsButtonUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonUpdate.Image = global::Preisplatteln.Properties.Resources.refresh;
            this.tsButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonUpdate.Name = "tsButtonUpdate";
            this.tsButtonUpdate.Size = new System.Drawing.Size(23, 22);
            this.tsButtonUpdate.Text = "Aktualisieren";
            this.tsButtonUpdate.ToolTipText = "Aktualisieren";
            this.tsButtonUpdate.Click += new System.EventHandler(this.tsButtonUpdate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsButtonExit
            // 
            this.tsButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsButtonExit.Image = global::Preisplatteln.Properties.Resources.door_in;
            this.tsButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsButtonExit.Name = "tsButtonExit";
            this.tsButtonExit.Size = new System.Drawing.Size(23, 22);
            this.tsButtonExit.Text = "Beenden";
            this.tsButtonExit.Click += new System.EventHandler(this.tsButtonExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewMain);
            this.splitContainer1.Size = new System.Drawing.Size(1091, 511);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.TabIndex = 4;
            // 
            // treeViewMain
            // 
            this.treeViewMain.AllowDrop = true;
            this.treeViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewMain.HideSelection = false;
            this.treeViewMain.ImageIndex = 0;
            this.treeViewMain.ImageList = this.imageListMain;
            this.treeViewMain.ItemHeight = 18;
            this.treeViewMain.Location = new System.Drawing.Point(3, 3);
            this.treeViewMain.Name = "treeViewMain";
            this.treeViewMain.SelectedImageIndex = 0;
            this.treeViewMain.Size = new System.Drawing.Size(181, 505);
            this.treeViewMain.TabIndex = 0;
            this.treeViewMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMain_AfterSelect);
            this.treeViewMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewMain_DragDrop);
            this.treeViewMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewMain_DragEnter);
            this.treeViewMain.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewMain_DragOver);
            this.treeViewMain.DragLeave += new System.EventHandler(this.treeViewMain_DragLeave);
            this.treeViewMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeViewMain_KeyUp);
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "group");
            this.imageListMain.Images.SetKeyName(1, "user_male");
            this.imageListMain.Images.SetKeyName(2, "user_female");
            this.imageListMain.Images.SetKeyName(3, "knight");
            this.imageListMain.Images.SetKeyName(4, "medal_bronze");
            this.imageListMain.Images.SetKeyName(5, "medal_gold");
            this.imageListMain.Images.SetKeyName(6, "medal_silver");
            // 
            // listViewMain
            // 
            this.listViewMain.AllowColumnReorder = true;
            this.listViewMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colStartnummer,
            this.colPlatz,
            this.colWertung1,
            this.colWertung2,
            this.colWertung3,
            this.colWertung4,
            this.colWertung5,
            this.colWertung6,
            this.colWertung7,
            this.colWertungGesamt,
            this.colWertungRitternZusatz,
            this.colWertungRittern});
            this.listViewMain.ContextMenuStrip = this.contextMSPerson;
            this.listViewMain.FullRowSelect = true;
            this.listViewMain.HideSelection = false;
            this.listViewMain.Location = new System.Drawing.Point(3, 3);
            this.listViewMain.Name = "listViewMain";
            this.listViewMain.Size = new System.Drawing.Size(894, 505);
            this.listViewMain.SmallImageList = this.imageListMain;
            this.listViewMain.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewMain.TabIndex = 0;
            this.listViewMain.UseCompatibleStateImageBehavior = false;
            this.listViewMain.View = System.Windows.Forms.View.Details;
            this.listViewMain.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewMain_ColumnClick);
            this.listViewMain.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewMain_ItemDrag);
            this.listViewMain.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewMain_ItemSelectionChanged);
            this.listViewMain.DoubleClick += new System.EventHandler(this.listViewMain_DoubleClick);
            this.listViewMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewMain_KeyUp);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 150;
            // 
            // colStartnummer
            // 
            this.colStartnummer.Text = "Startnr.";
            this.colStartnummer.Width = 50;
            // 
            // colPlatz
            // 
            this.colPlatz.Text = "Platz";
            this.colPlatz.Width = 50;
            // 
            // colWertung1
            // 
            this.colWertung1.Text = "Wertung 1";
            this.colWertung1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung1.Width = 64;
            // 
            // colWertung2
            // 
            this.colWertung2.Text = "Wertung 2";
            this.colWertung2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung2.Width = 64;
            // 
            // colWertung3
            // 
            this.colWertung3.Text = "Wertung 3";
            this.colWertung3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung3.Width = 64;
            // 
            // colWertung4
            // 
            this.colWertung4.Text = "Wertung 4";
            this.colWertung4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung4.Width = 64;
            // 
            // colWertung5
            // 
            this.colWertung5.Text = "Wertung 5";
            this.colWertung5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung5.Width = 64;
            // 
            // colWertung6
            // 
            this.colWertung6.Text = "Wertung 6";
            this.colWertung6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung6.Width = 64;
            // 
            // colWertung7
            // 
            this.colWertung7.Text = "Wertung 7";
            this.colWertung7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertung7.Width = 64;
            // 
            // colWertungGesamt
            // 
            this.colWertungGesamt.Text = "Gesamt";
            this.colWertungGesamt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertungGesamt.Width = 56;
            // 
            // colWertungRitternZusatz
            // 
            this.colWertungRitternZusatz.Text = "Zusatz";
            this.colWertungRitternZusatz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertungRitternZusatz.Width = 56;
            // 
            // colWertungRittern
            // 
            this.colWertungRittern.Text = "Rittern";
            this.colWertungRittern.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWertungRittern.Width = 56;
            // 
            // contextMSPerson
            // 
            this.contextMSPerson.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMIPersonNew,
            this.tsMIPersonEdit,
            this.tsMIPersonJudgment,
            this.tsMIPersonDelete});
            this.contextMSPerson.Name = "contextMSPerson";
            this.contextMSPerson.Size = new System.Drawing.Size(189, 92);
            // 
            // tsMIPersonNew
            // 
            this.tsMIPersonNew.Image = global::Preisplatteln.Properties.Resources.user_add;
            this.tsMIPersonNew.Name = "tsMIPersonNew";
            this.tsMIPersonNew.Size = new System.Drawing.Size(188, 22);
            this.tsMIPersonNew.Text = "Neu...";
            this.tsMIPersonNew.Click += new System.EventHandler(this.tsMIPersonNew_Click);
            // 
            // tsMIPersonEdit
            // 
            this.tsMIPersonEdit.Image = global::Preisplatteln.Properties.Resources.user_edit;
            this.tsMIPersonEdit.Name = "tsMIPersonEdit";
            this.tsMIPersonEdit.Size = new System.Drawing.Size(188, 22);
            this.tsMIPersonEdit.Text = "Bearbeiten...";
            this.tsMIPersonEdit.Click += new System.EventHandler(this.tsMIPersonEdit_Click);
            // 
            // tsMIPersonJudgment
            // 
            this.tsMIPersonJudgment.Image = global::Preisplatteln.Properties.Resources.application_form_edit;
            this.tsMIPersonJudgment.Name = "tsMIPersonJudgment";
            this.tsMIPersonJudgment.Size = new System.Drawing.Size(188, 22);
            this.tsMIPersonJudgment.Text = "Wertung bearbeiten...";
            this.tsMIPersonJudgment.Click += new System.EventHandler(this.tsMIPersonJudgement_Click);
            // 
            // tsMIPersonDelete
            // 
            this.tsMIPersonDelete.Image = global::Preisplatteln.Properties.Resources.user_delete;
            this.tsMIPersonDelete.Name = "tsMIPersonDelete";
            this.tsMIPersonDelete.Size = new System.Drawing.Size(188, 22);
            this.tsMIPersonDelete.Text = "Löschen";
            this.tsMIPersonDelete.Click += new System.EventHandler(this.tsMIPersonDelete_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1091, 582);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMain;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FrmMain";
            this.Text = "Preisplatteln";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMSPerson.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem mItemFile;
        private System.Windows.Forms.ToolStripMenuItem mItemExit;
        private System.Windows.Forms.ToolStripMenuItem mItemEdit;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem mItemPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripButton tsButtonExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mItemHelp;
        private System.Windows.Forms.ToolStripMenuItem mItemHelpContent;
        private System.Windows.Forms.ToolStripMenuItem mItemLizenz;
        private System.Windows.Forms.ToolStripMenuItem mItemInfo;
        private System.Windows.Forms.ToolStripMenuItem mItemView;
        private System.Windows.Forms.ToolStripMenuItem mItemUpdate;
        private System.Windows.Forms.ToolStripButton tsButtonUpdate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewMain;
        private System.Windows.Forms.ListView listViewMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSLMain;
        private System.Windows.Forms.ToolStripProgressBar toolStripPBMain;
        private System.Windows.Forms.ToolStripMenuItem mItemOpen;
        private System.Windows.Forms.ToolStripMenuItem mItemSave;
        private System.Windows.Forms.ToolStripMenuItem mItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mItemNew;
        private System.Windows.Forms.ToolStripButton tsButtonOpen;
        private System.Windows.Forms.ToolStripButton tsButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colWertung1;
        private System.Windows.Forms.ColumnHeader colWertung2;
        private System.Windows.Forms.ColumnHeader colWertung3;
        private System.Windows.Forms.ColumnHeader colWertung4;
        private System.Windows.Forms.ColumnHeader colWertung5;
        private System.Windows.Forms.ColumnHeader colWertung6;
        private System.Windows.Forms.ColumnHeader colWertung7;
        private System.Windows.Forms.ColumnHeader colWertungGesamt;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.ToolStripMenuItem mItemGroupNew;
        private System.Windows.Forms.ToolStripMenuItem mItemGroupEdit;
        private System.Windows.Forms.ToolStripMenuItem mItemGroupDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mItemPersonNew;
        private System.Windows.Forms.ToolStripMenuItem mItemPersonEdit;
        private System.Windows.Forms.ToolStripMenuItem mItemPersonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsButtonPersonNew;
        private System.Windows.Forms.ToolStripButton tsButtonGroupAdd;
        private System.Windows.Forms.ContextMenuStrip contextMSPerson;
        private System.Windows.Forms.ToolStripMenuItem tsMIPersonNew;
        private System.Windows.Forms.ToolStripMenuItem tsMIPersonEdit;
        private System.Windows.Forms.ToolStripMenuItem tsMIPersonDelete;
        private System.Windows.Forms.ToolStripButton tsButtonNew;
        private System.Windows.Forms.ColumnHeader colStartnummer;
        private System.Windows.Forms.ToolStripMenuItem mItemExtras;
        private System.Windows.Forms.ToolStripMenuItem mItemNumberSetter;
        private System.Windows.Forms.ToolStripMenuItem mItemPersonJudgment;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem mItemPresets;
        private System.Windows.Forms.ColumnHeader colWertungRittern;
        private System.Windows.Forms.ColumnHeader colPlatz;
        private System.Windows.Forms.ToolStripMenuItem mItemPrintStartlist;
        private System.Windows.Forms.ToolStripMenuItem mItemPrintWinner;
        private System.Windows.Forms.ToolStripMenuItem mItemPrintJudges;
        private System.Windows.Forms.ToolStripMenuItem mItemPrintValues;
        private System.Windows.Forms.ToolStripButton tsButtonGroupMoveUp;
        private System.Windows.Forms.ToolStripButton tsButtonGroupMoveDown;
        private System.Windows.Forms.ToolStripMenuItem ritternlisteToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader colWertungRitternZusatz;
        private System.Windows.Forms.ToolStripMenuItem tsMIPersonJudgment;
    }
}
