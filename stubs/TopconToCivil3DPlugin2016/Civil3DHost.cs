// Stand-in for the state that AutoCAD Civil 3D keeps for its plug-in classes: the open drawings
// and the plug-in's sessions on them, shared by the objects that GetInterfaceObject makes.
using System;
using System.Collections.Generic;

namespace TopconToCivil3DPlugin2016
{
    /// <summary>
    /// One session on an open drawing, with its lock, its transaction and its settings.
    /// </summary>
    public class Session
    {
        public Drawing Drawing { get; set; }
        public bool IsLocked { get; set; }
        public bool InTransaction { get; set; }
        public int DistanceUnits { get; set; }
        public int AngleUnits { get; set; }
        public double TextSize { get; set; }
    }

    public static class Civil3DHost
    {
        internal static readonly Dictionary<string, Drawing> Drawings = new Dictionary<string, Drawing>();
        internal static readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
        internal static int LastSessionHandle;

        /// <summary>
        /// The host's part: opens the drawing in AutoCAD, in place of one open under the same name.
        /// </summary>
        public static void OpenDrawing(Drawing drawing)
        {
            Drawings[drawing.Name] = drawing;
        }

        /// <summary>
        /// The session of that handle; an unknown or closed handle throws.
        /// </summary>
        public static Session GetSession(int hSession)
        {
            if (!Sessions.TryGetValue(hSession, out Session session))
            {
                throw new ArgumentException("No open session has the handle " + hSession);
            }
            return session;
        }
    }
}
