using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.GigabitController;
using Nova.Resource.Language;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 点检窗口: the main program (061) opens it; one tab a screen of each port, each holding a
    /// UC_OneScreenPointDetect. The pages and their dialogs read the statics below. Written for the
    /// build (no file holds it): what 061 and the pages use.
    /// </summary>
    public class FrmPointDetect : Form
    {
        /// <summary>
        /// 界面字符串 (section FrmPointDetect_String of the language file)
        /// </summary>
        public static Hashtable HsLangTable = new Hashtable();

        /// <summary>
        /// 通讯结果字符串 (sections AckResults, CommResults, PackageResults of the protocol language file)
        /// </summary>
        public static Hashtable HsAckResults = new Hashtable();

        public static Hashtable HsCommResults = new Hashtable();

        public static Hashtable HsPackageResults = new Hashtable();

        /// <summary>
        /// 语言文件
        /// </summary>
        public static string LanguageFileName = "";

        public static FontAdjuster FontAdjuster = new FontAdjuster();

        /// <summary>
        /// 点检配置文件: the file the monitor spot check (405) also reads.
        /// </summary>
        public static readonly string PointDetectConfigFileName = ConstValue.CONFIG_FOLDER + "PointDetectConfig.ini";

        /// <summary>
        /// 各屏点检配置 (key PointDetectConfig.GetKey(port, screen index, chip type)), read from
        /// PointDetectConfigFileName; empty when the file is missing.
        /// </summary>
        public static SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict = LoadPointDetectConfig();

        private TabControl _tabControl;

        private List<UC_OneScreenPointDetect> _screenPages = new List<UC_OneScreenPointDetect>();

        private ILCTServerBaseProxy _serverProxy;

        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        private bool _isDemoMode;

        private bool _isNoHardWare;

        public FrmPointDetect()
        {
            _tabControl = new TabControl();
            _tabControl.Dock = DockStyle.Fill;
            this.Controls.Add(_tabControl);
            this.Name = "FrmPointDetect";
            this.Text = "点检";
            this.ClientSize = new Size(1000, 700);
            FontAdjuster.Attach(this);
        }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                foreach (UC_OneScreenPointDetect page in _screenPages)
                {
                    page.ServerProxy = value;
                }
            }
        }

        /// <summary>
        /// 各串口的屏信息: setting it rebuilds the pages, one per screen.
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                _allCommPortLedDisplayDic = value;
                BuildScreenPages();
            }
        }

        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set
            {
                _isDemoMode = value;
                UpdatePagesDetectEnable();
            }
        }

        public bool IsNoHardWare
        {
            get { return _isNoHardWare; }
            set
            {
                _isNoHardWare = value;
                UpdatePagesDetectEnable();
            }
        }

        /// <summary>
        /// Set by the main program when it exits: the window closes even while a screen is detecting.
        /// </summary>
        public bool IsCloseWindow { get; set; }

        /// <summary>
        /// Whether the last Close went through (false while a screen was still detecting).
        /// </summary>
        public bool IsAllowCloseWin { get; private set; }

        public bool UpdateLanguage(string langFile, string protocolLangFile)
        {
            LanguageFileName = langFile;
            Hashtable table;
            if (MultiLanguageUtils.ReadLanguageResource(langFile, "FrmPointDetect_String", out table) && table != null)
            {
                HsLangTable = table;
            }
            if (MultiLanguageUtils.ReadLanguageResource(protocolLangFile, "AckResults", out table) && table != null)
            {
                HsAckResults = table;
            }
            if (MultiLanguageUtils.ReadLanguageResource(protocolLangFile, "CommResults", out table) && table != null)
            {
                HsCommResults = table;
            }
            if (MultiLanguageUtils.ReadLanguageResource(protocolLangFile, "PackageResults", out table) && table != null)
            {
                HsPackageResults = table;
            }
            MultiLanguageUtils.UpdateLanguage(langFile, this);
            foreach (UC_OneScreenPointDetect page in _screenPages)
            {
                page.UpdateLanguage(langFile);
            }
            return true;
        }

        public bool UpdateFont(Font font)
        {
            return FontAdjuster.UpdateFont(font);
        }

        /// <summary>
        /// Writes PointDetectConfigDict to PointDetectConfigFileName.
        /// </summary>
        public static bool SavePointDetectConfig()
        {
            ProgramConfig config = new ProgramConfig();
            config.PointDetectConfigDict = PointDetectConfigDict;
            return ProgramConfig.SaveConfigFile(PointDetectConfigFileName, config);
        }

        private static SerializableDictionary<string, PointDetectConfig> LoadPointDetectConfig()
        {
            ProgramConfig config;
            if (System.IO.File.Exists(PointDetectConfigFileName)
                && ProgramConfig.LoadConfigFile(PointDetectConfigFileName, out config)
                && config.PointDetectConfigDict != null)
            {
                return config.PointDetectConfigDict;
            }
            return new SerializableDictionary<string, PointDetectConfig>();
        }

        private void BuildScreenPages()
        {
            foreach (UC_OneScreenPointDetect page in _screenPages)
            {
                page.StopDetect(Operater.Program);
            }
            _screenPages.Clear();
            _tabControl.TabPages.Clear();
            if (_allCommPortLedDisplayDic == null)
            {
                return;
            }

            string strScreen;
            if (!CustomTransform.GetLanguageString("Screen", HsLangTable, out strScreen))
            {
                strScreen = "屏";
            }
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> portScreens in _allCommPortLedDisplayDic)
            {
                if (portScreens.Value == null)
                {
                    continue;
                }
                for (int i = 0; i < portScreens.Value.Count; i++)
                {
                    UC_OneScreenPointDetect page = new UC_OneScreenPointDetect();
                    page.ServerProxy = _serverProxy;
                    page.SelectedPortName = portScreens.Key;
                    page.ScreenIndex = i;
                    page.LedDisplayInfo = portScreens.Value[i];
                    page.Dock = DockStyle.Fill;
                    TabPage tab = new TabPage(portScreens.Key + "-" + strScreen + (i + 1).ToString());
                    tab.Controls.Add(page);
                    _tabControl.TabPages.Add(tab);
                    _screenPages.Add(page);
                }
            }
            UpdatePagesDetectEnable();
        }

        private void UpdatePagesDetectEnable()
        {
            foreach (UC_OneScreenPointDetect page in _screenPages)
            {
                page.IsCanDetect = !_isDemoMode && !_isNoHardWare;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A screen still detecting keeps the window open unless the main program is exiting;
            // then its detection is stopped.
            bool isDetecting = _screenPages.Exists(page => page.IsDetecting);
            IsAllowCloseWin = !isDetecting || IsCloseWindow;
            if (!IsAllowCloseWin)
            {
                e.Cancel = true;
                return;
            }
            foreach (UC_OneScreenPointDetect page in _screenPages)
            {
                page.StopDetect(Operater.Program);
            }
            base.OnFormClosing(e);
        }
    }
}
