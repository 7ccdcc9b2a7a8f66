/*
 * A modal dialog for entering one participant's scores. The caller sets Person, CountJudges,
 * IsRittern and ShowNextPerson before showing it. Load builds one grid row per judge, then a bonus
 * row when IsRittern is set, then a read-only total row. Each edit is checked as a decimal,
 * written straight into the person's Judgment or JudgmentRittern array, and rescored through
 * GetTotalJudgment, which refreshes the pink marking of uncounted values and the total. OK copies
 * the judge cells back again and returns the next-person choice in ShowNextPerson.
 */
namespace Preisplatteln
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmJudgment : Form
    {
        /// <summary>
        /// Shared style instances that are configured in Load; cells point at them, so updateTotal
        /// changes a cell's look by swapping which instance it references.
        /// </summary>
        private DataGridViewCellStyle colNameStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle colValueStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle colValueUnusedStyle = new DataGridViewCellStyle();
        private DataGridViewCellStyle colValueTotalStyle = new DataGridViewCellStyle();
        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dataGVJudgement;
        private DataGridViewTextBoxColumn ColName;
        private DataGridViewTextBoxColumn ColValue;
        private Label label1;
        private CheckBox chkAllValues;
        private Label lblPersonName;
        private CheckBox chkNextPerson;

        /// <summary>
        /// Die Anzahl der Wertungsrichter
        /// </summary>
        public int CountJudges;

        /// <summary>
        /// Soll eine Ritterwertung erfasst werden?
        /// </summary>
        public bool IsRittern;

        /// <summary>
        /// Der Teilnehmer, dessen Wertung erfasst werden soll.
        /// </summary>
        public PlnPerson Person;

        /// <summary>
        /// Soll der nächste Teilnehmer im Anschluss ausgewählt werden?
        /// </summary>
        public bool ShowNextPerson;

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmJudgment()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGVJudgement = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAllValues = new System.Windows.Forms.CheckBox();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.chkNextPerson = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVJudgement)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(114, 285);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGVJudgement
            // 
            this.dataGVJudgement.AllowUserToAddRows = false;
            this.dataGVJudgement.AllowUserToDeleteRows = false;
            this.dataGVJudgement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGVJudgement.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGVJudgement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGVJudgement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGVJudgement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.ColValue});
            this.dataGVJudgement.Location = new System.Drawing.Point(12, 39);
            this.dataGVJudgement.Name = "dataGVJudgement";
            this.dataGVJudgement.RowHeadersVisible = false;
            this.dataGVJudgement.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGVJudgement.Size = new System.Drawing.Size(128, 240);
            this.dataGVJudgement.TabIndex = 0;
            this.dataGVJudgement.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGVJudgement_CellValidating);
            this.dataGVJudgement.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGVJudgement_CellValueChanged);
            this.dataGVJudgement.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGVJudgement_DataError);

            //
            // Spalte "Name"
            //
            this.ColName.HeaderText = "Richter";
            this.ColName.Name = "ColName";
            this.ColName.ReadOnly = true;
            this.ColName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColName.Width = 50;
            //
            // Spalte "Wertung"
            //
            this.ColValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColValue.HeaderText = "Wertung";
            this.ColValue.Name = "ColValue";
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(146, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 55);
            this.label1.TabIndex = 6;
            this.label1.Text = "Rot gekennzeichnete Werte werden aus der Wertung ausgenommen.";
            // 
            // chkAllValues
            // 
            this.chkAllValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAllValues.AutoSize = true;
            this.chkAllValues.Location = new System.Drawing.Point(12, 289);
            this.chkAllValues.Name = "chkAllValues";
            this.chkAllValues.Size = new System.Drawing.Size(75, 17);
            this.chkAllValues.TabIndex = 7;
            this.chkAllValues.Text = "Alle Werte";
            this.chkAllValues.UseVisualStyleBackColor = true;
            this.chkAllValues.CheckedChanged += new System.EventHandler(this.chkAllValues_CheckedChanged);
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPersonName.Location = new System.Drawing.Point(12, 9);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Size = new System.Drawing.Size(114, 17);
            this.lblPersonName.TabIndex = 8;
            this.lblPersonName.Text = "Teilnehmername";
            // 
            // chkNextPerson
            // 
            this.chkNextPerson.AutoSize = true;
            this.chkNextPerson.Location = new System.Drawing.Point(149, 262);
            this.chkNextPerson.Name = "chkNextPerson";
            this.chkNextPerson.Size = new System.Drawing.Size(124, 17);
            this.chkNextPerson.TabIndex = 9;
            this.chkNextPerson.Text = "Nächster Teilnehmer";
            this.chkNextPerson.UseVisualStyleBackColor = true;
            // 
            // FrmJudgment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 320);
            this.Controls.Add(this.chkNextPerson);
            this.Controls.Add(this.lblPersonName);
            this.Controls.Add(this.chkAllValues);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGVJudgement);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmJudgment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Werterfassung";
            this.Load += new System.EventHandler(this.FrmJudgment_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGVJudgement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void FrmJudgment_Load(object sender, EventArgs e)
        {
            // Rittern entries never move on to the next participant, so the option is forced off
            // and locked.
            if (this.IsRittern)
            {
                this.Text += " Rittern";
                this.ShowNextPerson = false;
                this.chkNextPerson.Enabled = false;
            }
            else
            {
                this.chkNextPerson.Enabled = true;
            }

            this.lblPersonName.Text = this.Person.FirstName + " " + this.Person.LastName + " [" + this.Person.Number + "]";
            this.chkNextPerson.Checked = this.ShowNextPerson;

            this.dataGVJudgement.Rows.Clear();

            this.colNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colNameStyle.BackColor = Control.DefaultBackColor;

            this.colValueStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.colValueUnusedStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colValueUnusedStyle.BackColor = Color.LightPink;

            this.colValueTotalStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.colValueTotalStyle.BackColor = Control.DefaultBackColor;

            int row;
            // Computed before the rows are added so each judge cell can start with the colour for
            // whether its value counts.
            PlnPerson.JudgmentTotal judgmentTotal = this.Person.GetTotalJudgment(this.CountJudges, this.IsRittern);

            for (int i = 0; i < this.CountJudges; i++)
            {
                // Row index equals judge index, which lets the change handler and updateTotal
                // address a judge's cell by that index.
                row = this.dataGVJudgement.Rows.Add(new object[] { (i + 1), (this.IsRittern ? this.Person.JudgmentRittern[i] : this.Person.Judgment[i]) });

                this.dataGVJudgement.Rows[row].Cells[0].Style = this.colNameStyle;
                this.dataGVJudgement.Rows[row].Cells[1].Style = (judgmentTotal.ValueUsed[i] ? this.colValueStyle : this.colValueUnusedStyle);
            }

            // ggf. die Ritterzusatzpunkte
            if (this.IsRittern)
            {
                // Slot CountJudges of JudgmentRittern holds the bonus points, one past the last
                // judge.
                row = this.dataGVJudgement.Rows.Add(new object[] { "Zusatz", this.Person.JudgmentRittern[this.CountJudges] });

                this.dataGVJudgement.Rows[row].Cells[0].Style = this.colNameStyle;
                this.dataGVJudgement.Rows[row].Cells[1].Style = this.colValueStyle;
            }

            // The total row sits at index CountJudges, or CountJudges + 1 for Rittern; for
            // example, 3 judges in Rittern mode gives judges in rows 0 to 2, the bonus in row 3
            // and the total in row 4. updateTotal relies on this layout.
            row = this.dataGVJudgement.Rows.Add(new object[] { "Gesamt", judgmentTotal.Total });

            this.dataGVJudgement.Rows[row].Cells[0].Style = this.colNameStyle;
            this.dataGVJudgement.Rows[row].Cells[1].Style = this.colValueTotalStyle;
            this.dataGVJudgement.Rows[row].Cells[1].ReadOnly = true;

            // If this changes the check state, chkAllValues_CheckedChanged runs, which needs the
            // rows above to exist already.
            this.chkAllValues.Checked = this.Person.RitternAllValues;
            this.chkAllValues.Visible = this.IsRittern;
        }

        /// <summary>
        /// Only the first CountJudges rows are written back. The bonus value was already stored by
        /// the change handler, and the total row is derived. The button's DialogResult closes the
        /// form after this runs.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int i = 0;

            foreach (DataGridViewRow r in this.dataGVJudgement.Rows)
            {
                if (i < this.CountJudges)
                {
                    if (this.IsRittern)
                    {
                        this.Person.JudgmentRittern[i] = Decimal.Parse(r.Cells[1].Value.ToString());
                    }
                    else
                    {
                        this.Person.Judgment[i] = Decimal.Parse(r.Cells[1].Value.ToString());
                    }

                    i++;
                }
            }

            this.ShowNextPerson = this.chkNextPerson.Checked;
        }

        private void dataGVJudgement_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal value;
            bool convertResult;

            convertResult = Decimal.TryParse(e.FormattedValue.ToString(), out value);

            // Only a cell being edited is checked, so the read-only name and total cells, such as
            // the "Gesamt" label, never raise the message.
            if (this.dataGVJudgement.CurrentCell.IsInEditMode && !convertResult)
            {
                MessageBox.Show("Der angegebene Wert ist keine gültige Wertung. Bitte geben Sie eine Zahl ein.", "Wertung erfassen", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // Cancelling keeps the focus in the cell until a number is entered.
                e.Cancel = true;
            }
        }

        private void dataGVJudgement_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Mono parses the entry before CellValidating and reports a non-number here.
            MessageBox.Show("Der angegebene Wert ist keine gültige Wertung. Bitte geben Sie eine Zahl ein.", "Wertung erfassen", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            e.Cancel = true;
        }

        /// <summary>
        /// Keeps Person in step with each accepted edit, so the total and the pink marking update
        /// live.
        /// </summary>
        private void dataGVJudgement_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises this event while Load adds the rows; the total row comes last.
            if ((e.ColumnIndex == 1) && (e.RowIndex >= 0) && (this.dataGVJudgement.Rows.Count > this.CountJudges + (this.IsRittern ? 1 : 0)))
            {
                // Judge rows and the bonus row are stored. The total row is left out, so when
                // updateTotal writes the total, this handler does not run again for it.
                if (e.RowIndex < (this.CountJudges + (this.IsRittern ? 1 : 0)))
                {
                    if (this.IsRittern)
                    {
                        this.Person.JudgmentRittern[e.RowIndex] = Decimal.Parse(this.dataGVJudgement.Rows[e.RowIndex].Cells[1].Value.ToString());
                    }
                    else
                    {
                        this.Person.Judgment[e.RowIndex] = Decimal.Parse(this.dataGVJudgement.Rows[e.RowIndex].Cells[1].Value.ToString());
                    }
                    this.updateTotal();
                }
            }
        }

        private void chkAllValues_CheckedChanged(object sender, EventArgs e)
        {
            // Stored on Person so that GetTotalJudgment takes the all-values choice into account.
            this.Person.RitternAllValues = this.chkAllValues.Checked;
            this.updateTotal();
        }

        /// <summary>
        /// Recolours each judge cell by whether its value counts, then writes the new total into
        /// the last row.
        /// </summary>
        private void updateTotal()
        {
            PlnPerson.JudgmentTotal judgmentTotal = this.Person.GetTotalJudgment(this.CountJudges, this.IsRittern);

            for (int i = 0; i < this.CountJudges; i++)
            {
                this.dataGVJudgement.Rows[i].Cells[1].Style = (judgmentTotal.ValueUsed[i] ? this.colValueStyle : this.colValueUnusedStyle);
            }

            if (this.IsRittern)
            {
                // The bonus row at index CountJudges pushes the total one row further down.
                this.dataGVJudgement.Rows[this.CountJudges + 1].Cells[1].Value = judgmentTotal.Total;
            }
            else
            {
                this.dataGVJudgement.Rows[this.CountJudges].Cells[1].Value = judgmentTotal.Total;
            }
        }
    }
}
