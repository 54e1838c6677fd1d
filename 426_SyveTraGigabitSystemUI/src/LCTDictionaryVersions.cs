using System.Xml;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Reads a program group (VersionInfo) from the program folder's LCTDictionary.xml, as
    /// UC_LoadPrograms calls it: GetVersionInfo(index, ref versionInfo).
    /// </summary>
    public static class LCTDictionaryVersions
    {
        /// <summary>
        /// The index-th element under the root is the group; a missing file, root or group gives
        /// false and leaves info as passed in. Fields with no element stay as they were.
        /// </summary>
        public static bool GetVersionInfo(this LCTDictionary dic, int index, ref VersionInfo info)
        {
            if (!dic.Load() || dic.Root == null)
            {
                return false;
            }
            int n = 0;
            foreach (XmlNode group in dic.Root.ChildNodes)
            {
                if (group.NodeType != XmlNodeType.Element || n++ != index)
                {
                    continue;
                }
                VersionInfo read = info ?? new VersionInfo();
                foreach (XmlNode node in group.ChildNodes)
                {
                    string text = node.InnerText.Trim();
                    switch (node.Name)
                    {
                        case "Name": read.Name = text; break;
                        case "SenderMCU": read.SenderMCUFileName = text; break;
                        case "SenderFPGA": read.SenderFPGAFileName = text; break;
                        case "SenderAnotherFPGA": read.SenderAnotherFPGAFileName = text; break;
                        case "ScanBoardFPGA": read.ScanBoardFPGAFileName = text; break;
                        case "ScanBoardModel": read.ScanBoardModel = text; break;
                        case "SenderModel": read.SenderModel = text; break;
                    }
                }
                info = read;
                return true;
            }
            return false;
        }
    }
}
