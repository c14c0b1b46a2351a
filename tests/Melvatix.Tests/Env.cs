using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Melvatix.Tests
{
    // A fresh profile for each test: the add-in registered anew, commonmodule as the add-in starts,
    // and a user folder of its own.
    static class Env
    {
        public const string Key = @"Software\Microsoft\Office\Outlook\Addins\Melvatix.AddinModule";
        // Everything a test run writes outside the add-in's own folders: emptied when the run starts.
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "melvatix-tests");
        static readonly Dictionary<FieldInfo, object> start = new Dictionary<FieldInfo, object>();

        static Env()
        {
            if (Directory.Exists(Temp)) Directory.Delete(Temp, true);
            foreach (FieldInfo f in typeof(commonmodule).GetFields(BindingFlags.Static | BindingFlags.Public))
                start[f] = f.GetValue(null);
        }

        public static string Fresh()
        {
            foreach (KeyValuePair<FieldInfo, object> f in start) f.Key.SetValue(null, f.Value);
            Microsoft.Office.Interop.Outlook._Application.Reset();
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            AddinModule.AddinRegister(typeof(AddinModule));
            string folder = Path.Combine(Temp, "user-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            commonmodule.gzohouserfolder = folder;
            return folder;
        }

        public static string Reg(string name)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Key))
                return k == null ? null : Convert.ToString(k.GetValue(name));
        }
    }
}
