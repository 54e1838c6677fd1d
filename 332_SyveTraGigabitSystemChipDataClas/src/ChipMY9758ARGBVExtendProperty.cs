/*
 * Holds the register image of the chip type set as MY9758A as four parallel per-channel register
 * sets (red, green, blue and VRed) and converts it to and from the byte layouts the scan board
 * exchanges. Each register index holds one 16-bit word per channel; group methods pack one index
 * across the channels as little-endian pairs in red, green, blue, VRed order, and the
 * special-group methods pack registers 2–5 and 8 into a 40-byte gain block. Typed properties read
 * and write bit fields inside these shared words through UShortOperation, so several properties
 * alias one register and any bulk load from bytes replaces all of them at once. ToArray and
 * FromArray place the groups at fixed offsets of the scan-board parameter table, while the gain,
 * point-detect and refresh-rate helpers derive commands and values from the same registers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public partial class ChipMY9758ARGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor, ISupportPointDetect, IThirdGroupRegistor
    {
        #region 本地变量
        /// <summary>
        /// 寄存器个数：9个(3个一组)
        /// </summary>
        public static int REG_LENGTH = 9;
        /// <summary>
        /// Written by FromArray from byte 147 of the parameter table; the DCLKMode property reads
        /// the VRed channel's DCLKMode, not this field.
        /// </summary>
        private byte _dclkMode = 0x00;

        /// <summary>
        /// GetSpecialGroupBytes declares its own local constant with the same value, so changing
        /// this static field does not move where that method starts.
        /// </summary>
        public static int SpecialStart = 2;

        /// <summary>
        /// 单组寄存器数据长度8
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 扫描板命令寄存器起始地址
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        #endregion 本地变量


        /// <summary>
        /// 是否支持新点等级[true:支持，false:老的不支持。现阶段一般都支持]
        /// <remarks>
        /// 此属性值保存到数据缓存中
        /// </remarks>
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Unconditionally true, so callers never see the old-only mode from this chip
                // type.
                return true;//过渡阶段都是新老等级同时支持
            }
        }

        /// <summary>
        /// 存参是否干预使能
        /// </summary>
        public bool IsAdvancedMode
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }

        /// <summary>
        /// 复制方法
        /// <para>用当前对象的属性去设置obj对象</para>
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>复制结果</returns>
        public override bool CopyTo(object obj)
        {
            // Null or an object of any other type returns false before anything on either side
            // changes. Only IsAdvancedMode and the four channel properties are copied by this
            // method.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMY9758ARGBVExtendProperty))
            {
                return false;
            }

            ChipMY9758ARGBVExtendProperty destinaction = (ChipMY9758ARGBVExtendProperty)obj;

            // Set before the channel copies, so the target already has it even when a channel copy
            // fails below and false is returned.
            destinaction.IsAdvancedMode = IsAdvancedMode;
            // The && chain stops at the first channel whose CopyTo returns false; channels after
            // it stay uncopied, e.g. a failing green copy leaves the target's blue and VRed as
            // they were.
            if (RedExtendProperty.CopyTo(destinaction.RedExtendProperty) &&
                GreenExtendProperty.CopyTo(destinaction.GreenExtendProperty) &&
                BlueExtendProperty.CopyTo(destinaction.BlueExtendProperty) &&
                VRedExtendProperty.CopyTo(destinaction.VRedExtendProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Returns null rather than a partly copied object when CopyTo reports failure.
            ChipMY9758ARGBVExtendProperty dest = new ChipMY9758ARGBVExtendProperty();
            if (CopyTo(dest))
            {
                return dest;
            }
            return null;
        }

        /// <summary>
        /// 特殊组寄存器长度
        /// </summary>
        public int SpecialDataLen
        {
            // (9 − 2) × 8 = 56 bytes, registers 2 through 8 for four channels; this is the read
            // length in GetCurrentGainReadCmds, while GetSpecialGroupBytes builds 40 bytes by
            // skipping registers 6 and 7.
            get { return (REG_LENGTH - 2) * RegistorDataLen; }
        }

        /// <summary>
        /// 特殊组寄存器起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // Its high half, 0x1B00, is the high address used in both gain command lists.
            get { return 0x1B000000; }
        }


        #region ISpecialGroupRegistor 成员

        /// <summary>
        /// 获得特殊组字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Builds (9 − 4) × 8 = 40 bytes in five 8-byte slots: registers 2–5 go to slots 0–3 at
            // (i − 2) × 8, registers 6 and 7 are skipped, and slot 4 at (8 − 4) × 8 = 32 holds
            // register 8 or a second copy of register 2. Each slot is red, green, blue, VRed, low
            // byte first.
            const int specialStart = 2;
            int dataBaseAdd=4;
            byte[] data;
            data = new byte[(REG_LENGTH - dataBaseAdd) * RegistorDataLen];
            // With EditScanningSequence set, slot 4 carries each channel's own register 8;
            // otherwise the second loop fills it from register 2, so slots 0 and 4 come out equal.
            if (EditScanningSequence == true)
            {
                for (int i = specialStart; i < REG_LENGTH; i++)
                {
                    // Skipping 6 and 7 keeps the layout at 40 bytes: at (i − 2) × 8, index 6 would
                    // land on slot 4 at offset 32 and index 7 at 40, past the end of the array.
                    if (i == 6 || i == 7)
                    {
                        continue;
                    }
                    else if (i == 8)
                    {
                        // The byte cast keeps the low 8 bits and >> 8 gives the high byte, e.g.
                        // 0x8B01 is written as 0x01 then 0x8B.
                        data[(i-dataBaseAdd) * RegistorDataLen + 0] = (byte)RedExtendProperty.RegisterArray[i];
                        data[(i - dataBaseAdd) * RegistorDataLen + 1] = (byte)(RedExtendProperty.RegisterArray[i] >> 8);

                        data[(i - dataBaseAdd) * RegistorDataLen + 2] = (byte)GreenExtendProperty.RegisterArray[i];
                        data[(i - dataBaseAdd) * RegistorDataLen + 3] = (byte)(GreenExtendProperty.RegisterArray[i] >> 8);

                        data[(i - dataBaseAdd) * RegistorDataLen + 4] = (byte)BlueExtendProperty.RegisterArray[i];
                        data[(i - dataBaseAdd) * RegistorDataLen + 5] = (byte)(BlueExtendProperty.RegisterArray[i] >> 8);

                       data[(i - dataBaseAdd) * RegistorDataLen + 6] = (byte)VRedExtendProperty.RegisterArray[i];
                       data[(i - dataBaseAdd) * RegistorDataLen + 7] = (byte)(VRedExtendProperty.RegisterArray[i] >> 8);
                    }
                    else
                    {
                        data[(i - specialStart) * RegistorDataLen + 0] = (byte)RedExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 1] = (byte)(RedExtendProperty.RegisterArray[i] >> 8);

                        data[(i - specialStart) * RegistorDataLen + 2] = (byte)GreenExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 3] = (byte)(GreenExtendProperty.RegisterArray[i] >> 8);

                        data[(i - specialStart) * RegistorDataLen + 4] = (byte)BlueExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 5] = (byte)(BlueExtendProperty.RegisterArray[i] >> 8);

                       data[(i - specialStart) * RegistorDataLen + 6] = (byte)VRedExtendProperty.RegisterArray[i];
                       data[(i - specialStart) * RegistorDataLen + 7] = (byte)(VRedExtendProperty.RegisterArray[i] >> 8);
                    }
                }
            }
            else
            {
                // Same layout as the branch above; only the source of slot 4 differs.
                for (int i = specialStart; i < REG_LENGTH; i++)
                {
                    if (i == 6 || i == 7)
                    {
                        continue;
                    }
                    else if (i == 8)
                    {
                        // Register 2 is written here in place of register 8, so reading this block
                        // back with FromSpecialGroupBytes would store register 2's values into
                        // register 8.
                        data[(i - dataBaseAdd) * RegistorDataLen + 0] = (byte)RedExtendProperty.RegisterArray[2];
                        data[(i - dataBaseAdd) * RegistorDataLen + 1] = (byte)(RedExtendProperty.RegisterArray[2] >> 8);

                        data[(i - dataBaseAdd) * RegistorDataLen + 2] = (byte)GreenExtendProperty.RegisterArray[2];
                        data[(i - dataBaseAdd) * RegistorDataLen + 3] = (byte)(GreenExtendProperty.RegisterArray[2] >> 8);

                        data[(i - dataBaseAdd) * RegistorDataLen + 4] = (byte)BlueExtendProperty.RegisterArray[2];
                        data[(i - dataBaseAdd) * RegistorDataLen + 5] = (byte)(BlueExtendProperty.RegisterArray[2] >> 8);

                       data[(i - dataBaseAdd) * RegistorDataLen + 6] = (byte)VRedExtendProperty.RegisterArray[2];
                       data[(i - dataBaseAdd) * RegistorDataLen + 7] = (byte)(VRedExtendProperty.RegisterArray[2] >> 8);
                    }
                    else
                    {
                        data[(i - specialStart) * RegistorDataLen + 0] = (byte)RedExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 1] = (byte)(RedExtendProperty.RegisterArray[i] >> 8);

                        data[(i - specialStart) * RegistorDataLen + 2] = (byte)GreenExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 3] = (byte)(GreenExtendProperty.RegisterArray[i] >> 8);

                        data[(i - specialStart) * RegistorDataLen + 4] = (byte)BlueExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 5] = (byte)(BlueExtendProperty.RegisterArray[i] >> 8);

                        data[(i - specialStart) * RegistorDataLen + 6] = (byte)VRedExtendProperty.RegisterArray[i];
                        data[(i - specialStart) * RegistorDataLen + 7] = (byte)(VRedExtendProperty.RegisterArray[i] >> 8);
                    }
                }
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Reverses GetSpecialGroupBytes: reads slots 0–3 into registers 2–5 and slot 4 into
            // register 8 for all four channels; bytes past the first 40 are ignored.
            int eigriage= 4;
            // Null or shorter than 40 bytes returns false before any register changes, so a failed
            // call leaves every channel intact.
            if (data == null || data.Length < (REG_LENGTH - eigriage) * RegistorDataLen)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH-eigriage; i++)
            {
                if (i == 4)
                {
                    // Bytes combine low first: 0x01 followed by 0x8B gives 0x8B01.
                    RedExtendProperty.RegisterArray[8] = (ushort)(data[i * RegistorDataLen] + (data[i * RegistorDataLen + 1] << 8));
                    GreenExtendProperty.RegisterArray[8] = (ushort)(data[i * RegistorDataLen + 2] + (data[i * RegistorDataLen + 3] << 8));
                    BlueExtendProperty.RegisterArray[8] = (ushort)(data[i * RegistorDataLen + 4] + (data[i * RegistorDataLen + 5] << 8));
                    VRedExtendProperty.RegisterArray[8] = (ushort)(data[i * RegistorDataLen + 6] + (data[i * RegistorDataLen + 7] << 8));
                    continue;
                }
                else
                {
                    // Slot i maps to register i + 2, e.g. slot 3 to register 5.
                    RedExtendProperty.RegisterArray[i+2] = (ushort)(data[i * RegistorDataLen] + (data[i * RegistorDataLen + 1] << 8));
                    GreenExtendProperty.RegisterArray[i+2] = (ushort)(data[i * RegistorDataLen + 2] + (data[i * RegistorDataLen + 3] << 8));
                    BlueExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * RegistorDataLen + 4] + (data[i * RegistorDataLen + 5] << 8));
                    VRedExtendProperty.RegisterArray[i + 2] = (ushort)(data[i * RegistorDataLen + 6] + (data[i * RegistorDataLen + 7] << 8));
                }
            }
            return true;
        }
        #endregion ISpecialGroupRegistor 成员

        #region 本地RGB寄存器

        /// <summary>
        /// 红色LED参数
        /// </summary>
        public ChipMY9758AExtendProperty RedExtendProperty = new ChipMY9758AExtendProperty();
        /// <summary>
        /// 绿色LED参数
        /// </summary>
        public ChipMY9758AExtendProperty GreenExtendProperty = new ChipMY9758AExtendProperty();
        /// <summary>
        /// 蓝色LED参数
        /// </summary>
        public ChipMY9758AExtendProperty BlueExtendProperty = new ChipMY9758AExtendProperty();
        /// <summary>
        /// vred参数
        /// </summary>
        public ChipMY9758AExtendProperty VRedExtendProperty = new ChipMY9758AExtendProperty();

        public int totalGclkUnitNumPerScanTemp = 0;
        #endregion

        private bool _isAdvancedMode = false;
        /// <summary>
        /// 0x3F is 63, the highest register value in the 64-step table built by
        /// CreateDefineCurrentGainStepInfo.
        /// </summary>
        private int _gainMappingScale = 0x3f;
        /// <summary>
        /// Filled by the constructor; GetDefaultGain and GetStepCurrentGain index it without a null
        /// check, while GetGainRange returns zeros when it is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipMY9758ARGBVExtendProperty()
        {
            // Sets the chip type, builds the default 64-step gain table and the point-detect
            // settings, and marks that point detection needs register configuration.
            ChipType = ChipType.MY9758A;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Field initializers, including the channel properties and the null initializer of
            // _pointDetectParameter, run before this body, so BadPointMode can read the red
            // channel here and this assignment is not undone. TheTallyMode captures BadPointMode
            // as it is at construction; later register loads do not update it.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.SoftLightLumConsis,
                IsUseThreshold = false,
                Threshold = ThresholdType.ThresholdValue1,
                ThresholdGradeCount = 4,
                ConfigGroupType = RegisterGroupType.ScanParam,
                IsNeedConfigRegister = true,
                TheTallyMode = this.BadPointMode
            };
            this.IsNeedConfigureReg = true;
        }

        #region Properties
        public byte BadPointMode
        {
            get
            {
                // The field at bit bounds 3 and 2 of red register 1 is read inverted: 0 reads as
                // 1, any other value reads as 0.
                byte bitValue = (byte)UShortOperation.GetBitsValue(this.RedExtendProperty.RegisterArray[1], 3, 2);
                if (bitValue == 0x00)
                {
                    bitValue = 1;
                }
                else
                {
                    bitValue = 0;
                }
                return bitValue;
            }
            set
            {
                // Stores the inverse: 0 stores field value 1 and anything else stores 0, so 1
                // reads back as 1, 0 reads back as 0, and a value such as 5 also reads back as 1.
                if (value == 0x00)
                {
                    value = 0x01;
                }
                else
                {
                    value = 0x00;
                }
                // Red, blue and green all receive the field; VRed register 1 is not written, and
                // the getter looks at red alone.
                this.RedExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.RedExtendProperty.RegisterArray[1], 3, 2, value);
                this.BlueExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.BlueExtendProperty.RegisterArray[1], 3, 2, value);
                this.GreenExtendProperty.RegisterArray[1] = UShortOperation.SetBitsValue(this.GreenExtendProperty.RegisterArray[1], 3, 2, value);
            }
        }
        //单双扫 
        public byte SingleAndDoubleSelect
        {
            get
            {
                // Decodes the low byte (bit bounds 7 and 0) of VRed register 2: 0x00 gives 0, 0x55
                // gives 1, and any other pattern falls back to 0.
                byte value;
                //读0、1、4、5、6、7号外的扫描板时,VRedExtendProperty.RegisterArray[2]只用了最低位的第0位(8位扫用了最低位的第0、2、4、6位),1、4、5、6、7号扫描板上新寄存器用来标定单双扫(8位扫单双扫对应与老的新寄存器H设置),设置组合一对PPT数据都不对
                byte valueSat =(byte) UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[2],7,0);
                //LSB 第0位决定是否16翻单双扫
                if (valueSat == 0x00) //0000000000000000->16排扫
                {
                    value = 0x00;//16翻
                }
                else if (valueSat== 0x55)//0000000001010101->32排扫
                {
                    value = 0x01;//32翻
                }
                else
                {
                    value = 0x00;
                }
                return value;
            }
            set
            {
                byte bitValue;
                // 1 stores 0x55 and every other value stores 0x00, so only 0 and 1 round-trip; 2
                // reads back as 0. ToArray and FromArray mirror the same 0/0x55 choice in byte
                // 242.
                if (value == 0x00)
                {
                    bitValue = 0x00;
                }
                else if (value == 0x01)
                {
                    bitValue = 0x55;
                }
                else
                {
                    bitValue = 0x00;
                }
                VRedExtendProperty.RegisterArray[2] = UShortOperation.SetBitsValue(VRedExtendProperty.RegisterArray[2], 7, 0, bitValue);
            }
        }

        //是否编辑扫描顺序  //1、设置好RGB状态机  0、未设置RGB状态机
        public bool EditScanningSequence
        {
            get
            {
                // True when any bit of the high byte (bit bounds 15 and 8) of blue register 6 is
                // set.
                byte value = (byte)UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[6], 15, 8);
                if (value > 0)
                {

                    return true;
                }

                return false;
            }
            set
            {
                // Writes two places: 0xFF or 0x00 into the high byte of blue register 6, which the
                // getter reads, and bit 0 of VRed register 0, which FromArray reads to restore the
                // flag. Loading either register from bytes later can make the two disagree.
                BlueExtendProperty.RegisterArray[6] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[6], 15, 8, (ushort)(value ? 0xFF : 0x00));
                VRedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedExtendProperty.RegisterArray[0], 0, 0, (ushort)(value ? 0x01 : 0x00));
            }
        }
        /// <summary>
        /// 休眠
        /// </summary>
        public bool Hibernate
        {
            get
            {
                // Bit 13 of red register 2 alone; the other channels' register 2 are not
                // consulted.
                byte value = (byte)UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[2], 13, 13);
                if (value > 0)
                {

                    return true;
                }

                return false;
            }
            set
            {
                RedExtendProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[2], 13, 13, (ushort)(value ? 0x01 : 0x00));
            }
        }

        /// <summary>
        /// 红色增益
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedExtendProperty.CurrentGain;
            }
            set
            {
                // The byte cast keeps only the low 8 bits in an unchecked context, e.g. 300
                // becomes 44 and −1 becomes 255; the other three gain setters behave the same way.
                RedExtendProperty.CurrentGain = (byte)value;
            }
        }
        /// <summary>
        /// 绿色增益
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenExtendProperty.CurrentGain;
            }
            set
            {
                GreenExtendProperty.CurrentGain = (byte)value;
            }
        }
        /// <summary>
        /// 蓝色增益
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueExtendProperty.CurrentGain;
            }
            set
            {
                BlueExtendProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// VRed增益
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedExtendProperty.CurrentGain;
            }
            set
            {
                VRedExtendProperty.CurrentGain = (byte)value;
            }
        }

        /// <summary>
        /// 发送增益时是否需要先读寄存器
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Always true; GetCurrentGainSendCmds sends the whole 40-byte special block built
                // from every channel's registers 2–5 and 8, not just the gain bits.
                return true;
            }
        }

        /// <summary>
        /// 增益映射比例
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
        /// 电流增益表
        /// </summary>
        [XmlIgnore]
        public SyveTra.GigabitSystem.Common.CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return this._currentGainStepInfo;
            }
            set
            {
                this._currentGainStepInfo = value;
            }
        }

        #endregion


        /// <summary>
        /// 创建增益表信息
        /// </summary>
        private  SyveTra.GigabitSystem.Common.CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            // Builds 64 entries keyed by step 0–63, each with register value equal to its step and
            // gain (i + 1) / 64: step 0 gives 0.015625, step 15 gives 0.25, step 63 gives 1.0, so
            // no entry has gain 0.
            CurrentGainStepInfo defineGainInfo = new CurrentGainStepInfo();
            defineGainInfo.TotalStep = 64;
            for (int i = 0; i < defineGainInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                // Step and register value coincide, which GetStepCurrentGain relies on when it
                // uses a register value directly as the step.
                mapping.RegistorValue = (byte)i;
                //在13V且芯片内阻为1.9欧的情况下,增益为0.2且电流差一个单位时应该为6.84mA
                mapping.CurrentGain = (i+1) / 64f;
                defineGainInfo.GainStepMapping.Add(i, mapping);
            }
            return defineGainInfo;
        }

        /// <summary>
        /// 根据增益值计算电流(单位：A)
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            //13是芯片最大电流值，即增益值为“1“时,仅适用于13V模组及11-1版本芯片
            current = 13f * currentGain / resitanceValue;
            return current;
        }

        /// <summary>
        /// 根据电阻值和电流获得增益百分比
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            //13是芯片最大电流值，即增益值为“1“时
            currentGain = current * resitanceValue / 13;
            return currentGain;
        }

        /// <summary>
        /// 获取默认增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 15 is fixed; with the built-in table this yields register 15 and gain 16 / 64 =
            // 0.25. A replacement CurrentGainStepInfo must still contain step 15 for the lookup
            // below.
            defalutStep = 15;
            registorValue = 0;
            currentGain = 0;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器当前值，获取当前步与增益值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is the step, clamped from above only: 70 becomes 63 and gives
            // gain 1.0, while 20 gives 21 / 64 = 0.328125.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取增益范围
        /// </summary>
        /// <param name="totalStep"></param>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0; otherwise min is the first step and max the last,
            // 1/64 and 1.0 for the built-in table.
            if (this._currentGainStepInfo != null)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取控制增益所需发送的命令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One write command to high address 0x1B00, low 0, carrying the 40 bytes of
            // GetSpecialGroupBytes, so its slot 4 reflects EditScanningSequence at call time.
            List<RegisterCmdInfo> registorCmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0
                    },
                   RegisterData = this.GetSpecialGroupBytes(),
                   RegisterType = RegisterGroupType.PointData
                }
            };
            return registorCmds;
        }

        /// <summary>
        /// 获取读增益所需要发送的命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // One read of SpecialDataLen, 56 bytes, from the same 0x1B00 block.
            List<ScanParamRegisterReadCmd> cmdRegisters = new List<ScanParamRegisterReadCmd>()
            { 
                new ScanParamRegisterReadCmd() //the cmd of redistor
                { 
                  ReadParamDataLength = this.SpecialDataLen, 
                  Address = new Common.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0 } 
                }
            };
            return cmdRegisters;
        }

        /// <summary>
        /// 根据增益获取电流百分比
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public double GetGainPercentFromGain(byte gain)
        {
            // Same scale as the gain table: gain g gives (g + 1) / 64 × 100, e.g. 15 gives 25.0
            // and 63 gives 100.0; any value above 63 returns 0 instead of a percentage.
            if (gain > 63)
            {
                return 0;
            }
            return ((gain + 1) / 64F * 100.0);
        }

        #region ScannerParamBase
        /// <summary>
        /// 扫描芯片专有属性
        /// 获取一组寄存器字节数组
        /// </summary>
        /// <param name="regGroupIndex">寄存器组索引</param>
        /// <returns>寄存器数组</returns>
        public byte[] GetOneGroupBytes(int regGroupIndex)
        {
            // Six bytes, red, green, blue, low byte first, with no VRed word. An index of
            // REG_LENGTH or more returns six zeros, and for group 0 the blue high byte is sent as
            // 0.
            byte[] data = new byte[6];
            if (regGroupIndex < REG_LENGTH)
            {
                data[0] = (byte)RedExtendProperty.RegisterArray[regGroupIndex];
                data[1] = (byte)(RedExtendProperty.RegisterArray[regGroupIndex] >> 8);

                data[2] = (byte)GreenExtendProperty.RegisterArray[regGroupIndex];
                data[3] = (byte)(GreenExtendProperty.RegisterArray[regGroupIndex] >> 8);

                data[4] = (byte)BlueExtendProperty.RegisterArray[regGroupIndex];
                if (0 != regGroupIndex)
                {
                    data[5] = (byte)(BlueExtendProperty.RegisterArray[regGroupIndex] >> 8);
                }
                else
                {
                    data[5] = 0;
                }              
            }
            return data;
        }

        /// <summary>
        /// 扫描芯片专有属性
        /// 从一组寄存器字节数组中载入数据
        /// </summary>
        /// <param name="regGroupIndex">寄存器组索引</param>
        /// <returns>载入是否成功</returns>
        public bool FromOneGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Reverses GetOneGroupBytes for any index below REG_LENGTH, reading only the first six
            // bytes and leaving VRed alone; unlike the getter, group 0 takes the blue high byte
            // from data[5] as given.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH)
            {
                return false;
            }
            RedExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[0] + (data[1] << 8));

            GreenExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[2] + (data[3] << 8));

            BlueExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[4] + (data[5] << 8));       

            return true;
        }

        /// <summary>
        /// 扫描芯片专有属性
        /// 从一组寄存器字节数组中载入数据
        /// 载入第四组
        /// </summary>
        /// <param name="data">载入的参数数组</param>
        /// <param name="regGroupIndex">寄存器组索引</param>
        /// <returns>载入是否成功</returns>
        public bool FromFouthGroupBytes(byte[] data, byte regGroupIndex)
        {
            // Same checks and six-byte layout as FromOneGroupBytes.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH)
            {
                return false;
            }
            RedExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[0] + (data[1] << 8));

            GreenExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[2] + (data[3] << 8));

            BlueExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[4] + (data[5] << 8));

            // VRed receives the red word just stored rather than bytes from data, so afterwards
            // VRed and red hold the same value at that index.
            VRedExtendProperty.RegisterArray[regGroupIndex] = RedExtendProperty.RegisterArray[regGroupIndex];
            return true;
        }

        /// <summary>
        /// 扫描芯片专有属性
        /// 从一组寄存器字节数组中载入数据
        /// 载入第二组
        /// </summary>
        /// <param name="data">载入的参数数组</param>
        /// <param name="regGroupIndex">寄存器组索引</param>
        /// <returns>载入是否成功</returns>
        public bool FromSecondGroupBytes(byte[] data, byte regGroupIndex)
        {
            // This two-argument overload loads any index from six bytes and never touches VRed;
            // the one-argument FromSecondGroupBytes further down always targets register 1 and may
            // load VRed.
            if (data == null || data.Length < 6 || regGroupIndex >= REG_LENGTH)
            {
                return false;
            }
            RedExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[0] + (data[1] << 8));

            GreenExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[2] + (data[3] << 8));

            BlueExtendProperty.RegisterArray[regGroupIndex] = (UInt16)(data[4] + (data[5] << 8));

            return true;
        }

        /// <summary>
        /// R全局时钟偏移量粗调
        /// </summary>
        public byte RCompensationCoarseNum
        {
            get
            {
                // Blue register 0 packs R coarse (bit bounds 7 and 6), G coarse (5 and 4) and
                // WatchDog (3 to 0); FromFirstGroupBytes replaces the whole word and so changes
                // all three together.
                return (byte)UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[0], 7, 6);
            }
            set
            {
                BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[0], 7, 6, value);
            }
        }
        /// <summary>
        /// G全局时钟偏移量粗调
        /// </summary>
        public byte GCompensationCoarseNum
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[0], 5, 4);
            }
            set
            {
                BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[0], 5, 4, value);
            }
        }
        /// <summary>
        /// B全局时钟偏移量粗调
        /// </summary>
        public byte BCompensationCoarseNum
        {
            get
            {
                // Green register 0 packs B coarse (7 and 6), R, G and B fine adjust (5 and 4, 3
                // and 2, 1 and 0), ScanningSequence (11 to 8) and ScanningMode (15 to 12), so one
                // bulk load of register 0 changes all six.
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 7, 6);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 7, 6, value);
            }
        }
        /// <summary>
        /// R全局时钟偏移量细调
        /// </summary>
        public byte RCompensationSmallNum
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 5, 4);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 5, 4, value);
            }
        }
        /// <summary>
        /// G全局时钟偏移量细调
        /// </summary>
        public byte GCompensationSmallNum {
            get {
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 3, 2);
            }
          set {
              GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 3, 2, value);
           }
        }
        /// <summary>
        /// B全局时钟偏移量细调
        /// </summary>
        public byte BCompensationSmallNum
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 1, 0);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 1, 0, value);
            }
        }
        /// <summary>
        /// watchDog
        /// </summary>
        public byte WatchDog
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(BlueExtendProperty.RegisterArray[0], 3, 0);
            }
            set
            {
                BlueExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueExtendProperty.RegisterArray[0], 3, 0, value);
            }
        }
        //8-11位编辑扫描顺序的bit 0位置
        public byte ScanningSequence
        {
            get
            {
                // Separate from the EditScanningSequence flag, which lives in blue register 6 and
                // VRed register 0.
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 11, 8);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 11, 8, value);
            }
        }
        public byte ScanningMode
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(GreenExtendProperty.RegisterArray[0], 15, 12);
            }
            set
            {
                GreenExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenExtendProperty.RegisterArray[0], 15, 12, value);
            }
        }
        public override void SetChipRegisterDefaultValue()
        {
            // Resets registers 0–8 of red, green and blue; VRed is not reset apart from the low
            // byte of register 2 through SingleAndDoubleSelect. Red registers 0 and 6 get the same
            // word, matching how ScanCount writes both.
            RedExtendProperty.RegisterArray[0] = 0x7E41;
            RedExtendProperty.RegisterArray[1] = 0x4440;
            RedExtendProperty.RegisterArray[2] = 0x000F;
            RedExtendProperty.RegisterArray[3] = 0x4006;
            RedExtendProperty.RegisterArray[4] = 0x8B01;
            RedExtendProperty.RegisterArray[5] = 0xD000;
            RedExtendProperty.RegisterArray[6] = 0x7E41;
            RedExtendProperty.RegisterArray[7] = 0x0000;
            RedExtendProperty.RegisterArray[8] = 0x0000;

            // Writes VRed register 2 only, so its place between the red and green blocks does not
            // change the result.
            this.SingleAndDoubleSelect = 0x01;
            GreenExtendProperty.RegisterArray[0] = 0x0000;
            GreenExtendProperty.RegisterArray[1] = 0x0000;
            GreenExtendProperty.RegisterArray[2] = 0x000F;
            GreenExtendProperty.RegisterArray[3] = 0x5003;
            GreenExtendProperty.RegisterArray[4] = 0xA602;
            GreenExtendProperty.RegisterArray[5] = 0xD000;
            GreenExtendProperty.RegisterArray[6] = 0x0000;
            GreenExtendProperty.RegisterArray[7] = 0x0000;
            GreenExtendProperty.RegisterArray[8] = 0x0000;

            BlueExtendProperty.RegisterArray[0] = 0x0000;
            BlueExtendProperty.RegisterArray[1] = 0x0000;
            BlueExtendProperty.RegisterArray[2] = 0x000F;
            BlueExtendProperty.RegisterArray[3] = 0x6000;
            BlueExtendProperty.RegisterArray[4] = 0xAD03;
            BlueExtendProperty.RegisterArray[5] = 0xD000;
            // Blue register 6 becomes 0, so EditScanningSequence reads false afterwards, while bit
            // 0 of VRed register 0 keeps whatever it held.
            BlueExtendProperty.RegisterArray[6] = 0x0000;
            BlueExtendProperty.RegisterArray[7] = 0x0000;
            BlueExtendProperty.RegisterArray[8] = 0x0000;

        }

        /// <summary>
        /// 获取实际芯片驱动下载数据，主要用于驱动的元素
        /// </summary>
        /// <param name="data">芯片驱动下载数据</param>
        /// <returns></returns>
        public override bool ToArray(SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The table must be longer than 368 bytes, otherwise false is returned with nothing
            // written; every write below lands at offsets 35 to 252, filling the caller's array in
            // place.
            if (data == null || data.Length <= 368)
            {
                return false;
            }
            // First group (register 0, 8 bytes) goes to 0x8D, second group (register 1, 8 bytes)
            // to 0xEA.
            byte[] groupData = this.GetFirstGroupBytes();
            if (groupData != null && groupData.Length > 0)
            {
                Array.Copy(groupData, 0, data, FirstRegisterAddr, groupData.Length);
            }
            groupData = this.GetSecondGroupBytes();
            if (groupData != null && groupData.Length > 0)
            {
                Array.Copy(groupData, 0, data, SecondRegisterAddr, groupData.Length);
            }
            // With EditScanningSequence set, registers 6 and 7 go as 6-byte groups to 0x71 and
            // 0xF5, leaving the two bytes after each unchanged; otherwise the 8-byte register 0
            // and 1 groups are repeated at those offsets.
            if (this.EditScanningSequence == true)
            {
                groupData = this.GetSeventhGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, SeventhRegisterAddr, groupData.Length);
                }
                groupData = this.GetEigthGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, EigthRegisterAddr, groupData.Length);
                }
            }
            else
            {
                groupData = this.GetFirstGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, SeventhRegisterAddr, groupData.Length);
                }
                groupData = this.GetSecondGroupBytes();
                if (groupData != null && groupData.Length > 0)
                {
                    Array.Copy(groupData, 0, data, EigthRegisterAddr, groupData.Length);
                }
            }
            // Byte 242 follows the second group at 0xEA (234–241) and holds 0x55 when
            // SingleAndDoubleSelect is 1, else 0.
            data[242] = (byte)(this.SingleAndDoubleSelect == 0 ? 0 : 0x55);
            // TB and TC go little-endian into 123–124 and 125–126; e.g. TB 0x1234 writes 0x34 then
            // 0x12.
            byte[] bTB = ConvertToBytes(this.TB, 2);
            data[123] = bTB[0];
            data[124] = bTB[1];

            // The scan board's MaxGammaValue is split low byte first into 93 and 94.
            data[93] = (byte)(scanProperty.MaxGammaValue);
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            
            byte[] bTC = ConvertToBytes(this.TC, 2);
            data[125] = bTC[0];
            data[126] = bTC[1];

            // Byte 35 is always set to 0x0F.
            data[35] = 0x0F;
            // Offset 147 lies inside the first group written at 0x8D (141–148) and is its VRed
            // register 0 low byte; this write comes last, so the DCLK flag, 0x55 for any nonzero
            // VRed DCLKMode, replaces that byte.
            data[147] = (byte)(this.VRedExtendProperty.DCLKMode == 0 ? 0x00 : 0x55);
            return true;

        }

        private byte[] ConvertToBytes(int data, int converLen)
        {
            // Little-endian split of the lowest converLen bytes: 0x1234 with length 2 gives {0x34,
            // 0x12}; higher bytes are dropped.
            byte[] bconvertbuf = new byte[converLen];
            for (int i = 0; i < converLen; i++)
            {
                bconvertbuf[i] = (byte)((data >> (i * 8)) & 0xFF);
            }

            return bconvertbuf;
        }

        /// <summary>
        /// 若来自模组中的扫描板参数数据数组的长度不等于最大长度，就返回false;否则初始化芯片对象，返回true
        /// </summary>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            // Requires exactly MAX_PARAMETER_TABLE_LEN bytes; a null array is not tested for and
            // reaches data.Length first.
            if (data.Length != SyveTra.GigabitSystem.Common.MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] groupData = null;
            // One 8-byte buffer is reused: each FromXGroupBytes call reads it before the next
            // Array.Copy overwrites it, and since it is exactly RegistorDataLen long every group
            // also loads its VRed word.
            groupData = new byte[RegistorDataLen];
            Array.Copy(data, this.FirstRegisterAddr, groupData, 0, groupData.Length);
            this.FromFirstGroupBytes(groupData);
            Array.Copy(data, this.SecondRegisterAddr, groupData, 0, groupData.Length);
            // The one-argument overload runs here, loading register 1 of all four channels.
            this.FromSecondGroupBytes(groupData);
            Array.Copy(data, this.SeventhRegisterAddr, groupData, 0, groupData.Length);
            // Registers 6 and 7 are always read from 0x71 and 0xF5, whichever layout ToArray used;
            // in the non-edit layout these hold copies of registers 0 and 1.
            this.FromSeventGroupBytes(groupData);
            Array.Copy(data, this.EigthRegisterAddr, groupData, 0, groupData.Length);
            this.FromEightGroupBytes(groupData);
            // The same instance is attached before the remaining fields are set, so the later
            // assignments are still visible through scanProperty.
            scanProperty.ChipPropey = this;
            this._dclkMode = data[147];
            // Any nonzero byte 242 maps to 1, which the setter stores as 0x55.
            this.SingleAndDoubleSelect = (byte)(data[242] == 0x00 ? 0x00 : 0x01);
            // Must follow FromSeventGroupBytes, because the setter rewrites the high byte of blue
            // register 6, so the flag in VRed register 0 wins over what was loaded there. That bit
            // 0 comes from offset 147, the byte ToArray fills with the DCLK flag.
            this.EditScanningSequence = (UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[0], 0, 0) == 0x01) ? true : false;

            // TB and TC are rebuilt little-endian from 123–124 and 125–126 into VRed registers 4
            // and 5, which none of the group loads above touch.
            this.TB = ConvertToUInt(data, 123, 2);
            this.TC = ConvertToUInt(data, 125, 2);

            return true;
        }

        private UInt16 ConvertToUInt(byte[] data, int offset, int converLen)
        {
            // Sums bytes low first: {0x34, 0x12} gives 0x1234; for converLen above 2 anything past
            // 16 bits is cut off by the final cast.
            int result = 0;
            for (int i = 0; i < converLen; i++)
            {
                result += data[offset + i] << (i * 8);
            }
            return (UInt16)result;
        }
        #endregion ScannerParamBase


        /// <summary>
        /// DCLK的信号选择，DCLKMode＝1时，VRED端口用作DCLK信号输入；DCLKMOD＝0时，芯片内部产生DCLK信号。
        /// </summary>
        public byte DCLKMode
        {
            get
            {
                // Only a stored 0x55 reads back as 0x55, anything else reads as 0. The setter
                // stores the raw value, so writing 1 reads back as 0 while ToArray still writes
                // 0x55 because it tests for nonzero.
                return (byte)(this.VRedExtendProperty.DCLKMode == 0x55 ? 0x55 : 0x00);
            }
            set
            {
                this.VRedExtendProperty.DCLKMode = value;
            }
        }


        public UInt16 TB
        {
            get
            {
                // Whole 16-bit word of VRed register 4 (bit bounds 15 and 0).
                return UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[4], 15, 0);
            }
            set
            {
                VRedExtendProperty.RegisterArray[4] = UShortOperation.SetBitsValue(VRedExtendProperty.RegisterArray[4], 15, 0, value);
            }
        }

        public UInt16 TC
        {
            get
            {
                // Whole 16-bit word of VRed register 5.
                return UShortOperation.GetBitsValue(VRedExtendProperty.RegisterArray[5], 15, 0);
            }
            set
            {
                VRedExtendProperty.RegisterArray[5] = UShortOperation.SetBitsValue(VRedExtendProperty.RegisterArray[5], 15, 0, value);
            }
        }

        public byte ScanCount
        {
            get
            {
                // The 5-bit field plus 1, so field 0 reads as 1 and field 31 as 32; writing 0
                // stores 0 and therefore also reads back as 1.
                return (byte)(UShortOperation.GetBitsValue(RedExtendProperty.RegisterArray[0], 14, 10) + 1);
            }
            set
            {
                // Values of 1 and above are decremented before storing; for example, 32 is
                // stored as 31 and reads back as 32. Red register 6 gets the same field so the
                // seventh group agrees with the first.
                value = (byte)(value >= 1 ? value - 1 : value);
                RedExtendProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[0], 14, 10, value);
                RedExtendProperty.RegisterArray[6] = UShortOperation.SetBitsValue(RedExtendProperty.RegisterArray[6], 14, 10, value);
            }
        }

        /// <summary>
        /// 多刷新率
        /// </summary>
        public byte MutiRate
        {
            get
            {
                // This and the next three properties forward to the red channel's RefreshRate,
                // GrayScaleUpgrade, CompensateTime and VanishingShadowTime; the other channels are
                // not written.
                return this.RedExtendProperty.RefreshRate;
            }
            set
            {
                this.RedExtendProperty.RefreshRate = value;
            }
        }

        /// <summary>
        /// 灰度拉升时间
        /// </summary>
        public byte GrayScaleElevate
        {
            get
            {
                return this.RedExtendProperty.GrayScaleUpgrade;
            }
            set
            {
                this.RedExtendProperty.GrayScaleUpgrade = value;
            }
        }
        /// <summary>
        /// 补偿时间
        /// </summary>
        public byte CompensationTime
        {
            get
            {
                return this.RedExtendProperty.CompensateTime;
            }
            set
            {
                this.RedExtendProperty.CompensateTime = value;
            }
        }
        /// <summary>
        /// 消影时间
        /// </summary>
        public byte VanishingShadowTime
        {
            get
            {
                return this.RedExtendProperty.VanishingShadowTime;
            }
            set
            {
                this.RedExtendProperty.VanishingShadowTime = value;
            }
        }

        public int GetRefreshRate(SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty, SyveTra.GigabitSystem.Common.SenderProperty _senderProperty, int time)
        {
            // Compensation time, vanishing-shadow time, MutiRate and GCKDoubFrequency come from
            // the scan board's chip object cast to this type, while TB and TC come from this
            // instance.
            float dataHigh = _senderProperty.FieldRate;
            // The cast throws InvalidCastException when ChipPropey holds another chip type.
            byte compensationTime = ((ChipMY9758ARGBVExtendProperty)_scanBdProperty.ChipPropey).CompensationTime;
            byte vanishingShadowTime = ((ChipMY9758ARGBVExtendProperty)_scanBdProperty.ChipPropey).VanishingShadowTime;
            ushort mutiRate = ((ChipMY9758ARGBVExtendProperty)_scanBdProperty.ChipPropey).MutiRate;
            byte GCKDoubFrequency = ((ChipMY9758ARGBVExtendProperty)_scanBdProperty.ChipPropey).RedExtendProperty.GCKDoubFrequency;
            mutiRate = GetRealMutiRate(mutiRate);
            // GCLK units per scan: (real rate + 16 + 8 + 4 × vanishing + 6 + 2 × compensation) /
            // 2^GCKDoubFrequency. Example: MutiRate code 0 (64), vanishing 1, compensation 1,
            // doubling 0 gives 64 + 16 + 8 + 4 + 6 + 2 = 100.
            float gclkUnitNumPerScan = (float)((mutiRate + 16.0f + (8 + 4 * vanishingShadowTime + 6 + 2 * compensationTime)) / Math.Pow(2.0, GCKDoubFrequency));
            float scanRate = gclkUnitNumPerScan * dataHigh;
            // Continuing: field rate 60 gives scanRate 6000; GCLKRate 10 with TB + TC = 0 gives 10
            // × 8 × 6000 = 480000, and each unit of TB + TC adds 8 per scan-type count.
            float data = _scanBdProperty.GCLKRate * 8 * scanRate + (TB + TC) * 8 * (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            // Round(1e9 / 60) = 16666667, divided by 480000 is 34.72, truncated to 34; the return
            // is 34 × 60 = 2040.
            int imeTime = (int)(Math.Round((double)(1e9f / dataHigh)) / data);
            return Convert.ToInt32(imeTime * _senderProperty.FieldRate);
        }

        /// <summary>
        /// 获取真实的多刷新率
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        public ushort GetRealMutiRate(ushort mutiRate)
        {
            // Register code to rate: 0 gives 64, 1 gives 512, 2 gives 256, and 3 or any other code
            // gives 128.
            ushort iRate = 0;
            switch (mutiRate)
            {
                case 0x00:
                    iRate = 64;
                    break;
                case 0x01:
                    iRate = 512;
                    break;
                case 0x02:
                    iRate = 256;
                    break;
                default:
                    iRate = 128;
                    break;
            }
            return iRate;
        }

        /// <summary>
        /// 通过子场数得到芯片寄存器所需的刷新率
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        public byte GetMutiRate(int partNumPerRef)
        {
            // Sub-field count to register code: 16 gives 0, 2 gives 1, 4 gives 2, 8 gives 3;
            // anything else, including 1, falls back to code 1.
            byte mutiRate = 0;
            switch (partNumPerRef)
            {
                case 16:
                    mutiRate = 0x00;
                    break;
                case 2:
                    mutiRate = 0x01;
                    break;
                case 4:
                    mutiRate = 0x02;
                    break;
                case 8:
                    mutiRate = 0x03;
                    break;
                default:
                    mutiRate = 0x01;
                    break;
            }
            return mutiRate;
        }

        /// <summary>
        /// 通用函数，通过刷新率得到芯片一个刷新周期的子场数
        /// </summary>
        /// <param name="partNumPerRef"></param> 
        /// <returns></returns>
        public byte GetSubFields(int partNumPerRef)
        {
            // Takes a register code: 0 gives 1, 1 gives 2, 2 gives 4, 3 gives 8, the input 16
            // gives 1, and anything else gives 2. GetMutiRate(16) yields code 0, which this maps
            // to 1 sub-field.
            byte subFields = 0;
            switch (partNumPerRef)
            {
                case 0:
                    subFields = 1;
                    break;
                case 1:
                    subFields = 2;
                    break;
                case 2:
                    subFields = 4;
                    break;
                case 3:
                    subFields = 8;
                    break;
                case 16:
                    subFields = 1;
                    break;
                default:
                    subFields = 2;
                    break;
            }
            return subFields;
        }


        #region IFirstGroupRegistor 成员

        /// <summary>
        /// 第一组
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第一组
        /// </summary>
        public int FirstStartIndex
        {
            // First, second and third groups share ScannerCMDRegistorStartIndex as start index and
            // differ only in their table offsets.
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第一组
        /// </summary>
        public int FirstRegisterAddr
        {
            // Offset 0x8D (141) for register 0; its 8 bytes run to 148 and include offset 147,
            // which ToArray overwrites afterwards.
            get { return 0x8D; }
        }

        public int SeventhRegisterAddr
        {
            // 0x71 (113) is also ThirdRegisterAddr, so the seventh and third groups share one
            // offset.
            get { return 0x71; }
        }

        public int EigthRegisterAddr
        {
            // 0xF5 (245); an 8-byte group here ends at 252, the highest offset ToArray writes.
            get { return 0xF5; }
        }

        /// <summary>
        /// 获取第一组字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Register 0 of red, green, blue and VRed, low byte first; ToArray writes it at 0x8D
            // and, when EditScanningSequence is clear, again at 0x71.
            byte[] _rt = new byte[]{(byte)this.RedExtendProperty.RegisterArray[0],
                                    (byte)(this.RedExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[0],
                                    (byte)(this.GreenExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[0],
                                    (byte)(this.BlueExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.VRedExtendProperty.RegisterArray[0],
                                    (byte)(this.VRedExtendProperty.RegisterArray[0] >> 8)};
            return _rt;
        }

        /// <summary>
        /// 第一组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Reads data[0] to data[5] unconditionally, so fewer than six bytes throws
            // IndexOutOfRangeException after any earlier writes; VRed is loaded only at exactly 8
            // bytes, so a 6- or 10-byte array leaves VRed register 0 unchanged.
            if (data == null)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[0] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[0] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[0] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == RegistorDataLen)
            {
                this.VRedExtendProperty.RegisterArray[0] = (ushort)(data[6] + (data[7] << 8));
            }

            return true;
        }
        #endregion IFirstGroupRegistor 成员

        #region ISecondGroupRegistor 成员

        /// <summary>
        /// 第二组
        /// </summary>
        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第二组
        /// </summary>
        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第二组
        /// </summary>
        public int SecondRegisterAddr
        {
            get { return 0xEA; }
        }

        /// <summary>
        /// 获取第二组字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            // Register 1 of all four channels; also the payload of the point-detect write command,
            // which is how BadPointMode reaches the chip.
            byte[] _rt = new byte[]{(byte)this.RedExtendProperty.RegisterArray[1],
                                    (byte)(this.RedExtendProperty.RegisterArray[1] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[1],
                                    (byte)(this.GreenExtendProperty.RegisterArray[1] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[1],
                                    (byte)(this.BlueExtendProperty.RegisterArray[1] >> 8),
                                    (byte)this.VRedExtendProperty.RegisterArray[1],
                                    (byte)(this.VRedExtendProperty.RegisterArray[1] >> 8)};
            return _rt;
        }
        //第七组 刷新率界面寄存器
        public byte[] GetSeventhGroupBytes()
        {
            // Register 6 without VRed, 6 bytes, used by ToArray at 0x71 only when
            // EditScanningSequence is set; its blue high byte is that flag itself.
            byte[] _rt = new byte[]{(byte)this.RedExtendProperty.RegisterArray[6],
                                    (byte)(this.RedExtendProperty.RegisterArray[6] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[6],
                                    (byte)(this.GreenExtendProperty.RegisterArray[6] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[6],
                                    (byte)(this.BlueExtendProperty.RegisterArray[6] >> 8),
                                    };
            return _rt;
        }
        //第八组 分包寄存器
        public byte[] GetEigthGroupBytes()
        {
            // Register 7 without VRed, written by ToArray at 0xF5 in the edit layout.
            byte[] _rt = new byte[]{(byte)this.RedExtendProperty.RegisterArray[7],
                                    (byte)(this.RedExtendProperty.RegisterArray[7] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[7],
                                    (byte)(this.GreenExtendProperty.RegisterArray[7] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[7],
                                    (byte)(this.BlueExtendProperty.RegisterArray[7] >> 8),
                                    };
            return _rt;
        }
        public byte[] GetThirdGroupBytes()
        {
            byte[] _rt;
            if (!EditScanningSequence)
            {
               // This uses register 0 when EditScanningSequence is clear and register 6 otherwise.
               // It always returns 8 bytes including VRed, meant for ThirdRegisterAddr 0x71.
               _rt = new byte[]{(byte)this.RedExtendProperty.RegisterArray[0],
                                    (byte)(this.RedExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[0],
                                    (byte)(this.GreenExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[0],
                                    (byte)(this.BlueExtendProperty.RegisterArray[0] >> 8),
                                    (byte)this.VRedExtendProperty.RegisterArray[0],
                                    (byte)(this.VRedExtendProperty.RegisterArray[0] >> 8)};
            }
            else
            {
               _rt = new byte[]   {(byte)this.RedExtendProperty.RegisterArray[6],
                                    (byte)(this.RedExtendProperty.RegisterArray[6] >> 8),
                                    (byte)this.GreenExtendProperty.RegisterArray[6],
                                    (byte)(this.GreenExtendProperty.RegisterArray[6] >> 8),
                                    (byte)this.BlueExtendProperty.RegisterArray[6],
                                    (byte)(this.BlueExtendProperty.RegisterArray[6] >> 8),
                                    (byte)this.VRedExtendProperty.RegisterArray[6],
                                    (byte)(this.VRedExtendProperty.RegisterArray[6] >> 8)};
            }
            return _rt;
        }

       

        /// <summary>
        /// 第三组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            // Always fills register 6, even though GetThirdGroupBytes reads register 0 when
            // EditScanningSequence is clear; loading blue register 6 also changes what
            // EditScanningSequence reports. Same length rule as FromFirstGroupBytes.
            if (data == null)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[6] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[6] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[6] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == RegistorDataLen)
            {
                this.VRedExtendProperty.RegisterArray[6] = (ushort)(data[6] + (data[7] << 8));
            }
            return true;
        }

        /// <summary>
        /// 第二组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            // One-argument form fixed to register 1, with VRed only at exactly 8 bytes; this is
            // the overload FromArray calls.
            if (data == null)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[1] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[1] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[1] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == RegistorDataLen)
            {
                this.VRedExtendProperty.RegisterArray[1] = (ushort)(data[6] + (data[7] << 8));
            }
            return true;
        }
        //7号
        public bool FromSeventGroupBytes(byte[] data)
        {
            // Same effect as FromThirdGroupBytes: register 6, with VRed only at exactly 8 bytes.
            if (data == null)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[6] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[6] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[6] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == RegistorDataLen)
            {
                this.VRedExtendProperty.RegisterArray[6] = (ushort)(data[6] + (data[7] << 8));
            }
            return true;
        }
        //8号
        public bool FromEightGroupBytes(byte[] data)
        {
            // Register 7, with the same length rule.
            if (data == null)
            {
                return false;
            }
            this.RedExtendProperty.RegisterArray[7] = (ushort)(data[0] + (data[1] << 8));
            this.GreenExtendProperty.RegisterArray[7] = (ushort)(data[2] + (data[3] << 8));
            this.BlueExtendProperty.RegisterArray[7] = (ushort)(data[4] + (data[5] << 8));
            if (data.Length == RegistorDataLen)
            {
                this.VRedExtendProperty.RegisterArray[7] = (ushort)(data[6] + (data[7] << 8));
            }
            return true;
        }

        #endregion ISecondGroupRegistor 成员


        #region ISupportPointDetect 成员

        /// <summary>
        /// 是否需要下载点检配置寄存器
        /// </summary>
        private bool IsNeedConfigureReg { get; set; }

        /// <summary>
        /// This null initializer runs before the constructor body, which then replaces it with the
        /// default parameters.
        /// </summary>
        private PointDetectParameter _pointDetectParameter = null;
        /// <summary>
        /// 点检参数
        /// </summary>
        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.PointDetectParameter PointDetectParameter
        {
            get { return this._pointDetectParameter; }
            set
            {
                this._pointDetectParameter = value;
            }
        }

        /// <summary>
        /// 获取芯片点检命令时需要用到的寄存器命令信息
        /// </summary>
        /// <returns>芯片点检命令时需要用到的寄存器命令信息</returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // BadPointMode must be applied before GetSecondGroupBytes takes its snapshot of
            // register 1, which becomes the payload; a null PointDetectParameter throws
            // NullReferenceException here.
            this.BadPointMode = PointDetectParameter.TheTallyMode;
            List<RegisterCmdInfo> registorCmds = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    // High 0x200 and low 0xEA: the high half of ScannerCMDRegistorStartIndex
                    // combined with SecondRegisterAddr.
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x200,
                        LowAddress = 0xEA
                    },
                   RegisterData = this.GetSecondGroupBytes(),
                   RegisterType = RegisterGroupType.ScanParam
                },
            };
            return registorCmds;
        }

        /// <summary>
        /// 获取芯片点检寄存器时需要发送的命令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            List<ScanParamRegisterReadCmd> cmdRegisters = new List<ScanParamRegisterReadCmd>() { 
                new ScanParamRegisterReadCmd() 
                { 
                  // Reads back 8 bytes, one second-group length, from the same 0x200/0xEA location
                  // the write command targets.
                  ReadParamDataLength = 0x08, 
                  Address = new Common.RegisterAddress() { HightAddress = 0x0200, LowAddress = 0xea }, 
                  RegisterType = RegisterGroupType.ScanParam 
                }
            };
            return cmdRegisters;
        }
        #endregion ISupportPointDetect 成员

        #region IThirdGroupRegistor 成员
        /// <summary>
        /// 第三组
        /// </summary>
        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// 第三组
        /// </summary>
        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第三组
        /// </summary>
        public int ThirdRegisterAddr
        {
            // Same offset as SeventhRegisterAddr.
            get { return 0x71; }
        }

        #endregion IThirdGroupRegistor 成员
    }
}
