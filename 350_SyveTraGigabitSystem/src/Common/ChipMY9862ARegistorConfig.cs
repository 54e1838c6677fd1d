/*
 * Encodes and decodes the MY9862A register block in the same layout as ChipMY9862RegistorConfig:
 * byte 0 is the chip type, and bytes 3-10 are four little-endian words for red, green, blue and
 * VRed. ToBytes writes the 6-bit gains in bits 0-5 and the detect point type in bit 8. GetMask
 * builds the compensation, low-ash, first-sweep and ghosting fields of the same words from
 * _extendProperty, and FromBytes decodes all of them. The class declares its own ExtendProperty
 * and backing object, hiding the base property, so a caller holding a ChipMY9862RegistorConfig
 * reference sees the base's separate object.
 */
using Nova.IO;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMY9862ARegistorConfig : ChipMY9862RegistorConfig
    {
        public ChipMY9862RGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            set
            {
                // Copies into the existing object, so FromBytes keeps decoding into an instance
                // this config owns and never shares the caller's.
                value.CopyTo(_extendProperty);
            }
        }

        ChipMY9862RGBExtendProperty _extendProperty = new ChipMY9862RGBExtendProperty();

        public ChipMY9862ARegistorConfig() : base()
        {
            _selectDetectPointType = DetectPointType.OpenCircuit;
        }

        /// <summary>
        /// Chains to the parameterless base constructor, so only this class's ExtendProperty
        /// receives the argument, not the base's.
        /// </summary>
        public ChipMY9862ARegistorConfig(ChipMY9862RGBExtendProperty extendProperty)
        {
            _selectDetectPointType = DetectPointType.OpenCircuit;
            ExtendProperty = extendProperty;
        }

        public override byte[] ToBytes()
        {
            int selectDetectPoint = 0;
            ushort temp = 0;
            // Open circuit encodes as 0 and short circuit as 1; any other value is encoded as open
            // circuit.
            switch (SelectDetectPointType)
            {
                case DetectPointType.OpenCircuit:
                    selectDetectPoint = 0;
                    break;
                case DetectPointType.ShortCircuit:
                    selectDetectPoint = 1;
                    break;
                default:
                    selectDetectPoint = 0;
                    break;
            }

            byte[] buffer = new byte[DATA_LEN];
            buffer[0] = (byte)_configChipType;
            buffer[1] = 0x3f;//换位灰度 高2位
            buffer[2] = 0x01;//换位灰度 低8位
            // Bit 8 is the only shared upper bit, and the 0xffc0 masks below carry it into every
            // word. Example: ShortCircuit with RedGain 200 gives 0x0100 | 50 = 0x0132, stored as
            // 0x32 then 0x01.
            temp = (ushort)(selectDetectPoint << 8);

            // Gains drop their low two bits to fit six; FromBytes multiplies by four, so 203 reads
            // back as 200.
            byte r_gain = (byte)(RedGain >> 2);
            byte g_gain = (byte)(GreenGain >> 2);
            byte b_gain = (byte)(BlueGain >> 2);
            byte v_gain = (byte)(VRedGain >> 2);

            temp = (ushort)((byte)(r_gain & 0x3f) | temp);
            buffer[3] = (byte)temp;
            buffer[4] = (byte)(temp >> 8);

            temp = (ushort)((byte)(g_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[5] = (byte)temp;
            buffer[6] = (byte)(temp >> 8);

            temp = (ushort)((byte)(b_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[7] = (byte)temp;
            buffer[8] = (byte)(temp >> 8);

            temp = (ushort)((byte)(v_gain & 0x3f) | ((temp & 0xffc0)));
            buffer[9] = (byte)temp;
            buffer[10] = (byte)(temp >> 8);

            return buffer;
        }

        public override bool FromBytes(byte[] data)
        {


            // Returns false with nothing changed if the buffer is null, the wrong length, or for
            // another chip type.
            if ((null == data) || (data.Length != DATA_LEN))
            {
                return false;
            }
            int obj = data[0];
            if (!ChipTypeHelper.IsDefined(obj))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(obj.ToString()) != _configChipType)
            {
                return false;
            }

            ushort tempR = 0;
            ushort tempG = 0;
            ushort tempB = 0;
            ushort tempVR = 0;

            tempR = (ushort)((data[4] << 8) + data[3]);
            tempG = (ushort)((data[6] << 8) + data[5]);
            tempB = (ushort)((data[8] << 8) + data[7]);
            tempVR = (ushort)((data[10] << 8) + data[9]);

            // The detect point type comes from bit 8 of the VRed word only.
            int selectDetectPoint = (tempVR >> 8) & 0x01;
            switch (selectDetectPoint)
            {
                case 0:
                    SelectDetectPointType = DetectPointType.OpenCircuit;
                    break;
                case 1:
                    SelectDetectPointType = DetectPointType.ShortCircuit;
                    break;
                default:
                    SelectDetectPointType = DetectPointType.OpenCircuit;
                    break;
            }

            // Each word holds compensation mode in bit 15, low-ash in bits 12-14, first sweep in
            // bits 9-11, ghosting in bits 6-7 and the gain in bits 0-5.
            _extendProperty.RedProperty.CompensationMode = GetCompensationMode(tempR);
            _extendProperty.GreenProperty.CompensationMode = GetCompensationMode(tempG);
            _extendProperty.BlueProperty.CompensationMode = GetCompensationMode(tempB);
            _extendProperty.VRedProperty.CompensationMode = GetCompensationMode(tempVR);

            _extendProperty.RedProperty.LowAshImprovement = (byte)((tempR >> 12) & 0x07);
            _extendProperty.GreenProperty.LowAshImprovement = (byte)((tempG >> 12) & 0x07);
            _extendProperty.BlueProperty.LowAshImprovement = (byte)((tempB >> 12) & 0x07);
            _extendProperty.VRedProperty.LowAshImprovement = (byte)((tempVR >> 12) & 0x07);

            _extendProperty.RedProperty.FirstSweepCompensation = (byte)((tempR >> 9) & 0x07);
            _extendProperty.GreenProperty.FirstSweepCompensation = (byte)((tempG >> 9) & 0x07);
            _extendProperty.BlueProperty.FirstSweepCompensation = (byte)((tempB >> 9) & 0x07);
            _extendProperty.VRedProperty.FirstSweepCompensation = (byte)((tempVR >> 9) & 0x07);

            _extendProperty.RedProperty.EliminateGhostingSet = (byte)((tempR >> 6) & 0x03);
            _extendProperty.GreenProperty.EliminateGhostingSet = (byte)((tempG >> 6) & 0x03);
            _extendProperty.BlueProperty.EliminateGhostingSet = (byte)((tempB >> 6) & 0x03);
            _extendProperty.VRedProperty.EliminateGhostingSet = (byte)((tempVR >> 6) & 0x03);

            byte r_gain = (byte)(tempR & 0x3f);
            byte g_gain = (byte)(tempG & 0x3f);
            byte b_gain = (byte)(tempB & 0x3f);
            byte v_gain = (byte)(tempVR & 0x3f);

            RedGain = (byte)(r_gain << 2);
            GreenGain = (byte)(g_gain << 2);
            BlueGain = (byte)(b_gain << 2);
            VRedGain = (byte)(v_gain << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xc0;//换位灰度 高2位
            data[2] = 0xff;//换位灰度 低8位

            // The mask words carry the extend fields and bit 8 but no gain bits, which only
            // ToBytes writes.
            ushort value = GetMaskData(_extendProperty.RedProperty);
            data[3] = (byte)(value);
            data[4] = (byte)(value >> 8);
            value = GetMaskData(_extendProperty.GreenProperty);
            data[5] = (byte)(value);
            data[6] = (byte)(value >> 8);
            value = GetMaskData(_extendProperty.BlueProperty);
            data[7] = (byte)(value);
            data[8] = (byte)(value >> 8);
            value = GetMaskData(_extendProperty.VRedProperty);
            data[9] = (byte)(value);
            data[10] = (byte)(value >> 8);

            return true;
        }

        private bool GetCompensationMode(ushort data)
        {
            // True when bit 15 (0x8000) is set.
            if ((data & 32768) == 0x8000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private ushort GetMaskData(ChipMY9862ExtendProperty extend)
        {
            ushort data = 0;
            if (extend.CompensationMode)
            {
                data = 32768;
            }
            // Fields are shifted without masking, so they must stay in range (low-ash and first
            // sweep 0-7, ghosting 0-3) or they overwrite neighbouring fields. Example:
            // compensation on, low-ash 5, first sweep 2, ghosting 3 and short circuit give 0x8000
            // | 0x5000 | 0x0400 | 0x00C0 | 0x0100 = 0xD5C0.
            data |= (ushort)(extend.LowAshImprovement << 12);
            data |= (ushort)(extend.FirstSweepCompensation << 9);
            data |= (ushort)(extend.EliminateGhostingSet << 6);

            int selectDetectPoint = 0;
            switch (SelectDetectPointType)
            {
                case DetectPointType.OpenCircuit:
                    selectDetectPoint = 0;
                    break;
                case DetectPointType.ShortCircuit:
                    selectDetectPoint = 1;
                    break;
                default:
                    selectDetectPoint = 0;
                    break;
            }
            data = (ushort)(selectDetectPoint << 8 | data);

            return data;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // Reports success while returning no bytes, so callers must handle a null buffer.
            data = null;
            return true;
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MY9862A;
        }
    }
}
