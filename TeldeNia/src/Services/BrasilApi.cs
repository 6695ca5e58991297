using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace TeldeNia.Services
{
    /// <summary>
    /// Looks up the name of a bank by its code.
    /// </summary>
    public static class BrasilApi
    {
        private static readonly HttpClient HttpClient = new HttpClient();

        private class BankResponse
        {
            public string name { get; set; }
        }

        /// <summary>
        /// GET {BankApiUrl}{code}. An unknown code or any failure returns "".
        /// </summary>
        public static async Task<string> getBankName(int bankCode)
        {
            try
            {
                string response = await HttpClient.GetStringAsync(Properties.Settings.Default.BankApiUrl + bankCode);
                return JsonConvert.DeserializeObject<BankResponse>(response).name ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
