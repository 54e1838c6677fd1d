/*
 * Converts MY9862 register settings between the config object and an 11-byte image made of a
 * chip-type byte, two header bytes and four little-endian 16-bit colour words in the order Red,
 * Green, Blue, VRed. Per-colour compensation settings live in a ChipMY9862RGBExtendProperty
 * object. The gain fields and the detect-point choice come from inherited members. FromBytes
 * validates the image and then unpacks every field. ToBytes writes gains and the detect-point bit,
 * while GetMask writes the compensation fields through GetMaskData. Both use the chip type set by
 * SetConfigChipType in byte 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 表示MY9862芯片的寄存器配置
    /// </summary>
    public class ChipMY9862RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 获取或设置芯片扩展属性
        /// </summary>
        public ChipMY9862RGBExtendProperty ExtendProperty
        {
            get
            {
                // Returns the held extension object itself, so callers can change its colour
                // properties in place.
                return this._extendProperty;
            }
            set
            {
                // The setter passes the held instance as the target of CopyTo on the incoming
                // value, so the field keeps pointing at the same object.
                value.CopyTo(this._extendProperty);
            }
        }
        /// <summary>
        /// The field is created by its initializer, which runs before the constructor bodies, so
        /// the setter call in the overload has a target.
        /// </summary>
        private ChipMY9862RGBExtendProperty _extendProperty = new ChipMY9862RGBExtendProperty();

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9862RegistorConfig()
        {
            this._selectDetectPointType = DetectPointType.OpenCircuit;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">扩展属性</param>
        public ChipMY9862RegistorConfig(ChipMY9862RGBExtendProperty extendProperty)
        {
            // Defaults to open-circuit detection before taking the given extension settings
            // through the setter.
            this._selectDetectPointType = DetectPointType.OpenCircuit;
            this.ExtendProperty = extendProperty;
        }

        /// <summary>
        /// 转换为字节流
        /// </summary>
        /// <returns>字节数组</returns>
        public override byte[] ToBytes()
        {
            // ShortCircuit encodes as 1; OpenCircuit and any other value encode as 0.
            int selectDetectPointType = 0;
            switch (this.SelectDetectPointType)
            {
                case DetectPointType.OpenCircuit:
                    selectDetectPointType = 0;
                    break;
                case DetectPointType.ShortCircuit:
                    selectDetectPointType = 1;
                    break;
                default:
                    selectDetectPointType = 0;
                    break;
            }

            byte[] bytes = new byte[DATA_LEN];
            bytes[0] = (byte)this._configChipType;
            // These are fixed header bytes for this gain image.
            bytes[1] = 0x3f;//0011 1111
            bytes[2] = 0x01;


            // The detect-point choice occupies bit 8 of every colour word.
            ushort selectDetectPointTypeWord = (ushort)(selectDetectPointType << 8);

            // Each gain keeps only its top six bits. For example, BlueGain 0xFF >> 2 gives 63.
            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vredTemp = (byte)(this.VRedGain >> 2);
            // For example, red gain field 63 with open circuit gives word 0x003F.
            ushort dataWord = (ushort)(redTemp & 0x3f | selectDetectPointTypeWord);

            bytes[3] = (byte)dataWord;
            bytes[4] = (byte)(dataWord >> 8);

            // The 0xFFC0 mask carries bit 8 over from the previous word and clears the old gain,
            // so each colour word carries the same detect-point bit with its own gain.
            dataWord = (ushort)(greenTemp & 0x3f | dataWord & 0xFFC0);

            bytes[5] = (byte)dataWord;
            bytes[6] = (byte)(dataWord >> 8);

            dataWord = (ushort)(blueTemp & 0x3f | dataWord & 0xFFC0);

            bytes[7] = (byte)dataWord;
            bytes[8] = (byte)(dataWord >> 8);

            dataWord = (ushort)(vredTemp & 0x3f | dataWord & 0xFFC0);
            bytes[9] = (byte)dataWord;
            bytes[10] = (byte)(dataWord >> 8);
            return bytes;
        }

        /// <summary>
        /// 从字节流转换为芯片配置
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool FromBytes(byte[] data)
        {
            // Wrong length, an unrecognised chip byte, or a chip byte other than _configChipType
            // returns false with the config unchanged.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipType = data[0];
            if (!Common.ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            else
            {
                Common.ChipType refChipType = Common.ChipTypeHelper.Parse(chipType.ToString());
                if (refChipType != this._configChipType)
                {
                    return false;
                }
                else
                { }
            }

            // Each colour word is assembled as high byte << 8 plus low byte, so the low byte comes
            // first in the array.
            ushort red = (ushort)((data[4] << 8) + data[3]);
            ushort green = (ushort)((data[6] << 8) + data[5]);
            ushort blue = (ushort)((data[8] << 8) + data[7]);
            ushort vRed = (ushort)((data[10] << 8) + data[9]);

            // Only the VRed word's bit 8 decides the detect-point type; bit 8 in the other words
            // is ignored.
            int selectDetectPointType = (vRed >> 8) & 1;
            switch (selectDetectPointType)
            {
                case 0:
                    this.SelectDetectPointType = DetectPointType.OpenCircuit;
                    break;
                case 1:
                    {
                        this.SelectDetectPointType = DetectPointType.ShortCircuit;
                    };
                    break;
                default:
                    this.SelectDetectPointType = DetectPointType.OpenCircuit;
                    break;
            }

            // Each colour's compensation mode is bit 15 of its word.
            this._extendProperty.RedProperty.CompensationMode = GetCompensationMode(red);
            this._extendProperty.GreenProperty.CompensationMode = GetCompensationMode(green);
            this._extendProperty.BlueProperty.CompensationMode = GetCompensationMode(blue);
            this._extendProperty.VRedProperty.CompensationMode = GetCompensationMode(vRed);

            // Bits 14..12 give the 3-bit low-ash improvement value.
            this._extendProperty.RedProperty.LowAshImprovement = (byte)((red >> 12) & 7);
            this._extendProperty.GreenProperty.LowAshImprovement = (byte)((green >> 12) & 7);
            this._extendProperty.BlueProperty.LowAshImprovement = (byte)((blue >> 12) & 7);
            this._extendProperty.VRedProperty.LowAshImprovement = (byte)((vRed >> 12) & 7);

            // Bits 11..9 give the 3-bit first-sweep compensation value.
            this._extendProperty.RedProperty.FirstSweepCompensation = (byte)((red >> 9) & 7);
            this._extendProperty.GreenProperty.FirstSweepCompensation = (byte)((green >> 9) & 7);
            this._extendProperty.BlueProperty.FirstSweepCompensation = (byte)((blue >> 9) & 7);
            this._extendProperty.VRedProperty.FirstSweepCompensation = (byte)((vRed >> 9) & 7);

            //防鬼影电流补偿设置
            this._extendProperty.RedProperty.EliminateGhostingSet = (byte)((red >> 6) & 3);
            this._extendProperty.GreenProperty.EliminateGhostingSet = (byte)((green >> 6) & 3);
            this._extendProperty.BlueProperty.EliminateGhostingSet = (byte)((blue >> 6) & 3);
            this._extendProperty.VRedProperty.EliminateGhostingSet = (byte)((vRed >> 6) & 3);

            // 全局电流
            byte redCurrent = (byte)(red & 0x3f);
            byte greenCurrent = (byte)(green & 0x3f);
            byte blueCurrent = (byte)(blue & 0x3f);
            byte vredCurrent = (byte)(vRed & 0x3f);

            this.RedGain = (byte)(redCurrent << 2);
            this.GreenGain = (byte)(greenCurrent << 2);
            this.BlueGain = (byte)(blueCurrent << 2);
            this.VRedGain = (byte)(vredCurrent << 2);

            return true;
        }

        /// <summary>
        /// 数据转换为CompensationModePlus属性
        /// </summary>
        /// <param name="data">颜色数据</param>
        /// <returns>true-成功，false-失败</returns>
        private bool GetCompensationMode(ushort data)
        {
            // Returns true only when bit 15 of the colour word is set.
            if ((data & 0x8000) == 0x8000)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取配置掩码，有外部调用逻辑可知，当该函数返回布尔值为真时，data可用，否则不可用
        /// </summary>
        /// <param name="data">配置掩码</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool GetMask(out byte[] data)
        {
            // Always returns true with a full image; each colour word comes from GetMaskData.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xc0;
            data[2] = 0xff;

            ushort dataWord = GetMaskData(this._extendProperty.RedProperty);
            data[3] = (byte)dataWord;
            data[4] = (byte)(dataWord >> 8);
            dataWord = GetMaskData(this._extendProperty.GreenProperty);
            data[5] = (byte)dataWord;
            data[6] = (byte)(dataWord >> 8);
            dataWord = GetMaskData(this._extendProperty.BlueProperty);
            data[7] = (byte)dataWord;
            data[8] = (byte)(dataWord >> 8);
            dataWord = GetMaskData(this._extendProperty.VRedProperty);
            data[9] = (byte)dataWord;
            data[10] = (byte)(dataWord >> 8);
            return true;
        }

        /// <summary>
        /// 获取指定颜色配置数效掩码
        /// </summary>
        /// <param name="extend">指定颜色电流信息</param>
        /// <returns>数效掩码</returns>
        private ushort GetMaskData(ChipMY9862ExtendProperty extend)
        {
            // The word takes compensation mode at bit 15, low-ash at 14..12, first sweep at 11..9,
            // ghosting at 8..6 and the detect-point bit at 8. Inputs are shifted without masking,
            // so too-large values spill into higher fields.
            ushort data = 0;
            //补偿电流模式设置
            if (extend.CompensationMode)
            {
                data = 0x8000;
            }
            else
            { }

            //低灰改善设置
            data = (ushort)(data | (extend.LowAshImprovement << 12));

            //第一次扫描补偿电流
            data = (ushort)(data | (extend.FirstSweepCompensation << 9));

            //防鬼影电流补偿设置
            data = (ushort)(data | (extend.EliminateGhostingSet << 6));

            // The detect-point bit here uses the same encoding as ToBytes, so both images agree on
            // bit 8.
            int selectDetectPointType = 0;
            switch (this.SelectDetectPointType)
            {
                case DetectPointType.OpenCircuit:
                    selectDetectPointType = 0;
                    break;
                case DetectPointType.ShortCircuit:
                    selectDetectPointType = 1;
                    break;
                default:
                    selectDetectPointType = 0;
                    break;
            }

            //选择打点方式
            data = (ushort)((selectDetectPointType << 8) | data);
            return data;
        }

        /// <summary>
        /// 获取阈值字节数据
        /// </summary>
        /// <param name="data">阈值字节数据</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // The chip has no threshold bytes here, so data is null even though the method reports
            // success.
            data = null;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes accepts only images whose byte 0 matches this value.
            this._configChipType = ChipType.Chip_MY9862;
        }
    }
}
