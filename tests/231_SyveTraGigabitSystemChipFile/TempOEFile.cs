using System.IO;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace Tests.ChipFileOE
{
    /// <summary>
    /// The OE-file classes all read the one fixed temporary OE file, so their tests run one at a time.
    /// </summary>
    [CollectionDefinition("TempOEFile")]
    public class TempOEFileCollection
    {
    }

    internal static class TempOEFile
    {
        public static void Write(byte[] data)
        {
            string file = ConstValue.TEMP_OE_FILE;
            Directory.CreateDirectory(file.Substring(0, file.LastIndexOfAny(new[] { '\\', '/' })));
            File.WriteAllBytes(file, data);
        }

        public static void Delete()
        {
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                File.Delete(ConstValue.TEMP_OE_FILE);
            }
        }
    }
}
