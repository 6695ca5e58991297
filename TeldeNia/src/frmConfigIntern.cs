/*
 * Shows the access point's current machine number, read through EltaToApiEsp32, and sends a new
 * number on confirm, then reads it back so the label shows what the service reports.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using static TeldeNia.Dtos.Connection;
using TeldeNia.Services;

namespace TeldeNia
{
    public partial class frmConfigIntern : XtraForm
    {

        public frmConfigIntern()
        {
            InitializeComponent();

            UpdateCurrentApName();
        }

        private void btnRenameAp_Click(object sender, EventArgs e)
        {
            EltaToApiEsp32.PostRenameAp(txtMachineNumber.Text);
            txtMachineNumber.Text = "";

            UpdateCurrentApName();
        }

      private void UpdateCurrentApName()
      {
         try
         {
            // Any status other than "ok", or any thrown exception, leaves the label blank instead
            // of showing stale data.
            StatusConfigAp status = EltaToApiEsp32.GetApName();
            lblCurrentApName.Text = status.status == "ok" ? status.machineNumber : "";
         }
         catch (Exception)
         {
            lblCurrentApName.Text = "";
         }
      }
   }
}
