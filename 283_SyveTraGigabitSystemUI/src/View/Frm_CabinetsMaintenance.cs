/*
 * Runs a maintenance window for LED displays on one named port, with one tab per display, each
 * holding a module grid control. Load starts a background task that posts ScreenInitial back to
 * the UI thread with BeginInvoke, then opens a modal progress dialog; the posted work runs inside
 * that dialog's message loop and closes it when done. Reading back, status light and mapping
 * actions follow the same pattern or wait for an event. `_ledDisplayInfo`, `_ledScreenList` and
 * the tab pages share one index. Closing the window sends the command that leaves maintenance
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Threading.Tasks;
using System.Drawing.Imaging;

using Nova.Control;
using Nova.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI.BLL;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI;

using SyveTra.GigabitSystem.ProtocolEnum;


namespace SyveTra.GigabitSystem.UI.View
{
    public class Frm_CabinetsMaintenance : Form
    {
        /// <summary>
        /// Last scan board data read back successfully. Every entry built by
        /// GetScanBdInfoListOfTheLed points at this same object, so a later readback replaces it
        /// only for entries built afterwards.
        /// </summary>
        private ScanBoardProperty _scanboardPro;
        /// <summary>
        /// Reused buffer that is cleared and refilled for each display before being handed to that
        /// display's control.
        /// </summary>
        private ScanBdInfoAndTopList _scanBdInfoAndTopList;
        /// <summary>
        /// Static, so strings loaded by UpdateLanguage in one window are seen by every instance.
        /// Lookups below pass a default text for keys it lacks.
        /// </summary>
        private static Hashtable _hsLangTable;
        private FontAdjuster _fontAdjuster;
        /// <summary>
        /// True while the Load handler runs, so tab changes made while the tabs are being rebuilt
        /// do not start a readback.
        /// </summary>
        private bool _isIniti = false;

        private List<ILEDDisplayInfo> _ledDisplayInfo { get; set; }
        private CommandOpera _cmdOpera;
        private string _selectedPortName { get; set; } //选择的串口
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Holds one grid control per tab page, in tab order. It is indexed with
        /// tabControl_LEDDisplay.SelectedIndex.
        /// </summary>
        private List<UC_FlashModuleInfoDisplay> _ledScreenList = new List<UC_FlashModuleInfoDisplay>();

        /// <summary>
        /// Modal progress dialog. It is shown by ShowProcessForm and closed by CloseProcessForm
        /// once background work finishes.
        /// </summary>
        protected Form_ProcessingEx _processForm;

        private ScreenMappingAccessor _screenMappingAccessor;
        /// <summary>
        /// Holds the state the next mapping click asks for: true requests opening, false requests
        /// closing. It is flipped only when a mapping result arrives.
        /// </summary>
        private bool _isMappingOpen = true;//控制屏体Mapping开关

        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl_LEDDisplay;
        private TabPage tabPage1;
        private CrystalButton crystalButton_OpenModuleLight;
        private CrystalButton crystalButton_CloseModuleLight;
        private CheckBox checkBox_OpenCM;
        private CrystalButton crystalButton_Mapping;

        /// <summary>
        /// Delegate types used to re-enter the progress dialog helpers on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(string msg);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        /// <summary>
        /// `com` names the port. It goes to CommandOpera, to every grid control and scan board
        /// entry, and is appended to the title.
        /// </summary>
        public Frm_CabinetsMaintenance(ILCTServerBaseProxy serverProxy, List<ILEDDisplayInfo> ledDisplayInfo, string com)
        {
            InitializeComponent();
            _fontAdjuster = new FontAdjuster();
            _fontAdjuster.Attach(this);

            _ledDisplayInfo = ledDisplayInfo;
            _selectedPortName = com;
            _serverProxy = serverProxy;
            _scanboardPro = new ScanBoardProperty();
            _scanBdInfoAndTopList = new ScanBdInfoAndTopList();
            _cmdOpera = new CommandOpera(serverProxy, com);

            this.Text = this.Text + com;
        }

        /// <summary>
        /// Applies the language file to the controls, then loads this form's string section into
        /// the shared table.
        /// </summary>
        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_CabinetsMaintenance_String", out _hsLangTable);

            return true;
        }
        public bool UpdateFont(Font font)
        {
            this.Font = font;
            _fontAdjuster.UpdateFont(font);
            return true;
        }

        /// <summary>
        /// ScreenInitial is posted back to the UI thread with BeginInvoke, so it runs only when
        /// messages are pumped, which happens inside ShowDialog's modal loop. `_isIniti` therefore
        /// stays true while the tabs are rebuilt, and drops to false only after the dialog has been
        /// closed.
        /// </summary>
        private void Frm_CabinetsMaintenance_Load(object sender, EventArgs e)
        {
            _isIniti = true;

            InitMapping();

            Task.Factory.StartNew(() =>
                {
                    ScreenInitial();
                }
                );
            this.ShowProcessForm(CustomTransform.GetLanguageStringDefault("LoadingScreenInfo", _hsLangTable, "正在加载屏体信息...") ?? "", true);
            // Display tabs and light buttons stay usable only while the maintenance checkbox is
            // checked. The same rule is reapplied on every checkbox click.
            this.tabControl_LEDDisplay.Enabled = this.crystalButton_OpenModuleLight.Enabled = this.crystalButton_CloseModuleLight.Enabled = checkBox_OpenCM.Checked;

            _isIniti = false;
        }
        /// <summary>
        /// Reads back scan board data whenever the user switches display tabs, except while Load is
        /// running.
        /// </summary>
        private void tabControl_LEDDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isIniti)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                ReadScanBoardData();
            });
            this.ShowProcessForm(CustomTransform.GetLanguageStringDefault("ReadingSBInfo", _hsLangTable, "正在回读接收卡信息...") ?? "", true);
        }

        /// <summary>
        /// This handler only enables or disables the controls. It sends no command.
        /// </summary>
        private void checkBox_OpenCM_Click(object sender, EventArgs e)
        {
            this.tabControl_LEDDisplay.Enabled = this.crystalButton_OpenModuleLight.Enabled = this.crystalButton_CloseModuleLight.Enabled = checkBox_OpenCM.Checked;
        }

        private void crystalButton_OpenModuleLight_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                SetModuleStatuLight(true);
            });
            this.ShowProcessForm(CustomTransform.GetLanguageStringDefault("OpeningModuleLight", _hsLangTable, "正在开启选中模组状态灯...") ?? "", true);
        }

        private void crystalButton_CloseModuleLight_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                SetModuleStatuLight(false);
            });
            this.ShowProcessForm(CustomTransform.GetLanguageStringDefault("CloseingModuleLight", _hsLangTable, "正在关闭选中模组状态灯...") ?? "", true);
        }

        /// <summary>
        /// Confirming the prompt sends the command that ends maintenance mode and lets the close go
        /// ahead. Any other answer cancels the close.
        /// </summary>
        private void Frm_CabinetsMaintenance_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CustomMessageBox.ShowCustomMessageBox(this, CustomTransform.GetLanguageStringDefault("CloseWindowsTip", _hsLangTable, "关闭窗口后所有显示屏将退出维护模式，是否继续？") ?? "",
                                                       "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning) == DialogResult.Yes)
            {
                _cmdOpera.SendCMModeCommand(false);
                return;
            }

            e.Cancel = true;
        }



        /// <summary>
        /// On the worker thread InvokeRequired is true, so the call reposts itself to the UI thread
        /// and does the work there. The display read is the one at the selected tab's index, so the
        /// tabs must line up with `_ledDisplayInfo`.
        /// </summary>
        private void ReadScanBoardData()
        {
            if (this.InvokeRequired == false)
            {
                ScanBoardProperty scanBoardPro = _cmdOpera.ReadOneScanBoardData(_ledDisplayInfo[tabControl_LEDDisplay.SelectedIndex]);
                if (null != scanBoardPro)
                {
                    // Stores a clone rather than the returned object. A failed read keeps the
                    // previous value.
                    _scanboardPro = (ScanBoardProperty)scanBoardPro.Clone();
                }
                else
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomTransform.GetLanguageStringDefault("ReadFailed", _hsLangTable, "回读失败。") ?? "", "",
                                                           MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

                // Runs on success and on failure alike, so the progress dialog opened by the tab
                // handler always closes.
                CloseProcessForm();
                return;
            }

            this.BeginInvoke(new MethodInvoker(delegate() { ReadScanBoardData();}));
        }

        private void SetModuleStatuLight(bool isOpen)
        {
            if (this.InvokeRequired == false)
            {
                List<Nova.Control.ScanBoardGridBindObj> selectedAreaInfoList;
                // Covers the case where no tabs were built, for example an empty port name or no
                // displays. Without this guard the list index would throw and the progress dialog
                // would stay open.
                if (tabControl_LEDDisplay.SelectedIndex < 0 || tabControl_LEDDisplay.SelectedIndex >= _ledScreenList.Count)
                {
                    CloseProcessForm();
                    return;
                }
                // Collects the modules the user selected in the current tab's grid.
                _ledScreenList[tabControl_LEDDisplay.SelectedIndex].GetAllSelectedAreaInfo(out selectedAreaInfoList);
                if (selectedAreaInfoList.Count == 0)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, CustomTransform.GetLanguageStringDefault("ChoseModule", _hsLangTable, "请先选择模组！") ?? "", "",
                                                           MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    UpdateDisplay(isOpen, selectedAreaInfoList);
                }

                CloseProcessForm();
                return;
            }

            this.BeginInvoke(new MethodInvoker(delegate() { SetModuleStatuLight(isOpen); }));
        }

        /// <summary>
        /// Each selected module is addressed by the sender, port and connect indexes of its scan
        /// board. The maintenance mode command for that board is sent first, then the light
        /// command. The grid cell is updated only when the light command reports success.
        /// </summary>
        private void UpdateDisplay(bool isOpen, List<Nova.Control.ScanBoardGridBindObj> selectedAreaInfoList)
        {
            int failedCount = 0;
            string showOpenString = CustomTransform.GetLanguageStringDefault("HasOpend", _hsLangTable, "已开启") ?? "";
            for (int index = 0; index < selectedAreaInfoList.Count; index++)
            {
                // Entries without scan board or module data are counted as failures and get no
                // command. For example, with 5 selected modules of which 1 lacks module data, the
                // message reads the failure label followed by 1.
                if (selectedAreaInfoList[index] != null 
                    && selectedAreaInfoList[index].ScanBoardAndModuleInfo != null
                    && selectedAreaInfoList[index].ScanBoardAndModuleInfo.ModuleData != null)
                {
                    byte senderIndex = selectedAreaInfoList[index].ScanBoardAndModuleInfo.ScanBordInfo.SenderIndex;
                    byte portIndex = selectedAreaInfoList[index].ScanBoardAndModuleInfo.ScanBordInfo.PortIndex;
                    ushort connectIndex = selectedAreaInfoList[index].ScanBoardAndModuleInfo.ScanBordInfo.ConnectIndex;
                    _cmdOpera.SendCMModeCommand(isOpen, _selectedPortName, senderIndex, portIndex, connectIndex);

                    if (_cmdOpera.SetModuleStatuLight(isOpen, selectedAreaInfoList[index]))
                    {
                        _ledScreenList[tabControl_LEDDisplay.SelectedIndex].UpdateDate(isOpen, selectedAreaInfoList[index], showOpenString);
                    }
                }
                else
                {
                    failedCount ++;
                }
            }

            // Refreshes the grid and its statistics once after the loop, not once per module.
            _ledScreenList[tabControl_LEDDisplay.SelectedIndex].RefreshDisplayAndStatisticsInfo();

            if (failedCount > 0)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, (CustomTransform.GetLanguageStringDefault("FailedNum", _hsLangTable, "失败数量：") ?? "") + failedCount.ToString(), "",
                                                       MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// With an empty port name no tabs are built, and the dialog is simply closed.
        /// </summary>
        private void ScreenInitial()
        {
            if (this.InvokeRequired == false)
            {
                if (!string.IsNullOrEmpty(_selectedPortName))
                {
                    this.InitiLEDDisplayInfo();
                    if (_ledDisplayInfo.Count == 0)
                    {
                        this.CloseProcessForm();
                        return;
                    }

                    // Reads one scan board after the tabs are rebuilt, from the selected tab,
                    // which InitiLEDDisplayInfo sets to 0. The result then serves as the scan
                    // board data for the entries of every display.
                    ScanBoardProperty scanBoardPro = _cmdOpera.ReadOneScanBoardData(_ledDisplayInfo[tabControl_LEDDisplay.SelectedIndex]);
                    if (null != scanBoardPro)
                    {
                        _scanboardPro = (ScanBoardProperty)scanBoardPro.Clone();
                    }
                    // The loop runs over the tab pages, which were created one for one with the
                    // `_ledScreenList` controls, so both indexes match. The shared buffer is
                    // rebuilt for each display before it is passed on.
                    for (int index = 0; index < tabControl_LEDDisplay.TabPages.Count; index++)
                    {
                        this.GetScanBdInfoListOfTheLed(index);
                        _ledScreenList[index].SetDisplayInfo(_scanBdInfoAndTopList);
                    }
                }

                this.CloseProcessForm();
                return;
            }

            this.BeginInvoke(new MethodInvoker(delegate() { ScreenInitial(); }));
        }

        /// <summary>
        /// Rebuilds all tabs from `_ledDisplayInfo`, which also removes the designer's initial
        /// page. The first null entry ends the loop, so later displays get no tab, and the final
        /// selection of tab 0 is skipped.
        /// </summary>
        private void InitiLEDDisplayInfo()
        {
            Color uiColor = Color.FromArgb(240, 248, 255);
            
            _ledScreenList.Clear();
            tabControl_LEDDisplay.TabPages.Clear();
            for (int ledIndex = 0; ledIndex < _ledDisplayInfo.Count; ledIndex++)
            {
                if (null == _ledDisplayInfo[ledIndex])
                {
                    return;
                }

                UC_FlashModuleInfoDisplay ledScreen = new UC_FlashModuleInfoDisplay(_ledDisplayInfo[ledIndex], _selectedPortName);
                ledScreen.Dock = DockStyle.Fill;
                ledScreen.Visible = true;
                ledScreen.BackColor = uiColor;
                // The number is taken before the page is added, so numbering starts at 1. For
                // example, with two pages already present the new page is titled with the label
                // plus 3.
                this.tabControl_LEDDisplay.TabPages.Add(CustomTransform.GetLanguageStringDefault("Screen", _hsLangTable, "屏") + (tabControl_LEDDisplay.TabCount + 1).ToString());
                tabControl_LEDDisplay.TabPages[ledIndex].UseVisualStyleBackColor = true;
                tabControl_LEDDisplay.TabPages[ledIndex].BackColor = uiColor;
                tabControl_LEDDisplay.TabPages[ledIndex].Controls.Clear();
                tabControl_LEDDisplay.TabPages[ledIndex].Controls.Add(ledScreen);

                _ledScreenList.Add(ledScreen);
            }

            this.tabControl_LEDDisplay.SelectedIndex = 0;
        }
        /// <summary>
        /// Flattens every non-null scanner region of every sender area of one display into entries.
        /// All of them share `_scanboardPro` and the selected port name.
        /// </summary>
        private void GetScanBdInfoListOfTheLed(int ledIndex)
        {
            _scanBdInfoAndTopList.ScanBdInfoAndTopDic.Clear();

            List<SenderAreaInformation> senderAreaInformationList;
            _ledDisplayInfo[ledIndex].GetSenderAreaInfo(out senderAreaInformationList);
            foreach (SenderAreaInformation senderAreaInfo in senderAreaInformationList)
            {
                if (null == senderAreaInfo)
                {
                    continue;
                }

                for (int i = 0; i < senderAreaInfo.ScannerRegionList.Count; i++)
                {
                    if (null != senderAreaInfo.ScannerRegionList[i])
                    {
                        _scanBdInfoAndTopList.ScanBdInfoAndTopDic.Add(new ScanBdInfoAndTop
                        {
                            scanBdPro = this._scanboardPro,
                            scanBdRegionInfo = senderAreaInfo.ScannerRegionList[i],
                            CommPort = _selectedPortName,
                            IsViaid = true
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Called from the UI thread, this blocks in ShowDialog until CloseProcessForm closes the
        /// dialog. Called from another thread, it blocks through Invoke. Nothing is shown while
        /// this form is not visible.
        /// </summary>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (this.InvokeRequired == false)
            {
                if (true == this.Visible)
                {
                    if (null == _processForm || _processForm.IsDisposed)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        // Any earlier dialog is disposed so that each call shows a fresh dialog
                        // with the new text and cancel-button setting.
                        _processForm.Dispose();
                    }
                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;

                    _processForm.ProcessText = msg;

                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                ShowProcessFormDele showProcessForm = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(showProcessForm, new object[] { msg, isShowCancelButton});
            }
        }
        /// <summary>
        /// Can be called more than once: once the dialog is disposed, later calls do nothing.
        /// Invoke makes a worker thread wait until the dialog is closed.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (this.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
                return;
            }
            else
            {
                CloseProcessFormDele closePeocessForm = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(closePeocessForm);
                return;
            }
        }
        /// <summary>
        /// Changes the text of the open dialog on the UI thread. It does nothing when no dialog is
        /// open.
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (this.InvokeRequired == false)
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.ProcessText = msg;
                }
                return;
            }
            else
            {
                ResetProcessFormTextDele resetText = new ResetProcessFormTextDele(ResetProcessFormText);
                this.Invoke(resetText, new object[] { msg });
                return;
            }
        }

        private void crystalButton_SaveFront_Click(object sender, EventArgs e)
        {
            if (_serverProxy == null)
            {
                ShowMessageInfo("ServerEixt", "服务不存在或者应经退出！");
                return;
            }
        }

 
        /// <summary>
        /// Sends the request stored in `_isMappingOpen` and disables the button. The button is
        /// enabled again only when MappingRequestResult receives an answer.
        /// `_screenMappingAccessor` is created in Load by InitMapping, so this needs Load to have
        /// run.
        /// </summary>
        private void crystalButton_Mapping_Click(object sender, EventArgs e)
        {
            if (_serverProxy == null)
            {
                ShowMessageInfo("ServerEixt", "服务不存在或者应经退出！");
                return;
            }
            _screenMappingAccessor.SetMapping(_selectedPortName, _isMappingOpen);
            
            this.crystalButton_Mapping.Enabled = false;
        }

        /// <summary>
        /// The result event is marshalled onto the UI thread before any control is touched. Result
        /// values other than these four show nothing and leave the button disabled.
        /// </summary>
        private void MappingRequestResult(object sender, MappingResultEventArgs args)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    MappingRequestResult(sender, args);
                }));
                return;
            }
            switch(args.MapResultType)
            {
                case MapResultType.OpenMapFailed:
                    ShowOpenMappingResultInfo("MappingOpenTimeOut", "Mapping开启失败！", args.MapResultType);
                    break;
                case MapResultType.OpenMapOk:
                    ShowOpenMappingResultInfo("MappingOpenSuccess", "Mapping开启成功！", args.MapResultType);
                    break;
                case MapResultType.CloseMapFailed:
                    ShowOpenMappingResultInfo("MappingCloseTimeOut", "Mapping关闭失败！", args.MapResultType);
                    break;
                case MapResultType.CloseMapOk:
                    ShowOpenMappingResultInfo("MappingCloseSuccess", "Mapping关闭成功！", args.MapResultType);
                    break;
            }
        }

        /// <summary>
        /// Shows the result, then sets the button's text and `_isMappingOpen` to the next action.
        /// After an open failure or a successful close, the next click opens. After a successful
        /// open or a close failure, the next click closes.
        /// </summary>
        private void ShowOpenMappingResultInfo(String transformTag, String content, MapResultType resultType)
        {
            string infoContent = string.Empty;
            string buttonText = string.Empty;
            if (false == CustomTransform.GetLanguageString(transformTag, _hsLangTable, out infoContent))
            {
                infoContent = content;
            }

            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoContent, "", 
                                                       MessageBoxButtons.OK, MessageBoxIconType.Information);

            if (resultType == MapResultType.OpenMapFailed ||
                resultType == MapResultType.CloseMapOk)
            {
                if (false == CustomTransform.GetLanguageString("OpenMapping", _hsLangTable, out buttonText))
                {
                    buttonText = "开启Mapping";
                }
                _isMappingOpen = true;
            }
            else if (resultType == MapResultType.CloseMapFailed ||
                     resultType == MapResultType.OpenMapOk)
            {
                if (false == CustomTransform.GetLanguageString("CloseMapping", _hsLangTable, out buttonText))
                {
                    buttonText = "关闭Mapping";
                }
                _isMappingOpen = false;
            }

            crystalButton_Mapping.Text = buttonText;
            crystalButton_Mapping.Enabled = true;
            SystemLogCtrl.Info("更新按钮文字和状态完成");
        }


        /// <summary>
        /// Subscribes to mapping results before any mapping request can be sent.
        /// </summary>
        private void InitMapping()
        {
            _screenMappingAccessor = new ScreenMappingAccessor(_serverProxy);
            _screenMappingAccessor.MappingRequestResultEvent += new SendMappingRequestResultEventHandler(MappingRequestResult);
        }
        /// <summary>
        /// Shows the localized text for the tag, falling back to the given text when the table
        /// lacks it.
        /// </summary>
        private void ShowMessageInfo(string infoTag, string info)
        {
            string infoContent = string.Empty;
            if (false == CustomTransform.GetLanguageString(infoTag, _hsLangTable, out infoContent))
            {
                infoContent = info;
            }

            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, infoContent, "", 
                                                      MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed controls and wires their events. tabPage1 is removed when
        /// InitiLEDDisplayInfo clears the tab pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_LEDDisplay = new TabControl();
            this.tabPage1 = new TabPage();
            this.crystalButton_OpenModuleLight = new CrystalButton();
            this.crystalButton_CloseModuleLight = new CrystalButton();
            this.checkBox_OpenCM = new CheckBox();
            this.crystalButton_Mapping = new CrystalButton();
            this.tabControl_LEDDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_LEDDisplay
            // 
            this.tabControl_LEDDisplay.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
            this.tabControl_LEDDisplay.Controls.Add(this.tabPage1);
            this.tabControl_LEDDisplay.Location = new Point(12, 12);
            this.tabControl_LEDDisplay.Name = "tabControl_LEDDisplay";
            this.tabControl_LEDDisplay.SelectedIndex = 0;
            this.tabControl_LEDDisplay.Size = new Size(1122, 592);
            this.tabControl_LEDDisplay.TabIndex = 20;
            this.tabControl_LEDDisplay.SelectedIndexChanged += new EventHandler(this.tabControl_LEDDisplay_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1114, 566);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "屏1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // crystalButton_OpenModuleLight
            // 
            this.crystalButton_OpenModuleLight.AutoEllipsis = true;
            this.crystalButton_OpenModuleLight.BackColor = Color.DodgerBlue;
            this.crystalButton_OpenModuleLight.BottonActivatedColor = Color.DeepSkyBlue;
            this.crystalButton_OpenModuleLight.ButtonBusyBorderColor = Color.LightSlateGray;
            this.crystalButton_OpenModuleLight.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.crystalButton_OpenModuleLight.ButtonCornorRadius = 3;
            this.crystalButton_OpenModuleLight.ButtonFreeBorderColor = Color.LightSlateGray;
            this.crystalButton_OpenModuleLight.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.crystalButton_OpenModuleLight.ForeColor = Color.Black;
            this.crystalButton_OpenModuleLight.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_OpenModuleLight.IsButtonFoucs = false;
            this.crystalButton_OpenModuleLight.Location = new Point(905, 619);
            this.crystalButton_OpenModuleLight.Name = "crystalButton_OpenModuleLight";
            this.crystalButton_OpenModuleLight.Size = new Size(100, 30);
            this.crystalButton_OpenModuleLight.TabIndex = 32;
            this.crystalButton_OpenModuleLight.Text = "开启状态灯";
            this.crystalButton_OpenModuleLight.Transparency = 50;
            this.crystalButton_OpenModuleLight.UseVisualStyleBackColor = false;
            this.crystalButton_OpenModuleLight.Click += new EventHandler(this.crystalButton_OpenModuleLight_Click);
            // 
            // crystalButton_CloseModuleLight
            // 
            this.crystalButton_CloseModuleLight.AutoEllipsis = true;
            this.crystalButton_CloseModuleLight.BackColor = Color.DodgerBlue;
            this.crystalButton_CloseModuleLight.BottonActivatedColor = Color.DeepSkyBlue;
            this.crystalButton_CloseModuleLight.ButtonBusyBorderColor = Color.LightSlateGray;
            this.crystalButton_CloseModuleLight.ButtonClickColor = Color.FromArgb(0, 192, 192);
            this.crystalButton_CloseModuleLight.ButtonCornorRadius = 3;
            this.crystalButton_CloseModuleLight.ButtonFreeBorderColor = Color.LightSlateGray;
            this.crystalButton_CloseModuleLight.ButtonSelectedColor = Color.FromArgb(0, 192, 0);
            this.crystalButton_CloseModuleLight.ForeColor = Color.Black;
            this.crystalButton_CloseModuleLight.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_CloseModuleLight.IsButtonFoucs = false;
            this.crystalButton_CloseModuleLight.Location = new Point(1034, 619);
            this.crystalButton_CloseModuleLight.Name = "crystalButton_CloseModuleLight";
            this.crystalButton_CloseModuleLight.Size = new Size(100, 30);
            this.crystalButton_CloseModuleLight.TabIndex = 33;
            this.crystalButton_CloseModuleLight.Text = "关闭状态灯";
            this.crystalButton_CloseModuleLight.Transparency = 50;
            this.crystalButton_CloseModuleLight.UseVisualStyleBackColor = false;
            this.crystalButton_CloseModuleLight.Click += new EventHandler(this.crystalButton_CloseModuleLight_Click);
            // 
            // checkBox_OpenCM
            // 
            this.checkBox_OpenCM.Anchor = AnchorStyles.None;
            this.checkBox_OpenCM.AutoEllipsis = true;
            this.checkBox_OpenCM.Location = new Point(16, 625);
            this.checkBox_OpenCM.Name = "checkBox_OpenCM";
            this.checkBox_OpenCM.Size = new Size(293, 21);
            this.checkBox_OpenCM.TabIndex = 37;
            this.checkBox_OpenCM.Text = "开启箱体维护模式";
            this.checkBox_OpenCM.UseVisualStyleBackColor = true;
            this.checkBox_OpenCM.Click += new EventHandler(this.checkBox_OpenCM_Click);
            // 
            // crystalButton_Mapping
            // 
            this.crystalButton_Mapping.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.crystalButton_Mapping.AutoEllipsis = true;
            this.crystalButton_Mapping.BackColor = Color.DodgerBlue;
            this.crystalButton_Mapping.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Mapping.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Mapping.ButtonClickColor = Color.Green;
            this.crystalButton_Mapping.ButtonCornorRadius = 5;
            this.crystalButton_Mapping.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Mapping.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Mapping.ForeColor = Color.Black;
            this.crystalButton_Mapping.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Mapping.IsButtonFoucs = false;
            this.crystalButton_Mapping.Location = new Point(775, 620);
            this.crystalButton_Mapping.Name = "crystalButton_Mapping";
            this.crystalButton_Mapping.Size = new Size(104, 29);
            this.crystalButton_Mapping.TabIndex = 38;
            this.crystalButton_Mapping.Text = "Mapping开";
            this.crystalButton_Mapping.Transparency = 50;
            this.crystalButton_Mapping.UseVisualStyleBackColor = false;
            this.crystalButton_Mapping.Click += new EventHandler(this.crystalButton_Mapping_Click);
            // 
            // Frm_CabinetsMaintenance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(1146, 661);
            this.Controls.Add(this.crystalButton_Mapping);
            this.Controls.Add(this.checkBox_OpenCM);
            this.Controls.Add(this.crystalButton_CloseModuleLight);
            this.Controls.Add(this.crystalButton_OpenModuleLight);
            this.Controls.Add(this.tabControl_LEDDisplay);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_CabinetsMaintenance";
            this.Text = "箱体维护";
            this.FormClosing += new FormClosingEventHandler(this.Frm_CabinetsMaintenance_FormClosing);
            this.Load += new EventHandler(this.Frm_CabinetsMaintenance_Load);
            this.tabControl_LEDDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
