/*
 * Copies the click options between a Settings object and the application's stored user settings,
 * both ways, using the Duo-specific dwell and blink time entries.
 */
using EasyClick_Lite;
using System;

namespace ObnoVia
{
    public class DuoSettingsManager : ISettingsManager
    {
        public void LoadSettingsFromConfigFile(Settings settings)
        {
            //System
            settings.Mouse.ClickEnabled = EasyClick_Lite.Properties.Settings.Default.ClicKEnabled;
            // The click mode is stored as the enum member's name, and Enum.Parse throws if the
            // stored text names no Settings.Click member.
            settings.Mouse.ClickMode = (Settings.Click)Enum.Parse(typeof(Settings.Click), EasyClick_Lite.Properties.Settings.Default.ClickMode);
            settings.Mouse.DwellTime = EasyClick_Lite.Properties.Settings.Default.DwellTime_Duo;
            settings.Mouse.BlinkTime = EasyClick_Lite.Properties.Settings.Default.BlinkTime_Duo;
        }

        public void SaveSettingsInConfigFile(Settings settings)
        {
            //System
            EasyClick_Lite.Properties.Settings.Default.ClicKEnabled = settings.Mouse.ClickEnabled;
            // ToString writes the member name, so a saved mode parses back on load.
            EasyClick_Lite.Properties.Settings.Default.ClickMode = settings.Mouse.ClickMode.ToString();
            EasyClick_Lite.Properties.Settings.Default.DwellTime_Duo = settings.Mouse.DwellTime;
            EasyClick_Lite.Properties.Settings.Default.BlinkTime_Duo = settings.Mouse.BlinkTime;

            // Without this call the assigned values stay in memory and are lost when the
            // application ends.
            EasyClick_Lite.Properties.Settings.Default.Save();
        }
    }
}
