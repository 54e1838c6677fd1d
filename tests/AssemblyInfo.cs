using Xunit;

// WinForms and GDI+ under Mono crash the test host when tests paint in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The program keeps its settings, logs and the demo cards' flash in the user's application-data folder;
    /// a run of the suite keeps them beside its own build, so that copies of the suite run side by side
    /// do not write, read or delete each other's.
    /// </summary>
    internal static class OwnConfigFolder
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Set()
        {
            string folder = System.IO.Path.GetDirectoryName(typeof(OwnConfigFolder).Assembly.Location);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(folder, "config"));
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>net48 lacks the attribute the compiler looks for by name.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
