/*
 * Editor for the Bancos table: Load fills the dataset the grid is bound to, and Salvar writes the
 * grid's edits back through the table adapter after the user confirms.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace TeldeNia
{
    public partial class frmBancos : DevExpress.XtraEditors.XtraForm
    {
        public frmBancos()
        {
            InitializeComponent();
        }

        private void frmBancos_Load(object sender, EventArgs e)
        {
            bancosTableAdapter.Fill(portalSelmeVioDataSet.Bancos);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Deseja realmente alterar as informações?", "Confirmação", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Update sends added, changed and deleted rows; answering No leaves the edits
                // unsaved in the dataset.
                bancosTableAdapter.Update(portalSelmeVioDataSet.Bancos);
            }
        }
    }
}
