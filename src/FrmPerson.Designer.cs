namespace Preisplatteln
{
    partial class FrmPerson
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSociety = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.radioGenderMale = new System.Windows.Forms.RadioButton();
            this.radioGenderFemale = new System.Windows.Forms.RadioButton();
            this.radioGenderGroup = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.numNumber = new System.Windows.Forms.NumericUpDown();
            this.chkNextPerson = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(234, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(153, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(87, 12);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(222, 20);
            this.txtLastName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Nachname:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(87, 38);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(222, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Vorname:";
            // 
            // txtSociety
            // 
            this.txtSociety.Location = new System.Drawing.Point(87, 64);
            this.txtSociety.Name = "txtSociety";
            this.txtSociety.Size = new System.Drawing.Size(222, 20);
            this.txtSociety.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Verein:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Geschlecht:";
            // 
            // radioGenderMale
            // 
            this.radioGenderMale.AutoSize = true;
            this.radioGenderMale.Location = new System.Drawing.Point(87, 91);
            this.radioGenderMale.Name = "radioGenderMale";
            this.radioGenderMale.Size = new System.Drawing.Size(70, 17);
            this.radioGenderMale.TabIndex = 3;
            this.radioGenderMale.Text = "männlich";
            this.radioGenderMale.UseVisualStyleBackColor = true;
            // 
            // radioGenderFemale
            // 
            this.radioGenderFemale.AutoSize = true;
            this.radioGenderFemale.Location = new System.Drawing.Point(160, 91);
            this.radioGenderFemale.Name = "radioGenderFemale";
            this.radioGenderFemale.Size = new System.Drawing.Size(70, 17);
            this.radioGenderFemale.TabIndex = 4;
            this.radioGenderFemale.Text = "weiblich";
            this.radioGenderFemale.UseVisualStyleBackColor = true;
            // 
            // radioGenderGroup
            // 
            this.radioGenderGroup.AutoSize = true;
            this.radioGenderGroup.Location = new System.Drawing.Point(233, 91);
            this.radioGenderGroup.Name = "radioGenderGroup";
            this.radioGenderGroup.Size = new System.Drawing.Size(70, 17);
            this.radioGenderGroup.TabIndex = 5;
            this.radioGenderGroup.Text = "Gruppe";
            this.radioGenderGroup.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Startnummer:";
            // 
            // numNumber
            // 
            this.numNumber.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numNumber.Location = new System.Drawing.Point(87, 117);
            this.numNumber.Name = "numNumber";
            this.numNumber.Size = new System.Drawing.Size(55, 20);
            this.numNumber.TabIndex = 6;
            // 
            // chkNextPerson
            // 
            this.chkNextPerson.AutoSize = true;
            this.chkNextPerson.Location = new System.Drawing.Point(13, 149);
            this.chkNextPerson.Name = "chkNextPerson";
            this.chkNextPerson.Size = new System.Drawing.Size(124, 17);
            this.chkNextPerson.TabIndex = 9;
            this.chkNextPerson.Text = "Nächster Teilnehmer";
            this.chkNextPerson.UseVisualStyleBackColor = true;
            // 
            // FrmPerson
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(321, 180);
            this.Controls.Add(this.chkNextPerson);
            this.Controls.Add(this.numNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.radioGenderGroup);
            this.Controls.Add(this.radioGenderFemale);
            this.Controls.Add(this.radioGenderMale);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSociety);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPerson";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neuer Teilnehmer";
            this.VisibleChanged += new System.EventHandler(this.FrmPerson_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSociety;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radioGenderMale;
        private System.Windows.Forms.RadioButton radioGenderFemale;
        private System.Windows.Forms.RadioButton radioGenderGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numNumber;
        private System.Windows.Forms.CheckBox chkNextPerson;
    }
}
