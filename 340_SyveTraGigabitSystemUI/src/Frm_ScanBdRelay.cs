/*
 * Lets the user pick a serial port whose equipment is a system controller, then shows one tab per
 * LED screen on that port, each tab hosting a UC_OneScreenScanBdRelay. Setting ServerProxy fills
 * the port list and selects its first entry, which raises SelectedIndexChanged and builds the tabs
 * from AllCommPortLedDisplayDic. That dictionary must therefore be assigned before ServerProxy, or
 * the first selection finds it null and shows the no-screen label instead. UpdateLanguage loads
 * HsLangTable, which supplies the tab titles.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_ScanBdRelay : Form,ILCTFunctionForm
    {
        /// <summary>
        /// Static, so it is shared by every instance; UpdateLanguage fills it and
        /// ResetOneComAllScreen reads it for tab titles.
        /// </summary>
        public static Hashtable HsLangTable = null;

        public static string LanguageFileName = "";

        public static string ProtocalLangFileName = "";

        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>
        /// 所有指定串口和该串口下的屏体
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set
            {
                _allCommPortLedDisplayDic = value;
            }
            get
            {
                return _allCommPortLedDisplayDic;
            }
        }

        private SyveTra.Message.Client.ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// LCT服务端代理对象
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;

                // A port is listed only when the ModuleID of its equipment passes
                // IsSystemController.
                foreach (string portName in _serverProxy.EquipmentTable.Keys)
                {
                    EquipmentInfo equipInfo = _serverProxy.EquipmentTable[portName];
                    if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                    {
                        comboBox_serialPort.Items.Add(portName);
                    }
                }
                if (comboBox_serialPort.Items.Count > 0)
                {
                    // Changing the index from -1 to 0 raises SelectedIndexChanged, which builds
                    // the screen tabs.
                    comboBox_serialPort.SelectedIndex = 0;
                }
                else //无指定串口时，显示无屏体窗口
                {
                    ShowNoScreenPage(true);
                }
            }
        }

        public Frm_ScanBdRelay()
        {
            InitializeComponent();
        }

        private void comboBox_serialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null dictionary or a port without an entry both lead to the no-screen label.
            if ((AllCommPortLedDisplayDic != null) && (AllCommPortLedDisplayDic.ContainsKey(comboBox_serialPort.SelectedItem.ToString())))
            {
                ShowNoScreenPage(false);
                ResetOneComAllScreen(AllCommPortLedDisplayDic[comboBox_serialPort.SelectedItem.ToString()]);
            }
            else
            {
                ShowNoScreenPage(true);
            }
        }

        /// <summary>
        /// 无屏体页是否显示
        /// </summary>
        /// <param name="isShow"></param>
        private void ShowNoScreenPage(bool isShow)
        {
            if (isShow)
            {
                tabControl_LedScreenInfo.Visible = false;
                label_noScreenInfo.Visible = true;
                // The label starts on a tab page inside the tab control, which is now hidden, so
                // it is moved onto the form to stay visible; BringToFront keeps it above the
                // docked panels.
                label_noScreenInfo.Parent = this;
                label_noScreenInfo.BringToFront();
            }
            else
            {
                tabControl_LedScreenInfo.Visible = true;
                label_noScreenInfo.Visible = false;
            }
        }

        private void ResetOneComAllScreen(List<ILEDDisplayInfo> dispplayInfoList)
        {            
            // The pages are copied before Clear so they can still be reached and disposed
            // afterwards.
            List<TabPage> oldPages = new List<TabPage>();
            foreach (TabPage oldPage in tabControl_LedScreenInfo.TabPages)
            {
                oldPages.Add(oldPage);
            }
            tabControl_LedScreenInfo.TabPages.Clear();
            foreach (TabPage oldPage in oldPages)
            {
                // A page that still holds the label is kept alive so the label field, reused by
                // ShowNoScreenPage, is not disposed with it.
                if (!oldPage.Contains(label_noScreenInfo))
                {
                    oldPage.Dispose();
                }
            }

            for (int i = 0; i < dispplayInfoList.Count; ++i)
            {
                string tempStr = "";
                // The title prefix comes from the "Screen" language key, falling back to the
                // literal; for example, the third screen gets a fallback title of "屏3".
                if (!CustomTransform.GetLanguageString("Screen", HsLangTable, out tempStr))
                {
                    tempStr = "屏";
                }

                TabPage tempPage = new TabPage(tempStr + (i + 1).ToString());

                UC_OneScreenScanBdRelay ctrl = new UC_OneScreenScanBdRelay();
                ctrl.Dock = DockStyle.Fill;
                ctrl.LedDisplayInfo = dispplayInfoList[i];
                ctrl.ServerProxy = ServerProxy;
                // ScreenIndex is zero-based, while the tab title number is one-based.
                ctrl.ScreenIndex = i;
                ctrl.SelectedPortName = comboBox_serialPort.SelectedItem.ToString();

                tempPage.Controls.Add(ctrl);

                tabControl_LedScreenInfo.TabPages.Add(tempPage);                
            }
            
        }

        #region ILCTFunctionForm成员

        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            // Always reports success after rescaling the fonts of all child controls.
            return true;
        }

        /// <summary>
        /// 保存语言文件的名字
        /// </summary>
        /// <param name="langFileName"></param>
        public bool UpdateLanguage(string langFileName,string proxyLangName)
        {
            // Static fields, so the names apply to every instance of the form.
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;

            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_ScanBdRelay_String", out HsLangTable);
            return true;
        }

        #endregion
        
    }
}
