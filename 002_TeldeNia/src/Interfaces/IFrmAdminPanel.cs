namespace TeldeNia.Interfaces
{
    /// <summary>
    /// Janela administrativa que frmAddUser, frmEditUser e frmEditProject atualizam depois de salvar.
    /// </summary>
    public interface IFrmAdminPanel
    {
        void FetchUsersList();
        void FetchProjectsList();
    }
}
