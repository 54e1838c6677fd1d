/*
 * Loads the gray-scale screen texts for a control. It first applies the language files to the
 * control's form, then loads three lookup tables and fills five fixed-size arrays. Each entry is
 * translated from the "MainTable" table, and a Chinese default is used when the key or the table
 * is missing.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 灰度功能语言包 </summary>
    public class CapLanguagePackage : LanguagePackageBase
    {
        /// <summary> 实现方式 </summary>
        public string[] GrayRealizeStr { get; private set; } = new string[3];

        /// <summary> 灰版模式 </summary>
        public string[] GrayModeName { get; private set; } = new string[4];

        /// <summary> 灰版实现 </summary>
        public string[] GrayRealizeName { get; private set; } = new string[4];

        /// <summary> 低灰增强 </summary>
        public string[] LowGrayQueryName { get; private set; } = new string[3];

        /// <summary> 逐行消隐 </summary>
        public string[] RowEliminateMode { get; private set; } = new string[4];

        /// <summary>
        /// Hands the control to the base class, which later uses it to reach the UI thread and
        /// apply the language files.
        /// </summary>
        public CapLanguagePackage(UserControl userControl) : base(userControl)
        {
        }

        /// <summary>
        /// Expects at least two file names: index 0 is the screen-string file and index 1 is the
        /// protocol file. Fewer than two throws IndexOutOfRangeException.
        /// </summary>
        public override bool UpdateLanguage(params string[] lanFileNames)
        {
            // The base result is not checked, so the tables below are still loaded even if
            // applying the files to the form fails.
            base.UpdateLanguage(lanFileNames);
            var screenStrLanFileName = lanFileNames[0];
            var proxyLanFileName = lanFileNames[1];
            // "MainTable" and "ControlTable" both come from the first file but from different
            // sections. Only "MainTable" is read below.
            InitHashTable("MainTable", screenStrLanFileName, "Form_LEDScreenConfig_String");
            InitHashTable("ProxyTable", proxyLanFileName, "ProtocolEnum_Interface");
            InitHashTable("ControlTable", screenStrLanFileName, "Form_LEDScreenConfig");
            // One variable receives every Translate result. Each call overwrites it, with either
            // the translation or its default, before it is copied into an array slot.
            string temp = string.Empty;

            // 灰版模式
            Translate("MainTable", "GrayScaleTextLow", out temp, "低亮");
            // Array positions are fixed by these assignments. Anything indexing GrayModeName
            // depends on this order: low, normal, high, lower.
            GrayModeName[0] = temp;
            Translate("MainTable", "GrayScaleTextNormal", out temp, "正常");
            GrayModeName[1] = temp;
            Translate("MainTable", "GrayScaleTextHigh", out temp, "高亮");
            GrayModeName[2] = temp;
            Translate("MainTable", "GrayScaleTextLowLower", out temp, "较低亮");
            GrayModeName[3] = temp;

            // 灰版实现
            Translate("MainTable", "GrayRealizeTraditional", out temp, "传统灰度");
            GrayRealizeName[0] = temp;
            Translate("MainTable", "GrayRealizeHGHR", out temp, "改进灰度");
            GrayRealizeName[1] = temp;
            Translate("MainTable", "GrayRealizeGrayFirst", out temp, "灰度优先");
            GrayRealizeName[2] = temp;
            Translate("MainTable", "GrayRealizeBlance", out temp, "性能均衡");
            GrayRealizeName[3] = temp;

            //低灰增强
            Translate("MainTable", "LowGrayEnhanceNone", out temp, "不增强");
            LowGrayQueryName[0] = temp;
            Translate("MainTable", "LowGrayEnhance3", out temp, "灰度增强3");
            LowGrayQueryName[1] = temp;
            Translate("MainTable", "LowGrayEnhance7", out temp, "灰度增强7");
            LowGrayQueryName[2] = temp;

            //逐行消隐
            Translate("MainTable", "Close", out temp, "关闭");
            RowEliminateMode[0] = temp;
            Translate("MainTable", "Close", out temp, "默认");
            RowEliminateMode[1] = temp;
            Translate("MainTable", "Ehanced", out temp, "增强");
            RowEliminateMode[2] = temp;
            Translate("MainTable", "MostEhanced", out temp, "最强");
            RowEliminateMode[3] = temp;

            //实现方式
            Translate("MainTable", "GrayRealizeGrayFirst", out temp, "灰度优先");
            GrayRealizeStr[0] = temp;
            Translate("MainTable", "GrayRealizeHGHR", out temp, "刷新率优先");
            GrayRealizeStr[1] = temp;
            Translate("MainTable", "Custom", out temp, "自定义");
            GrayRealizeStr[2] = temp;

            // Returns true even when any table or key failed to load, because failures fall back
            // to defaults.
            return true;
        }
    }
}
