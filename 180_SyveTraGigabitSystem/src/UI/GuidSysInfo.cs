/*
 * Serializable settings: a Data subfolder under ConstValue.APPDATA_PATH, a selection index
 * starting at 0, and an auto-change flag on by default.
 */
namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;
    using System;

    [Serializable]
    public class GuidSysInfo
    {
        public string ProgramDataFolder = (ConstValue.APPDATA_PATH + @"\Data");
        public int SelProgramIndex = 0;
        public bool IsStatusAutoChange = true;
    }
}
