/*
 * Holds the chip's register image as eight 16-bit words in RegValue and converts it to and from
 * the scanner board's 512-byte configuration array. Words 4-7 form the first register group,
 * stored low byte first at offset 0x8D. Words 0-3 form the third group, stored the same way at
 * offset 0x71. FromArray and ToArray both go through the group byte methods, so they share one
 * layout. Named properties read and write bit fields inside those words through UShortOperation,
 * while the open-channel-check flag lives outside RegValue in bit 7 of byte 56.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public class ChipAXP020RGBVExtendProperty : SyveTra.GigabitSystem.Common.ChipBaseExtendPropey, SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IFirstGroupRegistor, SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IThirdGroupRegistor
    {
        /// <summary>
        /// Not part of RegValue, so CopyTo, Clone and the group byte methods do not carry it; only
        /// FromArray and ToArray move it.
        /// </summary>
        private bool _isOpenChannelCheck = false;
        private const int REG_LENGTH = 8;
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
                return 0;
            }
        }

        /// <summary>
        /// Word 4 holds BrightnessControl and word 6 the interface fields, while words 5 and 7 have
        /// no named accessor here.
        /// </summary>
        public UInt16[] RegValue = new UInt16[REG_LENGTH];

        public ChipAXP020RGBVExtendProperty()
        {
            ChipType = new SyveTra.GigabitSystem.Common.ChipType(321, false);
        }

        /// <summary>
        /// Copies only the eight register words, so IsOpenChannelCheck is not copied. Returns false
        /// when obj is null or of another type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (null == obj || !(obj is ChipAXP020RGBVExtendProperty))
            {
                return false;
            }
            ChipAXP020RGBVExtendProperty chipExPro = (ChipAXP020RGBVExtendProperty)obj;
            Array.Copy(RegValue, chipExPro.RegValue, RegValue.Length);
            return true;
        }

        /// <summary>
        /// The fresh instance passes CopyTo's type check, so the clone carries this object's
        /// register words.
        /// </summary>
        public override object Clone()
        {
            ChipAXP020RGBVExtendProperty clone = new ChipAXP020RGBVExtendProperty();
            if (CopyTo(clone))
            {
                return clone;
            }
            return null;
        }
        private const int RegistorDataLen = 8;
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        /// <summary>
        /// Reported through FirstStartIndex; the array conversions in this class place the group at
        /// FirstRegisterAddr instead.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;
        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        /// <summary>
        /// Packs words 4-7 low byte first; for example, after SetChipRegisterDefaultValue,
        /// RegValue[4] = 0x1F gives data[0] = 0x1F and data[1] = 0x00.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] data = new byte[RegistorDataLen];
            data[0] = (byte)RegValue[4];
            data[1] = (byte)(RegValue[4] >> 8);
            data[2] = (byte)RegValue[5];
            data[3] = (byte)(RegValue[5] >> 8);
            data[4] = (byte)RegValue[6];
            data[5] = (byte)(RegValue[6] >> 8);
            data[6] = (byte)RegValue[7];
            data[7] = (byte)(RegValue[7] >> 8);

            // Overwrites the low byte of word 7 with the advanced-mode flag from bit 0 of word 3.
            // When read back through FromFirstGroupBytes, this byte lands in word 7, not word 3.
            data[6] = (byte)((IsAdvancedMode) ? 1 : 0);
            return data;
        }

        /// <summary>
        /// Reads only the first eight bytes and ignores any extra ones. A null or short array
        /// leaves RegValue unchanged and returns false.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (null == data || (data.Length < RegistorDataLen)) return false;
            RegValue[4] = (UInt16)(data[0] + (data[1] << 8));
            RegValue[5] = (UInt16)(data[2] + (data[3] << 8));
            RegValue[6] = (UInt16)(data[4] + (data[5] << 8));
            RegValue[7] = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return 8; }
        }

        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }

        /// <summary>
        /// Lays out words 0-3 low byte first; for example, the default T1H of 0x21B becomes the
        /// bytes 0x1B, 0x02.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            return new byte[]
            {
                (byte)RegValue[0],(byte)(RegValue[0]>>8),(byte)RegValue[1],(byte)(RegValue[1]>>8),(byte)RegValue[2],(byte)(RegValue[2]>>8),(byte)RegValue[3],(byte)(RegValue[3]>>8),
            };
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (null == data || (data.Length < RegistorDataLen))
            {
                return false;
            }
            RegValue[0] = (UInt16)(data[0] + (data[1] << 8));
            RegValue[1] = (UInt16)(data[2] + (data[3] << 8));
            RegValue[2] = (UInt16)(data[4] + (data[5] << 8));
            RegValue[3] = (UInt16)(data[6] + (data[7] << 8));
            return true;
        }

        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Needs at least 512 bytes; with a null or shorter array it returns false and changes
        /// nothing.
        /// </summary>
        public override bool FromArray(byte[] data, ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            if (null == data || (data.Length < 512))
            {
                return false;
            }

            // The bit is inverted: bit 7 set means the check is off. For example, byte 56 = 0x85
            // gives false and 0x05 gives true.
            IsOpenChannelCheck = ((byte)(data[56] & 0x80) == 0x80) ? false : true;

            // One buffer serves both groups. Each Array.Copy fills all eight bytes before the next
            // parse, so no stale bytes carry over.
            byte[] localData = new byte[8];

            Array.Copy(data, FirstRegisterAddr, localData, 0, 8);
            // The return value needs no check because localData is always eight bytes long.
            FromFirstGroupBytes(localData);

            // Word 3, and with it IsAdvancedMode, is taken from offset 0x71, not from the byte
            // that GetFirstGroupBytes writes into the first group.
            Array.Copy(data, ThirdRegisterAddr, localData, 0, ThirdDataLen);
            FromThirdGroupBytes(localData);

            return true;
        }

        public override bool ToArray(SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null or shorter buffer is left unchanged and the method returns false.
            if (null != data && data.Length >= 512)
            {
                // Driver function 7, the same value ChipAXP020Info.DriverFunction reports.
                data[35] = 0x07;

                // Keeps bits 0-6 of byte 56 and sets bit 7 only when the check is off, the reverse
                // of the decoding in FromArray.
                data[56] = IsOpenChannelCheck ? (byte)((data[56] & 0x7F) | 0x00) : (byte)((data[56] & 0x7F) | 0x80);

                byte[] localData = GetFirstGroupBytes();

                if (null != localData && localData.Length != 0)
                {
                    Array.Copy(localData, 0, data, FirstRegisterAddr, localData.Length);
                }

                localData = GetThirdGroupBytes();
                if (null != localData && localData.Length != 0)
                {
                    Array.Copy(localData, 0, data, ThirdRegisterAddr, localData.Length);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets words 0-4 only; words 5-7 keep whatever they held before.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RegValue[0] = 0x21B;
            RegValue[1] = 0xE6;
            RegValue[2] = 0x301;
            RegValue[3] = 0;
            RegValue[4] = 0x1F;
        }

        #region //property
        /// <summary>
        /// Stored in bit 0 of word 3, which belongs to the third group. GetFirstGroupBytes also
        /// copies it into byte 6 of the first group.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return ((UShortOperation.GetBitsValue(RegValue[3], 0, 0)) > 0) ? true : false;
            }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 0, 0, (UInt16)((value) ? 1 : 0));
            }
        }
        public bool IsOpenChannelCheck
        {
            get { return _isOpenChannelCheck; }
            set { _isOpenChannelCheck = value; }
        }
        /// <summary>
        /// Spans all 16 bits of word 0, so any ushort value fits; the default is 0x21B.
        /// </summary>
        public UInt16 T1H
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[0], 15, 0);
            }
            set
            {
                RegValue[0] = UShortOperation.SetBitsValue(RegValue[0], 15, 0, value);
            }
        }

        /// <summary>
        /// Spans all 16 bits of word 1; the default is 0xE6.
        /// </summary>
        public UInt16 T0H
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[1], 15, 0);
            }
            set
            {
                RegValue[1] = UShortOperation.SetBitsValue(RegValue[1], 15, 0, value);
            }
        }

        /// <summary>
        /// Spans all 16 bits of word 2, with a default of 0x301.
        /// ChipAXP020ScannerCapability.UpdateParameters divides by this value, so a larger cycle
        /// lowers MaxLoadedPixels.
        /// </summary>
        public UInt16 OneCodeCycle
        {
            get
            {
                return UShortOperation.GetBitsValue(RegValue[2], 15, 0);
            }
            set
            {
                RegValue[2] = UShortOperation.SetBitsValue(RegValue[2], 15, 0, value);
            }
        }

        /// <summary>
        /// Bits 0-5 of word 4, giving a range of 0-63; the default 0x1F is 31.
        /// </summary>
        public byte BrightnessControl
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[4], 5, 0);
            }
            set
            {
                RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 5, 0, value);
            }
        }

        /// <summary>
        /// InterType, InterSpeed and ColorOfBit share the low six bits of word 6 at two bits each
        /// (5-4, 3-2 and 1-0), so each holds 0-3.
        /// </summary>
        public byte InterType
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 5, 4);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 5, 4, value);
            }
        }

        public byte InterSpeed
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RegValue[6], 3, 2);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 3, 2, value);
            }
        }

        public byte ColorOfBit
        {
            get
            {

                return (byte)UShortOperation.GetBitsValue(RegValue[6], 1, 0);
            }
            set
            {
                RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 1, 0, value);
            }
        }
        #endregion

    }

}
