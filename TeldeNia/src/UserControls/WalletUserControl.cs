using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TeldeNia.Dtos;
using TeldeNia.Services;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// The cutter's wallet: balance, transactions and deposit.
    /// </summary>
    public partial class WalletUserControl : XtraUserControl
    {
        public WalletUserControl()
        {
            InitializeComponent();
            labelBalance.ForeColor = Program.PortalPrimaryColor;
            // Not awaited: the balance appears when the portal answers.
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
            // The deposit is paid in the browser, through the link the portal generates; the
            // balance changes only when the portal confirms the payment.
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
