/*
 * Converts this chip's four full eight-bit gains and its threshold grade to and from a
 * DATA_LEN-byte frame. The frame holds the chip type, a header pair and four 16-bit register
 * words, low byte first, for red, green, blue and VRed. ToBytes puts the gain in the low byte and
 * the two-bit threshold grade in bits 8–9 of every word. FromBytes reverses that after checking
 * the length and the chip type, so gains survive a round trip unchanged. GetThresholdByte reuses
 * the ToBytes frame with its own header pair, and GetMask sends a header pair over zeroed
 * registers.
 */
using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MY9163芯片操作配置寄存器类。
    /// </summary>
    public class ChipMY9163RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipMY9163RegistorConfig()
        {
           // Four threshold grades are available, starting at Grade1.
           this._isUseThreshold = true;
           this._threshold = ThresholdType.Grade1;
           this._thresholdGradeCount = 4;
        }

        /// <summary>
        /// 将当前MY9163芯片配置类转换成字节数组。
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            int tmpThresholdGrade = 0;
            UInt16 tmpLowData = 0x00;
            // Grades 1–4 map to 0–3; unrecognised values fall back to 0.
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
                default: tmpThresholdGrade = 0x00;
                    break;
            }

            // Indexes 0–10 are written, so DATA_LEN must be at least 11.
            Byte[] tmpResult = new byte[DATA_LEN];

            tmpResult[0] = ((byte)this._configChipType);
            tmpResult[1] = 0xFF;
            // This header pair differs from the ones GetMask and GetThresholdByte write over the
            // same layout.
            tmpResult[2] = 0x03;

            // The grade lands in bits 8–9 and stays there for all four words, because each later
            // step keeps the high byte with 0xFF00.
            tmpLowData = (UInt16)((tmpThresholdGrade << 8) | tmpLowData);



            //Red
            byte tmpRedData = (byte)(this.RedGain);
            // Gains are taken whole with no shift, and the byte cast keeps their low eight bits.
            byte tmpGreenData = (byte)(this.GreenGain);
            byte tmpBlueData = (byte)(this.BlueGain);
            byte tmpVRedData = (byte)(this.VRedGain);

            // Example: Grade4 and RedGain 0x5A give 0x0300 | 0x5A = 0x035A, written as 0x5A then
            // 0x03.
            tmpLowData = (UInt16)(((byte)(tmpRedData & 0xFF)) | tmpLowData);//第一个寄存器

            tmpResult[3] = ((byte)tmpLowData);
            tmpResult[4] = ((byte)(tmpLowData >> 8));

            // Masking with 0xFF00 drops the previous gain before the next channel's gain is ORed
            // in.
            tmpLowData = (UInt16)(((byte)(tmpGreenData & 0xFF)) | tmpLowData & 0xFF00);//第二个寄存器

            tmpResult[5] = ((byte)tmpLowData);
            tmpResult[6] = ((byte)(tmpLowData >> 8));

            tmpLowData = (UInt16)(((byte)(tmpBlueData & 0xFF)) | tmpLowData & 0xFF00);//第三个寄存器

            tmpResult[7] = ((byte)tmpLowData);
            tmpResult[8] = ((byte)(tmpLowData >> 8));

            tmpLowData = (UInt16)(((byte)(tmpVRedData & 0xFF)) | tmpLowData & 0xFF00);//第四个寄存器

            tmpResult[9] = ((byte)tmpLowData);
            tmpResult[10] = ((byte)(tmpLowData >> 8));

            return tmpResult;
        }

        /// <summary>
        /// 字节数组还原成当前MY9163芯片。
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Every rejection returns false before any property changes.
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

                    // The type must match _configChipType as set by SetConfigChipType.
                    if (chipType != this._configChipType)
                        return false;
                    else
                    {
                        #region 解析数据

                        UInt16 tmpRedData = 0;
                        UInt16 tmpGreenData = 0;
                        UInt16 tmpBlueData = 0;
                        UInt16 vRedData = 0;

                        tmpRedData = (UInt16)((data[4] << 8) + data[3]);
                        tmpGreenData = (UInt16)((data[6] << 8) + data[5]);
                        tmpBlueData = (UInt16)((data[8] << 8) + data[7]);
                        vRedData = (UInt16)((data[10] << 8) + data[9]);

                        #region 解析阈值

                        // Only the VRed word is consulted for the threshold; ToBytes writes the
                        // same grade into all four words.
                        int tmpThresholdGrade = ((vRedData >> 8) & 0x03);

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
                            case 2:
                                {
                                    this.Threshold = ThresholdType.Grade3;
                                    break;
                                }
                            case 3:
                                {
                                    this.Threshold = ThresholdType.Grade4;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        #endregion

                        // The low byte is the whole gain, so 0x035A yields 0x5A with nothing lost.
                        byte tmpSecondRedData = (byte)(tmpRedData & 0xFF);
                        byte tmpSecondGreenData = (byte)(tmpGreenData & 0xFF);
                        byte tmpSecondBlueData = (byte)(tmpBlueData & 0xFF);
                        byte tmpSecondVredData = (byte)(vRedData & 0xFF);

                        this.RedGain = tmpSecondRedData;
                        this.GreenGain = tmpSecondGreenData;
                        this.BlueGain = tmpSecondBlueData;
                        this.VRedGain = tmpSecondVredData;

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
            // The register bytes stay zero; only the chip type and the header pair are filled in.
            data = new byte[DATA_LEN];

            data[0] = ((byte)this._configChipType);
            data[1] = 0xFC;//可以清除余晖
            data[2] = 0x00;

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

            // ToBytes never returns null here, so this always succeeds; only bytes 1 and 2 are
            // replaced.
            byte[] tmpData = this.ToBytes();

            if (tmpData == null)
                return false;
            else
            {
                tmpData[1] = 0x00;
                tmpData[2] = 0x03;

                data = tmpData;
                return true;
            }
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares the first byte of incoming frames against this value.
            this._configChipType = ChipType.Chip_MY9163;
        }
    }
}
