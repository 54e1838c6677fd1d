using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正主窗口（主程序的“校正”按钮打开）：以选项卡承载系数管理页 UC_CoefManagement（开关、上传、读取、
    /// 保存、擦除系数等操作）、在线校正页 UC_OnLineCorrection（校正客户端驱动）和离线校正页
    /// UC_OffLineCorrection（手动打屏、读平均系数），并为各校正页面保存语言表、字体调整器和主程序交来的芯片、发送卡属性。
    /// 在线校正页经 Parent.Parent.Parent.Parent 找到本窗口（页 → 选项卡页 → 选项卡 → 容器 → 窗口）。
    /// </summary>
    public partial class Frm_CorrectionConfig : Form
    {
        #region 各校正页面共用的静态数据

        /// <summary>校正页面语言表（语言文件的 Frm_CorrectionConfig 段）</summary>
        public static Hashtable HsLangTable = null;

        /// <summary>协议枚举语言表（协议语言文件的 ProtocolEnum_Interface 段）</summary>
        public static Hashtable HsProtocalTable = null;

        /// <summary>校正页面语言文件</summary>
        public static string LanguageFileName = "";

        /// <summary>协议语言文件</summary>
        public static string ProxyLangName = "";

        /// <summary>产品信息文件（主程序设置）</summary>
        public static string PRODUCT_INFOFILE = "";

        /// <summary>校正页面及其对话框共用的字体调整器</summary>
        public static FontAdjuster FontAdjuster = new FontAdjuster();

        /// <summary>芯片固有属性（主程序设置）</summary>
        public static Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict = new Dictionary<ChipType, ChipInfo>();

        /// <summary>发送卡属性（主程序设置）</summary>
        public static SenderProperty SenderProp = new SenderProperty();

        /// <summary>
        /// 校正页面语言表中 key 对应的文字；没有语言表或没有该项时返回 key 本身。
        /// </summary>
        public static string GetLanguageInfo(string key)
        {
            string text;
            if (key != null && CustomTransform.GetLanguageString(key, HsLangTable, out text))
            {
                return text;
            }
            return key;
        }

        #endregion

        private readonly UC_CoefManagement _coefManagement = new UC_CoefManagement();
        private readonly UC_OnLineCorrection _onLineCorrection = new UC_OnLineCorrection();
        private readonly UC_OffLineCorrection _offLineCorrection = new UC_OffLineCorrection();
        private readonly NSCardType _hwCardType;

        /// <summary>开关校正（主程序订阅；本窗口的页面没有发出它）</summary>
        public event CorrectionSwitchChangeEventHandler CorrectionSwitchChangeEvent;

        /// <summary>自动上传校正系数的设置改变</summary>
        public event CorrectionAutoLightUploadEventHandler CorrectionAutoCorrectLightUploadEvent;

        public Frm_CorrectionConfig(ILCTServerBaseProxy serverProxy, List<ILEDDisplayInfo> ledDisplayList, NSCardType hwCardType, string selectedPortName)
        {
            _hwCardType = hwCardType;
            Text = "Frm_CorrectionConfig";
            Size = new Size(1000, 720);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;

            _coefManagement.Dock = DockStyle.Fill;
            _coefManagement.ServerProxy = serverProxy;
            _coefManagement.SelectedPortName = selectedPortName;
            if (ledDisplayList != null && ledDisplayList.Count > 0)
            {
                _coefManagement.LEDDisplayInfo = ledDisplayList[0];
            }
            _coefManagement.AutoCorrectLightUploadEvent += (sender, args) => CorrectionAutoCorrectLightUploadEvent?.Invoke(this, args);

            // 在线校正页的 ServerProxy 按所选串口建立上传器，故先给串口
            foreach (UC_CorrectionUIBase page in new UC_CorrectionUIBase[] { _onLineCorrection, _offLineCorrection })
            {
                page.Dock = DockStyle.Fill;
                page.SelectedPortName = selectedPortName;
                page.ServerProxy = serverProxy;
                page.ScreenOperationModeOnline = SyveTra.CorrectionProtocol.ScreenOperationMode.Single;
            }
            SetPagesScreens(ledDisplayList);

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(PageTab("系数管理", _coefManagement));
            tabs.TabPages.Add(PageTab("在线校正", _onLineCorrection));
            tabs.TabPages.Add(PageTab("离线校正", _offLineCorrection));
            Panel pages = new Panel { Dock = DockStyle.Fill };
            pages.Controls.Add(tabs);
            Controls.Add(pages);
            Controls.Add(SwitchStateStrip());

            KeyDown += (sender, e) => _coefManagement.UC_CoefManagement_KeyDown(sender, e);
            KeyUp += (sender, e) => _coefManagement.UC_CoefManagement_KeyUp(sender, e);
            KeyPress += (sender, e) => _coefManagement.UC_CoefManagement_KeyPress(sender, e);
        }

        /// <summary>通讯代理</summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _coefManagement.ServerProxy; }
            set
            {
                _coefManagement.ServerProxy = value;
                _onLineCorrection.ServerProxy = value;
                _offLineCorrection.ServerProxy = value;
            }
        }

        /// <summary>各串口下的显示屏；系数管理页取所选串口下的第一块屏（序号 0），按单屏（逻辑屏）操作；在线、离线校正页取所选串口的屏列表，当前屏为第一块</summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _coefManagement.AllCommPortLedDisplayDic; }
            set
            {
                _coefManagement.AllCommPortLedDisplayDic = value;
                List<ILEDDisplayInfo> ledList = value != null && value.ContainsKey(_coefManagement.SelectedPortName) ? value[_coefManagement.SelectedPortName] : null;
                _coefManagement.screenIndex = 0;
                _coefManagement.LEDDisplayInfo = ledList != null && ledList.Count > 0 ? ledList[0] : null;
                SetPagesScreens(ledList);
                CorrectionGlobal.ScreenOperationMode = SyveTra.CorrectionProtocol.ScreenOperationMode.Normal;
            }
        }

        /// <summary>物理显示屏；第一块交给系数管理页，整个列表交给在线、离线校正页</summary>
        public List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get { return _phyDisplayInfoList; }
            set
            {
                _phyDisplayInfoList = value;
                _onLineCorrection.PhyDisplayInfoList = value;
                _offLineCorrection.PhyDisplayInfoList = value;
                if (value != null && value.Count > 0)
                {
                    _coefManagement.PhyDisplayInfo = value[0];
                }
            }
        }
        private List<PhysicalDisplayInfo> _phyDisplayInfoList;

        /// <summary>无硬件的演示模式</summary>
        public bool IsDemoMode
        {
            get { return _coefManagement.IsDemoMode; }
            set { _coefManagement.IsDemoMode = value; }
        }

        /// <summary>主程序在初始化窗口期间置 false</summary>
        public bool IsInitialize { get; set; }

        /// <summary>
        /// 读取校正页面和协议的语言表，并刷新各页面文字。
        /// </summary>
        public bool UpdateLanguage(string languageFileName, string proxyLangName)
        {
            LanguageFileName = languageFileName;
            ProxyLangName = proxyLangName;
            MultiLanguageUtils.ReadLanguageResource(languageFileName, "Frm_CorrectionConfig", out HsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out HsProtocalTable);
            Text = GetLanguageInfo("Frm_CorrectionConfig");
            _offLineCorrection.UpdateLanguage(HsLangTable, HsProtocalTable);
            return _coefManagement.UpdateLanguage(HsLangTable, HsProtocalTable);
        }

        /// <summary>
        /// 设置窗口及其各页面的字体。
        /// </summary>
        public void UpdateFont(Font font)
        {
            FontAdjuster.UpdateCtrlFont(this, font);
        }

        /// <summary>
        /// 打开窗口前建立系数管理页的各操作页面。
        /// </summary>
        public void InitialForm()
        {
            _coefManagement.InitUI();
        }

        /// <summary>在线、离线校正页的屏列表，当前屏为第一块（序号 0）</summary>
        private void SetPagesScreens(List<ILEDDisplayInfo> ledList)
        {
            foreach (UC_CorrectionUIBase page in new UC_CorrectionUIBase[] { _onLineCorrection, _offLineCorrection })
            {
                page.CurrentScreenIndex = 0;
                page.LEDDisplayInfoList = ledList;
            }
        }

        private static TabPage PageTab(string text, UserControl page)
        {
            TabPage tab = new TabPage(text);
            tab.Controls.Add(page);
            return tab;
        }
    }
}
