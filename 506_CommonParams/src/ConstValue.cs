using System;

namespace Common.Params
{
    /// <summary>
    /// Process-wide state shared by the chip plug-ins, the cabinet tools and the device manager:
    /// the running program, the current language with its change notice, and the editing state
    /// of the open views.
    /// </summary>
    public class ConstValue
    {
        public static ConstValue Instance { get; } = new ConstValue();

        /// <summary>
        /// 当前运行的程序
        /// </summary>
        public AppTypeEnum AppType { get; set; }

        /// <summary>
        /// The limits of the licence in use (user name, allowed functions). Null until a licence has
        /// been read and accepted; nothing here grants them.
        /// </summary>
        public Nova.DMLayer.Object.Model.Authorizing Authorizing { get; set; }

        /// <summary>
        /// 当前选中控制器的名称; empty while no controller is selected.
        /// </summary>
        public string ControlName { get; set; } = "";

        /// <summary>
        /// 是否选中了控制器
        /// </summary>
        public bool IsSelectControl { get; set; }

        /// <summary>
        /// 是否正在编辑芯片参数
        /// </summary>
        public bool IsEditing { get; set; }

        /// <summary>
        /// 是否正在编辑像素
        /// </summary>
        public bool IsPixelEditing { get; set; }

        /// <summary>
        /// 是否由箱体工具启动
        /// </summary>
        public bool IsCabinetTool { get; set; }

        /// <summary>
        /// 是否是屏体中添加箱体
        /// </summary>
        public bool IsScreenAddCabinet { get; set; }

        /// <summary>
        /// 当前帧频
        /// </summary>
        public float CurrentFrame { get; set; }

        /// <summary>
        /// Bytes of one refresh rate's block in the chip-related (auto frequency) data, and the most
        /// blocks a card holds, by frequency version: V2 blocks are 10240 bytes (12 fixed rates and
        /// up to 8 more), V2.1 and V3.1 blocks 8192, V3 regions 65536 (the second region carries
        /// the extension at 8213). MaxFrequencyCountOfV3 is a PLACEHOLDER: the tree reads two
        /// regions and gives no count.
        /// </summary>
        public int OneFrequencyDataLenghtOfV2 { get; } = 10240;
        public int MaxFrequencyCountOfV2 { get; } = 20;
        public int OneFrequencyDataLenghtOfV2_1 { get; } = 8192;
        public int OneFrequencyDataLenghtOfV3 { get; } = 65536;
        public int MaxFrequencyCountOfV3 { get; } = 2;
        public int OneFrequencyDataLenghtOfV3_1 { get; } = 8192;

        /// <summary>
        /// 当前语言; zh-CN is the default language.
        /// </summary>
        public static string CurLang = "zh-CN";

        /// <summary>
        /// 上一次的语言
        /// </summary>
        public static string LastLang = "zh-CN";

        /// <summary>
        /// 将要切换到的语言
        /// </summary>
        public static string NextLang = "zh-CN";

        /// <summary>
        /// 子窗口标题
        /// </summary>
        public static string ChildTitleName = string.Empty;

        /// <summary>
        /// 主窗口, the WPF window that owns the wait windows (Splasher.Show). Held as object so
        /// this class also loads in hosts without WPF.
        /// </summary>
        public static object MainView;

        /// <summary>
        /// Raised by SwitchLanguageFun after the language resources were changed, so each view
        /// refreshes the texts it built in code.
        /// </summary>
        public static event Action SwitchLanguage;

        /// <summary>
        /// Raised by MutiModeRenameFun with the old and the new name of a renamed mode.
        /// </summary>
        public static event Action<string, string> MutiModeRename;

        /// <summary>
        /// 通知切换语言
        /// </summary>
        public static void SwitchLanguageFun()
        {
            SwitchLanguage?.Invoke();
        }

        /// <summary>
        /// 通知多模式重命名
        /// </summary>
        public static void MutiModeRenameFun(string oldName, string newName)
        {
            MutiModeRename?.Invoke(oldName, newName);
        }

        /// <summary>
        /// 属性类型
        /// </summary>
        public enum PropertyTypeEnum
        {
        }

        /// <summary>
        /// 接收卡类型
        /// </summary>
        public enum ReceiveCardTypeEnum
        {
        }

        /// <summary>
        /// The tool's settings as read from ConstPathValue.APPLICATION_CONFIG_FILE.
        /// </summary>
        public static ToolConfig ProgramConfig = new ToolConfig();
    }
}
