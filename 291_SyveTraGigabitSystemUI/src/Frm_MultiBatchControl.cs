/*
 * Runs a step-by-step wizard for multi-batch adjustment of LED displays, with six step user
 * controls stacked in one panel and one shown after each move. _currentViewType records the
 * current step, and the Next and Back handlers choose the following step from it, from the
 * operation type and from flags in the static CommonData. On load the form reads scanner settings
 * and enters correction preprocessing behind a processing dialog that a timer closes; on dispose
 * it exits preprocessing. The top bar's brightness bar and multi-batch checkbox write their values
 * to every port. The property setters copy the proxy, port and display data into CommonData for
 * the step controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;
using HardwareFunctionManager;
using HardwareFunctionManager.Mode;
using LCT.Utils.Models;
using static LCT.DataManager.CommonDataManager;
using LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MultiBatchControl : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Steps of the wizard. _currentViewType holds one of these values, and the Next and Back
        /// handlers switch on it to decide which step control to show next.
        /// </summary>
        public enum CurrentViewType
        {
            OperColorMiter,
            ColorGunAdjustResultView,
            BatchSetting,
            BatchViewInitResult,
            BatchNormalAdjust,
            ColorTemperature,
            UsingAdjustResult,
        }

        /// <summary>
        /// 通讯服务器代理（设备通讯端口和driver的通讯端口不一样）
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// Setting the proxy also copies it into the shared static CommonData when that exists, so
        /// step controls that read CommonData reach the same server. The value is kept locally too
        /// for this form's own calls.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return this._proxy; }
            set
            {
                if (CommonData != null)
                {
                    CommonData.ServerProxy = value;
                }
                this._proxy = value;
            }
        }

        /// <summary>
        /// 当前选定端口的名字
        /// </summary>
        private string _portName;

        /// <summary>
        /// Static, so one instance is shared by every Frm_MultiBatchControl and by the step
        /// controls that read it. Load disposes it before the wizard starts, FormClosed disposes it
        /// again, and the property setters here copy values into it.
        /// </summary>
        public static CommonDataEx CommonData { get; set; } = new CommonDataEx();

        /// <summary>
        /// 当前选定端口的名字
        /// </summary>
        public string SelectedPortName
        {
            get { return this._portName; }
            // Copied into CommonData like ServerProxy. GetScannInfo checks the backing field for
            // empty before it talks to the scanner, so the name must be set before Load for
            // hardware settings to be read.
            set
            {
                if (CommonData != null)
                {
                    CommonData.SelectedPortName = value;
                }
                this._portName = value;
            }
        }

        /// <summary>
        /// 端口与LED屏幕信息Dictionary列表
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        /// <summary>
        /// Load closes the form at once when this is null or empty. The brightness and multi-batch
        /// handlers loop over the keys of the CommonData copy and send one write per port.
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return this._allCommPortLedDisplayDic; }
            set
            {
                if (CommonData != null)
                {
                    CommonData.AllCommPortLedDisplayDic = value;
                }
                this._allCommPortLedDisplayDic = value;
            }
        }

        /// <summary>
        /// FormClosing sets this true once a close goes ahead, and false when the user cancels the
        /// confirmation. Load also resets it to false.
        /// </summary>
        public bool IsMainFormOkClose { get; set; }

        public static string CurrentReferenceBatchName { get; set; } = "";

        private CurrentViewType _currentViewType;

        /// <summary>
        /// Reset to 1 on each Load.
        /// </summary>
        public static int CurrentCount { get; set; } = 1;

        /// <summary>
        /// Counts timer ticks since Load. The processing dialog is closed on the second tick, about
        /// two seconds in at the 1000 ms interval.
        /// </summary>
        private int _count = 0;

        private Form_Processing _frmProcessing = new Form_Processing();

        private System.Timers.Timer _timer = new System.Timers.Timer();

        private SyveTra.GigabitSystem.HWConfigAccessor.CorrectionPreprocessingAccessor correctionAccessor;
        /// <summary>
        /// CompletedExitCorrection signals this event. Dispose waits on it for up to 5000 ms so the
        /// exit-preprocessing request can finish before the form is torn down.
        /// </summary>
        private AutoResetEvent _exitMetux = new AutoResetEvent(false);


        /// <summary>
        /// True when the wizard's own code starts the close (finish confirmed, or no screen info at
        /// Load), so FormClosing skips its confirmation prompt.
        /// </summary>
        private bool _isCloseClickButton = false;

        /// <summary>
        /// 静默事件开关，在加载配置时开启，防止触发事件回调，用完关闭
        /// </summary>
        bool _suspendEvent = false;

        /// <summary>
        /// 是否是显示屏的状态转换
        /// </summary>
        bool _isPassedColorTempToBatchNormal = false;

        /// <summary>
        /// Heights of the top bar, main panel and bottom bar for every step except initialization:
        /// 40 + 502 + 50 = 592, which fills the designer client height. When the operation control
        /// is not docked it is placed at (3,3) with size 710x466.
        /// </summary>
        private const int StepTopBarH = 40;
        private const int StepMainH = 502;
        private const int StepBottomH = 50;
        private const int OpertionUcW = 710;
        private const int OpertionUcH = 466;
        private const int OpertionUcX = 3;
        private const int OpertionUcY = 3;

        public static string CurrentChmPath { get; set; } = "";

        #region frmString
        private string str_Back = "上一步";
        private string str_Next = "下一步";
        private string str_Over = "完成";
        private string strConfirmCloseMultiBatch = "确认要关闭多批次调节吗？";
        private string strConfirmFinishMultiBatch = "确认多批次调节已经完成吗？";
        private string strMultiBatch = "多批次调节";
        private string strMultiBatchOper = "初始化";
        private string strMultiBatchAddBatch = "添加样本批次";
        private string strMultiBatchViewInitResult = "观看初调效果";
        private string strMultiBatchAdjustCoef = "样本批次调节";
        private string strMultiBatchColorTemp = "色温调节";
        private string strMultiBatchUsingResult = "调节结果应用";
        private string strSettingGamma = "正在设置显示屏gamma=1";
        private string strNoScreenInfo = "显示屏信息没有获取到，请稍后重新尝试！";
        #endregion

        /// <summary>
        /// 窗体默认构造方法
        /// </summary>
        public Frm_MultiBatchControl()
        {
            this.InitializeComponent();
            CommonData.IsExtend = false;
            // KeyPreview lets the form's KeyPress handler see keystrokes before focused child
            // controls do. Frm_MultiBatchControl_KeyPress needs this to forward characters to the
            // batch adjust step.
            KeyPreview = true;
        }

        private delegate void CloseProcessDel();

        /// <summary>
        /// Callback passed to ExitCorrectionProcessing in Dispose. Setting _exitMetux ends
        /// Dispose's wait early.
        /// </summary>
        private void CompletedExitCorrection(CorrectionPreprocCallbackParams param, object userToken)
        {
            _exitMetux.Set();
        }

        /// <summary>
        /// Runs on a System.Timers.Timer worker thread, so closing the dialog goes through
        /// CloseProcess and its Invoke. Only the tick on which _count reaches exactly 2 acts; later
        /// ticks keep counting until FormClosed stops the timer.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _count++;
            if (_count == 2)
            {
                CloseProcess();
            }
        }

        private void CloseProcess()
        {
            // When called from the timer thread, the method re-invokes itself on the UI thread,
            // because WinForms windows must be closed on the thread that owns them.
            if (this.InvokeRequired)
            {
                Invoke(new CloseProcessDel(CloseProcess));
                return;
            }
            if (_frmProcessing != null)
            {
                _frmProcessing.Close();
            }
        }

        /// <summary>
        /// Builds the title from the base name plus " - step" for each visible step control. With
        /// batch setting shown, the title reads as the multi-batch name followed by the add-batch
        /// step name in the current language. It then lays out the panels again, because the
        /// visible step decides the layout.
        /// </summary>
        private void RefreshCurrentFrmText()
        {
            string currentFrm = strMultiBatch;
            if (uC_OpertionColorimiter.Visible)
            {
                currentFrm += " - " + strMultiBatchOper;
            }
            if (uC_BatchSetting.Visible)
            {
                currentFrm += " - " + strMultiBatchAddBatch;
            }
            if (uC_ColorTemperatureAdjust.Visible)
            {
                currentFrm += " - " + strMultiBatchColorTemp;
            }
            if (uC_UsingAjustResult.Visible)
            {
                currentFrm += " - " + strMultiBatchUsingResult;
            }
            if (uC_BatchNormalAdjust.Visible)
            {
                currentFrm += " - " + strMultiBatchAdjustCoef;
            }
            if (uC_ViewInitResult.Visible)
            {
                currentFrm += " - " + strMultiBatchViewInitResult;
            }
            this.Text = currentFrm;
            UpdateStepChromeLayout();
        }

        /// <summary>
        /// 根据当前步骤调整上、中、下面板的布局
        /// </summary>
        private void UpdateStepChromeLayout()
        {
            // Returns before the window handle exists, for example on resizes raised while the
            // designer code sets ClientSize. Load calls this method again once the handle is
            // there.
            if (!this.IsHandleCreated)
            {
                return;
            }

            // The initialization step hides the top bar and docks its control to fill a main panel
            // that covers everything except the bottom bar. With the 719x592 client size the main
            // panel is 719x542 and the bottom bar starts at y=542. A client height under 50 clamps
            // the main height to 0.
            if (uC_OpertionColorimiter.Visible)
            {
                panel_Top.Visible = false;
                int mainHeight = ClientSize.Height - StepBottomH;
                if (mainHeight < 0)
                {
                    mainHeight = 0;
                }
                panel_Main.Location = new Point(0, 0);
                panel_Main.Size = new Size(ClientSize.Width, mainHeight);
                panel_Bottom.Location = new Point(0, mainHeight);
                panel_Bottom.Size = new Size(ClientSize.Width, StepBottomH);
                uC_OpertionColorimiter.Dock = DockStyle.Fill;
                return;
            }

            // Other steps restore the fixed three-band layout and undock the operation control. It
            // gets back its fixed position and size, so a later return to initialization can dock
            // it again.
            panel_Top.Visible = true;
            uC_OpertionColorimiter.Dock = DockStyle.None;
            uC_OpertionColorimiter.Location = new Point(OpertionUcX, OpertionUcY);
            uC_OpertionColorimiter.Size = new Size(OpertionUcW, OpertionUcH);
            panel_Main.Location = new Point(0, StepTopBarH);
            panel_Main.Size = new Size(ClientSize.Width, StepMainH);
            panel_Bottom.Location = new Point(0, StepTopBarH + StepMainH);
            panel_Bottom.Size = new Size(ClientSize.Width, StepBottomH);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateStepChromeLayout();
        }

        /// <summary>
        /// 下一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            // First phase: the visible step's NextStep checks or commits its work, and a false
            // return keeps the wizard on the same step. These checks run before any control is
            // hidden, because each one tests Visible.
            if (uC_OpertionColorimiter.Visible)
            {
                if (!uC_OpertionColorimiter.NextStep())
                {
                    return;
                }
            }

            if (uC_BatchSetting.Visible)
            {
                // Reset before NextStep, so the flag set for file operations on an earlier pass
                // does not carry into a normal batch-setting step.
                uC_BatchSetting.IsOperSetting = false;
                if (!uC_BatchSetting.NextStep())
                {
                    return;
                }
            }

            // Marks the batch page for file operation before the File branch below calls
            // RecomputeSSAinfo on it.
            if (uC_OpertionColorimiter.Visible && CommonData.OpreType == OpreType.File)
            {
                uC_BatchSetting.IsOperSetting = true;
            }

            if (uC_ViewInitResult.Visible)
            {
                if (!uC_ViewInitResult.NextStep())
                {
                    return;
                }
            }

            if (uC_BatchNormalAdjust.Visible)
            {
                if (!uC_BatchNormalAdjust.NextStep())
                {
                    return;
                }
            }

            // On the final step Next acts as Finish and asks for confirmation. On OK it sets
            // _isCloseClickButton so FormClosing does not ask again, then closes the form. Cancel
            // leaves the step as it is.
            if (uC_UsingAjustResult.Visible)
            {
                this.crystalButton_Next.Text = this.str_Over;
                this.uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrentViewType.UsingAdjustResult;

                if (CustomMessageBox.ShowCustomMessageBox(this, this.strConfirmFinishMultiBatch, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                {
                    return;
                }
                _isCloseClickButton = true;
                this.Close();
                return;
            }

            if (uC_ColorTemperatureAdjust.Visible)
            {
                if (!uC_ColorTemperatureAdjust.NextStep())
                {
                    return;
                }
            }

            #region 正常顺序操作 false
            // Second phase: every step control is hidden and both button captions are reset. The
            // branch matching _currentViewType then shows the next step and records it.
            uC_OpertionColorimiter.Visible = false;
            uC_BatchSetting.Visible = false;
            uC_ColorTemperatureAdjust.Visible = false;
            uC_UsingAjustResult.Visible = false;
            uC_BatchNormalAdjust.Visible = false;
            uC_ViewInitResult.Visible = false;


            this.crystalButton_Back.Text = this.str_Back;
            this.crystalButton_Next.Text = this.str_Next;

            #region 状态切换
            if (_currentViewType == CurrentViewType.OperColorMiter)
            {
                // 操作到批次新建
                switch (CommonData.OpreType)
                {
                    // File mode skips batch setting and adjustment. The areas for each batch key
                    // in BatchSData are recomputed, then the wizard jumps straight to applying
                    // results with Back shown.
                    case OpreType.File:
                        {
                            // 拿文件的结果继续操作
                            // The file's areas on the screen, as the batch page works them out.
                            foreach (string batchName in CommonData.BatchSData.Keys)
                            {
                                uC_BatchSetting.RecomputeSSAinfo(new UC_PixelSelect(), batchName);
                            }
                            this.uC_UsingAjustResult.Visible = true;
                            _currentViewType = CurrentViewType.UsingAdjustResult;
                            this.crystalButton_Back.Visible = true;
                        }
                        break;

                    default:
                        {
                            this.uC_BatchSetting.Visible = true;
                            _currentViewType = CurrentViewType.BatchSetting;
                            this.crystalButton_Back.Visible = true;
                        }
                        break;
                }
            }
            else if (_currentViewType == CurrentViewType.BatchSetting)
            {
                // Colorimeter workflows (any operation type except File or Auto) go on to viewing
                // the initial result. Other types go straight to batch adjustment, and Back keeps
                // its current visibility.
                if (IsColormeterWorkflow()) // 色温工作流
                {
                    this.uC_ViewInitResult.Visible = true;
                    _currentViewType = CurrentViewType.BatchViewInitResult;
                    this.crystalButton_Back.Visible = true;
                }
                else
                {
                    this.uC_BatchNormalAdjust.Visible = true;
                    _currentViewType = CurrentViewType.BatchNormalAdjust;
                }
            }
            else if (_currentViewType == CurrentViewType.BatchViewInitResult) // 初调结果查看
            {
                if (IsColormeterWorkflow()) // 色温工作流
                {
                    // If the initial result is accepted, a set target skips ahead to applying
                    // results, and no target leads to color temperature. If it is not accepted,
                    // the batch must be adjusted first.
                    if (uC_ViewInitResult.IsResultAgreen)
                    {
                        if (CommonData.IsHasTarget)
                        {
                            this.crystalButton_Next.Text = this.str_Over;
                            this.uC_UsingAjustResult.Visible = true;
                            _currentViewType = CurrentViewType.UsingAdjustResult;
                        }
                        else
                        {
                            this.uC_ColorTemperatureAdjust.Visible = true;
                            _currentViewType = CurrentViewType.ColorTemperature;
                        }
                    }
                    else
                    {
                        this.uC_BatchNormalAdjust.Visible = true;
                        _currentViewType = CurrentViewType.BatchNormalAdjust;
                    }
                }
            }
            else if (_currentViewType == CurrentViewType.BatchNormalAdjust)
            {
                // _isPassedColorTempToBatchNormal records whether color temperature was skipped,
                // so Back from the result step knows whether to return here or to color
                // temperature. With a target, or when the adjust page reports that the color
                // temperature step is not needed, the wizard goes to results; otherwise it goes to
                // color temperature.
                if (CommonData.IsHasTarget)
                {
                    _isPassedColorTempToBatchNormal = false;
                    this.crystalButton_Next.Text = this.str_Over;
                    this.uC_UsingAjustResult.Visible = true;
                    _currentViewType = CurrentViewType.UsingAdjustResult;
                }
                else if (!uC_BatchNormalAdjust.ShouldKeepColorTemperatureStepAfterBatchNormal)
                {
                    _isPassedColorTempToBatchNormal = true;
                    this.crystalButton_Next.Text = this.str_Over;
                    this.uC_UsingAjustResult.Visible = true;
                    _currentViewType = CurrentViewType.UsingAdjustResult;
                }
                else
                {
                    _isPassedColorTempToBatchNormal = false;
                    // 显示色温调节
                    this.uC_ColorTemperatureAdjust.Visible = true;
                    _currentViewType = CurrentViewType.ColorTemperature;
                }
            }
            else if (_currentViewType == CurrentViewType.ColorTemperature)
            {
                _isPassedColorTempToBatchNormal = false;
                this.crystalButton_Next.Text = this.str_Over;
                this.uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrentViewType.UsingAdjustResult;
            }
            else if (_currentViewType == CurrentViewType.UsingAdjustResult)
            {
                this.crystalButton_Next.Text = this.str_Over;
                this.uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrentViewType.UsingAdjustResult;

                if (CustomMessageBox.ShowCustomMessageBox(this, this.strConfirmFinishMultiBatch, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                {
                    return;
                }
                _isCloseClickButton = true;
                this.Close();
                return;
            }
            #endregion
            #endregion
            // Any path that lands on the result step puts the Finish caption on Next.
            if (uC_UsingAjustResult.Visible)
            {
                this.crystalButton_Next.Text = this.str_Over;
            }

            RefreshCurrentFrmText();
        }

        /// <summary>
        /// Returning true means Show displays this window without taking focus from the active
        /// window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 窗体加载处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_MultiBatchControlEx_Load(object sender, EventArgs e)
        {
            // Without display information there is nothing to adjust. The user is told, and the
            // form closes without the confirmation prompt because _isCloseClickButton is set
            // first.
            if (AllCommPortLedDisplayDic == null || AllCommPortLedDisplayDic.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(this, strNoScreenInfo, "");
                CloseProcess();
                _isCloseClickButton = true;
                this.Close();
                return;
            }
            // Defaults used when the scanner cannot be read: no 18-bit gamma V2 support and a low
            // gray of 2.
            bool is18v = false;
            byte lowGray = 2;
            GetScannInfo(out is18v, out lowGray);
            // Shared data is reset before this run, and CurrentCount restarts at 1.
            CommonData.Dispose();
            CurrentCount = 1;
            // The timer must be set up before ShowDialog below. The dialog blocks this method, and
            // the second tick (around 2 s) closes it through CloseProcess so Load can continue.
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            _timer.Interval = 1000;
            _count = 0;
            _timer.Enabled = true;
            _frmProcessing.StartPosition = FormStartPosition.CenterParent;
            _frmProcessing.IsShowCancelButton = false;
            _frmProcessing.ProcessText = strSettingGamma;
            // V2设置工程模式
            this.correctionAccessor = new CorrectionPreprocessingAccessor(this.ServerProxy, this.AllCommPortLedDisplayDic);
            // The scanner capabilities read by GetScannInfo configure the accessor, and
            // SkipGlobalBrightnessWrite is set before preprocessing is entered.
            this.correctionAccessor.IsSupport18BitGammaV2 = is18v;
            this.correctionAccessor.LowGray = lowGray;
            this.correctionAccessor.SkipGlobalBrightnessWrite = true;
            this.correctionAccessor.EnterCorrectionPreprocessing(null, null);
            // Blocks until the timer closes the dialog; the gamma progress text set above shows in
            // the meantime.
            _frmProcessing.ShowDialog(this.ParentForm);

            this.Text = strMultiBatch + " - " + strMultiBatchOper;
            this.IsMainFormOkClose = false;
            CommonData.IsHasTarget = false;
            CommonData.StrTargetBatchName = "";
            // Step wiring happens after the dialog closes. The batch page gets the proxy directly
            // and reports device choices, and the adjust page reports multi-batch switch changes
            // back to the checkbox.
            this.uC_BatchSetting.ServerProxy = this.ServerProxy;
            this.uC_BatchSetting.DeviceSelectEvent += BatchSettingDeviceSelectEvent;
            uC_BatchNormalAdjust.UpdateSwitchStatusEvent += UpdateSwitchStatusEvent;
            // 清除批次值索引
            CommonData.CurrentBatchNum?.Clear();
            // Lays out the panels now that the handle exists; earlier calls may have returned
            // early.
            UpdateStepChromeLayout();
        }

        /// <summary>
        /// 获取扫描板信息（18bit gamma支持、多批次开关、亮度、低灰）
        /// </summary>
        /// <returns></returns>
        private void GetScannInfo(out bool isSupport18BitGammaV2, out byte lowGray)
        {
            // Outputs get their defaults first, so every early return still gives Load usable
            // values.
            isSupport18BitGammaV2 = false;
            lowGray = 2;
            // A port name is required. Without one, or without a linked scanner position, the
            // method logs and returns with the defaults and leaves the top bar controls unchanged.
            if (string.IsNullOrEmpty(this._portName))
            {
                SystemLogCtrl.Error("Frm_MultiBatchControl >> GetScannInfo >> 获取功能列表失败，通讯口为空！");
                return;
            }

            HardWareFirstLink hard = new HardWareFirstLink();
            ScanBoardPositionNew scanBoardPositionNew;
            if (!hard.GetFirstLinkScanBdPos(ServerProxy, SelectedPortName, out scanBoardPositionNew))
            {
                SystemLogCtrl.Error("Frm_MultiBatchControl >> GetScannInfo >> 获取功能列表失败，未获取到有效link状态！" + SelectedPortName);
                return;
            }
            // 获取功能列表
            var rVCardFunctions = new HardwareFunctionManager.Scanborad.ScanFunctionList();
            // The function list of the first linked scanner decides whether 18-bit gamma V2 is
            // supported.
            var scanBoardFuncs = rVCardFunctions.GetRvCardFunction(ServerProxy, scanBoardPositionNew);

            isSupport18BitGammaV2 = scanBoardFuncs[ScanFunction.Func_18BitGammaMsgCorrect];

            // Event suppression is on while the checkbox is set from hardware, so CheckedChanged
            // does not write the same value back to every port.
            _suspendEvent = true;
            byte[] mutiBatch = MarsDataSend.ReceiveCommandByScanner(ServerProxy, scanBoardPositionNew, 0x02000051u, "", 1);
            // The checkbox is ticked when the single returned byte is 1. A missing or wrong-length
            // reply leaves it unchanged.
            if (mutiBatch != null && mutiBatch.Length == 1)
            {
                checkBox_MultiBatch.Checked = mutiBatch[0] == 1;
            }

            // 扫描板亮度
            byte[] brightBytes = MarsDataSend.ReceiveCommandByScanner(ServerProxy, scanBoardPositionNew, AddressMappingScanner.Scanner_Brightness, "", AddressMappingScanner.Scanner_Brightness_length);
            if (brightBytes != null && brightBytes.Length == AddressMappingScanner.Scanner_Brightness_length)
            {
                // The scroll bar takes the raw 0–255 byte, and the label shows it as a percentage
                // rounded to one decimal: 128 gives 128 * 100 / 255 = 50.196, shown as 50.2.
                hScrollBar_Brightness.Value = brightBytes[0];
                label_BrightnessValue.Text = Math.Round((double)(brightBytes[0] * 100f / 255f), 1).ToString();
            }

            byte[] lowGrayBytes = MarsDataSend.ReceiveCommandByScanner(ServerProxy, scanBoardPositionNew, AddressMappingScanner.Scanner_LowGrayAddr, "", AddressMappingScanner.Scanner_LowGrayAddr_length);
            if (lowGrayBytes != null && lowGrayBytes.Length == AddressMappingScanner.Scanner_LowGrayAddr_length)
            {
                // Values above 6 fall back to 2: a read of 9 gives 2, and a read of 4 stays 4.
                lowGray = (byte)(lowGrayBytes[0] > 6 ? 2 : lowGrayBytes[0]);
            }
            _suspendEvent = false;
        }

        /// <summary>
        /// 获取多批次开关状态
        /// </summary>
        /// <returns></returns>
        private bool GetMultiBatchSwitch(ScanBoardPositionNew scanBoardPositionNew)
        {
            var result = false;
            byte[] statuBuff = MarsDataSend.ReceiveCommandByScanner(ServerProxy, scanBoardPositionNew, 0x020004F5u, "GetMultiBatchSwitch", 1);
            if (statuBuff != null && statuBuff.Length == 1)
            {
                result = statuBuff[0] == 0x55;
            }
            return result;
        }

        // 选择不同的设置 进行不同的设置
        private void BatchSettingDeviceSelectEvent(object sender, SystemType SystemType)
        {
            // The DynamicNew system type disables Next and Back; any other type enables them
            // again.
            if (SystemType == SystemType.DynamicNew)
            {
                EnabledStepButton(false);
            }
            else
            {
                EnabledStepButton(true);
            }
        }

        private void UpdateSwitchStatusEvent(bool statu)
        {
            // Setting Checked here raises CheckedChanged, which writes the switch to every port
            // unless _suspendEvent is set.
            this.checkBox_MultiBatch.Checked = statu;
        }

        private void EnabledStepButton(bool enabled)
        {
            crystalButton_Next.Enabled = enabled;
            crystalButton_Back.Enabled = enabled;
        }

        private void crystalButton_Back_Click(object sender, EventArgs e)
        {
            // Back hides every step and resets the captions, then shows the previous step chosen
            // from _currentViewType. From batch setting it returns to initialization and hides
            // Back, since initialization is the first step.
            uC_OpertionColorimiter.Visible = false;
            uC_BatchSetting.Visible = false;
            uC_ColorTemperatureAdjust.Visible = false;
            uC_UsingAjustResult.Visible = false;
            uC_BatchNormalAdjust.Visible = false;
            uC_ViewInitResult.Visible = false;
            this.crystalButton_Back.Text = this.str_Back;
            crystalButton_Next.Text = this.str_Next;

            if ((_currentViewType == CurrentViewType.ColorGunAdjustResultView) ||
                (_currentViewType == CurrentViewType.BatchSetting)) // 操作到批次
            {
                this.uC_OpertionColorimiter.Visible = true;
                _currentViewType = CurrentViewType.OperColorMiter;
                this.crystalButton_Back.Visible = false;
            }
            else if (_currentViewType == CurrentViewType.BatchNormalAdjust)
            {
                // Colorimeter workflows reached batch adjustment through the initial result view,
                // so Back returns there; other workflows return to batch setting.
                if (IsColormeterWorkflow()) // 色温工作流
                {
                    this.uC_ViewInitResult.Visible = true;
                    _currentViewType = CurrentViewType.BatchViewInitResult;
                }
                else
                {
                    this.uC_BatchSetting.Visible = true;
                    this._currentViewType = CurrentViewType.BatchSetting;
                }
            }
            else if (_currentViewType == CurrentViewType.ColorTemperature)
            {
                // From color temperature in file mode, Back goes to initialization. Otherwise it
                // returns to the view that led here, following the same tests Next uses after the
                // initial result.
                if (CommonData.OpreType == OpreType.File)
                {
                    this.uC_OpertionColorimiter.Visible = true;
                    _currentViewType = CurrentViewType.OperColorMiter;
                    this.crystalButton_Back.Visible = false;
                }
                else
                {
                    if (IsColormeterWorkflow()) // 色温工作流
                    {
                        if (uC_ViewInitResult.IsResultAgreen)
                        {
                            this.uC_ViewInitResult.Visible = true;
                            _currentViewType = CurrentViewType.BatchViewInitResult;
                        }
                        else
                        {
                            this.uC_BatchNormalAdjust.Visible = true;
                            _currentViewType = CurrentViewType.BatchNormalAdjust;
                        }
                    }
                    else
                    {
                        this.uC_BatchNormalAdjust.Visible = true;
                        _currentViewType = CurrentViewType.BatchNormalAdjust;
                    }
                }
            }
            else if (_currentViewType == CurrentViewType.UsingAdjustResult)
            {
                BackUpFromUsingAdjustResult();
            }
            else if (_currentViewType == CurrentViewType.BatchViewInitResult) // 初调结果查看
            {
                // The initial result view is reached only from batch setting, so Back returns
                // there.
                this.uC_BatchSetting.Visible = true;
                this._currentViewType = CurrentViewType.BatchSetting;
            }

            RefreshCurrentFrmText();
        }

        /// <summary>
        /// Reverses the routes Next takes into the result step. With a target, it returns to the
        /// initial result view when that result was accepted in a colorimeter workflow, and to
        /// batch adjustment otherwise. Without a target, file mode returns to initialization. Other
        /// modes go to batch adjustment when color temperature was skipped, clearing
        /// _isPassedColorTempToBatchNormal, or else to color temperature.
        /// </summary>
        private void BackUpFromUsingAdjustResult()
        {
            if (CommonData.IsHasTarget)
            {
                if (IsColormeterWorkflow()) // 色温工作流
                {
                    if (uC_ViewInitResult.IsResultAgreen)
                    {
                        this.uC_ViewInitResult.Visible = true;
                        _currentViewType = CurrentViewType.BatchViewInitResult;
                        return;
                    }
                }

                this.uC_BatchNormalAdjust.Visible = true;
                _currentViewType = CurrentViewType.BatchNormalAdjust;
            }
            else
            {
                if (CommonData.OpreType == OpreType.File)
                {
                    this.uC_OpertionColorimiter.Visible = true;
                    this.crystalButton_Back.Visible = false;
                    _currentViewType = CurrentViewType.OperColorMiter;
                }
                else
                {
                    if (_isPassedColorTempToBatchNormal)
                    {
                        _isPassedColorTempToBatchNormal = false;
                        this.uC_BatchNormalAdjust.Visible = true;
                        _currentViewType = CurrentViewType.BatchNormalAdjust;
                    }
                    else
                    {
                        this.uC_ColorTemperatureAdjust.Visible = true;
                        _currentViewType = CurrentViewType.ColorTemperature;
                    }
                }
            }
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 更新界面上显示的文字的字体
        /// </summary>
        /// <param name="windowFont">字体</param>
        /// <returns>true</returns>
        public bool UpdateFont(Font windowFont)
        {
            // Applies the font to the form's controls and stores it in CommonData for the step
            // controls that read it there.
            FontAdjuster.UpdateCtrlFont(this, windowFont);

            CommonData.CurrentFont = windowFont;
            return true;
        }

        /// <summary>
        /// 更新界面上显示的文字的语言
        /// </summary>
        /// <param name="langFileName">选中的语言类型</param>
        /// <param name="proxyLangName">选中的lang文件名</param>
        /// <returns>bool</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // The help file name comes from the last dot-separated part before the extension:
            // "UI.zh-CN.xml" becomes "UI.zh-CN", then "zh-CN", giving
            // Resource\chm\zh-CN-MultiBatch.chm under the startup path. langFileName must contain
            // a dot, otherwise Substring gets -1 and throws.
            string chinesePath = langFileName.Substring(0, langFileName.LastIndexOf('.'));
            chinesePath = chinesePath.Substring(chinesePath.LastIndexOf('.') + 1);
            CurrentChmPath = Application.StartupPath + @"\Resource\chm\" + chinesePath + "-MultiBatch.chm";
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Stored in CommonData before each step control reloads its text.
            CommonData.LangFile = langFileName;
            uC_OpertionColorimiter.UpLoadLan();
            uC_BatchSetting.UpLoadLan();
            uC_ColorTemperatureAdjust.UpLoadLan();
            uC_UsingAjustResult.UpLoadLan();
            uC_BatchNormalAdjust.UpLoadLan();
            uC_ViewInitResult.UpLoadLan();

            #region Frm_MultiBatchControl 固定字符 更新

            // Fixed strings come from the Frm_MultiBatchControl_String section. Keys missing from
            // it keep their current values, and a null table changes nothing.
            Hashtable fixedStringTable = null;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_MultiBatchControl_String", out fixedStringTable);
            ApplyLanguageString(fixedStringTable, "str_Back", s => str_Back = s);
            ApplyLanguageString(fixedStringTable, "str_Next", s => str_Next = s);
            ApplyLanguageString(fixedStringTable, "str_Over", s => str_Over = s);
            ApplyLanguageString(fixedStringTable, "strConfirmCloseMultiBatch", s => strConfirmCloseMultiBatch = s);
            ApplyLanguageString(fixedStringTable, "strConfirmFinishMultiBatch", s => strConfirmFinishMultiBatch = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatch", s => strMultiBatch = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchOper", s => strMultiBatchOper = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchAddBatch", s => strMultiBatchAddBatch = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchViewInitResult", s => strMultiBatchViewInitResult = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchAdjustCoef", s => strMultiBatchAdjustCoef = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchColorTemp", s => strMultiBatchColorTemp = s);
            ApplyLanguageString(fixedStringTable, "strMultiBatchUsingResult", s => strMultiBatchUsingResult = s);
            ApplyLanguageString(fixedStringTable, "strSettingGamma", s => strSettingGamma = s);
            ApplyLanguageString(fixedStringTable, "strNoScreenInfo", s => strNoScreenInfo = s);

            #endregion

            // Captions are set again from the new strings, and Next keeps the Finish caption while
            // the result step is shown.
            this.crystalButton_Back.Text = this.str_Back;
            this.crystalButton_Next.Text = this.str_Next;

            if (uC_UsingAjustResult.Visible)
            {
                this.crystalButton_Next.Text = this.str_Over;
            }

            RefreshCurrentFrmText();
            return true;
        }

        /// <summary>
        /// Colorimeter operation types are all types except File and Auto.
        /// </summary>
        private static bool IsColormeterOpreType(OpreType opreType)
        {
            return opreType != OpreType.File && opreType != OpreType.Auto;
        }

        private bool IsColormeterWorkflow()
        {
            return IsColormeterOpreType(CommonData.OpreType);
        }

        private static void ApplyLanguageString(Hashtable table, string key, Action<string> setValue)
        {
            if (table == null)
            {
                return;
            }

            // The lookup uses the lowercased key, so "str_Back" is searched as "str_back"; the
            // table's keys must be lowercase to match.
            string lowerKey = key.ToLower();
            if (table.Contains(lowerKey))
            {
                setValue((string)table[lowerKey]);
            }
        }

        private void Frm_MultiBatchControl_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the form is shown, the shared batch name list is emptied so that names
            // from an earlier run do not carry over.
            if (Visible && (CommonData != null))
            {
                CommonData.BatchNameList.Clear();
            }
        }

        private void Frm_MultiBatchControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer, detaches the tick handler and disposes the timer, then resets the
            // shared CommonData.
            _timer.Stop();
            _timer.Elapsed -= new ElapsedEventHandler(_timer_Elapsed);
            _timer.Dispose();
            CommonData.Dispose();
        }

        private void Frm_MultiBatchControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the user starts, such as from the title bar, ask for confirmation. Cancel
            // keeps the form open and sets IsMainFormOkClose to false, while closes started by the
            // wizard skip the prompt.
            if (!this._isCloseClickButton)
            {
                if (CustomMessageBox.ShowCustomMessageBox(this, strConfirmCloseMultiBatch, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    this.IsMainFormOkClose = false;
                    return;
                }
            }

            this.IsMainFormOkClose = true;
            // 关闭初始化调灰的未关闭窗口
            this.uC_OpertionColorimiter.CloseViewFrm();
            this.uC_BatchSetting.CloseViewFrm();
            this.uC_ColorTemperatureAdjust.CloseViewFrm();
            this.uC_UsingAjustResult.CloseViewFrm();
            // The switch status handler is detached so the adjust page no longer reaches this
            // form's checkbox.
            this.uC_BatchNormalAdjust.UpdateSwitchStatusEvent -= UpdateSwitchStatusEvent;
            this.uC_BatchNormalAdjust.CloseViewFrm();
            this.uC_ViewInitResult.CloseViewFrm();
        }

        /// <summary>
        /// 响应组合键
        /// </summary>
        private void Frm_MultiBatchControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters go to the batch adjust page only while it is both the current and the
            // visible step; other key presses are ignored here.
            if (_currentViewType == CurrentViewType.BatchNormalAdjust && uC_BatchNormalAdjust.Visible)
            {
                uC_BatchNormalAdjust.NotifyAdminCipherKeyPressed(e.KeyChar);
            }
        }

        /// <summary>
        /// 显示亮度变化监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_Brightness_Scroll(object sender, ScrollEventArgs e)
        {
            // Ignores changes made while GetScannInfo suppresses events, and every scroll event
            // except EndScroll; a call with null args also passes. Nothing is sent without a proxy
            // or display data.
            if (_suspendEvent) return;
            if (e != null && e.Type != ScrollEventType.EndScroll)
            {
                return;
            }
            if (ServerProxy == null)
            {
                return;
            }

            if (CommonData.AllCommPortLedDisplayDic == null || CommonData.AllCommPortLedDisplayDic.Count == 0)
            {
                return;
            }

            // The label is updated only after the guards pass; for example, 64 shows as 64 * 100 /
            // 255 = 25.098, rounded to 25.1.
            label_BrightnessValue.Text = Math.Round((double)(hScrollBar_Brightness.Value * 100f / 255f), 1).ToString();

            PackageRequestWriteData request;
            const string sender1 = "SendGlobalBright";
            // One brightness write per port in CommonData, addressed to the broadcast sender, port
            // and scanner addresses on that port.
            foreach (var portName in CommonData.AllCommPortLedDisplayDic.Keys)
            {
                request = TGProtocolParser.SetGlobalBrightness(portName,
                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        sender1,
                                        false, this.hScrollBar_Brightness.Value, null, null);

                ServerProxy.SendRequestWriteData(request);
            }
        }

        /// <summary>
        /// 多批次开关变化监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_MultiBatch_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same guards as the brightness handler, then sends the checkbox state to
            // every port as correction on or off.
            if (_suspendEvent) return;
            if (ServerProxy == null || CommonData.AllCommPortLedDisplayDic == null || CommonData.AllCommPortLedDisplayDic.Count == 0)
            {
                return;
            }
            PackageRequestWriteData request;
            const string sender1 = "SetCorrectionOn";
            foreach (var portName in CommonData.AllCommPortLedDisplayDic.Keys)
            {
                request = TGProtocolParser.SetCorrectionOn(portName,
                                        SystemAddress.SENDER_BROADCAST_ADDRESS,
                                        SystemAddress.PORT_BROADCAST_ADDRESS,
                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                        sender1,
                                        false, this.checkBox_MultiBatch.Checked, CorrectType.NULL, true, null, null);

                ServerProxy.SendRequestWriteData(request);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released first. Then, if Load created the accessor, preprocessing is
            // exited and Dispose waits up to 5000 ms for CompletedExitCorrection, going on anyway
            // if the wait times out.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            if (null != this.correctionAccessor)
            {
                this.correctionAccessor.ExitCorrectionProcessing(CompletedExitCorrection, null);
                this._exitMetux.WaitOne(5000, false);
            }

            base.Dispose(disposing);
        }
    }
}
