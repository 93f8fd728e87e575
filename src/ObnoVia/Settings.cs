/*
 * Holds the mouse and calibration options in memory and hands loading and saving to the given
 * settings manager, which reads and writes the values on this object. Setting a property raises
 * nothing; callers must call NotifyChanges to raise valueChangedEvent.
 */
using System;

namespace ObnoVia
{
    public class Settings
    {
        private ISettingsManager settingsManager;

        public event Action valueChangedEvent;

        public enum Click
        {
            dwell,
            blink
        }

        public CalibrationSettings Calibration { get; set; }

        public class CalibrationSettings
        {
        }

        public MouseSettings Mouse { get; set; }

        public class MouseSettings
        {
            public bool ClickEnabled { get; set; }
            public Click ClickMode { get; set; }
            public double DwellTime { get; set; }
            public double BlinkTime { get; set; }
        }

        public Settings(ISettingsManager settingsManager)
        {
            this.settingsManager = settingsManager;
            // Both sections are created here so a settings manager can assign their properties
            // without null checks.
            Calibration = new CalibrationSettings();
            Mouse = new MouseSettings();
        }

        public void NotifyChanges()
        {
            valueChangedEvent?.Invoke();
        }

        public void Load()
        {
            settingsManager.LoadSettingsFromConfigFile(this);
        }

        public void Save()
        {
            settingsManager.SaveSettingsInConfigFile(this);
        }
    }
}
