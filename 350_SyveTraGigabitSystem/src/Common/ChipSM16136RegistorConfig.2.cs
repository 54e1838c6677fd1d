/*
 * Converts SM16136 settings between a DATA_LEN register packet and two forms: four per-colour
 * ChipSM16136ExtendProperty objects and the colour gains. ToBytes packs only the gains, as a 6-bit
 * field in bits 4-9 of four little-endian words over a fixed 0x0400. GetMask packs each colour's
 * extension fields into one word through GetDataFromExtend. FromBytes checks the chip type, then
 * GetExtendProperty decodes every word into its colour's object before the gains are read from the
 * same words. The four private fields are created at declaration and are only filled through
 * CopyTo, never reassigned.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SM16136芯片寄存器配置文件
    /// </summary>
    public class ChipSM16136RegistorConfig : ChipRegistorConfigBase
    {
        #region 枚举
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType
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
            /// VertualRed颜色
            /// </summary>
            VRed
        }
        #endregion
        #region 属性
        /// <summary>
        ///16136Red芯片的扩展功能
        /// </summary>
        public ChipSM16136ExtendProperty RedChip16136Extend
        {
            get
            {
                // Returns the field itself, while the setter copies values into that field instead
                // of replacing it.
                return _redChip16136Extend;
            }
            set
            {
                value.CopyTo(_redChip16136Extend);
            }
        }

        /// <summary>
        ///16136Green芯片的扩展功能
        /// </summary>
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

        /// <summary>
        ///16136Blue芯片的扩展功能
        /// </summary>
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

        /// <summary>
        ///16136VRed芯片的扩展功能
        /// </summary>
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
        #endregion
        #region 变量

        /// <summary>
        /// Red芯片的扩展功能数据
        /// </summary>
        ChipSM16136ExtendProperty _redChip16136Extend = new ChipSM16136ExtendProperty();

        /// <summary>
        /// Green芯片的扩展功能数据
        /// </summary>
        ChipSM16136ExtendProperty _greenChip16136Extend = new ChipSM16136ExtendProperty();

        /// <summary>
        /// Blue芯片的扩展功能数据
        /// </summary>
        ChipSM16136ExtendProperty _blueChip16136Extend = new ChipSM16136ExtendProperty();

        /// <summary>
        /// VertualRed芯片的扩展功能数据
        /// </summary>
        ChipSM16136ExtendProperty _vRedChip16136Extend = new ChipSM16136ExtendProperty();
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="redExtend">Red芯片的扩展功能</param>
        /// <param name="greenExtend">Green芯片的扩展功能</param>
        /// <param name="blueExtend">Blue芯片的扩展功能</param>
        /// <param name="vRedExtend">VirtualRed芯片的扩展功能</param>
        /// <param name="isOpenClearBlankLine">是否开启非白平衡消隐</param>
        public ChipSM16136RegistorConfig(ChipSM16136ExtendProperty redExtend, ChipSM16136ExtendProperty greenExtend, ChipSM16136ExtendProperty blueExtend, ChipSM16136ExtendProperty vRedExtend, Boolean isOpenClearBlankLine)
        {
            // Only these extension-taking constructors turn the threshold on; the parameterless
            // one leaves it off.
            _isUseThreshold = true;
            _isOpenClearBlankLine = isOpenClearBlankLine;
            // Each argument is passed to CopyTo together with its matching field; the argument
            // object itself is not kept.
            redExtend.CopyTo(_redChip16136Extend);
            greenExtend.CopyTo(_greenChip16136Extend);
            blueExtend.CopyTo(_blueChip16136Extend);
            vRedExtend.CopyTo(_vRedChip16136Extend);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="redExtend">Red芯片的扩展功能</param>
        /// <param name="greenExtend">Green芯片的扩展功能</param>
        /// <param name="blueExtend">Blue芯片的扩展功能</param>
        /// <param name="vRedExtend">VirtualRed芯片的扩展功能</param>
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
        /// 构造函数
        /// </summary>
        public ChipSM16136RegistorConfig()
        {
            // With no arguments, the four extension fields keep the objects created at
            // declaration.
            _isUseThreshold = false;
            _isOpenClearBlankLine = false;
        }
        #endregion
        #region 功能函数

        /// <summary>
        /// 该函数按字节返回一个寄存器数据包
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xF0;
            data[2] = 0x03;
            //从byte序列4开始存入寄存器数据
            UInt16 chipRegistor = 0;
            chipRegistor = 0x0400;
            // Uses the same gain packing as the other chips: a RedGain of 0xFF gives the word
            // 0x07F0, stored as 0xF0 then 0x07.
            byte red = (byte)(RedGain >> 2);
            byte green = (byte)(GreenGain >> 2);
            byte blue = (byte)(BlueGain >> 2);
            byte vRed = (byte)(VRedGain >> 2);
            chipRegistor = (UInt16)(((red << 4) & 0x03f0) | (chipRegistor));
            data[3] = (byte)chipRegistor;
            data[4] = (byte)(chipRegistor >> 8);
            // 0xFC0F resets the reused word to the fixed 0x0400 before the next gain is merged.
            chipRegistor = (UInt16)(((green << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[5] = (byte)chipRegistor;
            data[6] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((blue << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[7] = (byte)chipRegistor;
            data[8] = (byte)(chipRegistor >> 8);
            chipRegistor = (UInt16)(((vRed << 4) & 0x03f0) | (chipRegistor & 0xFC0F));
            data[9] = (byte)chipRegistor;
            data[10] = (byte)(chipRegistor >> 8);
            return data;
        }

        /// <summary>
        /// 从字节数据解析寄存器数据包
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // Any failed check returns false before the extension fields or gains change.
            if (null == data || !(data.Length == DATA_LEN))
                return false;
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
                return false;
            ChipType chip = ChipTypeHelper.Parse(chipType.ToString());
            if (chip != _configChipType)
                return false;
            UInt16 red = 0;
            UInt16 green = 0;
            UInt16 blue = 0;
            UInt16 vRed = 0;
            red = (UInt16)((data[4] << 8) + (data[3]));
            green = (UInt16)((data[6] << 8) + (data[5]));
            blue = (UInt16)((data[8] << 8) + (data[7]));
            vRed = (UInt16)((data[10] << 8) + (data[9]));
            //赋值
            GetExtendProperty(red, ColorType.Red);
            GetExtendProperty(green, ColorType.Green);
            GetExtendProperty(blue, ColorType.Blue);
            GetExtendProperty(vRed, ColorType.VRed);
            //增益
            byte redV = (byte)((0x03F0 & red) >> 4);
            byte greenV = (byte)((0x03F0 & green) >> 4);
            byte blueV = (byte)((0x03F0 & blue) >> 4);
            byte vRedV = (byte)((0x03F0 & vRed) >> 4);

            RedGain = (byte)(redV << 2);
            GreenGain = (byte)(greenV << 2);
            BlueGain = (byte)(blueV << 2);
            VRedGain = (byte)(vRedV << 2);
            return true;
        }

        /// <summary>
        /// 获取掩码序列
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetMask(out Byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0x0F;
            data[2] = 0xFC;
            UInt16 dataInt = 0;
            // Each colour's extension object becomes one mask word, low byte at the odd index and
            // high byte at the even index.
            dataInt = GetDataFromExtend(_redChip16136Extend);
            data[3] = (byte)(0x00ff & dataInt);
            data[4] = (byte)((0xff00 & dataInt) >> 8);
            dataInt = GetDataFromExtend(_greenChip16136Extend);
            data[5] = (byte)(0x00ff & dataInt);
            data[6] = (byte)((0xff00 & dataInt) >> 8);
            dataInt = GetDataFromExtend(_blueChip16136Extend);
            data[7] = (byte)(0x00ff & dataInt);
            data[8] = (byte)((0xff00 & dataInt) >> 8);
            dataInt = GetDataFromExtend(_vRedChip16136Extend);

            data[9] = (byte)(0x00ff & dataInt);
            data[10] = (byte)((0xff00 & dataInt) >> 8);
            return true;
        }

        /// <summary>
        /// 从扩展功能赋值掩码数据
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private UInt16 GetDataFromExtend(ChipSM16136ExtendProperty extend)
        {
            // Every word starts from 0x8408, with bits 3, 10 and 15 set. Example: LowImproveEnable
            // true, LowImproveValue 2, BlankingVoltage 3 and BlankingEnable true give
            // 0x8408|0x4000|0x2000|0x0006|0x0001 = 0xE40F.
            UInt16 dataInt = 0x8408;
            if (_isOpenClearBlankLine)
            {
                dataInt = 0x8408;
            }
            if (extend.LowImproveEnable)
            {
                dataInt = (UInt16)(dataInt | 0x4000);
            }
            // LowImproveValue and BlankingVoltage are shifted without masking, so only the values
            // 0-3 stay in their own bits (12-13 and 1-2). A LowImproveValue of 4, for example,
            // lands on bit 14, the LowImproveEnable bit.
            dataInt = (UInt16)(dataInt | (extend.LowImproveValue << 12));
            dataInt = (UInt16)(dataInt | (extend.BlankingVoltage << 1));
            if (extend.BlankingEnable)
            {
                dataInt = (UInt16)(dataInt | 0x0001);
            }
            return dataInt;
        }

        /// <summary>
        /// 获取硬件配置文件中的阈值配置
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override Boolean GetThresholdByte(out Byte[] data)
        {
            // Returns null and false; threshold bytes are not produced for this chip.
            data = null;
            return false;
        }

        /// <summary>
        /// 获取扩展功能赋值
        /// </summary>
        /// <param name="data">16136芯片寄存器值</param>
        /// <param name="colorType">芯片颜色类型</param>
        private void GetExtendProperty(UInt16 data, ColorType colorType)
        {
            // Decodes into a fresh object, then copies it into the field chosen by colorType. Any
            // colour other than Blue, Green or Red goes to the VRed field.
            ChipSM16136ExtendProperty chip16136Extend = new ChipSM16136ExtendProperty();
            if ((data & 0x4000) == 0x4000)
            {
                chip16136Extend.LowImproveEnable = true;
            }
            else
            { chip16136Extend.LowImproveEnable = false; }
            // Both two-bit fields come back as 0-3. The word 0xE40F decodes to LowImproveEnable
            // true, LowImproveValue 2, BlankingVoltage 3 and BlankingEnable true, matching
            // GetDataFromExtend's input. Bits 3, 10 and 15 and the gain bits are not read.
            chip16136Extend.LowImproveValue = (UInt16)((data & 0x3000) >> 12);
            chip16136Extend.BlankingVoltage = (byte)((data & 0x006) >> 1);
            if ((data & 0x0001) == 0x0001)
            {
                chip16136Extend.BlankingEnable = true;
            }
            else
            { chip16136Extend.BlankingEnable = false; }
            if (colorType == ColorType.Blue)
            {
                chip16136Extend.CopyTo(_blueChip16136Extend);
            }
            else if (colorType == ColorType.Green)
            {
                chip16136Extend.CopyTo(_greenChip16136Extend);
            }
            else if (colorType == ColorType.Red)
            {
                chip16136Extend.CopyTo(_redChip16136Extend);
            }
            else
            {
                chip16136Extend.CopyTo(_vRedChip16136Extend);
            }
        }

        /// <summary>
        /// 获取指定芯片的配置参数
        /// </summary>
        public override void SetConfigChipType()
        {
            // ToBytes and GetMask write this type into byte 0, and FromBytes requires it there.
            _configChipType = ChipType.Chip_SM16136;
        }
        #endregion
    }
}
