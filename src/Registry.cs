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
        private static RegistryKey Root(IntPtr f)
        {
            return new[] { Microsoft.Win32.Registry.ClassesRoot, Microsoft.Win32.Registry.CurrentUser,
                Microsoft.Win32.Registry.LocalMachine, Microsoft.Win32.Registry.Users }[(uint)f.ToInt64() - 0x80000000u];
        }

        /// <summary>
        /// Gives the type of a value's data and its size as the registry stores it
        /// </summary>
        private static void Describe(object f, ref Type g, ref int h)
        {
            g = f == null ? null : f.GetType();
            h = f is string ? ((string)f).Length * 2 + 2 : f is int ? 4 : f is byte[] ? ((byte[])f).Length : 0;
        }

        /// <summary>
        /// Deletes a selcted key
        /// </summary>
        public static void DeleteKey(IntPtr f, string g) { Root(f).DeleteSubKeyTree(g, false); }

        /// <summary>
        /// Closes the key
        /// </summary>
        public static void CloseKey(IntPtr f) { Root(f).Close(); }

        /// <summary>
        /// Sets string value in the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, string h) { Root(f).SetValue(g, h); }
        /// <summary>
        /// Sets integer value in the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, int h) { Root(f).SetValue(g, h); }

        /// <summary>
        /// Sets byte array value int the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, byte[] h) { Root(f).SetValue(g, h); }

        /// <summary>
        /// Sets byte array value in a subkey
        /// </summary>
        public static void SetValue(IntPtr f, string g, RegistryValueKind h, byte[] i)
        {
            object j = h == RegistryValueKind.String ? System.Text.Encoding.Unicode.GetString(i)
                : h == RegistryValueKind.DWord ? BitConverter.ToInt32(i, 0) : (object)i;
            Root(f).SetValue(g, j, h);
        }

        /// <summary>
        /// Gets the key type and size
        /// </summary>
        public static void GetValueType(System.IntPtr f, string g, string h, ref System.Type i, ref int j)
        {
            using (RegistryKey k = Root(f).OpenSubKey(g))
            {
                Describe(k == null ? null : k.GetValue(h), ref i, ref j);
            }
        }
        /// <summary>
        /// Gets the value type and size
        /// </summary>
        public static void GetValueType(System.IntPtr f, string g, ref System.Type h, ref int i) { Describe(Root(f).GetValue(g), ref h, ref i); }
    }
}
