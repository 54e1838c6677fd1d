/*
 * Reads a receiving card's parameters from the connected hardware, merges them into the control's
 * state and controls, and sends red-brightness writes out to the sender cards. A refresh starts in
 * ClickedRefreshSBParameterInfo or RefreshSBParametersInfo, which use _isRefreshBrightness as a
 * busy flag and ask _readScanBoardParameter to begin reading. Its begin event leads to
 * ReadAllParameters, which sends the read request. Its complete event runs
 * ReadScanBoardParameter_CompleteParamtersEvent, which moves onto the UI thread, parses the
 * package, merges gamma tables, picks the driver chip path and updates the controls.
 * GetSenderRedundancyInfoDic builds the master-to-slave lookup that SendRedBrightness uses to
 * repeat each write on backup ports.
 */
namespace SyveTra.GigabitSystem.UI
{
    using global::LCT.DataManager;
    using global::LCT.Utils.Helpers;
    using Nova.Control;
    using Nova.Control.GammaAdjust;
    using Nova.Message.Common;
    using Nova.Equipment.Protocol.TGProtocol;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.DataClass;
    using SyveTra.GigabitSystem.Log;
    using SyveTra.GigabitSystem.ProtocolEnum;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using global::LCT.Utils.Models;
    using Nova.Equipment.Protocol.TGProtocol;    
    using HardwareFunctionManager;
    using SyveTra.GigabitSystem.UI;
    using System.Linq;
	using System.Linq.Expressions;

    public partial class UC_MannualAdjust : UserControl
    {
        /// <summary>
        /// 销毁自定义控件
        /// </summary>
        private void UC_MannualAdjust_Disposed(object sender, EventArgs e)
        {
            // Detaching both handlers on dispose keeps the reader from raising begin and complete
            // callbacks into a disposed control; the null check covers a control whose reader was
            // never created.
            if (null != _readScanBoardParameter)
            {
                _readScanBoardParameter.BeginReadScanBoardParamtersEvent -= ReadScanBoardParameter_BeginReadParamtersEvent;
                _readScanBoardParameter.CompleteScanBoardParamtersEvent -= ReadScanBoardParameter_CompleteParamtersEvent;
            }
        }

        /// <summary>
        /// 从查表中找到读到的驱动芯片类型
        /// </summary>
        /// <param name="getChipType">从硬件读到的驱动芯片信息</param>
        /// <returns>查找成功，返回true;失败，返回false</returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // The result only says whether the chip is in the table; gain support is reported
            // separately through ReadChipSucAndSupportGain, so a known chip without gain support
            // still returns true.
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _screenGainStepInfoDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _screenGainStepInfoDict[getChipType];
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // A chip that claims gain support but has no CurrentGainStepInfo is treated as
                    // unsupported, so gain controls are never built without step data.
                    if (null == _screenGainStepInfoDict[getChipType].CurrentGainStepInfo)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                }

                SystemLogCtrl.Info("读到的驱动芯片是否支持电流增益：" + _curDisplayChipInfo.ReadChipSucAndSupportGain.ToString());

