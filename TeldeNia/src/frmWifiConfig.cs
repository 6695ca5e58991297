/*
 * Takes a Wi-Fi password for the network shown and applies it in one of two ways, chosen in the
 * constructor. In camera mode it writes a wpa_supplicant-style network block to FilePath and
 * closes with Yes or No, according to whether the save succeeded. Otherwise it sends the SSID and
 * password to EltaToApiEsp32.ConnectWifi and closes with OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TeldeNia.Services;
using TeldeNia.Utils;
using DevExpress.XtraSplashScreen;
using System.IO;

namespace TeldeNia
{
    public partial class frmWifiConfig : XtraForm
    {
        public bool Camera = false;
        public string FilePath = "";
        public frmWifiConfig(string SSID, bool Camera = false, string FilePath = "")
        {
            InitializeComponent();
            lblWifi.Text = SSID;
            this.Camera = Camera;
            this.FilePath = FilePath;
            txtPsk.Focus();
            if (Camera)
            {
                this.Text = "Configuração Wi-Fi da Câmera";
                lblCameraImg.Visible = true;
                lblDir.Visible = true;
                // Shows only the folder part of FilePath; for example, C:\cfg\wpa.conf displays
                // C:\cfg.
                lblDir.Text = Path.GetDirectoryName(FilePath);
            }
            else
            {
                this.Text = "Configuração Wi-Fi";
                lblCameraImg.Visible = false;
                lblDir.Visible = false;
            }
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            if (Camera)
            {
                // The SSID comes from the label and the password from the text box, each placed
                // inside double quotes, with LF line endings throughout.
                string file_wifi_con = "country=us\nupdate_config=1\nctrl_interface=/var/run/wpa_supplicant\nnetwork={\n   scan_ssid=1\n"
                    + $"   ssid=\"{lblWifi.Text}\"\n   psk=\"{txtPsk.Text}\"\n"
                    + "}";
                // GetBytes returns only the encoded text, and the true flag affects GetPreamble
                // alone, so no byte-order mark is written.
                byte[] file_wifi_conBytes = new UTF8Encoding(true).GetBytes(file_wifi_con);
                if(Utils.File.SaveBytesToFile(FilePath, file_wifi_conBytes))
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            else
            {
                EltaToApiEsp32.ConnectWifi(lblWifi.Text, txtPsk.Text);
                this.DialogResult = DialogResult.OK;
            }
            
            this.Close();
        }

      
    }
}
