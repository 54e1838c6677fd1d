/*
 * Models a CNS7253 chip set as four register holders for the red, green, blue and V channels, and
 * converts between them and the scan board's byte image. Each register group is packed
 * little-endian, two bytes per channel in R, G, B order, with V added for groups two and three.
 * ToArray and FromArray place or slice those groups at the fixed addresses the group properties
 * return. Shared settings such as scan type are written to R, G and B together and read back from
 * B. The current-gain part maps each channel's 0..384 IGAIN step onto a 385-entry gain table built
 * in the constructor, and sends gain by resending the whole second group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public partial class ChipCNS7253RGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor,
                                                IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Byte length of the first three groups. It is also returned as the second and third start
        /// indexes.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// 0x02 shifted left by 24 bits, i.e. 0x02000000, returned as FirstStartIndex.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = (0x02 << 24);

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Round-trips through byte 6 of the first group: true writes 5 there, and on read only a 5
        /// restores true.
        /// </summary>
        public bool IsAdvancedMode { get; set; } = true;

        /// <summary>
        /// Per-channel register holders. V's first, third and fourth registers are not packed into
        /// their groups; on read they are copied from R.
        /// </summary>
        public ChipCNS7253ExtendProperty CNS7253_R = new ChipCNS7253ExtendProperty();
        public ChipCNS7253ExtendProperty CNS7253_G = new ChipCNS7253ExtendProperty();
        public ChipCNS7253ExtendProperty CNS7253_B = new ChipCNS7253ExtendProperty();
        public ChipCNS7253ExtendProperty CNS7253_V = new ChipCNS7253ExtendProperty();

        #region "扫描方式只读属性"

        /// <summary>
        /// Keeps the last value given to the ScanType setter. The getter derives its result from
        /// B's register instead of this field.
        /// </summary>
        private byte _scanType = 32;

        /// <summary>
        /// ScanType是指该芯片是多少扫，取值可以为：4扫或8扫，16扫，32扫， 
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Bits 12..8 of B's first register plus one, the same field SCAN_LINE reads, so
                // raw 0x1F gives 32.
                byte scanNum = (byte)(UShortOperation.GetBitsValue(CNS7253_B.RegFirst, 12, 8) + 1);
                return scanNum;
            }
            set
            {
                this._scanType = value;

                // Stores the value minus one in five bits: 32 gives 0x1F, and 0 wraps to 0x1F,
                // which then reads back as 32.
                byte fcsrInput = (byte)((this._scanType - 1) & 0x1F);
                // Clears bits 12..8 (mask 0x1F00) and ORs in the new count for R, G and B only.
                // V's first register is untouched here, but the next FromFirstGroupBytes
                // overwrites it from R.
                CNS7253_R.RegFirst = (ushort)((CNS7253_R.RegFirst & (0xFFFF ^ 0x1F00)) | (fcsrInput << 8 & 0x1F00));
                CNS7253_G.RegFirst = (ushort)((CNS7253_G.RegFirst & (0xFFFF ^ 0x1F00)) | (fcsrInput << 8 & 0x1F00));
                CNS7253_B.RegFirst = (ushort)((CNS7253_B.RegFirst & (0xFFFF ^ 0x1F00)) | (fcsrInput << 8 & 0x1F00));
            }
        }
        /// <summary>
        /// D5-(15)
        /// 每行点数开关，芯片从每行第一点开始点扫 
        /// true:每行开头3点点扫
        /// false:每行开头2点点扫
        /// </summary>
        public bool IsStarSwipPoint
        {
            get
            {
                // Read from bit 14 of B's first register, the same bit OPEN_DET exposes on each
                // channel.
                ushort fcsr15 = UShortOperation.GetBitsValue(CNS7253_B.RegFirst, 14, 14);
                return (fcsr15 == 0) ? false : true;
            }
            set
            {
                // Written to R, G and B together so all three channels agree.
                CNS7253_R.RegFirst = UShortOperation.SetBitsValue(CNS7253_R.RegFirst, 14, 14, (ushort)(((value == false) ? 0 : 1) & 0x0001));
                CNS7253_G.RegFirst = UShortOperation.SetBitsValue(CNS7253_G.RegFirst, 14, 14, (ushort)(((value == false) ? 0 : 1) & 0x0001));
                CNS7253_B.RegFirst = UShortOperation.SetBitsValue(CNS7253_B.RegFirst, 14, 14, (ushort)(((value == false) ? 0 : 1) & 0x0001));
            }
        }
        #endregion

        /// <summary>
        /// Only stored and returned through GainMappingScale; defaults to 0.
        /// </summary>
        private int _gainMappingScale = 0;
        /// <summary>
        /// Step-to-gain table. The constructor fills it, and CurrentGainStepInfo can replace it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        #region "ctr"
        public ChipCNS7253RGBVExtendProperty()
        {
            this.ChipType = ChipType.Chip_CNS7253;
            // Builds the default 385-step table before any gain lookup can run. GetDefaultGain and
            // GetStepCurrentGain index it without a null check.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }
        #endregion "ctr"
        #region ISendRegisters 实现
        /**********
        ** Impl ISendRegisters
        *********/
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
                return ScannerCMDRegistorStartIndex;
            }
        }
        /// <summary>
        /// Group offsets in the scan-board byte image: first 0x8D (bytes 141..148), second 0xEA
        /// (234..241), third 0x71 (113..120), fourth 0xF5 (245..250). None of the ranges overlap.
        /// </summary>
        public int FirstRegisterAddr
        {
            get
            {
                return 0x8D;
            }

        }

        public int SecondDataLen
        {
            get
            {
                return RegistorDataLen;
            }

        }
        public int SecondStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }
        public int SecondRegisterAddr
        {
            get
            {
                return 0xEA;
            }
        }

        public int ThirdDataLen
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int ThirdDataStartIndex
        {
            get
            {
                return RegistorDataLen;
            }
        }

        public int ThirdRegisterAddr
        {
            get
            {
                return 0x71;
            }
        }

        public int FourthDataLen
        {
            get
            {
                // The fourth group is six bytes: R, G and B only, with no V word or padding.
                return 6;
            }
        }

        public int FourthStartIndex
        {
            get
            {
                return 8;
            }
        }

        public int FourthRegisterAddr
        {
            get
            {
                return 0xF5;
            }
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipCNS7253RGBVExtendProperty))
            {
                return false;
            }

            ChipCNS7253RGBVExtendProperty target = (ChipCNS7253RGBVExtendProperty)obj;

            // Copies IsAdvancedMode and the four channels. The gain table and GainMappingScale are
            // not copied, so a clone keeps the default table its own constructor builds.
            target.IsAdvancedMode = this.IsAdvancedMode;
            // Stops at the first channel whose copy fails, leaving the channels before it already
            // copied.
            if (!this.CNS7253_R.CopyTo(target.CNS7253_R) || !this.CNS7253_G.CopyTo(target.CNS7253_G)
                || !this.CNS7253_B.CopyTo(target.CNS7253_B) || !this.CNS7253_V.CopyTo(target.CNS7253_V))
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            // Copies into a fresh instance and returns null only if CopyTo reports failure.
            ChipCNS7253RGBVExtendProperty chipProperty = new ChipCNS7253RGBVExtendProperty();
            if (this.CopyTo(chipProperty))
            {
                return chipProperty;
            }
            return null;
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            // Little-endian words: the low byte of each channel's first register comes first, then
            // its high byte.
            byte[] bytes = new byte[]
            {
                (byte)this.CNS7253_R.RegFirst,
                (byte)(this.CNS7253_R.RegFirst >> 8),

                (byte)this.CNS7253_G.RegFirst,
                (byte)(this.CNS7253_G.RegFirst >> 8),

                (byte)this.CNS7253_B.RegFirst,
                (byte)(this.CNS7253_B.RegFirst >> 8),
                0,  //因为要写8个byte 不然一步传不了
                0
            };

            // Byte 6 carries the marker 5 so FromFirstGroupBytes can restore IsAdvancedMode;
            // otherwise it stays 0.
            if (this.IsAdvancedMode == true)
            {
                bytes[6] = 5;
            }

            return bytes;
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            // Rebuilds each word from a low and a high byte, so at least six bytes are needed.
            this.CNS7253_R.RegFirst = (ushort)(data[0] + (data[1] << 8));
            this.CNS7253_G.RegFirst = (ushort)(data[2] + (data[3] << 8));
            this.CNS7253_B.RegFirst = (ushort)(data[4] + (data[5] << 8));
            // The first group carries no V word, so V takes R's value.
            this.CNS7253_V.RegFirst = this.CNS7253_R.RegFirst;

            // With only six bytes the mode flag keeps its current value. Any byte-6 value other
            // than 5 clears it.
            if (data.Length > 6)
            {
                if (data[6] == 5)
                {
                    IsAdvancedMode = true;
                }
                else
                {
                    IsAdvancedMode = false;
                }
            }

            return true;
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            return new byte[]
            {
                (byte)this.CNS7253_R.RegSecond,
                (byte)(this.CNS7253_R.RegSecond >> 8),

                (byte)this.CNS7253_G.RegSecond,
                (byte)(this.CNS7253_G.RegSecond >> 8),

                (byte)this.CNS7253_B.RegSecond,
                (byte)(this.CNS7253_B.RegSecond >> 8),

                (byte)this.CNS7253_V.RegSecond,
                (byte)(this.CNS7253_V.RegSecond >> 8)
            };
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            this.CNS7253_R.RegSecond = (ushort)(data[0] + (data[1] << 8));
            this.CNS7253_G.RegSecond = (ushort)(data[2] + (data[3] << 8));
            this.CNS7253_B.RegSecond = (ushort)(data[4] + (data[5] << 8));
            // The second group carries V in bytes 6 and 7; a shorter group leaves V mirroring R.
            this.CNS7253_V.RegSecond = (data.Length > 7) ? (ushort)(data[6] + (data[7] << 8)) : this.CNS7253_R.RegSecond;
            return true;
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            // Unlike the first group, V's third register is included here as bytes 6 and 7.
            return new byte[]
            {
                (byte)this.CNS7253_R.RegThird,
                (byte)(this.CNS7253_R.RegThird >> 8),

                (byte)this.CNS7253_G.RegThird,
                (byte)(this.CNS7253_G.RegThird >> 8),

                (byte)this.CNS7253_B.RegThird,
                (byte)(this.CNS7253_B.RegThird >> 8),

                (byte)this.CNS7253_V.RegThird,
                (byte)(this.CNS7253_V.RegThird >> 8),
            };
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            this.CNS7253_R.RegThird = (ushort)(data[0] + (data[1] << 8));
            this.CNS7253_G.RegThird = (ushort)(data[2] + (data[3] << 8));
            this.CNS7253_B.RegThird = (ushort)(data[4] + (data[5] << 8));
            // Bytes 6 and 7 of the third group are not read back. V is copied from R instead, so a
            // differing V value written out is not restored.
            this.CNS7253_V.RegThird = this.CNS7253_R.RegThird;
            return true;
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            // Six bytes only: V's fourth register is not included.
            return new byte[]
            {
                (byte)this.CNS7253_R.RegFourth,
                (byte)(this.CNS7253_R.RegFourth >> 8),

                (byte)this.CNS7253_G.RegFourth,
                (byte)(this.CNS7253_G.RegFourth >> 8),

                (byte)this.CNS7253_B.RegFourth,
                (byte)(this.CNS7253_B.RegFourth >> 8),
            };
        }

        /// <summary>
        /// 配合scanboardproperty的toarray 以及 fromarray使用
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }

            this.CNS7253_R.RegFourth = (ushort)(data[0] + (data[1] << 8));
            this.CNS7253_G.RegFourth = (ushort)(data[2] + (data[3] << 8));
            this.CNS7253_B.RegFourth = (ushort)(data[4] + (data[5] << 8));
            // V mirrors R, as in the first and third groups.
            this.CNS7253_V.RegFourth = this.CNS7253_R.RegFourth;
            return true;
        }
        #endregion
        #region ChipBaseExtendPropey 实现

        /// <summary>
        /// 与ScanBoardProperty的ToArray方法配套使用
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The fixed writes use indexes 35 and 130. The group copies below reach index 250
            // (0xF5 plus six bytes), so Array.Copy needs an array of at least 251 bytes.
            if (data == null || data.Length <= 130)
            {
                return false;
            }

            data[35] = 35;
            // 32 * 4 + 2 is index 130, which lies outside every register group.
            data[32 * 4 + 2] = 2;

            // Each group is copied to its own address. Because the ranges do not overlap, the
            // order of the four copies does not matter.
            byte[] registor = GetFirstGroupBytes();
            if (registor != null && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, this.FirstRegisterAddr, registor.Length);
            }

            registor = GetSecondGroupBytes();
            if (registor != null && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, this.SecondRegisterAddr, registor.Length);
            }

            registor = GetThirdGroupBytes();
            if (registor != null && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, this.ThirdRegisterAddr, registor.Length);
            }
            registor = GetFourthGroupBytes();
            if (registor != null && registor.Length > 0)
            {
                Array.Copy(registor, 0, data, this.FourthRegisterAddr, registor.Length);
            }

            return true;
        }


        /// <summary>
        /// 与ScanBoardProperty的FromArray方法配套使用
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires a 512-byte image, which covers every group address.
            if (data == null || data.Length < 512)
            {
                return false;
            }

            // Each group is sliced out at its address and length, then parsed. The parse results
            // are not checked because the slices are never null.
            byte[] registorByte = new byte[FirstDataLen];
            Array.Copy(data, this.FirstRegisterAddr, registorByte, 0, registorByte.Length);
            FromFirstGroupBytes(registorByte);

            registorByte = new byte[SecondDataLen];
            Array.Copy(data, this.SecondRegisterAddr, registorByte, 0, registorByte.Length);
            FromSecondGroupBytes(registorByte);

            registorByte = new byte[ThirdDataLen];
            Array.Copy(data, this.ThirdRegisterAddr, registorByte, 0, registorByte.Length);
            FromThirdGroupBytes(registorByte);

            registorByte = new byte[FourthDataLen];
            Array.Copy(data, this.FourthRegisterAddr, registorByte, 0, registorByte.Length);
            FromFourthGroupBytes(registorByte);

            return true;
        }


        public override void SetChipRegisterDefaultValue()
        {
            // Default words for R, G and B; V is left as it is. 7984 is 0x1F30, so ScanType then
            // reads 32 and PartNumPerRefValue reads 4.
            CNS7253_R.RegFirst = 7984;
            CNS7253_G.RegFirst = 7984;
            CNS7253_B.RegFirst = 7984;

            // Bits 9..1 are all ones in each word, so IGAIN reads 384 on every channel. Bits
            // 14..10 give ADJ values of 31, 25 and 23 for R, G and B.
            CNS7253_R.RegSecond = 0b0111101111111111;
            CNS7253_G.RegSecond = 0b0110001111111111;
            CNS7253_B.RegSecond = 0b0101101111111111;

            // Bit 14 makes KeenPointVoltage read 4 and bit 2 sets ADJ_Enable. Bits 11..4 are zero,
            // so FirstLineOffsetCompensation and PWM_ALL both read 16.
            CNS7253_R.RegThird = 0b0100000000000100;
            CNS7253_G.RegThird = 0b0100000000000100;
            CNS7253_B.RegThird = 0b0100000000000100;

            // 0x40 sets only bit 6, so PWM_ALL_Enable, FirstLineOffsetCompensation_Enable and
            // OPEN_RST all read false.
            CNS7253_R.RegFourth = 0b01000000;
            CNS7253_G.RegFourth = 0b01000000;
            CNS7253_B.RegFourth = 0b01000000;
        }
        #endregion

        #region new: ICurrentGainChip impl
        /// <summary>
        /// The four gain properties pass through each channel's IGAIN, so they carry steps 0..384.
        /// The setter casts the int to ushort before IGAIN encodes it into the raw field.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.CNS7253_R.IGAIN;
            }
            set
            {
                this.CNS7253_R.IGAIN = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.CNS7253_G.IGAIN;
            }
            set
            {
                this.CNS7253_G.IGAIN = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.CNS7253_B.IGAIN;
            }
            set
            {
                this.CNS7253_B.IGAIN = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return this.CNS7253_V.IGAIN;
            }
            set
            {
                this.CNS7253_V.IGAIN = (ushort)value;
            }
        }

        /// <summary>
        /// ICurrentGain必须和ISecondGroup接口一起用，该属性才会有效
        /// 页面必须先读一次寄存器二寄存器组，然后再发送当前增益
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // True because IGAIN shares RegSecond with ADJ (bits 14..10), and
                // GetCurrentGainSendCmds sends the whole second group for all four channels. The
                // other bits must therefore be current before a gain is sent.
                return true;
            }
        }

        /// <summary>
        /// 芯片寄存器值与增益表映射关系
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
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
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

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo curretGainStepInfo = new CurrentGainStepInfo();
            // 385 steps, 0..384, matching the range IGAIN reads and writes.
            curretGainStepInfo.TotalStep = 385;
            for (int currentGain = 0; currentGain < curretGainStepInfo.TotalStep; currentGain++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // Two linear pieces meet at step 192. Below it, each step adds 0.1953125 percent
                // to 12.5 percent, so step 0 gives 0.125 and step 192 gives 0.5.
                if (currentGain < 193)
                {
                    // The register value equals the step, because IGAIN already converts between
                    // steps and the raw field.
                    gainMapping.RegistorValue = currentGain;
                    gainMapping.CurrentGain = ((float)(currentGain * 0.1953125 + 12.5)) / 100;
                    curretGainStepInfo.GainStepMapping.Add(currentGain, gainMapping);
                }
                else
                {
                    gainMapping.RegistorValue = currentGain;
                    // Above 192, each step adds 0.78125 percent to 50 percent: step 193 gives
                    // about 0.508, and step 384 gives (192 * 0.78125 + 50) / 100 = 2.0.
                    gainMapping.CurrentGain = ((float)((currentGain - 192) * 0.78125 + 50)) / 100;
                    curretGainStepInfo.GainStepMapping.Add(currentGain, gainMapping);
                }
            }



            return curretGainStepInfo;
        }


        /// <summary>
        /// 根据芯片固定电阻值和电流增益系数计算电流值
        /// </summary>
        /// <param name="resitanceValue">单位:欧姆 固定电阻值(一般为24欧姆)</param>
        /// <param name="currentGain">电流增益系数</param>
        /// <returns>单位:mA</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;
            // 0.6 * 24 * 1000 is 14400, so current = 14400 * gain / resistance; 24 ohms with gain
            // 1 gives 600 mA. A zero resistance yields an infinite or NaN float rather than an
            // exception.
            current = (0.6f * currentGain * 24 * 1000) / resitanceValue;

            return current;
        }

        /// <summary>
        /// 根据芯片固定电阻值和电流值计算电流增益系数
        /// </summary>
        /// <param name="resitanceValue">单位:欧姆 固定电阻值，即绑定电阻(一般为24欧姆)</param>
        /// <param name="current">期望电流值 单位:毫安</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0.0f;
            // Inverse of GetCurrentFromGain, using 14400.001 as the constant: 600 mA at 24 ohms
            // gives just under 1.0.
            currentGain = (current * resitanceValue) / 14400.001f;
            return currentGain;
        }

        /// <summary>
        /// 获得芯片默认值，通常用于将芯片恢复为出厂值，从而让LED模组进行自动校准
        /// </summary>
        /// <param name="defalutStep">芯片电流增益默认值如：384</param>
        /// <param name="registorValue">芯片寄存器参数值，方便电流档位进行统一管理</param>
        /// <param name="currentGain">默认电流增益系数</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 384 is the top of the table. With the default table it yields register value
            // 384 and gain 2.0, replacing the placeholder values assigned first.
            defalutStep = 384;
            registorValue = 384;
            currentGain = 1;
            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// 根据芯片寄存器值获得电流档位和电流增益值
        /// </summary>
        /// <param name="registorValue">芯片增益寄存器值</param>
        /// <param name="step">芯片电流档位</param>
        /// <param name="currentGain">电流增益系数</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The step is the register value itself and is used directly as the table key, so it
            // must lie within 0..384 for the default table.
            step = registorValue;
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获得当前芯片电流增益最大最小值
        /// </summary>
        /// <param name="maxGain">芯片档位最大电流增益值</param>
        /// <param name="minGain">芯片档位最小电流增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both bounds stay 0. Otherwise the first and last entries are used,
            // giving 0.125 and 2.0 for the default table.
            if (this._currentGainStepInfo != null)
            {
                int count = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[count - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获得当前芯片电流增益发送的命令集
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdInfo = new List<RegisterCmdInfo>();
            // A single command resends the whole second group, so ADJ and V's second register
            // travel with the gains. The low address 0xEA equals SecondRegisterAddr.
            RegisterCmdInfo offsetRegInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SecondGroup,
                RegisterData = this.GetSecondGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0xea
                }
            };
            cmdInfo.Add(offsetRegInfo);
            return cmdInfo;
        }

        /// <summary>
        /// 异步获得芯片寄存器值命令队列，如果为null或只读返回null
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // No read commands are provided; callers receive null.
            return null; ;
        }

        #endregion
    }
}
