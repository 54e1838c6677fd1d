/*
 * Converts an SM16136 configuration to and from an 11-byte register buffer made of the chip type,
 * two fixed bytes and four little-endian 16-bit colour words (red, green, blue, VRed). ToBytes
 * writes only the gains in bits 4–9 plus a constant 0x0400. GetMask builds each word from that
 * colour's own extended settings through GetDataFromExtend. FromBytes reads the gains and every
 * colour's extended settings back from the words, writing them into the four private instances
 * that the properties expose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16136的寄存器
    /// </summary>
    public class ChipSM16136RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// The getter returns the stored instance itself, so edits to it change this configuration
        /// directly. The setter copies values into the stored instance instead of replacing it.
        /// </summary>
        public ChipSM16136ExtendProperty RedChip16136Extend
        {
            get
            {
                return _redChip16136Extend;
            }
            set
            {
                value.CopyTo(_redChip16136Extend);
            }
        }
        public ChipSM16136ExtendProperty GreenChip16136Extend
        {
            get
            {
                return _greenChip16136Extend;
            }
            set
            {
                value.CopyTo(_greenChip16136Extend);
            }
        }
        public ChipSM16136ExtendProperty BlueChip16136Extend
        {
            get
            {
                return _blueChip16136Extend;
            }
            set
            {
                value.CopyTo(_blueChip16136Extend);
            }
        }
        public ChipSM16136ExtendProperty VRedChip16136Extend
        {
            get
            {
                return _vRedChip16136Extend;
            }
            set
            {
                value.CopyTo(_vRedChip16136Extend);
            }
        }

        private ChipSM16136ExtendProperty _redChip16136Extend = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _greenChip16136Extend = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _blueChip16136Extend = new ChipSM16136ExtendProperty();
        private ChipSM16136ExtendProperty _vRedChip16136Extend = new ChipSM16136ExtendProperty();

        /// <summary>
        /// Threshold use is turned on and each argument is copied into the private instances, so
        /// later changes to the caller's objects do not reach this configuration.
        /// </summary>
        public ChipSM16136RegistorConfig(ChipSM16136ExtendProperty redExtend, ChipSM16136ExtendProperty greenExtend, ChipSM16136ExtendProperty blueExtend, ChipSM16136ExtendProperty vRedExtend, bool isOpenClearBlankLine)
        {
            _isUseThreshold = true;
            _isOpenClearBlankLine = isOpenClearBlankLine;
            redExtend.CopyTo(_redChip16136Extend);
            greenExtend.CopyTo(_greenChip16136Extend);
            blueExtend.CopyTo(_blueChip16136Extend);
            vRedExtend.CopyTo(_vRedChip16136Extend);
        }

        public ChipSM16136RegistorConfig(ChipSM16136ExtendProperty redExtend, ChipSM16136ExtendProperty greenExtend, ChipSM16136ExtendProperty blueExtend, ChipSM16136ExtendProperty vRedExtend)
        {
            _isUseThreshold = true;
            _isOpenClearBlankLine = false;
            redExtend.CopyTo(_redChip16136Extend);
            greenExtend.CopyTo(_greenChip16136Extend);
            blueExtend.CopyTo(_blueChip16136Extend);
            vRedExtend.CopyTo(_vRedChip16136Extend);
        }

        /// <summary>
        /// Without arguments, threshold use and blank-line clearing are off, and each colour keeps
        /// a default extended setting.
        /// </summary>
        public ChipSM16136RegistorConfig()
        {
            _isUseThreshold = false;
            _isOpenClearBlankLine = false;
        }

        /// <summary>
        /// Example: BlueGain 64 gives 16, shifted to 0x100 and ORed with the kept 0x0400 to 0x0500,
        /// so data[7] = 0x00 and data[8] = 0x05.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0xf0;
            data[2] = 0x03;

            ushort itemData = 0;

            // 后OE宽度
            itemData = 0x0400;

            byte redTemp = (byte)(this.RedGain >> 2);
            byte greenTemp = (byte)(this.GreenGain >> 2);
            byte blueTemp = (byte)(this.BlueGain >> 2);
            byte vRedTemp = (byte)(this.VRedGain >> 2);

            // 设置红色数据
            itemData = (ushort)((redTemp << 4 & 0x3f0) | itemData);
            data[3] = (byte)(itemData);
            data[4] = (byte)(itemData >> 8);

            // 设置绿色数据
            itemData = (ushort)((greenTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[5] = (byte)(itemData);
            data[6] = (byte)(itemData >> 8);

            // 设置蓝色数据
            itemData = (ushort)((blueTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[7] = (byte)(itemData);
            data[8] = (byte)(itemData >> 8);

            // 设置视着灯颜色数据
            itemData = (ushort)((vRedTemp << 4 & 0x3f0) | (itemData & 0xfc0f));
            data[9] = (byte)(itemData);
            data[10] = (byte)(itemData >> 8);

            return data;
        }

        public override bool FromBytes(byte[] data)
        {
            if (null == data || data.Length != DATA_LEN)
            {
                return false;
            }

            int value = data[0];

            if (!ChipTypeHelper.IsDefined(value))
            {
                return false;
            }

            //判断类型是否匹配
            if (ChipTypeHelper.Parse(value.ToString()) != _configChipType)
            {
                return false;
            }

            ushort itemDataRed = 0;
            ushort itemDataGreen = 0;
            ushort itemDataBlue = 0;
            ushort itemDataVRed = 0;

            itemDataRed = (ushort)((data[4] << 8) + data[3]);
            itemDataGreen = (ushort)((data[6] << 8) + data[5]);
            itemDataBlue = (ushort)((data[8] << 8) + data[7]);
            itemDataVRed = (ushort)((data[10] << 8) + data[9]);

            // Extended settings are parsed from all four words, VRed included, before the gains. A
            // buffer produced by ToBytes has bits 0–2 and 12–14 clear, so every colour reads back
            // with both enables off and both values 0.
            GetExtendProperty(itemDataRed, ColorType.Red);
            GetExtendProperty(itemDataGreen, ColorType.Green);
            GetExtendProperty(itemDataBlue, ColorType.Blue);
            GetExtendProperty(itemDataVRed, ColorType.VRed);

            //解析出增益
            byte redGain = (byte)((itemDataRed >> 4) & 0x3F);
            byte greenGain = (byte)((itemDataGreen >> 4) & 0x3F);
            byte blueGain = (byte)((itemDataBlue >> 4) & 0x3F);
            byte vRedGain = (byte)((itemDataVRed >> 4) & 0x3F);

            RedGain = (byte)(redGain << 2);
            GreenGain = (byte)(greenGain << 2);
            BlueGain = (byte)(blueGain << 2);
            VRedGain = (byte)(vRedGain << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];

            data[0] = (byte)_configChipType;

            data[1] = 0x0f;
            data[2] = 0xfc;


            //实现扩展属性
            ushort itemRedExten = 0xFF;
            itemRedExten = GetDataFromExtend(_redChip16136Extend);
            data[3] = (byte)(itemRedExten & 0xff);
            data[4] = (byte)((itemRedExten >> 8) & 0xff);
            ushort itemGreenExten = 0xFF;
            itemGreenExten = GetDataFromExtend(_greenChip16136Extend);
            data[5] = (byte)(itemGreenExten & 0xff);
            data[6] = (byte)((itemGreenExten >> 8) & 0xff);
            ushort itemBlueExten = 0xFF;
            itemBlueExten = GetDataFromExtend(_blueChip16136Extend);
            data[7] = (byte)(itemBlueExten & 0xff);
            data[8] = (byte)((itemBlueExten >> 8) & 0xff);
            ushort itemVredExten = 0xFF;
            itemVredExten = GetDataFromExtend(_vRedChip16136Extend);
            data[9] = (byte)(itemVredExten & 0xff);
            data[10] = (byte)((itemVredExten >> 8) & 0xff);


            return true;
        }

        /// <summary>
        /// Starts from the fixed pattern 0x8408 (bits 15, 10 and 3) and ORs in the colour's
        /// settings: LowImproveEnable at bit 14, LowImproveValue from bit 12, BlankingVoltage from
        /// bit 1 and BlankingEnable at bit 0. Example: enable on, value 2, voltage 3 and blanking
        /// on give 0x8408 | 0x4000 | 0x2000 | 0x0006 | 0x0001 = 0xE40F.
        /// </summary>
        private ushort GetDataFromExtend(ChipSM16136ExtendProperty extend)
        {
            ushort itemExten = 0x8408;
            if (_isOpenClearBlankLine)
            {
                itemExten = 0x8408;
            }
            // 使能PWM_DSING导致OE抖动的功能
            if (extend.LowImproveEnable)
            {
                itemExten |= 0x4000;
            }

            // Values are shifted without masking, so only a LowImproveValue and a BlankingVoltage
            // of 0–3 stay inside the two-bit fields that GetExtendProperty reads back.
            itemExten = (ushort)(itemExten | extend.LowImproveValue << 12);
            itemExten = (ushort)(itemExten | extend.BlankingVoltage << 1);
            // 根据消隐功能来选择是否消隐
            if (extend.BlankingEnable)
            {
                itemExten |= 0x1;
            }

            return itemExten;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // Always fails with a null buffer, whatever _isUseThreshold holds.
            data = null;
            return false;
        }

        /// <summary>
        /// Tells GetExtendProperty which private instance receives the parsed settings.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }

        /// <summary>
        /// Decodes one word into a fresh instance and copies it into the colour's private instance;
        /// any colour other than Blue, Green or Red goes to VRed. The fixed bits 3, 10 and 15 that
        /// GetDataFromExtend sets are not read.
        /// </summary>
        private void GetExtendProperty(ushort data, ColorType colorType)
        {
            ChipSM16136ExtendProperty item = new ChipSM16136ExtendProperty();
            if ((data & 0x4000) == 0x4000)
            {
                item.LowImproveEnable = true;
            }
            else
            {
                item.LowImproveEnable = false;
            }
            item.LowImproveValue = (ushort)((data & 0x3000) >> 12);
            item.BlankingVoltage = (byte)((data & 0x0006) >> 1);
            if ((data & 0x0001) == 0x0001)
            {
                item.BlankingEnable = true;
            }
            else
            {
                item.BlankingEnable = false;
            }
            if (colorType == ColorType.Blue)
            {
                item.CopyTo(_blueChip16136Extend);
            }
            else if (colorType == ColorType.Green)
            {
                item.CopyTo(_greenChip16136Extend);
            }
            else if (colorType == ColorType.Red)
            {
                item.CopyTo(_redChip16136Extend);
            }
            else
            {
                item.CopyTo(_vRedChip16136Extend);
            }
        }

        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16136;
        }
    }
}
