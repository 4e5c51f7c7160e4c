// The plug-in's settings interface, as CTopconCivil3DSettingsWrapper calls it by name.
namespace TopconToCivil3DPlugin
{
    /// <summary>
    /// Unit and text-size settings of a session.
    /// </summary>
    public interface ITopconToCivil3DSettings
    {
        void Settings_SetDistanceUnits(int hSession, int units);
        void Settings_SetAngleUnits(int hSession, int units);
        void GlobalSettings_SetTextSize(int hSession, double text_size);
        void Settings_GetDistanceUnits(int hSession, out int units);
        void Settings_GetAngleUnits(int hSession, out int units);
    }
}
