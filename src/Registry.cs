using System;
using Microsoft.Win32;

namespace velrara.device
{
    /// <summary>
    /// Allows to manage values of key
    /// </summary>
    public sealed class Registry
    {
        /// <summary>
        /// The predefined root key of a handle, 0x80000000 classes root to 0x80000003 users
        /// </summary>
        private static RegistryKey Root(IntPtr key)
        {
            // The handle minus 0x80000000 indexes this array, so 0x80000002 gives LocalMachine.
            // Any handle outside 0x80000000 to 0x80000003 falls outside the array and throws.
            return new[] { Microsoft.Win32.Registry.ClassesRoot, Microsoft.Win32.Registry.CurrentUser,
                Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.Users }[(uint)key.ToInt64() - 0x80000000u];
        }

        /// <summary>
        /// Gives the type of a value's data and its size as the registry stores it
        /// </summary>
        private static void Describe(object value, ref Type type, ref int size)
        {
            // A missing value gives a null type.
            type = value == null ? null : value.GetType();
            // A string counts two bytes per character plus a two-byte terminator, so "abc" gives
            // 8. Unknown types and null give 0.
            size = value is string ? ((string)value).Length * 2 + 2 : value is int ? 4 : value is byte[] ? ((byte[])value).Length : 0;
        }

        /// <summary>
        /// Deletes a selcted key
        /// </summary>
        public static void DeleteKey(IntPtr key, string subKey) { Root(key).DeleteSubKeyTree(subKey, false); }

        /// <summary>
        /// Closes the key
        /// </summary>
        public static void CloseKey(IntPtr key) { Root(key).Close(); }

        /// <summary>
        /// Sets string value in the key
        /// </summary>
        public static void SetValue(IntPtr key, string name, string value) { Root(key).SetValue(name, value); }
        /// <summary>
        /// Sets integer value in the key
        /// </summary>
        public static void SetValue(IntPtr key, string name, int value) { Root(key).SetValue(name, value); }

        /// <summary>
        /// Sets byte array value int the key
        /// </summary>
        public static void SetValue(IntPtr key, string name, byte[] value) { Root(key).SetValue(name, value); }

        /// <summary>
        /// Sets byte array value in a subkey
        /// </summary>
        public static void SetValue(IntPtr key, string name, RegistryValueKind kind, byte[] value)
        {
            // The bytes are converted to suit the kind: String decodes them as UTF-16 and DWord
            // reads the first four bytes, throwing if fewer. Other kinds store the array as given.
            Root(key).SetValue(name, kind == RegistryValueKind.String ? System.Text.Encoding.Unicode.GetString(value)
                : kind == RegistryValueKind.DWord ? BitConverter.ToInt32(value, 0) : (object)value, kind);
        }

        /// <summary>
        /// Gets the key type and size
        /// </summary>
        public static void GetValueType(System.IntPtr key, string subKey, string name, ref System.Type type, ref int size)
        {
            // OpenSubKey returns null for a missing subkey, which Describe then reports as a null
            // type and size 0.
            using (RegistryKey opened = Root(key).OpenSubKey(subKey))
            {
                Describe(opened == null ? null : opened.GetValue(name), ref type, ref size);
            }
        }
        /// <summary>
        /// Gets the value type and size
        /// </summary>
        public static void GetValueType(System.IntPtr key, string name, ref System.Type type, ref int size) { Describe(Root(key).GetValue(name), ref type, ref size); }
    }
}
