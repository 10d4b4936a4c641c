/*
 * Writes, reads back and deletes values under the current user's hive through
 * velrara.device.Registry, checking the type and byte size it reports. The alias binds Registry to
 * the velrara class, so the framework class is written out in full.
 */
using System;
using Microsoft.Win32;
using Xunit;
using Registry = velrara.device.Registry;

public class RegistryTests
{
    /// <summary>
    /// The predefined HKEY_CURRENT_USER handle value of the Win32 API.
    /// </summary>
    static readonly IntPtr CurrentUser = new IntPtr(0x80000001);

    static void Check(string name, Type expectedType, int expectedSize)
    {
        // Start values no real result has, so the asserts prove both refs were written.
        Type type = typeof(object);
        int size = -1;
        Registry.GetValueType(CurrentUser, name, ref type, ref size);
        Assert.Equal(expectedType, type);
        Assert.Equal(expectedSize, size);
    }

    [Fact]
    public void EachSetValueIsReadBackWithItsTypeAndSize()
    {
        Registry.SetValue(CurrentUser, "velraraString", "abc");
        Registry.SetValue(CurrentUser, "velraraInt", 7);
        Registry.SetValue(CurrentUser, "velraraBytes", new byte[5]);
        Registry.SetValue(CurrentUser, "velraraTypedString", RegistryValueKind.String, System.Text.Encoding.Unicode.GetBytes("abcd"));
        Registry.SetValue(CurrentUser, "velraraTypedDWord", RegistryValueKind.DWord, BitConverter.GetBytes(-2));
        Registry.CloseKey(CurrentUser);
        try
        {
            // String sizes count UTF-16 bytes plus a two-byte terminator: "abc" gives (3 + 1) * 2
            // = 8, and the 8 bytes of "abcd" read back as 10.
            Check("velraraString", typeof(string), 8);
            Check("velraraInt", typeof(int), 4);
            Check("velraraBytes", typeof(byte[]), 5);
            Check("velraraTypedString", typeof(string), 10);
            Check("velraraTypedDWord", typeof(int), 4);
            Assert.Equal(-2, Microsoft.Win32.Registry.CurrentUser.GetValue("velraraTypedDWord"));
            Check("velraraMissing", null, 0);
        }
        finally
        {
            foreach (string name in new[] { "velraraString", "velraraInt", "velraraBytes", "velraraTypedString", "velraraTypedDWord" })
                Microsoft.Win32.Registry.CurrentUser.DeleteValue(name, false);
            Registry.CloseKey(CurrentUser);
        }
    }

    [Fact]
    public void SubkeyValueIsFoundAndDeletedWithItsKey()
    {
        using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"velraraTest\inner"))
            key.SetValue("v", "xy");
        Type type = null;
        int size = 0;
        Registry.GetValueType(CurrentUser, @"velraraTest\inner", "v", ref type, ref size);
        Assert.Equal(typeof(string), type);
        Assert.Equal(6, size);
        Registry.DeleteKey(CurrentUser, "velraraTest");
        // A second delete is expected not to throw; afterwards neither the value nor the key with
        // its inner subkey remains.
        Registry.DeleteKey(CurrentUser, "velraraTest");
        Registry.GetValueType(CurrentUser, @"velraraTest\inner", "v", ref type, ref size);
        Assert.Null(type);
        Assert.Equal(0, size);
        Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("velraraTest"));
    }
}
