/*
 * Maps each named UI action to one fixed keyboard key held in a static table, which callers query
 * through GetShortcut.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EasyClick_Lite
{
    public class ShortcutManager
    {
        public enum ShortcutKey
        {
            collapse,
            pause,
            positioning,
            calibration,
            settings,
            exit
        }

        static Dictionary<ShortcutKey, Keys> shortcuts = new Dictionary<ShortcutKey, Keys>()
        {
            { ShortcutKey.collapse, Keys.M },
            { ShortcutKey.pause, Keys.P },
            { ShortcutKey.positioning, Keys.E },
            { ShortcutKey.calibration, Keys.C },
            { ShortcutKey.settings, Keys.S },
            { ShortcutKey.exit, Keys.O },
        };

        public static Keys GetShortcut(ShortcutKey key)
        {
            // For a value outside the table, TryGetValue leaves outValue at default(Keys), which
            // is Keys.None, so the caller gets no key rather than an exception.
            shortcuts.TryGetValue(key, out Keys outValue);
            return outValue;
        }
    }
}
