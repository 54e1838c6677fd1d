using System;
using System.IO;
using System.Windows.Forms;

namespace Tests.ChipLibLoader
{
    /// <summary>
    /// The program folder's ChipLib, where the chip loaders look for plug-ins. Under a test host that folder is the
    /// host's, which every test run on the machine shares, and the loaders map what they load: a file is placed there
    /// whole under a name of its own (written beside under a name no loader takes, then renamed in), never written
    /// over, and taken out by unlinking it, so no run maps a plug-in while another writes it.
    /// </summary>
    internal static class ChipLibFiles
    {
        internal static string Folder
        {
            get
            {
                string chipLib = Path.Combine(Application.StartupPath, "ChipLib");
                Directory.CreateDirectory(chipLib);
                return chipLib;
            }
        }

        /// <summary>Places the file (or what write makes of the path it is given) in ChipLib as &lt;own name&gt;.name.</summary>
        internal static string Place(string name, Action<string> write)
        {
            string unique = Guid.NewGuid().ToString("N");
            string part = Path.Combine(Folder, unique + ".part");
            string placed = Path.Combine(Folder, unique + "." + name);
            try
            {
                write(part);
                File.Move(part, placed);
            }
            finally
            {
                File.Delete(part);
            }
            return placed;
        }

        internal static string Copy(string file, string name)
        {
            return Place(name, part => File.Copy(file, part));
        }
    }
}
