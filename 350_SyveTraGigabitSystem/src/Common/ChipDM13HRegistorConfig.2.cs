/*
 * Converts this chip's gain and threshold properties to and from a DATA_LEN-byte frame. Byte 0
 * holds the chip type, bytes 1–2 a fixed header pair, and bytes 3–10 four 16-bit register words,
 * low byte first, for red, green, blue and VRed. ToBytes packs each gain into bits 4–9 and the
 * threshold grade into bit 2 of every word, and FromBytes reverses that after checking the length
 * and the chip type. GetThresholdByte reuses the ToBytes frame with another header pair, while
 * GetMask sends a header pair over zeroed registers. Gains are stored as six bits, so their lowest
 * two bits are lost on a round trip.
 */
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// DM13H芯片操作配置寄存器类。
    /// </summary>
    public class ChipDM13HRegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipDM13HRegistorConfig()
        {
            // The chip offers two threshold grades; a new instance starts at Grade1 with threshold
            // use switched on.
            this._isUseThreshold = true;
            this._thresholdGradeCount = 2;
            this._threshold = ThresholdType.Grade1;
        }

        /// <summary>
        /// 将当前DM13H芯片配置类转换成字节数组。
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            // Grade1 maps to 0 and Grade2 to 1, and any other value falls back to 0, so one bit is
            // enough.
            UInt16 tmpThresholdGrade = 0;
            UInt16 tmpLowData = 0;
            switch (this.Threshold)
            {
                case ThresholdType.Grade1:
                    tmpThresholdGrade = 0x00;
                    break;
                case ThresholdType.Grade2:
                    tmpThresholdGrade = 0x01;
                    break;
                default: tmpThresholdGrade = 0x00;
                    break;
            }

            // Indexes up to 10 are written below, so DATA_LEN must be at least 11; any bytes past
            // index 10 stay zero.
            Byte[] tmpResult = new byte[DATA_LEN];

            tmpResult[0] = ((byte)this._configChipType);
            tmpResult[1] = 0xF4;
            tmpResult[2] = 0x03;

            // The threshold grade goes into bit 2, and tmpLowData carries it forward into all four
            // register words.
            tmpLowData = (UInt16)(((tmpThresholdGrade) & 0x01) << 2);

            // Each gain is cut to its upper six bits: a RedGain of 203 becomes 50 (0x32), which
            // FromBytes later restores as 200.
            byte tmpRedData = (byte)(this.RedGain >> 2);
            byte tmpGreenData = (byte)((this.GreenGain) >> 2);
            byte tmpBlueData = (byte)(this.BlueGain >> 2);
            byte tmpVRedData = (byte)(this.VRedGain >> 2);

            // The gain sits in bits 4–9. With RedGain 200 and Grade2, 50 << 4 = 0x320, and OR with
            // bit 2 gives 0x324, written as 0x24 then 0x03.
            tmpLowData = (UInt16)(((tmpRedData << 4) & 0x3F0) | tmpLowData);//第一个寄存器

            tmpResult[3] = ((byte)tmpLowData);
            tmpResult[4] = ((byte)(tmpLowData >> 8));

            // Masking with 0xFC0F clears the previous channel's gain bits 4–9 but keeps the
            // threshold bit, so the words differ only in their gain.
            tmpLowData = (UInt16)(((tmpGreenData << 4) & 0x3F0) | tmpLowData & 0xFC0F);//第二个寄存器

            tmpResult[5] = ((byte)tmpLowData);
            tmpResult[6] = ((byte)(tmpLowData >> 8));

            tmpLowData = (UInt16)(((tmpBlueData << 4) & 0x3F0) | tmpLowData & 0xFC0F);//第三个寄存器

            tmpResult[7] = ((byte)tmpLowData);
            tmpResult[8] = ((byte)(tmpLowData >> 8));

            tmpLowData = (UInt16)(((tmpVRedData << 4) & 0x3F0) | tmpLowData & 0xFC0F);//第四个寄存器

            tmpResult[9] = ((byte)tmpLowData);
            tmpResult[10] = ((byte)(tmpLowData >> 8));

            return tmpResult;
        }

        /// <summary>
        /// 字节数组还原成当前DM13H芯片。
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Every rejection below returns before any property is touched, so a false result
            // leaves the object unchanged.
            if (data == null || data.Length != DATA_LEN)
                return false;
            else
            {
                int tmpChipType = data[0];

                if (!ChipTypeHelper.IsDefined(tmpChipType))
                    return false;
                else
                {
                    // The parsed type must equal _configChipType, the value SetConfigChipType
                    // assigns, so a frame built for another chip is refused.
                    ChipType chipType = ChipTypeHelper.Parse(tmpChipType.ToString());

                    if (chipType != this._configChipType)
                        return false;
                    else
                    {
                        #region 解析数据

                        UInt16 tmpRedData = 0;
                        UInt16 tmpGreenData = 0;
                        UInt16 tmpBlueData = 0;
                        UInt16 vRedData = 0;

                        // Each register word is rebuilt low byte first, the same order ToBytes
                        // writes.
                        tmpRedData = (UInt16)((data[4] << 8) + data[3]);
                        tmpGreenData = (UInt16)((data[6] << 8) + data[5]);
                        tmpBlueData = (UInt16)((data[8] << 8) + data[7]);
                        vRedData = (UInt16)((data[10] << 8) + data[9]);

                        #region 解析阈值

                        // The threshold is read from bit 2 of the VRed word alone; ToBytes writes
                        // the same bit into all four words.
                        int tmpThresholdGrade = ((vRedData >> 2) & 0x01);

                        switch (tmpThresholdGrade)
                        {
                            case 0:
                                {
                                    this.Threshold = ThresholdType.Grade1;
                                    break;
                                }
                            case 1:
                                {
                                    this.Threshold = ThresholdType.Grade2;
                                    break;
                                }
                        }
                        #endregion

                        // Bits 4–9 are taken back out and shifted left by 2, so 0x324 yields 0x32
                        // and a gain of 200.
                        byte tmpSecondRedData = (byte)((tmpRedData >> 4) & 0x3F);
                        byte tmpSecondGreenData = (byte)((tmpGreenData >> 4) & 0x3F);
                        byte tmpSecondBlueData = (byte)((tmpBlueData >> 4) & 0x3F);
                        byte tmpSecondVredData = (byte)((vRedData >> 4) & 0x3F);

                        this.RedGain = (byte)(tmpSecondRedData << 2);
                        this.GreenGain = (byte)(tmpSecondGreenData << 2);
                        this.BlueGain = (byte)(tmpSecondBlueData << 2);
                        this.VRedGain = (byte)(tmpSecondVredData << 2);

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
            // Only the chip type and a fixed header pair are set; every register byte is zero.
            data = new byte[DATA_LEN];

            data[0] = ((byte)this._configChipType);
            data[1] = 0x0B;
            data[2] = 0xFC;

            data[3] = 0;
            data[4] = 0;

            data[5] = 0;
            data[6] = 0;

            data[7] = 0;
            data[8] = 0;

            data[9] = 0;

            data[10] = 0;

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

            // ToBytes here never returns null, so this method always succeeds. Only bytes 1 and 2
            // are replaced, and the register words keep the threshold and gains.
            byte[] tmpData = this.ToBytes();

            if (tmpData == null)
                return false;
            else
            {
                tmpData[1] = 0x04;
                tmpData[2] = 0x00;

                data = tmpData;
                return true;
            }
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares incoming frames against this value, so it has to be set before
            // any parsing.
            this._configChipType = ChipType.Chip_DM13H;
        }
    }
}
