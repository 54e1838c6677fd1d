/*
 * Encodes the chip's per-colour configuration words, building on the MBI5052 configuration class.
 * ToBytes writes gain words, while GetMask writes words that combine four two-bit ghost and
 * compensation fields with a five-bit gain at bits 3–7. In advanced mode both methods copy the raw
 * words stored in the extend object unchanged. FromBytes stores the raw words and unpacks the
 * fields and gains from them. GetMask refuses to produce data when the scan type is Unknown or its
 * numeric value is above 64.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16227收集数据类
    /// </summary>
    public class ChipSM16227RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 芯片扩展对象，存储芯片扩展字段
        /// </summary>
        public ChipSM16227ExtendProperty ExtendProperty
        {
            // Returns the owned instance directly, so callers can change it in place.
            get { return _extendProperty; }
            // The field keeps its instance; the incoming object's CopyTo is given that instance as
            // its target.
            set { value.CopyTo(_extendProperty); }
        }

        private ChipSM16227ExtendProperty _extendProperty = new ChipSM16227ExtendProperty();
        /// <summary>
        /// Remembers the chip type chosen at construction so that SetConfigChipType can restore it
        /// later.
        /// </summary>
        private ChipType chipType = ChipType.Chip_SM16227;
        /// <summary>
        /// 传入芯片类型构造对象
        /// </summary>
        /// <param name="chip"></param>
        /// <param name="scanType"></param>
        /// <param name="_isStarSwipPoint"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="extendProperty"></param>
        public ChipSM16227RegistorConfig(ChipType chip, ScanType scanType, bool _isStarSwipPoint, bool isClearGhost,
            ChipSM16227ExtendProperty extendProperty)
        {
            // The chip type is stored twice, in chipType and in the active _configChipType, so
            // both start equal.
            chipType = chip;
            _configChipType = chip;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            // Here the caller's object is stored by reference, not copied as the setter does, so
            // later changes to it show up in this configuration.
            _extendProperty = extendProperty;
            _isSupportGhostClear = false;
        }

        /// <summary>
        /// 转换为数组，小端
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // In normal mode the words carry only the gains. In advanced mode the four stored raw
            // words are written unchanged under the same header bytes.
            if (!ExtendProperty.IsAdvancedMode)
            {
                data[1] = 0b1111_1000;
                data[2] = 0b0000_0000;
                UInt16 u16 = 0;
                Byte u8_2 = (Byte)this.RedGain;
                Byte u8_3 = (Byte)this.GreenGain;
                Byte u8_4 = (Byte)this.BlueGain;
                Byte u8_5 = (Byte)this.VRedGain;
                // Only the low five bits of a gain survive, placed in bits 3–7 of the low byte,
                // and the high byte is always zero. Example: gain 13 becomes 0x68; gain 40 becomes
                // 0x40 because its sixth bit is shifted out by the mask.
                u16 = (UInt16)(((u8_2 << 3)) & 0b1111_1000);
                data[3] = (Byte)(u16);
                data[4] = (Byte)(u16 >> 8);
                u16 = (UInt16)(((u8_3 << 3)) & 0b1111_1000);
                data[5] = (Byte)(u16);
                data[6] = (Byte)(u16 >> 8);
                u16 = (UInt16)(((u8_4 << 3)) & 0b1111_1000);
                data[7] = (Byte)(u16);
                data[8] = (Byte)(u16 >> 8);
                u16 = (UInt16)(((u8_5 << 3)) & 0b1111_1000);
                data[9] = (Byte)(u16);
                data[10] = (Byte)(u16 >> 8);
            }
            else
            {
                data[1] = 0b1111_1000;
                data[2] = 0b0000_0000;
                data[3] = (Byte)(ExtendProperty.RedRegValueConfigFirst);
                data[4] = (Byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (Byte)(ExtendProperty.GreenRegValueConfigFirst);
                data[6] = (Byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (Byte)(ExtendProperty.BlueRegValueConfigFirst);
                data[8] = (Byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (Byte)(ExtendProperty.VRedRegValueConfigFirst);
                data[10] = (Byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            return data;
        }
        /// <summary>
        /// 通过数组还原数据至对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Requires exactly DATA_LEN_THIRD_REG bytes and a defined chip type in byte 0. Unlike
            // some sibling classes, it does not require that type to match the configured one.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            if (!ChipTypeHelper.IsDefined(data[0]))
            {
                return false;
            }
            ushort dataR = 0;
            ushort dataG = 0;
            ushort dataB = 0;
            ushort data3 = 0;

            // Little-endian reassembly of the four words; the raw values are stored first so that
            // GetMask can reuse their low bits.
            dataR = (ushort)(data[3] + (data[4] << 8));
            dataG = (ushort)(data[5] + (data[6] << 8));
            dataB = (ushort)(data[7] + (data[8] << 8));
            data3 = (ushort)(data[9] + (data[10] << 8));

            ExtendProperty.RedRegValueConfigFirst = dataR;
            ExtendProperty.GreenRegValueConfigFirst = dataG;
            ExtendProperty.BlueRegValueConfigFirst = dataB;
            ExtendProperty.VRedRegValueConfigFirst = data3;

            //红色消二
            _extendProperty.RUnderEliminateGhostOne = (byte)(dataR >> 14 & 0B11);
            //绿色消二
            _extendProperty.GUnderEliminateGhostOne = (byte)(dataG >> 14 & 0B11);
            //蓝色消二
            _extendProperty.BUnderEliminateGhostOne = (byte)(dataB >> 14 & 0B11);
            //红色消三
            _extendProperty.RUnderEliminateGhostTwo = (byte)(dataR >> 8 & 0B11);
            //绿色消三
            _extendProperty.GUnderEliminateGhostTwo = (byte)(dataG >> 8 & 0B11);
            //蓝色消三
            _extendProperty.BUnderEliminateGhostTwo = (byte)(dataB >> 8 & 0B11);
            /// <summary>
            /// 红色补偿设置
            /// </summary>
            _extendProperty.ROffsetCompsation = (byte)(dataR >> 12 & 0B11);
            /// <summary>
            /// 绿色补偿设置
            /// </summary>
            _extendProperty.GOffsetCompsation = (byte)(dataG >> 12 & 0B11);
            /// <summary>
            /// 蓝色补偿设置
            /// </summary>
            _extendProperty.BOffsetCompsation = (byte)(dataB >> 12 & 0B11);
            /// <summary>
            /// 红色消除首行加强度设置
            /// </summary>
            _extendProperty.RFirstCompsation = (byte)(dataR >> 10 & 0B11);
            /// <summary>
            /// 绿色消除首行加强度设置
            /// </summary>
            _extendProperty.GFirstCompsation = (byte)(dataG >> 10 & 0B11);
            /// <summary>
            /// 蓝色消除首行加强度设置
            /// </summary>
            _extendProperty.BFirstCompsation = (byte)(dataB >> 10 & 0B11);
            //RedGain
            byte redGain = (byte)(dataR >> 3 & 0B1_1111);
            //GreenGain
            byte greenGain = (byte)(dataG >> 3 & 0B1_1111);
            //BlueGain
            byte blueGain = (byte)(dataB >> 3 & 0B1_1111);
            // Gains come from bits 3–7 of each word and so fall in the range 0–31.
            RedGain = redGain;
            GreenGain = greenGain;
            BlueGain = blueGain;
            // VRed gain mirrors red rather than being read from the fourth word, which is kept
            // only as a raw value.
            VRedGain = RedGain;

            return true;
        }

        /// <summary>
        /// 获取消隐码
        /// </summary>
        /// <param name="data"></param>
        /// <returns>
        /// false当前扫描类型无效时返回不处理当前芯片，并返回null
        /// true表示能计算消影码，data返回相映码
        /// </returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;

            // When the scan type is Unknown, the method returns false and data stays null.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }
            // Scan types whose numeric value is above 64 are also refused, again with data left
            // null.
            if ((int)_scanType > 64)
            {
                return false;
            }
            data = new byte[DATA_LEN_THIRD_REG];
            //芯片型号
            data[0] = (byte)_configChipType;
            // Header bytes 0x07 and 0xFF distinguish this array from the ToBytes layout.
            data[1] = 0b0000_0111;
            data[2] = 0b1111_1111;
            //0x0E
            if (ExtendProperty.IsAdvancedMode)
            {
                //高级模式
                data[3] = (byte)ExtendProperty.RedRegValueConfigFirst;
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)ExtendProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)ExtendProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)ExtendProperty.VRedRegValueConfigFirst;
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            else
            {
                //普通模式
                UInt16 u16 = (UInt16)(ExtendProperty.RedRegValueConfigFirst & 0b111);
                u16 = (UInt16)(u16 |
                (ExtendProperty.RUnderEliminateGhostOne << 14) |
                (ExtendProperty.RUnderEliminateGhostTwo << 8) |
                (ExtendProperty.ROffsetCompsation << 12) |
                (ExtendProperty.RFirstCompsation << 10) |
                (RedGain << 3)
                );
                data[3] = (Byte)(u16);
                data[4] = (Byte)(u16 >> 8);
                //0x11
                u16 = (UInt16)(ExtendProperty.GreenRegValueConfigFirst & 0b111);
                u16 = (UInt16)(u16 |
                (ExtendProperty.GUnderEliminateGhostOne << 14) |
                (ExtendProperty.GUnderEliminateGhostTwo << 8) |
                (ExtendProperty.GOffsetCompsation << 12) |
                (ExtendProperty.GFirstCompsation << 10) |
                (GreenGain << 3)
                );
                // In normal mode only red, green and blue are written; bytes 9–10 keep their zero
                // initial value.
                data[5] = (Byte)(u16);
                data[6] = (Byte)(u16 >> 8);

                //0x14
                u16 = (UInt16)(ExtendProperty.BlueRegValueConfigFirst & 0b111);
                u16 = (UInt16)(u16 |
                (ExtendProperty.BUnderEliminateGhostOne << 14) |
                (ExtendProperty.BUnderEliminateGhostTwo << 8) |
                (ExtendProperty.BOffsetCompsation << 12) |
                (ExtendProperty.BFirstCompsation << 10) |
                (BlueGain << 3)
                );
                data[7] = (Byte)(u16);
                data[8] = (Byte)(u16 >> 8);
            }
            return true;
        }

        /// <summary>
        ///  获取阈值码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Restores the chip type passed to the constructor rather than a fixed type.
            _configChipType = chipType;
        }
    }
}
