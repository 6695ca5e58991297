
/*
 * Holds one transaction line: description, date and formattedAmount as text, with amount as a
 * float.
 */
namespace TeldeNia.Dtos
{
    public class Transaction
    {
        public string description { get; set; }
        public string date { get; set; }
        public string formattedAmount { get; set; }
        public float amount { get; set; }
    }
}
