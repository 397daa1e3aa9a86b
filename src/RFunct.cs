/*
 * Registry helpers for the licence and search-path code: read and write one string value under a
 * key path, list subkeys, and read a value of another user's hive under HKEY_USERS.
 */
using Microsoft.Win32;

namespace ELdirektUI
{
    public static class RFunct
    {
        public static void WriteValue(RegistryKey root, string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
                key.SetValue(name, value);
        }

        /// <summary>Null when the key or the value is missing.</summary>
        public static string ReadValue(RegistryKey root, string path, string name)
        {
            using (RegistryKey key = root.OpenSubKey(path))
                return key == null ? null : (string)key.GetValue(name);
        }

        /// <summary>Null when the key is missing.</summary>
        public static string[] ReadSubKeys(RegistryKey root, string path)
        {
            using (RegistryKey key = root.OpenSubKey(path))
                return key == null ? null : key.GetSubKeyNames();
        }

        public static string ReadValueHKUser(string sid, string path, string name)
        {
            return ReadValue(Registry.Users, sid + "\\" + path, name);
        }
    }
}
