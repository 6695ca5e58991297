/*
 * Declares an empty class that has only a parameterless constructor and no state.
 */
namespace TeldeNia.DueComponents
{
    public class DueDiagramImage
    {
        public DueDiagramImage()
        {
        }

    }

    
}
