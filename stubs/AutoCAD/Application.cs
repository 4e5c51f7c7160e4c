// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices.Application: the running AutoCAD.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        /// <summary>
        /// The one running AutoCAD's COM application object.
        /// </summary>
        public static object AcadApplication { get; } = new Interop.AcadApplication();
    }
}
