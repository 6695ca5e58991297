using System;
using System.Threading.Tasks;

namespace TeldeNia.Services
{
    /// <summary>
    /// Consulta o nome de um banco pelo código.
    /// </summary>
    public static class BrasilApi
    {
        public static Task<string> getBankName(int bankCode)
        {
            throw new NotImplementedException("[Portal]");
        }
    }
}
