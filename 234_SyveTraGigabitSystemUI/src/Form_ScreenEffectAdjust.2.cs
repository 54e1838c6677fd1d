/*
 * Hosts one tab per physical display, each filled with a UC_OneScreenEffectAdjust control that
 * reads and adjusts that screen's effect settings. The caller passes the server proxy, the display
 * list and the per-port sender properties to Initialize. Initialize creates the shared
 * OperationMessageForm and rebuilds the tabs through PhysicalDisplayChanged; with no displays, the
 * tab holding the notice label is shown instead. The stored language and font are reapplied after
 * each rebuild, and the file paths from SetReLoadFileStr are handed to every new control, so both
 * should be set before Initialize. Selecting a tab sizes the form, marks that display on the
 * shared message form and, once initialisation is over, asks that tab's control to read low-delay
 * data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using ColorMessageCommon;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_ScreenEffectAdjust : Form
    {
        /// <summary>
        /// Size reported by the last tab control built in PhysicalDisplayChanged; its Height is
        /// added to the base heights in GetFormSizeByIs3D.
        /// </summary>
        public Size controlSize = new Size();

        /// <summary>
        /// 自定义控件进行窗体字体自适应调整工具对象
        /// </summary>
        public static Drawing.FontAdjuster AdjusterFontObj = new Drawing.FontAdjuster();
        /// <summary>
        /// 窗体当前字体
        /// </summary>
        public static Font CurrentFont = null;
        /// <summary>
        /// 显示屏列表
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        /// <summary>
        /// 服务器代理
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 所有端口发送卡版本
        /// </summary>
        Dictionary<string, SenderProperty> _allPortSenderPropDic = null;
        /*************** 刷新语言相关数据 ****************/
        /// <summary>
        /// 界面语言列表
        /// </summary>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// 当前的界面语言文件
        /// </summary>
        private string _langFileName = "";
        /// <summary>
        /// 窗口控件集合
        /// </summary>
        List<UC_OneScreenEffectAdjust> _screenEffectAdjustList = new List<UC_OneScreenEffectAdjust>();
        /// <summary>
        /// Paths stored by SetReLoadFileStr and passed to each tab control when it is created; they
        /// stay null until that method is called.
        /// </summary>
        string _frmProfessorFile = null;
        string _protocalLangFile = null;
        string _testToolsLangFlag = null;

        /// <summary>
        /// Message form created in Initialize and shared by every tab control; the selected tab's
        /// display is pushed to it on selection.
        /// </summary>
        OperationMessageForm oper = null;
        /// <summary>
        /// Display bound to the selected tab, read back from that page's Tag.
        /// </summary>
        PhysicalDisplayInfo _curPhysicalDisplayInfo = null;

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        private bool _isInitial = true;

        public Form_ScreenEffectAdjust()
        {
            InitializeComponent();
        }
        private void Form_ScreenEffectAdjust_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 界面刷新语言
        /// </summary>
        /// <param name="langFileName">当前的语言ID </param>"
        /// <param name="proxyLangName">当前的模组配置语言ID </param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Kept so PhysicalDisplayChanged can reapply the same language to newly built tabs.
            _langFileName = langFileName;

            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills _hsLangTable by reference; tab titles look up its "Screen" entry, and each tab
            // control receives the same table.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_ScreenEffectAdjust_String", ref _hsLangTable);
            return true;
        }
        /// <summary>
        /// 重载配置文件路径
        /// </summary>
        /// <param name="frmProfessorFile">模组文件路径</param>
        /// <param name="protocalLangFile">模组protocal语言文件路径</param>
        /// <param name="testToolsLangFlag">模组语言对应protocal文件procotalNode名称</param>
        public void SetReLoadFileStr(string frmProfessorFile, string protocalLangFile, string testToolsLangFlag)
        {
            // Only stored here; the paths reach controls the next time tabs are built, so they
            // take effect only if set before Initialize or a rebuild.
            _frmProfessorFile = frmProfessorFile;
            _protocalLangFile = protocalLangFile;
            _testToolsLangFlag = testToolsLangFlag;
        }
        /// <summary>
        /// 更新窗体字体
        /// </summary>
        /// <param name="windowFont">WindowFont</param>
        public bool UpdateFont(Font windowFont)
        {
            // CurrentFont is static, so it is shared by every instance of this form and is
            // reapplied after each tab rebuild.
            CurrentFont = windowFont;

            AdjusterFontObj.Attach(this);
            AdjusterFontObj.UpdateFont(CurrentFont);

            return true;
        }
        public bool Initialize(ILCTServerBaseProxy serverProxy, List<PhysicalDisplayInfo> physicalDisplayInfoList,Dictionary<string,SenderProperty> allPortSenderPropDic)
        {
            // _isInitial stays true while tabs are built, so the selection handler issues no
            // low-delay reads during setup; it is cleared only after the rebuild.
            _isInitial = true;
            _serverProxy = serverProxy;
            _physicalDisplayInfoList = physicalDisplayInfoList;
            _allPortSenderPropDic = allPortSenderPropDic;

            if ((object)oper != null)
            {
                oper = null;
            }
            // A new message form is created on each call and must exist before
            // PhysicalDisplayChanged, which passes it to every tab control.
            oper = new OperationMessageForm(_serverProxy);
            oper.Initalize("LCTColorManageFormClient");

            PhysicalDisplayChanged();
            _isInitial = false;
            return true;
        }

        /// <summary>
        /// Disposes each tab control together with its parent tab page, then empties the list so
        /// the next rebuild starts from nothing.
        /// </summary>
        private void DisposeScreenTabs()
        {
            foreach (UC_OneScreenEffectAdjust ctrl in _screenEffectAdjustList)
            {
                // The parent is the TabPage the control was placed on, so the page is disposed
                // along with its control.
                if (ctrl.Parent != null) ctrl.Parent.Dispose();
                ctrl.Dispose();
            }
            _screenEffectAdjustList.Clear();
        }

        private void PhysicalDisplayChanged()
        {
            // Tab changes must run on the UI thread; calls from other threads are re-run there
            // through Invoke, which waits until they finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { PhysicalDisplayChanged(); }));
            }
            else
            {
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count > 0)
                {
                    DisposeScreenTabs();
                    label_LEDListNullNotice.Visible = false;
                    // After Clear the page count is zero, so the count check below holds for any
                    // non-empty list and every display gets a fresh page.
                    tabControl_ScreenCtrl.TabPages.Clear();
                    if (tabControl_ScreenCtrl.TabPages.Count != _physicalDisplayInfoList.Count)
                    {
                        string pageStr = "";
                        UC_OneScreenEffectAdjust screenEffectControl = null;
                        for (int i = 0; i < _physicalDisplayInfoList.Count; i++)
                        {
                            string tempStr;
                            // Falls back to the built-in title when the "Screen" lookup in the
                            // language table fails.
                            if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out tempStr))
                            { 
                                tempStr= "屏";
                            }
                            pageStr = ConstructPhysicalDisplaynInfo.GetPhysicalName(_physicalDisplayInfoList[i],tempStr);
                            bool IsThreeD = Show3DbySenderType(_physicalDisplayInfoList[i]);

                            screenEffectControl = new UC_OneScreenEffectAdjust(_serverProxy, _physicalDisplayInfoList[i], IsThreeD, GetPortSenderProp(_physicalDisplayInfoList[i]), oper);
                            // Pages are added in list order, so page i, _screenEffectAdjustList[i]
                            // and _physicalDisplayInfoList[i] all refer to the same display; the
                            // selection handler relies on this.
                            tabControl_ScreenCtrl.TabPages.Add(pageStr);
                            screenEffectControl.Parent = tabControl_ScreenCtrl.TabPages[i];
                            // The Tag lets the selection handler recover the display directly from
                            // the selected page.
                            tabControl_ScreenCtrl.TabPages[i].Tag = _physicalDisplayInfoList[i];
                            screenEffectControl.Dock = DockStyle.Fill;
                            screenEffectControl.HsLangTable = _hsLangTable;
                            screenEffectControl.CmdReadScreenEffect(IsThreeD);
                            screenEffectControl.SetReLoadColorTemperatureFileStr(_frmProfessorFile, _protocalLangFile, _testToolsLangFlag);
                            _screenEffectAdjustList.Add(screenEffectControl);
                        }
                        // Only the last control built is measured; its size then sizes the form
                        // for every tab.
                        if ((object)screenEffectControl != null)
                        {
                            controlSize = screenEffectControl.GetColorSize();
                        }
                    }

                    // Reapplies the stored language and font so the new pages and controls pick
                    // them up.
                    UpdateLanguage(_langFileName, "");
                    UpdateFont(CurrentFont);
                }
                else
                {
                    DisposeScreenTabs();
                    // After TabPages.Clear the notice label still belongs to tabPage1, so that
                    // page is recovered from the label and re-added only if it is not already
                    // listed.
                    TabPage notePage = label_LEDListNullNotice.Parent as TabPage;
                    if (notePage != null && !tabControl_ScreenCtrl.TabPages.Contains(notePage))
                    {
                        tabControl_ScreenCtrl.TabPages.Add(notePage);
                    }
                    label_LEDListNullNotice.Visible = true;
                }
                // Runs the selection logic once for the current tab, so the form size and selected
                // display match the rebuilt pages.
                tabControl_ScreenCtrl_SelectedIndexChanged(null,null);
            }
        }

        private void tabControl_ScreenCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_ScreenCtrl.TabPages.Count > 0)
            {
                int invalidCnt = 0;
                // SelectedIndex is used to index both the display list and
                // _screenEffectAdjustList, relying on the page order set in
                // PhysicalDisplayChanged.
                int index = tabControl_ScreenCtrl.SelectedIndex;
                if (_physicalDisplayInfoList != null && _physicalDisplayInfoList.Count > index)
                {
                    ScreenIsValidForDisplay screenIsValid = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfoList[index], out invalidCnt);
                    // A display with no usable sender card gets its page disabled and the form
                    // sized as non-3D, and the selection and low-delay read below are skipped.
                    if (screenIsValid == ScreenIsValidForDisplay.AllScreenInvalid)
                    {
                        tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Enabled = false;
                        this.Size = GetFormSizeByIs3D(false);
                        return;
                    }
                }
                bool show3D = false;
                // The notice page has no Tag, so for it show3D stays false and no display is
                // selected.
                if (tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Tag != null)
                {
                    PhysicalDisplayInfo tagInfo = (PhysicalDisplayInfo)tabControl_ScreenCtrl.TabPages[tabControl_ScreenCtrl.SelectedIndex].Tag;
                    show3D = Show3DbySenderType(tagInfo);
                    _curPhysicalDisplayInfo = tagInfo;
                    //点击后开始选中
                    if ((object)oper != null)
                    {
                        oper.SetPhysicalDisplay(_curPhysicalDisplayInfo);
                    }                   
                    // Skipped while Initialize is running, so building the tabs does not trigger
                    // device reads.
                    if (_screenEffectAdjustList != null && _screenEffectAdjustList.Count > index && !_isInitial)
                    {
                        _screenEffectAdjustList[index].CmdReadScreenSenderLowDelay();
                    }
                }
                this.Size = GetFormSizeByIs3D(show3D);
            }
        }

        /// <summary>
        /// Only the first port key of LedInfoDic is checked, because the loop breaks after one
        /// pass; the result is true when that port's sender has ModalID 24848, and false for a null
        /// display or no ports.
        /// </summary>
        private bool Show3DbySenderType( PhysicalDisplayInfo DisplayInfo)
        {
            bool show = false;
            if (DisplayInfo != null && DisplayInfo.LedInfoDic != null)
            {
                foreach (string commPort in DisplayInfo.LedInfoDic.Keys)
                {
                    if (_allPortSenderPropDic.ContainsKey(commPort))
                    {
                        if (_allPortSenderPropDic[commPort].ModalID == 24848)
                        {
                            show = true;
                        }
                    }
                    break;
                }
            }
            return show;
        }

        /// <summary>
        /// Uses the same first-port lookup as Show3DbySenderType: returns the first port's sender
        /// properties if _allPortSenderPropDic has them, otherwise null, including for a display
        /// with no ports.
        /// </summary>
        private SenderProperty GetPortSenderProp(PhysicalDisplayInfo DisplayInfo)
        {
            if (DisplayInfo != null && DisplayInfo.LedInfoDic != null)
            {
                foreach (string commPort in DisplayInfo.LedInfoDic.Keys)
                {
                    if (_allPortSenderPropDic.ContainsKey(commPort))
                    {
                        return _allPortSenderPropDic[commPort];
                    }
                    break;
                }
            }
            return null;
        }
        /// <summary>
        /// 是否3D还原数据
        /// </summary>
        /// <param name="isShow3D"></param>
        /// <returns></returns>
        private  Size GetFormSizeByIs3D(bool isShow3D)
        {
            Size formSize;
            // The 3D layout is 90 pixels taller; with controlSize.Height 100, the form becomes
            // 560x680 for 3D and 560x590 otherwise.
            if(isShow3D)
            {
                formSize = new Size(560, 580 + controlSize.Height);
            }
            else
            { 
                formSize = new Size(560, 490 + controlSize.Height);
            }
            return formSize;
        }
        /// <summary>
        /// 关闭窗口时关掉命令行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_ScreenEffectAdjust_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing ends every running process named NICC; any exception is swallowed so the
                // form still closes.
                KillProcess("NICC");
            }
            catch
            { 
            }        
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        /// <param name="processName">进程名称</param>
        private void KillProcess(string processName)
        {
            Process[] arrayProcess = Process.GetProcessesByName(processName);
            if (null != arrayProcess)
            {
                if (arrayProcess.Length < 1) return;
                foreach (Process p in arrayProcess)
                {
                    // A process that cannot be killed, for example one that has already exited, is
                    // skipped and the rest are still tried.
                    try
                    {
                        p.Kill();
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }
    }
}
