/*
 * Looks up localized UI strings from an embedded resource set, using a culture that is read from
 * the registry once, when the class is first used. Any lookup that throws yields an empty string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using Microsoft.Win32;

namespace EasyClick_Lite
{
    public class LanguageManager
    {
        private const string IXTANIA_REGISTRY_PATH = @"HKEY_LOCAL_MACHINE\Software\Ixtania";

        private static ResourceManager rm = new ResourceManager(Assembly.GetExecutingAssembly().EntryPoint.DeclaringType.Namespace + ".Lang.langres", Assembly.GetExecutingAssembly());
        private static CultureInfo ci = GetLanguage();

        public static string LanguageString(string stringID)
        {
            try
            {
                return rm.GetString(stringID, ci);
            }
            catch (SystemException)
            {
                return "";
            }
        }

        private static CultureInfo GetLanguage()
        {
            var lang = Registry.GetValue(Path.Combine(IXTANIA_REGISTRY_PATH, Application.ProductName), "Language", "EN");
            // Registry.GetValue returns the default "EN" when the value is absent and null when
            // the key itself is absent. Both cases end up as the "en" culture.
            return new CultureInfo((lang != null ? (string)lang : "EN").ToLower());
        }
    }
}
