using System;
using Nova.Xml;

namespace SyveTra.GigabitSystem.Files
{
    public class LCTDictionary : XmlFile
    {
        public string Ver
        {
            // Always returns null and the setter discards the value, so callers must cope with a
            // null version.
            get { return null; }
            set { }
        }
        /// <summary>
        /// Gets the version info count.
        /// </summary>
        /// <param name="count">The count.</param>
        public void GetVersionInfoCount(out int count)
        {
            // Always zero, so a loop bounded by this count reads no records.
            count = 0;
        }
        /// <summary>
        /// Gets the version info.
        /// </summary>
        /// <param name="itemIndex">Index of the item.</param>
        /// <param name="itemInfo">The item info.</param>
        public bool GetVersionInfo(int itemIndex, ref VersionInfo itemInfo)
        {
            // Returns true for any index and leaves itemInfo as passed in.
            return true;
        }

        /// <summary>
        /// Adds the version info.
        /// </summary>
        /// <param name="itemInfo">The item info.</param>
        public bool AddVersionInfo(VersionInfo itemInfo)
        {
            return true;
        }

        /// <summary>
        /// Removes the version info.
        /// </summary>
        /// <param name="itemIndex">Index of the item.</param>
        public bool RemoveVersionInfo(int itemIndex)
        {
            return true;
        }
    }
}
