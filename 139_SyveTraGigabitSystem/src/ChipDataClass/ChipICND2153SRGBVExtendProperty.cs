/*
 * Holds the ICND2153S register image for four channels (red, green, blue and VRed) and converts it
 * to and from the byte layouts sent to the board. Each channel is a ChipICND2153SExtendProperty
 * with its own RegValue array. The shared-setting properties read from red and write red, green
 * and blue together, while several settings are bit fields inside VRed registers. The
 * special-group methods pack all 48 registers at 8 bytes per register and parse them back, and
 * GetCurrentGainSendCmds reuses that packing. The gain lookups use a 128-step table built in the
 * constructor, and ToArray and FromArray touch only a few fixed bytes of a 256-byte block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using ChipDataClassInterface=SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using ChipCommonData = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region ICND2153S的扩展属性
    /// <summary>
    /// All register state lives in the four public channel fields; the private fields hold only
    /// gain and point-detect settings.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipICND2153SRGBVExtendProperty : ChipBaseExtendPropey,
        ChipDataClassInterface.ISpecialGroupRegistor,
        ChipDataClassInterface.ICurrentGainChip,
        ChipDataClassInterface.ISupportPointDetect
    {
        private int _gainMappingScale;
        /// <summary>
        /// Table read by GetDefaultGain, GetStepCurrentGain and GetGainRange; it is filled in the
        /// constructor and can be replaced through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;
        private ChipDataClassInterface.PointDetectParameter _pointDetectParameter;

        /// <summary>
        /// Number of 16-bit registers per channel covered by the special-group methods. Each
        /// register index becomes 8 bytes (two per channel), so a full group is 384 bytes.
        /// </summary>
        public readonly int REG_LENGTH = 48;                     //寄存器的长度（一个字）

        #region ------暴露参数坑------

        /// <summary>
        /// Like the other shared settings below, red is the source for reads, and the setter keeps
        /// red, green and blue equal but leaves VRed unchanged.
        /// </summary>
        public ushort RefNumPerVs
        {
            get 
            { 
                return RedProperty.RefreshTheNumberOfClusters; 
            }

            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }

        /// <summary>
        /// 灰度周期
        /// </summary>
        public byte SubField
        {
            get
            {
                // GclkNum is wider than a byte, so values above 255 read back truncated; for
                // example 300 reads as 44.
                return (byte)RedProperty.GclkNum;
            }

            set
            {
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
            }
        }

        /// <summary>
        /// 是否插黑
        /// </summary>
        public bool InsertFrameMode
        {
            get
            {
                return RedProperty.InsertFrameMode;
            }

            set
            {
                RedProperty.InsertFrameMode = value;
                GreenProperty.InsertFrameMode = value;
                BlueProperty.InsertFrameMode = value;
            }
        }

        /// <summary>
        /// 手动设置
        /// </summary>
        public bool ManualSettings
        {
            get
            {
                // This and the following bit-field settings live only in VRed registers, never in
                // red, green or blue; this one is the (1,1) bit of register 14.
                return (UShortOperation.GetBitsValue(VRedProperty.RegValue[14],1,1)==1);
            }
            set
            {
                VRedProperty.RegValue[14] = UShortOperation.SetBitsValue(VRedProperty.RegValue[14],1,1, value?(ushort)1:(ushort)0);
            }
        }

        /// <summary>
        /// 频率增强
        /// </summary>
        public bool FrequencyEnhancement
        {
            get
            {
                // Same single-bit layout as ManualSettings, but in VRed register 13.
                return (UShortOperation.GetBitsValue(VRedProperty.RegValue[13],1,1)==1);
            }
            set
            {
                VRedProperty.RegValue[13] = UShortOperation.SetBitsValue(VRedProperty.RegValue[13], 1, 1, value? (ushort)1 : (ushort)0);
                
            }
        }
        
        /// <summary>
        /// 自定义灰阶数
        /// </summary>
        public byte CustomSubField
        {
            get
            {
                // The (7,0) field of VRed register 12; the value is a byte, so at most 255 can be
                // stored.
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[12],7,0);
            }
            set
            {
                VRedProperty.RegValue[12] = UShortOperation.SetBitsValue(VRedProperty.RegValue[12], 7, 0, value);
                
            }
        }

        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return RedProperty.ScanType;
            }
            set 
            {
                // The chained assignment gives all three colour channels the same value.
                RedProperty.ScanType = 
                GreenProperty.ScanType = 
                BlueProperty.ScanType = value;
            }
        }

        /// <summary>
        /// 前频点数
        /// </summary>
        public byte GclkFreqP
        {
            get
            {
                return RedProperty.GclkFreqP;
            }
            set
            {
                RedProperty.GclkFreqP = 
                GreenProperty.GclkFreqP = 
                BlueProperty.GclkFreqP = value;
            }
        }
        /// <summary>
        /// 时钟分频
        /// </summary>
        public byte GclkFreqM
        {
            get
            {
                return RedProperty.GclkFreqM;
            }
            set 
            {
                RedProperty.GclkFreqM = 
                GreenProperty.GclkFreqM = 
                BlueProperty.GclkFreqM = value;
            
            }
        }

        /// <summary>
        /// 后频点数
        /// </summary>
        public byte GclkFreqN
        {
            get
            {
                return RedProperty.GclkFreqN;
            }
            set 
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }

        /// <summary>
        /// 是否开启高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // The (0,0) bit of VRed register 0; CopyTo copies this flag before the channel
                // copies run.
                return (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) ==1);
            }

            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (byte)((value)? 1:0));
                
            }
        }
   
        #endregion ///暴露参数坑/

        
        /// <summary>
        /// 红色扩展属性
        /// </summary>
        public ChipICND2153SExtendProperty RedProperty = new ChipICND2153SExtendProperty();

        /// <summary>
        /// 绿色扩展属性
        /// </summary>
        public ChipICND2153SExtendProperty GreenProperty = new ChipICND2153SExtendProperty();

        /// <summary>
        /// 蓝色扩展属性
        /// </summary>
        public ChipICND2153SExtendProperty BlueProperty = new ChipICND2153SExtendProperty();

        /// <summary>
        /// 分身体
        /// </summary>
        public ChipICND2153SExtendProperty VRedProperty = new ChipICND2153SExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICND2153SRGBVExtendProperty()
        {
            //赋值chipType
            this.ChipType = new ChipType(ConfigData.ChipType);
            // The gain table is built here so the gain lookups work before any setter runs. The
            // point-detect defaults select line-change detection with no thresholds and no
            // register configuration.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            _pointDetectParameter = new ChipDataClassInterface.PointDetectParameter();
            _pointDetectParameter.DetectType = DetectPointType.ChangeLine;
            _pointDetectParameter.IsUseThreshold = false;
            _pointDetectParameter.ThresholdGradeCount = 0;
            _pointDetectParameter.IsNeedConfigRegister = false;
            _pointDetectParameter.ConfigGroupType = ChipCommonData.RegisterGroupType.Special;
        }

        #region ----------拷贝----------

        /// <summary>
        /// 元素直接拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or any other type. The shared settings are copied first, then
            // each channel in turn; if a channel copy fails, the method stops and leaves the
            // target partly updated.
            if (obj == null)
            {
                return false;
            }
            if (obj is ChipICND2153SRGBVExtendProperty)
            {
                ChipICND2153SRGBVExtendProperty extend = (ChipICND2153SRGBVExtendProperty)obj; 
            
                extend.IsAdvancedMode = this.IsAdvancedMode;
                extend.ScanType = this.ScanType;
                extend.SubField = this.SubField;

                if (!this.RedProperty.CopyTo(extend.RedProperty)) { return false; }
                if (!this.GreenProperty.CopyTo(extend.GreenProperty)) { return false; }
                if (!this.BlueProperty.CopyTo(extend.BlueProperty)) { return false; }
                if (!this.VRedProperty.CopyTo(extend.VRedProperty)) { return false; }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance starts with constructor defaults and is then overwritten by CopyTo;
            // a failed copy returns null rather than a partial clone.
            ChipICND2153SRGBVExtendProperty extend = new ChipICND2153SRGBVExtendProperty();
            if (CopyTo(extend))
            {
                return extend;
            }
            return null;
        }

        #endregion

        #region IChipSpecialGroupOp 成员
        /// <summary>
        /// 返回特殊组长度
        /// </summary>
        public int SpecialDataLen
        {
            // 48 registers times 8 bytes each, which is 384.
            get { return this.REG_LENGTH * 8; }
        }

        /// <summary>
        /// 返回特殊组写的起始地址
        /// </summary>
        public UInt32 SpecialRegisterAddr
        {
            // 27 * 0x1000000 is 0x1B000000; its upper 16 bits, 0x1B00, match the HightAddress used
            // by GetCurrentGainSendCmds.
            get { return 27 * 0x1000000; }
        }

        /// <summary>
        /// 获取特殊组寄存器的内容
        /// </summary>
        /// <returns>空表示失败</returns>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            // Packs one register index for all four channels, low byte first: bytes 0-1 red, 2-3
            // green, 4-5 blue, 6-7 VRed. An index outside RegValue throws.
            byte[] data = new byte[8];
            data[0] = (byte)(RedProperty.RegValue[index]);
            data[1] = (byte)(RedProperty.RegValue[index] >> 8);
            data[2] = (byte)(GreenProperty.RegValue[index]);
            data[3] = (byte)(GreenProperty.RegValue[index] >> 8);
            data[4] = (byte)(BlueProperty.RegValue[index]);
            data[5] = (byte)(BlueProperty.RegValue[index] >> 8);
            
            data[6] = (byte)(VRedProperty.RegValue[index]);
            data[7] = (byte)(VRedProperty.RegValue[index] >> 8);
            return data;
        }

        /// <summary>
        /// 获取特殊组寄存器的内容
        /// </summary>
        /// <returns>空表示失败</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Repeats the 8-byte layout of GetMySpecialGroupBytes for indexes 0 to 47, so register
            // n starts at byte n*8; for example a red register 1 value of 0x033F puts 0x3F at byte
            // 8 and 0x03 at byte 9.
            byte[] data = new byte[this.REG_LENGTH * 8];
            for (int index = 0; index < this.REG_LENGTH; index++)
            {
                data[index * 8] = (byte)(RedProperty.RegValue[index]);
                data[index * 8 + 1] = (byte)(RedProperty.RegValue[index] >> 8);
                data[index * 8 + 2] = (byte)(GreenProperty.RegValue[index]);
                data[index * 8 + 3] = (byte)(GreenProperty.RegValue[index] >> 8);
                data[index * 8 + 4] = (byte)(BlueProperty.RegValue[index]);
                data[index * 8 + 5] = (byte)(BlueProperty.RegValue[index] >> 8);

                data[index * 8 + 6] = (byte)(VRedProperty.RegValue[index]);
                data[index * 8 + 7] = (byte)(VRedProperty.RegValue[index] >> 8);
            }
            return data;
        }

        /// <summary>
        /// 编码特殊组属性 
        /// </summary>
        /// <param name="data">为空，表示失败</param>
        /// <returns></returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Buffers shorter than 384 bytes are rejected before any register changes; bytes past
            // 384 are ignored.
            if (data == null || data.Length < this.REG_LENGTH * 8)
            {
                return false;
            }
            //-----------解析数据----------
            for (int index = 0; index < this.REG_LENGTH; index++)
            {
                // Rebuilds each value as low + high*256, the inverse of GetSpecialGroupBytes;
                // bytes 0x3F and 0x03 give 0x033F.
                RedProperty.RegValue[index] = (ushort)(data[index * 8 + 0] + data[index * 8 + 1] * 256);
                GreenProperty.RegValue[index] = (ushort)(data[index * 8 + 2] + data[index * 8 + 3] * 256);
                BlueProperty.RegValue[index] = (ushort)(data[index * 8 + 4] + data[index * 8 + 5] * 256);
                VRedProperty.RegValue[index] = (ushort)(data[index * 8 + 6] + data[index * 8 + 7] * 256);
            }
            return true;
        }

        #endregion

        #region 去坏点寄存器操作
        /// <summary>
        /// 由界面改变去取坏点寄存器内容
        /// </summary>
        /// <returns>返回去坏点寄存器内容</returns>
        public byte[] GetRemoveBadPointsRegValue()
        {
            // Builds five 8-byte slots holding registers 5, 6, 9, 6 and 9 of red, green and blue,
            // with the VRed bytes 6-7 of each slot left zero. The copies must come first, because
            // the SetRegValue calls then patch bit fields in the copied low bytes of slots 0 to 4
            // (offsets 0, 8, 16, 24 and 32).
            byte[] RemoveRegValue = new byte[40];
            GetRegValue(0, 5, ref RemoveRegValue);
            GetRegValue(1, 6, ref RemoveRegValue);
            GetRegValue(2, 9, ref RemoveRegValue);
            GetRegValue(3, 6, ref RemoveRegValue);
            GetRegValue(4, 9, ref RemoveRegValue);
            SetRegValue(0, 7, 0, 0x40, ref RemoveRegValue);
            SetRegValue(8, 1, 0, 0x1, ref RemoveRegValue);
            SetRegValue(16, 3, 3, 0x1, ref RemoveRegValue);
            SetRegValue(24, 1, 0, 0x2, ref RemoveRegValue);
            SetRegValue(32, 3, 3, 0x0, ref RemoveRegValue);
            return RemoveRegValue;
        }

        /// <summary>
        /// Copies one register of red, green and blue into slot nVal (bytes nVal*8 to nVal*8+5),
        /// low byte first.
        /// </summary>
        private void GetRegValue(int nVal,int regIndex, ref byte[] regValue)
        {
            regValue[nVal * 8 + 0] = (byte)(RedProperty.RegValue[regIndex]);
            regValue[nVal * 8 + 1] = (byte)(RedProperty.RegValue[regIndex] >> 8);
            regValue[nVal * 8 + 2] = (byte)(GreenProperty.RegValue[regIndex]);
            regValue[nVal * 8 + 3] = (byte)(GreenProperty.RegValue[regIndex] >> 8);
            regValue[nVal * 8 + 4] = (byte)(BlueProperty.RegValue[regIndex]);
            regValue[nVal * 8 + 5] = (byte)(BlueProperty.RegValue[regIndex] >> 8);
        }

        /// <summary>
        /// Applies the same bit-field value to the red, green and blue low bytes at index, index+2
        /// and index+4; high bytes are not written.
        /// </summary>
        private void SetRegValue(int index, byte left, byte right, byte nVal, ref byte[] regValue)
        {
            regValue[index] = ByteOperation.SetBitsValue(regValue[index], left, right, nVal);
            regValue[index + 2] = ByteOperation.SetBitsValue(regValue[index + 2], left, right, nVal);
            regValue[index + 4] = ByteOperation.SetBitsValue(regValue[index + 4], left, right, nVal);
        }
        #endregion

        #region ICurrentGainChip 成员

        /// <summary>
        /// get set the red gain register value
        /// 红色的增益寄存器值 
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.RedProperty.Gain;
            }
            set
            {
                // Each gain setter uses an explicit ushort cast, which keeps only the low 16 bits
                // unless the build uses checked arithmetic.
                RedProperty.Gain =(ushort)value;
            }
        }

        /// <summary>
        /// get set the green gain register value
        /// 绿色的增益寄存器值 
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// get set blue gain register value
        /// 蓝色的增益寄存器值 
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// multi red gain register value
        /// 多红增益寄存器值 
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 获取/设置 增益级数与寄存器值得步进关系
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return this._gainMappingScale;
            }
            set
            {
                this._gainMappingScale = value;
            }
        }

        /// <summary>
        /// 获取增益子步进与寄存器值得关系
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Each read builds a new default table; the setter stores into the field that the
                // gain lookups use.
                return this.CreateDefineCurrentGainStepInfo(); 
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Step i maps to register value i for i from 0 to 127. Steps 0-63 rise from 0.5 by 0.00793
        /// each (63 gives 0.99959), and steps 64-127 use i*0.0159 (64 gives 1.0176, 127 gives
        /// 2.0193).
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainInfo = new CurrentGainStepInfo();
            gainInfo.TotalStep = 128;
            for (int i = 0; i < gainInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i <= 63)
                {
                    mapping.CurrentGain = (float)(0.5 + i * 0.00793);
                }else
                {
                    mapping.CurrentGain = (float)(i * 0.0159);
                }
                gainInfo.GainStepMapping.Add(i, mapping);
            }
          
            return gainInfo;
        }
        /// <summary>
        /// 获取每级电流值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
           // Equals 14400 * gain / resistance; gain 1.0 with resistance 1000 gives 14.4.
           return (float)0.6 * currentGain * 24 * 1000 / resitanceValue;
        }


        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Near inverse of GetCurrentFromGain: 14.4 with resistance 1000 gives about
            // 0.99999993, because the divisor is 14400.001 rather than 14400.
            return (current*resitanceValue/14400.001f);
        }

        /// <summary>
        /// 获取默认增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
           
            // Step 124 must exist in the stored table; in the constructor's table it gives
            // register value 124 and gain 124*0.0159 = 1.9716.
            defalutStep = 124;
            RegistorGainMapping gainmap = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainmap.RegistorValue;
            currentGain = gainmap.CurrentGain;
        }


        public void GetStepCurrentGain(int registorValue,out int step,out float currentGain)
        {
            // The register value is used directly as the step. Values above TotalStep-1 are
            // clamped, so 200 becomes 127 with gain about 2.0193; negative values are not clamped.
            step = registorValue;
            //数组越界检查
            if (step > this._currentGainStepInfo.TotalStep-1)
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }
          
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0; otherwise the first and last steps give 0.5 and
            // about 2.0193 for the default table.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<ChipCommonData.RegisterCmdInfo> cmdInfos = new List<ChipCommonData.RegisterCmdInfo>();

            ChipCommonData.RegisterCmdInfo gainInfo = new ChipCommonData.RegisterCmdInfo();

           
            // One Special-group command carries all 384 register bytes, so a gain change resends
            // every register of all four channels.
            gainInfo.Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 };
            gainInfo.RegisterData = this.GetSpecialGroupBytes();
            gainInfo.RegisterType = ChipCommonData.RegisterGroupType.Special;
            
            cmdInfos.Add(gainInfo);

            return cmdInfos;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // This and the two point-detect command methods below return null rather than an empty
            // list, so callers must check for null.
            return null;
        }

        #endregion

        #region ISupportPointDetect Members

        public ChipDataClassInterface.PointDetectParameter PointDetectParameter
        {
            get { return _pointDetectParameter; }
            set { _pointDetectParameter = value; }
        }

        public List<ChipCommonData.RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        #endregion

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 设置芯片驱动ic库文件版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 设置芯片驱动Ic某通寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Most registers get the same value in red, green and blue, while registers 6, 15, 16,
            // 20 and 21 get separate values per colour. Registers 34 to 47 are cleared to zero,
            // and VRed registers are not touched.
            SetRegDefaultValue(0, 0x0200);			//Register 0
            SetRegDefaultValue(1, 0x033f);			//Register 1
            SetRegDefaultValue(2, 0x0401);			//Register 2
            SetRegDefaultValue(3, 0x0503);			//Register 3
            SetRegDefaultValue(4, 0x0601);			//Register 4
            SetRegDefaultValue(5, 0x0720);			//Register 5
            SetRegDefaultValue(6, 0x0c10,0x0c1e,0x0C1e);	//Register 6
            SetRegDefaultValue(7, 0x0D01);			//Register 7
            SetRegDefaultValue(8, 0x0E06);			//Register 8
            SetRegDefaultValue(9, 0x0F01);			//Register 9
            SetRegDefaultValue(10, 0x10FF);			//Register 10
            SetRegDefaultValue(11, 0x1121);			//Register 11
            SetRegDefaultValue(12, 0x1201);			//Register 12
            SetRegDefaultValue(13, 0x1314);			//Register 13
            SetRegDefaultValue(14, 0x1604);			//Register 14
            SetRegDefaultValue(15, 0x1815, 0x1815, 0x1825);	//Register 15
            SetRegDefaultValue(16, 0x1940,0x1980,0x1900);	//Register 16
            SetRegDefaultValue(17, 0x1C7F);			//Register 17
            SetRegDefaultValue(18, 0x1DFA);			//Register 18
            SetRegDefaultValue(19, 0x1e46);			//Register 19
            SetRegDefaultValue(20, 0x1f00,0x1f20,0x1F20);	//Register 20
            SetRegDefaultValue(21, 0x2009,0x2009,0x200D);	//Register 21
            SetRegDefaultValue(22, 0x2121);			//Register 22
            SetRegDefaultValue(23, 0x221C);			//Register 23
            SetRegDefaultValue(24, 0x2300);			//Register 24
            SetRegDefaultValue(25, 0x2408);			//Register 25
            SetRegDefaultValue(26, 0x7000);			//Register 26
            SetRegDefaultValue(27, 0x7100);			//Register 27
            SetRegDefaultValue(28, 0x7200);			//Register 28
            SetRegDefaultValue(29, 0x7300);			//Register 29
            SetRegDefaultValue(30, 0x7400);			//Register 30
            SetRegDefaultValue(31, 0xF000);			//Register 31
            SetRegDefaultValue(32, 0xF300);			//Register 32
            SetRegDefaultValue(33, 0xF600);			//Register 33

            SetRegDefaultValue(34, 0);		//Register 34	
            SetRegDefaultValue(35, 0);		//Register 35
            SetRegDefaultValue(36, 0);		//Register 36	
            SetRegDefaultValue(37, 0);		//Register 37
            SetRegDefaultValue(38, 0);		//Register 38	
            SetRegDefaultValue(39, 0);		//Register 39
            SetRegDefaultValue(40, 0);		//Register 40	
            SetRegDefaultValue(41, 0);		//Register 41
            SetRegDefaultValue(42, 0);		//Register 42	
            SetRegDefaultValue(43, 0);		//Register 43
            SetRegDefaultValue(44, 0);		//Register 44	
            SetRegDefaultValue(45, 0);		//Register 45
            SetRegDefaultValue(46, 0);		//Register 46
            SetRegDefaultValue(47, 0);		//Register 47
        }

        /// <summary>
        /// Writes one value to red, green and blue only; the three-value overload below is used
        /// where the colours differ.
        /// </summary>
        public void SetRegDefaultValue(int index, ushort val)
        {
            this.RedProperty.RegValue[index] = val;
            this.GreenProperty.RegValue[index] = val;
            this.BlueProperty.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            this.RedProperty.RegValue[index] = redRegValue;
            this.GreenProperty.RegValue[index] = greenRegValue;
            this.BlueProperty.RegValue[index] =blueRegValue;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs a buffer of at least 256 bytes and changes only the bytes written below,
            // leaving the rest of the buffer as the caller passed it.
            if (data == null || data.Length < 256) { return false; }
            data[35] = 35;
            // MaxGammaValue is stored little-endian in bytes 93-94; for example 0x0FFF gives 0xFF
            // then 0x0F.
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            data[14] = 0x00;//某通
            int offset = 141;
            // Each loop writes three two-byte pairs: offsets 141-146 get 0xAA,0x00; offsets
            // 234-239 get 0xAA,0x01; offsets 245-250 get 0x55,0x00.
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0xAA;
                data[offset + i+1] = 0x00;

            }
            offset = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0xAA;
                data[offset + i+1] = 0x01;

            }
            offset = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[offset + i] = 0x55;
                data[offset + i + 1] = 0x00;
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256) { return false; }
            // Reads back only MaxGammaValue; the other bytes that ToArray writes are not parsed.
            scanProperty.MaxGammaValue = (ushort)(data[93] | (data[94] << 8));
            return true;
        }
    }
    #endregion
}
