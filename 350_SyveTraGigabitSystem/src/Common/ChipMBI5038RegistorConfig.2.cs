/*
 * Converts this chip's gains, threshold grade and per-channel extension flags to and from a
 * DATA_LEN-byte frame. The frame holds the chip type, a header pair and four 16-bit register
 * words, low byte first, for red, green, blue and VRed. ToBytes fills each word with fixed bits
 * 10–13, the threshold grade in bits 8–9 and a six-bit gain in bits 0–5, and leaves the extension
 * flags out. Those flags are switch speed in bit 15, power mode in bit 7 and thermal shutdown in
 * bit 6; GetMask writes them through GetFirstRegMaskData and FromBytes reads them back. The small
 * Get helpers each decode one bit field from a register word at the positions the mask builder
 * sets. GetThresholdByte is the ToBytes frame with a different header pair.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5038芯片操作配置寄存器类。
    /// </summary>
    public class ChipMBI5038RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 获取或设置芯片5038扩展实体。
        /// </summary>
        public ChipMBI5038RGBExtendProperty Chip5038Extend
        {
            // The getter hands out the live field, so edits to the returned object change this
            // configuration. The setter calls CopyTo into the existing field instead of replacing
            // it.
            get { return _chip5038Extend; }
            set { value.CopyTo(_chip5038Extend); }
        }
        /// <summary>
        /// Created once at declaration; the setter and the constructors write into this instance
        /// rather than swapping it out.
        /// </summary>
        private ChipMBI5038RGBExtendProperty _chip5038Extend = new ChipMBI5038RGBExtendProperty();

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        public ChipMBI5038RegistorConfig()
        {
            // Four threshold grades are available, starting at Grade1.
            this._isUseThreshold = true;
            this._threshold = ThresholdType.Grade1;
            this._thresholdGradeCount = 4;
        }

        /// <summary>
        /// 初始化类支新对象。
        /// </summary>
        /// <param name="chip5038Extend"></param>
        public ChipMBI5038RegistorConfig(ChipMBI5038RGBExtendProperty chip5038Extend)
        {
            this._isUseThreshold = true;
            this._threshold = ThresholdType.Grade1;
            this._thresholdGradeCount = 4;
            // This goes through the setter, so the argument's values pass by CopyTo into the field
            // created at declaration, and the argument itself is not stored.
            this.Chip5038Extend = chip5038Extend;
        }

        /// <summary>
        /// 将当前MBI5038芯片配置类转换成字节数组。
        /// </summary>
        /// <returns>转换成功后的字节数组。</returns>
        public override byte[] ToBytes()
        {
            int tmpThresholdGrade = 0;
            // 0x3C00 sets bits 10–13 in every register word ToBytes produces.
            UInt16 tmpLowData = 0x3C00;
            // Grades 1–4 map to 0–3 for the two-bit field; unknown values fall back to 0.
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

            // Bytes 0–10 are written, so DATA_LEN must be at least 11; anything beyond stays zero.
            Byte[] tmpResult = new byte[DATA_LEN];

            tmpResult[0] = ((byte)this._configChipType);
            // ToBytes, GetMask and GetThresholdByte each put a different fixed pair in bytes 1–2
            // over the same register layout.
            tmpResult[1] = 0x3F;
            tmpResult[2] = 0x03;

            // Example: Grade3 gives 2 << 8 = 0x200, so the word becomes 0x3E00 before any gain is
            // added.
            tmpLowData = (UInt16)((tmpThresholdGrade << 8) | tmpLowData);

            

            //Red
            byte tmpRedData = (byte)(this.RedGain >> 2);
            // Gains keep their upper six bits, so 100 becomes 25 (0x19) and the lowest two bits
            // are dropped.
            byte tmpGreenData = (byte)((this.GreenGain) >> 2);
            byte tmpBlueData = (byte)(this.BlueGain >> 2);
            byte tmpVRedData = (byte)(this.VRedGain >> 2);

            // Continuing the example, 0x3E00 | 0x19 = 0x3E19, written as 0x19 then 0x3E.
            tmpLowData = (UInt16)(((byte)(tmpRedData & 0x3F)) | tmpLowData);//第一个寄存器

            tmpResult[3] = ((byte)tmpLowData);
            tmpResult[4] = ((byte)(tmpLowData >> 8));

            // 0xFFC0 clears the previous gain in bits 0–5 but keeps the fixed bits and the
            // threshold for the next channel.
            tmpLowData = (UInt16)(((byte)(tmpGreenData & 0x3F)) | tmpLowData & 0xFFC0);//第二个寄存器

            tmpResult[5] = ((byte)tmpLowData);
            tmpResult[6] = ((byte)(tmpLowData >> 8));

            tmpLowData = (UInt16)(((byte)(tmpBlueData & 0x3F)) | tmpLowData & 0xFFC0);//第三个寄存器

            tmpResult[7] = ((byte)tmpLowData);
            tmpResult[8] = ((byte)(tmpLowData >> 8));

            // The VRed word is written last, and it is the word FromBytes reads the threshold
            // from.
            tmpLowData = (UInt16)(((byte)(tmpVRedData & 0x3F)) | tmpLowData & 0xFFC0);//第四个寄存器

            tmpResult[9] = ((byte)tmpLowData);
            tmpResult[10] = ((byte)(tmpLowData >> 8));

            return tmpResult;
        }

        /// <summary>
        /// 字节数组还原成当前MBI5038芯片。
        /// </summary>
        /// <param name="data">要还原的字节数组。</param>
        /// <returns>字节数组还原成功后的配置芯片类。</returns>
        public override bool FromBytes(byte[] data)
        {
            // Returns false before changing any state when the length or the chip type does not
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
                        UInt16 vRedData = 0;

                        // Register words are assembled low byte first, the reverse of how ToBytes
                        // splits them.
                        tmpRedData = (UInt16)((data[4] << 8) + data[3]);
                        tmpGreenData = (UInt16)((data[6] << 8) + data[5]);
                        tmpBlueData = (UInt16)((data[8] << 8) + data[7]);
                        vRedData = (UInt16)((data[10] << 8) + data[9]);

                        #region 解析阈值

                        // The grade comes from bits 8–9 of the VRed word; ToBytes writes the same
                        // grade into every word.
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

                        // Each channel's flags are read from its own register word, so the four
                        // channels can hold different switch speed, power mode and thermal
                        // shutdown settings.
                        this._chip5038Extend.RedProperty.SwitchSpeed = GetSwitchSpeed(tmpRedData);
                        this._chip5038Extend.GreenProperty.SwitchSpeed = GetSwitchSpeed(tmpGreenData);
                        this._chip5038Extend.BlueProperty.SwitchSpeed = GetSwitchSpeed(tmpBlueData);
                        this._chip5038Extend.VRedProperty.SwitchSpeed = GetSwitchSpeed(vRedData);

                        // PowerMode is true when bit 7 is set and ThermalShutdown when bit 6 is
                        // set; neither overlaps the gain bits 0–5.
                        this._chip5038Extend.RedProperty.PowerMode = GetPowerMode(tmpRedData);
                        this._chip5038Extend.GreenProperty.PowerMode = GetPowerMode(tmpGreenData);
                        this._chip5038Extend.BlueProperty.PowerMode = GetPowerMode(tmpBlueData);
                        this._chip5038Extend.VRedProperty.PowerMode = GetPowerMode(vRedData);

                        this._chip5038Extend.RedProperty.ThermalShutdown = GetThermalShutdown(tmpRedData);
                        this._chip5038Extend.GreenProperty.ThermalShutdown = GetThermalShutdown(tmpGreenData);
                        this._chip5038Extend.BlueProperty.ThermalShutdown = GetThermalShutdown(tmpBlueData);
                        this._chip5038Extend.VRedProperty.ThermalShutdown = GetThermalShutdown(vRedData);

                        #endregion

                        // Bits 0–5 are shifted back left by 2, so 0x3E19 gives 25 and a gain of
                        // 100.
                        byte tmpSecondRedData = (byte)(tmpRedData & 0x3F);
                        byte tmpSecondGreenData = (byte)(tmpGreenData & 0x3F);
                        byte tmpSecondBlueData = (byte)(tmpBlueData & 0x3F);
                        byte tmpSecondVredData = (byte)(vRedData & 0x3F);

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
            // Every register word in the mask comes from GetFirstRegMaskData, so gains never
            // appear in it and the flags follow each channel's extension entry.
            data = new byte[DATA_LEN];

            data[0] = ((byte)this._configChipType);
            data[1] = 0xC0;
            data[2] = 0xFC;

            // Each channel's mask word carries that channel's flags, but the threshold bits are
            // the same in all four.
            UInt16 tmpThresholdMask = GetFirstRegMaskData(this._chip5038Extend.RedProperty);

            data[3] = (byte)tmpThresholdMask;
            data[4] = ((byte)(tmpThresholdMask >> 8));

            tmpThresholdMask = GetFirstRegMaskData(this._chip5038Extend.GreenProperty);

            data[5] = (byte)tmpThresholdMask;
            data[6] = ((byte)(tmpThresholdMask >> 8));

            tmpThresholdMask = GetFirstRegMaskData(this._chip5038Extend.BlueProperty);

            data[7] = (byte)tmpThresholdMask;
            data[8] = ((byte)(tmpThresholdMask >> 8));

            tmpThresholdMask = GetFirstRegMaskData(this._chip5038Extend.VRedProperty);

            data[9] = (byte)tmpThresholdMask;
            data[10] = ((byte)(tmpThresholdMask >> 8));

            return true;
        }

        /// <summary>
        /// 得到第一个寄存器的掩码值。
        /// </summary>
        /// <param name="extend"></param>
        /// <returns></returns>
        private UInt16 GetFirstRegMaskData(ChipMBI5038ExtendProperty extend)
        {
            // Starts from the same fixed bits 10–13 that ToBytes uses. It then adds switch speed
            // in bit 15, the threshold in bits 8–9, power mode in bit 7 and thermal shutdown in
            // bit 6.
            UInt16 firstRegMask = 0x3C00;

            if (extend.SwitchSpeed)
                firstRegMask |= 0x8000;

            // This threshold mapping matches the one in ToBytes, so the mask and the data frame
            // carry the same grade bits.
            int tmpThresholdGrade = 0;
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
                    tmpThresholdGrade = 0x00;
                    break;
            }

            // Example: switch speed on, Grade2, power mode off and thermal shutdown on give 0x3C00
            // | 0x8000 | 0x100 | 0x40 = 0xBD40, sent as 0x40 then 0xBD.
            firstRegMask = (UInt16)((tmpThresholdGrade << 8) | firstRegMask);

            if (extend.PowerMode)
                firstRegMask |= 0x80;

            if (extend.ThermalShutdown)
                firstRegMask |= 0x40;

            return firstRegMask;
        }

        /// <summary>
        /// 得到阈值的字节数组。
        /// </summary>
        /// <param name="data">输出阈值的字节数组。</param>
        /// <returns>是否成功获取阈值的字节数组，是返回true，否返回false。</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;

            // ToBytes never returns null here, so the result is always true; only the header pair
            // changes.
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
        /// 得到温度保护状态。
        /// </summary>
        /// <param name="data">要解析的数据。</param>
        /// <returns>True-温度保护开启，false-温度保护未开启。</returns>
        private bool GetThermalShutdown(UInt16 data)
        {
            // Bit 6 is the position GetFirstRegMaskData sets for ThermalShutdown.
            if ((data & 0x0040) == 0x0040)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到幅度模式状态。
        /// </summary>
        /// <param name="data">要解析的数据。</param>
        /// <returns>True-PWM，false-AMPLITUDE</returns>
        private bool GetPowerMode(UInt16 data)
        {
            // Bit 7 is the position GetFirstRegMaskData sets for PowerMode.
            if ((data & 0x0080) == 0x0080)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得当输出电流类型。
        /// </summary>
        /// <param name="data">要解析的数据。</param>
        /// <returns>当前的输出电流。</returns>
        private byte GetCurrentSelection(UInt16 data)
        {
            // Reads bits 8–9, the same two bits FromBytes decodes as the threshold grade.
            return (byte)((data >> 8) & 0x03);
        }

        /// <summary>
        /// 得到切换速度状态。
        /// </summary>
        /// <param name="data">要解析的数据。</param>
        /// <returns>切换速度位是否置位。</returns>
        private bool GetSwitchSpeed(UInt16 data)
        {
            // Bit 15 is the position GetFirstRegMaskData sets for SwitchSpeed.
            if ((data & 0x8000) == 0x8000)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 设置配置芯片类型。
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes rejects any frame whose first byte does not match this value.
            this._configChipType = ChipType.Chip_MBI5038;
        }
    }
}
