namespace Preisplatteln
{
    partial class FrmNumberSetter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Offen", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Konflikt", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("Gesetzt", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNumberSetter));
            this.listViewPersons = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colNumber = new System.Windows.Forms.ColumnHeader();
            this.imageListPerson = new System.Windows.Forms.ImageList(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numNumber = new System.Windows.Forms.NumericUpDown();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNextNumber = new System.Windows.Forms.Button();
            this.btnResetAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.radioConflictNone = new System.Windows.Forms.RadioButton();
            this.radioConflictMove = new System.Windows.Forms.RadioButton();
            this.radioConflictSwitch = new System.Windows.Forms.RadioButton();
            this.btnRandom = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewPersons
            // 
            this.listViewPersons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPersons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colNumber});
            this.listViewPersons.FullRowSelect = true;
            listViewGroup1.Header = "Offen";
            listViewGroup1.Name = "lvgUnset";
            listViewGroup2.Header = "Konflikt";
            listViewGroup2.Name = "lvgConflict";
            listViewGroup3.Header = "Gesetzt";
            listViewGroup3.Name = "lvgSet";
            this.listViewPersons.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.listViewPersons.HideSelection = false;
            this.listViewPersons.Location = new System.Drawing.Point(12, 68);
            this.listViewPersons.MultiSelect = false;
            this.listViewPersons.Name = "listViewPersons";
            this.listViewPersons.Size = new System.Drawing.Size(342, 331);
            this.listViewPersons.SmallImageList = this.imageListPerson;
            this.listViewPersons.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPersons.TabIndex = 2;
            this.listViewPersons.UseCompatibleStateImageBehavior = false;
            this.listViewPersons.View = System.Windows.Forms.View.Details;
            this.listViewPersons.SelectedIndexChanged += new System.EventHandler(this.listViewPersons_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 196;
            // 
            // colNumber
            // 
            this.colNumber.Text = "Startnummer";
            this.colNumber.Width = 80;
            // 
            // imageListPerson
            // 
            this.imageListPerson.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPerson.ImageStream")));
            this.imageListPerson.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPerson.Images.SetKeyName(0, "ball_green");
            this.imageListPerson.Images.SetKeyName(1, "ball_grey");
            this.imageListPerson.Images.SetKeyName(2, "ball_red");
            this.imageListPerson.Images.SetKeyName(3, "flag_green");
            this.imageListPerson.Images.SetKeyName(4, "flag_red");
            this.imageListPerson.Images.SetKeyName(5, "flag_yellow");
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(12, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(232, 18);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Bitte wählen Sie einen Teilnehmer.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Startnummer:";
            // 
            // numNumber
            // 
            this.numNumber.Enabled = false;
            this.numNumber.Location = new System.Drawing.Point(88, 37);
            this.numNumber.Name = "numNumber";
            this.numNumber.Size = new System.Drawing.Size(57, 20);
            this.numNumber.TabIndex = 0;
            this.numNumber.ValueChanged += new System.EventHandler(this.numNumber_ValueChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(279, 433);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNextNumber
            // 
            this.btnNextNumber.Enabled = false;
            this.btnNextNumber.Location = new System.Drawing.Point(151, 34);
            this.btnNextNumber.Name = "btnNextNumber";
            this.btnNextNumber.Size = new System.Drawing.Size(159, 23);
            this.btnNextNumber.TabIndex = 1;
            this.btnNextNumber.Text = "Freie Startnummer vergeben";
            this.btnNextNumber.UseVisualStyleBackColor = true;
            this.btnNextNumber.Click += new System.EventHandler(this.btnNextNumber_Click);
            // 
            // btnResetAll
            // 
            this.btnResetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetAll.Location = new System.Drawing.Point(12, 433);
            this.btnResetAll.Name = "btnResetAll";
            this.btnResetAll.Size = new System.Drawing.Size(168, 23);
            this.btnResetAll.TabIndex = 3;
            this.btnResetAll.Text = "Alle Startnummern zurücksetzen";
            this.btnResetAll.UseVisualStyleBackColor = true;
            this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 407);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Konfliktlösung:";
            // 
            // radioConflictNone
            // 
            this.radioConflictNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioConflictNone.AutoSize = true;
            this.radioConflictNone.Checked = true;
            this.radioConflictNone.Location = new System.Drawing.Point(95, 405);
            this.radioConflictNone.Name = "radioConflictNone";
            this.radioConflictNone.Size = new System.Drawing.Size(52, 17);
            this.radioConflictNone.TabIndex = 6;
            this.radioConflictNone.TabStop = true;
            this.radioConflictNone.Text = "Keine";
            this.radioConflictNone.UseVisualStyleBackColor = true;
            // 
            // radioConflictMove
            // 
            this.radioConflictMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioConflictMove.AutoSize = true;
            this.radioConflictMove.Location = new System.Drawing.Point(153, 405);
            this.radioConflictMove.Name = "radioConflictMove";
            this.radioConflictMove.Size = new System.Drawing.Size(84, 17);
            this.radioConflictMove.TabIndex = 7;
            this.radioConflictMove.TabStop = true;
            this.radioConflictMove.Text = "Verschieben";
            this.radioConflictMove.UseVisualStyleBackColor = true;
            // 
            // radioConflictSwitch
            // 
            this.radioConflictSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioConflictSwitch.AutoSize = true;
            this.radioConflictSwitch.Location = new System.Drawing.Point(243, 405);
            this.radioConflictSwitch.Name = "radioConflictSwitch";
            this.radioConflictSwitch.Size = new System.Drawing.Size(73, 17);
            this.radioConflictSwitch.TabIndex = 8;
            this.radioConflictSwitch.TabStop = true;
            this.radioConflictSwitch.Text = "Tauschen";
            this.radioConflictSwitch.UseVisualStyleBackColor = true;
            // 
            // btnRandom
            // 
            this.btnRandom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRandom.Location = new System.Drawing.Point(186, 433);
            this.btnRandom.Name = "btnRandom";
            this.btnRandom.Size = new System.Drawing.Size(75, 23);
            this.btnRandom.TabIndex = 9;
            this.btnRandom.Text = "Würfeln";
            this.btnRandom.UseVisualStyleBackColor = true;
            this.btnRandom.Click += new System.EventHandler(this.btnRandom_Click);
            // 
            // FrmNumberSetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 468);
            this.Controls.Add(this.btnRandom);
            this.Controls.Add(this.radioConflictSwitch);
            this.Controls.Add(this.radioConflictMove);
            this.Controls.Add(this.radioConflictNone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnResetAll);
            this.Controls.Add(this.btnNextNumber);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.numNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.listViewPersons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 250);
            this.Name = "FrmNumberSetter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Startnummernvergabe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNumberSetter_FormClosing);
            this.Load += new System.EventHandler(this.FrmNumberSetter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewPersons;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colNumber;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numNumber;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnNextNumber;
        private System.Windows.Forms.ImageList imageListPerson;
        private System.Windows.Forms.Button btnResetAll;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioConflictNone;
        private System.Windows.Forms.RadioButton radioConflictMove;
        private System.Windows.Forms.RadioButton radioConflictSwitch;
        private System.Windows.Forms.Button btnRandom;
    }
}
