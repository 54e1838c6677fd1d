/*
 * Converts MBI5155 settings for four colour channels (red, green, blue, vRed) into three register
 * frames and parses those frames back. Each frame has the chip type in byte 0 and two header
 * bytes, then one little-endian 16-bit word per channel in bytes 3-10, in the order red, green,
 * blue, vRed. When red's IsAdvancedMode is set, the frames carry the raw stored register words,
 * with the grouping count overlaid. Otherwise each word is assembled bit by bit from the channel's
 * extend object, the scan type and PartNumPerRef. FromBytes must run before FromBytesSecondReg,
 * because the second parse merges into EliminateAfterLow bits that the first one set.
 * FormMultiParseData runs the two in that order and then rebuilds PartNumPerRef from bits found in
 * both frames.
 */
using System;

using System.Collections.Generic;





namespace SyveTra.GigabitSystem.Common

{
    public class ChipMBI5155RegistorConfig : ChipMBI5052RegistorConfig

    {
        /// <summary>
        /// 红色芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _redChip5155Extend = new Chip5155ExtendProperty();

        /// <summary>
        /// 绿色芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _greenChip5155Extend = new Chip5155ExtendProperty();

        /// <summary>
        /// 蓝色芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _blueChip5155Extend = new Chip5155ExtendProperty();

        /// <summary>
        /// vRed芯片扩展属性
        /// </summary>
        private Chip5155ExtendProperty _vRedChip5155Extend = new Chip5155ExtendProperty();

        /// <summary>
        /// Debug 模式需要设置此值，否则 2256 会导致变暗
        /// </summary>
        public bool _isStarSwipPoint = false;


        /// <summary>
        /// 红色的 芯片扩展属性
        /// </summary>
        public Chip5155ExtendProperty RedChip5155Extend
        {
            get
            {
                return _redChip5155Extend;
            }
            set
            {
                // The setter never replaces the held object. It calls CopyTo on the given value
                // with the held object as target, so the getter keeps returning the instance
                // created with the field.
                value.CopyTo(_redChip5155Extend);
            }
        }


        /// <summary>
        /// 绿色的 芯片扩展属性
        /// </summary>
        public Chip5155ExtendProperty GreenChip5155Extend
        {
            get
            {
                return _greenChip5155Extend;
            }
            set
            {
                value.CopyTo(_greenChip5155Extend);
            }
        }


        /// <summary>
        /// 蓝色的 芯片扩展属性
        /// </summary>
        public Chip5155ExtendProperty BlueChip5155Extend
        {
            get
            {
                return _blueChip5155Extend;
            }
            set
            {
                value.CopyTo(_blueChip5155Extend);
            }
        }

        /// <summary>
        /// vRed的芯片扩展属性
        /// </summary>
        public Chip5155ExtendProperty VRedChip5155Extend
        {
            get
            {
                return _vRedChip5155Extend;
            }
            set
            {
                value.CopyTo(_vRedChip5155Extend);
            }
        }


        /// <summary>
        /// 星驰点属性
        /// </summary>
        public bool IsStarSwipPoint
        {
            get
            {
                return _isStarSwipPoint;
            }
            set
            {
                _isStarSwipPoint = value;
            }
        }


        public ChipMBI5155RegistorConfig()
        {
        }

        /// <summary>
        /// Turns on the second-register, third-register and multi-parse flags. It then passes the
        /// four extend objects through the property setters, so each one goes through CopyTo into
        /// the instance this config already holds.
        /// </summary>
        public ChipMBI5155RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost,
            Chip5155ExtendProperty redExtend, Chip5155ExtendProperty greenExtend, Chip5155ExtendProperty blueExtend,
            Chip5155ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;

            IsStarSwipPoint = isStarSwipPoint;
            RedChip5155Extend = redExtend;
            GreenChip5155Extend = greenExtend;
            BlueChip5155Extend = blueExtend;
            VRedChip5155Extend = vRedExtend;
        }

        /// <summary>
        /// 分别点数转成配置值
        /// </summary>
        /// <param name="partNumPerRef"></param>
        /// <returns></returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;

            // 值 000：每组为 1 个灰度
            // 值 001：每组为 2 个灰度
            // 值 010：每组为 3 个灰度
            // 值 011：每组为 4 个灰度
            // 值 100：每组为 5 个灰度
            // 值 101：每组为 6 个灰度
            // 值 110：每组为 7 个灰度
            // 值 111：每组为 8 个灰度
            if (partNumPerRef <= 1)
            {
                mutiRate = 0;
            }
            else if (partNumPerRef > 8)
            {
                mutiRate = 0x07;
            }
            else
            {
                mutiRate = (byte)(partNumPerRef - 0x01);
            }

