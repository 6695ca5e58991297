namespace TeldeNia.Interfaces
{
    /// <summary>
    /// Admin window that frmAddUser, frmEditUser and frmEditProject refresh after saving.
    /// </summary>
    public interface IFrmAdminPanel
    {
        void FetchUsersList();
        void FetchProjectsList();
    }
}
