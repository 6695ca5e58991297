using TeldeNia.Dtos;

namespace TeldeNia.Interfaces
{
    /// <summary>
    /// Portal do designer: os controles de projeto avisam quando editar e quando um projeto foi salvo.
    /// </summary>
    public interface IfrmPortalDesigner
    {
        void OnClickEditProjectButton(Project project);
        void OnSaveProject(int projectId);
    }
}
