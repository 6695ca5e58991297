/*
 * Holds two integer settings, potenciaDisparo and potenciaMira, with no range checks.
 */
namespace TeldeNia.Dtos
{
    public class UsrSettings
    {
        public int potenciaDisparo { get; set; }
        public int potenciaMira { get; set; }
    }
}
