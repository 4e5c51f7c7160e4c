// The plug-in's session interface, as CTopconCivil3DSessionWrapper calls it by name.
namespace TopconToCivil3DPlugin
{
    /// <summary>
    /// Session lifecycle on a drawing open in Civil 3D. OpenSession returns the handle that every
    /// other call takes as hSession.
    /// </summary>
    public interface ITopconToCivil3DConnectSession
    {
        int OpenSession(string documentName);
        void CloseSession(int hSession);
        void OpenDocumentLock(int hSession);
        void CloseDocumentLock(int hSession);
        void OpenTransaction(int hSession);
        void CloseTransaction(int hSession);
    }
}
