/*
 * Opens and closes plugin sessions, document locks and transactions by forwarding each call, by
 * member name, to the session COM object named by ProgID through Wrapper.WrapperMethodCall.
 * Session_Open returns an int handle, and every other method sends a handle back unchanged as its
 * only argument. The wrapper keeps no state and enforces no call order, and it reports failures
 * only through the trace.
 */
using TopconToCivil3DPlugin;

//--------------------------------------------------------------------------------
//  CTopconCivil3DSessionWrapper public methods
//--------------------------------------------------------------------------------
namespace TopconToCivil3DBridge
{
    public static class CTopconCivil3DSessionWrapper
    {
        /// <summary>
        /// Differs from the other wrappers' ProgIDs, so session calls reach a separate plugin
        /// class.
        /// </summary>
        private const string ProgID = "TopconToCivil3DPlugin2016.CTopconToCivil3dConnectSessionImpl2016";
        public static int Session_Open(string documentName)
        {
            object[] args = { documentName };
            // Wrapper.Cast turns a failed call's null result, or a non-int result, into 0.
            return Wrapper.Cast<int>(Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "OpenSession", args));
        }
        public static void Session_Close(int hSession)
        {
            object[] args = { hSession };
            // The return value is discarded, so a failed close shows up only in the trace.
            Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "CloseSession", args);
        }
        public static void Session_OpenDocumentLock(int hSession)
        {
            object[] args = { hSession };
            Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "OpenDocumentLock", args);
        }
        public static void Session_CloseDocumentLock(int hSession)
        {
            object[] args = { hSession };
            Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "CloseDocumentLock", args);
        }
        public static void Session_OpenTransaction(int hSession)
        {
            object[] args = { hSession };
            Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "OpenTransaction", args);
        }
        public static void Session_CloseTransaction(int hSession)
        {
            object[] args = { hSession };
            Wrapper.WrapperMethodCall<ITopconToCivil3DConnectSession>(ProgID, "CloseTransaction", args);
        }
    }
}
