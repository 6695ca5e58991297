using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Services;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Downloads a project from the portal (the /download route) and opens it in the Studio,
    /// showing the progress.
    /// </summary>
    public partial class frmDownloadProjectProgress : XtraForm
    {
        public frmDownloadProjectProgress()
        {
            InitializeComponent();
        }

        public void StartDownloadProject(string path, string projectId, string userToken)
        {
            pbProgress.EditValue = 0;
            Task.Run(() => ProjectDownloadService.DownloadAndOpen(path, projectId, userToken,
                progress => Invoke((MethodInvoker)delegate { pbProgress.EditValue = progress; }),
                status => Invoke((MethodInvoker)delegate { lblStatus.Text = status; }),
                error => Invoke((MethodInvoker)delegate
                {
                    Hide();
                    XtraMessageBox.Show(error.Message, "Erro ao baixar o projeto");
                })));
        }

        private void frmDownloadProjectProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides it: the service's routes show this form again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
