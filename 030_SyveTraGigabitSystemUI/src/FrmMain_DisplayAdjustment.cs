using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Lct.Framework.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示屏调节窗口: the main program (061) opens it for the screens it has read (modal for an
    /// MCTRL600). The manual-adjust pages and their dialogs read the statics below. Written for the
    /// build (no file holds it): what 061 and the pages use.
    /// </summary>
    public class FrmMain_DisplayAdjustment : Form
    {
        /// <summary>
        /// 界面字符串 (section FrmMain_DisplayAdjustment_String of the language file)
        /// </summary>
        public static Hashtable LangHashTable = new Hashtable();
        /// <summary>
        /// 语言文件
        /// </summary>
        public static string LanFileName = "";
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();
        /// <summary>
        /// 窗体当前字体
        /// </summary>
        public static Font CurrentFont = null;

        /// <summary>
        /// Raised when the window closes, so the main program lets its reference go.
        /// </summary>
        public event EventHandler ColseDisplayAdjustFormEvent;

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly ScanBoardProperty _scanBoardProp;
        private readonly SenderProperty _senderProp;
        private readonly NSCardType _hwCardType;
        private readonly List<PhysicalDisplayInfo> _physicalDisplayInfoList;
        private readonly Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        private readonly Dictionary<string, SenderProperty> _sysCOMSenderDict;

        public FrmMain_DisplayAdjustment(ILCTServerBaseProxy serverProxy, ScanBoardProperty scanBoardProp, SenderProperty senderProp, NSCardType hwCardType,
            List<PhysicalDisplayInfo> physicalDisplayInfoList, Dictionary<ChipType, ChipInfo> chipInherentPropertyDict,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic, Dictionary<string, SenderProperty> sysCOMSenderDict)
        {
            _serverProxy = serverProxy;
            _scanBoardProp = scanBoardProp;
            _senderProp = senderProp;
            _hwCardType = hwCardType;
            _physicalDisplayInfoList = physicalDisplayInfoList;
            _chipInherentPropertyDict = chipInherentPropertyDict;
            _senderRedundancyDic = senderRedundancyDic;
            _sysCOMSenderDict = sysCOMSenderDict;
            this.Name = "FrmMain_DisplayAdjustment";
            this.Text = "显示屏调节";
            this.ClientSize = new Size(1000, 700);
            AdjusterFontObj.Attach(this);
        }

        public bool IsDemoMode { get; set; }

        public Nova.Lct.Framework.Common.SystemType CurSystemType { get; set; }

        public bool IsLogin { get; set; }

        public SaveDataToHWInfo SaveDataToHW { get; set; }

        public bool IsEnableAutoAdjust { get; set; }

        /// <summary>
        /// Whether the custom gamma entry is hidden (the main program hides it for some logins).
        /// </summary>
        public bool IsHideCustomGamma { get; private set; }

        public void HideCustomGamma(bool isHide)
        {
            IsHideCustomGamma = isHide;
            foreach (UC_MannualAdjust page in _adjustPages)
            {
                // The page's setter shows the custom gamma controls for true.
                page.IsHideCustomGamma = !isHide;
            }
        }

        private readonly TabControl tabControl_Screens = new TabControl { Dock = DockStyle.Fill };
        private readonly List<UC_MannualAdjust> _adjustPages = new List<UC_MannualAdjust>();

        /// <summary>
        /// One manual-adjust page for each physical screen (its tab named as the screen); the pages
        /// read their screen's parameters when they show.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string screenText = GetLangControlText("Screen", "屏");
            for (int i = 0; _physicalDisplayInfoList != null && i < _physicalDisplayInfoList.Count; i++)
            {
                UC_MannualAdjust page = new UC_MannualAdjust(_serverProxy, _physicalDisplayInfoList[i], i, _scanBoardProp, _chipInherentPropertyDict, _senderRedundancyDic, SaveDataToHW)
                {
                    Dock = DockStyle.Fill,
                    IsHideCustomGamma = !IsHideCustomGamma,
                };
                TabPage tab = new TabPage(ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfoList[i], screenText));
                tab.Controls.Add(page);
                tabControl_Screens.TabPages.Add(tab);
                _adjustPages.Add(page);
            }
            Controls.Add(tabControl_Screens);
        }

        /// <summary>
        /// Reads the window's strings from langFile; the pages read them from LangHashTable.
        /// </summary>
        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            LanFileName = langFile;
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            Hashtable table;
            if (MultiLanguageUtils.ReadLanguageResource(langFile, "FrmMain_DisplayAdjustment_String", out table) && table != null)
            {
                LangHashTable = table;
            }
        }

        public void UpdateFont(Font font)
        {
            CurrentFont = font;
            AdjusterFontObj.UpdateFont(font);
        }

        /// <summary>
        /// The window's string for key, or defaultText when the language file has none.
        /// </summary>
        public static string GetLangControlText(string key, string defaultText)
        {
            string text;
            if (LangHashTable != null && LangHashTable.ContainsKey(key) && !string.IsNullOrEmpty(text = LangHashTable[key] as string))
            {
                return text;
            }
            return defaultText;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (ColseDisplayAdjustFormEvent != null)
            {
                ColseDisplayAdjustFormEvent(true, EventArgs.Empty);
            }
        }
    }
}
