using System;

namespace velrara.device
{
    /// <summary>
    /// Allows to manage values of key
    /// </summary>
    public sealed class Registry
    {
        /// <summary>
        /// Deletes a selcted key
        /// </summary>
        public static void DeleteKey(IntPtr f, string g) { }

        /// <summary>
        /// Closes the key
        /// </summary>
        public static void CloseKey(IntPtr f) { }

        /// <summary>
        /// Sets string value in the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, string h) { }
        /// <summary>
        /// Sets integer value in the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, int h) { }

        /// <summary>
        /// Sets byte array value int the key
        /// </summary>
        public static void SetValue(IntPtr f, string g, byte[] h) { }

        /// <summary>
        /// Sets byte array value in a subkey
        /// </summary>
        public static void SetValue(IntPtr f, string g, c h, byte[] i) { }

        /// <summary>
        /// Gets the key type and size
        /// </summary>
        public static void GetValueType(System.IntPtr f, string g, string h, ref System.Type i, ref int j) { }
        /// <summary>
        /// Gets the value type and size
        /// </summary>
        public static void GetValueType(System.IntPtr f, string g, ref System.Type h, ref int i) { }
    }
}
