// Finds the running AutoCAD for Wrapper.WrapperMethodCall.
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;

namespace TopconCivil3DUtils
{
    public static class Services
    {
        /// <summary>
        /// The running AutoCAD's COM application object, or null when there is none.
        /// </summary>
        public static AcadApplication GetAcadInstance()
        {
            return Application.AcadApplication as AcadApplication;
        }
    }
}
