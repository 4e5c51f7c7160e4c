// Stand-in for AutoCAD's COM application object (Autodesk.AutoCAD.Interop.AcadApplication).
using System;
using System.Reflection;

namespace Autodesk.AutoCAD.Interop
{
    /// <summary>
    /// The running AutoCAD as the bridge sees it: only GetInterfaceObject, which creates plug-in
    /// objects by ProgID.
    /// </summary>
    public class AcadApplication
    {
        /// <summary>
        /// Makes a new object at each call, as COM does: the class whose full name is the ProgID,
        /// matched without regard to case, from the assembly named by the ProgID's first dotted part.
        /// An unknown ProgID throws.
        /// </summary>
        public object GetInterfaceObject(string ProgID)
        {
            Assembly assembly = Assembly.Load(ProgID.Split('.')[0]);
            Type type = assembly.GetType(ProgID, true, true);
            return Activator.CreateInstance(type);
        }
    }
}
