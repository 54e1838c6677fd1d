/*
 * Combines four per-color ChipDP3368ExtendProperty register sets (red, green, blue and V red) into
 * the DP3368's full register configuration, and adds chip-wide settings and current-gain handling.
 * SetRegByValue writes shared settings into the same bits of the red, green and blue arrays, and
 * they are read back from red only; the gamma DLL and advanced-mode flags live in the V red array
 * alone. GetSpecialGroupBytes and FromSpecialGroupBytes move all 14 registers of the four colors
 * as one 112-byte block, which GetCurrentGainSendCmds sends. ToArray and FromArray place selected
 * registers, the bad-point gains and refresh values at fixed offsets of a byte buffer. Current
 * gain is handled as a step 0–110, using the table built by CreateDefineCurrentGainStepInfo.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipDP3368 扩展属性类
    /// </summary>
    [NeedReflect()]
    public class ChipDP3368RGBVExtendProperty : ChipBaseExtendPropey,ICurrentGainChip,IFourthGroupRegistor,ISpecialGroupRegistor
    {
        /// <summary>
        /// 红色寄存器属性
        /// </summary>
        public ChipDP3368ExtendProperty RedProperty = new ChipDP3368ExtendProperty();

        /// <summary>
        /// 绿色寄存器属性
        /// </summary>
        public ChipDP3368ExtendProperty GreenProperty = new ChipDP3368ExtendProperty();

        /// <summary>
        /// 蓝色寄存器属性
        /// </summary>
        public ChipDP3368ExtendProperty BlueProperty = new ChipDP3368ExtendProperty();

        /// <summary>
        /// V红寄存器属性
        /// </summary>
        public ChipDP3368ExtendProperty VRedProperty = new ChipDP3368ExtendProperty();

        /// <summary>
        /// Field initializers, including _currentGainStepInfo = null, run before this body. The
        /// table built here is therefore what GetDefaultGain, GetStepCurrentGain and GetGainRange
        /// read, until the CurrentGainStepInfo setter replaces it.
        /// </summary>
        public ChipDP3368RGBVExtendProperty()
        {
            ChipType = new ChipType(ChipTypeEnum.ChipDP3368);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 异步刷新行数
        /// </summary>
        public int AsynchronousRefresh { get; set; } = 32;

        /// <summary>
        /// 异步刷新最大行数
        /// </summary>
        public int AsynchronousMaxRefresh { get; set; } = 64;//值 = 1 - 64 默认 = 64 (行)

        /// <summary>
        /// gamma单步大小（1,2,4,8）
        /// </summary>
        public byte GammaStepSize { get; set; } = 1;

        /// <summary>
        /// 设置Gamma最大值的比值
        /// </summary>
        public double GammaMaxRatio { get; set; } = 1.0d;//0-1 默认=1,

        /// <summary>
        /// 除坏点的红灯电流增益	
        /// </summary>
        public int RemoveBadPointsRedGain { get; set; } = 191;//值= 0 - 255

        /// <summary>
        /// 除坏点的绿灯电流增益
        /// </summary>
        public int RemoveBadPointsGreenGain { get; set; } = 191;//值 = 0- 255

        /// <summary>
        /// 除坏点的蓝灯电流增益
        /// </summary>
        public int RemoveBadPointsBlueGain { get; set; } = 191;

        /// <summary>
        /// Only stored and returned through GainMappingScale; nothing else in this class reads it,
        /// and CopyTo does not copy it.
        /// </summary>
        private int _gainMappingScale = 0;//增益的映射关系 0-10 默认=0

        /// <summary>
        /// Same value as SepcialRegisterAddr; its upper 16 bits, 0x1B00, are the high address
        /// GetCurrentGainSendCmds uses.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }
        /// <summary>
        /// 子类中需要重写此属性，判断是否使用芯片库2.0
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片库版本号 
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes one bit field into the same register of the red, green and blue arrays. V red is
        /// left untouched, so its words can hold other fields; its register 0 carries
        /// IsGammaDllMode and IsAdvancedMode.
        /// </summary>
        private void SetRegByValue( int regIndex, byte lIndex, byte rIndex, int value){
            RedProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(RedProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            GreenProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(GreenProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
            BlueProperty.RegValue[regIndex] = UShortOperation.SetBitsValue(BlueProperty.RegValue[regIndex], lIndex, rIndex, (ushort)value);
        }
        /// <summary>
        /// Stored as one less than the property value. Setting 32 writes 31 into bits 5..0 of
        /// register 0 for red, green and blue, and the getter adds 1 back. Only the red copy is
        /// read.
        /// </summary>
        public byte ScanType
        {
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 5, 0) + 1); }
            set { SetRegByValue(0, 5, 0, value - 1); }
        }

        /// <summary>
        /// 显示刷新率
        /// </summary>
        public byte DisplayRefreshRate
        {
            // Same minus-one encoding as ScanType, in register 1.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[1], 5, 0) + 1); }
            set { SetRegByValue(1, 5, 0, value - 1); }
        }


        /// <summary>
        /// 行灰阶
        /// </summary>
        public ushort LineGraydepth
        {
            // Same minus-one encoding, in register 2. The property is declared ushort, but the
            // getter result passes through a byte cast.
            get { return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[2], 5, 0) + 1); }
            set { SetRegByValue(2, 5, 0, value - 1); }
        }

        /// <summary>
        /// Uses bits 2..0 of register 4, the word whose bits 7..3 hold each color's
        /// CouplingOptimizationCoefficient.
        /// </summary>
        public byte GclkFrequencyCoefficient
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[4], 2, 0); }
            set { SetRegByValue(4, 2, 0, value); }
        }

       

        /// <summary>
        /// 高灰独立刷新
        /// </summary>
        public byte HighGrayIndependentRefresh
        {
            // ToArray treats 0 as off, 2 as one refresh mode, and any other nonzero value as the
            // other mode.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 7, 6); }
            set { SetRegByValue(10, 7, 6, value); }
        }

        /// <summary>
        /// 黑屏动态节能
        /// </summary>
        public byte BlackScreenDynamicConserveEnergy
        {
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[10], 5, 4); }
            set {SetRegByValue(10, 5, 4, value); }
        }

        /// <summary>
        /// 除坏点
        /// </summary>
        public bool RemoveBadPoints
        {
            // Bit 1 of register 10. The gains used with it are the separate RemoveBadPoints*Gain
            // properties exported by GetFourthGroupBytes.
            get { return (UShortOperation.GetBitsValue(RedProperty.RegValue[10], 1, 1) == 1) ? true : false; }
            set { SetRegByValue(10, 1, 1, value ? 1 : 0); }
        }

        /// <summary>
        /// Gamma DLL模式
        /// </summary>
        public bool IsGammaDllMode
        {
            // Kept only in bit 1 of the V red array's register 0, which SetRegByValue never
            // touches. IsAdvancedMode uses bit 0 of the same word.
            get { return (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1) ? true : false; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, value ? (ushort)1 : (ushort)0); }
        }

        /// <summary>
        /// 高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1) ? true : false; }
            set { VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, value ? (ushort)1 : (ushort)0); }
        }

        ////////////////////////////////////////4寄存器
        public int FourthDataLen
        {
            get { return 8; }

        }

        public int FourthStartIndex
        {
            get { return 2000000; }
        }

        /// <summary>
        /// ToArray and FromArray use this as a byte offset (245) into the buffer, so the six
        /// bad-point gain bytes occupy bytes 245–250.
        /// </summary>
        public int FourthRegisterAddr => 0xF5;


        /// <summary>
        /// Each gain is stored divided by 4 and followed by a constant 8. Integer division drops
        /// the low two bits: the default 191 goes out as 47, and FromFourthGroupBytes restores it
        /// as 188.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            return new byte[6]
            {
                (byte)(RemoveBadPointsRedGain/4), 8,
                 (byte)(RemoveBadPointsGreenGain/4), 8,
                 (byte)(RemoveBadPointsBlueGain/4), 8
            };

        }

        /// <summary>
        /// Reads only bytes 0, 2 and 4 and multiplies each by 4, skipping the constant bytes. Null
        /// or shorter input is rejected and the gains are left unchanged.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6) return false;

            RemoveBadPointsRedGain = data[0]*4;
            RemoveBadPointsGreenGain = data[2]*4;
            RemoveBadPointsBlueGain = data[4]*4;
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }


        //////////6寄存器
        /// <summary>
        /// 特殊寄存器长度
        /// </summary>
        public int SpecialDataLen
        {
            // 14 registers × 4 colors × 2 bytes = 112, matching the block GetSpecialGroupBytes
            // builds.
            get { return (ChipDP3368ExtendProperty.REGLENTH * 8); }

        }

        public uint SepcialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        /// <summary>
        /// Register i takes the 8 bytes starting at i*8: the red, green, blue and V red words in
        /// that order, each low byte first. For example, a red register 1 of 0x33F gives data[8] =
        /// 0x3F and data[9] = 0x03.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[ChipDP3368ExtendProperty.REGLENTH * 8];
            for (int i = 0; i < ChipDP3368ExtendProperty.REGLENTH; i++)
            {
                data[i * 8 + 0] = (byte)RedProperty.RegValue[i];
                data[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                data[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                data[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                data[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                data[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                data[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
                data[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return data;
        }

        /// <summary>
        /// Inverse of GetSpecialGroupBytes. Null or input shorter than 112 bytes is rejected before
        /// anything changes, and extra bytes are ignored. It writes into the existing RegValue
        /// arrays, so each array needs at least 14 entries.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {

            if (data == null || data.Length < ChipDP3368ExtendProperty.REGLENTH * 8)
            {
                return false;
            }

            for (int i = 0; i < ChipDP3368ExtendProperty.REGLENTH; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] | data[i * 8 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            return true;
        }

        /// <summary>
        /// 复制显示属性
        /// </summary>
        /// <param name="obj">目标属性</param>
        /// <returns>成功返回true</returns>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipDP3368RGBVExtendProperty))
            {
                return false;
            }
            ChipDP3368RGBVExtendProperty tmpObj = (ChipDP3368RGBVExtendProperty)obj;
            // The per-color CopyTo calls below replace the target's four arrays with the source
            // words, overwriting the register-backed values set here (ScanType through
            // IsAdvancedMode). What this block adds is the refresh counts and the bad-point gains.
            // GammaStepSize, GammaMaxRatio, GainMappingScale and RomoveBadPointsVRedGain are not
            // copied, so the target keeps its own values.
            tmpObj.ScanType = this.ScanType;
            tmpObj.DisplayRefreshRate = this.DisplayRefreshRate;
            tmpObj.AsynchronousRefresh = this.AsynchronousRefresh;
            tmpObj.AsynchronousMaxRefresh = this.AsynchronousMaxRefresh;
            tmpObj.LineGraydepth = this.LineGraydepth;
            tmpObj.GclkFrequencyCoefficient = this.GclkFrequencyCoefficient;
            tmpObj.BlackScreenDynamicConserveEnergy = this.BlackScreenDynamicConserveEnergy;
            tmpObj.HighGrayIndependentRefresh = this.HighGrayIndependentRefresh;
            tmpObj.RemoveBadPoints = this.RemoveBadPoints;
            tmpObj.IsGammaDllMode = this.IsGammaDllMode;
            tmpObj.IsAdvancedMode = this.IsAdvancedMode;
            tmpObj.RemoveBadPointsRedGain = this.RemoveBadPointsRedGain;
            tmpObj.RemoveBadPointsGreenGain = this.RemoveBadPointsGreenGain;
            tmpObj.RemoveBadPointsBlueGain = this.RemoveBadPointsBlueGain;

            // Each nested CopyTo returns false only for a target of another type, and && stops at
            // the first false.
            if (!(RedProperty.CopyTo(tmpObj.RedProperty) && GreenProperty.CopyTo(tmpObj.GreenProperty) && BlueProperty.CopyTo(tmpObj.BlueProperty) && VRedProperty.CopyTo(tmpObj.VRedProperty)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 复制扩展属性
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance already has its gain table from the constructor; CopyTo then fills
            // in the settings and registers.
            ChipDP3368RGBVExtendProperty tmpExtendProperty = new ChipDP3368RGBVExtendProperty();
            return CopyTo(tmpExtendProperty) ? tmpExtendProperty : null;
        }


        #region 导入导出
        /// <summary>
        /// Returns six bytes, low byte first, for the red, green and blue words at the given
        /// register index. V red is not included, and index must be 0–13.
        /// </summary>
        public byte[] GetRegDataByIndex(int index)
        {
            byte[] data = new byte[6];
            data[0] = (byte)RedProperty.RegValue[index];
            data[1] = (byte)(RedProperty.RegValue[index] >> 8);

            data[2] = (byte)GreenProperty.RegValue[index];
            data[3] = (byte)(GreenProperty.RegValue[index] >> 8);

            data[4] = (byte)BlueProperty.RegValue[index];
            data[5] = (byte)(BlueProperty.RegValue[index] >> 8);

            return data;
        }

        /// <summary>
        /// 导出至数组中
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The writes below reach index 356, so a shorter buffer is refused.
            if (data == null || data.Length < 357)
            {
                return false;
            }

            data[35] = 0x23;//强制写固定数据
            // MaxGammaValue is written low byte first into bytes 93 and 94.
            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            bool isIndependentRefresh = this.HighGrayIndependentRefresh != 0 ? true : false;
            //如果打开了高灰独立刷新，并且是按刷新率亮灯
            if (isIndependentRefresh)
            {
                // Mode 2 marks byte 350 with 84 and sends the clamped RefNumPerVs. Any other
                // nonzero mode marks 85 and sends DisplayRefreshRate instead.
                if (HighGrayIndependentRefresh == 2)//92刷新
                {
                    data[350] = 84;
                    // RefNumPerVs is clamped to 64, so a value of 100 is written as 64.
                    data[356] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                }
                else//90刷新
                {
                    data[350] = 85;
                    data[356] = this.DisplayRefreshRate;
                }
            }
            else
            {
                data[350] = 0;
                //如果关闭了高灰独立刷新，需要将最小时钟设成可以实现的最小值（避免回读比特流，实现刷新率的重新计算）
                data[356] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                // The same clamped value is written as a low-byte-first word at 0x27–0x28, and its
                // high byte is always 0. FromArray reads this word back into AsynchronousRefresh.
                data[0x27] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                data[0x28] = (byte)((scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs) >> 8);
            }


            // Copies registers 0, 1, 9 and 10, six bytes each, to offsets 141, 234, 113 and 344.
            // GetRegDataByIndex always returns six bytes, so these checks always pass.
            byte[] regData = GetRegDataByIndex(0);
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, 141, regData.Length);
            }
            regData = GetRegDataByIndex(1);
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, 234, regData.Length);
            }
            regData = GetRegDataByIndex(9);
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, 113, regData.Length);
            }

            regData = GetRegDataByIndex(10);
            if (regData != null && regData.Length > 0)
            {
                Array.Copy(regData, 0, data, 344, regData.Length);
            }

            // 除坏点
            regData = GetFourthGroupBytes();
            if (regData != null && regData.Length > 0)
            {
                // Bytes 245–250 do not overlap any register block or the single bytes written
                // above.
                Array.Copy(regData, 0, data, FourthRegisterAddr, regData.Length);
            }


                return true;
        }

        /// <summary>
        /// 从数组导入
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs 256 bytes, which covers the gain bytes at 245–250 and the word at 0x27. Only
            // those two pieces are read back; registers, gamma and refresh bytes written by
            // ToArray are not restored, and scanProperty is left unchanged.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // 除坏点
            byte[] regData = new byte[8];
            // Six bytes go into an eight-byte buffer, and FromFourthGroupBytes reads bytes 0, 2
            // and 4 of it.
            Array.Copy(data, FourthRegisterAddr, regData, 0, 6);
            FromFourthGroupBytes(regData);

            AsynchronousRefresh = data[0x27] + ((data[0x28] << 8));

            return true;
        }
        #endregion




        /// <summary>
        /// 设置寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Defaults go to red, green and blue only, and V red keeps its words. Registers 3, 9
            // and 11 get a separate value per color.
            SetRegDefaultValue(0, 0x23F);
            SetRegDefaultValue(1, 0x33F);
            SetRegDefaultValue(2, 0x41F);
            SetRegDefaultValue(3, 0x505, 0x504, 0x504);
            SetRegDefaultValue(4, 0x642);
            SetRegDefaultValue(5, 0x700);
            SetRegDefaultValue(6, 0x8BF);
            SetRegDefaultValue(7, 0x900);
            SetRegDefaultValue(8, 0xA9F);
            SetRegDefaultValue(9, 0xB88, 0xB8B, 0xB91);
            SetRegDefaultValue(10, 0xC98);
            SetRegDefaultValue(11, 0xD48, 0xD52, 0xD58);
            SetRegDefaultValue(12, 0xE40);
            SetRegDefaultValue(13, 0x1100);
            // Must run after register 6 is set, because it copies RedGain, GreenGain and BlueGain,
            // which decode register 6 through CurrentGain, into the bad-point gains.
            SetRemoveBadPointsCurrentDefaultValue();
        }
        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        private void SetRegDefaultValue(int index, ushort redRegValue, ushort greenRegValue, ushort blueRegValue)
        {
            RedProperty.RegValue[index] = redRegValue;
            GreenProperty.RegValue[index] = greenRegValue;
            BlueProperty.RegValue[index] = blueRegValue;
        }

        #region ICurrentGainChip接口

        /// <summary>
        /// 红灯电流增益
        /// </summary>
        [XmlIgnore()]
        public int RedGain
        {
            // The getter yields the step 0–110 from CurrentGain. The setter keeps only the low 8
            // bits through the byte cast, and a step above 110 is stored as register value 25,
            // which reads back as 0.
            get { return RedProperty.CurrentGain; }
            set { RedProperty.CurrentGain =(byte)value; }
        }

        /// <summary>
        /// 绿灯电流增益
        /// </summary>
        [XmlIgnore()]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set {GreenProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 蓝灯电流增益
        /// </summary>
        [XmlIgnore()]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set {BlueProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// V红灯电流增益
        /// </summary>
        [XmlIgnore()]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set {VRedProperty.CurrentGain = (byte)value; }
        }

        /// <summary>
        /// 除坏点的增益 V灯
        /// </summary>
        public int RomoveBadPointsVRedGain { set; get; } = 0;

        //是否需要回读寄存器
        [XmlIgnore()]
        public bool IsNeedReadRegistorBeforeSendGain => true;

        //增益的映射关系 0-10 默认=0
        [XmlIgnore()]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        //电流与寄存器值的映射关系
        [XmlIgnore()]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh table on every call. The setter stores into
            // _currentGainStepInfo, which the getter does not return but GetDefaultGain,
            // GetStepCurrentGain and GetGainRange use.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        public void SetRemoveBadPointsCurrentDefaultValue()
        {
            RemoveBadPointsRedGain = RedGain;
            RemoveBadPointsGreenGain = GreenGain;
            RemoveBadPointsBlueGain = BlueGain;
        }
        #endregion

        #region 电流增益相关操作

        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 创建电流增益与寄存器值的映射关系
        /// </summary>
        /// <returns>电流增益阶跃信息</returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo result = new CurrentGainStepInfo();
            result.TotalStep = 111; //总的阶跃值：111个
            RegistorGainMapping mapping;
            float currenGain = 0.0f;
            // The table has four linear segments: steps 0–38 span 0.20–0.50, 39–71 rise to 1.0,
            // 72–93 to 1.5 and 94–110 to 2.0. The segment boundaries match the register bands in
            // ChipDP3368ExtendProperty. For example, step 38 gives 0.20 + 38 × 0.30/38 = 0.50, and
            // step 55 gives 0.50 + 17 × 0.50/33 ≈ 0.758.
            for (int i = 0; i < result.TotalStep; i++)
            {
                if (i <= 38)
                {
                    currenGain = Convert.ToSingle(0.20f + i * ((0.50f - 0.20f) / (38.0f - 0.0f)));
                }
                else if (i >= 39 && i <= 71)
                {
                    currenGain = Convert.ToSingle(0.50f + (i - 38) * ((1.0f - 0.50f) / (71.0f - 38.0f)));
                } 
                else if(i >= 72 && i <= 93)
                {
                    currenGain = Convert.ToSingle(1.0f + (i - 71) * ((1.5f - 1.0f) / (93.0f - 71.0f)));
                }
                else if(i >= 94 && i <= 110)
                {
                    currenGain = Convert.ToSingle(1.5f + (i - 93) * ((2.0f - 1.50f) / (110.0f - 93.0f)));
                }
                // RegistorValue holds the step index, not the register byte;
                // ChipDP3368ExtendProperty.CurrentGainToRegValue maps a step to its byte.
                mapping = new RegistorGainMapping
                {
                    RegistorValue = i,
                    CurrentGain = currenGain,
                };

                result.GainStepMapping.Add(i, mapping);
            }
         
            return result;
        }

        /// <summary>
        /// 芯片电流换算：从电流增益换算成电流大小
        /// </summary>
        /// <param name="resitanceValue">搜到的电阻值</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流大小</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // With gain 1.0 and resistance 1440: 0.6 × 1.0 × 24000 / 1440 = 10. Float division by
            // a zero resistance yields infinity rather than throwing.
            return 0.6F * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 芯片换算：从电流大小换算成电流增益
        /// I= 0.6*N*24*1000/R，转换后：N = I*R/(0.6*24*1000).
        /// </summary>
        /// <param name="resitanceValue">搜到的电阻值</param>
        /// <param name="current">电流大小</param>
        /// <returns>电流增益</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Reverses the example above: 10 × 1440 / 14400 = 1.0.
            return current * resitanceValue / (0.6F * 24 * 1000);
        }

        /// <summary>
        /// 获取默认的电流增益
        /// </summary>
        /// <param name="defalutStep">步长</param>
        /// <param name="registorValue">寄存器值</param>  
        /// <param name="currentGain">电流大小</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            //参考值定义为最小值
            defalutStep = 0;
            // Step 0 is the minimum, so the default is step 0 with gain 0.20. This throws if the
            // table has been set to null.
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 获取指定寄存器值对应的步长和电流增益值
        /// </summary>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="step">步长</param>
        /// <param name="currentGain">电流增益</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The value is used directly as the table key, so it must be a step 0–110 as
            // CurrentGain reports it.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取增益的范围
        /// </summary>
        /// <param name="maxGain">电流最大增益</param>
        /// <param name="minGain">电流最小增益</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;
            // Both outputs stay 0 when no table is set. Otherwise the range runs from entry 0
            // (0.20) to the last entry (2.0 for the default 111 steps).
            if (_currentGainStepInfo != null)
            {
                int total = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[total - 1].CurrentGain;
            }
        }



        /// <summary>
        /// 获取设置电流增益的指令
        /// </summary>
        /// <returns>指令</returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registers = new List<RegisterCmdInfo>
                {
                    new RegisterCmdInfo
                        {
                        // Sends the whole 112-byte special group, all 14 registers of all four
                        // colors, so a gain change goes out together with every other register
                        // value.
                        Address = new ChipCommonData.RegisterAddress {HightAddress = Convert.ToUInt16(0x1B00), LowAddress = 0},    
                        RegisterData = this.GetSpecialGroupBytes(),
                        RegisterType = RegisterGroupType.NormalRegistor,
                        }
                };
            return registers;
        }
        #endregion
    }
}
