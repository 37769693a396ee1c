using System;
using System.Reflection;
using Microsoft.Win32;

namespace Suite.Tests
{
    /// <summary>Makes the HKLM keys a test reads (as an installer would) and removes them after.</summary>
    public static class TestRegistry
    {
        public static void Make(string key) => Registry.LocalMachine.CreateSubKey(key).Close();

        public static bool Exists(string key)
        {
            using (var k = Registry.LocalMachine.OpenSubKey(key)) return k != null;
        }

        public static object Read(string key, string name)
        {
            using (var k = Registry.LocalMachine.OpenSubKey(key)) return k?.GetValue(name);
        }

        public static void Remove(string key)
        {
            try { Registry.LocalMachine.DeleteSubKeyTree(key); } catch (ArgumentException) { }
        }

        /// <summary>Runs a program's own Main with the given arguments.</summary>
        public static void RunMain(Assembly program, params string[] args)
        {
            MethodInfo main = program.EntryPoint;
            main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
        }
    }
}
