using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Services;

namespace TeldeNia.DialogForms
{
    /// <summary>
    /// Baixa um projeto do portal (rota /download) e o abre no Studio, mostrando o andamento.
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
            // Fechar pelo usuário só esconde: as rotas do serviço voltam a mostrar este formulário.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
