/*
 * Wraps a driver chip's current-gain support for the settings UI. Each constructor asks
 * ChipDataMaker whether the chip type is known, and if so keeps an ICurrentGainChip handle when
 * the chip's extension property implements that interface. The step, gain, default and command
 * queries, and the GainInfo setter, go through that handle. They fall back to zero, null or no
 * action when the chip is unknown or has no handle. The constructor that takes a scan board
 * property also initializes cabinet-tool chips from an optional binary. It then drops gain support
 * when the chip reports no gain steps.
 */
#region using

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

#endregion using


namespace SyveTra.GigabitSystem.UI
{
    public class ProfessorSettingUIChipGainDecorator
    {
        #region 属性

        /// <summary>
        ///     芯片类型
        /// </summary>
        public ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        ///     屏体是否为新芯片
        /// </summary>
        public bool IsNewChip
        {
            get
            {
                return _isNewChip;
            }
        }

        /// <summary>
        ///     芯片扩展属性
        /// </summary>
        public ChipBaseExtendPropey ChipExtendPropey
        {
            get
            {
                return _chipExtendPropey;
            }
        }

        /// <summary>
        /// Starts true. Each constructor clears it when CurrentGainStepInfo comes out null, and the
        /// public setter lets callers change it afterwards.
        /// </summary>
        private bool _readChipSucAndSupportGain = true;

        /// <summary>
        /// 芯片是否支持配置电流增益
        /// </summary>
        public bool IsSupportCurrentGain
        {
            get { return _isSupportCurrentGain; }
            private set { _isSupportCurrentGain = value; }
        }

        public bool ReadChipSucAndSupportGain
        {
            get { return _readChipSucAndSupportGain; }
            set { _readChipSucAndSupportGain = value; }
        }

        /// <summary>
        ///     返回电流增益配置的所有挡位增益信息
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Non-null only for a known chip with gain support. Even then the handle's own
                // step info may be null, which the chip-type constructors do not check.
                if (_isNewChip)
                {
                    if (!IsSupportCurrentGain)
                    {
                        return null;
                    }

                    return _chipGain.CurrentGainStepInfo;
                }

