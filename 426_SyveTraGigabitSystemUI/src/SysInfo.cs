using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 程序加载界面保存的系统信息：上次选择的程序文件夹（UC_LoadPrograms 用 DataAccessor 存取）。
    /// </summary>
    [Serializable]
    public class SysInfo
    {
        public string DataPath { get; set; }
    }
}
