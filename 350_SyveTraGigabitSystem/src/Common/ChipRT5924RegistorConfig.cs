/*
 * Encodes and decodes an RT5924 chip's per-colour extension settings, a LowAshRange value and a
 * PrechargeFun switch for each of red, green, blue and remote red. GetMask turns those settings
 * into four little-endian words via GetSecondDataFormExtend. FromBytes reads them back via
 * FromByteData after the usual length and chip-type checks. Both work on the same
 * ChipRT5924ExtendProperty instance, which the ExtendProperty accessor hands out and replaces
 * directly. ToBytes and GetThresholdByte produce no data, so only the mask frame carries settings.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// RT5924芯片配置
    /// </summary>
    public class ChipRT5924RegistorConfig : ChipRegistorConfigBase
    {

        /// <summary>
        /// RT5924芯片扩展属性
        /// </summary>
        private ChipRT5924ExtendProperty _extendProperty = new ChipRT5924ExtendProperty();

        public ChipRT5924ExtendProperty ExtendProperty
        {
            // The getter returns the stored instance itself and the setter replaces it, so edits
            // through a held reference change this config directly.
            get { return _extendProperty; }
            set
            {
                _extendProperty = value;
            }
        }

        /// <summary>
        /// Selects which colour's fields FromByteData and GetSecondDataFormExtend read or write.
        /// </summary>
        private enum ColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }

        /// <summary>
        /// 初始化芯片RT5924扩展属性
        /// </summary>
        /// <param name="extendProperty"></param>
        public ChipRT5924RegistorConfig(ChipRT5924ExtendProperty extendProperty)
        {
            _isUseThreshold = false;
            // The getter returns _extendProperty itself, so this copies the argument's values into
            // the field's instance instead of keeping the caller's object.
            extendProperty.CopyTo(ExtendProperty);
        }
        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {

            // Always null, since no gain frame is built for this chip; callers must handle a null
            // result.
            return null;
        }

        /// <summary>
        /// 32上位机通讯数据转换为芯片配置属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Null or wrongly sized frames are refused before anything is read.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeInt = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            // A frame for another chip type is refused and the settings stay unchanged.
            if (ChipTypeHelper.Parse(chipTypeInt.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 redValue = 0;
            UInt16 greenValue = 0;
            UInt16 blueValue = 0;
            UInt16 vredValue = 0;

            redValue = (UInt16)((data[4] << 8) + data[3]);
            greenValue = (UInt16)((data[6] << 8) + data[5]);
            blueValue = (UInt16)((data[8] << 8) + data[7]);
            vredValue = (UInt16)((data[10] << 8) + data[9]);

            // Each word is decoded into its own colour's fields. The calls share no state, so
            // their order does not matter.
            FromByteData(redValue, ColorType.Red);
            FromByteData(greenValue, ColorType.Green);
            FromByteData(blueValue, ColorType.Blue);
            FromByteData(vredValue, ColorType.VRed);
            return true;
        }    

        /// <summary>
        /// 获取掩码数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
           
            // Bytes 1 and 2 are constants, and each colour word comes from the current extension
            // settings, low byte first.
            UInt16 secondRegister = 0;
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xFF;
            data[2] = 0xFF;

            //扩展控制值
            secondRegister = GetSecondDataFormExtend(_extendProperty, ColorType.Red);
            // Example: RLowAshRange 5 with precharge on gives 0x4000 | 0x1000 | 0x05 = 0x5005, so
            // bytes 3 and 4 are 0x05 and 0x50.
            data[3] = (byte)(secondRegister & 0xFF);
            data[4] = (byte)((secondRegister>>8)&0xFF);

            secondRegister = GetSecondDataFormExtend(_extendProperty, ColorType.Green);
            data[5] = (byte)(secondRegister & 0xFF);
            data[6] = (byte)((secondRegister >> 8) & 0xFF);


            secondRegister = GetSecondDataFormExtend(_extendProperty, ColorType.Blue);
            data[7] = (byte)(secondRegister & 0xFF);
            data[8] = (byte)((secondRegister >> 8) & 0xFF);


            secondRegister = GetSecondDataFormExtend(_extendProperty, ColorType.VRed);
            data[9] = (byte)(secondRegister & 0xFF);
            data[10] = (byte)((secondRegister >> 8) & 0xFF);

            return true;
        }

        private void FromByteData(UInt16 data, ColorType  colorType)
        {
            if (colorType == ColorType.Red)
            {
                 // Bits 0–3 give LowAshRange, so it is always 0–15.
                 ExtendProperty.RLowAshRange = (byte)(data &0xF);

                 // Precharge counts as on only when bits 12–13 hold exactly 1; values 2 and 3
                 // count as off. Bit 14, which GetSecondDataFormExtend sets for a non-zero range,
                 // is not read back.
                 if ((byte)((data & 0x3000) >> 12) == 1)
                 {
                     ExtendProperty.RPrechargeFun = true;
                 }
                 else
                 {
                     ExtendProperty.RPrechargeFun = false;
                 }
            }
            else if (colorType == ColorType.Green )
            {
                ExtendProperty.GLowAshRange = (byte)(data & 0xF);

                if ((byte)((data & 0x3000) >> 12) == 1)
                {
                    ExtendProperty.GPrechargeFun = true;
                }
                else
                {
                    ExtendProperty.GPrechargeFun = false;
                }

            }
            else if (colorType == ColorType.Blue)
            {
                ExtendProperty.BLowAshRange = (byte)(data & 0xF);
                if ((byte)((data & 0x3000) >> 12) == 1)
                {
                    ExtendProperty.BPrechargeFun = true;
                }
                else
                {
                    ExtendProperty.BPrechargeFun = false;
                }
            }
            else if (colorType == ColorType.VRed)
            {
                ExtendProperty.VRLowAshRange = (byte)(data & 0xF);
                if ((byte)((data & 0x3000) >> 12) == 1)
                {
                    ExtendProperty.VRPrechargeFun = true;
                }
                else
                {
                    ExtendProperty.VRPrechargeFun = false;
                }

            }
        }


        /// <summary>
        /// 将扩展配置值转换成数据字节组装在XXL中
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(ChipRT5924ExtendProperty extendProperty, ColorType colorType)
        {
            UInt16 valueData = 0;
            UInt16 tmpData = 0;
            if (colorType == ColorType.Red)
            {
                // Bit 14 (0x4000) is set whenever the range is non-zero. For red, the plain
                // assignment acts like an OR because valueData is still 0 here.
                if (extendProperty.RLowAshRange != 0)
                {
                    tmpData = 0x40;
                    valueData = (UInt16)(tmpData << 8);
                }
                // Bit 12 (0x1000) marks precharge on, the value FromByteData checks in bits 12–13.
                if (extendProperty.RPrechargeFun)
                {
                    tmpData = 0x10;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                // The range is ORed in without masking, so only values 0–15 stay inside the bits
                // 0–3 that FromByteData reads.
                valueData = (UInt16)(valueData | (extendProperty.RLowAshRange));
            }
            else if (colorType == ColorType.Green)
            {
                if (extendProperty.GLowAshRange != 0)
                {
                    tmpData = 0x40;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                if (extendProperty.GPrechargeFun)
                {
                    tmpData = 0x10;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                valueData = (UInt16)(valueData | (extendProperty.GLowAshRange));
            }
            else if (colorType == ColorType.Blue)
            {
                if (extendProperty.BLowAshRange != 0)
                {
                    tmpData = 0x40;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                if (extendProperty.BPrechargeFun)
                {
                    tmpData = 0x10;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }

                valueData = (UInt16)(valueData | (extendProperty.BLowAshRange));
            }
            else if (colorType == ColorType.VRed)
            {
                if (extendProperty.VRLowAshRange != 0)
                {
                    tmpData = 0x40;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                if (extendProperty.VRPrechargeFun)
                {
                    tmpData = 0x10;
                    valueData = (UInt16)(valueData | (tmpData << 8));
                }
                valueData = (UInt16)(valueData |(extendProperty.VRLowAshRange));
            }
            return valueData;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            // FromBytes accepts only frames whose byte 0 matches this type.
            _configChipType = ChipType.Chip_RT5924;
        }

        /// <summary>
        /// This chip has no threshold grades, so callers always get null and false.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }
    }
}
