/*
 * Maps this chip's per-channel extension settings and a shared ghost-clear flag to and from a
 * DATA_LEN-byte frame. The frame holds the chip type, a header pair and four 16-bit register
 * words, low byte first, for red, green, blue and VRed. Only the high byte of each word carries
 * settings: blanking in bits 2–4, ghost clear in bit 5 and color compensation in bits 6–7.
 * GetExtendPropertyData builds that byte for GetMask, and GetHWData parses it in FromBytes.
 * ToBytes sends only the chip type over zero bytes, and the chip has no threshold, so
 * GetThresholdByte reports failure.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5166芯片操作配置寄存器类。
    /// </summary>
    public class ChipMBI5166RegistorConfig : ChipRegistorConfigBase
    {
        private enum LEDColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// 获取或设置芯片5166扩展实体。
        /// </summary>
        public Chip5166RGBVExtendPropey ExtendProperty
        {
            // The getter returns the result of Clone rather than the field. Changes made on the
            // returned object take effect only after it is assigned back through the setter, which
            // calls CopyTo into the existing field.
            get { return (Chip5166RGBVExtendPropey)_extendProperty.Clone(); }
            set { value.CopyTo(_extendProperty); }
        }
        private Chip5166RGBVExtendPropey _extendProperty = new Chip5166RGBVExtendPropey();

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="isGhostClear"></param>
        public ChipMBI5166RegistorConfig(Chip5166RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            // This constructor marks ghost clearing as supported and takes its starting state from
            // isGhostClear; the parameterless constructor sets neither field.
            this._isUseThreshold = false;
            this._isSupportGhostClear = true;
            this._isClearGhost = isGhostClear;
        
            // The argument is not kept; its values go through CopyTo into the field created at
            // declaration.
            extendProperty.CopyTo(_extendProperty);
        }

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipMBI5166RegistorConfig()
        {
            this._isUseThreshold = false;
        }

        /// <summary>
        /// 将当前MBI5166芯片配置类转换成字节数组。
        /// 5166 扩展数据先为空白数据
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            // Register bytes 3 onward stay zero, so this frame carries only the chip type.
            byte[] result = new byte[DATA_LEN];

            result[0] = (byte)this._configChipType;
            result[1] = 0x00;
            result[2] = 0x00;

            return result;
        }

        /// <summary>
        /// 字节数组还原成当前MBI5166芯片。
        /// 5166 扩展数据先为空白数据
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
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

                        tmpRedData = (UInt16)((data[4] << 8) + data[3]);
                        tmpGreenData = (UInt16)((data[6] << 8) + data[5]);
                        tmpBlueData = (UInt16)((data[8] << 8) + data[7]);
                        tmpVRedData = (UInt16)((data[10] << 8) + data[9]);

                        // Each channel's high byte is decoded into its own extension entry, and
                        // ref lets GetHWData write straight into those field entries.
                        GetHWData(tmpRedData,  ref _extendProperty.RedProperty);
                        GetHWData(tmpGreenData, ref _extendProperty.GreenProperty);
                        GetHWData(tmpBlueData, ref _extendProperty.BlueProperty);
                        GetHWData(tmpVRedData, ref _extendProperty.VRedProperty);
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
            data = new byte[DATA_LEN];

            data[0] = (byte)this._configChipType;

            // Unlike ToBytes, the mask frame fills all four register words from the extension
            // settings.
            data[1] = 0xff;
            data[2] = 0xff;

            UInt16 tmpMask = GetExtendPropertyData(_extendProperty.RedProperty);

            data[3] = (byte)tmpMask;
            data[4] = ((byte)(tmpMask >> 8));

            tmpMask = GetExtendPropertyData(_extendProperty.GreenProperty);

            data[5] = (byte)tmpMask;
            data[6] = ((byte)(tmpMask >> 8));

            tmpMask = GetExtendPropertyData(_extendProperty.BlueProperty);

            data[7] = (byte)tmpMask;
            data[8] = ((byte)(tmpMask >> 8));

            tmpMask = GetExtendPropertyData(_extendProperty.VRedProperty);

            data[9] = (byte)tmpMask;
            data[10] = ((byte)(tmpMask >> 8));

            return true;
        }

        /// <summary>
        /// 得到硬件的数据。
        /// </summary>
        /// <param name="data">要解析的数据。</param>
        /// <param name="extendProperty">待配置的扩展属性实体。</param>
        private void GetHWData(UInt16 data, ref ChipMBI5166ExtendProperty extendProperty)
        {
            // Only the high byte matters here; the low byte, which GetExtendPropertyData fills
            // with fixed bits, is ignored.
            byte tmpData = (byte)(data >> 8);

            extendProperty.SetBlanking = (byte)((tmpData >> 2) & 0x07);
            extendProperty.ColorCompensate = (byte)((tmpData >> 6) & 0x03);

            // _isClearGhost is a single field shared by all channels, so after FromBytes it holds
            // the bit from the last word parsed, the VRed register.
            if ((tmpData & 0x20) == 0x20)
                this._isClearGhost = true;
            else
                this._isClearGhost = false;
        }

        /// <summary>
        /// 生成扩展属性掩码值。
        /// </summary>
        /// <param name="extendProperty">扩展属性实体。</param>
        /// <returns>获取寄存器的掩码值。</returns>
        private UInt16 GetExtendPropertyData(ChipMBI5166ExtendProperty extendProperty)
        {
            // 0x16B supplies fixed bits in the low byte and bit 8 of every mask word; the settings
            // are then ORed into the high byte.
            UInt16 result = 0x16B;
            byte tmpData = 0x00;
            
            // ColorCompensate is expected in 0–3 and SetBlanking in 0–7, the widths GetHWData
            // reads back. Larger values are cut off by the byte cast or spill into neighboring
            // bits such as the ghost-clear bit.
            tmpData = (byte)(extendProperty.ColorCompensate << 6);

            tmpData = (byte)(tmpData | (extendProperty.SetBlanking << 2));

            if (_isClearGhost)
                tmpData |= 0x20;

            // Example: ColorCompensate 2, SetBlanking 3 and ghost clear on give 0x80 | 0x0C | 0x20
            // = 0xAC. The word is 0xAD6B, sent as 0x6B then 0xAD.
            result = (UInt16)(result | (tmpData << 8));
            return result;
        }

        /// <summary>
        /// 得到阈值的字节数组。
        /// </summary>
        /// <param name="data">输出阈值的字节数组。</param>
        /// <returns>是否成功获取阈值的字节数组，是返回true，否返回false。</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // Returns false with null, in line with both constructors setting _isUseThreshold to
            // false.
            data = null;

            return false;
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            this._configChipType = ChipType.Chip_MBI5166;
        }
    }
}
