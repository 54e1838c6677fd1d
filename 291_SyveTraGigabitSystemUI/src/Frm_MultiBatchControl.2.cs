/*
 * Runs the multi-batch adjustment as a step-by-step wizard. Six page controls share one panel, and
 * Next and Back show one page at a time while _currentViewType records the current step. Next
 * first lets the visible page refuse through its NextStep, then hides every page and picks the
 * next one from _currentViewType, CommonData.OpreType, CommonData.IsHasTarget and the preview
 * page's IsResultAgreen; Back walks the same graph in reverse. On Load the form starts correction
 * preprocessing and shows a modal progress form that a one-second timer closes on its second tick.
 * Pages exchange settings through the static CommonData, so every instance of the form works on
 * the same object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Windows.Forms;
using Nova.Drawing;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefficientAdjustment;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Resource.Language;
using SyveTra.CorrectionProtocol;
using System.Collections;
using ProgressControls;
using System.Threading;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_MultiBatchControl : Form, ILCTFunctionForm
    {
        #region 成员变量属性

        /// <summary>
        /// Backing field for ServerProxy; Load hands this value to the correction accessor and to
        /// uC_BatchSetting.
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 服务器的代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _proxy;
            }
            // The setter also copies the proxy into the shared CommonData, so pages that read it
            // from there get the same proxy.
            set
            {
                if (CommonData != null)
                {
                    CommonData.ServerProxy = value;
                }
                _proxy = value;
            }
        }
        private string _portName;

        /// <summary>
        /// Like ServerProxy, each value set here is copied into CommonData as well as kept locally.
        /// </summary>
        public  new string SelectedPortName
        {
            get { return _portName; }
            set 
            {
                if (CommonData !=null)
                {
                    CommonData.SelectedPortName = value;
                }
                _portName = value;
            }
        }

        private Dictionary<string/*port name*/, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        public  new Dictionary<string/*port name*/, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            // The getter reads CommonData, not _allCommPortLedDisplayDic. Because CommonData is
            // static, it returns whatever the shared object holds, including a value assigned
            // through another instance. Load closes the form when this is null or empty.
            get { return CommonData.AllCommPortLedDisplayDic; }
            set 
            {
                if (CommonData != null)
                {
                    CommonData.AllCommPortLedDisplayDic = value;
                }
                _allCommPortLedDisplayDic = value;
            }            
        }

        /// <summary>
        /// Static, so it is created once per process and shared by every instance of the form and
        /// by the pages. Load and FormClosed both call Dispose on it, while the same reference
        /// stays in use.
        /// </summary>
        public static CommonDataEx CommonData =  new CommonDataEx();

        public  static String CurrentReferenceBatchName = "";

        public static string CurrentChmPath = "";

        /// <summary>
        /// Static counter that each Load resets to 1.
        /// </summary>
        public static int CurrentCount = 1;
        /// <summary>
        /// Set true in FormClosing once closing goes ahead. It is set false when the user cancels
        /// the close, and again at Load.
        /// </summary>
        private bool _isMainFormOkClose = false;
        public bool IsMainFormOkClose
        {
            get { return _isMainFormOkClose; }
            set
            {
                _isMainFormOkClose = value;
            }
        } 
        #endregion 成员变量属性

        #region 多语言字符串

        /// <summary>
        /// Defaults used until UpdateLanguage finds a matching lowercase key in the language file.
        /// A missing key keeps the value already held.
        /// </summary>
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
        #endregion 多语言字符串

        #region 属性
        /// <summary>
        /// The wizard step. Next and Back branch on this value, and look at a page's Visible only
        /// where they check it directly. It starts at OperColorMiter, the only page the designer
        /// leaves visible.
        /// </summary>
        private CurrecntViewType _currentViewType = CurrecntViewType.OperColorMiter;
        /// <summary>
        /// Modal progress window shown during Load and closed by CloseProcess.
        /// </summary>
        private Form_Processing _frmProcessing = new Form_Processing();
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why CloseProcess
        /// has to marshal to the UI thread.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Ticks counted since Load; the progress window closes when this reaches 2.
        /// </summary>
        private int _count = 0;
        /// <summary>
        /// Starts unset. CompletedExitCorrection sets it, and Dispose waits on it for at most 5000
        /// ms after asking to exit correction processing.
        /// </summary>
        private AutoResetEvent _exitMetux = new AutoResetEvent(false);
        /// <summary>
        /// True when the close comes from a path that has already confirmed or needs no
        /// confirmation, so FormClosing skips its own prompt.
        /// </summary>
        private bool _isCloseClickButton=false;
        #endregion

        #region 构造方法
        public  Frm_MultiBatchControl()
        {
            InitializeComponent();
            // CommonData is static, so building any instance resets IsExtend for every page that
            // shares it.
            CommonData.IsExtend = false;
        }

        #endregion 构造方法

        #region 函数定义

        /// <summary>
        /// Completion callback that Dispose passes to ExitCorrectionProcessing. Setting the event
        /// lets Dispose stop waiting before its 5000 ms timeout.
        /// </summary>
        private void CompletedExitCorrection(CorrectionPreprocCallbackParams param, object userToken)
        {
            _exitMetux.Set();
        }

        /// <summary>
        /// Elapsed事件，计数到2时关闭进度窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // With Interval 1000 ms, the count reaches 2 after about two seconds. The timer is not
            // stopped here, so later ticks count past 2 and never match again.
            _count++;
            //判断计数的变量
            if (_count ==2)
            {
                CloseProcess();
            }
        }

        /// <summary>
        /// 进度条控件
        /// </summary>
        private void CloseProcess()
        {
            // Called from the timer thread and from Load. Off the UI thread it re-enters itself
            // through Invoke, which blocks the caller until the UI thread has run it.
            if (this.InvokeRequired)
            {
                this.Invoke(new CloseProcessDel(CloseProcess));
            }
            else
            {
                if (_frmProcessing != null)
                {
                    // Closing the modal dialog ends the ShowDialog call in Load, which lets Load
                    // continue.
                    _frmProcessing.Close();
                }
            }
        }
        private delegate void CloseProcessDel();

        /// <summary>
        /// 更新当前界面的
        /// </summary>
        private void RefreshCurrentFrmText()
        {
            // Starts from the base title and appends " - " plus a label for each visible page.
            // With only the batch page visible the result is strMultiBatch + " - " +
            // strMultiBatchAddBatch; with no page visible it is just strMultiBatch.
            string capTion =  strMultiBatch;
            if (uC_OpertionColorimiter.Visible)
            {
                capTion = capTion + " - " + strMultiBatchOper;
            }
            if (uC_BatchSetting.Visible)
            {
                capTion = capTion + " - " + strMultiBatchAddBatch;
            }
            if (uC_ColorTemperatureAdjust.Visible)
            {
                capTion = capTion + " - " + strMultiBatchColorTemp;
            }
            if (uC_UsingAjustResult.Visible)
            {
                capTion = capTion + " - " + strMultiBatchUsingResult;
            }
            if (uC_BatchNormalAdjust.Visible)
            {
                capTion = capTion + " - " + strMultiBatchAdjustCoef;
            }
            if (uC_ViewInitResult.Visible)
            {
                capTion = capTion + " - " + strMultiBatchViewInitResult;
            }
            this.Text = capTion;
        }


        /// <summary>
        /// 下一步点击函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Next_Click(object sender, EventArgs e)
        {
            //如果当前打开的是【准备工作】页面
            if (uC_OpertionColorimiter.Visible)
            {
                // Each visible page can refuse to advance. A false NextStep returns before any
                // page is hidden or the step changes.
                if (!uC_OpertionColorimiter.NextStep())
                {
                    return;
                }
            }
            //如果当前打开的是【添加批次】页面
            if (uC_BatchSetting.Visible)
            {
                // Cleared before NextStep runs, so the batch page validates as an ordinary batch
                // step.
                uC_BatchSetting.IsOperSetting = false;
                if (!uC_BatchSetting.NextStep())
                {
                    return;
                }
            }
            //如果当前打开的是【文件初调】页面
            if (uC_OpertionColorimiter.Visible && CommonData.OpreType == OpreType.File)
            {
                // This check comes after the batch-setting block, so leaving the preparation page
                // in file mode ends with IsOperSetting true.
                uC_BatchSetting.IsOperSetting = true;
            }
            //如果当前打开的是【结果预览】页面
            if (uC_ViewInitResult.Visible)
            {
                if (!uC_ViewInitResult.NextStep())
                {
                    return;
                }

            }
            //如果当前打开的是【系数调节】页面
            if (uC_BatchNormalAdjust.Visible)
            {
                if (!uC_BatchNormalAdjust.NextStep())
                {
                    return;
                }
            }
            //如果当前打开的是【调节结果应用】页面
            if (uC_UsingAjustResult.Visible)
            {
                // While the result page is visible, Next acts as Finish. It asks for confirmation,
                // then either returns with nothing changed or closes the form.
                crystalButton_Next.Text = str_Over;
                uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrecntViewType.UsingAdjustResult;

                if (CustomMessageBox.ShowCustomMessageBox(this,strConfirmFinishMultiBatch , "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION) == DialogResult.Cancel)
                {
                    return;
                }
                // Marks the close as confirmed so that FormClosing does not ask a second time.
                _isCloseClickButton = true;
                Close();
                return;
            }
            else
            {
                // The color-temperature page is validated only in this else branch, that is, when
                // the result page is not visible.
                if (uC_ColorTemperatureAdjust.Visible)
                {
                    if (!uC_ColorTemperatureAdjust.NextStep())
                    {
                        return;
                    }
                }
            }
            // Validation has passed. All six pages are hidden here, and the transitions below show
            // one of them.
            uC_OpertionColorimiter.Visible = false;
            uC_BatchSetting.Visible = false;
            uC_ColorTemperatureAdjust.Visible = false;
            uC_UsingAjustResult.Visible = false;
            uC_BatchNormalAdjust.Visible = false;
            uC_ViewInitResult.Visible = false;

            this.crystalButton_Back.Text =   str_Back;
            crystalButton_Next.Text =   str_Next;

            // File goes from preparation straight to result use. Image and Output go to batch
            // setting and then the preview. NoAdjustAndOutput goes from batch setting to
            // coefficient adjustment without a preview.
            if (_currentViewType == CurrecntViewType.OperColorMiter)
            {                
                switch (CommonData.OpreType)
                {                    
                    case OpreType.File:
                          uC_UsingAjustResult.Visible = true;
                        _currentViewType = CurrecntViewType.UsingAdjustResult;
                        crystalButton_Back.Visible = true;
                        break;
                    case OpreType.Image:
                    case OpreType.Output:
                    case OpreType.NoAdjustAndOutput:
                          //图像系列初调方式显示添加批次
                          uC_BatchSetting.Visible = true;
                        _currentViewType = CurrecntViewType.BatchSetting;
                        crystalButton_Back.Visible = true;
                        break;
                }                
            }
            else if (_currentViewType == CurrecntViewType.BatchSetting && CommonData.OpreType != OpreType.File && CommonData.OpreType != OpreType.NoAdjustAndOutput)
            {
                // Only Image and Output move from batch setting to the preview. NoAdjustAndOutput
                // falls through to the plain BatchSetting branch further down.
                uC_ViewInitResult.Visible = true;
                _currentViewType = CurrecntViewType.BatchViewInitResult;
                crystalButton_Back.Visible = true;
            }
            else if (_currentViewType == CurrecntViewType.BatchViewInitResult && CommonData.OpreType != OpreType.File && CommonData.OpreType != OpreType.NoAdjustAndOutput)
            {
                // An accepted preview skips coefficient adjustment. A rejected one goes to
                // coefficient adjustment before color temperature or result use.
                if (uC_ViewInitResult.IsResultAgreen)
                {
                    //如果有目标批次的话，显示调节结果使用页面
                    if (CommonData.IsHasTarget)
                    {
                        crystalButton_Next.Text = str_Over;
                        uC_UsingAjustResult.Visible = true;
                        _currentViewType = CurrecntViewType.UsingAdjustResult;
                    }
                    else
                    {
                        uC_ColorTemperatureAdjust.Visible = true;
                        _currentViewType = CurrecntViewType.ColorTemperature;
                    }
                }
                else
                {
                    uC_BatchNormalAdjust.Visible = true;
                    _currentViewType = CurrecntViewType.BatchNormalAdjust;
                }
            }
            else if (_currentViewType == CurrecntViewType.BatchSetting)
            {
                // Reached from batch setting only when the earlier branch did not match, which is
                // for File or NoAdjustAndOutput.
                uC_BatchNormalAdjust.Visible = true;
                _currentViewType = CurrecntViewType.BatchNormalAdjust;
            }
            else if (_currentViewType == CurrecntViewType.BatchNormalAdjust)
            {
                //如果不存目标批次的话，那么肯定是 先是色温调节，然后是结果使用
                if (CommonData.IsHasTarget)
                {
                    crystalButton_Next.Text = str_Over;
                    uC_UsingAjustResult.Visible = true;
                    _currentViewType = CurrecntViewType.UsingAdjustResult;
                }
                else
                {
                    uC_ColorTemperatureAdjust.Visible = true;
                    _currentViewType = CurrecntViewType.ColorTemperature;
                }
            }
            else if (_currentViewType == CurrecntViewType.ColorTemperature)
            {
                // Color temperature always leads to result use, whose Next button finishes the
                // wizard.
                crystalButton_Next.Text = str_Over;
                uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrecntViewType.UsingAdjustResult;
            }
            else if (_currentViewType == CurrecntViewType.UsingAdjustResult)
            {
                // The same finish sequence as the visible result page above, taken when the
                // recorded step is UsingAdjustResult.
                crystalButton_Next.Text = str_Over;
                uC_UsingAjustResult.Visible = true;
                _currentViewType = CurrecntViewType.UsingAdjustResult;
                if (CustomMessageBox.ShowCustomMessageBox(this, strConfirmFinishMultiBatch, "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION) == DialogResult.Cancel)
                {
                    return;
                }
                _isCloseClickButton = true;
                Close();
                return;
            }
          
            // Whichever branch showed the result page, Next becomes the finish button.
            if (uC_UsingAjustResult.Visible)
            {
                crystalButton_Next.Text = str_Over;
            }
            // The title follows the page that is now visible.
            RefreshCurrentFrmText();
        }

        /// <summary>
        /// 显示本窗体时不激活，使顶层窗口不丢失输入焦点。
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        private void Frm_MultiBatchControlEx_Load(object sender, EventArgs e)
        {
            // Without display info there is nothing to preprocess, so the form tells the user and
            // closes itself. The flag stops FormClosing from asking for confirmation.
            if (AllCommPortLedDisplayDic == null||AllCommPortLedDisplayDic.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(this, strNoScreenInfo, "", MessageBoxButtons.OK, MessageBoxIconType.INFORMATION);
                //必须在Load函数中close界面，才能关闭
                CloseProcess();
                this._isCloseClickButton = true;
                Close();
            }
            else
            {
                // Disposes the shared static data left over from an earlier session before this
                // one begins.
                CommonData.Dispose();
                // The timer has to be running before ShowDialog, because ShowDialog blocks until
                // the timer's second tick closes the dialog.
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(_timer_Elapsed);
                _timer.Interval = 1000.0;
                _count = 0;
                CurrentCount = 1;
                _timer.Enabled = true;
                _frmProcessing.StartPosition = FormStartPosition.CenterParent;
                _frmProcessing.IsShowCancelButton = false;
                _frmProcessing.ProcessText = strSettingGamma;

                // Built from the proxy and display dictionary set before showing. Dispose later
                // uses it to exit preprocessing.
                correctionAccessor = new CorrectionPreprocessingAccessor(this.ServerProxy, AllCommPortLedDisplayDic);
                // Called with no callback, so nothing here waits for preprocessing to finish. The
                // progress dialog only covers a fixed two seconds.
                correctionAccessor.EnterCorrectionPreprocessing(null, null);

                // Blocks until CloseProcess closes the dialog from the timer.
                _frmProcessing.ShowDialog(this.ParentForm);

                this.Text = strMultiBatch + " - " + strMultiBatchOper;
                // Resets per-session state held in the static CommonData, so a previous run's
                // target batch does not carry over.
                _isMainFormOkClose = false;
                CommonData.IsHasTarget = false;
                CommonData.StrTargetBatchName = "";
                uC_BatchSetting.ServerProxy = this.ServerProxy;
                // Device selection on the batch page enables or disables both step buttons through
                // BatchSettingDeviceSelectEvent.
                uC_BatchSetting.DeviceSelectEvent += new UC_BatchSetting.DeviceSelectEventHandle(BatchSettingDeviceSelectEvent);
                if (CommonData.CurrentBatchNum !=null)
                {
                    //清空CommonData中CurrentBatchNum成员--为修改窗口名称作准备
                    CommonData.CurrentBatchNum.Clear();
                }
            }
        }


        /// <summary>
        /// GIGABIT disables Next and Back, and any other system type enables them. The user cannot
        /// change steps while a GIGABIT device is selected.
        /// </summary>
        void BatchSettingDeviceSelectEvent(object sender, Nova.Lct.Framework.Common.SystemType SystemType)
        {
            switch (SystemType)
            {
                case Nova.Lct.Framework.Common.SystemType.GIGABIT:
                    EnabledStepButton(false);
                    break;
                default:
                    EnabledStepButton(true);
                    break;
            }
        }

        private void EnabledStepButton(bool enabled)
        {
            crystalButton_Next.Enabled = enabled;
            crystalButton_Back.Enabled = enabled;
        }
        

        /// <summary>
        /// 用来标记是否设置完了gamma 值
        /// </summary>
        /// <param name="param"></param>
        /// <param name="userToken"></param>
        void SettingGammaOver(CorrectionPreprocCallbackParams param, object userToken)
        {
            // Has the signature of a correction preprocessing callback. It only asks the batch
            // page to reload its coefficients.
            uC_BatchSetting.ReloadCoef();
        }
        #endregion 函数定义

        #region 添加代码

        
        /// <summary>
        /// Created in Load. Dispose checks it for null, so a form closed in Load for lack of
        /// display info never calls ExitCorrectionProcessing.
        /// </summary>
        private CorrectionPreprocessingAccessor correctionAccessor;
        /// <summary>
        /// 上一步按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Back_Click(object sender, EventArgs e)
        {
            // Back hides every page first, and the branches below then show the page for the
            // previous step.
            uC_OpertionColorimiter.Visible = false;
            uC_BatchSetting.Visible = false;
            uC_ColorTemperatureAdjust.Visible = false;
            uC_UsingAjustResult.Visible = false;
            uC_BatchNormalAdjust.Visible = false;
            uC_ViewInitResult.Visible = false;

            crystalButton_Back.Text =  str_Back;
            crystalButton_Next.Text =   str_Next;

            //当前是【颜色分析结果明晰】
            if (_currentViewType == CurrecntViewType.ColorGunAdjustResultView)
            {   //上一步到【准备工作】
                uC_OpertionColorimiter.Visible = true;
                _currentViewType = CurrecntViewType.OperColorMiter;
                crystalButton_Back.Visible = false;
            }
            //如果当前是【添加批次】
            else if (_currentViewType == CurrecntViewType.BatchSetting)
            {
                uC_OpertionColorimiter.Visible = true;
                _currentViewType = CurrecntViewType.OperColorMiter;
                crystalButton_Back.Visible = false;
            }
            //如果当前是【系数调节】
            else if (_currentViewType == CurrecntViewType.BatchNormalAdjust)
            {
                // File and NoAdjustAndOutput reach coefficient adjustment from batch setting
                // without a preview, so Back returns there. Image and Output return to the
                // preview.
                if (CommonData.OpreType == OpreType.File || CommonData.OpreType == OpreType.NoAdjustAndOutput)
                {
                    uC_BatchSetting.Visible = true;
                    _currentViewType = CurrecntViewType.BatchSetting;
                }
                else
                {
                    uC_ViewInitResult.Visible = true;
                    _currentViewType = CurrecntViewType.BatchViewInitResult;
                }
            }
            else if (_currentViewType == CurrecntViewType.ColorTemperature)
            {
                // File goes back to preparation. Image and Output go to the preview or coefficient
                // adjustment, depending on whether the preview was accepted.
                if (CommonData.OpreType == OpreType.File)
                {
                    //文件初始化到【准备工作】
                    uC_OpertionColorimiter.Visible = true;
                    _currentViewType = CurrecntViewType.OperColorMiter;
                    crystalButton_Back.Visible = false;
                }
                else if (CommonData.OpreType != OpreType.File && CommonData.OpreType != OpreType.NoAdjustAndOutput)
                {
                    //如果预览图结果合格，则返回到【初调效果预览】页面
                    if (uC_ViewInitResult.IsResultAgreen)
                    {
                        uC_ViewInitResult.Visible = true;
                        _currentViewType = CurrecntViewType.BatchViewInitResult;
                    }
                    else //如果预览图效果不标注，则返回到【系数调节页面】
                    {
                        uC_BatchNormalAdjust.Visible = true;
                        _currentViewType = CurrecntViewType.BatchNormalAdjust;
                    }
                    
                }
                else
                {
                     // Only NoAdjustAndOutput reaches this else, since every other type is caught
                     // above.
                     uC_BatchNormalAdjust.Visible = true;
                    _currentViewType = CurrecntViewType.BatchNormalAdjust;
                }

 
            }
            else if (_currentViewType == CurrecntViewType.UsingAdjustResult)
            {
                // Mirrors how Next reached result use. With a target batch, Image and Output
                // return to the preview if it was accepted, otherwise to coefficient adjustment.
                // Without a target, File returns to preparation and every other type to color
                // temperature.
                if (CommonData.IsHasTarget)
                {
                    if(CommonData.OpreType != OpreType.File && CommonData.OpreType != OpreType.NoAdjustAndOutput)
                    {
                          //如果当前是【调节结果应用】
                          //如果预览图结果合格，则返回到【初调效果预览】页面
                          if (uC_ViewInitResult.IsResultAgreen)
                          {
                              uC_ViewInitResult.Visible = true;
                              _currentViewType = CurrecntViewType.BatchViewInitResult;
                          }
                          else // 否则返回到系数调节
                          {
                              uC_BatchNormalAdjust.Visible = true;
                              _currentViewType = CurrecntViewType.BatchNormalAdjust;
                          }
                    }
                    else
                    {
                        uC_BatchNormalAdjust.Visible = true;
                        _currentViewType = CurrecntViewType.BatchNormalAdjust;
                    }
                    
                }
                else
                {
                    if (CommonData.OpreType == OpreType.File)
                    {
                        //如果初调概率方式为文件，则返回到【准备工作】页面
                        uC_OpertionColorimiter.Visible = true;
                        crystalButton_Back.Visible = false;
                        _currentViewType = CurrecntViewType.OperColorMiter;
                        
                    }
                    else
                    {
                        //如果方式为不为文件则返回到【色温调节】
                        uC_ColorTemperatureAdjust.Visible = true;
                        _currentViewType = CurrecntViewType.ColorTemperature;
                    }
                }

            }
            else if (_currentViewType == CurrecntViewType.BatchViewInitResult)
            {
                //如果当前是【初调效果预览】
                //先返回到添加批次，用户从上面可以选择返回到添加批次或者文件初调这个界面
               uC_BatchSetting.Visible = true;
               // Back from the preview always returns to batch setting, whatever the operation
               // type.
               _currentViewType = CurrecntViewType.BatchSetting; 

            }

            // The title follows the page that is now visible.
            RefreshCurrentFrmText();
        }

        /// <summary>
        /// 取消按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // A plain Close that leaves _isCloseClickButton unset, so FormClosing asks the user to
            // confirm.
            Close();
        }
        #endregion 添加代码

        #region 视图管理
        /// <summary>
        /// 刷新字体
        /// </summary>
        /// <param name="windowFont"></param>
        /// <returns></returns>
        public bool UpdateFont(Font windowFont)
        {
            // Applies the font to the form's controls and stores it in CommonData, where the pages
            // can read it. Always returns true.
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            CommonData. CurrentFont = windowFont;
            return true;
        }
       

        /// <summary>
        /// 更新界面语系
        /// </summary>
        /// <param name="langFileName">新的语言文件名</param>
        /// <param name="proxyLangName">兼容性参数，为NULL则内部获取代理语言信息</param>
        /// <returns>
        /// true 刷新成功； 
        /// false 刷新失败。
        /// </returns>
        private Hashtable _hsLangTable = null;
        /// <summary>
        /// Gets the help-file language from the file name. For example, "a.lang.en.xml" becomes
        /// "a.lang.en" after cutting at the last dot, then "en", giving
        /// StartupPath\Resource\chm\en-MultiBatch.chm. A name with no dot makes the first Substring
        /// throw ArgumentOutOfRangeException. The path goes into the static CurrentChmPath, which
        /// all instances share.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            //更新当前windo中chm路径
            string specifiedLanguageName = langFileName.Substring(0, langFileName.LastIndexOf('.'));
            specifiedLanguageName = specifiedLanguageName.Substring(specifiedLanguageName.LastIndexOf('.')+1);
            CurrentChmPath = Application.StartupPath + @"\Resource\chm\" + specifiedLanguageName+"-MultiBatch.chm";

            // Updates the form's own control texts, then stores the file name in CommonData before
            // each page reloads its strings through UpLoadLan.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name + "_String", out _hsLangTable);

            CommonData.LangFile = langFileName;
            this.uC_OpertionColorimiter.UpLoadLan();
            this.uC_BatchSetting.UpLoadLan();
            this.uC_ColorTemperatureAdjust.UpLoadLan();
            this.uC_UsingAjustResult.UpLoadLan();
            this.uC_BatchNormalAdjust.UpLoadLan();
            this.uC_ViewInitResult.UpLoadLan();

            // Reads the section again into a local table. InitializeComponent sets this.Name to
            // "Frm_MultiBatchControl", so both reads name the same section, but only this local
            // table feeds the strings below.
            Hashtable hsLangTable = null;
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_MultiBatchControl_String", out hsLangTable);

            // Keys are looked up in lowercase. If the table is null or a key is missing, the
            // string keeps its current value.
            if (hsLangTable != null && hsLangTable.Contains("str_Back".ToLower())) { str_Back = (string)hsLangTable["str_Back".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("str_Next".ToLower())) { str_Next = (string)hsLangTable["str_Next".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("str_Over".ToLower())) { str_Over = (string)hsLangTable["str_Over".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strConfirmCloseMultiBatch".ToLower())) { strConfirmCloseMultiBatch = (string)hsLangTable["strConfirmCloseMultiBatch".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strConfirmFinishMultiBatch".ToLower())) { strConfirmFinishMultiBatch = (string)hsLangTable["strConfirmFinishMultiBatch".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatch".ToLower())) { strMultiBatch = (string)hsLangTable["strMultiBatch".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchOper".ToLower())) { strMultiBatchOper = (string)hsLangTable["strMultiBatchOper".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchAddBatch".ToLower())) { strMultiBatchAddBatch = (string)hsLangTable["strMultiBatchAddBatch".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchViewInitResult".ToLower())) { strMultiBatchViewInitResult = (string)hsLangTable["strMultiBatchViewInitResult".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchAdjustCoef".ToLower())) { strMultiBatchAdjustCoef = (string)hsLangTable["strMultiBatchAdjustCoef".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchColorTemp".ToLower())) { strMultiBatchColorTemp = (string)hsLangTable["strMultiBatchColorTemp".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strMultiBatchUsingResult".ToLower())) { strMultiBatchUsingResult = (string)hsLangTable["strMultiBatchUsingResult".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strSettingGamma".ToLower())) { strSettingGamma = (string)hsLangTable["strSettingGamma".ToLower()]; }
            if (hsLangTable != null && hsLangTable.Contains("strNoScreenInfo".ToLower())) { strNoScreenInfo = (string)hsLangTable["strNoScreenInfo".ToLower()]; }

            // Reapplies the button texts and the title in the new language. Next shows the finish
            // text while the result page is visible.
            crystalButton_Back.Text = str_Back;
            crystalButton_Next.Text = str_Next;

            if (uC_UsingAjustResult.Visible)
            {
                crystalButton_Next.Text = str_Over;
            }
            RefreshCurrentFrmText();

            // Always returns true, even when no string was found.
            return true;
        }

        #endregion

        #region 界面语言
        /// <summary>
        /// 当界面显示的时候，清空批次名称列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_MultiBatchControl_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the form becomes visible, the batch name list in the shared CommonData is
            // cleared; hiding the form leaves it as it is.
            if (this.Visible) {
                if (CommonData != null) {
                    CommonData.BatchNameList.Clear();
                }
            }
        }

        /// <summary>
        /// 释放掉重新添加的批次名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_MultiBatchControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the shared static CommonData after the close; Load disposes it again when
            // the next session starts.
            CommonData.Dispose();
        }

        private void Frm_MultiBatchControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes that did not come through a path setting _isCloseClickButton, such as the
            // title-bar button, ask for confirmation first.
            if(!this._isCloseClickButton)
            {
                if (CustomMessageBox.ShowCustomMessageBox(this, strConfirmCloseMultiBatch, "", MessageBoxButtons.OKCancel, MessageBoxIconType.QUESTION) == DialogResult.Cancel)
                {
                    // Cancelling keeps the form open and leaves IsMainFormOkClose false for
                    // callers to read.
                    e.Cancel = true;
                    IsMainFormOkClose = false;
                    return;
                }
            }

            // The close goes ahead: record that, and close any child view windows the pages
            // opened.
            IsMainFormOkClose = true;

            //关闭子窗口
            this.uC_OpertionColorimiter.CloseViewFrm();
            this.uC_BatchSetting.CloseViewFrm();
            this.uC_ColorTemperatureAdjust.CloseViewFrm();
            this.uC_UsingAjustResult.CloseViewFrm();
            this.uC_BatchNormalAdjust.CloseViewFrm();
            this.uC_ViewInitResult.CloseViewFrm();
        }

        /// <summary>
        /// 按下ESC键时输出调试信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_MultiBatchControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is ESC. It only writes a debug line and does not close the form.
            if (e.KeyChar == (char)27)
            {
                System.Diagnostics.Debug.WriteLine("ZK  Frm_MultiBatchControl--- 按下ESC");
            }
        }

        /// <summary>
        /// 视图标记值
        /// </summary>
        public enum CurrecntViewType
        {
            /// <summary>
            /// 准备工作
            /// </summary>
            OperColorMiter,
            /// <summary>
            /// 颜色分析工具结果的显示
            /// </summary>
            ColorGunAdjustResultView,
            /// <summary>
            /// 添加批次
            /// </summary>
            BatchSetting,
            /// <summary>
            /// 效果预览
            /// </summary>
            BatchViewInitResult,
            /// <summary>
            /// 批次调节
            /// </summary>
            BatchNormalAdjust,                
            /// <summary>
            /// 色温调节
            /// </summary>
            ColorTemperature,
            /// <summary>
            /// 调节结果
            /// </summary>
            UsingAdjustResult
        }

        #endregion 界面语言

        
    }
}
