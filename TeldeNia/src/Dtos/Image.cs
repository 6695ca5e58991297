/*
 * Holds an image record: an integer id plus a path and a url string.
 */
namespace TeldeNia.Dtos
{
    public class Image
    {
        public int id { get; set; }
        public string path { get; set; }
        public string url { get; set; }
    }
}
