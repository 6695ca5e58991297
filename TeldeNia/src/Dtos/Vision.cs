/*
 * Holds one uploaded item's data: a filename and id, a run flag, integer area width and height, a
 * float power and an integer feed.
 */
namespace TeldeNia.Dtos
{
    public class Vision
    {
        public class Uploaded
        {
            public string filename { get; set; }
            public int id { get; set; }
            public bool run { get; set; }
            public int areaWidth { get; set; }
            public int areaHeight { get; set; }
            public float power { get; set; }
            public int feed { get; set; }

        }
    }
}
