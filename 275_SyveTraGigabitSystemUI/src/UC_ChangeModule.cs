/*
 * Runs a four-step wizard for fitting a replacement LED module, or a whole receiving card when
 * _isChangeScanBd is set. The steps are: pick the destination area, get coefficients from a chosen
 * source, adjust them, then save. CurStep records the position, and the next and back handlers
 * switch which of four child panels inside groupBox_container is visible. Moving from GetCoefs to
 * Adjust starts an asynchronous request and then waits on a progress form. The result callbacks in
 * this class close that form with OK or Cancel, and only OK lets the wizard advance. Property
 * setters pass the display, server proxy and port name down to the child panels, and finishing or
 * pressing the return button raises CompleteSettingEvent after the LED selections are released.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 灯板更换配置界面类
    /// </summary>
    public partial class UC_ChangeModule : UC_CorrectionBase
    {
        /// <summary>
        /// 灯板更换配置的多个环节
        /// </summary>
        private enum ChangeModStep
        {
            /// <summary>
            /// The steps run in declaration order: SetNextStep moves forward one step at a time and
            /// SetLastStep moves back one, and Upload is the last step, where the next button reads
            /// Finish.
            /// </summary>
            GetDestArea,
            GetCoefs,
            Adjust,
            Upload,
        }

        /// <summary>
        /// LED显示屏
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// 传递text
        /// </summary>
        private string _uploadString = string.Empty;

        /// <summary>
        /// 操作的灯板系数集
        /// </summary>
        private List<WriteCoefficientInfo> _changedModCoefs = new List<WriteCoefficientInfo>();

        /// <summary>
        /// 替换的灯板的扫描板选择信息
        /// </summary>
        private ScanBoardSelectedAreaInfo _changedModAreaInfo = null;

        // 调整线一一对应替换灯板的几个调整线集合
        private List<OutputCoefficientInfo> _outputCoefficientList = new List<OutputCoefficientInfo>();

        /// <summary>
        /// 当前的进度
        /// </summary>
        private ChangeModStep CurStep = ChangeModStep.GetDestArea;

        /// <summary>
        /// 更换的是整张接收卡（设置新接收卡，UC_ChangeScanBD）：系数参考周围的接收卡
        /// </summary>
        protected bool _isChangeScanBd = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ChangeModule()
        {
            this.InitializeComponent();
            // Sets the _isNeedUploadCoef flag to true once the designer controls have been
            // created.
            this._isNeedUploadCoef = true;
        }

        /// <summary>
        /// LED显示屏
        /// </summary>
        public ILEDDisplayInfo LEDDisplayInfo
        {
            get
            {
                return this._ledDisplayInfo;
            }

            set
            {
                // Only a non-null value reaches the destination, source and upload panels, so
                // assigning null leaves their previous display in place; uc_CoefsAdjust is given
                // the display later, in InitUI.
                this._ledDisplayInfo = value;
                if (this._ledDisplayInfo != null)
                {
                    this.uc_DestSelect.LEDDisplayInfo = this._ledDisplayInfo;
                    this.uc_CoefsSource.LEDDisplayInfo = this._ledDisplayInfo;
                    this.uc_StartUploadCoef.LEDDisplayInfo = this._ledDisplayInfo;
                }
            }
        }

        /// <summary>
        /// 传递text
        /// </summary>
        public string UploadString
        {
            set
            {
                // UploadString can only be written; the stored text becomes the destination
                // panel's first header in InitUI.
                this._uploadString = value;
            }
        }

        /// <summary>
        /// 设置完毕事件
        /// </summary>
        public event EventHandler CompleteSettingEvent;

        /// <summary>
        /// 服务端代理对象
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return this._serverProxy;
            }

            set
            {
                this._serverProxy = value;
                // The card-type lookup needs both the proxy and a port name that is already a key
                // in EquipmentTable, and an unknown port leaves NsCardType unchanged. Unlike the
                // SelectedPortName setter, this setter gives the card type only to uc_CoefsSource.
                if (this.uc_CoefsSource != null)
                {
                    this.uc_CoefsSource.ServerProxy = this._serverProxy;
                    this.uc_StartUploadCoef.ServerProxy = this._serverProxy;

                    this.uc_StartUploadCoef.ServerProxy = this._serverProxy;

                    if (this._serverProxy != null)
                    {
                        if (this._serverProxy.EquipmentTable.ContainsKey(this._selectedPortName))
                        {
                            // The ModuleID of the equipment on the selected port is mapped to an
                            // NSCardType through CustomTransform.ModelIdToNSCarType.
                            int modeId = this._serverProxy.EquipmentTable[this._selectedPortName].ModuleID;
                            this.uc_CoefsSource.NsCardType = CustomTransform.ModelIdToNSCarType(modeId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 所选择的端口号的名称
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string SelectedPortName
        {
            get
            {
                return this._selectedPortName;
            }

            set
            {
                this._selectedPortName = value;
                if (this.uc_CoefsSource != null)
                {
                    this.uc_CoefsSource.SelectedPortName = this._selectedPortName;
                    this.uc_StartUploadCoef.SelectedPortName = this._selectedPortName;

                    this.uc_StartUploadCoef.SelectedPortName = this._selectedPortName;

                    // This repeats the proxy setter's lookup, so the card type is resolved
                    // whichever of the two properties is set last; here the type also goes to
                    // uc_DestSelect.
                    if (this._serverProxy != null)
                    {
                        if (this._serverProxy.EquipmentTable.ContainsKey(this._selectedPortName))
                        {
                            int modeId = this._serverProxy.EquipmentTable[this._selectedPortName].ModuleID;
                            NSCardType nsCardType = CustomTransform.ModelIdToNSCarType(modeId);
                            this.uc_CoefsSource.NsCardType = nsCardType;
                            this.uc_DestSelect.NsCardType = nsCardType;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 处理设置完成事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void OnCompleteSettingEvent(object sender, EventArgs e)
        {
            // The LED selections on both panels are released before any subscriber runs, and this
            // applies to both the Finish path and the return button.
            this.uc_DestSelect.DisposeLEDSelected();
            this.uc_CoefsSource.DisposeLEDSelected();
            // Without subscribers the event is skipped and only the selections are released.
            if (this.CompleteSettingEvent != null)
            {
                this.CompleteSettingEvent(sender, e);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitUI()
        {
            // 选择替换的区域
            this.uc_DestSelect.Parent = this.groupBox_container;
            // The header from UploadString is applied first, but the load handler calls
            // UpdateLanguage right after InitUI, and that call replaces this header.
            this.uc_DestSelect.HeadText = this._uploadString;
            this.uc_DestSelect.Dock = DockStyle.Fill;
            // The destination picker is restricted by turning off topology multi-select,
            // full-screen pixel mode, receiving-card pixel mode and multi-module selection.
            this.uc_DestSelect.EnableTopolopyMultiple(false);
            this.uc_DestSelect.EnableFullScreenPixelMode(false);
            this.uc_DestSelect.EnableScanBdPixel(false);
            this.uc_DestSelect.EnableMultMod(false);
            this.uc_DestSelect.Visible = true;

            this.uc_CoefsSource.Parent = this.groupBox_container;
            // Shows only the database and the neighbouring modules, or for a receiving card the
            // neighbouring cards.
            this.uc_CoefsSource.SetSourceRadioVisible(true, false, this._isChangeScanBd, !this._isChangeScanBd, false);
            // These three events bring the coefficient, adjust-line and adjust-matrix results,
            // which end the progress form that SetNextStep opens.
            this.uc_CoefsSource.CompletedGetCoefsEvent += new CompletedCoefsEventHandler(this.OnCompletedGetCoefsEvent);
            this.uc_CoefsSource.CompletedAdjustLineEvent += new CompletedAdjustLineEventHandler(this.uc_CoefsSource_CompletedAdjustLineEvent);
            this.uc_CoefsSource.CompletedGetAdjustMatrixEvent += new CompletedAdjustMatrixEventHandler(this.OnCompletedGetAdjustMatrixEvent);
            this.uc_CoefsSource.Dock = DockStyle.Fill;
            // Only uc_DestSelect starts out visible; the other panels are shown as CurStep
            // advances.
            this.uc_CoefsSource.Visible = false;

            // 在工具条上显示“SendFF图案”按钮
            this.uc_CoefsSource.IsVisibleSendFF();

            this.uc_StartUploadCoef.Parent = this.groupBox_container;
            // The upload and adjust panels get the proxy and port as they are at load time. Later
            // property sets still reach uc_StartUploadCoef but never reach uc_CoefsAdjust.
            this.uc_StartUploadCoef.ServerProxy = this._serverProxy;
            this.uc_StartUploadCoef.SelectedPortName = this._selectedPortName;
            this.uc_StartUploadCoef.Dock = DockStyle.Fill;
            this.uc_StartUploadCoef.Visible = false;

            //进入预处理界面
            this.uc_CoefsAdjust.Parent = this.groupBox_container;
            this.uc_CoefsAdjust.ServerProxy = this._serverProxy;
            this.uc_CoefsAdjust.SelectedPortName = this._selectedPortName;
            this.uc_CoefsAdjust.LEDDisplayInfo = this._ledDisplayInfo;
            this.uc_CoefsAdjust.Dock = DockStyle.Fill;
            this.uc_CoefsAdjust.Visible = false;
        }

        /// <summary>
        /// 设置为屏操作模式
        /// </summary>
        public void SetScreenOperationMode()
        {
            // Passes the request straight to the destination picker.
            this.uc_DestSelect.SetScreenOperationMode();
        }
        #region 系数预处理完成后回调

        /// <summary>
        /// 系数预处理完成后回调，对系数进行调整，并设置到替换灯板对应的系数刷中
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        public void OnCompletedGetCoefsEvent(object sender, CompletedCoefsEventArgs e)
        {
            // 系数预处理失败
            if (e.Result != 0)
            {
                string strMessage = "";
                // GetLanguageString returns false when the key is missing, and the built-in
                // Chinese text is used instead; the same fallback pattern recurs throughout this
                // class.
                if (!CustomTransform.GetLanguageString("FailToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "更换的灯板区域的系数预处理失败！";
                }

                this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);

                this.SetProcCtrlEnable(false);
                // Closing with Cancel makes the DialogResult check in SetNextStep return early, so
                // the wizard stays on the GetCoefs step.
                this.CloseProcessForm(DialogResult.Cancel);
                return;
            }

            // When coefficients arrive, the merge works on a Clone of each entry rather than on
            // the entry in the event args. Adjust lines are merged in only if the adjust-line
            // event has already filled _outputCoefficientList.
            if (e.CoefsInfoList != null)
            {
                this._changedModCoefs.Clear();
                // The screen position is read once and reused for every merge, so _ledDisplayInfo
                // must have been set before this callback runs.
                Point ledPosition = this._ledDisplayInfo.GetScreenPosition();
                for (int i = 0; i < e.CoefsInfoList.Count; i++)
                {
                    WriteCoefficientInfo info = (WriteCoefficientInfo)e.CoefsInfoList[i].Clone();
                    if (this._outputCoefficientList.Count > 0)
                    {
                        this.ScreenAdjustLineMerger(ledPosition, info, this._outputCoefficientList);
                    }

                    this._changedModCoefs.Add(info);
                }

                // The adjust lines are used up here, so the ExecSetAdjust branch below runs with a
                // non-empty list only when CoefsInfoList was null.
                this._outputCoefficientList.Clear();
                // The upload is built for one display: screen index 0, the single _ledDisplayInfo,
                // the merged coefficients, and no progress bar of its own.
                UC_CorrectionBase.ThreadParameters param = new UC_CorrectionBase.ThreadParameters();
                param.CurrCoefType = e.CoefType;
                param.ledDisplayList = new List<ILEDDisplayInfo>();
                param.ledDisplayList.Add(this._ledDisplayInfo);
                param.screenIndex = 0;
                param.coefficientInfo = this._changedModCoefs;
                param.IsShowProcessBar = false;
                this.UploadMode = this.uc_CoefsSource.UploadMode;
                // The low-luminance list is attached, and the coefficient type passed to the
                // upload panel, only for ChipLowlum coefficients.
                if (e.CoefType == SyveTra.GigabitSystem.Common.CoefType.ChipLowlum)
                {
                    param.lowlumcoefficientInfo = e.LowLumCoefsInfoList;
                    this.uc_StartUploadCoef.CurcoefType = e.CoefType;
                }

                // The outcome of this upload is handled in the DviUploader_CoefUploadCompleted
                // override, which closes the progress form.
                this.StartUploadCoefsToHW(param);
                // The adjust panel gets the same merged list that was uploaded, and SetNextStep
                // later hands this same list object to uc_StartUploadCoef.
                this.uc_CoefsAdjust.SetCoefToColorManagerCtrl(this._changedModCoefs);
            }
            bool formLevelDark = false;
            if (this._outputCoefficientList.Count > 0)
            {
                // Adjust lines on their own are written through ExecSetAdjust, and its result
                // callback is what closes the progress form on this path.
                ExecSetAdjust execSetAdjust = new ExecSetAdjust(this._serverProxy);
                execSetAdjust.SetAdjustResultEvent += new SyveTra.GigabitSystem.UI.ExecSetAdjust.SetAdjustHandler(execSetAdjust_SetAdjustResultEvent);
                this.UploadMode = this.uc_CoefsSource.UploadMode;
                execSetAdjust.SetAreaAdjustData(this._outputCoefficientList, formLevelDark);
            }
        }

        /// <summary>
        /// 改变灯板纠正数据并用区域调整线写入的回调
        /// </summary>
        /// <param name="isResult">写入是否成功</param>
        void execSetAdjust_SetAdjustResultEvent(bool isResult)
        {
            // Success closes the progress form with OK, which lets SetNextStep move on to Adjust;
            // failure closes it with Cancel, which keeps the wizard on GetCoefs.
            if (isResult)
            {
                string strMessage = "";
                if (!CustomTransform.GetLanguageString("SuccessfulToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "更换的灯板区域系数预处理完成，可以在下一步进行微调！";
                }

                this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
                
                this.SetProcCtrlEnable(false);
                this.CloseProcessForm(DialogResult.OK);
            }
            else
            {
                string strMessage = "";
                if (!CustomTransform.GetLanguageString("FailToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "更换的灯板区域的系数预处理失败！";
                }
                this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);

                this.SetProcCtrlEnable(false);
                this.CloseProcessForm(DialogResult.Cancel);
            }
        }

        /// <summary>
        /// 系数预处理完成后回调，生成支持远程操作的区域调整线
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void uc_CoefsSource_CompletedAdjustLineEvent(object sender, CompletedAdjustLineEventArgs e)
        {
            // A nonzero Result empties the list so that no merge is attempted. On success the list
            // that the event args return is stored as is, replacing the previous reference.
            if (e.Result != 0)
            {
                this._outputCoefficientList.Clear();
            }
            else
            {
                this._outputCoefficientList = e.AdjustLineInfoList;
            }
        }

        /// <summary>
        /// 调整矩阵获取完成后回调，将矩阵写入替换灯板区域，并设置到替换灯板对应的系数刷中
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void OnCompletedGetAdjustMatrixEvent(object sender, CompletedAdjustMatrixEventArgs e)
        {
            // A failed matrix fetch reports the error and cancels the progress form, so the wizard
            // stays on GetCoefs.
            if (!e.Result)
            {
                string strMessage = "";
                if (!CustomTransform.GetLanguageString("FailToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "更换的灯板区域的系数预处理失败！";
                }

                this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                this.SetProcCtrlEnable(false);
                this.CloseProcessForm(DialogResult.Cancel);
                return;
            }

            // Packs the first entry's 3x3 values into a 4x4 grid of 16-bit little-endian values,
            // 32 bytes in all, with row 3 and column 3 set to zero. For r=1, c=2 the source index
            // is 1*3+2=5, and the value goes to bytes (1*4+2)*2=12 (low) and 13 (high); a value of
            // 0x1234 therefore gives 0x34 then 0x12.
            byte[] data = new byte[4 * 4 * 2];
            for (int r = 0; r < 4; r++)
            {
                for (int c = 0; c < 4; c++)
                {
                    if (r == 3 || c == 3)
                    {
                        data[(r * 4 + c) * 2] = 0;
                        data[(r * 4 + c) * 2 + 1] = 0;
                        continue;
                    }

                    // Only e.CoefsInfoList[0] is read, and its Coefficient must hold at least nine
                    // values, indices 0 to 8.
                    data[(r * 4 + c) * 2] = (byte)e.CoefsInfoList[0].Coefficient[r * 3 + c];
                    data[(r * 4 + c) * 2 + 1] = (byte)(e.CoefsInfoList[0].Coefficient[r * 3 + c] >> 8);
                }
            }

            // The last cell (r=3, c=3, bytes 30 and 31) is then overwritten with a copy of the
            // first cell's two bytes, replacing the zeros the loop wrote there.
            data[30] = data[0];
            data[31] = data[1];

            // The command is sent with the tag SetAreaSpecifyCoefs, which RequestComplete matches
            // either to start the flash save or to report failure. _changedModAreaInfo was stored
            // during the GetDestArea step.
            this.SetAreaSpecifyCoefs(this._changedModAreaInfo, data, "SetAreaSpecifyCoefs");
            // The adjust panel receives the coefficients from the event args rather than the
            // packed bytes.
            this.uc_CoefsAdjust.SetCoefToColorManagerCtrl(e.CoefsInfoList);
        }
        #endregion

        #region 系数更新完成后的处理
        /// <summary>
        /// 系数更新结果处理函数
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        protected override void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // A call from another thread is passed to the UI thread with Invoke, and the method
            // runs again there with InvokeRequired false.
            if (!this.InvokeRequired)
            {
                // The base handler runs first, before this class shows a message and closes the
                // progress form.
                base.DviUploader_CoefUploadCompleted(sender, e);
                // A Succeed result closes the form with OK; every other result closes it with
                // Cancel.
                if (e.Result == CoefOperationResult.Succeed)
                {
                    string strMessage = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "更换的灯板区域系数预处理完成，可以在下一步进行微调！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
                    
                    this.SetProcCtrlEnable(false);
                    this.CloseProcessForm(DialogResult.OK);
                    return;
                }
                else
                {
                    string strMessage = "";
                    if (!CustomTransform.GetLanguageString("FailToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "更换的灯板区域的系数预处理失败！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
                    
                    this.SetProcCtrlEnable(false);
                    this.CloseProcessForm(DialogResult.Cancel);
                }
            }
            else
            {
                var result = new DviUploader_CoefUploadCompletedDele(this.DviUploader_CoefUploadCompleted);
                this.Invoke(result, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 接收命令执行结果
        /// </summary>
        /// <param name="packageRes">报文执行结果</param>
        /// <param name="comRes">通信结果</param> 
        /// <param name="ackType">应答结果</param>
        /// <param name="strTag">命令标记</param>
        /// <param name="request">发送请求报文</param>
        protected override void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, Nova.Message.Common.PackageBase request)
        {
            // The base handling runs first for every command, including commands that do not
            // belong to this wizard.
            base.RequestComplete(packageRes, comRes, ackType, strTag, request);
            // A request counts as failed unless the ack is Success, the port result is RES_OK and
            // the package result is ok. Every failure is logged, but only the two tags used in
            // this flow close the progress form.
            if (!(ackType == AckResults.Success && comRes == Nova.IO.Port.CommResults.RES_OK) || packageRes != Nova.Message.Common.PackageResults.ok)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Info(string.Format("RequestComplete Error!!!ackType：{0}，comRes：{1}，packageRes：{2}", ackType, comRes, packageRes));
                if (strTag == "SetAreaSpecifyCoefs"
                    || strTag == "SetCoefficientStore2SpiFlash")
                {
                    string strMessage = "";
                    if (!CustomTransform.GetLanguageString("FailToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "更换的灯板区域的系数预处理失败！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
                    this.SetProcCtrlEnable(false);
                    this.CloseProcessForm(DialogResult.Cancel);
                }
            }
            else
            {
                // 区域系数设置成功后保存到Flash
                if (strTag == "SetAreaSpecifyCoefs")
                {
                    // Once the area coefficients are accepted, CustomTransform.Delay(3000, 20)
                    // runs before the flash save is sent to the same sender, port and connect
                    // index as the changed area.
                    CustomTransform.Delay(3000, 20);
                    string strCommand = "SetCoefficientStore2SpiFlash";
                    // The new tag brings completion back into this method, where the
                    // SetCoefficientStore2SpiFlash branches finish the step.
                    this.SaveCoefsToFlash(this._changedModAreaInfo.ScanBoardInfo.SenderIndex, this._changedModAreaInfo.ScanBoardInfo.PortIndex, this._changedModAreaInfo.ScanBoardInfo.ConnectIndex, FlashType.SPIFlash, strCommand);
                }

                // 保存到Flash成功
                if (strTag == "SetCoefficientStore2SpiFlash")
                {
                    // Only a successful flash save ends the matrix path with OK.
                    string strMessage = "";
                    if (!CustomTransform.GetLanguageString("SuccessfulToAdjustModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "更换的灯板区域系数预处理完成，可以在下一步进行微调！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Information);
                    this.SetProcCtrlEnable(false);
                    this.CloseProcessForm(DialogResult.OK);
                }
            }
        }
        #endregion

        public override void UpdateLanguage(Hashtable hsTable, Hashtable hsProtocalTable)
        {
            string strLanguageKey;

            // The base language update runs before the child headers are set.
            base.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelModLocation", hsTable, out strLanguageKey))
            {
                strLanguageKey = "选择新灯板的位置";
            }

            // When _isChangeScanBd is set, the destination header is always the fixed
            // receiving-card text, whatever the language table holds.
            if (this._isChangeScanBd)
            {
                strLanguageKey = "选择新接收卡的位置";
            }

            this.uc_DestSelect.HeadText = strLanguageKey;
            this.uc_DestSelect.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SelModCoefs", hsTable, out strLanguageKey))
            {
                strLanguageKey = "选择系数来源";
            }
            this.uc_CoefsSource.HeadText = strLanguageKey;
            this.uc_CoefsSource.UpdateLanguage(hsTable, hsProtocalTable);

            // The adjust panel has no header to set here and only refreshes its own text.
            this.uc_CoefsAdjust.UpdateLanguage(hsTable, hsProtocalTable);

            if (!CustomTransform.GetLanguageString("SaveCoefficiect", hsTable, out strLanguageKey))
            {
                strLanguageKey = "保存校系数";
            }

            this.uc_StartUploadCoef.HeadText = strLanguageKey;

            // The next button reads Finish only at the Upload step, the same rule SetNextStep and
            // SetLastStep follow, so running this again keeps the label matching CurStep.
            if (CurStep == ChangeModStep.Upload)
            {
                strLanguageKey = "";
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out strLanguageKey))
                {
                    strLanguageKey = "完成";
                }
            }
            else
            {
                strLanguageKey = "";
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strLanguageKey))
                {
                    strLanguageKey = "下一步";
                }
            }
            this.crystalButton_nextStep.Text = strLanguageKey;
        }

        /// <summary>
        /// 隐藏所有控件
        /// </summary>
        private void HideAllCtrl()
        {
            // Called before exactly one panel is made visible, so at most one step's panel shows
            // at a time.
            this.uc_DestSelect.Visible = false;
            this.uc_CoefsSource.Visible = false;
            this.uc_CoefsAdjust.Visible = false;
            this.uc_StartUploadCoef.Visible = false;
        }

        /// <summary>
        /// 设置下一步
        /// </summary>
        private void SetNextStep()
        {
            // Each call handles the current step and returns early, without changing CurStep,
            // whenever validation fails or the progress form does not end with OK.
            string strMessage = string.Empty;
            if (CurStep == ChangeModStep.GetDestArea)
            {
                // 替换模块的箱体信息
                List<ScanBoardSelectedAreaInfo> scanBoardSelectedAreaInfoList;
                // Only the first selected area is used, and a null or empty selection is rejected.
                this.uc_DestSelect.GetSelectedArea(out scanBoardSelectedAreaInfoList);
                if (scanBoardSelectedAreaInfoList == null || scanBoardSelectedAreaInfoList.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("MustSelectedModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "请双击更换灯板所在的箱体进入灯板模式选择箱体中的接收卡！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);

                    return;
                }

                ScanBoardRegionInfo tempScanInfo = scanBoardSelectedAreaInfoList[0].ScanBoardInfo;

                // 判断有无选择替换的模块
                if (scanBoardSelectedAreaInfoList[0].SelectedRectInSB == null || scanBoardSelectedAreaInfoList[0].SelectedRectInSB.Count == 0)
                {
                    if (!CustomTransform.GetLanguageString("SelectedChangedMod", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "请选择更换的灯板！";
                    }
                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);
                    return;
                }
                else if (!this._isChangeScanBd && scanBoardSelectedAreaInfoList[0].SelectedRectInSB[0].Equals(new Rectangle(0, 0, tempScanInfo.Width, tempScanInfo.Height)))
                {
                    if (!CustomTransform.GetLanguageString("MustSelectedModule", Frm_CorrectionConfig.HsLangTable, out strMessage))
                    {
                        strMessage = "请双击更换灯板所在的箱体进入灯板模式选择箱体中的接收卡！";
                    }

                    this.ShowCustomMessageBox(this.ParentForm, strMessage, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);

                    return;
                }

                // The chosen area is kept for the adjust panel, the matrix write and the flash
                // save.
                this._changedModAreaInfo = scanBoardSelectedAreaInfoList[0];
                // The selection is handed to the coefficient source before the step changes, so
                // that it can build the map of neighbouring modules (or receiving cards).
                if (this._isChangeScanBd)
                {
                    this.uc_CoefsSource.SetNearScanBdMap(tempScanInfo);
                }
                else
                {
                    this.uc_CoefsSource.SetNearModuleMap(scanBoardSelectedAreaInfoList[0]);
                }
                // The LED selection highlight is hidden, and the full selection list is given to
                // the upload panel, before the view switches to the source panel.
                this.uc_DestSelect.ShowLEDSelected(false);
                this.uc_StartUploadCoef.ScanBoardSelectedInfo = scanBoardSelectedAreaInfoList;
                this.HideAllCtrl();
                this.uc_CoefsSource.SetUploadModeVisible(true);
                this.uc_CoefsSource.Visible = true;
                // The back button appears once the wizard has left the first step.
                this.crystalButton_lastStep.Visible = true;
                this.CurStep = ChangeModStep.GetCoefs;
            }
            else if (CurStep == ChangeModStep.GetCoefs)
            {
                string errStr = "";
                // The source panel checks its own inputs and supplies the error text shown when
                // they are invalid.
                if (!this.uc_CoefsSource.CheckUIValid(out errStr))
                {
                    this.ShowCustomMessageBox(this.ParentForm, errStr, string.Empty, MessageBoxButtons.OK, Windows.Forms.MessageBoxIconType.Error);

                    return;
                }

                //把得到的数据通过处理过程窗体发送给校正控件
                List<ScanBoardSelectedAreaInfo> list = new List<ScanBoardSelectedAreaInfo>();
                // The adjust panel is given a list holding only the single chosen area.
                list.Add(this._changedModAreaInfo);

                this.uc_CoefsAdjust.SetAdjustArea(list);
                // The coefficient request starts before the progress form opens; the callbacks
                // close the form, and only an OK result lets the wizard go on to Adjust.
                this.SetProcCtrlEnable(true);
                if (this._isChangeScanBd)
                {
                    this.uc_CoefsSource.GetChangeScanBdAdjustMatrix();
                }
                else
                {
                    this.uc_CoefsSource.GetChangeModAdjustMatrix();
                }
                if (!CustomTransform.GetLanguageString("BusyPreAdjustMod", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "正在预处理更换灯板的校正数据，请稍后...";
                }

                //开始显示处理过程进度条
                DialogResult dr = this.SetProcCtrlText(strMessage, false);
                if (dr != DialogResult.OK)
                {
                    return;
                }

                this.HideAllCtrl();
                // The adjust panel takes the coefficient type that the source panel finally used.
                this.uc_CoefsAdjust.SetCoefType(this.uc_CoefsSource.CurCoefType);
                this.uc_CoefsAdjust.Visible = true;
                this.CurStep = ChangeModStep.Adjust;
            }
            else if (CurStep == ChangeModStep.Adjust)
            {
                // Moving to Upload hands over the coefficient list filled in by
                // OnCompletedGetCoefsEvent, hides the upload and apply-to-other options, and sets
                // the full-screen flag from the destination picker.
                this.uc_CoefsAdjust.Visible = false;
                this.uc_StartUploadCoef.CurcoefType = this.uc_CoefsSource.CurCoefType;
                this.uc_StartUploadCoef.SetUploadVisible(false);
                this.uc_StartUploadCoef.SetApplyToOtherVisible(false);
                this.uc_StartUploadCoef.UploadCoefsInfoList = this._changedModCoefs;
                // The extend-screen flag is copied into CorrectionGlobal first and then read back
                // for the upload panel.
                CorrectionGlobal.IsUseExtendScreen = this._isUseExtendScreen;
                this.uc_StartUploadCoef.IsUseExtendScreen = CorrectionGlobal.IsUseExtendScreen;
                this.uc_StartUploadCoef.IsFullScreenSelected = this.uc_DestSelect.GetCurrentSelectType() == AreaSelectType.FullScreen;
                this.uc_StartUploadCoef.Visible = true;
                this.CurStep = ChangeModStep.Upload;
            }
            else if (CurStep == ChangeModStep.Upload)
            {
                // At the Upload step, pressing next ends the wizard without changing CurStep.
                this.OnCompleteSettingEvent(this, EventArgs.Empty);
                return;
            }

            // Only a move into Upload changes the button label here; the earlier steps keep the
            // Next Step text.
            if (CurStep == ChangeModStep.Upload)
            {
                strMessage = "";
                if (!CustomTransform.GetLanguageString("Finish", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "完成";
                }
                this.crystalButton_nextStep.Text = strMessage;
            }
        }

        /// <summary>
        /// 设置上一步
        /// </summary>
        private void SetLastStep()
        {
            // All panels are hidden first and then the previous step's panel is shown. Each branch
            // moves back exactly one step, and leaving Upload restores the Next Step label.
            this.HideAllCtrl();

            if (CurStep == ChangeModStep.Upload)
            {
                string strMessage = "";
                if (!CustomTransform.GetLanguageString("NextStep", Frm_CorrectionConfig.HsLangTable, out strMessage))
                {
                    strMessage = "下一步";
                }
                this.crystalButton_nextStep.Text = strMessage;
                this.uc_CoefsAdjust.Visible = true;
                this.CurStep = ChangeModStep.Adjust;
            }
            else if (this.CurStep == ChangeModStep.Adjust)
            {
                this.uc_CoefsSource.Visible = true;
                this.CurStep = ChangeModStep.GetCoefs;
            }
            else if (this.CurStep == ChangeModStep.GetCoefs)
            {
                this.uc_DestSelect.Visible = true;
                this.CurStep = ChangeModStep.GetDestArea;
            }

            // The back button is hidden again once the wizard is on the first step.
            if (CurStep == ChangeModStep.GetDestArea)
            {
                this.crystalButton_lastStep.Visible = false;
            }
        }

        /// <summary>
        /// 灯板更换配置界面加载事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void UC_ChangeModule_Load(object sender, EventArgs e)
        {
            // InitUI runs before UpdateLanguage so that the language headers are the final ones.
            // The back button is hidden because the wizard starts at GetDestArea.
            this.InitUI();
            this.UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            this.crystalButton_lastStep.Visible = false;     // 隐藏上一步按钮
            // Cleanup is tied to Disposed, so it runs only after this control has loaded.
            this.Disposed += new EventHandler(this.UC_ChangeModule_Disposed);
        }

        /// <summary>
        /// 灯板更换配置界面释放事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void UC_ChangeModule_Disposed(object sender, EventArgs e)
        {
            // The LED selection is released before the destination picker itself is disposed.
            this.uc_DestSelect.DisposeLEDSelected();
            this.uc_DestSelect.Dispose();
        }

        /// <summary>
        /// “下一步”按钮单击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_nextStep_Click(object sender, EventArgs e)
        {
            this.SetNextStep();
        }

        /// <summary>
        /// “上一步”按钮单击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_lastStep_Click(object sender, EventArgs e)
        {
            this.SetLastStep();
        }

        /// <summary>
        /// “返回”按钮单击事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_restart_Click(object sender, EventArgs e)
        {
            // Ends the wizard from any step through the same completion event as Finish, without
            // starting any further upload.
            this.uc_CoefsAdjust.Visible = false;
            this.OnCompleteSettingEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 操作框键盘弹起事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        public void UC_ChangeModule_KeyUp(object sender, KeyEventArgs e)
        {
            // Keyboard input goes only to the destination picker, whichever step is showing.
            this.uc_DestSelect.UC_SelectOperatedArea_KeyUp(sender, e);
        }

        /// <summary>
        /// 操作框键盘按下事件
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="e">事件参数</param>
        public void UC_ChangeModule_KeyDown(object sender, KeyEventArgs e)
        {
            // Key-down events are passed on in the same way as key-up events.
            this.uc_DestSelect.UC_SelectOperatedArea_KeyDown(sender, e);
        }
    }
}
