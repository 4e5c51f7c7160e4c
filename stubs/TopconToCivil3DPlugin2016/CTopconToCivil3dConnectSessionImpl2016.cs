// Stand-in for the plug-in's session class that AutoCAD Civil 3D creates by ProgID.
using System;
using TopconToCivil3DPlugin;

namespace TopconToCivil3DPlugin2016
{
    public class CTopconToCivil3dConnectSessionImpl2016 : ITopconToCivil3DConnectSession
    {
        /// <summary>
        /// Opens a session on the open drawing of that name and returns its handle, counting from
        /// 1. A name that is not open throws.
        /// </summary>
        public int OpenSession(string documentName)
        {
            if (!Civil3DHost.Drawings.TryGetValue(documentName, out Drawing drawing))
            {
                throw new ArgumentException("No drawing is open under the name " + documentName);
            }
            int hSession = ++Civil3DHost.LastSessionHandle;
            Civil3DHost.Sessions[hSession] = new Session { Drawing = drawing };
            return hSession;
        }
        public void CloseSession(int hSession)
        {
            Civil3DHost.GetSession(hSession);
            Civil3DHost.Sessions.Remove(hSession);
        }
        public void OpenDocumentLock(int hSession)
        {
            Civil3DHost.GetSession(hSession).IsLocked = true;
        }
        public void CloseDocumentLock(int hSession)
        {
            Civil3DHost.GetSession(hSession).IsLocked = false;
        }
        /// <summary>
        /// A transaction needs the document lock.
        /// </summary>
        public void OpenTransaction(int hSession)
        {
            Session session = Civil3DHost.GetSession(hSession);
            if (!session.IsLocked)
            {
                throw new InvalidOperationException("The document is not locked");
            }
            session.InTransaction = true;
        }
        public void CloseTransaction(int hSession)
        {
            Civil3DHost.GetSession(hSession).InTransaction = false;
        }
    }
}
