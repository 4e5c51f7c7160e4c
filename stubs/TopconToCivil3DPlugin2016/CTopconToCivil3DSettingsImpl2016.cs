// Stand-in for the plug-in's settings class that AutoCAD Civil 3D creates by ProgID.
using TopconToCivil3DPlugin;

namespace TopconToCivil3DPlugin2016
{
    /// <summary>
    /// Keeps each setting on the session, as given.
    /// </summary>
    public class CTopconToCivil3DSettingsImpl2016 : ITopconToCivil3DSettings
    {
        public void Settings_SetDistanceUnits(int hSession, int units)
        {
            Civil3DHost.GetSession(hSession).DistanceUnits = units;
        }
        public void Settings_SetAngleUnits(int hSession, int units)
        {
            Civil3DHost.GetSession(hSession).AngleUnits = units;
        }
        public void GlobalSettings_SetTextSize(int hSession, double text_size)
        {
            Civil3DHost.GetSession(hSession).TextSize = text_size;
        }
        public void Settings_GetDistanceUnits(int hSession, out int units)
        {
            units = Civil3DHost.GetSession(hSession).DistanceUnits;
        }
        public void Settings_GetAngleUnits(int hSession, out int units)
        {
            units = Civil3DHost.GetSession(hSession).AngleUnits;
        }
    }
}