            return mutiRate;
        }


        /// <summary>
        /// 配置值转成点数
        /// </summary>
        /// <param name="mutiRate"></param>
        /// <returns></returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Reverses PartNumToMutiRate for 0..7, giving 1..8. There is no clamping, so a larger
            // input would give a count above 8.
            int partNumPerRef = 1;
            partNumPerRef = mutiRate + 1;
            return partNumPerRef;
        }

        /// <summary>
        /// 由配置数据生成规格化数据
        /// </summary>
        /// <returns>返回生成的发送数据</returns>
        public override byte[] ToBytes()
        {
            // The output uses the same frame length as all three registers. Byte 0 is the chip
            // type, and each channel takes a little-endian word.
            byte[] output = new byte[DATA_LEN_THIRD_REG];

            // 芯片类型
            output[0] = (byte)_configChipType;




            // Only red's advanced flag chooses the branch. FromBytes sets the flag on all four
            // channels from one bit, so they normally agree.
            if (RedChip5155Extend.IsAdvancedMode)
            {
                output[1] = 0xFF;
                output[2] = 0xFF;     

                output[3] = (byte)RedChip5155Extend.RedRegValueConfigFirst;
                output[4] = (byte)(RedChip5155Extend.RedRegValueConfigFirst >> 8);

                output[5] = (byte)GreenChip5155Extend.GreenRegValueConfigFirst;
                output[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigFirst >> 8);

                output[7] = (byte)BlueChip5155Extend.BlueRegValueConfigFirst;
                output[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigFirst >> 8);


                // The vRed low byte is replaced by 1. FromBytes reads bit 0 of the vRed word as
                // the advanced-mode flag, so this frame parses back as advanced.
                output[9] = 1;
                output[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigFirst >> 8);
            }
            else
            {
                // In the non-advanced frame each channel word carries only its gain, reduced to 6
                // bits.
                output[1] = 0x3F;
                output[2] = 0x00;

                int tmp = 0;

                //去掉最低两位。
                byte redGainTmp = (byte)(RedGain >> 2);
                byte greenGainTmp = (byte)(GreenGain >> 2);
                byte blueGainTmp = (byte)(BlueGain >> 2);
                byte vRedGainTmp = (byte)(VRedGain >> 2);

                tmp = 0;
                // Worked example: a red gain of 183 becomes 183 >> 2 = 45, and 45 & 0x3F = 45.
                // FromBytes later restores 45 << 2 = 180, so the lowest two gain bits do not
                // survive the round trip.
                tmp = redGainTmp & 0x3F;


                output[3] = (byte)tmp;
                output[4] = (byte)(tmp >> 8);


                // The upper bits carried over with & 0xFFC0 come from the previous word. The red
                // word holds only its low 6 bits, so the carried bits are zero, and every high
                // byte written in this branch is 0.
                tmp = greenGainTmp & 0x3F | tmp & 0xFFC0;



                output[5] = (byte)tmp;
                output[6] = (byte)(tmp >> 8);

                tmp = blueGainTmp & 0x3F | tmp & 0xFFC0;

                output[7] = (byte)tmp; //低 8 位
                output[8] = (byte)(tmp >> 8); //高 8 位

                tmp = vRedGainTmp & 0x3F | tmp & 0xFFC0;

                // A zero low byte for vRed leaves bit 0 clear, which FromBytes reads as
                // non-advanced mode.
                output[9] = 0;
                output[10] = (byte)(tmp >> 8);
            }

            return output;
        }

        /// <summary>
        /// 由规格化数据恢复配置数据
        /// </summary>
        /// <param name="data">从控制卡读到的扫描板配置寄存器数据</param>
        /// <returns>返回是否成功还原</returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null or wrong-length input, and any frame whose byte 0 is not the chip type
            // this config was set to. These early returns change no state.
            if ((null == data) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int dataChipType = data[0];
            if (!ChipTypeHelper.IsDefined(dataChipType))
            {
                return false;
            }

            ChipType ct = ChipTypeHelper.Parse(dataChipType.ToString());
            if (ct != _configChipType)
            {
                return false;
            }


            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort VRedData = 0;
            // Each channel word is little-endian: the high byte comes from the even index and the
            // low byte from the odd index before it.
            dataRed = (ushort)(data[4] << 8 | data[3]);
            dataGreen = (ushort)(data[6] << 8 | data[5]);
            dataBlue = (ushort)(data[8] << 8 | data[7]);
            VRedData = (ushort)(data[10] << 8 | data[9]);

            //赋值到模型中
            RedChip5155Extend.GammaPresetType = (byte)(data[10]&0x07);
            RedChip5155Extend.RedRegValueConfigFirst = dataRed;

            GreenChip5155Extend.GreenRegValueConfigFirst = dataGreen;
            BlueChip5155Extend.BlueRegValueConfigFirst = dataBlue;

            VRedChip5155Extend.VRedRegValueConfigFirst = VRedData;


            // Bit 0 of the vRed word (the low bit of byte 9) is the advanced-mode flag, and it is
            // applied to all four channels alike.
            if ((VRedData & 0x0001) == 0x0001)
            {
                RedChip5155Extend.IsAdvancedMode = true;
                GreenChip5155Extend.IsAdvancedMode = true;
                BlueChip5155Extend.IsAdvancedMode = true;
                VRedChip5155Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5155Extend.IsAdvancedMode = false;
                GreenChip5155Extend.IsAdvancedMode = false;
                BlueChip5155Extend.IsAdvancedMode = false;
                VRedChip5155Extend.IsAdvancedMode = false;
            }



            // Bits 8-12 of the red word hold the scan type minus one. For example, 0x0F00 gives 15
            // + 1 = 16. By the time this check can return false, the extend register values and
            // advanced flags above have already been overwritten.
            int tmp = 0;
            tmp = (dataRed >> 8) & 0x1F;

            if (!Enum.IsDefined(typeof(ScanType), tmp + 1))
            {
                return false;
            }

            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (tmp + 1).ToString());

            #region[消影与否设置]


            // Ghost clearing is on if bit 15 is set in any of the red, green or blue words; vRed
            // is not checked. Below, bit 14 becomes GrayHorizontalStripesEliminate, and green and
            // blue always read true because GetDataFromExtend always sets bit 14 for them. Bit 15
            // becomes EliminateAfterLow as 8 or 0, which FromBytesSecondReg later merges with
            // second-register bits.
            if (((dataRed & 0x8000) == 0) && ((dataGreen & 0x8000) == 0) && ((dataBlue & 0x8000) == 0))
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }

            #endregion

            #region[单独的属性配置]

            //红灰度低 灰去白边
            _redChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataRed);

            //绿灰度低 灰去白边
            _greenChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataGreen);


            //蓝灰度低 灰去白边
            _blueChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataBlue);

            //vRed灰度低 灰去白边
            _vRedChip5155Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(VRedData);

            // 红灰度低 灰消除横屏
            _redChip5155Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataRed);

            //绿灰度低 灰消除横屏
            _greenChip5155Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataGreen);

            //蓝灰度低 灰消除横屏
            _blueChip5155Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataBlue);

            //vRed灰度低 灰消除横屏
            _vRedChip5155Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(VRedData);
            //红灰度低消除方式
            _redChip5155Extend.EliminateAfterLow = (byte)((dataRed & 0x8000) >> 12);

            //绿灰度低消除方式
            _greenChip5155Extend.EliminateAfterLow = (byte)((dataGreen & 0x8000) >> 12);
            //蓝灰度低消除方式
            _blueChip5155Extend.EliminateAfterLow = (byte)((dataBlue & 0x8000) >> 12);

            //vRed灰度低消除方式
            _vRedChip5155Extend.EliminateAfterLow = (byte)((VRedData & 0x8000) >> 12);

            #endregion

            #region[灰度与增益设置]

            // The low 6 bits are gain >> 2, so shifting back by 2 gives a multiple of 4 between 0
            // and 252.
            byte redTmp = (byte)(dataRed & 0x3F);
            byte greenTmp = (byte)(dataGreen & 0x3F);
            byte blueTmp = (byte)(dataBlue & 0x3F);
            byte vRedTmp = (byte)(VRedData & 0x3F);


            RedGain = (byte)(redTmp << 2);
            GreenGain = (byte)(greenTmp << 2);
            BlueGain = (byte)(blueTmp << 2);
            VRedGain = (byte)(vRedTmp << 2);
            #endregion

            return true;
        }

        /// <summary>
        /// Builds the first-register frame from the current settings. The scan type must fit in the
        /// 5-bit field, values 1..32, or the method returns false and leaves data null.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;

            if ((int)this._scanType == 255)
            {
                return false;
            }

            if ((int)this._scanType > 32)
            {
                return false;
            }

            ushort tmp = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            //0xff         
            if (!RedChip5155Extend.IsAdvancedMode)
            {
                // In non-advanced mode the header is 0xC1, 0xFF, and each channel word comes from
                // GetDataFromExtend.
                data[1] = 0xC1;
                //0xff 
                data[2] = 0xFF;


                tmp = GetDataFromExtend(_redChip5155Extend, ColorType.Red);
                data[3] = (byte)(tmp & 0xFF);
                data[4] = (byte)((tmp >> 8) & 0xFF);


                tmp = GetDataFromExtend(_greenChip5155Extend, ColorType.Green);
                data[5] = (byte)(tmp & 0xFF);
                data[6] = (byte)((tmp >> 8) & 0xFF);



                tmp = GetDataFromExtend(_blueChip5155Extend, ColorType.Blue);
                data[7] = (byte)(tmp & 0xFF);
                data[8] = (byte)((tmp >> 8) & 0xFF);


                tmp = GetDataFromExtend(_vRedChip5155Extend, ColorType.VRed);
                // The vRed low byte is forced to 0, marking non-advanced mode; only the high byte
                // of its word is used.
                data[9] = 0;
                data[10] = (byte)((tmp >> 8) & 0xFF);
            }
            else
            {
                data[1] = 0xFF;
                //0xff 
                data[2] = 0xFF;


                // Worked example for advanced mode: PartNumPerRef 5 gives rate 4 (binary 100). The
                // value (4 & 0x06) << 5 = 0x80 is ORed into each low byte, and rate bit 0 (here 0)
                // goes to bit 10 of the second register.
                int mutiRate = PartNumToMutiRate(PartNumPerRef);
                // Grouping bits 1-2 land in bits 6-7 of the low byte. Bit 0 goes to the second
                // register.
                byte tmp2_bit = (byte)((mutiRate & 0x06) << 5);

                data[3] = (byte)((byte)RedChip5155Extend.RedRegValueConfigFirst | tmp2_bit);
                data[4] = (byte)(RedChip5155Extend.RedRegValueConfigFirst >> 8);

                data[5] = (byte)((byte)GreenChip5155Extend.GreenRegValueConfigFirst | tmp2_bit);
                data[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigFirst >> 8);

                data[7] = (byte)((byte)BlueChip5155Extend.BlueRegValueConfigFirst | tmp2_bit);
                data[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigFirst >> 8);


                // A 1 in the vRed low byte marks advanced mode for FromBytes. Green, blue and red
                // low bytes get the grouping bits, but vRed's does not.
                data[9] = 1;
                data[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigFirst >> 8);
            }
            // Runs after both branches and replaces the low 3 bits of byte 10 with the gamma
            // preset. The upper 5 bits, taken from the vRed word, are kept.
            data[10] = (byte)((data[10] & 0xF8) | (RedChip5155Extend.GammaPresetType & 0x07));


            return true;
        }



        public override byte[] ToBytesSecondReg()
        {
            byte[] output = null;
            return output;
        }


        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            // Both branches use the 0xFF, 0xFF header. The star-point step at the end then
            // overrides bit 11 of every word.
            data = new byte[DATA_LEN_THIRD_REG];
            //第一个寄存器
            data[0] = (byte)_configChipType;

            //0xff  
            data[1] = 0xFF;
            //0xff 
            data[2] = 0xFF;

            // Non-advanced words come from GetSecondDataFormExtend. The vRed word is written in
            // full here, unlike in the first register.
            if (!RedChip5155Extend.IsAdvancedMode)
            {
                uint tmp = 0;

                tmp = GetSecondDataFormExtend(_redChip5155Extend, ColorType.Red);
                data[3] = (byte)(tmp);
                data[4] = (byte)(tmp >> 8);

                tmp = GetSecondDataFormExtend(_greenChip5155Extend, ColorType.Green);
                data[5] = (byte)(tmp);
                data[6] = (byte)(tmp >> 8);

                tmp = GetSecondDataFormExtend(_blueChip5155Extend, ColorType.Blue);
                data[7] = (byte)(tmp);
                data[8] = (byte)(tmp >> 8);

                tmp = GetSecondDataFormExtend(_vRedChip5155Extend, ColorType.VRed);
                data[9] = (byte)(tmp);
                data[10] = (byte)(tmp >> 8);
            }
            else
            {
                // Worked example: PartNumPerRef 6 gives rate 5 (binary 101), so bit 0 is 1. That
                // sets 0x04 in each high byte, which is bit 10 of the word, completing the
                // grouping bits that GetMask placed in bits 6-7.
                int mutiRate = PartNumToMutiRate(PartNumPerRef);
                byte tmp2_bit = (byte)((mutiRate & 0x01) << 2);  //bit2_bit 第10位是否为1
                data[3] = (byte)(RedChip5155Extend.RedRegValueConfigSecond);
                data[4] = (byte)((RedChip5155Extend.RedRegValueConfigSecond >> 8) | (tmp2_bit));

                data[5] = (byte)(GreenChip5155Extend.GreenRegValueConfigSecond);
                data[6] = (byte)((GreenChip5155Extend.GreenRegValueConfigSecond >> 8) | (tmp2_bit));

                data[7] = (byte)(BlueChip5155Extend.BlueRegValueConfigSecond);
                data[8] = (byte)((BlueChip5155Extend.BlueRegValueConfigSecond >> 8) | (tmp2_bit));

                //VRed
                data[9] = (byte)(VRedChip5155Extend.VRedRegValueConfigSecond);
                data[10] = (byte)((VRedChip5155Extend.VRedRegValueConfigSecond >> 8) | (tmp2_bit));

            }
            // Bit 3 of each high byte is bit 11 of the word. It is forced on or off here after
            // both branches, so any bit 11 coming from a raw stored word is replaced.
            if (IsStarSwipPoint)
            {
                // a) 1页_3bit10为1，此标识再低灰4级及以下配置数据生
                // b) 成时会根据此标识调整配置数据，点不亮则不亮；
                data[4] = (byte)((data[4] & 0xF7) | 0x08);
                data[6] = (byte)((data[6] & 0xF7) | 0x08);
                data[8] = (byte)((data[8] & 0xF7) | 0x08);
                data[10] = (byte)((data[10] & 0xF7) | 0x08);
            }
            else
            {
                // c) 2页_3bit10为1或常亮点1页_3bit10为1 或修调点1页3bit10为1且不是常亮点，此标识为1
                data[4] = (byte)(data[4] & 0xF7);
                data[6] = (byte)(data[6] & 0xF7);
                data[8] = (byte)(data[8] & 0xF7);
                data[10] = (byte)(data[10] & 0xF7);
            }

            return true;
        }


        /// <summary>
        /// Stores the raw second-register words, then decodes fields into the extend objects.
        /// FromBytes should already have run, because the merges below keep bits that it set.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if ((null == data) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int dataChipType = data[0];
            if (!ChipTypeHelper.IsDefined(dataChipType))
            {
                return false;
            }

            ChipType ct = ChipTypeHelper.Parse(dataChipType.ToString());
            if (ct != _configChipType)
            {
                return false;
            }

            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort VRedData = 0;

            dataRed = (ushort)((data[4] << 8) | data[3]);
            dataGreen = (ushort)((data[6] << 8) | data[5]);
            dataBlue = (ushort)((data[8] << 8) | data[7]);
            VRedData = (ushort)((data[10] << 8) | data[9]);

            //属性赋值
            RedChip5155Extend.RedRegValueConfigSecond = dataRed;
            GreenChip5155Extend.GreenRegValueConfigSecond = dataGreen;
            BlueChip5155Extend.BlueRegValueConfigSecond = dataBlue;
            VRedChip5155Extend.VRedRegValueConfigSecond = VRedData;


            // Bit 3 (value 8) was set by FromBytes from first-register bit 15.
            // GetEliminateAfterLow adds the 0-7 code read from bits 12, 13 and 4 of this word.
            _redChip5155Extend.EliminateAfterLow = (byte)((_redChip5155Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataRed)));
            _greenChip5155Extend.EliminateAfterLow = (byte)((_greenChip5155Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataGreen)));
            _blueChip5155Extend.EliminateAfterLow = (byte)((_blueChip5155Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataBlue)));
            _vRedChip5155Extend.EliminateAfterLow = (byte)((_vRedChip5155Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(VRedData)));


            // Worked round trip: GetSecondDataFormExtend writes value N (2..8) as the code N-1,
            // and GetDataFromExtend sets bit 15 for any N > 0, so the merge yields 8 + N - 1 and
            // subtracting 7 restores N. For N = 1, no second-register bits are written, so the
            // merge gives 8 and then 1.
            if (_redChip5155Extend.EliminateAfterLow > 0)
            {
                _redChip5155Extend.EliminateAfterLow -= 7; //在写入寄存器中的值与读出来的值不一致
            }

            if (_greenChip5155Extend.EliminateAfterLow > 0)
            {
                _greenChip5155Extend.EliminateAfterLow -= 7; //在写入寄存器中的值与读出来的值不一致
            }

            if (_blueChip5155Extend.EliminateAfterLow > 0)
            {
                _blueChip5155Extend.EliminateAfterLow -= 7; //在写入寄存器中的值与读出来的值不一致
            }

            if (_vRedChip5155Extend.EliminateAfterLow > 0)
            {
                _vRedChip5155Extend.EliminateAfterLow -= 7; //在写入寄存器中的值与读出来的值不一致
            }

            // Bits 5-7 of the word become the low 3 bits. Bit 3 is kept, since FromBytesThirdReg
            // fills it from the third register.
            _redChip5155Extend.LowAshColorCompensationOne = (byte)((_redChip5155Extend.LowAshColorCompensationOne & 0x08) | ((dataRed >> 5) & 0x07));

            _greenChip5155Extend.LowAshColorCompensationOne = (byte)((_greenChip5155Extend.LowAshColorCompensationOne & 0x08) | ((dataGreen >> 5) & 0x07));

            _blueChip5155Extend.LowAshColorCompensationOne = (byte)((_blueChip5155Extend.LowAshColorCompensationOne & 0x08) | ((dataBlue >> 5) & 0x07));

            _vRedChip5155Extend.LowAshColorCompensationOne = (byte)((_vRedChip5155Extend.LowAshColorCompensationOne & 0x08) | ((VRedData >> 5) & 0x07));

            // Bit 15 of the second-register word is the enhanced-mode-one flag.
            _redChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(dataRed);

            _greenChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(dataGreen);

            _blueChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(dataBlue);

            _vRedChip5155Extend.EnhancedModeOne = GetEnhancedModeOne(VRedData);



            return true;
        }


        public override byte[] ToBytesThirdReg()
        {
            byte[] output = null;
            return output;
        }


        /// <summary>
        /// Both branches use the 0xFF, 0xFF header. Non-advanced words come from
        /// GetThirdDataFormExtend, and advanced words are the stored third-register values as they
        /// are.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN_THIRD_REG];
            //第三个寄存器
            data[0] = (byte)_configChipType;
            //0xff  
            data[1] = 0xFF;
            //0xff 
            data[2] = 0xFF;
            if (!RedChip5155Extend.IsAdvancedMode)
            {

                uint tmp = 0;

                tmp = GetThirdDataFormExtend(_redChip5155Extend);
                data[3] = (byte)(tmp);
                data[4] = (byte)(tmp >> 8);

                tmp = GetThirdDataFormExtend(_greenChip5155Extend);
                data[5] = (byte)(tmp);
                data[6] = (byte)(tmp >> 8);

                tmp = GetThirdDataFormExtend(_blueChip5155Extend);
                data[7] = (byte)(tmp);
                data[8] = (byte)(tmp >> 8);

                tmp = GetThirdDataFormExtend(_vRedChip5155Extend);
                data[9] = (byte)(tmp);
                data[10] = (byte)(tmp >> 8);
            }
            else
            {
                data[3] = (byte)(RedChip5155Extend.RedRegValueConfigThird);
                data[4] = (byte)(RedChip5155Extend.RedRegValueConfigThird >> 8);

                data[5] = (byte)(GreenChip5155Extend.GreenRegValueConfigThird);
                data[6] = (byte)(GreenChip5155Extend.GreenRegValueConfigThird >> 8);

                data[7] = (byte)(BlueChip5155Extend.BlueRegValueConfigThird);
                data[8] = (byte)(BlueChip5155Extend.BlueRegValueConfigThird >> 8);

                //VRed
                data[9] = (byte)(VRedChip5155Extend.VRedRegValueConfigThird);
                data[10] = (byte)(VRedChip5155Extend.VRedRegValueConfigThird >> 8);
            }

            return true;
        }



        public override bool FromBytesThirdReg(byte[] data)
        {
            if ((null == data) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            int dataChipType = data[0];
            if (!ChipTypeHelper.IsDefined(dataChipType))
            {
                return false;
            }

            ChipType ct = ChipTypeHelper.Parse(dataChipType.ToString());
            if (ct != _configChipType)
            {
                return false;
            }

            ushort dataRed = 0;
            ushort dataGreen = 0;
            ushort dataBlue = 0;
            ushort VRedData = 0;
            // Using + here gives the same result as |, because the shifted high byte and the low
            // byte never overlap.
            dataRed = (ushort)((data[4] << 8) + data[3]);
            dataGreen = (ushort)((data[6] << 8) + data[5]);
            dataBlue = (ushort)((data[8] << 8) + data[7]);
            VRedData = (ushort)((data[10] << 8) + data[9]);

            RedChip5155Extend.RedRegValueConfigThird = dataRed;
            GreenChip5155Extend.GreenRegValueConfigThird = dataGreen;
            BlueChip5155Extend.BlueRegValueConfigThird = dataBlue;
            VRedChip5155Extend.VRedRegValueConfigThird = VRedData;

            // The whole top nibble (bits 12-15) is taken, which matches where
            // GetThirdDataFormExtend places this value.
            _redChip5155Extend.FirstSweepEliminationMaster = (byte)(dataRed >> 12);
            _greenChip5155Extend.FirstSweepEliminationMaster = (byte)(dataGreen >> 12);
            _blueChip5155Extend.FirstSweepEliminationMaster = (byte)(dataBlue >> 12);
            _vRedChip5155Extend.FirstSweepEliminationMaster = (byte)(VRedData >> 12);

            // Bit 7 of the word becomes bit 3 of LowAshColorCompensationOne. The low 3 bits from
            // the second register are kept.
            _redChip5155Extend.LowAshColorCompensationOne = (byte)((_redChip5155Extend.LowAshColorCompensationOne & 0x07) | (((dataRed >> 4) & 0x08)));
            _greenChip5155Extend.LowAshColorCompensationOne = (byte)((_greenChip5155Extend.LowAshColorCompensationOne & 0x07) | (((dataGreen >> 4) & 0x08)));
            _blueChip5155Extend.LowAshColorCompensationOne = (byte)((_blueChip5155Extend.LowAshColorCompensationOne & 0x07) | (((dataBlue >> 4) & 0x08)));
            _vRedChip5155Extend.LowAshColorCompensationOne = (byte)((_vRedChip5155Extend.LowAshColorCompensationOne & 0x07) | (((VRedData >> 4) & 0x08)));

            // Bits 8-9 hold the two-bit low-gray compensation value.
            _redChip5155Extend.LowAshColorCompensationTwo = (byte)((dataRed >> 8) & 0x03);
            _greenChip5155Extend.LowAshColorCompensationTwo = (byte)((dataGreen >> 8) & 0x03);
            _blueChip5155Extend.LowAshColorCompensationTwo = (byte)((dataBlue >> 8) & 0x03);
            _vRedChip5155Extend.LowAshColorCompensationTwo = (byte)((VRedData >> 8) & 0x03);

            _redChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataRed);
            _greenChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataGreen);
            _blueChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataBlue);
            _vRedChip5155Extend.EnhancedModeTwo = GetEnhancedModeTwo(VRedData);

            _redChip5155Extend.OptimizationEnable = GetOptimizationEnable(dataRed);
            _greenChip5155Extend.OptimizationEnable = GetOptimizationEnable(dataGreen);
            _blueChip5155Extend.OptimizationEnable = GetOptimizationEnable(dataBlue);
            _vRedChip5155Extend.OptimizationEnable = GetOptimizationEnable(VRedData);

            return true;
        }


        /// <summary>
        /// 从两个寄存器共同解析参数
        /// </summary>
        /// <returns></returns>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // The order matters: FromBytes sets the state that FromBytesSecondReg merges into. A
            // failure in either step returns false at once; if the second step fails, the first
            // one's changes remain.
            bool res = false;

            res = this.FromBytes(firstReg);
            if (!res)
            {
                return false;
            }
            res = this.FromBytesSecondReg(secondReg);
            if (!res)
            {
                return false;
            }

            UInt16 dataRed = 0;
            UInt16 dataGreen = 0;
            // The second value is the red word of the second register, not a green word.
            dataRed = (UInt16)((firstReg[4] << 8) + firstReg[3]);
            dataGreen = (UInt16)((secondReg[4] << 8) + secondReg[3]);

            //第一个寄存器 bit6 ~ bit7 与第二个寄存器 bit10 组成分组数
            byte mutiRate = (byte)(((dataRed >> 5) & 0x06) | ((dataGreen >> 10) & 0x01));
            //分点数
            PartNumPerRef = MutiRateToPartNum(mutiRate);

            return true;
        }



        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;

            return false;
        }


        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5155;
        }

        /// <summary>
        /// Builds a non-advanced first-register word. Bits 6-7 hold grouping rate bits 1-2, bits
        /// 8-12 hold scan type minus one, bit 13 is uniformity, bit 14 is stripes and bit 15 is
        /// elimination. For example, scan type 16 puts 0x0F00 in the word.
        /// </summary>
        private ushort GetDataFromExtend(Chip5155ExtendProperty extend, ColorType colorType)
        {

            ushort data=0;
            // This assumes _scanType is at least 1; a zero scan type would wrap and set the high bits.
            ushort tmp = (ushort)(this._scanType-1);
            data = (ushort)(tmp<<8);

            int mutiRate = PartNumToMutiRate(PartNumPerRef);
            

            data = (ushort)(data|(ushort)((mutiRate&0x06)<<5));

            //Bit14
            if ((colorType == ColorType.Red || colorType == ColorType.VRed) && extend.GrayHorizontalStripesEliminate)
            {

                // Red and vRed get bit 14 only when their stripes flag is set, while green and
                // blue always get it.
                data |=0x4000;
            }

            else if (colorType == ColorType.Blue || colorType == ColorType.Green)
            {
                data |= 0x4000;
            }

            //Bit13
            if (extend.LowAshEnhanceUniformity)
            {
                data |= 0x2000;
            }


            // Bit15 
            if (extend.EliminateAfterLow > 0)
            {
                // Bit 15 is set for any nonzero EliminateAfterLow. FromBytes reads it back as 8,
                // and that is what makes the subtraction in FromBytesSecondReg come out right.
                data |= 0x8000;
            }


            return data;
        }

        private ushort GetSecondDataFormExtend(Chip5155ExtendProperty extend, ColorType colorType)
        {

            // Bit 9 is set for all four channels; the Blue/Green branch assigns the same value.
            ushort data = 0x200;//固定为2
            if (colorType == ColorType.Blue || colorType == ColorType.Green)
            {
                data = 0x200;
            }

            // Bit10
            int mutiRate = PartNumToMutiRate(PartNumPerRef);
            
            // Bit 10 carries grouping rate bit 0. For rate 5 (binary 101) this ORs in 0x0400.
            data = (ushort)(data | ((mutiRate & 0x01) << 10));

            //  Bit12
            if (extend.EliminateAfterLow == 2)
            {
                // EliminateAfterLow is encoded as follows: 1 writes no bits, 2 writes bit 12, 3
                // writes bit 13, and 4 writes bits 12 and 13. Values 5-8 repeat that pattern with
                // bit 4 added. GetEliminateAfterLow decodes each pattern to N-1.
                data |= 0x1000;
            }
            //Bit13
            if (extend.EliminateAfterLow == 3)
            {
                data |= 0x2000;
            }

            //Bit13、Bit12
            if (extend.EliminateAfterLow == 4)
            {
                data |= 0x3000;
            }

            // 第三扫
            else if (extend.EliminateAfterLow == 5)
            {
                data |= 0x0010;
            }
            //    第三扫
            else if (extend.EliminateAfterLow == 6)
            {
                data |= 0x1010;
            }
            //第三扫
            else if (extend.EliminateAfterLow == 7)
            {
                data |= 0x2010;
            }
            //第三扫
            else if (extend.EliminateAfterLow == 8)
            {
                data |= 0x3010;
            }

            // The low 3 bits of LowAshColorCompensationOne go to bits 5-7. Its bit 3 goes to the
            // third register instead.
            data = (ushort)(data | (extend.LowAshColorCompensationOne & 0x07) << 5);

            if (extend.EnhancedModeOne)
            {
                // Bit 15 here is enhanced-mode-one, which FromBytesSecondReg reads back with
                // GetEnhancedModeOne.
                data |= 0x8000;
            }

            return data;
        }

        private ushort GetThirdDataFormExtend(Chip5155ExtendProperty extend)
        {
            //固定值
            ushort data = 0x1;
          
            // Worked example: a FirstSweepEliminationMaster of 3 with no other flags gives 0x3001.
            // The cast keeps only 16 bits, so only values 0-15 fit in the top nibble.
            data = (ushort)(data | extend.FirstSweepEliminationMaster << 12);//第三扫


            //扫描高灰色彩补偿使能
            data = (ushort)(data | ((extend.LowAshColorCompensationOne & 0x08) << 4));


            //扫描低灰色彩补偿
            data = (ushort)(data | (extend.LowAshColorCompensationTwo << 8));
            // Bit 5 is inverted: it is set when EnhancedModeTwo is false, matching
            // GetEnhancedModeTwo.
            if (!extend.EnhancedModeTwo)        //Bit5
            {
                data = (ushort)(data | 0x20);
            }
            if (extend.OptimizationEnable)  //Bit6
            {
                data = (ushort)(data | 0x40);
            }

            return data;
        }

        /// <summary>
        /// Bit5
        /// </summary>
        /// <param name="data"></param>
        private bool GetEnhancedModeTwo(ushort data)
        {
            // A set bit 5 means EnhancedModeTwo is false, the inverse of how
            // GetThirdDataFormExtend writes it.
            if((data&0x20)==0x20)//Bit5
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bit6
        /// </summary> 
        private bool GetOptimizationEnable(ushort data)
        {
            //由 bit6决定
            if ((data & 0x40) == 0x40)
            {
                return true;
            }
            return false;

        }

        //virtual 用

        protected virtual bool GetLowGrayCompensate1En(ushort dataRed)
        {
            // Bit 14 is read directly, so green and blue words built by GetDataFromExtend always
            // decode as true.
            if ((dataRed & 0x4000 /*Bit14*/) != 0)
            {
                return true;
            }

            return false;
        }


        private bool GetLowAshEnhanceUniformity(ushort data)
        {
            if ((data & 0x2000 /*Bit13*/) != 0)
            {
                return true;
            }
            return false;
        }

        private bool GetEnhancedModeOne(ushort data)
        {
            if ((data & 0x8000/*Bit15*/) == 0x8000)
            {
                return true;
            }
            return false;
        }


        private byte GetEliminateAfterLow(ushort data)
        {
            // Only bits 12, 13 and 4 are examined. Bits 12-13 give 0-3, and bit 4 adds 4. For
            // example, 0x1010 gives 5, and a word with none of the three bits gives 0.
            if ((data & 0x3010) == 0x1000)
            {
                return 1;
            }
            else if ((data & 0x3010) == 0x2000)
            {
                return 2;
            }
            else if ((data & 0x3010) == 0x3000)
            {
                return 3;
            }
            else if ((data & 0x3010) == 0x0010)
            {
                return 4;
            }
            else if ((data & 0x3010) == 0x1010)
            {
                return 5;
            }
            else if ((data & 0x3010) == 0x2010)
            {
                return 6;
            }
            else if ((data & 0x3010) == 0x3010)
            {
                return 7;
            }
            return 0;
        }

        protected virtual bool GetLowGrayCompensate2En(ushort dataRed) 
        {
            // This is the inverse of bit 15: it returns true only when bit 15 is clear.
            if ((dataRed & 0x8000 /*Bit15*/) != 0)
            {
                return false;
            }
            return true;
        }



        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

     

    }
}
