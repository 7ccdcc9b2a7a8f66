namespace Preisplatteln
{
    partial class FrmPresets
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
            this.label3 = new System.Windows.Forms.Label();
            this.numUDJudges = new System.Windows.Forms.NumericUpDown();
            this.txtEventName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numUDRittern = new System.Windows.Forms.NumericUpDown();
            this.dateEventDate = new System.Windows.Forms.DateTimePicker();
            this.txtEventLocation = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numUDJudges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDRittern)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(314, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(233, 125);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Anzahl Preisrichter:";
            // 
            // numUDJudges
            // 
            this.numUDJudges.Location = new System.Drawing.Point(138, 91);
            this.numUDJudges.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUDJudges.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDJudges.Name = "numUDJudges";
            this.numUDJudges.Size = new System.Drawing.Size(55, 20);
            this.numUDJudges.TabIndex = 1;
            this.numUDJudges.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtEventName
            // 
            this.txtEventName.Location = new System.Drawing.Point(137, 12);
            this.txtEventName.Name = "txtEventName";
            this.txtEventName.Size = new System.Drawing.Size(252, 20);
            this.txtEventName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Name der Veranstaltung:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Rittern bis zu Platz:";
            // 
            // numUDRittern
            // 
            this.numUDRittern.Location = new System.Drawing.Point(302, 91);
            this.numUDRittern.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numUDRittern.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDRittern.Name = "numUDRittern";
            this.numUDRittern.Size = new System.Drawing.Size(55, 20);
            this.numUDRittern.TabIndex = 15;
            this.numUDRittern.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // dateEventDate
            // 
            this.dateEventDate.Location = new System.Drawing.Point(137, 65);
            this.dateEventDate.Name = "dateEventDate";
            this.dateEventDate.Size = new System.Drawing.Size(200, 20);
            this.dateEventDate.TabIndex = 18;
            // 
            // txtEventLocation
            // 
            this.txtEventLocation.Location = new System.Drawing.Point(137, 38);
            this.txtEventLocation.Name = "txtEventLocation";
            this.txtEventLocation.Size = new System.Drawing.Size(252, 20);
            this.txtEventLocation.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(90, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Datum:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(107, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Ort:";
            // 
            // FrmPresets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 160);
            this.Controls.Add(this.dateEventDate);
            this.Controls.Add(this.txtEventLocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numUDRittern);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEventName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numUDJudges);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPresets";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vorgaben";
            this.Load += new System.EventHandler(this.FrmPresets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUDJudges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUDRittern)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numUDJudges;
        private System.Windows.Forms.TextBox txtEventName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numUDRittern;
        private System.Windows.Forms.DateTimePicker dateEventDate;
        private System.Windows.Forms.TextBox txtEventLocation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
