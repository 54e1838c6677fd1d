/*
 * Builds and reads SM16027 configuration frames made of four 16-bit words, one per color (red,
 * green, blue, VRed), stored low byte first in bytes 3–10 after the chip-type byte. In normal
 * mode, ToBytes packs the inherited gains divided by four into the words, and GetMask fills the
 * per-color improvement fields and the ghost-clear bit 15 through GetDataFromExtend. In advanced
 * mode, both methods copy the four raw RegValueConfigFirst words with 0xFF in bytes 1–2. FromBytes
 * decodes the improvement fields, the ghost-clear flag, the gains and the mode back into the
 * extend property and the inherited gains.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// chip SM16027寄存器配置类
    /// </summary>
    public class ChipSM16027RegistorConfig : ChipRegistorConfigBase
    {

        #region 成员变量

        /// <summary>
        /// 扩展属性字段
        /// </summary>
        private ChipSM16027ExtendProperty _extendProperty = new ChipSM16027ExtendProperty();

        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// Selects which extend-property fields GetDataFromExtend reads; VRed reuses the red
            /// fields.
            /// </summary>
            Red = 0,
            Green,
            Blue,
            VRed
        }
        #endregion 成员变量

        #region 属性

        /// <summary>
        /// The setter copies the value into the held instance through CopyTo, so the getter keeps
        /// returning the same object.
        /// </summary>
        public ChipSM16027ExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                value.CopyTo(_extendProperty);
            }
        }

        #endregion 属性

        #region 构造函数
        
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChipSM16027RegistorConfig()
        {
            _isUseThreshold = false;
            // Marks ghost clearing as supported; whether it is applied depends on _isClearGhost,
            // which sets bit 15 of each normal-mode mask word.
            _isSupportGhostClear = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isClearGhost"></param>
        /// <param name="extendProperty"></param>
        public ChipSM16027RegistorConfig(bool isClearGhost, ChipSM16027ExtendProperty extendProperty)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
            // Goes through the property setter, so the passed values are copied into
            // _extendProperty and the passed object is not kept.
            ExtendProperty = extendProperty;
        }

        #endregion 构造函数

        #region 继承方法
        
        /// <summary>
        /// 转为字节型数据
        /// </summary>
        public override byte[] ToBytes()
        {
           
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;

            // Normal mode packs gains into computed words with bytes 1/2 set to 0x00/0x1F;
            // advanced mode copies the raw configured words.
            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0x00;
                data[2] = 0x1F;
                ushort cmd = 0;
                // Gains are cut to 6 bits by shifting right 2, and FromBytes shifts them back
                // left, so the low two bits are lost: 0xFF becomes 63 and reads back as 0xFC.
                byte redGain = (byte)(RedGain >> 2);
                byte greenGain = (byte)(GreenGain >> 2);
                byte blueGain = (byte)(BlueGain >> 2);
                byte vRedGain = (byte)(VRedGain >> 2);
                // Shifting left by 4 puts the 6-bit gain at bits 4–9, and the 0x1F00 mask keeps
                // only bits 8–12 of that; red gain 0xFF gives 63 << 4 = 0x3F0, masked to 0x0300,
                // so bytes 3/4 are 0x00/0x03.
                cmd = (ushort)((redGain << 4) & 0x1F00);
                data[3] = (byte)(cmd);
                data[4] = (byte)(cmd >> 8);
                // Each word merges its own masked gain with the previous word's bits outside 8–12
                // (mask 0xE0FF); the earlier words hold only bits 8–12, so those merged bits are
                // zero.
                cmd = (ushort)(((greenGain << 4) & 0x1F00) | (cmd & 0xE0FF));
                data[5] = (byte)(cmd);
                data[6] = (byte)(cmd >> 8);
                cmd = (ushort)(((blueGain << 4) & 0x1F00) | (cmd & 0xE0FF));
                data[7] = (byte)(cmd);
                data[8] = (byte)(cmd >> 8);
                // The VRed word uses mask 0x03F0, which keeps all six gain bits at 4–9; a VRed
                // gain of 0x80 gives 32 << 4 = 0x0200.
                cmd = (ushort)(((vRedGain << 4) & 0x03F0) | (cmd & 0xE0FF));
                data[9] = (byte)(cmd);
                data[10] = (byte)(cmd >> 8);
            }
            else
            {
                // Advanced mode writes the four configured words unchanged, with 0xFF in bytes 1
                // and 2.
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)(ExtendProperty.RedRegValueConfigFirst);
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(ExtendProperty.GreenRegValueConfigFirst);
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(ExtendProperty.BlueRegValueConfigFirst);
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(ExtendProperty.VRedRegValueConfigFirst);
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }

            return data;
        }

        /// <summary>
        /// 从字节型数据到结构
        /// </summary>
        /// <param name="data">字节数据</param>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType configChipType = ChipTypeHelper.Parse(chipType.ToString());
            if (configChipType != _configChipType)
            {
                return false;
            }
            ushort redCmd = 0;
            ushort greenCmd = 0;
            ushort blueCmd = 0;
            ushort vredCmd = 0;
            // Each word is rebuilt low byte first; the per-color fields come from bits 13–14, bit
            // 7 and bits 1–3, and the VRed word's fields are not read.
            redCmd = (ushort)(data[4] << 8 | data[3]);
            greenCmd = (ushort)(data[6] << 8 | data[5]);
            blueCmd = (ushort)(data[8] << 8 | data[7]);
            vredCmd = (ushort)(data[10] << 8 | data[9]);
            //低灰改善强弱                     
            _extendProperty.RLowAshPitsImprove = (byte)((redCmd >> 13) & 0x03);
            _extendProperty.GLowAshPitsImprove = (byte)((greenCmd >> 13) & 0x03);
            _extendProperty.BLowAshPitsImprove = (byte)((blueCmd >> 13) & 0x03);
            //变灰强度改善强弱
            _extendProperty.RVanishingStrength = (byte)((redCmd >> 7) & 0x01);
            _extendProperty.GVanishingStrength = (byte)((greenCmd >> 7) & 0x01);
            _extendProperty.BVanishingStrength = (byte)((blueCmd >> 7) & 0x01);
            //亮灰点逼近级次
            _extendProperty.RLowAshImprovement = (byte)((redCmd >> 1) & 0x07);
            _extendProperty.GLowAshImprovement = (byte)((greenCmd >> 1) & 0x07);
            _extendProperty.BLowAshImprovement = (byte)((blueCmd >> 1) & 0x07);
            // Advanced mode is inferred when any of the four words has a bit of 0x71 set (bits 0,
            // 4, 5 or 6); a normal-mode GetMask frame with each field inside its bit width uses
            // only bits 1–3, 7 and 13–15, so it decodes as normal mode.
            if (!(((redCmd & 0x71) == 0) && ((greenCmd & 0x71) == 0) &&
                ((blueCmd & 0x71) == 0)) || ((vredCmd & 0x71) != 0))
            {
                ExtendProperty.IsAdvancedMode = true;
            }
            else
            {
                ExtendProperty.IsAdvancedMode = false;
            }
            // Bit 15 of the red word alone decides the ghost-clear flag.
            if ((UInt16)(redCmd & 0x8000) == 0x8000)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }
            // Gains are read as 6-bit values from bits 4–9 and multiplied by 4; a field of 0x20
            // gives 0x80.
            byte redGain = (byte)((redCmd >> 4) & 0x3F);
            byte greenGain = (byte)((greenCmd >> 4) & 0x3F);
            byte blueGain = (byte)((blueCmd >> 4) & 0x3F);
            byte vRedGain = (byte)((vredCmd >> 4) & 0x3F);
            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vRedGain << 2);
            return true;
        }

        /// <summary>
        /// 取掩码
        /// </summary>
        /// <param name="data">掩码数据</param>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            // Normal-mode masks use bytes 1/2 = 0xFF/0xE0 and one generated word per color.
            if (!_extendProperty.IsAdvancedMode)
            {
                data[1] = 0xFF;
                data[2] = 0xE0;
                ushort cmdMask = 0;
                cmdMask = GetDataFromExtend(_extendProperty, ColorType.Red);
                data[3] = (byte)(cmdMask & 0xFF);
                data[4] = (byte)((cmdMask >> 8) & 0xFF);
                cmdMask = GetDataFromExtend(_extendProperty, ColorType.Green);
                data[5] = (byte)(cmdMask & 0xFF);
                data[6] = (byte)((cmdMask >> 8) & 0xFF);
                cmdMask = GetDataFromExtend(_extendProperty, ColorType.Blue);
                data[7] = (byte)(cmdMask & 0xFF);
                data[8] = (byte)((cmdMask >> 8) & 0xFF);
                cmdMask = GetDataFromExtend(_extendProperty, ColorType.VRed);
                data[9] = (byte)(cmdMask & 0xFF);
                data[10] = (byte)((cmdMask >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                data[3] = (byte)(ExtendProperty.RedRegValueConfigFirst);
                data[4] = (byte)(ExtendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(ExtendProperty.GreenRegValueConfigFirst);
                data[6] = (byte)(ExtendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(ExtendProperty.BlueRegValueConfigFirst);
                data[8] = (byte)(ExtendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(ExtendProperty.VRedRegValueConfigFirst);
                data[10] = (byte)(ExtendProperty.VRedRegValueConfigFirst >> 8);
            }

            return true;
        }

        /// <summary>
        /// 根据扩展属性获取数据
        /// </summary>
        /// <param name="extendProperty">选择的扩展属性</param>
        /// <param name="colorType">颜色类型</param>
        /// <returns>根据扩展属性生成的配置数据</returns>
        private ushort GetDataFromExtend(ChipSM16027ExtendProperty extendProperty, ColorType colorType)
        {
            UInt16 cmd = 0;
            // The ghost-clear bit 15 depends only on _isClearGhost, so it is the same in all four
            // words.
            if (_isClearGhost)
            {
                cmd = 0x8000;
            }
            // VRed is built from the red fields, so its word always equals the red word.
            if ((colorType == ColorType.Red) || (colorType == ColorType.VRed))
            {
                // Field positions mirror FromBytes: 2 bits at 13–14, 1 bit at 7, and 3 bits at
                // 1–3. With ghost clear on, pits 2, vanishing 1 and improvement 5, the word is
                // 0x8000 | 0x4000 | 0x80 | 0x0A = 0xC08A.
                cmd |= (ushort)(_extendProperty.RLowAshPitsImprove << 13);
                cmd |= (ushort)(_extendProperty.RVanishingStrength << 7);
                cmd |= (ushort)(_extendProperty.RLowAshImprovement << 1);
            }
            else if (colorType == ColorType.Green)
            {
                cmd |= (ushort)(_extendProperty.GLowAshPitsImprove << 13);
                cmd |= (ushort)(_extendProperty.GVanishingStrength << 7);
                cmd |= (ushort)(_extendProperty.GLowAshImprovement << 1);
            }
            else if (colorType == ColorType.Blue)
            {
                cmd |= (ushort)(_extendProperty.BLowAshPitsImprove << 13);
                cmd |= (ushort)(_extendProperty.BVanishingStrength << 7);
                cmd |= (ushort)(_extendProperty.BLowAshImprovement << 1);
            }
            return cmd;
        }

        /// <summary>
        /// 设置ConfigChipType
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares byte 0 against this value, and ToBytes and GetMask write it into
            // byte 0.
            _configChipType = ChipType.Chip_SM16027;
        }

        /// <summary>
        /// 获取阈值设置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold frame, matching the _isUseThreshold = false set in both
            // constructors.
            data = null;
            return false;
        }

        #endregion 继承方法
        
    }
}
