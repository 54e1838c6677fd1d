/*
 * Wraps a driver chip's current-gain interface for the expert screen-tuning UI, and decides once,
 * at construction, whether the chip uses the newer gain structure. Each constructor looks up the
 * chip type through ChipDataMaker. A non-null ChipInfo marks the chip as new, and its extension
 * property, cast to ICurrentGainChip, becomes the gain object. That happens either when the
 * chip-domain table says the type supports current gain or, for types outside that table, when the
 * object implements the interface. The public gain members forward to that object and fall back to
 * zero or null when it is absent, so callers need not check support first.
 * ReadChipSucAndSupportGain starts true and is cleared at the end of construction when no step
 * info is available.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 专家调屏芯片电流增益修饰类
    /// </summary>
    public class ProfessorSettingUIChipGainDecorator
    {
        #region 成员变量

        /// <summary>
        /// Driver chip type the wrapper was built for; stays null when the ScanBoardProperty
        /// constructor receives null.
        /// </summary>
        private ChipType _chipType = null;

        /// <summary>
        /// 新旧芯片 增益结构的标记变量
        /// </summary>
        private bool _isNewChip = false;

        /// <summary>
        /// Holds only what was last assigned through the GainInfo setter; nothing in this class
        /// fills it from the chip.
        /// </summary>
        private GainInfo _gainInfo;

        /// <summary>
        /// 使用新电流增益结构的芯片的对象
        /// </summary>
        private ICurrentGainChip _chipGain;

        /// <summary>
        /// 芯片扩展信息
        /// </summary>
        private ChipBaseExtendPropey _chipExtendPropey;

        /// <summary>
        /// 当前芯片信息
        /// </summary>
        private ChipInfo _curChipInfo;

        /// <summary>
        /// 芯片是否使用新的电流增益结构
        /// </summary>
        private bool _isSupportCurrentGain = false;

        /// <summary>
        /// 是否连接芯片成功且支持新的增益
        /// </summary>
        private bool _readChipSucAndSupportGain = true;
        #endregion

        #region 属性
        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 新旧芯片 增益结构的标记变量
        /// </summary>
        public bool IsNewChip
        {
            get { return _isNewChip; }
        }

        /// <summary>
        /// 获取芯片扩展信息
        /// </summary>
        public ChipBaseExtendPropey ChipExtendPropey
        {
            get { return _chipExtendPropey; }
        }

        /// <summary>
        /// 芯片是否使用新的电流增益结构
        /// </summary>
        public bool IsSupportCurrentGain
        {
            get { return _isSupportCurrentGain; }
            private set { _isSupportCurrentGain = value; }
        }

        /// <summary>
        /// 是否连接芯片成功且支持新的增益
        /// </summary>
        public bool ReadChipSucAndSupportGain
        {
            get { return _readChipSucAndSupportGain; }
            // Constructors only ever set this to false, so the public setter is the only way to
            // make it true again after construction.
            set { _readChipSucAndSupportGain = value; }
        }

        /// <summary>
        /// 获取芯片步进增益信息
        /// </summary>
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                if(_isNewChip)
                {
                    // For a new chip that supports current gain, this returns the step info of the
                    // gain object chosen by the constructor. Old chips and chips without current
                    // gain get null.
                    return IsSupportCurrentGain ? _chipGain.CurrentGainStepInfo : null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 获取当前芯片是否支持寄存器配置
        /// </summary>
        public bool IsSupportRegistorConfig
        {
            get
            {
                // Depends only on whether a gain object exists, not on _isSupportCurrentGain, so
                // the two flags can differ when the interface cast yields null.
                if(_isNewChip)
                    return _chipGain!=null;
                else
                    return false;
            }
        }

        /// <summary>
        /// 获取或设置芯片红绿蓝校正前调节器的值
        /// </summary>
        public GainInfo GainInfo
        {
            get { return _gainInfo; }
            set 
            { 
                _gainInfo = value;
                // The value is always stored, but it is forwarded only for a new chip with a gain
                // object. Red, blue, green and VRed are each cast to int before assignment.
                if (_isNewChip && _chipGain != null)
                {
                    _chipGain.RedGain = (int)_gainInfo.RedGain;
                    _chipGain.BlueGain = (int)_gainInfo.BlueGain;
                    _chipGain.GreenGain = (int)_gainInfo.GreenGain;
                    _chipGain.VRedGain = (int)_gainInfo.VRedGain;
                }
            }
        }

        /// <summary>
        /// 当前芯片信息
        /// </summary>
        public ChipInfo CurChipInfo
        {
            get { return _curChipInfo;}
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 实例化专家调屏芯片增益修饰类
        /// </summary>
        /// <param name="scanBoardProp">屏卡属性</param>
        public ProfessorSettingUIChipGainDecorator(ScanBoardProperty scanBoardProp)
        {
            // With a null board property every field keeps its initial value: no chip type,
            // treated as an old chip, no gain object, and ReadChipSucAndSupportGain stays true
            // because the final check inside this block is skipped.
            if (scanBoardProp != null)
            {
                _chipType = scanBoardProp.StandardLedModuleProp.DriverChipType;

                // A null ChipInfo means the chip type is unknown to the chip data library, and the
                // wrapper then treats it as an old chip with no gain support.
                var chipInfo = ChipDataMaker.GetChipInfo(_chipType);
                var check = Common.ChipDomainHWCore.DataSP.IsChipDomainChipType((int)_chipType);
                _isNewChip = chipInfo!=null;

                if (_isNewChip)
                {
                    // Only this constructor stores the board's extension property, which
                    // GetCurrentGainParam tries before _chipGain.
                    _chipExtendPropey = scanBoardProp.ChipPropey;

                    // Types registered in the chip-domain table are decided by that table's
                    // current-gain flag; all other types are decided by whether the extension
                    // object implements ICurrentGainChip.
                    if(check)
                    {
                        if (Common.ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)_chipType))
                        {
                                var iCurrentChip = _chipExtendPropey as ICurrentGainChip;
                                _chipGain = iCurrentChip;

                                // Rebuilds the ChipInfo with the gain-support flag set and the
                                // chip's own step info. Only this constructor fills CurChipInfo,
                                // so the other two leave it null.
                                _curChipInfo = new ChipInfo(_chipType, chipInfo.Discription, chipInfo.IsCommonChip,
                                                                true, false, chipInfo.ChannelNumPerChip,
                                                                iCurrentChip.CurrentGainStepInfo);
                                _isSupportCurrentGain = true;
                        }
                        else
                        {
                            _chipGain = null;

                            _curChipInfo = new ChipInfo(_chipType, chipInfo.Discription, chipInfo.IsCommonChip,
                           false, false, chipInfo.ChannelNumPerChip, null);

                            _isSupportCurrentGain = false;
                        }
                    }
                    else
                    {
                        if (_chipExtendPropey!=null &&_chipExtendPropey is ICurrentGainChip)
                        {
                            var gainInfoCurrentGain = (_chipExtendPropey as ICurrentGainChip).CurrentGainStepInfo;

                            _curChipInfo = new ChipInfo(_chipType, chipInfo.Discription, chipInfo.IsCommonChip,
                            true, false, chipInfo.ChannelNumPerChip, gainInfoCurrentGain);
                            _chipGain = _chipExtendPropey as ICurrentGainChip;
                            _isSupportCurrentGain = true;
                        }
                        else
                        {
                            _curChipInfo = new ChipInfo(_chipType, chipInfo.Discription, chipInfo.IsCommonChip,
                           false, false, chipInfo.ChannelNumPerChip, null);

                            _chipGain = null;
                            _isSupportCurrentGain = false;

                        }
                    }
                }

                // Reads the property rather than the fields, so old chips, unsupported chips and
                // gain objects without step info all clear the flag.
                if (this.CurrentGainStepInfo == null)
                {
                    _readChipSucAndSupportGain = false;
                }
            }
        }


        /// <summary>
        /// 实例化专家调屏芯片增益修饰类
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        public ProfessorSettingUIChipGainDecorator(ChipType chipType)
        {
            _chipType = chipType;

            var chipInfo = ChipDataMaker.GetChipInfo(_chipType);
            _isNewChip = chipInfo != null;

            if (_isNewChip)
            {
                // With no board given, the extension property comes from the chip data library's
                // entry for this type.
                var extendP = ChipDataMaker.GetExtendProperty(chipType);

                var check = Common.ChipDomainHWCore.DataSP.IsChipDomainChipType((int)_chipType);
                if (check)
                {
                    if (Common.ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)_chipType))
                    {
                            _chipGain = extendP as ICurrentGainChip;

                            _isSupportCurrentGain = true;
                    }
                    else
                    {
                        _chipGain = null;
                        _isSupportCurrentGain = false;
                    }
                    
                }
                else
                {
                    if(extendP!=null && extendP is ICurrentGainChip)
                    {
                        _chipGain = extendP as ICurrentGainChip;
                        _isSupportCurrentGain = true;
                    }
                    else
                    {
                        _chipGain = null;
                        _isSupportCurrentGain = false;
                    }
 
                    
                }
            }

            if (this.CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }

        /// <summary>
        /// 实例化专家调屏芯片增益修饰类
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="chipLibVer">芯片库版本</param>
        public ProfessorSettingUIChipGainDecorator(ChipType chipType, byte chipLibVer)
        {
            _chipType = chipType;

            // Same decision path as the single-argument constructor, except that the chip library
            // version is passed to both the ChipInfo and the extension-property lookups.
            var chipInfo = ChipDataMaker.GetChipInfo(_chipType, chipLibVer);
            _isNewChip = chipInfo != null;

            if (_isNewChip)
            {
                var extendP = ChipDataMaker.GetExtendProperty(chipType,chipLibVer);
                var check1 = Common.ChipDomainHWCore.DataSP.IsChipDomainChipType((int)_chipType);

                // Unlike the other constructors, the chip-domain rule here also requires the
                // extension object itself to be a chip-domain property. Otherwise the interface
                // test below decides.
                if (check1 && Common.ChipDomainHWCore.DataSP.IsChipDomainChipProperty(extendP))
                {
                    if (Common.ChipDomainHWCore.DataSP.IsChipSupportCurrentGain((int)_chipType))
                    {
                        _chipGain = extendP as ICurrentGainChip;

                        _isSupportCurrentGain = true;
                    }
                    else
                    {
                        _chipGain = null;
                        _isSupportCurrentGain = false;
                    }

                }
                else
                {
                    if (extendP != null && extendP is ICurrentGainChip)
                    {
                        _chipGain = extendP as ICurrentGainChip;
                        _isSupportCurrentGain = true;
                    }
                    else
                    {
                        _chipGain = null;
                        _isSupportCurrentGain = false;
                    }


                }
            }

            if (this.CurrentGainStepInfo == null)
            {
                _readChipSucAndSupportGain = false;
            }
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 获取步进和当前电流增益信息
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue,out int step, out float currentGain)
        {
            // Outputs are zeroed first, so callers get step 0 and gain 0 for old chips or when
            // there is no gain object.
            step = 0;
            currentGain = 0.0F;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currentGain);
            }
        }

        /// <summary>
        /// 获取默认的增益值
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">当前的增益大小</param>
        /// <param name="defalutStep">默认的值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Same zero fallback as GetStepCurrentGain, for all three outputs.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.0F;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetDefaultGain(out defalutStep, out registorValue, out currentGain);
            }
        }

        /// <summary>
        /// 获取增益百分比
        /// </summary>
        /// <param name="registorValue">寄存器的值</param>
        /// <returns></returns>
        public float GetGainPercent(int registorValue)
        {
            int step = 0;
            float currGain = 0.0F;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currGain);
            }
            // The gain from the chip is scaled by 100, e.g. 0.85 gives 85. Without a gain object
            // the result is 0.
            currGain *= 100;
            return currGain;
        }

        /// <summary>
        /// 获取增益的步数
        /// </summary>
        /// <param name="registorValue">寄存器的值</param>
        /// <returns></returns>
        public int GetGainStep(int registorValue)
        {
            int step = 0;
            float currGain = 0.0F;
            if (_isNewChip && _chipGain != null)
            {
                _chipGain.GetStepCurrentGain(registorValue, out step, out currGain);
            }
            currGain *= 100;
            // Returns only the step from the same lookup that GetGainPercent uses.
            return step;
        }
        /// <summary>
        /// 获取当前芯片电流增益寄存器参数
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainParam()
        {
            if (_isNewChip)
            {
                // The board's extension property is tried first; _chipGain is used only when that
                // property is missing or lacks the interface. Null comes back for old chips or
                // when neither source exists.
                if (_chipExtendPropey != null && _chipExtendPropey is ICurrentGainChip)
                {
                    return (_chipExtendPropey as ICurrentGainChip).GetCurrentGainSendCmds();
                }
                else
                    return _chipGain != null ? _chipGain.GetCurrentGainSendCmds() : null;
            }
            else
                return null;
        }
        #endregion
    }
}
