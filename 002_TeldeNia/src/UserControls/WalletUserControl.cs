using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Carteira do cortador: saldo, transações e depósito.
    /// </summary>
    public class WalletUserControl : XtraUserControl
    {
        public WalletUserControl()
        {
        }
    }
}
