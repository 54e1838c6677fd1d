/*
 * Converts this chip's seven-bit gains, threshold grade and extension settings to and from a
 * DATA_LEN-byte frame. The frame holds the chip type, a header pair and four 16-bit register
 * words, low byte first, for red, green, blue and VRed. GetExtendToByte builds the shared upper
 * bits of a word: inspection type in bits 7–8, threshold in 9–10, work current in 11–12, work time
 * in 13–14 and power mode in bit 15. ToBytes adds each channel's gain in bits 0–6, and GetMask
 * repeats the upper bits alone in all four words. FromBytes recovers the gains from every word but
 * the shared settings only from the red word, through GetFromBytesData.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// TL5929芯片操作配置寄存器类。
    /// </summary>
    public class ChipTLC5929RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 获取或设置5929芯片扩展属性的实体。
        /// </summary>
        public ChipTLC5929ExtendProperty ExtendProperty
        {
            // The getter returns the live field, and the setter calls CopyTo into the existing
            // instance rather than storing the caller's object.
            get { return _extendProperty; }
            set { value.CopyTo(_extendProperty); }
        }
        private ChipTLC5929ExtendProperty _extendProperty = new ChipTLC5929ExtendProperty();

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipTLC5929RegistorConfig()
        {
            this._isUseThreshold = true;
            // A new instance starts at Grade4, the highest of the four grades.
            this._threshold = ThresholdType.Grade4;
            this._thresholdGradeCount = 4;
        }

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        /// <param name="extrend">chip5929扩展属性实体。</param>
        public ChipTLC5929RegistorConfig(ChipTLC5929ExtendProperty extrend)
        {
            this._isUseThreshold = true;
            this._threshold = ThresholdType.Grade4;
            this._thresholdGradeCount = 4;
            // This goes through the setter, so the argument's values are moved into the field
            // instance by CopyTo.
            this.ExtendProperty = extrend;
        }

        /// <summary>
        /// 将当前TLC5929芯片配置类转换成字节数组。
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            UInt16 tmpLowData = 0;

            Byte[] tmpResult = new byte[DATA_LEN];

            tmpResult[0] = ((byte)this._configChipType);
            tmpResult[1] = 0xFF;
            tmpResult[2] = 0xFF;

            // Upper bits 7–15 come from the extension settings and the threshold, and gain bits
            // 0–6 start clear.
            tmpLowData = GetExtendToByte();

            // The byte cast followed by the 0x7f mask keeps only the low seven bits, so a gain of
            // 200 is sent as 72.
            byte tmpRedGain = (byte)this.RedGain;
            byte tmpGreenGain = (byte)(this.GreenGain);
            byte tmpBlueGain = (byte)(this.BlueGain);
            byte tmpVRedGain = (byte)(this.VRedGain);

            // Example: InspectionType 1, Grade2, IDMWorkCurrent 2, IDMWorkTime 1, power mode on
            // and RedGain 100 give 0xB280 | 0x64 = 0xB2E4, written as 0xE4 then 0xB2.
            tmpLowData = (ushort)((tmpRedGain & 0x7f) | tmpLowData);

            tmpResult[3] = ((byte)tmpLowData);
            tmpResult[4] = ((byte)(tmpLowData >> 8));

            // 0xff80 clears the previous gain but keeps the shared upper bits for the next
            // channel.
            tmpLowData = (ushort)((tmpGreenGain & 0x7f) | tmpLowData & 0xff80);

            tmpResult[5] = ((byte)tmpLowData);
            tmpResult[6] = ((byte)(tmpLowData >> 8));

            tmpLowData = (ushort)((tmpBlueGain & 0x7f) | tmpLowData & 0xff80);

            tmpResult[7] = ((byte)tmpLowData);
            tmpResult[8] = ((byte)(tmpLowData >> 8));

            tmpLowData = (ushort)((tmpVRedGain & 0x7f) | tmpLowData & 0xff80);

            tmpResult[9] = ((byte)tmpLowData);
            tmpResult[10] = ((byte)(tmpLowData >> 8));

            return tmpResult;
        }

        /// <summary>
        /// 字节数组还原成当前TLC5929芯片。
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Returns false before any state changes when the length or the chip type does not
            // fit.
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

                        // The threshold and extension settings are taken from the red word alone;
                        // ToBytes writes the same upper bits into all four words.
                        GetFromBytesData(tmpRedData);

                        // Gains come back as the low seven bits, so 0xB2E4 yields 100.
                        byte tmpRedGain  = (byte)(tmpRedData & 0x7f);
                        byte tmpGreenGain= (byte)(tmpGreenData & 0x7f);
                        byte tmpBlueGain = (byte)(tmpBlueData & 0x7f);
                        byte tmpVRedGain = (byte)(tmpVRedData & 0x7f);

                        #endregion

                        this.RedGain   = tmpRedGain;
                        this.GreenGain = tmpGreenGain;
                        this.BlueGain  = tmpBlueGain;
                        this.VRedGain  = tmpVRedGain;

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

            data[1] = 0xc0;
            data[2] = 0xff;

            // The mask has no gain bits, and this one word is copied into all four register slots.
            UInt16 tmpThresholdMask = GetExtendToByte();

            data[3] = (byte)tmpThresholdMask;
            data[4] = ((byte)(tmpThresholdMask >> 8));

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];

            return true;
        }

        /// <summary>
        /// 得到阈值的字节数组。
        /// </summary>
        /// <param name="data">输出阈值的字节数组。</param>
        /// <returns>是否成功获取阈值的字节数组，是返回true，否返回false。</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;

            // ToBytes never returns null here, so this always succeeds with only the header pair
            // replaced.
            byte[] tmpData = this.ToBytes();

            if (tmpData == null)
                return false;
            else
            {
                tmpData[1] = 0x00;
                tmpData[2] = 0x06;

                data = tmpData;
                return true;
            }
        }

        /// <summary>
        /// 解析数据。
        /// </summary>
        /// <param name="data"></param>
        private void GetFromBytesData(UInt16 data)
        {
            // Bits 9–10 hold the grade, and a two-bit value covers all four cases.
            int tmpThresholdGrade = (data >> 9) & 0x03;

            switch (tmpThresholdGrade)
            {
                case 0x00:
                {
                    this.Threshold = ThresholdType.Grade1;
                    break;
                }
                case 0x01:
                {
                    this.Threshold = ThresholdType.Grade2;
                    break;
                }
                case 0x02:
                {
                    this.Threshold = ThresholdType.Grade3;
                    break;
                }
                case 0x03:
                {
                    this.Threshold = ThresholdType.Grade4;
                    break;
                }
            }

            // Each field is read with a two-bit mask matching the width GetExtendToByte shifts it
            // into. Values above 3 given to the builder would spill into the next field.
            this._extendProperty.InspectionType = (byte)((data >> 7) & 0x03);

            this._extendProperty.IDMWorkCurrent = (byte)((data >> 11) & 0x03);

            this._extendProperty.IDMWorkTime = (byte)((data >> 13) & 0x03);

            // Bit 15 is the power mode flag that GetExtendToByte sets.
            if ((data & 0x8000) == 0x8000)
                this._extendProperty.IsPowerMode = true;
            else
                this._extendProperty.IsPowerMode = false;
        }

        /// <summary>
        /// 生产扩展模式所需的字节数组。
        /// </summary>
        /// <returns>生产后的扩展数据字节数组。</returns>
        private UInt16 GetExtendToByte()
        {
            #region 解析产生

            // InspectionType goes into bits 7–8 first, and each later field is ORed in above it.
            UInt16 extendData = 0;

            //Mode  127
            extendData = (UInt16)((this._extendProperty.InspectionType) << 7);

            //Threshold 9
            byte tmpThresholdGrade = 0;
            // Unrecognised threshold values fall back to grade code 3, the same grade the
            // constructors start with.
            switch (this.Threshold)
            {
                case ThresholdType.Grade1:
                    tmpThresholdGrade = 0x00;
                    break;
                case ThresholdType.Grade2:
                    tmpThresholdGrade = 0x01;
                    break;
                case ThresholdType.Grade3:
                    tmpThresholdGrade = 0x02;
                    break;
                case ThresholdType.Grade4:
                    tmpThresholdGrade = 0x03;
                    break;
                default:
                    tmpThresholdGrade = 0x03;
                    break;
            }

            extendData = (UInt16)((tmpThresholdGrade << 9) | extendData);

            //IDMWORKCURRENT
            extendData = (UInt16)((this._extendProperty.IDMWorkCurrent << 11) | extendData);

            //IDMWORKTIME
            extendData = (UInt16)((this._extendProperty.IDMWorkTime << 13) | extendData);

            // Setting bit 15 mirrors the 0x8000 test in GetFromBytesData.
            if (this._extendProperty.IsPowerMode)
                extendData = (UInt16)(extendData | (1 << 15));
            #endregion
            return extendData;
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares the first byte of incoming frames against this value.
            this._configChipType = ChipType.Chip_TLC5929;
        }
    }
}
