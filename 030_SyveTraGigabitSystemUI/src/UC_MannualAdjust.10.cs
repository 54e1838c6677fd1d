using log4net;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO;
using Nova.IO.Port;
using SyveTra.Common.Gamma;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9930Caculater;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MannualAdjust : UserControl
    {
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// Copies the chip's gain description from _screenGainStepInfoDict. Gain is marked as
        /// supported only when the chip says so and also provides step info. Returns false only
        /// when the chip type is not in the dictionary.
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _screenGainStepInfoDict[getChipType].IsSupportCurrentGain;

                _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[getChipType];
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_screenGainStepInfoDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                }

                SystemLogCtrl.Info("读到的驱动芯片是否支持电流增益：" + _curDisplayChipInfo.ReadChipSucAndSupportGain);
                return true;
            }
            else
            {
                SystemLogCtrl.Info("读到的驱动芯片在芯片列表中未找到，无法调节电流增益");
                return false;
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        private void UpDateDriverChipNew()
        {
            _curDisplayChipInfo.ChipType = _newChipSystem.ChipType;
            _curDisplayChipInfo.IsNewChip = true;
            _curDisplayChipInfo.NewChipGain = new CurChipInfoNew() { NewChipGain = _newChipSystem };
            _curDisplayChipInfo.ReadChipSucAndSupportGain = _newChipSystem.IsSupportCurrentGain;
            if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
            {
                // Default gains are loaded only on the first display, and only when no saved gain
                // value has been loaded. This keeps later refreshes from overwriting what the user
                // adjusted.
                if (_frmIsFirstVisible && !_isLoadGainValue)
                {
                    _frmIsFirstVisible = false;
                    GetDefaulCurrentGainStepNew();
                }
                ConstructChipRegistorInfoNew();
            }
            // Reassigning the property pushes the possibly updated gains and brightness back
            // through the SetColorBrightInfo setter.
            SetColorBrightInfo = this._colorTempBrightInfo;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// Resolves gain support for a legacy chip. On a failed read, an unknown chip or a missing
        /// register config, this leaves ReadChipSucAndSupportGain false and ChipType set to
        /// Unknown.
        /// </summary>
        private void UpdateDriverChip(bool isReadSuccess, ChipType chip)
        {
            if (isReadSuccess)
            {
                _curDisplayChipInfo.ChipType = chip;
                if (!this.FindDriverChipType(chip))
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_frmIsFirstVisible && !_isLoadGainValue)
                    {
                        _frmIsFirstVisible = false;
                        GetDefaulCurrentGainStep(_curDisplayChipInfo.ChipType); //第一次显示的时候需要给值
                    }
                    ConstructChipRegistorInfo(_curDisplayChipInfo.ChipType);
                }
                else
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    _curDisplayChipInfo.ChipType = ChipType.Unknown;
                }
            }
            else
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }
            SetColorBrightInfo = this._colorTempBrightInfo;
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        private void ConstructChipRegistorInfo(ChipType chipType)
        {
            this._chipRegistorInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);
            if (this._chipRegistorInfo == null)
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// For new-chip systems, support is ultimately decided by the decorator's own
        /// ReadChipSucAndSupportGain, not by IsSupportCurrentGain alone.
        /// </summary>
        private void ConstructChipRegistorInfoNew()
        {
            if (!_curDisplayChipInfo.NewChipGain.NewChipGain.ReadChipSucAndSupportGain)
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        private bool GetDefaulCurrentGainStepNew()
        {
            int redGainValue = 0, blueGainValue = 0;
            float voltageGain = 0;
            if (_curDisplayChipInfo.NewChipGain.NewChipGain != null)
            {
                // Only the red default is used, and it is applied to all three channels. The blue
                // and voltage outputs are ignored, and each value is truncated to a byte.
                _curDisplayChipInfo.NewChipGain.NewChipGain.GetDefaultGain(out redGainValue, out blueGainValue, out voltageGain);
                _colorTempBrightInfo.RedGain = (byte)redGainValue;
                _colorTempBrightInfo.GreenGain = (byte)redGainValue;
                _colorTempBrightInfo.BlueGain = (byte)redGainValue;
                return true;
            }
            else
            {
                return false;
            }
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int redGainValue = 0;
            int blueGainValue = 0;
            float voltageGain = 0;
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {

                _screenGainStepInfoDict[getChipType].GetDefaultGain(out redGainValue, out blueGainValue, out voltageGain);
                _colorTempBrightInfo.RedGain = (byte)redGainValue;
                _colorTempBrightInfo.GreenGain = (byte)redGainValue;
                _colorTempBrightInfo.BlueGain = (byte)redGainValue;
                return true;
            }
            return false;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 点击了刷新按钮
        /// </summary>
        public void ClickedRefreshSBParameterInfo()
        {
            if (!DetectSeverWhenSetInfo(false))
            {
                return;
            }
            if (!DetectScreenInfoIsValid(true))
            {
                return;
            }

            _curReadSBReason = ReadSBPropertyReason.ClickRefreshButton;
            RefreshSBParametersInfo();
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 刷新接收卡信息
        /// </summary>
        /// <returns>是否正在进行，true表示正在刷新，不能再刷新</returns>
        public bool RefreshSBParametersInfo()
        {
            // _isRefreshBrightness serves as a reentrancy guard. It is set before the read starts
            // and is cleared on each early-exit path, on disposal, after completion and on a
            // failed send.
            if (_isRefreshBrightness)
            {
                return false;
            }
            _isRefreshBrightness = true;
            if (this._readScanBoardParameter == null)
            {
                _isRefreshBrightness = false;
                return false;
            }
            // When the read cannot begin, a message box is shown only for a user-initiated
            // refresh. Automatic refreshes fail silently.
            if (this._readScanBoardParameter.BeginReadScanBoardParamters() != Nova.Result.ProcResult.Normal)
            {
                if (_curReadSBReason == ReadSBPropertyReason.ClickRefreshButton)
                {
                    string showInfo = FrmMain_DisplayAdjustment.GetLangControlText("ScreenInfoInvalidNotAdjsut", "当前屏体信息无效，无法刷新!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, showInfo, "", MessageBoxButtons.OK,
                  MessageBoxIconType.Information);
                }

                _isRefreshBrightness = false;
                return false;
            }
            return true;
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 刷新时，开始处理一发数据，刷新亮度
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数，用于获得所有的命令</param>
        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgs e)
        {
            if (_frmIsDispose)
            {
                _isRefreshBrightness = false;
                return;
            }

            ReadAllParameters(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);
        }
#endif
#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 一路接收卡数据接收完成后，显示在界面上
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">完成事件参数</param>
        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender,
            ReadScanBoardParametersCompleteArgs e)
        {
            if (_frmIsDispose)
            {
                return;
            }
            try
            {
                if (!this.InvokeRequired)
                {
                    bool isRefreshSelectedScanBoard = false;
                    ScanBoardProperty curSelectedSBProperty = null;
                    if (e.IsReadSuccess)
                    {
                        //读到的Gamma校正系数要赋值给当前的缓存
                        if (_scanBoardProp == null)
                        {
                            _scanBoardProp = new ScanBoardProperty();
                        }

                        if (e.GammaTable != null)
                        {
                            Array.Copy(e.GammaTable, 0, _scanBoardProp.RedGammaTable, 0, _scanBoardProp.RedGammaTable.Length);
                        }
                        if (e.GreenGammaTable != null)
                        {
                            Array.Copy(e.GreenGammaTable, 0, _scanBoardProp.GreenGammaTable, 0, _scanBoardProp.GreenGammaTable.Length);
                        }
                        if (e.BlueGammaTable != null)
                        {
                            Array.Copy(e.BlueGammaTable, 0, _scanBoardProp.BlueGammaTable, 0, _scanBoardProp.BlueGammaTable.Length);
                        }
                        if (_IsOpen22Bit)
                        {
                            if (e.ExtendGammaTable != null)
                            {
                                Array.Copy(e.ExtendGammaTable, 0, _scanBoardProp.ExtendRedGammaTable, 0, _scanBoardProp.ExtendRedGammaTable.Length);
                            }
                            if (e.ExtendGreenGammaTable != null)
                            {
                                Array.Copy(e.ExtendGreenGammaTable, 0, _scanBoardProp.ExtendGreenGammaTable, 0, _scanBoardProp.ExtendGreenGammaTable.Length);
                            }
                            if (e.ExtendBlueGammaTable != null)
                            {
                                Array.Copy(e.ExtendBlueGammaTable, 0, _scanBoardProp.ExtendBlueGammaTable, 0, _scanBoardProp.ExtendBlueGammaTable.Length);
                            }
                        }
                        PackageRequestReadData response = (PackageRequestReadData)e.Request;
                        byte[] scanBoardBytes = null;
                        if (TGProtocolParser.ParseOnePackageSBParameters(response, out scanBoardBytes) == true)
                        {
                            // Only the low four bits of byte 402 of the parsed receiving-card
                            // block are kept as the gamma mode. It is checked further down: 2
                            // always turns the 22-bit gamma tables off, and 1 turns them off only
                            // on a Chip_ICN2053 card.
                            gammaModeType = (byte)(scanBoardBytes[402] & 0x0F);
                            #region 扫描板数据数组解析成扫描板对应的属性

                            // The gamma tables copied from the event above live in the old
                            // _scanBoardProp. They are kept here because the object is replaced
                            // next, and then copied back over whatever FromArray or
                            // e.ScanBoardProp supplied. The copies use the cached lengths, so the
                            // new tables must be at least that long.
                            ScanBoardProperty sbPropCache = _scanBoardProp;
                            _scanBoardProp = new ScanBoardProperty();
                            if (e != null && e.ScanBoardProp != null)
                            {
                                _scanBoardProp = e.ScanBoardProp;
                            }
                            else
                            {
                                _scanBoardProp.FromArray(scanBoardBytes);
                            }
                            Array.Copy(sbPropCache.RedGammaTable, _scanBoardProp.RedGammaTable,
                               sbPropCache.RedGammaTable.Length);
                            Array.Copy(sbPropCache.GreenGammaTable, _scanBoardProp.GreenGammaTable,
                               sbPropCache.GreenGammaTable.Length);
                            Array.Copy(sbPropCache.BlueGammaTable, _scanBoardProp.BlueGammaTable,
                        sbPropCache.BlueGammaTable.Length);
                            Array.Copy(sbPropCache.ExtendRedGammaTable, _scanBoardProp.ExtendRedGammaTable,
                              sbPropCache.ExtendRedGammaTable.Length);
                            Array.Copy(sbPropCache.ExtendGreenGammaTable, _scanBoardProp.ExtendGreenGammaTable,
                         sbPropCache.ExtendGreenGammaTable.Length);
                            Array.Copy(sbPropCache.ExtendBlueGammaTable, _scanBoardProp.ExtendBlueGammaTable,
                         sbPropCache.ExtendBlueGammaTable.Length);
                            // The clone is a snapshot for the UI update below. The gamma tables
                            // are copied into it again after CustomGammaInfo is taken, so both
                            // objects carry the same tables.
                            curSelectedSBProperty = (ScanBoardProperty)_scanBoardProp.Clone();  //赋值记录，后面就算Gamma发生变化，也无影响

                            #region 解析Gamma值
                            if (CustomGammaInfo == null)
                            {
                                CustomGammaInfo = new CustomGammaInfo();
                            }
                            _scanBoardProp.CustomGammaInfo.CopyTo(CustomGammaInfo);

                            Array.Copy(_scanBoardProp.RedGammaTable, curSelectedSBProperty.RedGammaTable,
                        _scanBoardProp.RedGammaTable.Length);
                            Array.Copy(_scanBoardProp.GreenGammaTable, curSelectedSBProperty.GreenGammaTable,
                               _scanBoardProp.GreenGammaTable.Length);
                            Array.Copy(_scanBoardProp.BlueGammaTable, curSelectedSBProperty.BlueGammaTable,
                               _scanBoardProp.BlueGammaTable.Length);
                            Array.Copy(_scanBoardProp.ExtendRedGammaTable, curSelectedSBProperty.ExtendRedGammaTable,
                        _scanBoardProp.ExtendRedGammaTable.Length);
                            Array.Copy(_scanBoardProp.ExtendGreenGammaTable, curSelectedSBProperty.ExtendGreenGammaTable,
                               _scanBoardProp.ExtendGreenGammaTable.Length);
                            Array.Copy(_scanBoardProp.ExtendBlueGammaTable, curSelectedSBProperty.ExtendBlueGammaTable,
                               _scanBoardProp.ExtendBlueGammaTable.Length);

                            _curGammaAdjustInfo.GrayBit = _scanBoardProp.GrayDepth;
                            SystemLogCtrl.Info(" GrayBit = " + _curGammaAdjustInfo.GrayBit);

                            #endregion
                            if (scanBoardBytes != null)
                            {
                                // A value of 0x55 at byte 369 means gray-level priority. Any other
                                // value, including zero, falls back to contrast priority.
                                if (scanBoardBytes[369] == 0x55)
                                {
                                    _priorityMode = PriorityMode.PriorityToGrayLevel;
                                }
                                else
                                {
                                    _priorityMode = PriorityMode.PriorityToContrast;
                                }
                                // These five codes at byte 304 disable the color temperature and
                                // color gamut buttons. Every other code enables them.
                                if (scanBoardBytes[304] == 0x04 || scanBoardBytes[304] == 0x14 ||
                                    scanBoardBytes[304] == 0x24 || scanBoardBytes[304] == 0x34
                                    || scanBoardBytes[304] == 0x05)
                                {
                                    _isEnableGamutMode = false;
                                }
                                else
                                {
                                    _isEnableGamutMode = true;
                                }
                            }
                            if (curSelectedSBProperty != null)
                            {
                                isRefreshSelectedScanBoard = true;
                            }
                            if (_scanBoardProp != null && _scanBoardProp.StandardLedModuleProp != null)
                            {
                                _newChipSystem = new DisplayAdjustChipGainDecorator(_scanBoardProp);
                            }
                            //为防止客户看到Gamma部分后误操作，可以将Gamma部分隐藏
                            if (_scanBoardProp.StandardLedModuleProp != null &&
                                _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 &&
                                ((ChipSUM2033ExtendProperty)_scanBoardProp.ChipPropey).UsingSUM2033Gamma)
                            {
                                groupBox_Gamma.Visible = false;
                            }
                            else
                            {
                                groupBox_Gamma.Visible = true;
                            }
                            #endregion
                        }
                    }

                    //点击刷新或默认原因读到的数据，重新显示扫描板属性
                    if (_curReadSBReason == ReadSBPropertyReason.ClickRefreshButton ||
                        _curReadSBReason == default(ReadSBPropertyReason))
                    {
                        if (isRefreshSelectedScanBoard)
                        {

                            if (_priorityMode == PriorityMode.PriorityToGrayLevel)
                            {
                                radioButton_graylevel1.Checked = true;
                                radioButton_contrast1.Checked = false;
                            }
                            else
                            {
                                radioButton_contrast1.Checked = true;
                                radioButton_graylevel1.Checked = false;
                            }

                            if (_isEnableGamutMode)
                            {
                                button_ColorTemp.Enabled = true;
                                button_ColorGamut.Enabled = true;
                            }
                            else
                            {
                                button_ColorTemp.Enabled = false;
                                button_ColorGamut.Enabled = false;
                            }
                            _strGlobalBright = _scanBoardProp.Brightness.ToString();
                            _strRBright = curSelectedSBProperty.RedBright.ToString();
                            _strGBright = curSelectedSBProperty.GreenBright.ToString();
                            _strBBright = curSelectedSBProperty.BlueBright.ToString();

                            _colorTempBrightInfo.RedBright = (byte)curSelectedSBProperty.RedBright;
                            _colorTempBrightInfo.GreenBright = (byte)curSelectedSBProperty.GreenBright;
                            _colorTempBrightInfo.BlueBright = (byte)curSelectedSBProperty.BlueBright;
                            //校正初始化选择模式
                            InitializeColor();
                            UpdateGammaValue(curSelectedSBProperty.GammaValue, e.Request.PortName, e.Request.DesAddr);

                            if (curSelectedSBProperty.StandardLedModuleProp != null)
                            {
                                if (curSelectedSBProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                                {
                                    hScrollBar_GammaValue.Enabled = false;
                                    hScrollBar_LowGreyPull.Enabled = false;
                                    radioButton_CurveAdjust.Enabled = false;
                                    radioButton_CustomGammaAdjust.Checked = true;
                                    radioButton_CustomGammaAdjust.Enabled = false;
                                    crystalButton_CustomConfig.Enabled = false;
                                }
                                // _newChipSystem is only rebuilt when StandardLedModuleProp is
                                // present, which this branch already requires. Otherwise it keeps
                                // the value left by an earlier read.
                                if (_newChipSystem.IsNewChip)
                                {
                                    UpDateDriverChipNew();
                                }
                                else
                                {
                                    UpdateDriverChip(true, curSelectedSBProperty.StandardLedModuleProp.DriverChipType);
                                    if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                                    {
                                        _strGain = " R " + curSelectedSBProperty.RedGain
                                            + " G " + curSelectedSBProperty.GreenGain
                                            + " B " + curSelectedSBProperty.BlueGain;
                                    }
                                }
                            }
                            else
                            {
                                // This branch is entered only when StandardLedModuleProp is null,
                                // so the chip type is passed as unknown.
                                UpdateDriverChip(false, ChipType.Unknown);
                            }

                            // 解析并更新亮度
                            ParseAndUpdateGlobalBright(curSelectedSBProperty);

                            if (RefreshSBParametersInfoEvent != null)
                            {
                                RefreshSBParametersInfoEvent.Invoke(_curDisplayChipInfo.ReadChipSucAndSupportGain,
                                    EventArgs.Empty);
                            }
                            //初始化旧芯片的低灰参数
                            InitJuJiChipBrightLowGray(curSelectedSBProperty);
                            if (gammaModeType == 2)
                            {
                                _IsOpen22Bit = false;
                            }
                            else if (gammaModeType == 1 && curSelectedSBProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053)
                            {
                                _IsOpen22Bit = false; //显示调节和测试界面不再检查3096时输出最大16bit
                            }
                        }
                        else
                        {
                            UpdateDriverChip(false, ChipType.Unknown);
                        }
                        SwitchModeStateICON(radioButton_graylevel1.Checked);
                    }

                    // The busy flag is cleared before the one-time setup, so another refresh can
                    // start while the background task below is still running.
                    _isRefreshBrightness = false;
                    // InitCount guards the one-time setup. The scanner function list, video source
                    // format, low-grey slope and TBS gamma are fetched on a worker thread only
                    // after the first completed read, and never again.
                    if (InitCount == 0)
                    {
                        ChipEffectiveType lowEffect;
                        // If the card reports that the low-effect gamma is set, 16-bit is forced.
                        // Otherwise the effective bit depth comes from the driver chip type.
                        if (_scanBoardProp.IsSetLowEffectGamma)
                        {
                            lowEffect = ChipEffectiveType.ChipEffectiveType_16bit;
                        }
                        else
                        {
                            lowEffect = CustomTransform.GetChipEffectiveType(_scanBoardProp.StandardLedModuleProp.DriverChipType);
                        }
                        _low_effect = (int)lowEffect;
                        Task.Factory.StartNew(() =>
                        {
                            GetSannerFunctionList();
                            GetVideoSourceFormat();
                            GetLowGreySlopeValue();
                            UpdateTBSGammaUI();
                        });
                        InitCount++;
                    }
                }
                else
                {
                    // The lock and the dispose check keep the handler from marshalling onto a
                    // control that is being disposed. BeginInvoke reruns this same handler on the
                    // UI thread, where the branch above does the work.
                    lock (_frmDisposeObj)
                    {
                        if (!_frmIsDispose)
                        {
                            CompleteReadSBParametersEventHandler del =
                                ReadScanBoardParameter_CompleteParamtersEvent;
                            this.BeginInvoke(del, new object[] { sender, e });
                        }
                    }
                }
                // The progress message form is closed on every pass, both the marshalling pass and
                // the UI-thread pass, as well as on an exception.
                _closeMsgFrm(true);

            }
            catch (Exception exp)
            {
                // Clearing the busy flag here is required; if it stayed set, every later
                // RefreshSBParametersInfo call would return false forever.
                this._isRefreshBrightness = false;
                SystemLogCtrl.Info("处理读接收卡完成的事件时异常:" + exp.Message);
                _closeMsgFrm(true);
            }
        }

        /// <summary>
        /// 读一个接收卡的参数信息
        /// </summary>
        /// <param name="commPort">通讯端口名</param>
        /// <param name="senderIndex">发送卡索引</param>
        /// <param name="portIndex">端口索引</param>
        /// <param name="scanBoardIndex">接收卡索引</param>
        /// <param name="callBack">完成回调事件</param>
        private void ReadAllParameters(string commPort, byte senderIndex, byte portIndex,
            ushort scanBoardIndex, CompletePackageRequestEventHandler callBack)
        {
            string tag = StaticValue.ReadOnePackageSBParametersTag;
            if (_curReadSBReason == ReadSBPropertyReason.ClickRefreshButton)
            {
                // A refresh requested by a click is dropped when the panel is hidden. The busy
                // flag is reset so that the next request is not blocked.
                if (!this.Visible)
                {
                    _isRefreshBrightness = false;
                    return;
                }
            }
            PackageRequestReadData request =
                TGProtocolParser.ReadOnePackageSBParameters(commPort, senderIndex, portIndex,
                scanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, null, callBack);
            bool isSendSucc = _serverProxy.SendRequestReadData(request);
            // The busy flag is set to the outcome of the send. A failed send frees the guard at
            // once, because no completion event will arrive to clear it.
            _isRefreshBrightness = isSendSucc;
        }

        /// <summary>
        /// 获取发送卡冗余的信息字典
        /// </summary>
        private void GetSenderRedundancyInfoDic()
        {
            // The nested dictionary is rebuilt from _curSenderRedundancyDic. The outer key is the
            // communication port name, and the inner key is the master sender/port string from
            // GetRedundancyAddStr. A duplicate master sender and port on one port makes Add throw.
            lock (_redundancyInfoObj)
            {
                if (_redundancyInfoDicDic == null)
                {
                    _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                }
                else
                {
                    _redundancyInfoDicDic.Clear();
                }
            }
            if (_curSenderRedundancyDic != null && _curSenderRedundancyDic.Count > 0)
            {
                string strKey = "";
                foreach (string key in _curSenderRedundancyDic.Keys)
                {
                    // Ports with a null or empty redundancy list get no entry, so senders only
                    // look up ports that actually have backups.
                    if (_curSenderRedundancyDic[key] == null || _curSenderRedundancyDic[key].Count <= 0)
                    {
                        continue;
                    }
                    lock (_redundancyInfoObj)
                    {
                        _redundancyInfoDicDic.Add(key, new Dictionary<string, SenderRedundancyInfo>());
                    }
                    for (int i = 0; i < _curSenderRedundancyDic[key].Count; i++)
                    {
                        strKey = GetRedundancyAddStr(_curSenderRedundancyDic[key][i].MasterSenderIndex,
                            _curSenderRedundancyDic[key][i].MasterPortIndex);
                        lock (_redundancyInfoObj)
                        {
                            _redundancyInfoDicDic[key].Add(strKey, (SenderRedundancyInfo)_curSenderRedundancyDic[key][i].Clone());
                        }
                    }
                }
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 设置亮度信息前，先做些常规检查
        /// </summary>
        /// <returns></returns>
        private bool DetectSeverWhenSetInfo(bool markForSave = true)
        {
            if (_serverProxy == null)
            {
                SystemLogCtrl.Info("当前服务对象为空");
                return false;
            }
            string curMsg = "！";
            // An empty equipment table means no control system is connected; the user is warned
            // and nothing is sent.
            if (_serverProxy.EquipmentTable.Count <= 0)
            {
                curMsg = "当前未连接到控制系统!";
                curMsg = FrmMain_DisplayAdjustment.GetLangControlText("CurHasNoContrlSystem", curMsg);
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, curMsg, "", MessageBoxButtons.OK,
              MessageBoxIconType.Warning);
                return false;
            }
            // Passing these checks already flags the brightness settings as needing to be saved to
            // hardware, before anything is sent, unless markForSave is false.
            if (markForSave && _saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
            return true;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 设置亮度信息前，先检查一下亮度调节所需要的屏有效信息
        /// </summary>
        /// <param name="bOnlyNoticeAllInValid">只有所有屏都无效时，才提示</param>
        /// <returns></returns>
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid)
        {
            int invalidScreenNum = 0;
            ScreenIsValidForDisplay detectResult = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfo,
                out invalidScreenNum);
            if (detectResult == ScreenIsValidForDisplay.AllScreenInvalid)
            {
                string curMsg = FrmMain_DisplayAdjustment.GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, curMsg, "", MessageBoxButtons.OK,
              MessageBoxIconType.Warning);
                return false;
            }
            if (detectResult == ScreenIsValidForDisplay.SomeScreenInvalid)
            {
                // In this mode a partly missing combined screen is accepted silently, and a
                // warning appears only when every screen is missing.
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }
                if (_isContinueWhenSomeScreenInvalid)
                {
                    return true;
                }
                string curMsg = FrmMain_DisplayAdjustment.GetLangControlText("CombineScreenHas", "当前组合屏中有") + invalidScreenNum
                    + FrmMain_DisplayAdjustment.GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");
                if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, curMsg, "", MessageBoxButtons.YesNo,
              MessageBoxIconType.Warning) == DialogResult.Yes)
                {
                    // After the user confirms once, later checks in this session proceed without
                    // asking again.
                    _isContinueWhenSomeScreenInvalid = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.cs holds
        /// <summary>
        /// 设置红的亮度
        /// </summary>
        /// <param name="sendData">发送的数据</param>
        private void SendRedBrightness(byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendRedBright-" + sendData);
            if (BegeinSendDataToHardWareEvent != null)
            {
                // Red is sent twice, as the plain red and the V-red brightness, with the same
                // value. Listeners are notified of both operations.
                BegeinSendDataToHardWareEvent.Invoke(_displayIndex, OperateType.SendRedBright, sendData);
                BegeinSendDataToHardWareEvent.Invoke(_displayIndex, OperateType.SendVRedBright, sendData);
            }
            PackageRequestWriteData request = null;
            // Each sender/port pair of every communication port gets a broadcast to all of its
            // receiving cards. If the pair has a redundancy entry, the same command also goes to
            // its slave sender and port.
            foreach (string portName in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[portName].Count; i++)
                {
                    request = TGProtocolParser.SetRedBrightness(portName, _curAllScreenPortAddrDic[portName][i].SenderIndex,
                     _curAllScreenPortAddrDic[portName][i].PortIndex,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       StaticValue.SendRedBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    request = TGProtocolParser.SetVRedBrightness(portName, _curAllScreenPortAddrDic[portName][i].SenderIndex,
                     _curAllScreenPortAddrDic[portName][i].PortIndex,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       StaticValue.SendVRedBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    // The lookup key is built from the master indices, matching how
                    // GetSenderRedundancyInfoDic filled the dictionary.
                    if (_redundancyInfoDicDic.ContainsKey(portName))
                    {
                        string strKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[portName][i].SenderIndex,
                            _curAllScreenPortAddrDic[portName][i].PortIndex);
                        if (_redundancyInfoDicDic[portName].ContainsKey(strKey))
                        {
                            request = TGProtocolParser.SetRedBrightness(portName, _redundancyInfoDicDic[portName][strKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[portName][strKey].SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendRedBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                            request = TGProtocolParser.SetVRedBrightness(portName, _redundancyInfoDicDic[portName][strKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[portName][strKey].SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendVRedBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }
            }
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif

#if UC_MANNUALADJUST_COPY // repeats a member that UC_MannualAdjust.Brightness.cs holds
        /// <summary>
        /// 设置绿的亮度，向所有端口发送这个命令
        /// </summary>
        /// <param name="sendData">设置的值</param>
        private void SendGreenBrightness(byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }
            if (_physicalDisplayInfo == null)
            {
                return;
            }
            SystemLogCtrl.Info("准备开始发送显示屏调节信息SendGreenBright-" + sendData);
            // Green has only one command, unlike red, which also sends the V-red value.
            if (BegeinSendDataToHardWareEvent != null)
            {
                BegeinSendDataToHardWareEvent.Invoke(_displayIndex, OperateType.SendGreenBright, sendData);
            }
            PackageRequestWriteData request = null;
            foreach (string portName in _curAllScreenPortAddrDic.Keys)
            {
                for (int i = 0; i < _curAllScreenPortAddrDic[portName].Count; i++)
                {
                    request = TGProtocolParser.SetGreenBrightness(portName, _curAllScreenPortAddrDic[portName][i].SenderIndex,
                      _curAllScreenPortAddrDic[portName][i].PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        StaticValue.SendGreenBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);
                    if (_redundancyInfoDicDic.ContainsKey(portName))
                    {
                        string strKey = GetRedundancyAddStr(_curAllScreenPortAddrDic[portName][i].SenderIndex,
                            _curAllScreenPortAddrDic[portName][i].PortIndex);
                        if (_redundancyInfoDicDic[portName].ContainsKey(strKey))
                        {
                            request = TGProtocolParser.SetGreenBrightness(portName, _redundancyInfoDicDic[portName][strKey].SlaveSenderIndex,
                                _redundancyInfoDicDic[portName][strKey].SlavePortIndex,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            StaticValue.SendGreenBrightTag, false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        }
                    }
                }
            }
            if (_saveDataToHWInfo != null)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
#endif
    }
}
