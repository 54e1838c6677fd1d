/*
 * Holds the QS2633 chip's configurable register state and converts it to and from the byte layouts
 * the scan board exchanges. Most fields are bit ranges of the 32-bit RegAA word, exposed as typed
 * properties that read and rewrite that word through UIntOperation. T1, T0 and BaudRate form a
 * separate timing block. The second-group interface serializes RegAA, the third-group interface
 * serializes the timing words, and FromArray and ToArray read or patch fixed offsets of a buffer
 * of at least 512 bytes. CopyTo and Clone duplicate this state into another instance.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public partial class ChipQS2633RGBVExtendProperty : ChipBaseExtendPropey, ISecondGroupRegistor, IThirdGroupRegistor
    {
        #region 属性

        /// <summary>
        /// The default 0x80 sets only bit 7, which no named property covers, so every named field
        /// starts at zero; bits 7..0 are reachable only by writing RegAA itself.
        /// </summary>
        public uint RegAA { get; set; } = 0x80u;

        public ushort T1 { get; set; } = 69;

        public ushort T0 { get; set; } = 31;

        public byte DataGroupNumber { get; set; } = 64;

        public ushort Duration { get; set; } = 125;

        public ushort BaudRate { get; set; } = 125;

        /// <summary>
        /// 驱动IC每组电源串联的IC个数
        /// </summary>
        private byte m_SerieConnICNumPerGroupPowerSupply = 10;

        #endregion


        public ChipQS2633RGBVExtendProperty()
        {
            ChipType = ChipType.QS2633;
        }

        public ushort LampNumPerData { get; set; }

        public override bool IsUseNewModule => true;

        /// <summary>
        /// Bit 31 of RegAA, read as true when that bit is 1.
        /// </summary>
        public bool En_Reg_Dis
        {
            get
            {
                return UIntOperation.GetBitsValue(RegAA, 31, 31) == 1;
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 31, 31, value ? 1 : (uint)0);
            }
        }

        /// <summary>
        /// Bits 30..24, a seven-bit range holding 0 to 127.
        /// </summary>
        public Byte Reg_Delay_Pipes
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 30, 24);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 30, 24, value);
            }
        }

        /// <summary>
        /// Bits 23..21, a three-bit range holding 0 to 7.
        /// </summary>
        public Byte Alarm_HTemp
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 23, 21);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 23, 21, value);
            }
        }

        public bool TimeOut_Dis
        {
            get
            {
                return UIntOperation.GetBitsValue(RegAA, 20, 20) == 1;
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 20, 20, value ? 1 : (uint)0);
            }
        }

        public bool Soft_RST
        {
            get
            {
                return UIntOperation.GetBitsValue(RegAA, 19, 19) == 1;
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 19, 19, value ? 1 : (uint)0);
            }
        }

        public Byte RSV
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 18, 16);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 18, 16, value);
            }
        }

        public Byte WorkMode
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 15, 13);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 15, 13, value);
            }
        }

        /// <summary>
        /// Bits 12..11, a two-bit range holding 0 to 3.
        /// </summary>
        public Byte CurrentGrade
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 12, 11);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 12, 11, value);
            }
        }

        public bool OpenDetectOff
        {
            get
            {
                return UIntOperation.GetBitsValue(RegAA, 10, 10) == 1;
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 10, 10, value ? 1 : (uint)0);
            }
        }

        public bool Shunt_Det_Off
        {
            get
            {
                return UIntOperation.GetBitsValue(RegAA, 9, 9) == 1;
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 9, 9, value ? 1 : (uint)0);
            }
        }

        public Byte RSV1
        {
            get
            {
                return (Byte)UIntOperation.GetBitsValue(RegAA, 8, 8);
            }
            set
            {
                RegAA = UIntOperation.SetBitsValue(RegAA, 8, 8, value);
            }
        }

        /// <summary>
        /// Clamped to 1..12: writing 0 stores 1 and writing 20 stores 12. Because the type is byte,
        /// value &lt;= 0 matches only 0.
        /// </summary>
        public Byte SerieConnICNumPerGroupPowerSupply
        {
            get
            {
                return m_SerieConnICNumPerGroupPowerSupply;
            }
            set
            {
                if (value <= 0)
                {
                    m_SerieConnICNumPerGroupPowerSupply = 1;
                }
                else if (value > 12)
                {
                    m_SerieConnICNumPerGroupPowerSupply = 12;
                }
                else
                {
                    m_SerieConnICNumPerGroupPowerSupply = value;
                }
            }
        }

        /// <summary>
        /// Returns false for null or another type, leaving the target untouched. RegAA is copied
        /// first, and the bit-field properties that follow write the same bit values from the
        /// source back into the target's RegAA. The power-group count goes through its clamping
        /// setter.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipQS2633RGBVExtendProperty))
            {
                return false;
            }

            ChipQS2633RGBVExtendProperty tmp = (ChipQS2633RGBVExtendProperty)obj;
            tmp.RegAA = RegAA;
            tmp.Alarm_HTemp = Alarm_HTemp;
            tmp.CurrentGrade = CurrentGrade;

            tmp.En_Reg_Dis = En_Reg_Dis;
            tmp.OpenDetectOff = OpenDetectOff;

            tmp.Reg_Delay_Pipes = Reg_Delay_Pipes;
            tmp.RSV = RSV;
            tmp.RSV1 = RSV1;
            tmp.Shunt_Det_Off = Shunt_Det_Off;
            tmp.Soft_RST = Soft_RST;
            tmp.TimeOut_Dis = TimeOut_Dis;
            tmp.WorkMode = WorkMode;
            tmp.T1 = T1;
            tmp.T0 = T0;
            tmp.BaudRate = BaudRate;
            tmp.DataGroupNumber = DataGroupNumber;
            tmp.Duration = Duration;
            tmp.LampNumPerData = LampNumPerData;
            tmp.SerieConnICNumPerGroupPowerSupply = SerieConnICNumPerGroupPowerSupply;
            return true;
        }

        /// <summary>
        /// A fresh instance is always of the right type, so CopyTo returns true and the null branch
        /// is not taken.
        /// </summary>
        public override object Clone()
        {
            ChipQS2633RGBVExtendProperty tmp = new ChipQS2633RGBVExtendProperty();
            return CopyTo(tmp) == true ? tmp : null;
        }

        /// <summary>
        /// Second group: eight bytes for register 0xEA carrying RegAA in the layout built by
        /// GetAABuffer.
        /// </summary>
        public int SecondDataLen => 8;

        public int SecondStartIndex => 0x2000000;

        public int SecondRegisterAddr => 0xEA;

        public byte[] GetSecondGroupBytes()
        {
            return GetAABuffer();
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            FromAABuffer(data);
            return true;
        }

        /// <summary>
        /// Third group: eight bytes for register 0x71 holding T1, T0 and BaudRate.
        /// </summary>
        public int ThirdDataLen => 8;

        public int ThirdDataStartIndex => 0x2000000;

        public int ThirdRegisterAddr => 0x71;

        /// <summary>
        /// Each value is little-endian; for example, T1 = 69 gives bytes 0x45, 0x00. Bytes 6 and 7
        /// are zero padding. DataGroupNumber, Duration and LampNumPerData are not part of this
        /// block.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            byte[] data = new byte[ThirdDataLen];
            data[0] = (byte)(T1 & 0xff);
            data[1] = (byte)(T1 >> 8);
            data[2] = (byte)(T0 & 0xff);
            data[3] = (byte)(T0 >> 8);

            data[4] = (byte)(BaudRate & 0xff);
            data[5] = (byte)(BaudRate >> 8);
            data[6] = 0x00;
            data[7] = 0x00;

            return data;
        }

        /// <summary>
        /// Reads the first six bytes back in the same order as GetThirdGroupBytes; an array shorter
        /// than six bytes throws IndexOutOfRangeException.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            T1 = (ushort)(data[0] + (data[1] << 8));
            T0 = (ushort)(data[2] + (data[3] << 8));
            BaudRate = (ushort)(data[4] + (data[5] << 8));

            return true;
        }

        /// <summary>
        /// Requires at least 512 bytes. Reads only the power-group IC count at offset 0xF7, which
        /// passes through its clamping setter, and the data group number at offset 22.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }

            SerieConnICNumPerGroupPowerSupply = data[0xf7];
            DataGroupNumber = data[22];
            return true;
        }

        /// <summary>
        /// Writes fixed constants at offsets 0x23, 0x2F, 0x30, 0x4F, 0x50 and 0x82, plus the
        /// power-group count at 0xF7. Every other byte keeps the value the caller passed in.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }

            data[0x23] = 0x00;

            data[0x2f] = 0x20;
            data[0x30] = 0x00;

            data[0x4f] = 0x30;
            data[0x50] = 0x00;

            data[0x82] = 0x00;


            data[0xf7] = SerieConnICNumPerGroupPowerSupply;



            return true;
        }

        /// <summary>
        /// Byte order is bits 23..16, 31..24, 7..0, then 15..8, followed by four zero bytes; the
        /// default 0x80 gives 00 00 80 00 00 00 00 00.
        /// </summary>
        internal byte[] GetAABuffer()
        {
            byte[] tmp = new byte[8];
            tmp[0] = (byte)((RegAA >> 16) & 0xFF);
            tmp[1] = (byte)((RegAA >> 24) & 0xFF);
            tmp[2] = (byte)((RegAA >> 0) & 0xFF);
            tmp[3] = (byte)((RegAA >> 8) & 0xFF);
            tmp[4] = 0x00;
            tmp[5] = 0x00;
            tmp[6] = 0x00;
            tmp[7] = 0x00;
            return tmp;
        }

        /// <summary>
        /// Inverse of GetAABuffer: each of the first four bytes goes back into the bit range it
        /// came from, so a round trip restores RegAA. Input that is null or shorter than four bytes
        /// leaves RegAA unchanged, yet FromSecondGroupBytes still returns true.
        /// </summary>
        internal void FromAABuffer(byte[] temp)
        {
            if (temp == null || temp.Length < 4)
            {
                return;
            }
            RegAA = UIntOperation.SetBitsValue(RegAA, 23, 16, temp[0]);
            RegAA = UIntOperation.SetBitsValue(RegAA, 31, 24, temp[1]);
            RegAA = UIntOperation.SetBitsValue(RegAA, 7, 0, temp[2]);
            RegAA = UIntOperation.SetBitsValue(RegAA, 15, 8, temp[3]);
        }

        /// <summary>
        /// Resets only RegAA; T1, T0, BaudRate, the data group number and the power-group count
        /// keep their current values.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RegAA = 0x80;
        }
    }
}
