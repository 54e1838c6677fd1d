/*
 * Keeps the register settings of an FM6565CE driver chip as four per-channel objects (red, green,
 * blue and a second red path, VRed) and packs them to and from the byte layouts used to read and
 * write the chip. Shared timing properties read the red channel and write red, green and blue
 * together, while the advanced-mode flag lives in bit 0 of the VRed channel's first register. The
 * 47-register special group, the two 8-byte register groups and the 256-byte scan board array each
 * have a matching pair of methods that write and read little-endian 16-bit words. A 172-step table
 * built in the constructor maps gain register values to current gains, and the default, step and
 * range queries all read from it. The class is exported through MEF under its base type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.ChipCommonUI.ExtendProperty;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MEF export under the base type, so composition finds and creates this part; the
    /// parameterless constructor it runs sets the chip type and builds the default gain table.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipFM6565CERGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor, ISpecialGroupRegistor, ICurrentGainChip
    {
        #region 驱动IC属性

        /// <summary>
        /// Byte length of one first or second register group: four channels of one little-endian
        /// 16-bit word each, as laid out by GetFirstGroupBytes and GetSecondGroupBytes.
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 栅极线数
        /// </summary>
        public ushort GclkNum
        {
            // The getter reads the red channel only, while the setter writes red, green and blue
            // and leaves VRedProperty untouched. The three colour channels therefore stay equal
            // only while changes go through this property.
            get => RedProperty.GclkNum;
            set
            {
                RedProperty.GclkNum = value;
                GreenProperty.GclkNum = value;
                BlueProperty.GclkNum = value;
            }
        }

        /// <summary>
        /// 场频内刷新级数
        /// </summary>
        public ushort RefNumPerVs
        {
            // Same rule as GclkNum: red is the source on read, and red, green and blue are written
            // together through the member RefreshTheNumberOfClusters.
            get => RedProperty.RefreshTheNumberOfClusters;
            set
            {
                RedProperty.RefreshTheNumberOfClusters = value;
                GreenProperty.RefreshTheNumberOfClusters = value;
                BlueProperty.RefreshTheNumberOfClusters = value;
            }
        }

        /// <summary>
        /// 灰度子场值
        /// </summary>
        public byte SubField
        {
            // Read from red and written to red, green and blue; VRed keeps its own value.
            get => RedProperty.SubFields;
            set
            {
                RedProperty.SubFields = value;
                GreenProperty.SubFields = value;
                BlueProperty.SubFields = value;
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get => RedProperty.ScanType;
            set
            {
                RedProperty.ScanType = value;
                GreenProperty.ScanType = value;
                BlueProperty.ScanType = value;
            }
        }

        /// <summary>
        /// P分频系数
        /// </summary>
        public byte GclkFreqP
        {
            // The P, M and N divider factors follow the same rule as the properties above: red on
            // read, all three colour channels on write.
            get => RedProperty.GclkFreqP;
            set
            {
                RedProperty.GclkFreqP = value;
                GreenProperty.GclkFreqP = value;
                BlueProperty.GclkFreqP = value;
            }
        }

        /// <summary>
        /// M分频系数
        /// </summary>
        public byte GclkFreqM
        {
            get => RedProperty.GclkFreqM;
            set
            {
                RedProperty.GclkFreqM = value;
                GreenProperty.GclkFreqM = value;
                BlueProperty.GclkFreqM = value;
            }
        }
        /// <summary>
        /// N分频系数
        /// </summary>
        public byte GclkFreqN
        {
            get => RedProperty.GclkFreqN;
            set
            {
                RedProperty.GclkFreqN = value;
                GreenProperty.GclkFreqN = value;
                BlueProperty.GclkFreqN = value;
            }
        }
        /// <summary>
        /// Converts a divider factor to its register code: 1 gives 0x01, 2 gives 0x02, and any
        /// other value, including 0 or 4, gives 0x03.
        /// </summary>
        private Byte GclkFreqNToRegValue(Byte gclkFreqN)
        {
            if (gclkFreqN == 1)
            {
                return 0x01;
            }
            else if (gclkFreqN == 2)
            {
                return 0x02;
            }
            else
            {
                return 0x03;
            }
        }
        /// <summary>
        /// Reverse conversion: 0x03 gives 4, 0x02 gives 2, and every other code gives 1. A round
        /// trip keeps 1, 2 and 4, while a factor of 3 goes to 0x03 and comes back as 4.
        /// </summary>
        private Byte RegValueToGclkFreqN(Byte regVal)
        {
            if (regVal == 0x03)
            {
                return 4;
            }
            else if (regVal == 0x02)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 高级模式开关
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // The flag is not a field of its own but bit 0 of the VRed channel's register 0;
                // reading compares that single bit with 1.
                return (VRedProperty.RegValue[0].GetBitsValue(0, 0) == 1);
            }
            set
            {
                // SetBitsValue's result is stored back into RegValue[0], so the flag exists only
                // as that bit of the register word. True writes 1 and false writes 0.
                VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(0, 0, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Number of 16-bit registers per channel in the special group. SetChipRegisterDefaultValue
        /// fills indices 0x00 to 0x2E, exactly 47 entries, and the special group byte array is
        /// REG_LENGTH * 8 = 376 bytes long.
        /// </summary>
        public readonly int REG_LENGTH = 47;
        //R通道
        public ChipFM6565CEExtendProperty RedProperty = new ChipFM6565CEExtendProperty();
        //G通道
        public ChipFM6565CEExtendProperty GreenProperty = new ChipFM6565CEExtendProperty();
        //B通道
        public ChipFM6565CEExtendProperty BlueProperty = new ChipFM6565CEExtendProperty();
        //即插即亮
        public ChipFM6565CEExtendProperty VRedProperty = new ChipFM6565CEExtendProperty();
        /// <summary>
        /// Building the default 172-step table here means GetDefaultGain, GetStepCurrentGain and
        /// GetGainRange have a table to read from any new instance, including the one Clone
        /// creates.
        /// </summary>
        public ChipFM6565CERGBVExtendProperty() : base()
        {
            this.ChipType = ChipType.Chip_FM6565CE;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Copies the four channel objects into the target's own channel objects in red, green,
        /// blue, VRed order. A failed channel copy does not stop the remaining copies; the result
        /// is false if any of the four reported failure. The gain table and GainMappingScale are
        /// not copied, so the target keeps its own.
        /// </summary>
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The type test turns any other object into a false result instead of a cast exception
            // on the next line.
            if (!(obj is ChipFM6565CERGBVExtendProperty))
            {
                return false;
            }
            ChipFM6565CERGBVExtendProperty chipProperty = (ChipFM6565CERGBVExtendProperty)obj;
            Boolean bl = true;
            if (!this.RedProperty.CopyTo(chipProperty.RedProperty))
            {
                bl = false;
            }
            if (!this.GreenProperty.CopyTo(chipProperty.GreenProperty))
            {
                bl = false;
            }
            if (!this.BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                bl = false;
            }
            if (!this.VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                bl = false;
            }
            return bl;
        }

        /// <summary>
        /// The new instance gets the default gain table from its constructor and then the channel
        /// data through CopyTo. If any channel copy fails, the caller gets null rather than a
        /// partly filled object.
        /// </summary>
        public override Object Clone()
        {
            ChipFM6565CERGBVExtendProperty cprt = new ChipFM6565CERGBVExtendProperty();
            if (this.CopyTo(cprt))
            {
                return cprt;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 特殊校正group数据,东莞项目专用

        /// <summary>
        /// 47 registers times 8 bytes (four channels of two bytes each) gives 376, the length
        /// GetSpecialGroupBytes produces and FromSpecialGroupBytes requires. GetCurrentGainReadCmds
        /// casts it to ushort as a read length.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return REG_LENGTH * 8;
            }
        }

        /// <summary>
        /// 特殊加载数据Group的寄存器地址，为了实现统一接口，没有用十六进制数，采用枚举值 
        /// </summary>
        public UInt32 SpecialRegisterAddr
        {
            // The group enum value is shifted into the upper 16 bits and the lower 16 bits stay
            // zero. This matches the HightAddress plus LowAddress = 0x00 pair that
            // GetCurrentGainSendCmds builds from the same enum value.
            get { return (UInt32)ChipRegistorAddrForFM6565CE.GROUPREGISTORADDR.SECOND_REGISTORGROUPADDR << 16; }
        }

        /// <summary>
        /// Interleaves the channels register by register rather than channel by channel: each
        /// register takes 8 bytes, in the order red, green, blue, VRed, with the low byte of each
        /// word first. For example, register 1 fills bytes 8 to 15, and a red value of 0x0155 gives
        /// byte 8 = 0x55 and byte 9 = 0x01.
        /// </summary>
        public Byte[] GetSpecialGroupBytes()
        {
            Byte[] retVal = new Byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                retVal[i * 8] = (Byte)(this.RedProperty.RegValue[i]);
                retVal[i * 8 + 1] = (Byte)(this.RedProperty.RegValue[i] >> 8);
                retVal[i * 8 + 2] = (Byte)(this.GreenProperty.RegValue[i]);
                retVal[i * 8 + 3] = (Byte)(this.GreenProperty.RegValue[i] >> 8);
                retVal[i * 8 + 4] = (Byte)(this.BlueProperty.RegValue[i]);
                retVal[i * 8 + 5] = (Byte)(this.BlueProperty.RegValue[i] >> 8);
                retVal[i * 8 + 6] = (Byte)(this.VRedProperty.RegValue[i]);
                retVal[i * 8 + 7] = (Byte)(this.VRedProperty.RegValue[i] >> 8);
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of GetSpecialGroupBytes using the same interleaved layout. Null input or input
        /// shorter than 376 bytes is rejected before any register is touched, so a failed call
        /// leaves all four channels unchanged; bytes past 376 are ignored.
        /// </summary>
        public Boolean FromSpecialGroupBytes(Byte[] data)
        {
            if (data == null || data.Length < (REG_LENGTH * 8))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each word is rebuilt low byte first: bytes 0x55 then 0x01 give 0x0155.
                this.RedProperty.RegValue[i] = (UInt16)(data[i * 8] | (data[i * 8 + 1] << 8));
                this.GreenProperty.RegValue[i] = (UInt16)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                this.BlueProperty.RegValue[i] = (UInt16)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                this.VRedProperty.RegValue[i] = (UInt16)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            return true;
        }

        #endregion
        #region 灰度值映射，驱动芯片不同的型号，其数值会不一样，需要重载
        /// <summary>
        /// 红色 通道灰度值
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
                // The setter casts int to UInt16, so in the default unchecked context a negative
                // value or one above 65535 keeps only its low 16 bits. For example, 65536 is
                // stored as 0 and -1 as 65535. The other three gain setters behave the same way.
                this.RedProperty.Gain = (UInt16)value;
            }
        }
        /// <summary>
        /// 绿色 通道灰度值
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
                this.GreenProperty.Gain = (UInt16)value;
            }
        }
        /// <summary>
        /// 蓝色 通道灰度值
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
                this.BlueProperty.Gain = (UInt16)value;
            }
        }
        /// <summary>
        /// 红V路通道灰度值
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                // Unlike the shared timing properties, which never write VRed, this pair reads and
                // writes the VRed channel's Gain directly.
                return this.VRedProperty.Gain;
            }
            set
            {
                this.VRedProperty.Gain = (UInt16)value;
            }
        }
        /// <summary>
        /// 设置电流增益是否需要读取寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain { get { return true; } }

        /// <summary>
        /// Starts at 0 and changes only through the GainMappingScale setter.
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// 获取灰度映射缩放系数
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }

        /// <summary>
        /// Null only until the constructor replaces it with the default table. If it is later set
        /// to null, GetDefaultGain and GetStepCurrentGain throw NullReferenceException, while
        /// GetGainRange checks for null and returns zeros.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        /// <summary>
        /// 电流步进信息
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // The getter returns the stored table, which the constructor sets to the default
                // one. Assigned tables are used by GetDefaultGain, GetStepCurrentGain and GetGainRange.
                return this._currentGainStepInfo;
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }



        /// <summary>
        /// 创建一个自定义的电流步进信息（创建固件芯片默认的电流步进列表）
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Each register value equals its step index, 0 to 171, and the gain follows two linear
            // segments. Steps 0 to 85 start at 0.2205 and rise by 0.00525 per step, so step 85
            // gives 0.66675. Steps 86 to 171 use (i - 43) * 0.0156, so step 86 gives 0.6708 and
            // step 171 gives 1.9968.
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            currentGainStepInfo.TotalStep = 172;
            for (int i = 0; i < currentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping registorGainMapping = new RegistorGainMapping();
                registorGainMapping.RegistorValue = i;
                if (i <= 85)
                {
                    registorGainMapping.CurrentGain = 0.2205f + (i * 0.00525f);
                }
                else
                {
                    // i + 84 - 127 simplifies to i - 43. Step 124, the default used by
                    // GetDefaultGain, gives 81 * 0.0156 = 1.2636.
                    registorGainMapping.CurrentGain = (i + 84 - 127) * (0.0156f);
                }


                // Entries are keyed by the step index, so lookups by step find exactly the range 0
                // to TotalStep - 1.
                currentGainStepInfo.GainStepMapping.Add(i, registorGainMapping);

            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// 获取电流增益对应的电流值 单位为mA
        /// </summary>
        /// <param name="resitanceValue">电阻的值，=0时表示表示不关心电流值</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // The current in mA is gain*24*1000*0.6/R. For example, gain 1.0 with R = 2000 gives
            // 14400/2000 = 7.2 mA. R = 0 means the current is not of interest, and 0 is returned.
            if (resitanceValue == 0)
            {
                return current;
            }
            // Evaluation runs left to right in float once 1000.0f is reached, so * 3 / 5 acts as
            // 0.6 and is not integer division to 0.
            current = (currentGain * 24 * 1000.0f * 3 / 5) / (resitanceValue);
            return current;
        }
        /// <summary>
        /// 根据电流值获取对应的电流增益
        /// </summary>
        /// <param name="resitanceValue">电阻的值</param>
        /// <param name="current">电流值</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain using the same constant, 24000 * 0.6 = 14400. For
            // example, 7.2 mA with R = 2000 gives 7.2 * 2000 / 14400 = 1.0. There is no zero check
            // here: R = 0 simply yields a gain of 0.
            float gain = 0;
            gain = current * resitanceValue / (24000 * 0.6f);
            return gain;
        }
        /// <summary>
        /// 获取默认的电流增益值（最小功耗模式时，设置cfg文件时需要）
        /// </summary>
        /// <param name="defalutStep">对应的默认 电流增益精确值</param>
        /// <param name="registorValue">对应的默认 电流增益寄存器值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The first three assignments are overwritten. The result always comes from step 124
            // of the current table, which in the default table has register value 124 and gain
            // 1.2636.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            defalutStep = 124;
            RegistorGainMapping registorGainMapping = _currentGainStepInfo.GainStepMapping[(defalutStep)];
            registorValue = registorGainMapping.RegistorValue;
            currentGain = registorGainMapping.CurrentGain;

        }

        /// <summary>
        /// 根据已知 电流增益寄存器值 获取精确电流
        /// </summary>
        /// <param name="registorValue">当前寄存器值</param>
        /// <param name="step">对应的当前步进</param>
        /// <param name="currentGain">该电流增益寄存器值对应的精确电流值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step index, which matches the default
            // table, where RegistorValue equals the key. Only the upper bound is clamped: with the
            // default table, 200 becomes step 171 and returns 1.9968.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取当前允许的最大最小增益值，用来调节滑动条的最大最小值
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // With no table, both outputs stay 0. Otherwise the first and last entries give the
            // slider range; with the default table this is 0.2205 at step 0 and 1.9968 at step
            // 171. Keys 0 and TotalStep - 1 must both exist in the mapping.
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalStepCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[(0)].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStepCount - 1].CurrentGain;
            }
        }


        /// <summary>
        /// 创建设置灰度信息命令，连接设备但是没有加载cfg或者需要修改灰度等级时调用
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Returns one write command whose payload is the full 376-byte special group, taken
            // from all four channels' registers at the moment of the call. The high address is the
            // second group's enum value and the low address is 0x00.
            List<RegisterCmdInfo> listCmdInfo = new List<RegisterCmdInfo>() 
            { 
                new RegisterCmdInfo() 
                { 
                    Address = new ChipCommonData.RegisterAddress() { HightAddress=(ushort)ChipRegistorAddrForFM6565CE.GROUPREGISTORADDR.SECOND_REGISTORGROUPADDR,
                                                      LowAddress=0x00,
                    }, 
                    RegisterData = GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroupReg,
                } 
            };
            return listCmdInfo;
        }

        /// <summary>
        /// 创建读取增益信息命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> listScanParamRegisterReadCmd = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = (ushort)(this.SpecialDataLen),
                    Address = new Common.RegisterAddress()
                    {
                      HightAddress=(ushort)ChipRegistorAddrForFM6565CE.GROUPREGISTORADDR.SECOND_REGISTORGROUPADDR,
                      LowAddress=0x00,
                    },
                    RegisterType = RegisterGroupType.SpecialGroupReg,
                }
            };
            return null;
        }

        #endregion

        #region IChipPublicData 成员
        public override Boolean IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 芯片库的版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 设置芯片参数为默认值。
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Fills all 47 special-group registers for red, green and blue. VRedProperty's
            // registers, including the advanced-mode bit in its register 0, are left as they were.
            // The three channels share most values but differ at indices 0x0C, 0x18, 0x19, 0x1E,
            // 0x1F and 0x20.
            RedProperty.RegValue[0] = 0x0055;
            RedProperty.RegValue[1] = 0x0155;
            RedProperty.RegValue[2] = 0x021F;
            RedProperty.RegValue[3] = 0x031F;
            RedProperty.RegValue[4] = 0x0402;
            RedProperty.RegValue[5] = 0x050C;
            RedProperty.RegValue[6] = 0x0602;
            RedProperty.RegValue[7] = 0x0720;
            RedProperty.RegValue[8] = 0x0820;
            RedProperty.RegValue[9] = 0x0908;
            RedProperty.RegValue[0x0A] = 0x0A08;
            RedProperty.RegValue[0x0B] = 0x0B00;
            RedProperty.RegValue[0x0C] = 0x0C01;
            RedProperty.RegValue[0x0D] = 0x0D01;
            RedProperty.RegValue[0x0E] = 0x0E04;
            RedProperty.RegValue[0x0F] = 0x0F01;
            RedProperty.RegValue[0x10] = 0x1082;
            RedProperty.RegValue[0x11] = 0x1121;
            RedProperty.RegValue[0x12] = 0x1201;
            RedProperty.RegValue[0x13] = 0x1300;
            RedProperty.RegValue[0x14] = 0x1400;
            RedProperty.RegValue[0x15] = 0x1500;
            RedProperty.RegValue[0x16] = 0x1600;
            RedProperty.RegValue[0x17] = 0x17F0;
            RedProperty.RegValue[0x18] = 0x181F;
            RedProperty.RegValue[0x19] = 0x1900;
            RedProperty.RegValue[0x1A] = 0x1A1F;
            RedProperty.RegValue[0x1B] = 0x1B10;
            RedProperty.RegValue[0x1C] = 0x1CD0;
            RedProperty.RegValue[0x1D] = 0x1D0A;
            RedProperty.RegValue[0x1E] = 0x1E42;
            RedProperty.RegValue[0x1F] = 0x1F04;
            RedProperty.RegValue[0x20] = 0x2008;
            RedProperty.RegValue[0x21] = 0x2101;
            RedProperty.RegValue[0x22] = 0x221C;
            RedProperty.RegValue[0x23] = 0x7000;
            RedProperty.RegValue[0x24] = 0x7100;
            RedProperty.RegValue[0x25] = 0x7200;
            RedProperty.RegValue[0x26] = 0x7300;
            RedProperty.RegValue[0x27] = 0x7400;
            RedProperty.RegValue[0x28] = 0xF000;
            RedProperty.RegValue[0x29] = 0xF100;
            RedProperty.RegValue[0x2a] = 0xF200;
            RedProperty.RegValue[0x2b] = 0xF300;
            RedProperty.RegValue[0x2c] = 0xF400;
            RedProperty.RegValue[0x2d] = 0xF500;
            RedProperty.RegValue[0x2e] = 0x2300;

            GreenProperty.RegValue[0] = 0x0055;
            GreenProperty.RegValue[1] = 0x0155;
            GreenProperty.RegValue[2] = 0x021F;
            GreenProperty.RegValue[3] = 0x031F;
            GreenProperty.RegValue[4] = 0x0402;
            GreenProperty.RegValue[5] = 0x050C;
            GreenProperty.RegValue[6] = 0x0602;
            GreenProperty.RegValue[7] = 0x0720;
            GreenProperty.RegValue[8] = 0x0820;
            GreenProperty.RegValue[9] = 0x0908;
            GreenProperty.RegValue[0x0A] = 0x0A08;
            GreenProperty.RegValue[0x0B] = 0x0B00;
            GreenProperty.RegValue[0x0C] = 0x0C08;
            GreenProperty.RegValue[0x0D] = 0x0D01;
            GreenProperty.RegValue[0x0E] = 0x0E04;
            GreenProperty.RegValue[0x0F] = 0x0F01;
            GreenProperty.RegValue[0x10] = 0x1082;
            GreenProperty.RegValue[0x11] = 0x1121;
            GreenProperty.RegValue[0x12] = 0x1201;
            GreenProperty.RegValue[0x13] = 0x1300;
            GreenProperty.RegValue[0x14] = 0x1400;
            GreenProperty.RegValue[0x15] = 0x1500;
            GreenProperty.RegValue[0x16] = 0x1600;
            GreenProperty.RegValue[0x17] = 0x17F0;
            GreenProperty.RegValue[0x18] = 0x181F;
            GreenProperty.RegValue[0x19] = 0x1950;
            GreenProperty.RegValue[0x1A] = 0x1A1F;
            GreenProperty.RegValue[0x1B] = 0x1B10;
            GreenProperty.RegValue[0x1C] = 0x1CD0;
            GreenProperty.RegValue[0x1D] = 0x1D0A;
            GreenProperty.RegValue[0x1E] = 0x1E46;
            GreenProperty.RegValue[0x1F] = 0x1F20;
            GreenProperty.RegValue[0x20] = 0x2008;
            GreenProperty.RegValue[0x21] = 0x2101;
            GreenProperty.RegValue[0x22] = 0x221C;
            GreenProperty.RegValue[0x23] = 0x7000;
            GreenProperty.RegValue[0x24] = 0x7100;
            GreenProperty.RegValue[0x25] = 0x7200;
            GreenProperty.RegValue[0x26] = 0x7300;
            GreenProperty.RegValue[0x27] = 0x7400;
            GreenProperty.RegValue[0x28] = 0xF000;
            GreenProperty.RegValue[0x29] = 0xF100;
            GreenProperty.RegValue[0x2a] = 0xF200;
            GreenProperty.RegValue[0x2b] = 0xF300;
            GreenProperty.RegValue[0x2c] = 0xF400;
            GreenProperty.RegValue[0x2d] = 0xF500;
            GreenProperty.RegValue[0x2e] = 0x2300;

            BlueProperty.RegValue[0] = 0x0055;
            BlueProperty.RegValue[1] = 0x0155;
            BlueProperty.RegValue[2] = 0x021F;
            BlueProperty.RegValue[3] = 0x031F;
            BlueProperty.RegValue[4] = 0x0402;
            BlueProperty.RegValue[5] = 0x050C;
            BlueProperty.RegValue[6] = 0x0602;
            BlueProperty.RegValue[7] = 0x0720;
            BlueProperty.RegValue[8] = 0x0820;
            BlueProperty.RegValue[9] = 0x0908;
            BlueProperty.RegValue[0x0A] = 0x0A08;
            BlueProperty.RegValue[0x0B] = 0x0B00;
            BlueProperty.RegValue[0x0C] = 0x0C08;
            BlueProperty.RegValue[0x0D] = 0x0D01;
            BlueProperty.RegValue[0x0E] = 0x0E04;
            BlueProperty.RegValue[0x0F] = 0x0F01;
            BlueProperty.RegValue[0x10] = 0x1082;
            BlueProperty.RegValue[0x11] = 0x1121;
            BlueProperty.RegValue[0x12] = 0x1201;
            BlueProperty.RegValue[0x13] = 0x1300;
            BlueProperty.RegValue[0x14] = 0x1400;
            BlueProperty.RegValue[0x15] = 0x1500;
            BlueProperty.RegValue[0x16] = 0x1600;
            BlueProperty.RegValue[0x17] = 0x17F0;
            BlueProperty.RegValue[0x18] = 0x182F;
            BlueProperty.RegValue[0x19] = 0x1900;
            BlueProperty.RegValue[0x1A] = 0x1A1F;
            BlueProperty.RegValue[0x1B] = 0x1B10;
            BlueProperty.RegValue[0x1C] = 0x1CD0;
            BlueProperty.RegValue[0x1D] = 0x1D0A;
            BlueProperty.RegValue[0x1E] = 0x1E48;
            BlueProperty.RegValue[0x1F] = 0x1F20;
            BlueProperty.RegValue[0x20] = 0x2010;
            BlueProperty.RegValue[0x21] = 0x2101;
            BlueProperty.RegValue[0x22] = 0x221C;
            BlueProperty.RegValue[0x23] = 0x7000;
            BlueProperty.RegValue[0x24] = 0x7100;
            BlueProperty.RegValue[0x25] = 0x7200;
            BlueProperty.RegValue[0x26] = 0x7300;
            BlueProperty.RegValue[0x27] = 0x7400;
            BlueProperty.RegValue[0x28] = 0xF000;
            BlueProperty.RegValue[0x29] = 0xF100;
            BlueProperty.RegValue[0x2a] = 0xF200;
            BlueProperty.RegValue[0x2b] = 0xF300;
            BlueProperty.RegValue[0x2c] = 0xF400;
            BlueProperty.RegValue[0x2d] = 0xF500;
            BlueProperty.RegValue[0x2e] = 0x2300;

            // These defaults equal the constant words ToArray writes at offsets 0x8D and 0xEA,
            // namely 0x00EA and 0x01EA. After this call, GetFirstGroupBytes and
            // GetSecondGroupBytes give those words for red, green and blue, while VRed's first and
            // second values are not set here.
            RedProperty.FirstRegValue = 0xea;
            GreenProperty.FirstRegValue = 0xea;
            BlueProperty.FirstRegValue = 0xea;
            RedProperty.SecondRegValue = 0x1ea;
            GreenProperty.SecondRegValue = 0x1ea;
            BlueProperty.SecondRegValue = 0x1ea;
            RedProperty.FineTuningTheFirstSweepDarkCompensationEnable = false;
            GreenProperty.FineTuningTheFirstSweepDarkCompensationEnable = false;
            BlueProperty.FineTuningTheFirstSweepDarkCompensationEnable = false;
        }

        /// <summary>
        /// Writes fixed bytes into a caller's array of at least 256 bytes and leaves every other
        /// byte as passed in; MaxGammaValue is the only value taken from scanProperty. Channel
        /// registers are not read: the words at offsets 141 and 234 are constants that equal the
        /// defaults from SetChipRegisterDefaultValue.
        /// </summary>
        public override Boolean ToArray(ScanBoardProperty scanProperty, ref Byte[] data)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // 去波纹
            data[35] = 0x23;
            // 伽玛
            data[93] = (Byte)(scanProperty.MaxGammaValue);
            // Gamma is stored low byte first at offsets 93 and 94, the pair FromArray reads back.
            data[94] = (Byte)(scanProperty.MaxGammaValue >> 8);

            // 波纹比例
            data[0xf5] = 0x55;
            // Together with the line above, this writes three little-endian words of 0x0055 across
            // offsets 0xF5 to 0xFA.
            data[0xf6] = 0x00;
            data[0xf7] = 0x55;
            data[0xf8] = 0x00;
            data[0xf9] = 0x55;
            data[0xfa] = 0x00;

            // 对应0x8d开始寄存器
            int regIndex = 141;
            // i takes the values 0, 2 and 4, so three words of 0x00EA are written at offsets 141
            // to 146. 141 is 0x8D, the same value as FirstRegisterAddr.
            for (int i = 0; i < 6; i += 2)
            {
                data[regIndex + i] = 0xea;
                data[regIndex + i + 1] = 0x00;
            }

            // 对应0xea开始寄存器
            regIndex = 234;
            // Likewise, three words of 0x01EA are written at offsets 234 to 239. 234 is 0xEA,
            // matching SecondRegisterAddr.
            for (int i = 0; i < 6; i += 2)
            {
                data[regIndex + i] = 0xea;
                data[regIndex + i + 1] = 0x01;
            }
            return true;
        }

        /// <summary>
        /// Reads back only the gamma word and ignores all other bytes, including those ToArray
        /// wrote. Null or short input returns false before scanProperty is changed.
        /// </summary>
        public override Boolean FromArray(Byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            scanProperty.MaxGammaValue = (UInt16)(data[93] | (data[94] << 8));
            return true;
        }

        #endregion
        #region (第一组)
        public int FirstDataLen => RegistorDataLen;

        public int FirstStartIndex => 0x2000000;

        /// <summary>
        /// 0x8D equals 141, the offset where ToArray writes the first-group words.
        /// </summary>
        public int FirstRegisterAddr => 0x8d;

        /// <summary>
        /// Reads four little-endian words in the order red, green, blue, VRed. Using + gives the
        /// same result as | because the shifted high byte never overlaps the low byte. Null or
        /// short input returns false with nothing changed, and bytes after the eighth are ignored.
        /// </summary>
        public Boolean FromFirstGroupBytes(Byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.FirstRegValue = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Mirror of FromFirstGroupBytes with the same channel order. With the default values, each
        /// colour channel contributes the bytes 0xEA and 0x00.
        /// </summary>
        public Byte[] GetFirstGroupBytes()
        {
            Byte[] data = new byte[] {
                (Byte)(RedProperty.FirstRegValue),(Byte)(RedProperty.FirstRegValue >> 8),
                (Byte)(GreenProperty.FirstRegValue),(Byte)(GreenProperty.FirstRegValue >> 8),
                (Byte)(BlueProperty.FirstRegValue),(Byte)(BlueProperty.FirstRegValue >> 8),
                (Byte)(VRedProperty.FirstRegValue),(Byte)(VRedProperty.FirstRegValue >> 8)};
            return data;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }
        #endregion
        #region (第二组)
        public int SecondDataLen => RegistorDataLen;

        public int SecondStartIndex => 0x2000000;

        /// <summary>
        /// 0xEA equals 234, the offset where ToArray writes the second-group words.
        /// </summary>
        public int SecondRegisterAddr => 0xea;

        /// <summary>
        /// Uses the same 8-byte layout as the first group, but built from SecondRegValue. The
        /// default value 0x01EA gives the bytes 0xEA and 0x01 for each colour channel.
        /// </summary>
        public Byte[] GetSecondGroupBytes()
        {
            Byte[] data = new byte[] {
                (Byte)(RedProperty.SecondRegValue),(Byte)(RedProperty.SecondRegValue >> 8),
                (Byte)(GreenProperty.SecondRegValue),(Byte)(GreenProperty.SecondRegValue >> 8),
                (Byte)(BlueProperty.SecondRegValue),(Byte)(BlueProperty.SecondRegValue >> 8),
                (Byte)(VRedProperty.SecondRegValue),(Byte)(VRedProperty.SecondRegValue >> 8)};
            return data;
        }

        /// <summary>
        /// Mirror of GetSecondGroupBytes, with the same length check and channel order as
        /// FromFirstGroupBytes.
        /// </summary>
        public Boolean FromSecondGroupBytes(Byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            RedProperty.SecondRegValue = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (UInt16)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }
        #endregion
    }
}
