using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Preisplatteln
{
    /// <summary>
    /// Der Dialog zur Auswahl der Gruppen und des Titels einer Druckliste.
    /// </summary>
    public partial class FrmPrint : Form
    {
        public SortedList<int, PlnGroup> Gruppen = new SortedList<int, PlnGroup>();
        public SortedList<int, PlnGroup> GruppenSelected = new SortedList<int, PlnGroup>();
        public string Title = "";

        public FrmPrint()
        {
            InitializeComponent();
        }

        private void FrmPrint_Load(object sender, EventArgs e)
        {
            txtTitle.Text = Title;
            chkListGroups.Items.Clear();
            foreach (KeyValuePair<int, PlnGroup> entry in Gruppen)
            {
                chkListGroups.Items.Add(entry.Value.Name, GruppenSelected.ContainsKey(entry.Key));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list shows the groups in the order of Gruppen, so an item's position gives its key.
            GruppenSelected.Clear();
            foreach (int i in chkListGroups.CheckedIndices)
            {
                GruppenSelected.Add(Gruppen.Keys[i], Gruppen.Values[i]);
            }
            Title = txtTitle.Text;
        }
    }
}
