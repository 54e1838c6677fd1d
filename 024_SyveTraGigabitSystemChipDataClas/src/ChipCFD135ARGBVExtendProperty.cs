/*
 * Holds CFD135A register state for four channels (R, G, B and VRed), each a
 * ChipCFD135AExtendProperty with one 16-bit register. It converts that state to and from the scan
 * board parameter table and register commands. GetFirstGroupBytes and FromFirstGroupBytes pack the
 * registers as eight little-endian bytes. ToArray, FromArray and the gain commands all use offset
 * 141. A 64-step gain table, built in the constructor, backs the gain lookup methods.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 恒流控制芯片-CFD1-35A数据结构
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipCFD135ARGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ICurrentGainChip
    {

        /// <summary>
        /// 数据长度
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 是否为高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // Advanced mode lives in bit 0 of VRedProperty.FirstRegValue, which is also the lowest
            // bit of VRedProperty.CurrentGain, so writing either one changes the other.
            get { return (UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) > 0 ? 1 : 0) != 0; }
            set { VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// R
        /// </summary>
        public ChipCFD135AExtendProperty RedProperty = new ChipCFD135AExtendProperty();
        /// <summary>
        /// G
        /// </summary>
        public ChipCFD135AExtendProperty GreenProperty = new ChipCFD135AExtendProperty();
        /// <summary>
        /// B
        /// </summary>
        public ChipCFD135AExtendProperty BlueProperty = new ChipCFD135AExtendProperty();
        /// <summary>
        /// VRed
        /// </summary>
        public ChipCFD135AExtendProperty VRedProperty = new ChipCFD135AExtendProperty();

        public override bool IsUseNewModule { get { return true; } }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;


        /// <summary>
        /// 恒流芯片，电流信息
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipCFD135ARGBVExtendProperty()
            : base()
        {
            ChipType = ChipType.Chip_CFD135A;
            // Each instance builds its own default gain table. The table is neither serialized nor
            // copied by CopyTo, so clones and deserialized objects start from the defaults unless
            // CurrentGainStepInfo is set.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        #region BaseChipExtendPropety

        /// <summary>
        /// Common Copy To
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD135ARGBVExtendProperty))
            {
                return false;
            }
            ChipCFD135ARGBVExtendProperty b = (ChipCFD135ARGBVExtendProperty)obj;
            // This bit is part of VRedProperty.FirstRegValue, so the VRed copy below writes it
            // again along with the rest of that register.
            b.IsAdvancedMode = this.IsAdvancedMode;


            // The four copies run in order and && stops at the first false, which leaves the later
            // channels of the target unchanged.
            if (RedProperty.CopyTo(b.RedProperty) &&
                    GreenProperty.CopyTo(b.GreenProperty) &&
                        BlueProperty.CopyTo(b.BlueProperty) &&
                            VRedProperty.CopyTo(b.VRedProperty))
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
            // The new instance keeps its own default gain table, because CopyTo does not touch it.
            ChipCFD135ARGBVExtendProperty b = new ChipCFD135ARGBVExtendProperty();

            if (this.CopyTo(b))
            {
                return b;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// To Array
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            bool b = false;

            // The table must be longer than 352 bytes; null or shorter data returns false and
            // nothing is written. Byte 35 then receives 0x40, the same value ChipCFD135AInfo
            // reports as DriverFunction.
            if ((data != null) && (data.Length > 352))
            {
                //首先更新通用数据
                data[35] = 0x40;
                // Byte 38 is set to 0x55 only for Three_One_Normal; any other mode leaves the byte
                // as the table already held it. FromArray reads any value other than 0x55 as
                // Normal.
                if (scanProperty.GrayRealize == GrayRealizeType.Three_One_Normal)
                {
                    data[38] = 0x55;
                }

                byte[] d = GetFirstGroupBytes();

                if ((d != null) && (d.Length > 0))
                {
                    // The eight register bytes land at indexes 141–148, inside the 353-byte
                    // minimum checked above.
                    Array.Copy(d, 0, data, FirstRegisterAddr, d.Length);
                }
                b = true;
            }
            return b;
        }

        /// <summary>
        /// From Array
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            bool b = false;

            // Only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes is parsed; any
            // other length returns false and leaves both this object and scanProperty unchanged.
            if (data.Length == MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                //首先更新通用数据
                byte[] d = null;
                if (data[38] == 0x55)
                {
                    scanProperty.GrayRealize = GrayRealizeType.Three_One_Normal;
                }
                else
                {
                    scanProperty.GrayRealize = GrayRealizeType.Normal;
                }

                // The eight bytes at offset 141 are copied out and unpacked into the four channel
                // registers, reversing what ToArray writes.
                d = new byte[RegistorDataLen];
                Array.Copy(data, FirstRegisterAddr, d, 0, RegistorDataLen);
                FromFirstGroupBytes(d);
                // scanProperty receives this object itself, not a clone, so later changes here
                // show through scanProperty.ChipPropey.
                scanProperty.ChipPropey = this;
                b = true;
            }


            return b;
        }

        #endregion

        #region IFirstGroupRegistor
        public int FirstDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int FirstStartIndex
        {
            get
            {
                // 8 × 4096 × 1024 gives 33554432.
                return RegistorDataLen * 4096 * 1024;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                // This is the offset of the four channel registers in the parameter table, and the
                // low address for the register commands.
                return 141;
            }
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            bool b = false;
            if ((data != null) && (data.Length >= RegistorDataLen))
            {
                // Each register takes two bytes, low byte first: bytes EC F8 give 0xF8EC. Red,
                // Green, Blue and VRed use pairs 0–1, 2–3, 4–5 and 6–7. An array shorter than
                // eight bytes returns false, and extra bytes are ignored.
                RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
                GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
                BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
                VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));

                b = true;
            }
            return b;
        }

        public byte[] GetFirstGroupBytes()
        {
            byte[] bData = new byte[RegistorDataLen]
            {
                 (byte)RedProperty.FirstRegValue,
                 (byte)(RedProperty.FirstRegValue>>8),
                 (byte)GreenProperty.FirstRegValue,
                 (byte)(GreenProperty.FirstRegValue>>8),
                 (byte)BlueProperty.FirstRegValue,
                 (byte)(BlueProperty.FirstRegValue>>8),
                 (byte)VRedProperty.FirstRegValue,
                 (byte)(VRedProperty.FirstRegValue>>8)
            };

            // Byte 6, the low byte of VRed, is replaced by 1 or 0 from IsAdvancedMode, so bits 7–1
            // of VRed go out as 0 whatever VRedProperty holds.
            bData[6] = (byte)(IsAdvancedMode ? 1 : 0);

            return bData;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Registor Default Value
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            /// Red
            RedProperty.FirstRegValue =  0xF8EC;

            /// Green
            GreenProperty.FirstRegValue = 0xC8EC;

            /// Blue
            BlueProperty.FirstRegValue = 0x88EC;
        }

        #region ICommonChipPropety

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Each gain getter returns bits 5–0 of its channel's register, a value from 0 to
                // 63. Each setter casts the int to ushort and hands it to
                // ChipCFD135AExtendProperty.CurrentGain.
                return RedProperty.CurrentGain;
            }

            set
            {
                RedProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }

            set
            {
                GreenProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }

            set
            {
                BlueProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }

            set
            {
                VRedProperty.CurrentGain = (ushort)value;
            }
        }

        #endregion

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // The send command writes all eight bytes from the values held here, so non-gain
                // fields go out exactly as stored; reading first loads them from the board.
                return true;
            }
        }


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns the same table that the mapping methods below read.
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }


        #region 电流步进表

        /// <summary>
        /// 创建默认的增益步进信息
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // The default table has 64 steps keyed 0–63, each with register value equal to its key
            // and gain i / 63. Step 0 is 0, step 21 is about 0.333 and step 63 is 1.0.
            info.TotalStep = 64;

            for (int i = 0; i < 64; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                mapping.CurrentGain = i / 63.0f;
                info.GainStepMapping.Add(i, mapping);

            }

            return info;
        }

        #endregion


        #region 映射表


        /// <summary>
        /// 从增益转电流
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;

            // Current = 0.6 × gain × 24 × 1000 / resistance = 14400 × gain / resistance, so gain
            // 1.0 with resistance 1000 gives 14.4.
            current = 0.6f * currentGain * 24f * 1000f / resitanceValue;

            return current;
        }

        /// <summary>
        /// 从电流转增益
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0;


            // This is the approximate inverse of GetCurrentFromGain: current 14.4 at resistance
            // 1000 gives about 1.0.
            gain = current * resitanceValue / 14400.001f;



            return gain;
        }



        /// <summary>
        /// 根据IC类型，获取默认的映射规则
        /// </summary>
        /// <param name="defalutStep">步进</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">电流增益</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // The table lookup below overwrites these starting values and needs an entry for key
            // 63. With the default table the result is step 63, register value 63 and gain 1.0.
            defalutStep = 63;
            registorValue = 0x80;
            currentGain = 1.5f;

            RegistorGainMapping v = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = v.RegistorValue;
            currentGain = v.CurrentGain;
        }


        /// <summary>
        /// 根据寄存器值返回真正的电流值
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Step 63 and its gain are the fallback when no entry's RegistorValue matches;
            // otherwise the first match in enumeration order wins. With the default table,
            // register value 10 gives step 10 and a gain of about 0.159, and 100 falls back to
            // step 63.
            step = 63;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;



            foreach (KeyValuePair<int, RegistorGainMapping> kp in _currentGainStepInfo.GainStepMapping)
            {
                if (kp.Value.RegistorValue == registorValue)
                {
                    step = kp.Key;
                    currentGain = kp.Value.CurrentGain;
                    break;
                }
            }
        }


        /// <summary>
        /// 获取当前最大的Gain值
        /// </summary>
        /// <returns></returns>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // The minimum and maximum come from keys 0 and TotalStep - 1, so with the default
                // table the range is 0 to 1.0. A null table leaves both at 0.
                int c = _currentGainStepInfo.TotalStep;


                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;


                maxGain = _currentGainStepInfo.GainStepMapping[c - 1].CurrentGain;

            }

        }


        #endregion

        /// <summary>
        /// 获取发送当前增益的指令
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdInfoList = new List<RegisterCmdInfo>();
            // One FirstType command writes the packed eight bytes to high address 0x0200 and low
            // address 141, the same place GetCurrentGainReadCmds reads from.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstType,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x0200,
                    LowAddress = (ushort)FirstRegisterAddr
                },
            };

            cmdInfoList.Add(cmdInfo);

            return cmdInfoList;
        }

        /// <summary>
        /// 获取刷新当前增益的指令
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {


            // One read of RegistorDataLen (8) bytes from high address 0x0200 and low address 141,
            // covering the bytes GetCurrentGainSendCmds writes.
            List<ScanParamRegisterReadCmd> cmdInfoList = new List<ScanParamRegisterReadCmd>()
                {
                    new ScanParamRegisterReadCmd()
                    {
                        ReadParamDataLength = RegistorDataLen,
                            Address = new Common.RegisterAddress()
                            {
                                HightAddress = 0x0200,
                                LowAddress = (ushort)FirstRegisterAddr
                            },
                    }
                };


            return cmdInfoList;
        }


    }
}
