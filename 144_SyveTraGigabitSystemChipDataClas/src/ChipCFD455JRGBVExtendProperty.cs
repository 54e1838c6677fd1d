/*
 * Holds the CFD455J register image as four channel objects (red, green, blue and VRed), each with
 * six 16-bit registers. The typed properties read a bit field from the red registers and write the
 * same field into red, green and blue, so those three stay in step; VRed is only touched by
 * IsAdvancedMode, IsOpenLowGrayOptimize and the raw byte methods. GetGroupBytes and FromGroupBytes
 * move one register index for all four channels as eight little-endian bytes, and the
 * special-group methods chain groups 1 to 6 into the 48-byte block that GetCurrentGainSendCmds
 * sends. Gain lookups go through a 64-step table built in the constructor.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The four channel objects come from their initializers, so a new instance never has a null
    /// channel, though the public setters can replace one.
    /// </summary>
    [NeedReflectAttribute]
    public class ChipCFD455JRGBVExtendProperty : ChipBaseExtendPropey,ICurrentGainChip,ISpecialGroupRegistor,ISupportPointDetect
    {
        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        #region 公共属性接口


        public ChipCFD455JExtendProperty RedProperty
        {
            get;
            set;
        } = new ChipCFD455JExtendProperty();

        public ChipCFD455JExtendProperty GreenProperty
        {
            get;
            set;
        }= new ChipCFD455JExtendProperty();

        public ChipCFD455JExtendProperty BlueProperty
        {
            get;
            set;
        } = new ChipCFD455JExtendProperty();

        public ChipCFD455JExtendProperty VRedProperty
        {
            get;
            set;
        } = new ChipCFD455JExtendProperty();


        [System.Xml.Serialization.XmlIgnore]
        public byte ScanType
        {
            get
            { //扫描方式
                // Bits 11..6 hold the scan count minus one; a stored 15 reads back as 16, so the
                // six-bit field covers 1 to 64.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 11, 6) + 1);
            }
            set
            {
                // The inverse of the getter: setting 16 stores 15 in red, green and blue.
                byte tempValue = (byte)(value - 1);
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 11, 6, tempValue);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 11, 6, tempValue);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 11, 6, tempValue);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            get
            {
                // Bits 5..0 give 0 to 63, the same range as the RegistorValue entries of the
                // 64-step gain table; each colour keeps its own gain in its own first register.
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 5, 0);
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 5, 0, (UInt16)value);
            }

        }

        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.FirstRegValue, 5, 0);
            }
            set
            {
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 5, 0, (UInt16)value);
            }

        }

        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.FirstRegValue, 5, 0);
            }
            set
            {
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 5, 0, (UInt16)value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            // Plain stored value, not backed by any register, so it does not reach the chip bytes.
            get; set;
        }

        public int GainMappingScale
        {
            get; set;
        }


        /// <summary>
        /// Forwards to the VRed channel only; red, green and blue carry no copy of this flag.
        /// </summary>
        public bool IsOpenLowGrayOptimize
        {
            get
            {
                return this.VRedProperty.OpenLowGrayOptimize;
            }
            set
            {
                VRedProperty.OpenLowGrayOptimize = value;
            }
        }
        public byte SubField
        {
            get
            { //灰度等级
                // The two-bit field at 13..12 maps 0, 1, 2, 3 to 2, 4, 8, 16 through 2 to the
                // power of field plus one.
                return (byte)(Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 13, 12) + 1));
            }
            set
            {
                // Only 2, 4 and 8 have their own codes; any other value, for example 32, stores 3
                // and reads back as 16.
                byte temp;
                if (value == 2)
                {
                    temp = 0;
                }
                else if (value == 4)
                {
                    temp = 1;
                }
                else if (value == 8)
                {
                    temp = 2;
                }
                else
                {
                    temp = 3;
                }
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 13, 12, temp);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 13, 12, temp);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 13, 12, temp);

            }
        }

        public byte GrayDepth
        {
            get
            { 
                //灰度值
                return (byte)(UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 1, 0)); }
            set
            {
                byte temp;
                // Depends on SubField, so SubField must be set before GrayDepth or the wrong
                // branch is taken; the getter returns the stored two-bit code, not the depth
                // passed in.
                if (this.SubField < 8)
                {
                    // With 2 or 4 subfields, depths below 13 are raised to 13 and coded as 16
                    // minus depth: 13 gives 3, 16 gives 0.
                    value = (byte)((value < 13) ? 13 : value); temp = (byte)(16 - value);
                }
                else
                {
                    // With 8 or 16 subfields, depths above 14 are lowered to 14 and coded as 14
                    // minus depth: 14 gives 0, 11 gives 3.
                    value = (byte)((value > 14) ? 14 : value); temp = (byte)(14 - value);
                }
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 1, 0, temp);
                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 1, 0, temp);
                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 1, 0, temp);
            }
        }


        public bool IsAdvancedMode
        {
            get
            { //增强模式
                // Bit 15 of the VRed first register is the only place this flag is kept.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 15, 15) == 1;
            }
            set
            {
                
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 15, 15, (UInt16)(value ? 1 : 0));
            }
        }

        public byte PLLFreqDivision
        {
            get
            {//分频系数
                // Bits 7..6 of the fifth register; the value is written unscaled, so only 0 to 3
                // fit the field.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.FifthRegValue, 7, 6));
            }
            set
            {
                RedProperty.FifthRegValue = UShortOperation.SetBitsValue(RedProperty.FifthRegValue, 7, 6, value);
                GreenProperty.FifthRegValue = UShortOperation.SetBitsValue(GreenProperty.FifthRegValue, 7, 6, value);
                BlueProperty.FifthRegValue = UShortOperation.SetBitsValue(BlueProperty.FifthRegValue, 7, 6, value);
            }
        }

        public byte PLLFreqDoubling
        { //倍频系数
            get
            {
                // Bits 3..0 of the fifth register, so only 0 to 15 fit; the division field at 7..6
                // is left as it is.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.FifthRegValue, 3, 0));
            }
            set
            {
                RedProperty.FifthRegValue = UShortOperation.SetBitsValue(RedProperty.FifthRegValue, 3, 0, value);
                GreenProperty.FifthRegValue = UShortOperation.SetBitsValue(GreenProperty.FifthRegValue, 3, 0, value);
                BlueProperty.FifthRegValue = UShortOperation.SetBitsValue(BlueProperty.FifthRegValue, 3, 0, value);
            }
        }

        #endregion

        public ChipCFD455JRGBVExtendProperty()
        {
            // Builds the gain table here because GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read the field directly and do not rebuild it.
            ChipType = new ChipType(411, false);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            //初始化指定灰度图探测参数
            this.PointDetectParameter = new PointDetectParameter()
            {
                 DetectType = DetectPointType.PointGray,     
                 IsUseThreshold =false, 
                 Threshold = ThresholdType.None,
                 ThresholdGradeCount =0, 
                 ConfigGroupType = RegisterGroupType.Gorup3,  
                 IsNeedConfigRegister = false 
            };
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Returns false for null or any other type, leaving the target unchanged.
            if (!(obj is ChipCFD455JRGBVExtendProperty))
            {
                return false;
            }
            ChipCFD455JRGBVExtendProperty convert = (ChipCFD455JRGBVExtendProperty)obj;
            convert.IsAdvancedMode = this.IsAdvancedMode;
            convert.SubField = this.SubField;
            convert.IsOpenLowGrayOptimize = this.IsOpenLowGrayOptimize;
            convert.ScanType = this.ScanType;
            convert.RedGain = this.RedGain;
            convert.GreenGain = this.GreenGain;
            convert.BlueGain = this.BlueGain;
            // These per-channel copies run after the typed setters above, so whatever they put
            // into the target's registers takes precedence over the bit fields just written; the
            // result is true only if all four succeed, and the && stops at the first failure.
            if (this.RedProperty.CopyTo(convert.RedProperty)
                && this.GreenProperty.CopyTo(convert.GreenProperty)
                && this.BlueProperty.CopyTo(convert.BlueProperty)
                && this.VRedProperty.CopyTo(convert.VRedProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {
            ChipCFD455JRGBVExtendProperty temp = new ChipCFD455JRGBVExtendProperty();
            // Returns null instead of a partial copy when CopyTo fails.
            if (this.CopyTo(temp))
            {
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Four channels times two bytes per 16-bit register.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// 根据CONST_PARAMTER_TABLE_LEN的寄存器组序号获取数组（1 ~ 6）
        /// </summary>
        /// <param name="groupIndex">获取组序号</param>
        /// <returns></returns>
        public byte[] GetGroupBytes(int groupIndex)
        {
            byte[] result = new byte[RegistorDataLen];
            UInt16 redRegValue = 0;
            UInt16 greenRegValue = 0;
            UInt16 blueRegValue = 0;
            UInt16 VredRegValue = 0;
            // Group numbers run from 1 to 6, one per register; any other number falls to default
            // and yields eight zero bytes.
            switch (groupIndex)
            {
                case 1:
                    {
                        redRegValue = RedProperty.FirstRegValue;
                        greenRegValue = GreenProperty.FirstRegValue;
                        blueRegValue = BlueProperty.FirstRegValue;
                        VredRegValue = VRedProperty.FirstRegValue;
                        break;
                    }
                case 2:
                    {
                        redRegValue = RedProperty.SecondRegValue;
                        greenRegValue = GreenProperty.SecondRegValue;
                        blueRegValue = BlueProperty.SecondRegValue;
                        VredRegValue = VRedProperty.SecondRegValue;
                        break;
                    }
                case 3:
                    {
                        redRegValue = RedProperty.ThirdRegValue;
                        greenRegValue = GreenProperty.ThirdRegValue;
                        blueRegValue = BlueProperty.ThirdRegValue;
                        VredRegValue = VRedProperty.ThirdRegValue;
                        break;
                    }
                case 4:
                    {
                        redRegValue = RedProperty.FourthRegValue;
                        greenRegValue = GreenProperty.FourthRegValue;
                        blueRegValue = BlueProperty.FourthRegValue;
                        VredRegValue = VRedProperty.FourthRegValue;
                        break;
                    }
                case 5:
                    {
                        redRegValue = RedProperty.FifthRegValue;
                        greenRegValue = GreenProperty.FifthRegValue;
                        blueRegValue = BlueProperty.FifthRegValue;
                        VredRegValue = VRedProperty.FifthRegValue;
                        break;
                    }
                case 6:
                    {
                        redRegValue = RedProperty.SixthRegValue;
                        greenRegValue = GreenProperty.SixthRegValue;
                        blueRegValue = BlueProperty.SixthRegValue;
                        VredRegValue = VRedProperty.SixthRegValue;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Low byte first, then high byte, per channel in the order red, green, blue, VRed;
            // 0xC03F becomes 0x3F then 0xC0.
            result[0] = (byte)redRegValue;
            result[1] = (byte)(redRegValue >> 8);
            result[2] = (byte)greenRegValue;
            result[3] = (byte)(greenRegValue >> 8);
            result[4] = (byte)blueRegValue;
            result[5] = (byte)(blueRegValue >> 8);
            result[6] = (byte)VredRegValue;
            result[7] = (byte)(VredRegValue >> 8);
            return result;
        }

        /// <summary>
        /// 将数据填入
        /// </summary>
        /// <param name="data"></param>
        /// <param name="groupIndex"></param>
        /// <returns></returns>
        public bool FromGroupBytes(byte[] data, int groupIndex)
        {
            // Only the first eight bytes are read, so a longer array is accepted and the rest
            // ignored.
            if (data == null || groupIndex < 1 || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Rebuilds each register from the low and high bytes, the inverse of the layout
            // GetGroupBytes writes.
            UInt16 redRegValue = (UInt16)(data[0] + (data[1] << 8));
            UInt16 greenRegValue = (UInt16)(data[2] + (data[3] << 8));
            UInt16 blueRegValue = (UInt16)(data[4] + (data[5] << 8));
            UInt16 vredRegValue = (UInt16)(data[6] + (data[7] << 8));
            switch (groupIndex)
            {
                case 1:
                    {
                        RedProperty.FirstRegValue = redRegValue;
                        GreenProperty.FirstRegValue = greenRegValue;
                        BlueProperty.FirstRegValue = blueRegValue;
                        VRedProperty.FirstRegValue = vredRegValue;
                        break;
                    }
                case 2:
                    {
                        RedProperty.SecondRegValue = redRegValue;
                        GreenProperty.SecondRegValue = greenRegValue;
                        BlueProperty.SecondRegValue = blueRegValue;
                        VRedProperty.SecondRegValue = vredRegValue;
                        break;
                    }
                case 3:
                    {
                        RedProperty.ThirdRegValue = redRegValue;
                        GreenProperty.ThirdRegValue = greenRegValue;
                        BlueProperty.ThirdRegValue = blueRegValue;
                        VRedProperty.ThirdRegValue = vredRegValue;
                        break;
                    }
                case 4:
                    {
                        RedProperty.FourthRegValue = redRegValue;
                        GreenProperty.FourthRegValue = greenRegValue;
                        BlueProperty.FourthRegValue = blueRegValue;
                        VRedProperty.FourthRegValue = vredRegValue;
                        break;
                    }
                case 5:
                    {
                        RedProperty.FifthRegValue = redRegValue;
                        GreenProperty.FifthRegValue = greenRegValue;
                        BlueProperty.FifthRegValue = blueRegValue;
                        VRedProperty.FifthRegValue = vredRegValue;
                        break;
                    }
                case 6:
                    {
                        RedProperty.SixthRegValue = redRegValue;
                        GreenProperty.SixthRegValue = greenRegValue;
                        BlueProperty.SixthRegValue = blueRegValue;
                        VRedProperty.SixthRegValue = vredRegValue;
                        break;
                    }
                default:
                    {
                        // A group above 6 returns false, but only after the values were decoded;
                        // no register is written in that case.
                        return false;
                    }
            }
            return true;
        }

        /// <summary>
        /// 将寄存器填入数组
        /// </summary>
        /// <param name="scanProperty">扫描板配置参数</param>
        /// <param name="data">数组</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            // These two setters run before the buffer check, so the red, green and blue registers
            // change even when the method then returns false.
            SubField = (byte)scanProperty.SubFields;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            // The table must hold at least 512 bytes because index 458 is written below.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // Only two positions of the table are written; all other bytes keep what the caller
            // put there.
            data[35] = 3;
            data[458] = scanProperty.FirstGclkScanAdjust;
            return true;            
        }
        /// <summary>
        /// 将制定数据填入扩展属性或扫描板属性
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes; any other length returns
            // false with scanProperty unchanged.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            // Only index 458 is read back; the SubField and ScanType that ToArray takes from
            // scanProperty are not restored here.
            scanProperty.FirstGclkScanAdjust = data[458];
            return true;
        }

        #region IGainChip 成员

        private CurrentGainStepInfo _currentGainStepInfo;

        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo { get {
            // Each read rebuilds the default table and overwrites the field, so a value stored
            // through the setter is replaced on the next read.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            return _currentGainStepInfo; } 
            set 
            {
                _currentGainStepInfo = value;
            } }

        /// <summary>
        /// 创建64步的电流增益步骤信息
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo tempcurrentGainStepInfo = new CurrentGainStepInfo();
            // Step index and register value are equal, so register 0 to 63 maps straight to step 0
            // to 63.
            tempcurrentGainStepInfo.TotalStep = 64;
            for (int index = 0; index < tempcurrentGainStepInfo.TotalStep; index++)
            {
                RegistorGainMapping tempGainMapping = new RegistorGainMapping();
                tempGainMapping.RegistorValue = (byte)index;
                // Gain rises linearly from 17/80 = 0.2125 at step 0 to 80/80 = 1.0 at step 63.
                tempGainMapping.CurrentGain = (index + 17) / 80.0f;
                tempcurrentGainStepInfo.GainStepMapping.Add(index, tempGainMapping);
            }
            return tempcurrentGainStepInfo;
        }
        /// <summary>
        /// 电阻值和增益换算电流值
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Reduces to 14400 times gain divided by resistance: gain 1.0 with resistance 1000
            // gives 14.4; as float arithmetic, a zero resistance gives infinity rather than an
            // exception.
            float current = (0.6f * currentGain * 24 * 1000) / resitanceValue;
            return current;
        }
        /// <summary>
        /// 根据输入电流反推增益
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue,float current)
        {
            // Inverts GetCurrentFromGain with a divisor of 14400.001, so 14.4 at 1000 returns
            // about 0.9999999 rather than exactly 1.0.
            return current * resitanceValue / 14400.001f;
        }
        /// <summary>
        /// 获取默认电流
        /// </summary>
        /// <param name="defalutStep">默认步进</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">增益值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The top step, which in the default table has register value 63 and gain 1.0.
            defalutStep = 63;
            var temp = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = temp.RegistorValue;
            currentGain = temp.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the 64-step table this is 1, so step equals the register value; a TotalStep
            // above 64 would make it 0 and the integer division below throw DivideByZeroException.
            int everyStepValue = 64 / _currentGainStepInfo.TotalStep;
            step = (registorValue)/ everyStepValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

        }
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both outputs stay 0 when no table is set; with the default table they are 0.2125 and
            // 1.0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<ChipCommonData.RegisterCmdInfo> resultList = new List<ChipCommonData.RegisterCmdInfo>();
            // The block goes out as register group 6 at high address 0x1B00, low 0x0000, the same
            // address SpecialRegisterAddr gives as 0x1B000000.
            ChipCommonData.RegisterCmdInfo temp = new ChipCommonData.RegisterCmdInfo()
            {
                 RegisterType = ChipCommonData.RegisterGroupType.Gorup6,
                 RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0x0000
                }
            };
            resultList.Add(temp);
            return resultList;
        }

        #endregion

        #region ISpecialGroupRegistor 成员

        public override void SetChipRegisterDefaultValue()
        {
            // 0xC03F puts 63 in the gain bits, 0 in the scan bits and 0 in the subfield bits, so
            // afterwards ScanType reads 1, SubField 2 and each gain 63, the default step.
            RedProperty.FirstRegValue = 0xC03F;
            GreenProperty.FirstRegValue = 0xC03F;
            BlueProperty.FirstRegValue = 0xC03F;
            RedProperty.SecondRegValue = 0xC800;
            GreenProperty.SecondRegValue = 116 << 8;
            BlueProperty.SecondRegValue = 116 << 8;
            // Of the VRed registers only the second is reset, so IsAdvancedMode in the VRed first
            // register keeps its previous value.
            VRedProperty.SecondRegValue = 0;
            RedProperty.ThirdRegValue = 0xC000;
            GreenProperty.ThirdRegValue = 0xC00F;
            BlueProperty.ThirdRegValue = 0xC00F;
            RedProperty.FourthRegValue = 0x1E69;
            GreenProperty.FourthRegValue = 0x206A;
            BlueProperty.FourthRegValue = 0x206B;
            RedProperty.FifthRegValue = 0;
            GreenProperty.FifthRegValue = 0;
            BlueProperty.FifthRegValue = 0;
            RedProperty.SixthRegValue = 0x1010;
            GreenProperty.SixthRegValue = 0x1010;
            BlueProperty.SixthRegValue = 0x1010;
        }

        public int SpecialDataLen
        {
            // Six groups of eight bytes, matching the buffer GetSpecialGroupBytes fills.
            get { return 48; }
        }

        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] dataBuffer = new byte[SpecialDataLen];
            // Group n goes at offset (n - 1) times 8, so register index runs in blocks and
            // channels run within each block.
            GetGroupBytes(1).CopyTo(dataBuffer, 0);
            GetGroupBytes(2).CopyTo(dataBuffer, 8);
            GetGroupBytes(3).CopyTo(dataBuffer, 16);
            GetGroupBytes(4).CopyTo(dataBuffer, 24);
            GetGroupBytes(5).CopyTo(dataBuffer, 32);
            GetGroupBytes(6).CopyTo(dataBuffer, 40);
            return dataBuffer;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Needs at least 48 bytes; any more are ignored.
            if (data == null || data.Length < 48)
            {
                return false;
            }
            // Reads the same layout GetSpecialGroupBytes writes, so the two round-trip all 24
            // registers.
            RedProperty.FirstRegValue = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (UInt16)(data[6] + (data[7] << 8));

            RedProperty.SecondRegValue = (UInt16)(data[8] + (data[9] << 8));
            GreenProperty.SecondRegValue = (UInt16)(data[10] + (data[11] << 8));
            BlueProperty.SecondRegValue = (UInt16)(data[12] + (data[13] << 8));
            VRedProperty.SecondRegValue = (UInt16)(data[14] + (data[15] << 8));

            RedProperty.ThirdRegValue = (UInt16)(data[16] + (data[17] << 8));
            GreenProperty.ThirdRegValue = (UInt16)(data[18] + (data[19] << 8));
            BlueProperty.ThirdRegValue = (UInt16)(data[20] + (data[21] << 8));
            VRedProperty.ThirdRegValue = (UInt16)(data[22] + (data[23] << 8));

            RedProperty.FourthRegValue = (UInt16)(data[24] + (data[25] << 8));
            GreenProperty.FourthRegValue = (UInt16)(data[26] + (data[27] << 8));
            BlueProperty.FourthRegValue = (UInt16)(data[28] + (data[29] << 8));
            VRedProperty.FourthRegValue = (UInt16)(data[30] + (data[31] << 8));

            RedProperty.FifthRegValue = (UInt16)(data[32] + (data[33] << 8));
            GreenProperty.FifthRegValue = (UInt16)(data[34] + (data[35] << 8));
            BlueProperty.FifthRegValue = (UInt16)(data[36] + (data[37] << 8));
            VRedProperty.FifthRegValue = (UInt16)(data[38] + (data[39] << 8));

            RedProperty.SixthRegValue = (UInt16)(data[40] + (data[41] << 8));
            GreenProperty.SixthRegValue = (UInt16)(data[42] + (data[43] << 8));
            BlueProperty.SixthRegValue = (UInt16)(data[44] + (data[45] << 8));
            VRedProperty.SixthRegValue = (UInt16)(data[46] + (data[47] << 8));
            return true;
        }
        #endregion
        #region ISupportPointDetect 成员
        /// <summary>
        /// 探测点数和参数接口
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }

        /// <summary>
        ///  获取探测点数寄存器接口
        /// </summary>
        /// <returns></returns>
        public List<SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Returns null rather than an empty list, in line with IsNeedConfigRegister being
            // false in the constructor; the read-command method below does the same.
            return null;
        }
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion

    }
}
