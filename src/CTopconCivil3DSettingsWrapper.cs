/*
 * Sets and reads distance units, angle units and the global text size on the settings COM object
 * named by ProgID. Each method forwards one call, by member name, through
 * Wrapper.WrapperMethodCall, with the session handle as the first argument.
 */
using TopconToCivil3DPlugin;

//--------------------------------------------------------------------------------
//  CTopconCivil3DSettingsWrapper public methods
//--------------------------------------------------------------------------------
namespace TopconToCivil3DBridge
{
    public static class CTopconCivil3DSettingsWrapper
    {
        private const string ProgID = "TopconToCivil3DPlugin2016.CTopconToCivil3DSettingsImpl2016";
        #region CTopconToCivil3DSettingsSetMethods
        /// <summary>
        /// Setters ignore the wrapper's return value, so a failed call leaves nothing but the
        /// traced message.
        /// </summary>
        public static void Settings_SetDistanceUnits(int hSession, int units)
        {
            object[] args = { hSession, units };
            Wrapper.WrapperMethodCall<ITopconToCivil3DSettings>(ProgID, "Settings_SetDistanceUnits", args);
        }
        public static void Settings_SetAngleUnits(int hSession, int units)
        {
            object[] args = { hSession, units };
            Wrapper.WrapperMethodCall<ITopconToCivil3DSettings>(ProgID, "Settings_SetAngleUnits", args);
        }
        /// <summary>
        /// text_size is boxed as a double in args and passed to the plugin member as its second
        /// argument.
        /// </summary>
        public static void GlobalSettings_SetTextSize(int hSession, double text_size)
        {
            object[] args = { hSession, text_size };
            Wrapper.WrapperMethodCall<ITopconToCivil3DSettings>(ProgID, "GlobalSettings_SetTextSize", args);
        }
        #endregion

        #region CTopconToCivil3DSettingsGetMethods
        /// <summary>
        /// Getters read the result from args[1], where reflection writes the by-reference value; if
        /// the call fails the placeholder 0 is returned.
        /// </summary>
        public static void Settings_GetDistanceUnits(int hSession, out int units)
        {
            units = 0;
            object[] args = { hSession, units };
            Wrapper.WrapperMethodCall<ITopconToCivil3DSettings>(ProgID, "Settings_GetDistanceUnits", args);
            // The unboxing cast needs the plugin to write back an int; a value boxed as any other
            // type would throw InvalidCastException.
            units = (int)args[1];
        }
        /// <summary>
        /// Mirrors Settings_GetDistanceUnits, with 0 as the fallback angle unit when the call
        /// fails.
        /// </summary>
        public static void Settings_GetAngleUnits(int hSession, out int units)
        {
            units = 0;
            object[] args = { hSession, units };
            Wrapper.WrapperMethodCall<ITopconToCivil3DSettings>(ProgID, "Settings_GetAngleUnits", args);
            units = (int)args[1];
        }
        #endregion
    }
}
