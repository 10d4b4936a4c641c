using System;
using Microsoft.Win32;
using Xunit;
using Registry = velrara.device.Registry;

public class RegistryTests
{
    static readonly IntPtr CurrentUser = new IntPtr(0x80000001);

    static void Check(string f, Type g, int h)
    {
        Type i = typeof(object);
        int j = -1;
        Registry.GetValueType(CurrentUser, f, ref i, ref j);
        Assert.Equal(g, i);
        Assert.Equal(h, j);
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
            foreach (string f in new[] { "velraraString", "velraraInt", "velraraBytes", "velraraTypedString", "velraraTypedDWord" })
                Microsoft.Win32.Registry.CurrentUser.DeleteValue(f, false);
            Registry.CloseKey(CurrentUser);
        }
    }

    [Fact]
    public void SubkeyValueIsFoundAndDeletedWithItsKey()
    {
        using (RegistryKey f = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"velraraTest\inner"))
            f.SetValue("v", "xy");
        Type g = null;
        int h = 0;
        Registry.GetValueType(CurrentUser, @"velraraTest\inner", "v", ref g, ref h);
        Assert.Equal(typeof(string), g);
        Assert.Equal(6, h);
        Registry.DeleteKey(CurrentUser, "velraraTest");
        Registry.DeleteKey(CurrentUser, "velraraTest");
        Registry.GetValueType(CurrentUser, @"velraraTest\inner", "v", ref g, ref h);
        Assert.Null(g);
        Assert.Equal(0, h);
        Assert.Null(Microsoft.Win32.Registry.CurrentUser.OpenSubKey("velraraTest"));
    }
}
