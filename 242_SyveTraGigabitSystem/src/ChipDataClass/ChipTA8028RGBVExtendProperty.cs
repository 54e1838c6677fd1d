/*
 * Holds the TA8028's twelve 16-bit registers in RegValue and moves them between the property
 * model, a 512-byte scan board image and gain commands. The registers form three groups of four:
 * RegValue[0..3] at image offset 141, RegValue[4..7] at 113 and RegValue[8..11] at 234. The Get
 * and From group methods pack each group into 8 bytes, low byte first. FromArray and ToArray drive
 * those methods for the whole image. Named properties such as the gains, T1H and CodeCycle read
 * and write bit fields of RegValue, and the current-gain members map 64 steps to gain fractions.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The three register-group interfaces, the current-gain interface and every bit property work
    /// on the one RegValue array, so a change made through any of them shows through all the
    /// others.
    /// </summary>
    [SyveTra.GigabitSystem.Common.ChipCommon.Reflection.NeedReflect]
    public class ChipTA8028RGBVExtendProperty:ChipBaseExtendPropey,ChipDataClass.ChipInterface.IFirstGroupRegistor,ChipDataClass.ChipInterface.IThirdGroupRegistor,ChipDataClass.ChipInterface.ICurrentGainChip,ChipDataClass.ChipInterface.ISecondGroupRegistor
    {
        /// <summary>
        /// Byte length of a packed group; only GetFirstGroupBytes sizes its buffer with it, while
        /// the other two allocate 8 directly.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Reported as the start offset of both the first and the second group; the third group
        /// reports 8 instead.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 33554432;
        private const int REG_LENGTH = 12;

        public ushort VRedFirstReg3
        {
            get;
            set;
        }
        #region 上下行公共属性，共12个16Bit寄存器
        /// <summary>
        /// 12个16Bit寄存器
        /// </summary>
        public ushort[] RegValue = new ushort[REG_LENGTH];
        #endregion

        // 构造
        public ChipTA8028RGBVExtendProperty()
            : base()
        {
            // RegValue is still twelve zeros after construction; chip defaults are loaded only by
            // SetChipRegisterDefaultValue.
            ChipType = new ChipType(301, false);
            // Each instance builds its own 64-entry gain table here, which GetDefaultGain,
            // GetStepCurrentGain and GetGainRange read; a clone gets a fresh table from this
            // constructor, not a copy.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        #region 实现ChipBaseExtendPropey类的深度拷贝、赋默认值和序列化个性化PropertyBase

        /// <summary>
        /// Copies only the twelve register values, into the target's existing RegValue array, so
        /// the two objects do not share storage. IsOpenChannelCheck, the gain table and
        /// GainMappingScale are not copied. Returns false for null or for an object that is not a
        /// ChipTA8028RGBVExtendProperty.
        /// </summary>
        public override bool CopyTo(Object obj)
        {
            if (obj == null || !(obj is ChipTA8028RGBVExtendProperty))
            {
                return false;
            }

            ChipTA8028RGBVExtendProperty t_ChipTA158xPropety = (ChipTA8028RGBVExtendProperty)obj;

            //
            // 将扩展值copy到chipProperty内
            //

            Array.Copy(this.RegValue, t_ChipTA158xPropety.RegValue, RegValue.Length);

            return true;
        }

        /// <summary>
        /// The new instance has the exact type CopyTo expects, so the copy succeeds and the null
        /// branch is not reached. The clone carries this object's registers but starts with
        /// IsOpenChannelCheck false.
        /// </summary>
        public override object Clone()
        {
            ChipTA8028RGBVExtendProperty cloneProperty = new ChipTA8028RGBVExtendProperty();
            if (CopyTo(cloneProperty) == true)
            {
                return cloneProperty;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 实现第一组寄存器定义方法


        /// <summary>
        /// 第一组寄存器数据长度
        /// </summary>
        public int FirstDataLen
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// 第一组寄存器起始偏移量
        /// </summary>
        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        /// <summary>
        /// 第一个寄存器地址
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                // The image bytes 141..148 are where FromArray reads and ToArray writes this
                // group; GetCurrentGainSendCmds uses the same 141 as its low address.
                return 141;
            }
        }

        /// <summary>
        /// 把第一组寄存器转化为byte[]
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            byte[] bv_RegistorData = new byte[RegistorDataLen];
            // Each register is stored low byte first: the default RegValue[0] = 0xC028 becomes
            // bytes 0x28, 0xC0.
            bv_RegistorData[0] = (byte)(RegValue[0]);
            bv_RegistorData[1] = (byte)(RegValue[0] >> 8);

            bv_RegistorData[2] = (byte)(RegValue[1]);
            bv_RegistorData[3] = (byte)(RegValue[1] >> 8);

            bv_RegistorData[4] = (byte)(RegValue[2]);
            bv_RegistorData[5] = (byte)(RegValue[2] >> 8);

            bv_RegistorData[6] = (byte)(RegValue[3]);
            bv_RegistorData[7] = (byte)(RegValue[3] >> 8);

            bv_RegistorData[6] = IsAdvancedMode ? (byte)0x01 : (byte)0x00;

            return bv_RegistorData;
        }

        /// <summary>
        /// 把byte[]转化为寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // At least 8 bytes are needed and extra bytes are ignored; a null or short array
            // returns false and leaves RegValue untouched. The second and third groups apply the
            // same rule.
            if (data == null || data.Length < 8)
            {
                return false;
            }

            // This reverses the packing: bytes 0x28, 0xC0 rebuild 0xC028.
            RegValue[0] = (ushort)(data[0] + (data[1] << 8));
            RegValue[1] = (ushort)(data[2] + (data[3] << 8));
            RegValue[2] = (ushort)(data[4] + (data[5] << 8));
            RegValue[3] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// 把第一组寄存器转成RegisterCmdInfo，TA8028暂时不用实现
        /// </summary>
        /// <returns></returns>
        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // Always throws NotSupportedException; within this class the first group is sent
            // through GetCurrentGainSendCmds and ToArray.
            throw new NotSupportedException();
        }

        #endregion

        #region 第二组寄存器定义方法


        /// <summary>
        /// 第二组寄存器数据长度
        /// </summary>
        public int SecondDataLen
        {
            get
            {
                return 8;
            }
        }


        /// <summary>
        /// 第二组寄存器起始偏移量
        /// </summary>
        public int SecondStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }


        public int SecondRegisterAddr
        {
            get
            {
                // Image bytes 234..241 hold RegValue[8..11], including the ForceDC and ClearPwm
                // bits of RegValue[9].
                return 234;
            }
        }


        /// <summary>
        /// 把第二组寄存器转化为byte[]
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecondGroupBytes()
        {
            byte[] bv_RegistorData = new byte[8];

            // The second group packs RegValue[8..11], not [4..7]; RegValue[4..7] belong to the
            // third group.
            bv_RegistorData[0] = (byte)(RegValue[8]);
            bv_RegistorData[1] = (byte)(RegValue[8] >> 8);

            bv_RegistorData[2] = (byte)(RegValue[9]);
            bv_RegistorData[3] = (byte)(RegValue[9] >> 8);

            bv_RegistorData[4] = (byte)(RegValue[10]);
            bv_RegistorData[5] = (byte)(RegValue[10] >> 8);

            bv_RegistorData[6] = (byte)(RegValue[11]);
            bv_RegistorData[7] = (byte)(RegValue[11] >> 8);



            return bv_RegistorData;
        }


        /// <summary>
        /// 把byte[]转化为寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }

            // Overwrites RegValue[8..11], and with them the ForceDC and ClearPwm bits.
            RegValue[8] = (ushort)(data[0] + (data[1] << 8));
            RegValue[9] = (ushort)(data[2] + (data[3] << 8));
            RegValue[10] = (ushort)(data[4] + (data[5] << 8));
            RegValue[11] = (ushort)(data[6] + (data[7] << 8));


            return true;
        }


        /// <summary>
        /// 把第二组寄存器转成RegisterCmdInfo，TA8028暂时不用实现
        /// </summary>
        /// <returns></returns>
        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 实现第三组寄存器定义方法

        /// <summary>
        /// 第三组寄存器数据长度
        /// </summary>
        public int ThirdDataLen
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// 第三组寄存器起始偏移量
        /// </summary>
        public int ThirdDataStartIndex
        {
            get
            {
                // Unlike the first and second groups, which report ScannerCMDRegistorStartIndex,
                // this group reports 8.
                return 8;
            }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                // Image bytes 113..120, below the first group at 141, hold RegValue[4..7], which
                // back T1H, T0H and CodeCycle.
                return 113;
            }
        }

        /// <summary>
        /// 把第三组寄存器转化为byte[]
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            byte[] bv_RegistorData = new byte[8];

            // With defaults, RegValue[6] = 0x0088 packs to bytes 0x88, 0x00, which gives CodeCycle
            // 136.
            bv_RegistorData[0] = (byte)(RegValue[4]);
            bv_RegistorData[1] = (byte)(RegValue[4] >> 8);

            bv_RegistorData[2] = (byte)(RegValue[5]);
            bv_RegistorData[3] = (byte)(RegValue[5] >> 8);

            bv_RegistorData[4] = (byte)(RegValue[6]);
            bv_RegistorData[5] = (byte)(RegValue[6] >> 8);

            bv_RegistorData[6] = (byte)(RegValue[7]);
            bv_RegistorData[7] = (byte)(RegValue[7] >> 8);

            return bv_RegistorData;
        }

        /// <summary>
        /// 把byte[]转化为寄存器值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 8)
            {
                return false;
            }

            // The CodeCycle value restored here is the divisor that
            // ChipTA8028ScannerCapability.UpdateParameters reads.
            RegValue[4] = (ushort)(data[0] + (data[1] << 8));
            RegValue[5] = (ushort)(data[2] + (data[3] << 8));
            RegValue[6] = (ushort)(data[4] + (data[5] << 8));
            RegValue[7] = (ushort)(data[6] + (data[7] << 8));

            return true;
        }

        /// <summary>
        /// 把第三组寄存器转成RegisterCmdInfo，TA8028暂时不用实现
        /// </summary>
        /// <returns></returns>
        public ChipDataClass.ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 上层应用要求实现的接口
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Images shorter than 512 bytes are rejected before any state changes, so a failed
            // call leaves the channel-check flag and all registers as they were.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            // bit7:1-没有通道检测; 0-有通道检测
            IsOpenChannelCheck = ((data[56] & 0x80) != 0x80);
            // One 8-byte buffer is reused for all three groups; this works because each From
            // method copies the bytes into RegValue before the buffer is overwritten.
            byte[] registorTemp = new byte[8];
            Array.Copy(data, FirstRegisterAddr, registorTemp, 0, 8);
            // The From results are not checked; with a non-null 8-byte buffer none of them returns
            // false.
            this.FromFirstGroupBytes(registorTemp);

            Array.Copy(data, SecondRegisterAddr, registorTemp, 0, 8);
           this.FromSecondGroupBytes(registorTemp);

            Array.Copy(data, ThirdRegisterAddr, registorTemp, 0, 8);
            this.FromThirdGroupBytes(registorTemp);

            return true;
        }



        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            #region 本方法创建Byte[]是512个Byte,如果长度发生改变，需要修改
            // A null or short buffer returns false with nothing written. The caller owns the
            // buffer, and every byte this method does not set keeps its value.
            if (null != data && data.Length >= 512)
            {
                // Byte 35 gets the same 0x07 that ChipTA8028Info.DriverFunction reports. Byte 56
                // changes only in bit 7: cleared when IsOpenChannelCheck is true and set when it
                // is false, with the other seven bits kept, so 0x05 becomes 0x05 or 0x85.
                data[35] = 0x07; // 驱动芯片类型

                #region 用户设置属性

                #region 第57字节 

                // bit7:1-没有通道检测; 0-有通道检测
                data[56] = IsOpenChannelCheck ? (byte)((data[56] & 0b0111_1111) | 0x00) : (byte)((data[56] & 0b0111_1111) | 0x80);

                #endregion

                #endregion

                #region Chip设置属性

                // Writes the groups at 141, 234 and 113; the null and empty checks cannot trip,
                // since each Get method returns a new 8-byte array.
                byte[] registorTemp = this.GetFirstGroupBytes();
                if (null != registorTemp && 0 != registorTemp.Length)
                {
                    Array.Copy(registorTemp, 0, data, FirstRegisterAddr, registorTemp.Length);
                }

                registorTemp = this.GetSecondGroupBytes();
                if (null != registorTemp && 0 != registorTemp.Length)
                {
                    Array.Copy(registorTemp, 0, data, SecondRegisterAddr, registorTemp.Length);
                }

                registorTemp = this.GetThirdGroupBytes();
                if (null != registorTemp && 0 != registorTemp.Length)
                {
                    Array.Copy(registorTemp, 0, data, ThirdRegisterAddr, registorTemp.Length);
                }


                #endregion

                return true;
            }
            return false;
            #endregion
        }

        #endregion

        /// <summary>
        /// Worked values under the bit ranges the properties use. RegValue[0] = 0xC028 gives
        /// BlueGain 40, and RegValue[1] = 0x2828 gives RedGain 40 and GreenGain 40. RegValue[3] = 0
        /// leaves advanced mode off and VRedGain 0. RegValue[4..6] give T1H 99, T0H 25 and
        /// CodeCycle 136.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RegValue[0] = 0xC028;
            RegValue[1] = 0x2828;
            RegValue[2] = 0x800C;
            RegValue[3] = 0x0000;
            RegValue[4] = 0x0063;
            RegValue[5] = 0x0019;
            RegValue[6] = 0x0088;
            RegValue[7] = 0x0000;
            RegValue[8] = 0x0012;
            RegValue[9] = 0x0000;
            RegValue[10] = 0x0000;
            RegValue[11] = 0x0000;
        }

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of RegValue[3] lies inside the 5..0 range that VRedGain also uses, so
                // writing either one changes the other.
                return UShortOperation.GetBitsValue(RegValue[3], 0, 0) > 0;
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 0, 0, (byte)((value) ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否开启通道检测
        /// </summary>
        private bool _isOpenChannelCheck = false;
        /// <summary>
        /// Kept outside RegValue, so it travels only through bit 7 of image byte 56, not through
        /// the register groups or CopyTo.
        /// </summary>
        public bool IsOpenChannelCheck
        {
            get
            {
                return _isOpenChannelCheck;
            }
            set
            {
                _isOpenChannelCheck = value;
            }
        }

        /// <summary>
        /// T1H and T0H take all 16 bits of RegValue[4] and RegValue[5] and reach the image through
        /// the third group at offset 113.
        /// </summary>
        public ushort T1H
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[4], 15, 0);
            }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 15, 0, value);
            }
        }

        public ushort T0H
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[5], 15, 0);
            }
            set
            {
                RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 15, 0, value);
            }
        }

        /// <summary>
        /// ForceDC and ClearPwm are the single bits 1 and 0 of RegValue[9], sent with the second
        /// group.
        /// </summary>
        public ushort ForceDC
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[9], 1, 1);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 1, 1, value);
            }
        }

        public ushort ClearPwm
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[9], 0, 0);
            }
            set
            {
                RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 0, 0, value);
            }
        }

        public ushort CodeCycle
        {
            get
            {
                // UpdateParameters in ChipTA8028ScannerCapability reads this as the divisor when
                // it computes how many pixels a field can load.
                return UShortOperation.GetBitsValue(RegValue[6], 15, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[5], 15, 0, value);
            }
        }

        /// <summary>
        /// Bit 7 of RegValue[2], which goes out with the first group.
        /// </summary>
        public ushort Sleep
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[2], 7, 7);
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 7, 7, value);
            }
        }

        /// <summary>
        /// The gains are 6-bit fields, 0..63, matching the 64 steps of the gain table. RedGain is
        /// bits 5..0 and GreenGain bits 13..8 of RegValue[1], BlueGain is bits 5..0 of RegValue[0],
        /// and VRedGain is bits 5..0 of RegValue[3]. All four sit in the first group.
        /// </summary>
        public int RedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[1], 5, 0);
            }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 5, 0, (ushort)value);
            }
        }

        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[1], 13, 8);
            }

            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 13, 8, (ushort)value);
            }
        }

        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[0], 5, 0);
            }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 5, 0, (ushort)value);
            }
        }

        public int VRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[3], 5, 0);
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 5, 0, (ushort)value);
            }
        }
        #region ICurrentGainChip 成员

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // The gain command sends all 8 bytes of the first group, Sleep and the advanced-mode
            // bit included, not just the gain bits.
            get { return true; }
        }

        [XmlIgnore]
        private int _gainMappingScale = 0;
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Builds 64 entries keyed 0..63, each with a register value equal to its key and
        /// CurrentGain = key / 63, since the * 100 / 100 cancels out. Step 0 gives 0, step 21 about
        /// 0.333 and step 63 gives 1.0.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGainStepInfo = new CurrentGainStepInfo();
            //using 6bits gain signal
            currentGainStepInfo.TotalStep = 64;
            for (int gainValue = 0; gainValue < currentGainStepInfo.TotalStep; gainValue++)
            {
                RegistorGainMapping gainInfo = new RegistorGainMapping();
                gainInfo.RegistorValue = (byte)gainValue;
                gainInfo.CurrentGain = gainValue / (float)63 * 100 / 100.0f;
                currentGainStepInfo.GainStepMapping.Add(gainValue, gainInfo);
            }
            return currentGainStepInfo;
        }

        /// <summary>
        /// Computes 0.6 × gain × 24000 / resistance: a gain of 1.0 with resistance 1000 gives 14.4.
        /// Because this is float division, a zero resistance yields infinity or NaN rather than an
        /// exception.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// This is the inverse of GetCurrentFromGain: current 14.4 with resistance 1000 gives 1.0.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return (current * resitanceValue) / (0.6f * 24 * 1000);
        }

        /// <summary>
        /// Always reports step 0, which means register value 0 and gain 0 from the table's first
        /// entry.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            registorValue = 0;
            currentGain = 0;
            defalutStep = 0;
            RegistorGainMapping gainInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainInfo.RegistorValue;
            currentGain = gainInfo.CurrentGain;
        }

        /// <summary>
        /// With TotalStep 64 the step size is 1, so the step equals the register value, capped at
        /// 63; a register value of 70 gives step 63 and gain 1.0.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            int stepSize = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / stepSize;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Both outputs stay 0 when no table is set. Otherwise the minimum comes from key 0 and the
        /// maximum from key TotalStep − 1, which is 0 and 1.0 for the default table.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Builds one write command carrying the first group's 8 bytes, where all four gains live,
        /// with a low address of 141 that matches FirstRegisterAddr.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> sendCmds = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = ChipCommonData.RegisterGroupType.RLRegister,
                RegisterData = this.GetFirstGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 512,
                    LowAddress = 141
                }
            };
            sendCmds.Add(cmdInfo);
            return sendCmds;
        }

        /// <summary>
        /// Callers receive null here, not an empty list.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }

        #endregion
    }
}
