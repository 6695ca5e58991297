using TeldeNia.Dtos;

namespace TeldeNia.Interfaces
{
    /// <summary>
    /// The designer's portal: the project controls tell it when to edit and when a project was
    /// saved.
    /// </summary>
    public interface IfrmPortalDesigner
    {
        void OnClickEditProjectButton(Project project);
        void OnSaveProject(int projectId);
    }
}
