/*
 * Holds one named setting: an integer id with a name and a string value.
 */
namespace TeldeNia.Dtos
{
    public class PortalConfig
    {
        public int id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }
}
