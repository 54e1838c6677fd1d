/*
 * Handles two register sets for the chip, both on top of the MBI5052 configuration class. The
 * first register set is handled by ToBytes, FromBytes and GetMask: four three-bit fields per
 * colour, plus a mode flag in byte 10 where 0x08 means advanced. The second register set is
 * handled by ToBytesSecondReg, GetMaskSecondReg and FromBytesSecondReg: a five-bit gain in the low
 * byte and the scan type in bits 1–6 of the high byte. The raw words of both sets live in the
 * extend object, which the From methods fill and the other methods read. Mask methods return false
 * with null data when the scan type is Unknown or its numeric value is above 64.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16237收集数据类
    /// </summary>
    public class ChipSM16237RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// 芯片扩展对象，存储芯片扩展字段
        /// </summary>
        public ChipSM16237ExtendProperty ExtendProperty
        {
            // Returns the owned instance directly, so callers can change it in place.
            get { return _extendProperty; }
            // The field keeps its instance; the incoming object's CopyTo is given that instance as
            // its target.
            set { value.CopyTo(_extendProperty); }
        }

        private ChipSM16237ExtendProperty _extendProperty = new ChipSM16237ExtendProperty();

        /// <summary>
        /// Remembers the constructor's chip type for SetConfigChipType.
        /// </summary>
        private ChipType chipType = ChipType.Chip_SM16237;
        /// <summary>
        /// 传入芯片类型构造对象
        /// </summary>
        /// <param name="chip"></param>
        /// <param name="scanType"></param>
        /// <param name="_isStarSwipPoint"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="extendProperty"></param>
        public ChipSM16237RegistorConfig(ChipType chip, ScanType scanType, bool _isStarSwipPoint, bool isClearGhost,
            ChipSM16237ExtendProperty extendProperty)
        {
            // Enables the second register and the extended configuration command and disables
            // ghost-clear support. The caller's extension object is stored by reference, not
            // copied.
            chipType = chip;
            _configChipType = chip;
            _isUseSecondRegistor = true;
            _isClearGhost = isClearGhost;
            _scanType = scanType;
            _isExtendCfgCmd = true;
            _isSupportGhostClear = false;
            _extendProperty = extendProperty;
        }
        /// <summary>
        /// 转换为数组，小端
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // In normal mode the first-register words are written as zero; gains for this chip are
            // carried by the second register in ToBytesSecondReg instead.
            if (!ExtendProperty.IsAdvancedMode)
            {
                data[1] = 0xff;
                data[2] = 0xff;
                //第一寄存器
                UInt16 u16 = 0;
                Int32 u8_2 = 0;
                Byte u8_3 = 0;
                Byte u8_4 = 0;
                Byte u8_5 = 0;
                u16 = (UInt16)(u8_2 & 0b1_1111);
                data[3] = (Byte)(u16);
                data[4] = (Byte)(u16 >> 8);
                u16 = (UInt16)(u8_3 & 0b1_1111 | (u16 & 0b1111_1111_1110_0000));
                data[5] = (Byte)(u16);
                data[6] = (Byte)(u16 >> 8);
                u16 = (UInt16)(u8_4 & 0b1_1111 | (u16 & 0b1111_1111_1110_0000));
                data[7] = (Byte)(u16);
                data[8] = (Byte)(u16 >> 8);
                u16 = (UInt16)(u8_5 & 0b1_1111 | (u16 & 0b1111_1111_1110_0000));
                data[9] = (Byte)(u16);
                data[10] = (Byte)(u16 >> 8);
            }
            else
            {
                // In advanced mode the raw first-register words are copied. The VRed slot then
                // repeats red, and its high byte is replaced just below.
                data[1] = 0b0011_1111;
                data[2] = 0b0000_0000;
                data[3] = (Byte)(ExtendProperty.RedRegValueConfigFirst);
                data[4] = (Byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (Byte)(ExtendProperty.GreenRegValueConfigFirst);
                data[6] = (Byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (Byte)(ExtendProperty.BlueRegValueConfigFirst);
                data[8] = (Byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (Byte)(ExtendProperty.VRedRegValueConfigFirst);
                data[10] = (Byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
                data[9] = data[3];
                data[10] = data[4];
            }
            // Byte 10 always ends up as the mode flag, 0x08 for advanced and 0 for normal,
            // whatever was written there before; FromBytes reads it back.
            if (ExtendProperty.IsAdvancedMode)
            {
                data[10] = 0b00001000;
            }
            else
            {
                data[10] = 0b00000000;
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
            // Requires exactly DATA_LEN_THIRD_REG bytes and a defined chip type; the type is not
            // compared with the configured one.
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

            // Little-endian words. The VRed word's high byte is the mode flag written by ToBytes
            // and GetMask, so the stored VRed value includes it.
            dataR = (ushort)(data[3] + (data[4] << 8));
            dataG = (ushort)(data[5] + (data[6] << 8));
            dataB = (ushort)(data[7] + (data[8] << 8));
            data3 = (ushort)(data[9] + (data[10] << 8));

            ExtendProperty.RedRegValueConfigFirst = dataR;
            ExtendProperty.GreenRegValueConfigFirst = dataG;
            ExtendProperty.BlueRegValueConfigFirst = dataB;
            ExtendProperty.VRedRegValueConfigFirst = data3;
            //红色消二
            _extendProperty.RUnderEliminateGhostOne = (byte)(dataR >> 13 & 0B111);
            //绿色消二
            _extendProperty.GUnderEliminateGhostOne = (byte)(dataG >> 13 & 0B111);
            //蓝色消二
            _extendProperty.BUnderEliminateGhostOne = (byte)(dataB >> 13 & 0B111);
            //红色消三
            _extendProperty.RUnderEliminateGhostTwo = (byte)(dataR >> 4 & 0B111);
            //绿色消三
            _extendProperty.GUnderEliminateGhostTwo = (byte)(dataG >> 4 & 0B111);
            //蓝色消三
            _extendProperty.BUnderEliminateGhostTwo = (byte)(dataB >> 4 & 0B111);
            /// <summary>
            /// 红色补偿设置
            /// </summary>
            _extendProperty.ROffsetCompsation = (byte)(dataR >> 7 & 0B111);
            /// <summary>
            /// 绿色补偿设置
            /// </summary>
            _extendProperty.GOffsetCompsation = (byte)(dataG >> 7 & 0B111);
            /// <summary>
            /// 蓝色补偿设置
            /// </summary>
            _extendProperty.BOffsetCompsation = (byte)(dataB >> 7 & 0B111);
            /// <summary>
            /// 红色消除首行加强度设置
            /// </summary>
            _extendProperty.RFirstCompsation = (byte)(dataR >> 10 & 0B111);
            /// <summary>
            /// 绿色消除首行加强度设置
            /// </summary>
            _extendProperty.GFirstCompsation = (byte)(dataG >> 10 & 0B111);
            /// <summary>
            /// 蓝色消除首行加强度设置
            /// </summary>
            _extendProperty.BFirstCompsation = (byte)(dataB >> 10 & 0B111);

            // Only the exact value 0x08 selects advanced mode; any other byte, including one with
            // extra bits set, selects normal mode.
            if (data[10] == 0b00001000)
            {
                _extendProperty.IsAdvancedMode = true;
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
            }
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
            // Scan types whose numeric value is above 64 are refused in the same way.
            if ((int)_scanType > 64)
            {
                return false;
            }
            UInt16 u16 = 1;
            data = new byte[DATA_LEN_THIRD_REG];
            //////芯片型号 收集字节1
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            //0x0E
            //普通模式
            if (!ExtendProperty.IsAdvancedMode)
            {
                //普通模式具体数据存储的说明取消，本地转换
                u16 = (UInt16)(ExtendProperty.RedRegValueConfigFirst & 0b1111);
                u16 = (UInt16)(u16 |
                (_extendProperty.RUnderEliminateGhostOne << 13) |                      //消3    ～
                (_extendProperty.RUnderEliminateGhostTwo << 4) |                       //消4    ～
                (_extendProperty.ROffsetCompsation << 7) |                //红色补偿设置    ～
                (_extendProperty.RFirstCompsation << 10)                  //红色消除首行加强度设置    ～
                );
                data[3] = (Byte)(u16);
                data[4] = (Byte)(u16 >> 8);
                //0x11
                u16 = (UInt16)(ExtendProperty.GreenRegValueConfigFirst & 0b1111);
                u16 = (UInt16)(u16 |
                (_extendProperty.GUnderEliminateGhostOne << 13) |                      //消3    ～
                (_extendProperty.GUnderEliminateGhostTwo << 4) |                       //消4    ～
                (_extendProperty.GOffsetCompsation << 7) |                //绿色补偿设置    ～
                (_extendProperty.GFirstCompsation << 10)                  //绿色消除首行加强度设置    ～
                );
                data[5] = (Byte)(u16);
                data[6] = (Byte)(u16 >> 8);

                //0x14
                u16 = (UInt16)(ExtendProperty.BlueRegValueConfigFirst & 0b1111);
                u16 = (UInt16)(u16 |
                (_extendProperty.BUnderEliminateGhostOne << 13) |                      //消3    ～
                (_extendProperty.BUnderEliminateGhostTwo << 4) |                       //消4    ～
                (_extendProperty.BOffsetCompsation << 7) |                //蓝色补偿设置    ～
                (_extendProperty.BFirstCompsation << 10)                  //蓝色消除首行加强度设置    ～
                );
                data[7] = (Byte)(u16);
                data[8] = (Byte)(u16 >> 8);
            }
            else
            {
                // Advanced mode copies all four raw words, after which byte 10 is replaced by the
                // mode flag.
                data[3] = (Byte)(ExtendProperty.RedRegValueConfigFirst);
                data[4] = (Byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (Byte)(ExtendProperty.GreenRegValueConfigFirst);
                data[6] = (Byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (Byte)(ExtendProperty.BlueRegValueConfigFirst);
                data[8] = (Byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (Byte)(ExtendProperty.VRedRegValueConfigFirst);
                data[10] = (Byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }
            // Same byte-10 mode flag as in ToBytes, so FromBytes can recover the mode from a mask
            // array as well.
            if (ExtendProperty.IsAdvancedMode)
            {
                data[10] = 0b00001000;
            }
            else
            {
                data[10] = 0b00000000;
            }
            return true;
        }

        /// <summary>
        ///  转换为数组，改标志位二寄存器数据  小端
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesSecondReg()
        {
            // Header bytes 0x1F and 0x00 mark the second-register layout. The stored
            // second-register words for red, green and blue are then copied in as a starting
            // point.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0b0001_1111;
            data[2] = 0b0000_0000;
            //第二寄存器第一列
            data[3] = (Byte)(ExtendProperty.RedRegValueConfigSecond);
            data[4] = (Byte)(ExtendProperty.RedRegValueConfigSecond >> 8);

            //第二寄存器第二列
            data[5] = (Byte)(ExtendProperty.GreenRegValueConfigSecond);
            data[6] = (Byte)(ExtendProperty.GreenRegValueConfigSecond >> 8);

            //第二寄存器第三列
            data[7] = (Byte)(ExtendProperty.BlueRegValueConfigSecond);
            data[8] = (Byte)(ExtendProperty.BlueRegValueConfigSecond >> 8);


            // In normal mode the low five bits of each low byte are replaced by the gain, while
            // bits 5–7 of the stored value are kept. Example: stored low byte 0xE0 with gain 13
            // gives 0xED.
            if (!ExtendProperty.IsAdvancedMode)
            {
                byte redGain = (byte)(this.RedGain);
                byte greenGain = (byte)(this.GreenGain);
                byte blueGain = (byte)(this.BlueGain);
                byte vredGain = (byte)(this.VRedGain);
                data[3] = (byte)((data[3] & 0b1110_0000) | (redGain & 0b0001_1111));
                data[5] = (byte)((data[5] & 0b1110_0000) | (greenGain & 0b0001_1111));
                data[7] = (byte)((data[7] & 0b1110_0000) | (blueGain & 0b0001_1111));
                data[9] = (byte)((data[9] & 0b1110_0000) | (vredGain & 0b0001_1111));

            }
            // Bits 1–6 of each high byte take the scan type, and bits 0 and 7 of the stored value
            // are kept. Example: scan type value 32 with stored high byte 0xFF gives 0x81 | 0x40 =
            // 0xC1.
            data[4] = (Byte)((data[4] & 0b1000_0001) | ((Byte)_scanType << 1));
            data[6] = (Byte)((data[6] & 0b1000_0001) | ((Byte)_scanType << 1));
            data[8] = (Byte)((data[8] & 0b1000_0001) | ((Byte)_scanType << 1));
            // The VRed slot is made a copy of the finished red word, so FromBytesSecondReg reads
            // red's gain as the VRed gain.
            data[9] = data[3];
            data[10] = data[4];
            return data;
        }

        /// <summary>
        /// 获取消隐码
        /// </summary>
        /// <param name="data"></param>
        /// <returns>
        /// false当前扫描类型无效时返回不处理当前芯片，并返回null
        /// true表示能计算消影码，data返回相映码
        /// </returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            // When the scan type is Unknown, the method returns false and data stays null.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }
            // Scan types whose numeric value is above 64 are refused as well, which keeps the
            // shifted value within bits 1–6 of the high byte.
            if ((int)_scanType > 64)
            {
                return false;
            }
            data = new byte[DATA_LEN_THIRD_REG];
            //芯片型号
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            //0x0E
            {
                // Starts from all four stored second-register words, then overlays the scan type
                // and gains in both modes alike.
                data[3] = (Byte)(ExtendProperty.RedRegValueConfigSecond);
                data[4] = (Byte)(ExtendProperty.RedRegValueConfigSecond >> 8);
                data[5] = (Byte)(ExtendProperty.GreenRegValueConfigSecond);
                data[6] = (Byte)(ExtendProperty.GreenRegValueConfigSecond >> 8);
                data[7] = (Byte)(ExtendProperty.BlueRegValueConfigSecond);
                data[8] = (Byte)(ExtendProperty.BlueRegValueConfigSecond >> 8);
                data[9] = (Byte)(ExtendProperty.VRedRegValueConfigSecond);
                data[10] = (Byte)(ExtendProperty.VRedRegValueConfigSecond >> 8);

                // The scan type goes into bits 1–6 and the gains into bits 0–4, as in
                // ToBytesSecondReg. The VRed slot finally repeats red.
                data[4] = (byte)((data[4] & 0b1000_0001) | ((byte)_scanType << 1));
                data[6] = (byte)((data[6] & 0b1000_0001) | ((byte)_scanType << 1));
                data[8] = (byte)((data[8] & 0b1000_0001) | ((byte)_scanType << 1));
                data[3] = (byte)((data[3] & 0b1110_0000) | (RedGain & 0b0001_1111));
                data[5] = (byte)((data[5] & 0b1110_0000) | (GreenGain & 0b0001_1111));
                data[7] = (byte)((data[7] & 0b1110_0000) | (BlueGain & 0b0001_1111));
                data[9] = data[3];
                data[10] = data[4];
            }
            return true;
        }

        /// <summary>
        /// 通过数组还原数据至对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Requires exactly DATA_LEN_THIRD_REG bytes and a defined chip type in byte 0.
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

            dataR = (ushort)((data[4] << 8) + data[3]);
            dataG = (ushort)((data[6] << 8) + data[5]);
            dataB = (ushort)((data[8] << 8) + data[7]);
            data3 = (ushort)((data[10] << 8) + data[9]);

            // The raw words are kept so that the second-register encoders can reuse the bits that
            // they do not overwrite.
            ExtendProperty.RedRegValueConfigSecond = dataR;
            ExtendProperty.GreenRegValueConfigSecond = dataG;
            ExtendProperty.BlueRegValueConfigSecond = dataB;
            ExtendProperty.VRedRegValueConfigSecond = data3;
            /// <summary>
            /// RedGain
            /// </summary>
            Byte u8_2 = (Byte)(dataR & 0b00011111);
            /// <summary>
            /// GreenGain
            /// </summary>
            Byte u8_3 = (Byte)(dataG & 0b00011111);
            /// <summary>
            /// BlueGain
            /// </summary>
            Byte u8_4 = (Byte)(dataB & 0b00011111);
            /// <summary>
            /// rVGain
            /// </summary>
            Byte u8_5 = (Byte)(data3 & 0b00011111);
            // Each gain is the low five bits of its word, in the range 0–31, and VRed gain is
            // taken from the fourth word.
            RedGain = u8_2;
            GreenGain = u8_3;
            BlueGain = u8_4;
            VRedGain = u8_5;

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
            // Restores the chip type passed to the constructor.
            _configChipType = chipType;
        }

    }
}
