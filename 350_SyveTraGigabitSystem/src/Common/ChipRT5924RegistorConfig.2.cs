/*
 * Maps this chip's per-channel low-ash range and precharge settings to and from a DATA_LEN-byte
 * frame. The frame holds the chip type, a header pair and four 16-bit register words, low byte
 * first, for red, green, blue and VRed. In each word the range sits in the low nibble, bit 14 is
 * set when the range is non-zero and bit 12 when precharge is on. GetSecondDataFormExtend builds
 * that word for GetMask, and FromByteData parses it in FromBytes. ToBytes returns null and
 * GetThresholdByte returns false, which leaves GetMask as the method here that builds an outgoing
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// RT5924芯片操作配置寄存器类。
    /// </summary>
    public class ChipRT5924RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Selects the channel for FromByteData and GetSecondDataFormExtend; the values follow the
        /// order of the register words in the frame.
        /// </summary>
        private enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// 获取或设置芯片5924扩展实体。
        /// </summary>
        public ChipRT5924ExtendProperty ExtendProperty
        {
            // The getter returns the live field, and the setter stores the caller's object itself,
            // so later changes the caller makes show up here.
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        private ChipRT5924ExtendProperty _extendProperty = new ChipRT5924ExtendProperty();

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        /// <param name="extendProperty"></param>
        public ChipRT5924RegistorConfig(ChipRT5924ExtendProperty extendProperty)
        {
            // The argument's values pass by CopyTo into the instance created at declaration, and
            // the argument itself is not kept; no threshold is used.
            this._isUseThreshold = false;
            extendProperty.CopyTo(this.ExtendProperty);
        }

        /// <summary>
        /// 将当前RT5924芯片配置类转换成字节数组。
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            // Returns null, so callers that send this frame have to cope with a missing array.
            return null;
        }

        /// <summary>
        /// 字节数组还原成当前RT5924芯片。
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Every rejection returns false before any extension field is written.
            if (data == null || data.Length != DATA_LEN)
                return false;
            else
            {
                int tmpChipType = data[0];

                if (!ChipTypeHelper.IsDefined(tmpChipType))
                    return false;
                else
                {
                    ChipType chipType = ChipTypeHelper.Parse(tmpChipType.ToString());

                    if (chipType != this._configChipType)
                        return false;
                    else
                    {
                        #region 解析数据

                        UInt16 tmpRedData = 0;
                        UInt16 tmpGreenData = 0;
                        UInt16 tmpBlueData = 0;
                        UInt16 tmpVRedData = 0;

                        // Words are assembled low byte first, the same order GetMask writes.
                        tmpRedData = (UInt16)((data[4] << 8) + data[3]);
                        tmpGreenData = (UInt16)((data[6] << 8) + data[5]);
                        tmpBlueData = (UInt16)((data[8] << 8) + data[7]);
                        tmpVRedData = (UInt16)((data[10] << 8) + data[9]);

                        // Each word is decoded into its own channel's fields; no gains or
                        // threshold are read for this chip.
                        FromByteData(tmpRedData, ColorType.Red);
                        FromByteData(tmpGreenData, ColorType.Green);
                        FromByteData(tmpBlueData, ColorType.Blue);
                        FromByteData(tmpVRedData, ColorType.VRed);
                        #endregion

                        return true;
                    }
                }
            }
        }
        

        /// <summary>
        /// 获取阈值掩码格式的字节数组。
        /// </summary>
        /// <param name="data">输出阈值掩码格式的字节数组。</param>
        /// <returns>是否成功获取阈值掩码格式的字节数组，是返回true，否返回false。</returns>
        public override bool GetMask(out byte[] data)
        {
            UInt16 secondData = 0;

            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            // Both header bytes are 0xFF in the mask frame.
            data[1] = 0xFF;
            data[2] = 0xFF;

            #region 解析掩码数据
       
            //Red
            secondData = GetSecondDataFormExtend(_extendProperty, ColorType.Red);
            // Example: a range of 5 with precharge on gives 0x5005, written as 0x05 then 0x50.
            data[3] = ((byte)(secondData & 0xFF));
            data[4] = ((byte)((secondData >> 8) & 0xFF));

            secondData = GetSecondDataFormExtend(_extendProperty, ColorType.Green);
            data[5] = ((byte)(secondData & 0xFF));
            data[6] = ((byte)((secondData >> 8) & 0xFF));

            secondData = GetSecondDataFormExtend(_extendProperty, ColorType.Blue);
            data[7] =  ((byte)(secondData & 0xFF));
            data[8] =  ((byte)((secondData >> 8) & 0xFF));

            secondData = GetSecondDataFormExtend(_extendProperty, ColorType.VRed);
            data[9]  = ((byte)(secondData & 0xFF));
            data[10] = ((byte)((secondData >> 8) & 0xFF));

            #endregion

            return true;
        }

        /// <summary>
        /// /解析单个颜色寄存寄存器数据到ChipRT5924ExtendProperty中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="colorType"></param>
        private void FromByteData(UInt16 data, ColorType colorType)
        {
            if (colorType == ColorType.Red)
            {
                // Only the low nibble is kept, so a range above 15 written by GetMask cannot be
                // read back in full.
                ExtendProperty.RLowAshRange = (byte) (data & 0x0F);

                // Precharge counts as on only when bits 12–13 equal exactly 1; a field value of 3
                // reads as off.
                if (((data & 0x3000) >> 12) == 0x1)
                    ExtendProperty.RPrechargeFun = true;
                else
                    ExtendProperty.RPrechargeFun = false;

            }
            else if (colorType == ColorType.Green)
            {
                ExtendProperty.GLowAshRange = (byte) (data & 0x0F);

                if (((data & 0x3000 )>> 12) == 0x1)
                    ExtendProperty.GPrechargeFun = true;
                else
                    ExtendProperty.GPrechargeFun = false;
            }
            else if (colorType == ColorType.Blue)
            {
                ExtendProperty.BLowAshRange = (byte) (data & 0x0F);

                if (((data & 0x3000) >> 12) == 0x1)
                    ExtendProperty.BPrechargeFun = true;
                else
                    ExtendProperty.BPrechargeFun = false;
            }
            else if (colorType == ColorType.VRed)
            {
                ExtendProperty.VRLowAshRange = (byte) (data & 0x0F);

                if (((data & 0x3000) >> 12) == 0x1)
                    ExtendProperty.VRPrechargeFun = true;
                else
                    ExtendProperty.VRPrechargeFun = false;
            }
        }

        /// <summary>
        /// 根据colorType从ChipRT5924ExtendProperty返回相应颜色的参数数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(ChipRT5924ExtendProperty extendProperty, ColorType colorType)
        {
            // Starts at 0, so a channel with range 0 and precharge off yields an empty word.
            UInt16 result = 0;
            UInt16 tmpsecondData = 0;

            if (colorType == ColorType.Red)
            {
                // A non-zero range also sets bit 14 (0x40 << 8 = 0x4000); FromByteData ignores
                // this bit and reads only the nibble.
                if (extendProperty.RLowAshRange != 0)
                {
                    tmpsecondData = 0x40;//enable low G
                    result = (ushort)(tmpsecondData << 8);
                }

                if (extendProperty.RPrechargeFun)
                {
                    // 0x10 << 8 = 0x1000, bit 12, which FromByteData reads as the value 1 in bits
                    // 12–13.
                    tmpsecondData = 0x10;//Enable Pre-Charge
                    result = (ushort)(result | tmpsecondData << 8);
                }
                // The range is ORed in as a full byte, so values up to 15 fit the low nibble and
                // larger ones spread into bits 4–7.
                result |= extendProperty.RLowAshRange;
            }
            else if (colorType == ColorType.Green)
            {
                if (extendProperty.GLowAshRange != 0)
                {
                    tmpsecondData = 0x40;//enable low G
                    result = (ushort) (result | tmpsecondData << 8);
                }

                if (extendProperty.GPrechargeFun)
                {
                    tmpsecondData = 0x10;//Enable Pre-Charge
                    result = (ushort)(result | tmpsecondData << 8);
                }

                result |= extendProperty.GLowAshRange;
            }
            else if (colorType == ColorType.Blue)
            {
                if (extendProperty.BLowAshRange != 0)
                {
                    tmpsecondData = 0x40;//enable low G
                    result = (ushort)(result | tmpsecondData << 8);
                }

                if (extendProperty.BPrechargeFun)
                {
                    tmpsecondData = 0x10;//Enable Pre-Charge
                    result = (ushort)(result | tmpsecondData << 8);
                }

                result |= extendProperty.BLowAshRange;
            }
            else if (colorType == ColorType.VRed)
            {
                if (extendProperty.VRLowAshRange != 0)
                {
                    tmpsecondData = 0x40;//enable low G
                    result = (ushort)(result | tmpsecondData << 8);
                }

                if (extendProperty.VRPrechargeFun)
                {
                    tmpsecondData = 0x10;//Enable Pre-Charge
                    result = (ushort)(result | tmpsecondData << 8);
                }

                result |= extendProperty.VRLowAshRange;
            }
            return result;
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares the first byte of incoming frames against this value.
            this._configChipType = ChipType.Chip_RT5924;
        }

        /// <summary>
        /// 得到阈值的字节数组。
        /// </summary>
        /// <param name="data">输出阈值的字节数组。</param>
        /// <returns>是否成功获取阈值的字节数组，是返回true，否返回false。</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Returns false with null; this chip is configured without a threshold.
            data = null;

            return false;
        }
    }
}
