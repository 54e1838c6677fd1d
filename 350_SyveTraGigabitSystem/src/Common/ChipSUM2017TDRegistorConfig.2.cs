/*
 * Packs and unpacks the SUM2017TD chip's registers as a DATA_LEN-byte frame. Byte 0 is the chip
 * type, bytes 1 and 2 are a marker, and bytes 3 to 10 are the four raw 16-bit colour words kept in
 * Extend, low byte first. ToBytes and GetMask send those stored words as they are instead of
 * building them from the gain properties, and only byte 9 is replaced by the advanced-mode flag.
 * FromBytes stores the received words back into Extend, reads the mode flag from bit 0 of the VRed
 * word and derives each gain from a word's low six bits. No threshold bytes are offered.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 灰度设定类时钟扫描回路类
    /// </summary>
    public class ChipSUM2017TDRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 拓展属性
        /// </summary>
        public ChipSUM2017TDExtendProperty Extend
        {
            get { return _extend; }
            // The setter hands the value's contents to CopyTo on _extend rather than keeping the
            // passed object, so the getter always returns the same instance.
            set { value.CopyTo(_extend); }
        }
        private ChipSUM2017TDExtendProperty _extend = new ChipSUM2017TDExtendProperty();

        /// <summary>
        /// 构造方法
        /// </summary>
        public ChipSUM2017TDRegistorConfig()
        {
            // Neither threshold use nor ghost clearing is flagged as supported for this chip.
            _isUseThreshold = false;
            _isSupportGhostClear = false;
        }

        /// <summary>
        /// （构造函数）初始化时钟扫描芯片设定类
        /// </summary>
        /// <param name="isClearGhost">消影</param>
        /// <param name="extend">拓展属性</param> 
        public ChipSUM2017TDRegistorConfig(bool isClearGhost, ChipSUM2017TDExtendProperty extend)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = false;
            // The ghost-clear choice is stored as given; none of this class's own methods read or
            // write it.
            _isClearGhost = isClearGhost;
            // Goes through the property setter, so the values are copied into the field's existing
            // instance.
            Extend = extend;
        }

        /// <summary>
        /// 转化为字节数组
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] ToBytes()
        {
            byte[] buffer = new byte[DATA_LEN];

            buffer[0] = (byte)_configChipType;

            //组合目标数据
            buffer[1] = 0x3F;
            // Marker for a normal write; GetMask puts 0xFF, 0xFF in these two bytes instead.
            buffer[2] = 0x00;

            // Stored words go out low byte first, so a red word of 0x1234 becomes bytes 0x34,
            // 0x12.
            buffer[3] = (byte)Extend.RedRegValueConfigFirst;
            buffer[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
            buffer[5] = (byte)Extend.GreenRegValueConfigFirst;
            buffer[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
            buffer[7] = (byte)Extend.BlueRegValueConfigFirst;
            buffer[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
            buffer[9] = (byte)Extend.VRedRegValueConfigFirst;
            buffer[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);


            // Overwrites the VRed word's low byte with only the advanced-mode flag, so that byte
            // is always 0x00 or 0x01, whatever VRedRegValueConfigFirst holds.
            if (Extend.IsAdvancedMode)
                buffer[9] = 0x01;   //加密
            else
                buffer[9] = 0x00;  //加密

            return buffer;
        }

        /// <summary>
        /// 字节数组转化
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>是否转化成功</returns>
        public override Boolean FromBytes(Byte[] data)
        {
            // Rejects null, a wrong length, an undefined chip-type byte or a different chip type
            // before anything in Extend or the gains is changed.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeData = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeData))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(chipTypeData.ToString());

            if (chipType != this._configChipType)
                return false;

            ushort regValueConfigTemp = 0;
            ushort regValueConfigTempGreen = 0;
            ushort regValueConfigTempBlue = 0;
            ushort regValueConfigTempVRed = 0;
            // Words are rebuilt low byte first, mirroring ToBytes; the high byte is shifted by
            // SHIFT08.
            regValueConfigTemp = (ushort)((data[4] << (SHIFT08)) + data[3]);
            regValueConfigTempGreen = (ushort)((data[6] << (SHIFT08)) + data[5]);
            regValueConfigTempBlue = (ushort)((data[8] << (SHIFT08)) + data[7]);
            regValueConfigTempVRed = (ushort)((data[10] << (SHIFT08)) + data[9]);

            // Bit 0 of the VRed word sits in byte 9, the byte ToBytes overwrites with the flag, so
            // a frame made by ToBytes carries the mode back correctly.
            _extend.IsAdvancedMode = ((byte)(regValueConfigTempVRed & 0x1) == 0x01) ? true : false;
            // The raw words are kept whole, so the next ToBytes or GetMask sends the received
            // values back unchanged apart from byte 9.
            _extend.RedRegValueConfigFirst = regValueConfigTemp;
            _extend.GreenRegValueConfigFirst = regValueConfigTempGreen;
            _extend.BlueRegValueConfigFirst = regValueConfigTempBlue;
            _extend.VRedRegValueConfigFirst = regValueConfigTempVRed;

            byte redGainTemp = (byte)(regValueConfigTemp & 0x3F);
            byte greenGainTemp = (byte)(regValueConfigTempGreen & 0x3F);
            byte blueGainTemp = (byte)(regValueConfigTempBlue & 0x3F);
            byte vRedGainTemp = (byte)(regValueConfigTempVRed & 0x3F);


            // Each gain is the word's low six bits shifted left by 3 and cast to byte; for
            // example, a red field of 0x0A gives RedGain 0x50, and the cast drops any bit pushed
            // past bit 7.
            RedGain = (byte)(redGainTemp << 3);
            GreenGain = (byte)(greenGainTemp << 3);
            BlueGain = (byte)(blueGainTemp << 3);
            VRedGain = (byte)(vRedGainTemp << 3);

            return true;
        }

        /// <summary>
        /// 得到掩码
        /// </summary>
        /// <param name="data">掩码数据</param>
        /// <returns>是否获取成功</returns>
        public override bool GetMask(out Byte[] data)
        {
            // Builds the same bytes as ToBytes except bytes 1 and 2, which are 0xFF; it always
            // reports success.
            data = new Byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            data[3] = (byte)Extend.RedRegValueConfigFirst;
            data[4] = (byte)(Extend.RedRegValueConfigFirst >> 8);
            data[5] = (byte)Extend.GreenRegValueConfigFirst;
            data[6] = (byte)(Extend.GreenRegValueConfigFirst >> 8);
            data[7] = (byte)Extend.BlueRegValueConfigFirst;
            data[8] = (byte)(Extend.BlueRegValueConfigFirst >> 8);
            data[9] = (byte)Extend.VRedRegValueConfigFirst;
            data[10] = (byte)(Extend.VRedRegValueConfigFirst >> 8);


            //加密
            if (Extend.IsAdvancedMode)
                data[9] = 0x01;
            else
                data[9] = 0x00;

            return true;
        }

        /// <summary>
        /// 获得阈值字节数组
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>是否成功获取</returns>
        public override bool GetThresholdByte(out Byte[] data)
        {
            // This chip has no threshold bytes, so data is null and the caller gets false.
            data = null;

            return false;
        }

        /// <summary>
        /// 设置芯片种类
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only frames whose first byte parses to this type.
            this._configChipType = ChipType.Chip_SUM2017TD;
        }

        /// <summary>
        /// 颜色种类
        /// </summary>
        private enum ColorType : int
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red,
            /// <summary>
            /// 绿色
            /// </summary>
            Green,
            /// <summary>
            /// 蓝色
            /// </summary>
            Blue,
            /// <summary>
            /// VRed
            /// </summary>
            VRed
        };
    }
}
