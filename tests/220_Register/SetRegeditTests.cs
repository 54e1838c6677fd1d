using System;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tests.Register
{
    public class SetRegeditTests
    {
        private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        private static void Start(params string[] args)
        {
            Type program = Type.GetType("Register.SetRegedit, Register", true);
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
        }

        private static object RunValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        [Fact]
        public void TrueSetsAndFalseClearsTheAutorunEntry()
        {
            string name = "RegisterTest" + Guid.NewGuid().ToString("N");
            Start(name, "True", "/opt/app/Led.exe");
            Assert.Equal("/opt/app/Led.exe", RunValue(name));

            Start(name, "False", "/opt/app/Led.exe");
            Assert.Null(RunValue(name));
        }

        [Fact]
        public void AnyOtherSwitchLeavesTheEntryAlone()
        {
            string name = "RegisterTest" + Guid.NewGuid().ToString("N");
            Start(name, "True", "/opt/app/Led.exe");
            Start(name, "true", "/opt/other.exe");
            Assert.Equal("/opt/app/Led.exe", RunValue(name));
            Start(name, "False", "");
        }
    }
}