                return null;
            }
        }

        /// <summary>
        /// 是否支持寄存器配置
        /// </summary>
        public bool IsSupportRegistorConfig
        {
            get
            {
                // The same condition guards the delegating methods below, so true here means those
                // calls reach the chip.
                return _isNewChip && _chipGain != null;
            }
        }

        /// <summary>
        ///     芯片增益信息
        /// </summary>
        public GainInfo GainInfo
        {
            get
            {
                return _gainInfo;
            }

            set
            {
                // The value is stored even without a gain handle. With a handle it must be
                // non-null, since its fields are read directly, and only the red, blue, green and
                // VRed gains are copied to the chip.
                _gainInfo = value;

                if (_isNewChip && _chipGain != null)
                {
                    _chipGain.RedGain = _gainInfo.RedGain;
                    _chipGain.BlueGain = _gainInfo.BlueGain;
                    _chipGain.GreenGain = _gainInfo.GreenGain;
                    _chipGain.VRedGain = _gainInfo.VRedGain;
                }
            }
        }

        #endregion

        #region 构造


        /// <summary>
        /// 电流增益计算放大器构造函数
        /// </summary>
        /// <param name="scanBoardProp">接收卡属性</param>
        /// <param name="bin">配置方式为二进制</param>
        public ProfessorSettingUIChipGainDecorator(ScanBoardProperty scanBoardProp, byte[] bin = null)
        {
            // A null board leaves every field at its default. The chip is not new and has no
            // handle, and _readChipSucAndSupportGain stays true because its check sits inside this
            // block.
            if (scanBoardProp != null)
            {
                _chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;
                var chipInfoBase = ChipDataMaker.GetChipInfo(_chipType);
                _isNewChip = chipInfoBase != null;
                if (_isNewChip)
                {
                    _chipExtendPropey = scanBoardProp.ChipPropey; //芯片扩展属性初始化(如果存在)

                    // The extension property here comes from the board, not from ChipDataMaker.
                    // CabinetToolChipInit runs before the step info is read, so whatever Init sets
                    // up is reflected in the check below.
                    if (_chipExtendPropey is ICurrentGainChip)
                    {
                        CabinetToolChipInit(bin, scanBoardProp);
                        var currentGainStepInfo = (_chipExtendPropey as ICurrentGainChip).CurrentGainStepInfo;

                        // A missing or empty step mapping means there are no selectable steps. The
                        // chip is then treated as having no gain support, with no handle and no
                        // step info in ChipInfo, though _chipExtendPropey is still kept.
                        if (currentGainStepInfo == null || currentGainStepInfo.GainStepMapping.Count == 0)
                        {
                            _curChipInfo = new ChipInfo(_chipType, chipInfoBase.Discription, chipInfoBase.IsCommonChip, false, false, chipInfoBase.ChannelNumPerChip, null);
                            _chipGain = null;
                            _isSupportCurrentGain = false;
                        }
                        else
                        {
                            _curChipInfo = new ChipInfo(_chipType, chipInfoBase.Discription, chipInfoBase.IsCommonChip, true, false, chipInfoBase.ChannelNumPerChip, currentGainStepInfo);
                            _chipGain = _chipExtendPropey as ICurrentGainChip;
                            _isSupportCurrentGain = true;
                        }
                    }
                    else
                    {
                        _curChipInfo = new ChipInfo(_chipType, chipInfoBase.Discription, chipInfoBase.IsCommonChip, false, false, chipInfoBase.ChannelNumPerChip, null);
                        _chipGain = null;
                        _isSupportCurrentGain = false;
                    }
                }

                // For an unknown chip, or one without gain support, the CurrentGainStepInfo getter
                // returns null, so the flag is cleared.
                if (CurrentGainStepInfo == null)
                {
                    _readChipSucAndSupportGain = false;
                }
            }
        }

        /// <summary>
        /// 箱体工具的芯片初始化
        /// </summary>
        private void CabinetToolChipInit(byte[] bin, ScanBoardProperty scanBoardProp)
        {
            // Only chip types flagged IsCabinetToolChip are initialized from the board and the
            // optional bin, which may be null. Other chips keep the board's extension property as
            // it is.
            if (_chipType.IsCabinetToolChip)
            {
                _chipExtendPropey.Init(scanBoardProp, bin);
            }
        }

        /// <summary>
        ///     电流增益计算放大器构造函数
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        public ProfessorSettingUIChipGainDecorator(ChipType chipType)
        {
            _chipType = chipType;
            var chipInfoBase = ChipDataMaker.GetChipInfo(chipType);
            _isNewChip = chipInfoBase != null;
            if (_isNewChip)
            {
                // Unlike the board constructor, this one takes the default extension property from
                // ChipDataMaker and sets neither _chipExtendPropey nor _curChipInfo.
                // ChipExtendPropey and CurChipInfo therefore stay null, and GetCurrentGainParam
                // falls through to _chipGain.
                var chipExtendPropey = ChipDataMaker.GetExtendProperty(chipType);

                if (chipExtendPropey is ICurrentGainChip)
                {
                    _chipGain = chipExtendPropey as ICurrentGainChip;
                    _isSupportCurrentGain = true;
                }
                else
                {
                    _chipGain = null;
                    _isSupportCurrentGain = false;
                }
            }

            if (CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }
        /// <summary>
        ///     电流增益计算放大器构造函数
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        public ProfessorSettingUIChipGainDecorator(ChipType chipType,byte chipLibVer)
        {
            _chipType = chipType;
            // Same flow as the single-argument constructor, but chip info and extension property
            // are looked up for the given chip library version.
            var chipInfoBase = ChipDataMaker.GetChipInfo(chipType, chipLibVer);
            _isNewChip = chipInfoBase != null;
            if (_isNewChip)
            {
                var chipExtendPropey = ChipDataMaker.GetExtendProperty(chipType, chipLibVer);

                if (chipExtendPropey != null && chipExtendPropey is ICurrentGainChip)
                {
                    _chipGain = chipExtendPropey as ICurrentGainChip;
                    _isSupportCurrentGain = true;
                }
                else
                {
                    _chipGain = null;
                    _isSupportCurrentGain = false;
                }
            }

            if (CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }

        #endregion


        #region 方法

        /// <summary>
        /// 根据芯片中寄存器的值，返回挡位和电流增益
        /// </summary>
        /// <param name="registorValue">芯片中寄存器的值</param>
        /// <param name="step">挡位（出参）</param>
        /// <param name="currentGain">对应的电流增益（出参）</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Outputs are preset so that an unknown chip, or one without a handle, yields step 0
            // and gain 0.
            step = 0;
            currentGain = 0.0f;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
        }

        /// <summary>
        /// 获取默认的挡位，寄存器值，电流值
        /// </summary>
        /// <param name="defalutStep">挡位</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">电流值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Zero defaults apply when there is no handle, so callers cannot tell "no gain
            // support" from a real default of 0.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0f;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
            }
        }

        /// <summary>
        /// 根据寄存器获取电流增益，单位为百分比（0~ 100）
        /// </summary>
        /// <param name="registorValue"></param>
        /// <returns></returns>
        public float GetGainPercent(int registorValue)
        {
            int step = 0;
            float currentGain = 0.0f;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }

            // Converts the chip's gain fraction to percent, for example 0.85 becomes 85. Without a
            // handle the result is 0.
            currentGain *= 100;
            return currentGain;
        }

        /// <summary>
        /// 获取当前寄存器值的挡位
        /// </summary>
        /// <param name="registorValue"></param>
        /// <returns></returns>
        public int GetGainStep(int registorValue)
        {
            // Only the step is returned, which is 0 when there is no handle.
            int step = 0;
            float currentGain = 0.0f;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }

            currentGain *= 100;
            return step;
        }

        /// <summary>
        /// 获取电流增益配置的发送的指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainParam()
        {
            if (_isNewChip)
            {
                // The board's extension property wins whenever it implements the interface. This
                // includes the empty-step case, where _chipGain is null but commands are still
                // produced. Only the chip-type constructors reach the _chipGain branch.
                if (_chipExtendPropey != null && _chipExtendPropey is ICurrentGainChip)
                {
                    return (_chipExtendPropey as ICurrentGainChip).GetCurrentGainSendCmds();
                }
                return _chipGain != null ? _chipGain.GetCurrentGainSendCmds() : null;
            }

            // An unknown chip yields null rather than an empty list, so callers must check for
            // null.
            return null;
        }



        #endregion

        #region 私有变量,字段

        private ChipType _chipType;
        private bool _isNewChip;
        private ICurrentGainChip _chipGain;
        private ChipBaseExtendPropey _chipExtendPropey;
        private bool _isSupportCurrentGain;
        private GainInfo _gainInfo;
        /// <summary>
        /// Set only by the scan-board constructor, and only for a known chip.
        /// </summary>
        private ChipInfo _curChipInfo;

        public ChipInfo CurChipInfo
        {
            get { return _curChipInfo; }
        }

        #endregion
    }
}
