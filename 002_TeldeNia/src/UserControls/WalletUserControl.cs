using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Carteira do cortador: saldo, transações e depósito.
    /// </summary>
    public partial class WalletUserControl : XtraUserControl
    {
        public WalletUserControl()
        {
            InitializeComponent();
            labelBalance.ForeColor = Program.PortalPrimaryColor;
            // Não é aguardado: o saldo aparece quando o portal responder.
            FetchWallet();
        }

        private async void FetchWallet()
        {
            PortalApi.UserWalletResponse wallet = await PortalApi.GetUserWallet();

            if (wallet.error != null)
            {
                labelBalance.Text = wallet.error;
                return;
            }

            labelBalance.Text = wallet.balance;
            foreach (Transaction transaction in wallet.transactions)
                listBoxTransactions.Items.Add($"{transaction.date}    {transaction.description}    {transaction.formattedAmount}");
        }

        private async void buttonDeposit_Click(object sender, EventArgs e)
        {
            // O depósito é pago no navegador, pelo link que o portal gera; o saldo só muda
            // quando o portal confirmar o pagamento.
            string link = await PortalApi.GetPaymentLink(textEditAmount.Text);

            if (string.IsNullOrEmpty(link))
            {
                XtraMessageBox.Show("Não foi possível gerar o link de pagamento. Confira o valor informado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Process.Start(link);
        }
    }
}