                return true;
            }
            else
            {
                SystemLogCtrl.Info("读到的驱动芯片在芯片列表中未找到，无法调节电流增益");
                return false;
            }
        }

        /// <summary>
        /// Handles chips served by the _newChipSystem decorator instead of the
        /// _screenGainStepInfoDict table: it copies the chip type, marks IsNewChip, wraps the
        /// decorator in CurChipInfoNew and takes gain support from the decorator.
        /// </summary>
        private void UpDateDriverChipNew()
        {
            _curDisplayChipInfo.ChipType = _newChipSystem.ChipType;
            _curDisplayChipInfo.IsNewChip = true;
            _curDisplayChipInfo.NewChipGain = new CurChipInfoNew() { NewChipGain = _newChipSystem };
            _curDisplayChipInfo.ReadChipSucAndSupportGain = _newChipSystem.IsSupportCurrentGain;
            if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
            {
                // Clearing _frmIsFirstVisible here makes default gains load only on the first read
                // while the control is first shown and no gain value was loaded; later refreshes
                // keep the gains already in _colorTempBrightInfo.
                if (_frmIsFirstVisible && !_isLoadGainValue)
                {
                    _frmIsFirstVisible = false;
                    GetDefaulCurrentGainStepNew();
                }
                ConstructChipRegistorInfoNew();
            }

            // Reassigning the property hands _colorTempBrightInfo, including any default gains
            // just written, to the SetColorBrightInfo setter after the chip state is settled.
            SetColorBrightInfo = _colorTempBrightInfo;
        }

        /// <summary>
        /// 更新驱动芯片的类型
        /// </summary>
        private void UpdateDriverChip(bool isReadSuccess, ChipType chip)
        {
            // There are three outcomes. A failed read, or a chip missing from the table or without
            // gain support, ends with ChipType Unknown and no gain. A supported chip keeps its
            // type, and ConstructChipRegistorInfo can still reset it to Unknown.
            if (isReadSuccess)
            {
                _curDisplayChipInfo.ChipType = chip;
                if (!FindDriverChipType(chip))
                {
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                }

                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_frmIsFirstVisible && !_isLoadGainValue)
                    {
                        _frmIsFirstVisible = false;
                        GetDefaulCurrentGainStep(_curDisplayChipInfo.ChipType);
                    }
                    ConstructChipRegistorInfo(_curDisplayChipInfo.ChipType);
                }
                else
                {
                    // Resetting to Unknown means later code sees no chip type for which gain could
                    // be set.
                    _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    _curDisplayChipInfo.ChipType = ChipType.Unknown;
                }
            }
            else
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }

            SetColorBrightInfo = _colorTempBrightInfo;
        }

        /// <summary>
        /// 根据开启的IC类型获取相应的芯片寄存器配置，用于生成特定IC类型的结构
        /// </summary>
        /// <param name="chipType"></param>
        private void ConstructChipRegistorInfo(ChipType chipType)
        {
            // A chip can have a gain table entry but no register configuration; in that case the
            // factory result is null and the chip is downgraded to Unknown with gain disabled.
            _chipRegistorInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(chipType);

            if (null == _chipRegistorInfo)
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }
        }

        /// <summary>
        /// 根据开启的IC类型获取相应的芯片寄存器配置，用于生成特定IC类型的结构
        /// </summary>
        private void ConstructChipRegistorInfoNew()
        {
            // New-style chips need no factory lookup; the decorator's own
            // ReadChipSucAndSupportGain decides whether the chip is downgraded to Unknown.
            if (!_curDisplayChipInfo.NewChipGain.NewChipGain.ReadChipSucAndSupportGain)
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                _curDisplayChipInfo.ChipType = ChipType.Unknown;
            }
        }

        /// <summary>
        /// 获取默认也给驱动芯片的增益值
        /// </summary>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStepNew()
        {
            // The out values start at zero and are written only when the decorator exists. The
            // byte casts keep only the low eight bits in the default unchecked context, for
            // example 300 becomes 44.
            int red = 0, green = 0;
            float blue = 0.0f;
            if (_curDisplayChipInfo.NewChipGain.NewChipGain != null)
            {
                _curDisplayChipInfo.NewChipGain.NewChipGain.GetDefaultGain(out red, out green, out blue);
                _colorTempBrightInfo.RedGain = (byte)red;
                _colorTempBrightInfo.GreenGain = (byte)red;
                _colorTempBrightInfo.BlueGain = (byte)red;
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取默认也给驱动芯片的增益值
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int red = 0, green = 0;
            float blue = 0.0f;

            // When the chip is not in the table, false is returned and the gains in
            // _colorTempBrightInfo are left as they were.
            if (_screenGainStepInfoDict.ContainsKey(getChipType))
            {
                _screenGainStepInfoDict[getChipType].GetDefaultGain(out red, out green, out blue);
                _colorTempBrightInfo.RedGain = (byte)red;
                _colorTempBrightInfo.GreenGain = (byte)red;
                _colorTempBrightInfo.BlueGain = (byte)red;
                return true;
            }
            return false;
        }

        #region 接收卡参数处理

        /// <summary>
        /// 点击刷新接收卡参数
        /// </summary>
        public void ClickedRefreshSBParameterInfo()
        {
            // Passing false checks the connection without marking the brightness adjustment for
            // saving, since a refresh only reads.
            if (!DetectSeverWhenSetInfo(false))
            {
                return;
            }

            // With true, only an all-screens-invalid combination stops the refresh; a partly
            // missing combination proceeds without asking the user.
            if (!DetectScreenInfoIsValid(true))
            {
                return;
            }

            // The reason is set before the refresh starts because RefreshSBParametersInfo,
            // ReadAllParameters and the completion handler each branch on it.
            _curReadSBReason = ReadSBPropertyReason.ClickRefreshButton;

            RefreshSBParametersInfo();
        }

        /// <summary>
        /// 连接设备后，刷新接收卡的参数
        /// </summary>
        /// <returns></returns>
        public bool RefreshSBParametersInfo()
        {
            // _isRefreshBrightness acts as a busy flag, so a second call while a read is in
            // progress returns false. It is cleared on each failure path here, in
            // ReadAllParameters when sending fails, and at the end of the completion handler.
            if (_isRefreshBrightness)
            {
                return false;
            }
            _isRefreshBrightness = true;

            if (null == _readScanBoardParameter)
            {
                _isRefreshBrightness = false;
                return false;
            }

            // Any nonzero return is treated as failure; the warning is shown only for a button
            // refresh, so automatic refreshes fail silently.
            if (0 != _readScanBoardParameter.BeginReadScanBoardParamters())
            {
                if (_curReadSBReason == ReadSBPropertyReason.ClickRefreshButton)
                {
                    string str = FrmMain_DisplayAdjustment.GetLangControlText("ScreenInfoInvalidNotAdjsut", "当前屏体信息无效，无法刷新!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK);
                }

                _isRefreshBrightness = false;
                return false;
            }

            // True only means the read has started; results arrive later through the complete
            // event.
            return true;
        }

        #endregion

        #region 回调函数

        /// <summary>
        ///  读开始回调函数
        /// </summary>
        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgs e)
        {
            // Clearing the busy flag before returning keeps a disposed control from leaving it
            // set.
            if (_frmIsDispose)
            {
                _isRefreshBrightness = false;
                return;
            }

            // The event supplies the port name, sender, port and scan board indexes, plus the
            // per-board completion callback that is attached to the request.
            ReadAllParameters(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);
        }

        /// <summary>
        /// 读完成回调函数
        /// </summary>
        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgs e)
        {
            // Nothing is touched once the control is marked disposed, including the busy flag and
            // the message form.
            if (_frmIsDispose)
            {
                return;
            }

            try
            {
                // The event can arrive on a worker thread. In that case the else branch reposts
                // this same handler through BeginInvoke, so everything inside this branch runs on
                // the UI thread.
                if (false == InvokeRequired)
                {
                    bool isDetectInfo = false;
                    ScanBoardProperty info = null;

                    // 读取Gamma参数
                    if (e.IsReadSuccess)
                    {
                        // The object is created on first use so the gamma tables from the event
                        // have somewhere to go on the first read.
                        if (null == _scanBoardProp)
                        {
                            _scanBoardProp = new ScanBoardProperty();
                        }

                        if (null != e.GammaTable)
                        {
                            // Each copy uses the destination length, so a source table shorter
                            // than the property's table throws, and that exception is caught
                            // below.
                            Array.Copy(e.GammaTable, 0, _scanBoardProp.RedGammaTable, 0, _scanBoardProp.RedGammaTable.Length);
                        }
                        if (null != e.GreenGammaTable)
                        {
                            Array.Copy(e.GreenGammaTable, 0, _scanBoardProp.GreenGammaTable, 0, _scanBoardProp.GreenGammaTable.Length);
                        }
                        if (null != e.BlueGammaTable)
                        {
                            Array.Copy(e.BlueGammaTable, 0, _scanBoardProp.BlueGammaTable, 0, _scanBoardProp.BlueGammaTable.Length);
                        }

                        // The extended tables are taken only while 22-bit mode is on; otherwise
                        // the previous extended tables are kept.
                        if (_IsOpen22Bit)
                        {
                            if (null != e.ExtendGammaTable)
                            {
                                Array.Copy(e.ExtendGammaTable, 0, _scanBoardProp.ExtendRedGammaTable, 0, _scanBoardProp.ExtendRedGammaTable.Length);
                            }
                            if (null != e.ExtendGreenGammaTable)
                            {
                                Array.Copy(e.ExtendGreenGammaTable, 0, _scanBoardProp.ExtendGreenGammaTable, 0, _scanBoardProp.ExtendGreenGammaTable.Length);
                            }
                            if (null != e.ExtendBlueGammaTable)
                            {
                                Array.Copy(e.ExtendBlueGammaTable, 0, _scanBoardProp.ExtendBlueGammaTable, 0, _scanBoardProp.ExtendBlueGammaTable.Length);
                            }
                        }


                        // The cast assumes a read request; any other request type throws
                        // InvalidCastException, which is logged by the catch below.
                        PackageRequestReadData request = (PackageRequestReadData)e.Request;
                        byte[] scanBoardData;

                        // 读取全部参数
                        if (TGProtocolParser.ParseOnePackageSBParameters(request, out scanBoardData))
                        {
                            // Only the low four bits of that byte are kept; the value decides
                            // _IsOpen22Bit near the end of this handler.
                            gammaModeType = (byte)(scanBoardData[402] & 0x0f);

                            // The previous object holds the gamma tables just copied from the
                            // event. _scanBoardProp is replaced by the event's parsed property or
                            // by one filled from the raw bytes, and the tables are then copied
                            // back, so the event's gamma tables override any parsed from
                            // scanBoardData.
                            ScanBoardProperty tempScanBoardProp = _scanBoardProp;
                            _scanBoardProp = new ScanBoardProperty();

                            //// 解析数据至扫描板参数对象中
                            if (null != e && null != e.ScanBoardProp)
                            {
                                _scanBoardProp = e.ScanBoardProp;
                            }
                            else
                            {
                                _scanBoardProp.FromArray(scanBoardData);
                            }

                            // Source lengths are used here, so the new object's tables must be at
                            // least as long as the old ones.
                            Array.Copy(tempScanBoardProp.RedGammaTable, _scanBoardProp.RedGammaTable, tempScanBoardProp.RedGammaTable.Length);
                            Array.Copy(tempScanBoardProp.GreenGammaTable, _scanBoardProp.GreenGammaTable, tempScanBoardProp.GreenGammaTable.Length);
                            Array.Copy(tempScanBoardProp.BlueGammaTable, _scanBoardProp.BlueGammaTable, tempScanBoardProp.BlueGammaTable.Length);

                            Array.Copy(tempScanBoardProp.ExtendRedGammaTable, _scanBoardProp.ExtendRedGammaTable, tempScanBoardProp.ExtendRedGammaTable.Length);
                            Array.Copy(tempScanBoardProp.ExtendGreenGammaTable, _scanBoardProp.ExtendGreenGammaTable, tempScanBoardProp.ExtendGreenGammaTable.Length);
                            Array.Copy(tempScanBoardProp.ExtendBlueGammaTable, _scanBoardProp.ExtendBlueGammaTable, tempScanBoardProp.ExtendBlueGammaTable.Length);

                            // The explicit table copies that follow write _scanBoardProp's gamma
                            // tables into info's own arrays, so info carries them whatever Clone
                            // does with arrays.
                            info = (ScanBoardProperty)_scanBoardProp.Clone();

                            if (null == CustomGammaInfo)
                            {
                                CustomGammaInfo = new CustomGammaInfo();
                            }
                            // CustomGammaInfo is created on demand, then filled from the board's
                            // values rather than replaced by them.
                            _scanBoardProp.CustomGammaInfo.CopyTo(CustomGammaInfo);

                            Array.Copy(_scanBoardProp.RedGammaTable, info.RedGammaTable, _scanBoardProp.RedGammaTable.Length);
                            Array.Copy(_scanBoardProp.GreenGammaTable, info.GreenGammaTable, _scanBoardProp.GreenGammaTable.Length);
                            Array.Copy(_scanBoardProp.BlueGammaTable, info.BlueGammaTable, _scanBoardProp.BlueGammaTable.Length);

                            Array.Copy(_scanBoardProp.ExtendRedGammaTable, info.ExtendRedGammaTable, _scanBoardProp.ExtendRedGammaTable.Length);
                            Array.Copy(_scanBoardProp.ExtendGreenGammaTable, info.ExtendGreenGammaTable, _scanBoardProp.ExtendGreenGammaTable.Length);
                            Array.Copy(_scanBoardProp.ExtendBlueGammaTable, info.ExtendBlueGammaTable, _scanBoardProp.ExtendBlueGammaTable.Length);


                            _curGammaAdjustInfo.GrayBit = _scanBoardProp.GrayDepth;
                            SystemLogCtrl.Info($" GrayBit = {_curGammaAdjustInfo.GrayBit}");

                            if (scanBoardData != null)
                            {
                                // A value of 0x55 selects gray-level priority; any other value
                                // selects contrast priority.
                                if (scanBoardData[369] == 0x55)
                                {
                                    _priorityMode = PriorityMode.Graylevel;
                                }
                                else
                                {
                                    _priorityMode = PriorityMode.Contrast;
                                }

                                // Any of the five listed values disables gamut mode, which later
                                // disables the color temperature and gamut buttons; every other
                                // value enables it.
                                if (scanBoardData[304] == 0x04
                                || scanBoardData[304] == 0x14
                                || scanBoardData[304] == 0x24
                                || scanBoardData[304] == 0x34
                                || scanBoardData[304] == 0x05)
                                {
                                    _isEnableGamutMode = false;
                                }
                                else
                                {
                                    _isEnableGamutMode = true;
                                }
                            }

                            // isDetectInfo becomes true only on a successful read with a parsed
                            // package, and it gates all of the control updates below.
                            if (null != info)
                            {
                                isDetectInfo = true;
                            }


                            // The decorator is rebuilt only when module properties were parsed;
                            // otherwise the previous _newChipSystem remains.
                            if (null != _scanBoardProp && null != _scanBoardProp.StandardLedModuleProp)
                            {
                                _newChipSystem = new ProfessorSettingUIChipGainDecorator(_scanBoardProp);
                            }

                            // 得到芯片类型SUM2033，更新控件的可编辑属性
                            if (null != _scanBoardProp.StandardLedModuleProp && _scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_SUM2033 && ((ChipSUM2033ExtendProperty)_scanBoardProp.ChipPropey).UsingSUM2033Gamma)
                            {
                                // The && order means ChipPropey is cast to
                                // ChipSUM2033ExtendProperty only after the chip type is known to
                                // be SUM2033; when that chip uses its own gamma, the gamma group
                                // is hidden.
                                groupBox_Gamma.Visible = false;
                            }
                            else
                            {
                                groupBox_Gamma.Visible = true;
                            }
                        }
                    }


                    // The condition reduces to "reason is ClickRefreshButton or reason is 0", so
                    // controls are updated only for a button refresh or an unset reason; any other
                    // reason refreshes internal state only.
                    if (!(_curReadSBReason != ReadSBPropertyReason.ClickRefreshButton
                        && _curReadSBReason != 0)
                        || _curReadSBReason == ReadSBPropertyReason.ClickRefreshButton)
                    {
                        if (isDetectInfo)
                        {
                            if (_priorityMode == PriorityMode.Graylevel)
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

                            // Global brightness comes from _scanBoardProp, while per-channel
                            // brightness comes from the clone; the strings are kept for display.
                            _strGlobalBright = _scanBoardProp.Brightness.ToString();
                            _strRBright = info.RedBright.ToString();
                            _strGBright = info.GreenBright.ToString();
                            _strBBright = info.BlueBright.ToString();

                            // Byte casts keep the low eight bits of each channel brightness.
                            _colorTempBrightInfo.RedBright = (byte)info.RedBright;
                            _colorTempBrightInfo.GreenBright = (byte)info.GreenBright;
                            _colorTempBrightInfo.BlueBright = (byte)info.BlueBright;
                            InitializeColor();

                            // 初始化Gamma控件的值
                            UpdateGammaValue(info.GammaValue, e.Request.PortName, e.Request.DesAddr);

                            // 更新驱动芯片信息
                            if (null != info.StandardLedModuleProp)
                            {
                                // 如果为LS9960则将固定一下隐藏窗口
                                if (info.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                                {
                                    // LS9960点阵校正增强频繁调用getmatrix  会导致界面获取接收卡的信息不准确   暂时先隐藏窗口
                                    hScrollBar_GammaValue.Enabled = false;
                                    // Custom gamma is checked before its radio button is disabled,
                                    // leaving the board on custom gamma with no way to switch away
                                    // through these controls.
                                    hScrollBar_LowGreyPull.Enabled = false;
                                    radioButton_CurveAdjust.Enabled = false;
                                    radioButton_CustomGammaAdjust.Checked = true;
                                    radioButton_CustomGammaAdjust.Enabled = false;
                                    crystalButton_CustomConfig.Enabled = false;
                                }

                                // The decorator's IsNewChip flag decides between the decorator
                                // path and the table-based path.
                                if (_newChipSystem.IsNewChip)
                                {
                                    UpDateDriverChipNew();
                                }
                                else
                                {
                                    UpdateDriverChip(true, info.StandardLedModuleProp.DriverChipType);
                                    //驱动芯片设置增益值
                                    if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                                    {
                                        // Example: gains of 10, 12 and 14 give " R 10 G 12 B 14";
                                        // the string is set only on the table path and only when
                                        // the chip supports gain.
                                        _strGain = " R " + info.RedGain.ToString() + " G " + info.GreenGain.ToString() + " B " + info.BlueGain.ToString();

                                    }
                                }
                            }
                            else
                            {
                                // No module properties means no driver chip can be known, so gain
                                // is disabled and the type is set to Unknown.
                                UpdateDriverChip(false, ChipType.Unknown);
                            }

                            ParseAndUpdateGlobalBright(info);

                            if (null != RefreshSBParametersInfoEvent)
                            {
                                // The gain-support flag is passed in the sender slot, so
                                // subscribers receive a boxed bool rather than the control.
                                RefreshSBParametersInfoEvent(_curDisplayChipInfo.ReadChipSucAndSupportGain, EventArgs.Empty);
                            }

                            // 校正方式判断 
                            // 聚积默认OnLed校正方式 半彩屏OfflED 接收卡手工输入低灰值
                            InitJuJiChipBrightLowGray(info);

                            // Mode 2 turns 22-bit off, and mode 1 does so only for ICN2053; other
                            // values leave _IsOpen22Bit unchanged. The gamma tables have already
                            // been copied by this point, so the change takes effect on the next
                            // read.
                            if (2 == gammaModeType)
                            {
                                _IsOpen22Bit = false;
                            }
                            else if (1 == gammaModeType && null != info.StandardLedModuleProp && ChipType.Chip_ICN2053 == info.StandardLedModuleProp.DriverChipType)
                            {
                                _IsOpen22Bit = false;
                            }
                        }
                        else
                        {
                            // A read that produced no usable info leaves the chip Unknown with
                            // gain disabled.
                            UpdateDriverChip(false, ChipType.Unknown);
                        }

                        // The mode icon follows the gray-level radio button, whether or not it was
                        // just updated.
                        SwitchModeStateICON(radioButton_graylevel1.Checked);
                    }

                    // The busy flag is cleared whether or not the controls were updated, which
                    // allows the next refresh to start.
                    _isRefreshBrightness = false;

                    #region 获取视频源功能、低灰斜率、伽玛个数
                    // The follow-up queries start only once, on the first completion that reaches
                    // the UI thread; InitCount is incremented right after the task is started.
                    if (InitCount == 0)//首次接收完接收卡信息后，才获取备份功能设置等操作
                    {
                        ChipEffectiveType chipType;
                        if (_scanBoardProp.IsSetLowEffectGamma)
                        {
                            chipType = (ChipEffectiveType)2; // All: the low-effect method 2 (CustomGammaConfig.LowEffect's default)
                        }
                        else
                        {
                            // With no module properties, the effective type is derived from
                            // ChipType.Unknown.
                            chipType = CustomTransform.GetChipEffectiveType(null != _scanBoardProp.StandardLedModuleProp ? _scanBoardProp.StandardLedModuleProp.DriverChipType : ChipType.Unknown);
                        }
                        _low_effect = (int)chipType;

                        // These queries run in this order on a background task, off the UI thread,
                        // and the handler does not wait for them.
                        Task.Factory.StartNew(() =>
                        {
                            GetSannerFunctionList();                                            //获取视频源切换按钮功能
                            GetVideoSourceFormat();
                            GetLowGreySlopeValue();                                             //低灰斜率
                            UpdateTBSGammaUI();
                            GetSuperDrive();                                                    //获取亮度驱动
                            GetSendFunctionList();
                            GetSendCardPQMode();
                            InitBrightAndGammaControl();                                        //获取Gamma信息
                        });
                        InitCount++;
                    }
                    #endregion
                } 
                else
                {
                    // Checking _frmIsDispose under _frmDisposeObj keeps BeginInvoke from being
                    // posted to a control already marked disposed, which would throw.
                    lock (_frmDisposeObj)
                    {
                        if (!_frmIsDispose)
                        {
                            CompleteReadSBParametersEventHandler d = ReadScanBoardParameter_CompleteParamtersEvent;
                            BeginInvoke(d, sender, e);
                        }
                    }
                }
                // This runs on both branches, so on the worker-thread path the message form is
                // closed before the reposted handler has run, and again when that handler
                // finishes.
                _closeMsgFrm(true);
            }
            catch (Exception ex)
            {
                // An exception clears the busy flag and closes the message form, so a bad reply
                // does not lock out later refreshes.
                _isRefreshBrightness = false;
                SystemLogCtrl.Error("处理读接收卡完成的事件时异常:" + ex.Message);
                _closeMsgFrm(true);
            }
        }

        /// <summary>
        /// Only sender index 0 is queried on each port name; the loop stops at the first non-empty
        /// function list. If none is found, _senderFunction keeps the last result, which may be
        /// null or empty.
        /// </summary>
        private void GetSendFunctionList()
        {
            if (_curAllScreenPortAddrDic.Keys.Count == 0)
            {
                SystemLogCtrl.Error("GetSendFunctionList  Error!");
                return;
            }
            HardwareFunctionManager.SenderFunctionList sendFunctionList = new SenderFunctionList();

            foreach (string key in _curAllScreenPortAddrDic.Keys)
            {
                _senderFunction = sendFunctionList.GetSenderFunction(_serverProxy, key, 0);
                if (null != _senderFunction && _senderFunction.Count != 0)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Each port name is queried at sender, port and board index 0 with a fixed command address
        /// for one byte; the first non-empty reply sets _pQMode, and no reply leaves _pQMode
        /// unchanged.
        /// </summary>
        private void GetSendCardPQMode()
        {
            if (_curAllScreenPortAddrDic.Keys.Count == 0)
            {
                SystemLogCtrl.Error("GetSendCardPQMode  Error!");
                return;
            }
            foreach (string key in _curAllScreenPortAddrDic.Keys)
            {
                ScanBoardPositionNew scanBoardPost = new ScanBoardPositionNew();
                scanBoardPost.SelectedPortName = key;
                scanBoardPost.SenderIndex = 0;
                scanBoardPost.PortIndex = 0;
                scanBoardPost.ScanBdIndex = 0;
                byte[] obj = global::LCT.DataManager.TGDataManager.MarsDataSend.ReceiveCommandBySender(_serverProxy, scanBoardPost, 0x02200140u, "GetSendCardPQMode", 1);
                if (null != obj && 0 != obj.Length)
                {
                    _pQMode = Nova.Lct.Framework.Common.CommonHelper.GetPQMode(obj[0]);
                    return;
                }
            }
        }

        private void GetSuperDrive()
        {
            // The super-drive values are read only when _isSuperDrive is already set; otherwise
            // the lack of support is just logged.
            if (_isSuperDrive)
            {
                GetSuperDriveInfo();
            }
            else
            {
                SystemLogCtrl.Info("不支持亮度驱动！");
            }
        }

        /// <summary>
        /// 读取所有参数
        /// </summary>
        private void ReadAllParameters(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex,
                                       CompletePackageRequestEventHandler callBack)
        {
            string tag = StaticValue.ReadOnePackageSBParametersTag;

            // A button refresh on a hidden control is dropped and the busy flag is cleared, so no
            // read is sent for controls that cannot be seen.
            if (_curReadSBReason == ReadSBPropertyReason.ClickRefreshButton)
            {
                if (false == Visible)
                {
                    _isRefreshBrightness = false;
                    return;
                }
            }

            PackageRequestReadData request = TGProtocolParser.ReadOnePackageSBParameters(
                commPort, 
                senderIndex, 
                portIndex, 
                scanBoardIndex, 
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                tag, 
                null, 
                callBack);

            // The busy flag mirrors whether the request was accepted, so a failed send clears it
            // and allows a retry.
            bool isStartSuccess = _serverProxy.SendRequestReadData(request);
            _isRefreshBrightness = isStartSuccess;
        }

        #endregion

        private void GetSenderRedundancyInfoDic()
        {
            // The map has the form port name → (master address string → cloned redundancy info).
            // The lock is taken for each change, not across the whole rebuild.
            lock (_redundancyInfoObj)
            {
                if (null == _redundancyInfoDicDic)
                {
                    _redundancyInfoDicDic = new Dictionary<string, Dictionary<string, SenderRedundancyInfo>>();
                }
                else
                {
                    _redundancyInfoDicDic.Clear();
                }
            }

            if (null != _curSenderRedundancyDic && _curSenderRedundancyDic.Count > 0)
            {
                string key1 = "";

                foreach (var item in _curSenderRedundancyDic.Keys)
                {
                    // Port names with a null or empty list get no entry, so SendRedBrightness
                    // finds no slave for them.
                    if (null == _curSenderRedundancyDic[item] || _curSenderRedundancyDic[item].Count <= 0)
                    {
                        continue;
                    }

                    lock (_redundancyInfoObj)
                    {
                        _redundancyInfoDicDic.Add(item, new Dictionary<string, SenderRedundancyInfo>());
                    }


                    for (int i = 0; i < _curSenderRedundancyDic[item].Count; i++)
                    {
                        // The inner key is built from the master sender and port, using the same
                        // GetRedundancyAddStr format that SendRedBrightness uses for lookup.
                        key1 = GetRedundancyAddStr(_curSenderRedundancyDic[item][i].MasterSenderIndex, _curSenderRedundancyDic[item][i].MasterPortIndex);
                        lock (_redundancyInfoObj)
                        {
                            // Dictionary.Add throws ArgumentException if two entries under one
                            // port name share a master address, and nothing here catches it.
                            _redundancyInfoDicDic[item].Add(key1, (SenderRedundancyInfo)_curSenderRedundancyDic[item][i].Clone());

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Besides checking the connection, this marks the brightness adjustment for saving
        /// whenever it returns true, unless markForSave is false.
        /// </summary>
        private bool DetectSeverWhenSetInfo(bool markForSave = true)
        {
            // A null proxy is only logged, while an empty equipment table also shows a warning to
            // the user; in both cases nothing is marked for saving.
            if (null == _serverProxy)
            {
                SystemLogCtrl.Info("当前服务对象为空");
                return false;
            }

            string str = "！";
            if (_serverProxy.EquipmentTable.Count <= 0)
            {       // 现在如果未连接到控制系统，直接返回false
                str = "当前未连接到控制系统!";
                str = FrmMain_DisplayAdjustment.GetLangControlText("CurHasNoContrlSystem", str);
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }

            if (markForSave && null != _saveDataToHWInfo)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }

            return true;
        }


        /// <summary>
        /// 验证显示屏组合中是否有屏不存在
        /// </summary>
        /// <returns></returns>
        private bool DetectScreenInfoIsValid(bool bOnlyNoticeAllInValid)
        {
            // All screens invalid always fails with a warning. Some invalid passes when
            // bOnlyNoticeAllInValid is set or the user already agreed; otherwise the user is
            // asked, and a Yes is remembered in _isContinueWhenSomeScreenInvalid so the question
            // is not asked again.
            int inValidScreenCount = 0;
            ScreenIsValidForDisplay status = StaticFunction.DetectScreenInfoIsValid(_physicalDisplayInfo, out inValidScreenCount);
            if (ScreenIsValidForDisplay.AllScreenInvalid == status)
            {
                string str = FrmMain_DisplayAdjustment.GetLangControlText("AllScreenNotExist", "当前组合屏中的所有屏均不存在!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, str, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return false;
            }
            else if (ScreenIsValidForDisplay.SomeScreenInvalid == status)
            {
                if (bOnlyNoticeAllInValid)
                {
                    return true;
                }

                if (_isContinueWhenSomeScreenInvalid)
                {
                    return true;
                }

                string msg = FrmMain_DisplayAdjustment.GetLangControlText("CombineScreenHas", "当前组合屏中有") + inValidScreenCount.ToString() + FrmMain_DisplayAdjustment.GetLangControlText("SomeScreenNotExist", "个屏不存在,是否继续!");
                if (DialogResult.Yes == CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, msg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Warning))
                {
                    _isContinueWhenSomeScreenInvalid = true;

                    return true;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// For each port name and each sender/port entry, a red and a V-red brightness write go to
        /// the scan board broadcast address, and both are repeated on the slave when a redundancy
        /// entry exists. Example: two entries, one with a slave, give six write requests.
        /// </summary>
        private void SendRedBrightness(byte sendData)
        {
            if (!DetectSeverWhenSetInfo())
            {
                return;
            }

            if (null == _physicalDisplayInfo)
            {
                return;
            }

            SystemLogCtrl.Info($"准备开始发送显示屏调节信息SendRedBright-{sendData}");

            // Listeners are told about both operations before any request is sent.
            if (null != BegeinSendDataToHardWareEvent)
            {
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendRedBright, sendData);
                BegeinSendDataToHardWareEvent(_displayIndex, OperateType.SendVRedBright, sendData);
            }

            PackageRequestWriteData request = null;

            foreach (string key in _curAllScreenPortAddrDic.Keys)
            {
                for (int jj = 0; jj < _curAllScreenPortAddrDic[key].Count; jj++)
                {
                    // 向发送卡发送数据
                    request = TGProtocolParser.SetRedBrightness(key, _curAllScreenPortAddrDic[key][jj].SenderIndex, _curAllScreenPortAddrDic[key][jj].PortIndex,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendRedBrightTag,
                                                            false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);

                    request = TGProtocolParser.SetVRedBrightness(key, _curAllScreenPortAddrDic[key][jj].SenderIndex, _curAllScreenPortAddrDic[key][jj].PortIndex,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendVRedBrightTag,
                                                            false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                    _serverProxy.SendRequestWriteData(request);

                    // ContainsKey is called on _redundancyInfoDicDic, so
                    // GetSenderRedundancyInfoDic has to have built the map before the first send.
                    if (_redundancyInfoDicDic.ContainsKey(key))
                    {
                        // The lookup key uses the master sender and port of this entry, matching
                        // how GetSenderRedundancyInfoDic keyed the map.
                        string addString1 = GetRedundancyAddStr(_curAllScreenPortAddrDic[key][jj].SenderIndex, _curAllScreenPortAddrDic[key][jj].PortIndex);
                        if (_redundancyInfoDicDic[key].ContainsKey(addString1))
                        {
                            request = TGProtocolParser.SetRedBrightness(key, _redundancyInfoDicDic[key][addString1].SlaveSenderIndex,
                                _redundancyInfoDicDic[key][addString1].SlavePortIndex,
                                                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendRedBrightTag,
                                                                       false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);

                            request = TGProtocolParser.SetVRedBrightness(key, _redundancyInfoDicDic[key][addString1].SlaveSenderIndex,
                                _redundancyInfoDicDic[key][addString1].SlavePortIndex,
                                                                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticValue.SendVRedBrightTag,
                                                                        false, sendData, SetBeginRequest, SetCompleteRequestWriteData);
                            _serverProxy.SendRequestWriteData(request);
                        }

                    }
                }
            }

            // DetectSeverWhenSetInfo already marked the save flag on success; it is set again here
            // after the writes are queued.
            if (null != _saveDataToHWInfo)
            {
                _saveDataToHWInfo.IsSaveBrightAdjustInfo = true;
            }
        }
    }
}
