// Stand-in for the maker's Zalviria.Win.Core library: registry, file and serialization helpers.
using System;
using System.IO;
using Microsoft.Win32;

namespace Zalviria.Win.Core.Utilities
{
    public static partial class WinUtility
    {
        public static string ReadRegistry(RegistryKey root, string path, string name)
        {
            using (var key = root.OpenSubKey(path))
            {
                // A number (DWORD) value is read as its text, as a String value is.
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public static void WriteRegistry(RegistryKey root, string path, string name, object value, RegistryValueKind kind)
        {
            using (var key = root.CreateSubKey(path))
            {
                // Windows stores a String value as the text of any object; Mono keeps the object.
                key.SetValue(name, kind == RegistryValueKind.String ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : value, kind);
            }
        }

        public static T ParseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>
        /// The name of the user's profile folder; this stand-in's accounts have profile folders
        /// named as the user.
        /// </summary>
        public static string GetUserProfileFolderName(string domainOrServerName, string username)
        {
            return username;
        }
    }
}
