/*
 * Hosts one tab per physical display, each filled with a UC_OneScreenEffectAdjust panel, and ends
 * running NICC processes when the form closes. The caller hands the server proxy, the display list
 * and the per-port sender properties to Initialize, which builds one shared OperationMessageForm
 * and then rebuilds every tab. UpdateLanguage and SetReLoadFileStr should run before Initialize,
 * because tab construction reads the stored language table and file paths. Switching tabs points
 * the shared message form at the selected display, disables a tab whose display has no usable LED,
 * and asks the selected panel to resize and, once initialization is over, to read its low-delay
 * setting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Diagnostics;
using ColorMessageCommon;

using Nova.Drawing;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.LCTCommandManager;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_ScreenEffectAdjust : Form
    {
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// Sender properties keyed by the same strings as PhysicalDisplayInfo.LedInfoDic keys; for
        /// each display only its first key is looked up here.
        /// </summary>
        private Dictionary<string, SenderProperty> _allPortSenderPropDic = null;

        /// <summary>
        /// String table filled by UpdateLanguage and passed to every panel; when it is null or
        /// lacks the Screen entry, tab titles use the built-in word instead.
        /// </summary>
        private Hashtable _hsLangTable = null;
        private string _langFileName = "";
        //接口过程需要使用的语言文件相关变量
        private string _frmProfessorFile;//界面显示文字对应的协议语言文件
        private string _protocalLangFile;//协议值转换成可以视到文字的语言文件
        private string _testToolsLangFlag;//是否以检测工具试用的方式显示对应的协议

        /// <summary>
        /// Kept in the same order as _physicalDisplayInfoList and the tab pages, so one tab index
        /// selects the display, its tab and its panel together.
        /// </summary>
        private List<UC_OneScreenEffectAdjust> _screenEffectAdjustList = new List<UC_OneScreenEffectAdjust>();

        /// <summary>
        /// One instance shared by all panels of a build; Initialize replaces it on each call, and
        /// tab selection retargets it to the chosen display.
        /// </summary>
        private ColorMessageCommon.OperationMessageForm oper = null;
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();
        /// <summary>
        /// Static, so a font set through any instance is reapplied when this form rebuilds its
        /// tabs; it stays null until UpdateFont is first called.
        /// </summary>
        public static Font CurrentFont = null;
        public Size controlSize;
        PhysicalDisplayInfo _curPhysicalDisplayInfo = null;
        /// <summary>
        /// True while Initialize runs, so the tab-selection pass made during the first build sends
        /// no low-delay read.
        /// </summary>
        private bool _isInitial = true; //是否为第一次加载界面

        public Form_ScreenEffectAdjust()
        {
            InitializeComponent();
        }

        private void Form_ScreenEffectAdjust_Load(object sender, EventArgs e)
        {

        }
        #region 多语言加载
        /// <summary>
        /// Applies the file to this form's controls and reloads _hsLangTable; the stored file name
        /// lets PhysicalDisplayChanged reapply it to newly created panels. Always returns true.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_ScreenEffectAdjust_String", out _hsLangTable);

            return true;
        }

        /// <summary>
        /// 多语言切换后，记录改变值需要的语言文件路径
        /// </summary>
        /// <param name="frmProfessorFile"></param>
        /// <param name="protocalLangFile"></param>
        /// <param name="testToolsLangFlag"></param>
        public void SetReLoadFileStr(string frmProfessorFile, string protocalLangFile, string testToolsLangFlag)
        {
            _frmProfessorFile = frmProfessorFile;
            _protocalLangFile = protocalLangFile;
            _testToolsLangFlag = testToolsLangFlag;
        }
        #endregion
        /// <summary>
        /// Stores the font in the static CurrentFont and applies it through the shared adjuster;
        /// PhysicalDisplayChanged calls this again after adding panels. Always returns true.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            CurrentFont = windowFont;
            AdjusterFontObj.Attach(this);
            AdjusterFontObj.UpdateFont(CurrentFont);
            return true;
        }
        #region 加载信息
        public bool Initialize(ILCTServerBaseProxy serverProxy, List<PhysicalDisplayInfo> physicalDisplayInfoList, Dictionary<string, SenderProperty> allPortSenderPropDic)
        {
            _isInitial = true;
            _serverProxy = serverProxy;
            _physicalDisplayInfoList = physicalDisplayInfoList;
            _allPortSenderPropDic = allPortSenderPropDic;

            if (null != oper)
            {
                oper = null;
            }
            // A new message form is made on every call, and every panel created below receives
            // this same instance.
            oper = new OperationMessageForm(_serverProxy);
            oper.Initalize("LCTColorManageFormClient");
            PhysicalDisplayChanged();

            _isInitial = false;
            return true;
        }
        /// <summary>
        /// 多组屏体变化时创建界面
        /// </summary>
        private void PhysicalDisplayChanged()
        {
            // Rebuilding touches controls, so a call from another thread is marshalled to the UI
            // thread and runs there synchronously.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    PhysicalDisplayChanged();
                }));
            }
            else
            {
                if (null != _physicalDisplayInfoList && _physicalDisplayInfoList.Count > 0)
                {
                    _screenEffectAdjustList.Clear();
                    label_LEDListNullNotice.Visible = false;
                    // Tabs are cleared first, so the count check below holds whenever the list is
                    // non-empty and every tab is built from scratch.
                    ClearScreenTabs();
                    if (tabControl_ScreenCtrl.TabPages.Count != _physicalDisplayInfoList.Count)
                    {
                        string physicalDisplayName = "";
                        UC_OneScreenEffectAdjust oneScreenEffectAdjust = null;
                        for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                        {
                            string Screen;
                            // The localized word for the tab title falls back to the built-in word
                            // when the lookup fails.
                            if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out Screen))
                            {
                                Screen = "屏";
                            }
                            physicalDisplayName = ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfoList[i], Screen);
                            //判断是否显示3D效果
                            bool isShow3D = Show3DbySenderType(_physicalDisplayInfoList[i]);

                            // Each panel gets the shared proxy, its display, the 3D flag, the
                            // sender properties of the display's first port (null when that port
                            // is unknown) and the shared message form.
                            oneScreenEffectAdjust = new UC_OneScreenEffectAdjust(_serverProxy, _physicalDisplayInfoList[i], isShow3D, GetPortSenderProp(_physicalDisplayInfoList[i]), oper);
                            // The tab just added sits at index i because the collection was
                            // emptied above; the display stored in Tag is what the selection
                            // handler reads.
                            tabControl_ScreenCtrl.TabPages.Add(physicalDisplayName);
                            oneScreenEffectAdjust.Parent = tabControl_ScreenCtrl.TabPages[i];
                            tabControl_ScreenCtrl.TabPages[i].Tag = _physicalDisplayInfoList[i];

                            oneScreenEffectAdjust.Dock = DockStyle.Fill;
                            oneScreenEffectAdjust.HsLangTable = _hsLangTable;
                            oneScreenEffectAdjust.FormHeight = tabControl_ScreenCtrl.Height;
                            oneScreenEffectAdjust.SetReLoadColorTemperatureFileStr(_frmProfessorFile, _protocalLangFile, _testToolsLangFlag);
                            _screenEffectAdjustList.Add(oneScreenEffectAdjust);
                        }
                        // controlSize is taken from the last panel created only.
                        if (null != oneScreenEffectAdjust)
                        {
                            controlSize = oneScreenEffectAdjust.GetColorSize();
                        }
                    }
                    // Language and font are reapplied so the panels added just now receive them
                    // too.
                    UpdateLanguage(_langFileName, "");
                    UpdateFont(CurrentFont);
                }
                else
                {
                    // With no displays the notice is shown on the form itself, since
                    // ClearScreenTabs moved it off the removed tab.
                    ClearScreenTabs();
                    label_LEDListNullNotice.Visible = true;
                }
                // Runs the selection logic once for the new first tab; with no tabs it does
                // nothing.
                tabControl_ScreenCtrl_SelectedIndexChanged(null, null);
            }
        }


        /// <summary>
        /// Removes and releases all tab pages and their panels, keeping the notice label on the form.
        /// </summary>
        private void ClearScreenTabs()
        {
            // The designer places the notice label inside the first tab; moving it to the form
            // before the pages are disposed keeps it from being disposed along with them.
            if (label_LEDListNullNotice.Parent is TabPage)
            {
                label_LEDListNullNotice.Parent = tabControl_ScreenCtrl.Parent;
                label_LEDListNullNotice.BringToFront();
            }
            _screenEffectAdjustList.Clear();
            // Pages are removed from the front and disposed one at a time, which also disposes the
            // panels parented to them.
            while (tabControl_ScreenCtrl.TabPages.Count > 0)
            {
                TabPage page = tabControl_ScreenCtrl.TabPages[0];
                tabControl_ScreenCtrl.TabPages.RemoveAt(0);
                page.Dispose();
            }
        }

        private void tabControl_ScreenCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_ScreenCtrl.TabPages.Count > 0)
            {
                int invalidCnt = 0;
                int selIndex = tabControl_ScreenCtrl.SelectedIndex;
                // If every LED slot of the selected display is null, the tab is disabled and the
                // method returns, so that panel is neither refreshed nor sent a read.
                if (null != _physicalDisplayInfoList && _physicalDisplayInfoList.Count > selIndex)
                {
                    //如果屏体无效为灰色
                    ScreenIsValidForDisplay screenValidFlag = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfoList[selIndex], out invalidCnt);
                    if (ScreenIsValidForDisplay.AllScreenInvalid == screenValidFlag)
                    {
                        tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Enabled = false;
                        return;
                    }
                }

                #region 判断是否显示3D窗口选择
                bool isShow3D = false;
                if (null != tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Tag)
                {
                    PhysicalDisplayInfo displayInfo = (PhysicalDisplayInfo)tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Tag;
                    isShow3D = Show3DbySenderType(displayInfo);
                    _curPhysicalDisplayInfo = displayInfo;
                    if (null != oper)
                    {
                        oper.SetPhysicalDisplay(_curPhysicalDisplayInfo);
                    }

                    // Skipped while Initialize runs, so opening the form sends no read; later tab
                    // switches do send one.
                    if (null != _screenEffectAdjustList && _screenEffectAdjustList.Count > selIndex && !_isInitial)
                    {
                        _screenEffectAdjustList[selIndex].CmdReadScreenSenderLowDelay();
                    }

                }
                #endregion
                if (null != _screenEffectAdjustList && _screenEffectAdjustList.Count > selIndex)
                {
                    _screenEffectAdjustList[selIndex].UpdataFormSize();
                }

            }


        }

        #endregion


        //判断屏体是否支持3D窗口
        private bool Show3DbySenderType(PhysicalDisplayInfo DisplayInfo)
        {
            // Only the first key of LedInfoDic is examined, since the loop breaks after one pass
            // whether or not the key is found; the result is true only when that port's sender has
            // ModalID 24848. _allPortSenderPropDic must already be set when the display has keys.
            bool Show3D = false;

            if (null != DisplayInfo && null != DisplayInfo.LedInfoDic)
            {
                foreach (string key in DisplayInfo.LedInfoDic.Keys)
                {
                    if (_allPortSenderPropDic.ContainsKey(key))
                    {
                        if (_allPortSenderPropDic[key].ModalID == 24848)//0x6110
                        {
                            Show3D = true;
                        }
                    }
                    break;
                }
            }
            return Show3D;
        }


        private SenderProperty GetPortSenderProp(PhysicalDisplayInfo DisplayInfo)
        {
            // Follows the same first-key rule: returns the first port's sender properties, or null
            // when the display, its LED dictionary or that port's entry is missing.
            if (null != DisplayInfo && null != DisplayInfo.LedInfoDic)
            {
                foreach (string key in DisplayInfo.LedInfoDic.Keys)
                {
                    if (_allPortSenderPropDic.ContainsKey(key))
                    {
                        return _allPortSenderPropDic[key];
                    }
                    break;
                }
            }
            return null;

        }

        //根据屏类型确定窗体的大小
        private Size GetFormSizeByIs3D(bool isShow3D)
        {
            // Width is fixed at 560 and the height adds controlSize.Height to a base of 680 with
            // 3D or 590 without; for example, a panel height of 100 gives 560x780 or 560x690.
            if (isShow3D)
            {
                return new Size(560, 680 + controlSize.Height);
            }
            else
            {
                return new Size(560, 590 + controlSize.Height);
            }


        }

        private void Form_ScreenEffectAdjust_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Every running process named NICC is ended on closing; any failure is logged and
                // does not stop the form from closing.
                KillProcess("NICC");
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("{0}", ex));
            }
        }
        /// <summary>
        /// 程序退出结束进程
        /// </summary>
        /// <param name="processName"></param>
        private void KillProcess(string processName)
        {
            Process[] MyProcesses = Process.GetProcessesByName(processName);
            if (null != MyProcesses && MyProcesses.Length > 0)
            {
                // Each process is killed in its own try block, so one failure does not keep the
                // rest from being killed.
                foreach (Process myProcess in MyProcesses)
                {
                    try
                    {
                        myProcess.Kill();
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(String.Format("{0}", ex));
                    }
                }
            }
        }
    }
}
