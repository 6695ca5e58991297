/*
 * Response shapes: error text and list, plus a derived project id.
 */
namespace TeldeNia.Services
{
    public class DefaultResponse
    {
        public string error { get; set; }
        public string[] errorsArray { get; set; }
    }

    public class CreateProjectResponse : DefaultResponse
    {
        public int id { get; set; }
    }
}
