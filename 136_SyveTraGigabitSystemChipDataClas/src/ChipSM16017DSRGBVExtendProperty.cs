/*
 * Holds the SM16017DS first-group register values (red, green, blue and VRed, each 16 bits) and
 * moves them between this object, an 8-byte register block and the scan board's parameter table.
 * The register block sits at offset 141 of the parameter table, and the same 8-byte layout is used
 * by the UI panel to show, edit and send the registers. CopyTo and Clone give callers a separate
 * copy to edit before it is written back.
 */
using System;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipSM16017DSRGBVExtendProperty : ChipBaseExtendPropey, SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IFirstGroupRegistor
    {
        /// <summary>
        /// Four 16-bit registers at two bytes each give the 8 bytes read from and written to the
        /// table.
        /// </summary>
        const int RegistorDataLen = 8;
        public ushort RedRegValue { get; set; }
        public ushort GreenRegValue { get; set; }
        public ushort BlueRegValue { get; set; }
        public ushort VRedRegValue { get; set; }

        public override bool IsUseNewModule
        {
            get { return true; }
        }
        public ChipSM16017DSRGBVExtendProperty()
        {
            ChipType = ChipType.NSM16017DS;
        }
        /// <summary>
        /// Returns false, copying nothing, when the target is null or of another type; otherwise
        /// copies all four register values.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipSM16017DSRGBVExtendProperty))
            {
                return false;
            }

            ChipSM16017DSRGBVExtendProperty temp = (ChipSM16017DSRGBVExtendProperty)obj;
            temp.RedRegValue = RedRegValue;
            temp.GreenRegValue = GreenRegValue;
            temp.BlueRegValue = BlueRegValue;
            temp.VRedRegValue = VRedRegValue;
            return true;
        }
        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo, so Clone and CopyTo always carry
        /// the same set of fields.
        /// </summary>
        public override object Clone()
        {
            ChipSM16017DSRGBVExtendProperty temp = new ChipSM16017DSRGBVExtendProperty();
            if (CopyTo(temp))
            {
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Rejects a null buffer or one of 352 bytes or fewer; otherwise writes the 8 register
        /// bytes into data at offset 141, so bytes 141 to 148 are overwritten.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length <= 352)
            {
                return false;
            }

            data[35] = 0;

            byte[] temp = GetFirstGroupBytes();
            if (temp != null && temp.Length != 0)
            {
                Array.Copy(temp, 0, data, FirstRegisterAddr, temp.Length);
            }
            return true;
        }

        /// <summary>
        /// Accepts only a buffer of exactly MAX_PARAMETER_TABLE_LEN bytes and reads the 8 bytes at
        /// offset 141 back into the register properties.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            byte[] temp = null;

            temp = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, temp, 0, RegistorDataLen);
            FromFirstGroupBytes(temp);

            // Stores this instance itself, not a copy, as the board's chip property, so later
            // changes to this object show up in scanProperty.
            scanProperty.ChipPropey = this;

            return true;

        }


        #region IRegistor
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
                // FirstStartIndex plus FirstRegisterAddr gives the hardware address used when
                // sending: 0x2000000 + 141 (0x8D) = 0x200008D.
                return 0x2000000;
            }
        }

        public int FirstRegisterAddr
        {
            get
            {
                return 141;
            }
        }

        /// <summary>
        /// Needs at least 6 bytes and returns false otherwise; only red, green and blue are
        /// decoded, so VRedRegValue keeps whatever value it had.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 6)
            {
                return false;
            }

            // Little-endian: low byte first, so bytes 0x00, 0xA3 give 0xA300.
            RedRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueRegValue = (ushort)(data[4] + (data[5] << 8));
            //vsRed 6~7 保留
            return true;
        }

        /// <summary>
        /// Packs each register low byte first, e.g. RedRegValue 0xA300 becomes 0x00, 0xA3; the
        /// result always has 8 bytes in red, green, blue, VRed order.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] data = new byte[] {
               (byte)RedRegValue,(byte)(RedRegValue >> 8),
               (byte) GreenRegValue,(byte)(GreenRegValue >> 8),
               (byte) BlueRegValue,(byte)(BlueRegValue >> 8),
               (byte) VRedRegValue,(byte)(VRedRegValue>>8)
            };
            return data;
        }
        public SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotSupportedException();
        }


        #endregion

        /// <summary>
        /// Resets red, green and blue only; VRedRegValue is left as it was.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedRegValue = 0xa300;
            GreenRegValue = 0xAF84;
            BlueRegValue = 0xAF84;
        }
    }
}
