/*
 * Converts between a 54-byte block of 27 little-endian 16-bit MBI5359 register words and two
 * property objects: a chip extension property and a scan-board property. FromBytes decodes named
 * fields out of the words, clamps the M and N fields, and stores every word, including the clamped
 * ones, into the extension property's Global, R, G and B register fields. GetMask then takes those
 * stored words as a base, ORs the current property values into the bits they own (unless advanced
 * mode is on) and serializes all 27 words in the same order. Words whose bits are not written back
 * keep whatever the register fields already hold, which after a FromBytes call is the received
 * data. The scan-type field is always taken from the scan-board property, in both directions.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipMBI5359RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 54 bytes is 27 registers of two bytes each; FromBytes rejects any other length and
        /// GetMask always builds a buffer of this size.
        /// </summary>
        private const int DATE_LENGTH = 54;
        private Chip5359RGBExtendProperty _extendProperty = new Chip5359RGBExtendProperty();  //MBI5359厂家提供的寄存器属性
        private ScanBoardProperty _scanBdPrpperty = new ScanBoardProperty();                 //扫描板寄存器属性
        /// <summary>
        /// 扩充属性结构
        /// </summary>
        public Chip5359RGBExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            // The setter calls CopyTo on the incoming object with the held field as target, so the
            // field is never reassigned here, and a null value throws before anything is copied.
            set { value.CopyTo(_extendProperty); }
        }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBdPrpperty
        {
            get { return _scanBdPrpperty; }
            // Same pattern as ExtendProperty: the value is copied into the held object rather than
            // replacing it.
            set { value.CopyTo(_scanBdPrpperty); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5359RegistorConfig()
        {
            // Threshold handling is enabled with four grades at Grade4; the other constructor sets
            // the same three base fields.
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade4;
            _thresholdGradeCount = 4;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">扩充属性</param>
        /// <param name="scanBdProperty">扫描板寄存器属性</param>
        public ChipMBI5359RegistorConfig(Chip5359RGBExtendProperty extendProperty, ScanBoardProperty scanBdProperty)
        {
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade4;
            _thresholdGradeCount = 4;

            // Unlike the property setters, these assignments store the arguments as given instead
            // of copying through CopyTo.
            _extendProperty = extendProperty;
            _scanBdPrpperty = scanBdProperty;
        }

        /// <summary>
        /// 把MBI5359的配置属性转换为传送给接收卡的属性
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN_THIRD_REG];                  //1字节

            return data;
        }
        /// <summary>
        /// 从数据解析MBI5359的配置属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // A null or wrongly sized buffer returns false before any field is touched, so earlier
            // property values stay as they were.
            if ((data == null) ||
                (data.Length != DATE_LENGTH))
            {
                return false;
            }

            // Each word is low byte first: data[0] = 0x34 and data[1] = 0x12 give 0x1234. The
            // bytes never overlap after the shift, so the sum equals a bitwise OR.
            var v1 = (ushort)(data[0] + (data[1] << 8));
            var v2 = (ushort)(data[2] + (data[3] << 8));
            var v3 = (ushort)(data[4] + (data[5] << 8));

            var v4 = (ushort)(data[6] + (data[7] << 8));
            var v5 = (ushort)(data[8] + (data[9] << 8));
            var v6 = (ushort)(data[10] + (data[11] << 8));

            var v7 = (ushort)(data[12] + (data[13] << 8));
            var v8 = (ushort)(data[14] + (data[15] << 8));
            var v9 = (ushort)(data[16] + (data[17] << 8));

            var v10 = (ushort)(data[18] + (data[19] << 8));
            var v11 = (ushort)(data[20] + (data[21] << 8));
            var v12 = (ushort)(data[22] + (data[23] << 8));

            var v13 = (ushort)(data[24] + (data[25] << 8));
            var v14 = (ushort)(data[26] + (data[27] << 8));
            var v15 = (ushort)(data[28] + (data[29] << 8));

            var v16 = (ushort)(data[30] + (data[31] << 8));
            var v17 = (ushort)(data[32] + (data[33] << 8));
            var v18 = (ushort)(data[34] + (data[35] << 8));

            var v19 = (ushort)(data[36] + (data[37] << 8));
            var v20 = (ushort)(data[38] + (data[39] << 8));
            var v21 = (ushort)(data[40] + (data[41] << 8));

            var v22 = (ushort)(data[42] + (data[43] << 8));
            var v23 = (ushort)(data[44] + (data[45] << 8));
            var v24 = (ushort)(data[46] + (data[47] << 8));

            var v25 = (ushort)(data[48] + (data[49] << 8));
            var v26 = (ushort)(data[50] + (data[51] << 8));
            var v27 = (ushort)(data[52] + (data[53] << 8));


            //数据移位
            int Exce = (v6 >> 7) & 0x007F;
            // In the sixth word M sits in bits 7-13 (seven bits), N in bits 2-6 (five bits) and
            // Dvi in bits 0-1.
            int Fextendproperty5359_9bit_propertyValue1 = (v6 >> 2) & 0x001F;

            // Values of 0, 1 or 2 are raised to 2, and the word itself is patched so the stored
            // register agrees. Example: v6 = 0x0085 gives M = 1 and N = 1; clearing bits 7-13 and
            // writing 2 there gives 0x0105, then clearing bits 2-6 and writing 2 there gives
            // 0x0109, which decodes to M = 2, N = 2, Dvi = 1.
            if (Exce <= 2)
            {
                Exce = 2;
                v6 = (ushort)((v6 & 0xC07f) | 0x0100);
            }
            if (Fextendproperty5359_9bit_propertyValue1 <= 2)
            {
                Fextendproperty5359_9bit_propertyValue1 = 2;
                v6 = (ushort)((v6 & 0xFF83) | 0x08);
            }

            // The clamped M and N are stored, not the raw bits.
            _extendProperty.M = Exce;      //MBI5359厂家提供的寄存器属性
            _extendProperty.N = Fextendproperty5359_9bit_propertyValue1;
            _extendProperty.Dvi = v6 & 0x0003;

            //v1扫描板寄存器属性
            byte value = (byte)_scanBdPrpperty.StandardLedModuleProp.ScanType;
            // Bits 8-12 of the first word are overwritten with the scan-board ScanType minus one,
            // so the received scan field is discarded. The field is five bits wide, so only
            // ScanType values 1 to 32 fit without touching bit 13.
            v1 = (ushort)(((v1 & 0xE0FF) | ((value - 1) << 8)));
            // First-word layout: Gclk bits 0-2, GrayDepth bits 4-6, EnDoubleRefresh bit 7, scan
            // type bits 8-12, IsStarSwipPoint bit 13. Bits 3, 14 and 15 are not decoded and
            // survive only in the stored register.
            _scanBdPrpperty.IsStarSwipPoint = GetBoolResult(v1, 13);
            _extendProperty.EnDoubleRefresh = GetBoolResult(v1, 7);
            _scanBdPrpperty.GrayDepth = (byte)((v1 >> 4) & 0x07);
            _extendProperty.Gclk = v1 & 0x07;
            //v2
            int Dsrepair_5359 = v2 & 0x03FF;
            // Second-word layout: BlankUnitNumPerScan bits 0-9, GlobalGain bits 10-12,
            // amplify-current bits 13-14, IsSavePower bit 15; every bit is decoded.
            _extendProperty.IsSavePower = GetBoolResult(v2, 15);
            // This overload tests bits 13 and 14 together. It is true when either bit is set,
            // whereas GetMask writes bit 13 unless a non-zero bit 13-14 pair was read, which it keeps.
            _extendProperty.IsAmplifyCurrent = GetBoolResult(v2);
            _extendProperty.GlobalGain = (v2 >> 10) & 0x07;
            _scanBdPrpperty.BlankUnitNumPerScan = Dsrepair_5359;
            //v3
            int ExcessiveTime = v3 & 0x03FF;
            // ExcessiveTime is the low ten bits of the third word; bits 10-15 remain only in the
            // stored register.
            _extendProperty.ExcessiveTime = ExcessiveTime;
            //v5
            int BlankingNumber_5359 = v5 & 0x03FF;
            // Fifth word: RowChangePoint5359 in bits 0-9 and IsDoublePower in bit 11.
            _extendProperty.IsDoublePower = GetBoolResult(v5, 11);
            _extendProperty.RowChangePoint5359 = (ushort)BlankingNumber_5359;
            //v4
            _extendProperty.FineGrade = (v4 >> 10) & 0x07;
            // Fourth word: FineGrade in bits 10-12 and IsGhostRemovalEnhance in bit 2.
            _extendProperty.IsGhostRemovalEnhance = GetBoolResult(v4, 2);

            //v14赋值
            _extendProperty.RextendProperty.OpenDetectionVoltage = (byte)((v14 >> 8) & 0x03);
            // Words 14, 20 and 26 carry the red, green and blue detection voltages: open in bits
            // 8-9 and close in bits 6-7, two bits each.
            _extendProperty.GextendProperty.OpenDetectionVoltage = (byte)((v20 >> 8) & 0x03);
            _extendProperty.BextendProperty.OpenDetectionVoltage = (byte)((v26 >> 8) & 0x03);

            //v14赋值
            _extendProperty.RextendProperty.CloseDetectionVoltage = (byte)((v14 >> 6) & 0x03);
            _extendProperty.GextendProperty.CloseDetectionVoltage = (byte)((v20 >> 6) & 0x03);
            _extendProperty.BextendProperty.CloseDetectionVoltage = (byte)((v26 >> 6) & 0x03);

            // Eighth word: two-way transmission at bit 9 and IsSavePowerPlus at bit 11.
            _extendProperty.IstwoWayTransmission = GetBoolResult(v8, 9);
            _extendProperty.IsSavePowerPlus = GetBoolResult(v8, 11);

            // Words 10, 16 and 22 hold each colour's advanced low-gray compensation in bits 12-13,
            // coarse grade in bits 8-11 and low-gray compensation in bits 0-5. Bits 6-7 and 14-15
            // are kept only in the raw registers.
            _extendProperty.RextendProperty.AdvancedLowGayCompensation = (ushort)((v10 >> 12) & 0x03);
            _extendProperty.GextendProperty.AdvancedLowGayCompensation = (ushort)((v16 >> 12) & 0x03);
            _extendProperty.BextendProperty.AdvancedLowGayCompensation = (ushort)((v22 >> 12) & 0x03);

            _extendProperty.RextendProperty.CoarseGrade = (ushort)((v10 >> 8) & 0x0F);
            _extendProperty.GextendProperty.CoarseGrade = (ushort)((v16 >> 8) & 0x0F);
            _extendProperty.BextendProperty.CoarseGrade = (ushort)((v22 >> 8) & 0x0F);

            _extendProperty.RextendProperty.LowGayCompensation = (ushort)(v10 & 0x3f);
            _extendProperty.GextendProperty.LowGayCompensation = (ushort)(v16 & 0x3f);
            _extendProperty.BextendProperty.LowGayCompensation = (ushort)(v22 & 0x3f);

            // Each colour gain is seven bits, 0 to 127, at bits 2-8 of words 13, 19 and 25.
            _scanBdPrpperty.RedGain = (ushort)((v13 >> 2) & 0x7f);
            _scanBdPrpperty.GreenGain = (ushort)((v19 >> 2) & 0x7f);
            _scanBdPrpperty.BlueGain = (ushort)((v25 >> 2) & 0x7f);

            // Every word is stored, including the patched v1 and v6, so GetMask can keep undecoded
            // bits. Words such as 7, 9, 11 and 12 are never decoded and pass through unchanged.
            _extendProperty.Global1_Register1 = v1;
            _extendProperty.Global1_Register2 = v2;
            _extendProperty.Global1_Register3 = v3;
            _extendProperty.Global2_Register1 = v4;
            _extendProperty.Global2_Register2 = v5;
            _extendProperty.Global2_Register3 = v6;
            _extendProperty.Global3_Register1 = v7;
            _extendProperty.Global3_Register2 = v8;
            _extendProperty.Global3_Register3 = v9;
            _extendProperty.R1_Register1 = v10;
            _extendProperty.R1_Register2 = v11;
            _extendProperty.R1_Register3 = v12;
            _extendProperty.R2_Register1 = v13;
            _extendProperty.R2_Register2 = v14;
            _extendProperty.R2_Register3 = v15;
            _extendProperty.G1_Register1 = v16;
            _extendProperty.G1_Register2 = v17;
            _extendProperty.G1_Register3 = v18;
            _extendProperty.G2_Register1 = v19;
            _extendProperty.G2_Register2 = v20;
            _extendProperty.G2_Register3 = v21;
            _extendProperty.B1_Register1 = v22;
            _extendProperty.B1_Register2 = v23;
            _extendProperty.B1_Register3 = v24;
            _extendProperty.B2_Register1 = v25;
            _extendProperty.B2_Register2 = v26;
            _extendProperty.B2_Register3 = v27;

            return true;
        }
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes are produced for this chip: data is null and the result is false.
            data = null;
            return false;
        }

        /// <summary>
        /// 根据MBI5359的属性结构获取Mask值和令牌结构
        /// </summary>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // A fresh zero-filled buffer of 54 bytes is filled word by word below.
            data = new byte[DATE_LENGTH];

            int offsetBit;
            // In advanced mode no property is merged, so the stored register words are sent as
            // they are apart from the scan-type field written after this block.
            if (!_extendProperty.IsAdvancedMode)
            {
                //v1
                ushort v1 = 0;
                // Property values are ORed in unmasked, so each must fit its width (Gclk 0-7,
                // GrayDepth 0-7, scan type minus one 0-31); a wider value spills into neighbouring
                // bits.
                v1 = (ushort)(_extendProperty.Gclk
                    | (_scanBdPrpperty.GrayDepth << 4)
                    | (((int)_scanBdPrpperty.StandardLedModuleProp.ScanType - 1) << 8)
                    | (GetByteResult(_scanBdPrpperty.IsStarSwipPoint) << 13)
                    | (GetByteResult(_extendProperty.EnDoubleRefresh) << 7));
                // Mask 0xC008 keeps bits 3, 14 and 15 from the stored word and clears everything
                // the properties own.
                _extendProperty.Global1_Register1 = (ushort)((_extendProperty.Global1_Register1 & 0xC008) | v1);
                //v2
                // Bits 13-14 both mean amplified current; an existing non-zero pair is kept as read.
                int ampBits = _extendProperty.Global1_Register2 & 0x6000;
                // All sixteen bits are owned by properties, so the word is rebuilt without keeping
                // any old bits. Example: a stored 0x4000 with IsAmplifyCurrent true keeps 0x4000
                // in bits 13-14; with IsAmplifyCurrent false those bits become 0.
                v1 = (ushort)(_scanBdPrpperty.BlankUnitNumPerScan
                    | (_extendProperty.GlobalGain << 10)
                    | ((_extendProperty.IsAmplifyCurrent && ampBits != 0) ? ampBits : (GetByteResult(_extendProperty.IsAmplifyCurrent) << 13))
                    | (GetByteResult(_extendProperty.IsSavePower) << 15));
                _extendProperty.Global1_Register2 = v1;

                //v3
                v1 = (ushort)(_extendProperty.ExcessiveTime);
                // Mask 0xFC00 keeps bits 10-15, and ExcessiveTime is expected to fit the ten low
                // bits.
                _extendProperty.Global1_Register3 = (ushort)((_extendProperty.Global1_Register3 & 0xfc00) | v1);
                //v4
                v1 = (ushort)((_extendProperty.FineGrade << 10)
                    | (GetByteResult(_extendProperty.IsGhostRemovalEnhance) << 2));
                // Mask 0xE3FB clears bits 10-12 for FineGrade and bit 2 for ghost removal, keeping
                // the rest.
                _extendProperty.Global2_Register1 = (ushort)((_extendProperty.Global2_Register1 & 0xe3fb) | v1);
                //v5
                v1 = (ushort)((GetByteResult(_extendProperty.IsDoublePower) << 11) | _extendProperty.RowChangePoint5359);
                // Mask 0xF400 clears bits 0-9 and bit 11 and keeps bits 10 and 12-15.
                _extendProperty.Global2_Register2 = (ushort)((_extendProperty.Global2_Register2 & 0xf400) | v1);
                //v6
                v1 = (ushort)(_extendProperty.Dvi
                    | (_extendProperty.N << 2)
                    | (_extendProperty.M << 7));
                // Mask 0xC000 keeps bits 14-15. M and N are not clamped here; the minimum of 2 is
                // enforced only when parsing.
                _extendProperty.Global2_Register3 = (ushort)((_extendProperty.Global2_Register3 & 0xc000) | v1);

                //v8
                v1 = (ushort)((GetByteResult(_extendProperty.IstwoWayTransmission) << 9)
                    | (GetByteResult(_extendProperty.IsSavePowerPlus) << 11));
                // Mask 0xF5FF clears only bits 9 and 11.
                _extendProperty.Global3_Register2 = (ushort)((_extendProperty.Global3_Register2 & 0xf5ff) | v1);


                //v10
                v1 = (ushort)((_extendProperty.RextendProperty.AdvancedLowGayCompensation << 12)
                    | (_extendProperty.RextendProperty.CoarseGrade << 8)
                    | (_extendProperty.RextendProperty.LowGayCompensation));
                // Mask 0xC0C0 keeps bits 6-7 and 14-15 and clears the three red compensation and
                // grade fields.
                _extendProperty.R1_Register1 = (ushort)((_extendProperty.R1_Register1 & 0xC0c0) | v1);

                //v13
                v1 = (ushort)(_scanBdPrpperty.RedGain << 2);
                // Mask 0xFE03 clears bits 2-8 for the seven-bit red gain.
                _extendProperty.R2_Register1 = (ushort)((_extendProperty.R2_Register1 & 0xfe03) | v1);

                //v14
                v1 = (ushort)((_extendProperty.RextendProperty.OpenDetectionVoltage << 8)
                    | (_extendProperty.RextendProperty.CloseDetectionVoltage << 6));
                // Mask 0xFC3F clears bits 6-9 for the two red detection voltages.
                _extendProperty.R2_Register2 = (ushort)((_extendProperty.R2_Register2 & 0xfc3f) | v1);



                //v16
                v1 = (ushort)((_extendProperty.GextendProperty.AdvancedLowGayCompensation << 12)
                    | (_extendProperty.GextendProperty.CoarseGrade << 8)
                    | (_extendProperty.GextendProperty.LowGayCompensation));
                // Green and blue use the same masks and bit positions as red, applied to their own
                // register fields.
                _extendProperty.G1_Register1 = (ushort)((_extendProperty.G1_Register1 & 0xC0c0) | v1);

                //v19
                v1 = (ushort)(_scanBdPrpperty.GreenGain << 2);
                _extendProperty.G2_Register1 = (ushort)((_extendProperty.G2_Register1 & 0xfe03) | v1);

                //v20
                v1 = (ushort)((_extendProperty.GextendProperty.OpenDetectionVoltage << 8)
                    | (_extendProperty.GextendProperty.CloseDetectionVoltage << 6));
                _extendProperty.G2_Register2 = (ushort)((_extendProperty.G2_Register2 & 0xfc3f) | v1);



                //v22
                v1 = (ushort)((_extendProperty.BextendProperty.AdvancedLowGayCompensation << 12)
                    | (_extendProperty.BextendProperty.CoarseGrade << 8)
                    | (_extendProperty.BextendProperty.LowGayCompensation));
                _extendProperty.B1_Register1 = (ushort)((_extendProperty.B1_Register1 & 0xC0c0) | v1);

                //v25
                v1 = (ushort)(_scanBdPrpperty.BlueGain << 2);
                _extendProperty.B2_Register1 = (ushort)((_extendProperty.B2_Register1 & 0xfe03) | v1);

                //v26
                v1 = (ushort)((_extendProperty.BextendProperty.OpenDetectionVoltage << 8)
                    | (_extendProperty.BextendProperty.CloseDetectionVoltage << 6));
                _extendProperty.B2_Register2 = (ushort)((_extendProperty.B2_Register2 & 0xfc3f) | v1);
            }

            // Runs in both modes, so the first word always carries the current ScanType minus one
            // in bits 8-12; outside advanced mode this repeats the value already written above.
            offsetBit = (int)_scanBdPrpperty.StandardLedModuleProp.ScanType - 1;
            _extendProperty.Global1_Register1 = (ushort)((_extendProperty.Global1_Register1 & 0xE0ff) | ((offsetBit) << 8));

            //注意对应关系和字节顺序
            data[0] = (byte)_extendProperty.Global1_Register1;
            // Words go out low byte first, in the order FromBytes reads them, so a word of 0x1234
            // becomes data[0] = 0x34, data[1] = 0x12.
            data[1] = (byte)(_extendProperty.Global1_Register1 >> 8);

            data[2] = (byte)_extendProperty.Global1_Register2;
            data[3] = (byte)(_extendProperty.Global1_Register2 >> 8);

            //Global Register1 Value 厂家提供的数据顺序
            data[4] = (byte)_extendProperty.Global1_Register3;
            data[5] = (byte)(_extendProperty.Global1_Register3 >> 8);

            //Global Register2 Value
            data[6] = (byte)_extendProperty.Global2_Register1;
            data[7] = (byte)(_extendProperty.Global2_Register1 >> 8);

            data[8] = (byte)_extendProperty.Global2_Register2;
            data[9] = (byte)(_extendProperty.Global2_Register2 >> 8);

            data[10] = (byte)_extendProperty.Global2_Register3;
            data[11] = (byte)(_extendProperty.Global2_Register3 >> 8);

            //Global Register3 Value
            data[12] = (byte)_extendProperty.Global3_Register1;
            data[13] = (byte)(_extendProperty.Global3_Register1 >> 8);

            data[14] = (byte)_extendProperty.Global3_Register2;
            data[15] = (byte)(_extendProperty.Global3_Register2 >> 8);

            data[16] = (byte)_extendProperty.Global3_Register3;
            data[17] = (byte)(_extendProperty.Global3_Register3 >> 8);

            //R1 Register Value
            data[18] = (byte)_extendProperty.R1_Register1;
            data[19] = (byte)(_extendProperty.R1_Register1 >> 8);

            data[20] = (byte)_extendProperty.R1_Register2;
            data[21] = (byte)(_extendProperty.R1_Register2 >> 8);

            data[22] = (byte)_extendProperty.R1_Register3;
            data[23] = (byte)(_extendProperty.R1_Register3 >> 8);

            //R2 Register Value
            data[24] = (byte)_extendProperty.R2_Register1;
            data[25] = (byte)(_extendProperty.R2_Register1 >> 8);

            data[26] = (byte)_extendProperty.R2_Register2;
            data[27] = (byte)(_extendProperty.R2_Register2 >> 8);

            data[28] = (byte)_extendProperty.R2_Register3;
            data[29] = (byte)(_extendProperty.R2_Register3 >> 8);

            //G1 Register Value
            data[30] = (byte)_extendProperty.G1_Register1;
            data[31] = (byte)(_extendProperty.G1_Register1 >> 8);

            data[32] = (byte)_extendProperty.G1_Register2;
            data[33] = (byte)(_extendProperty.G1_Register2 >> 8);

            data[34] = (byte)_extendProperty.G1_Register3;
            data[35] = (byte)(_extendProperty.G1_Register3 >> 8);

            //G2 Register Value
            data[36] = (byte)_extendProperty.G2_Register1;
            data[37] = (byte)(_extendProperty.G2_Register1 >> 8);

            data[38] = (byte)_extendProperty.G2_Register2;
            data[39] = (byte)(_extendProperty.G2_Register2 >> 8);

            data[40] = (byte)_extendProperty.G2_Register3;
            data[41] = (byte)(_extendProperty.G2_Register3 >> 8);

            //B1 Register Value
            data[42] = (byte)_extendProperty.B1_Register1;
            data[43] = (byte)(_extendProperty.B1_Register1 >> 8);

            data[44] = (byte)_extendProperty.B1_Register2;
            data[45] = (byte)(_extendProperty.B1_Register2 >> 8);

            data[46] = (byte)_extendProperty.B1_Register3;
            data[47] = (byte)(_extendProperty.B1_Register3 >> 8);

            //B2 Register Value
            data[48] = (byte)_extendProperty.B2_Register1;
            data[49] = (byte)(_extendProperty.B2_Register1 >> 8);

            data[50] = (byte)_extendProperty.B2_Register2;
            data[51] = (byte)(_extendProperty.B2_Register2 >> 8);

            data[52] = (byte)_extendProperty.B2_Register3;
            data[53] = (byte)(_extendProperty.B2_Register3 >> 8);

            // Always succeeds; nothing in the method reports a failure.
            return true;
        }
        /// <summary>
        /// 得到Bool的结果
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>Bool</returns>
        private bool GetBoolResult(ushort value, int offsetBit)
        {
            // Shifts the chosen bit down to position 0 and tests it; for example value 0x2000 with
            // offset 13 returns true.
            ushort v = (ushort)((value >> offsetBit) & 0x01);
            if (v == 1)
            {
                return true;
            }
            {
                return false;
            }
        }
        /// <summary>
        /// 得到Bool的结果
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>Bool</returns>
        private bool GetBoolResult(ushort value)
        {
            // Tests bits 13 and 14 together: a two-bit value of 1, 2 or 3 returns true and only 0
            // returns false.
            ushort v = (ushort)((value >> 13) & 0x03);
            if (v == 0)
            {
                return false;
            }
            {
                return true;
            }
        }
        /// <summary>
        /// 得到Byte的结果
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>Bool</returns>
        private byte GetByteResult(bool value)
        {
            // Gives 1 or 0 so a flag can be shifted into its bit position when registers are
            // built.
            if (value)
            {
                return 1;
            }
            {
                return 0;
            }
        }

        public override void SetConfigChipType()
        {
            // Marks the scan-board module as using the MBI5359 driver chip.
            _scanBdPrpperty.StandardLedModuleProp.DriverChipType = ChipType.Chip_MBI5359;
        }
    }
}
