/*
 * Converts MBI5153 settings between four per-colour extend objects and fixed-length register
 * frames, one frame per register stage. In each frame, byte 0 is the chip type, bytes 1-2 are a
 * header, and bytes 3-10 are four little-endian 16-bit words for red, green, blue and VRed, in
 * that order. The first stage carries scan type, gains, ghost clearing and the advanced-mode flag.
 * The second and third stages carry the low-grey, first-sweep and swap settings. In basic mode the
 * words are built from extend properties; in advanced mode the raw RegValueConfig words saved by
 * the parsers are sent back with scan and part-number bits OR'd in. Some values are split across
 * stages (EliminateAfterLow, LowAshColorCompensationTwo, PartNumPerRef), so the parsers read each
 * other's results and FromBytes runs before FromBytesSecondReg.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
   /// <summary>
   /// Builds on the MBI5052 configuration and supplies its own encoding for three register stages.
   /// Shared settings such as scan type, gains, threshold and PartNumPerRef come from the base
   /// class.
   /// </summary>
   public class ChipMBI5153RegistorConfig : ChipMBI5052RegistorConfig
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5153RegistorConfig()
        {
            // Enables a four-grade threshold starting at Grade1. Unlike the parameterised
            // constructor, it leaves the second-register, third-register and multi-parse flags as
            // the base sets them.
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType"></param>
        /// <param name="isStarSwipPoint"></param>
        /// <param name="partNumPerRef"></param>
        /// <param name="isClearGhost"></param>
        /// <param name="redExtend"></param>
        /// <param name="greenExtend"></param>
        /// <param name="blueExtend"></param>
        /// <param name="vRedExtend"></param>
        public ChipMBI5153RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost, Chip5153ExtendProperty redExtend, Chip5153ExtendProperty greenExtend, Chip5153ExtendProperty blueExtend, Chip5153ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // Turns on the second and third register stages and multi-stage parsing, which
            // FormMultiParseData and FormMultiParseDataPer rely on.
            _isUseSecondRegistor = true;
            _isMultiParseData = true;
            _isUseThirdRegistor = true;
            _isUseThreshold = true;
            _threshold = ThresholdType.Grade1;
            _thresholdGradeCount = 4;
            IsStarSwipPoint = isStarSwipPoint;
            // The property setters pass each argument to CopyTo with the existing field object as
            // the target, so the four fields keep their own instances. A null argument throws at
            // the setter.
            RedChip5153Extend = redExtend;
            GreenChip5153Extend = greenExtend;
            BlueChip5153Extend = blueExtend;
            VRedChip5153Extend = vRedExtend;
            redExtend.CopyTo(_redChip5153Extend);
            greenExtend.CopyTo(_greenChip5153Extend);
            blueExtend.CopyTo(_blueChip5153Extend);
            vRedExtend.CopyTo(_vRedChip5153Extend);
        }

        #endregion

        #region 公共函数
        /// <summary>
        /// 变量名：_redChip5153Extend
        ///  
        /// 作用描述：红 变量
        /// </summary>
        private Chip5153ExtendProperty _redChip5153Extend = new Chip5153ExtendProperty();

        /// <summary>
        /// 变量名：_greenChip5153Extend
        ///  
        /// 作用描述：绿 变量
        /// </summary>
        private Chip5153ExtendProperty _greenChip5153Extend = new Chip5153ExtendProperty();

        /// <summary>
        /// 变量名：_blueChip5153Extend
        ///  
        /// 作用描述：蓝 变量
        /// </summary>
        private Chip5153ExtendProperty _blueChip5153Extend = new Chip5153ExtendProperty();

        /// <summary>
        /// 变量名：_vRedChip5153Extend
        ///  
        /// 作用描述：青 变量
        /// </summary>
        private Chip5153ExtendProperty _vRedChip5153Extend = new Chip5153ExtendProperty();

        /// <summary>
        /// 红 属性
        /// </summary>
        public Chip5153ExtendProperty RedChip5153Extend
        {
            get { return _redChip5153Extend; }
 
            // The backing object is never replaced: assigning calls value.CopyTo on it, so a null
            // value throws NullReferenceException. Code holding the object from the getter keeps
            // seeing later assignments.
            set
            {
                value.CopyTo(_redChip5153Extend);
            }
        }

        /// <summary>
        /// 绿 属性
        /// </summary>
        public Chip5153ExtendProperty GreenChip5153Extend
        {
            get { return _greenChip5153Extend; }

            set
            {
                value.CopyTo(_greenChip5153Extend);
            }
        }

        /// <summary>
        /// 蓝 属性
        /// </summary>
        public Chip5153ExtendProperty BlueChip5153Extend
        {
            get { return _blueChip5153Extend; }

            set
            {
                value.CopyTo(_blueChip5153Extend);
            }
        }

        /// <summary>
        /// 青 属性
        /// </summary>
        public Chip5153ExtendProperty VRedChip5153Extend
        {
            get { return _vRedChip5153Extend; }

            set
            {
                value.CopyTo(_vRedChip5153Extend);
            }
        }

        /// <summary>
        /// 变量名：_isStarSwipPoint
        ///  
        /// 作用描述：拆分状态
        /// </summary>
        public bool _isStarSwipPoint = false;

        /// <summary>
        /// 拆分状态 属性
        /// </summary>
        [XmlIgnore]
        public bool IsStarSwipPoint
        {
            // The property is XmlIgnore'd but its backing field is public, so XmlSerializer still
            // writes and reads this value under the field name _isStarSwipPoint.
            get { return _isStarSwipPoint; }

            set
            {
                _isStarSwipPoint = value;
            }
        }

        /// <summary>
        /// 混级参数转化为字节数组
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // The frame holds byte 0 plus four 16-bit words ending at index 10, so
            // DATA_LEN_THIRD_REG must be at least 11. The advanced-mode choice follows the red
            // extend object alone.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!RedChip5153Extend.IsAdvancedMode)
            {

                //寄存器0
                data[1] = 0x3f;
                data[2] = 0x00;

                UInt16 dataReg = 0;

                //红色
                byte redGain = (byte)(RedGain >> 2);
                // A gain is stored in 6 bits by dropping its two low bits. For example, RedGain
                // 200 becomes 200>>2 = 50 = 0x32, giving data[3]=0x32 and data[4]=0x00; FromBytes
                // turns 0x32 back into 200. A gain of 201 also comes back as 200.
                dataReg = (UInt16)(redGain & 0x3f);
                data[3] = (byte)(dataReg);
                data[4] = (byte)(dataReg >> 8);

                //绿色
                byte greenGain = (byte)(GreenGain >> 2);
                // dataReg still holds only the previous colour's 6 gain bits, so masking it with
                // 0xFFC0 yields zero and each word ends up as just its own colour's gain.
                dataReg = (UInt16)((greenGain & 0x3f) | (dataReg & 0xFFC0));
                data[5] = (byte)(dataReg);
                data[6] = (byte)(dataReg >> 8);

                //蓝色
                byte blueGain = (byte)(BlueGain >> 2);
                dataReg = (UInt16)((blueGain & 0x3f) | (dataReg & 0xFFC0));
                data[7] = (byte)(dataReg);
                data[8] = (byte)(dataReg >> 8);

                //青色
                byte vRedGain = (byte)(VRedGain >> 2);
                dataReg = (UInt16)((vRedGain & 0x3f) | (dataReg & 0xFFC0));
                // Byte 9 is the low byte of the VRed word, and its bit 0 is the advanced-mode flag
                // FromBytes tests, so 0x00 here marks the frame as basic mode.
                data[9] = 0x00;
                data[10] = (byte)(dataReg >> 8);
            }
            else
            {
                // In advanced mode the saved raw first-stage words are sent as they are. Byte 9 is
                // forced to 0x01 so that a later FromBytes reads the frame as advanced.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)RedChip5153Extend.RedRegValueConfigFirst;
                data[4] = (byte)(RedChip5153Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)GreenChip5153Extend.GreenRegValueConfigFirst;
                data[6] = (byte)(GreenChip5153Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)BlueChip5153Extend.BlueRegValueConfigFirst;
                data[8] = (byte)(BlueChip5153Extend.BlueRegValueConfigFirst >> 8);
                data[9] = 0x01;
                data[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigFirst >> 8);
            }
            // Ghost clearing is bit 15 of the red, green and blue words (bit 7 of their high
            // bytes). The VRed word is left unchanged, and FromBytes treats ghost clearing as on
            // if any of the three bits is set.
            if (_isClearGhost == true)
            {
                data[4] = (byte)(data[4] | 0x80);
                data[6] = (byte)(data[6] | 0x80);
                data[8] = (byte)(data[8] | 0x80);
            }
            else
            {
                data[4] = (byte)(data[4] & 0x7f);
                data[6] = (byte)(data[6] & 0x7f);
                data[8] = (byte)(data[8] & 0x7f);
            }
            return data;
        }

        /// <summary>
        /// Maps a part count to the 2-bit multiplex code: 1→0, 2→1, 3→2, 4→3. Values of 1 or less,
        /// and any value above 4, all give 0. Bit 1 of the code goes into the first register and
        /// bit 0 into the second.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte mutiRate = 0;
            if (partNumPerRef <= 1)
            {//1、5P
                mutiRate = 0;
            }
            else if (partNumPerRef <= 2)
            {//1/2、3P
                mutiRate = 1;
            }
            else if (partNumPerRef <= 3)
            {//1/3 、7P
                mutiRate = 2;
            }
            else if (partNumPerRef <= 4)
            {//1/4、9P
                mutiRate = 3;
            }

            return mutiRate;
        }
        /// <summary>
        /// Inverse of PartNumToMutiRate for codes 0-2; every code of 3 or more maps to 4. A part
        /// count of 6 therefore comes back as 1, because it was encoded as 0.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int partNumPerRef = 1;
            switch (mutiRate)
            {
                case 0:
                    partNumPerRef = 1;
                    break;
                case 1:
                    partNumPerRef = 2;
                    break;
                case 2:
                    partNumPerRef = 3;
                    break;
                default:
                    partNumPerRef = 4;
                    break;
            }

            return partNumPerRef;
        }
        /// <summary>
        /// 只是主寄存器
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame is rejected unless its length matches, its first byte names a defined chip
            // type, and that type equals this object's _configChipType. Nothing is changed on
            // rejection.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType chipTypeEnum = ChipTypeHelper.Parse(chipType.ToString());
            if (chipTypeEnum != _configChipType)
            {
                return false;
            }
            UInt16 dataReg = 0;
            UInt16 dataReg2 = 0;
            UInt16 dataReg3 = 0;
            UInt16 dataReg4 = 0;
            //红色
            dataReg = (UInt16)((data[4] << 8) + data[3]);
            //绿色
            dataReg2 = (UInt16)((data[6] << 8) + data[5]);
            //蓝色
            dataReg3 = (UInt16)((data[8] << 8) + data[7]);
            //青色
            dataReg4 = (UInt16)((data[10] << 8) + data[9]);

            //基本模式扩展属性类赋值
            RedChip5153Extend.RedRegValueConfigFirst = dataReg;
            // The raw first-stage words are saved before any field is decoded, so advanced mode
            // can resend them unchanged. They are saved even if the scan-type check below then
            // fails.
            GreenChip5153Extend.GreenRegValueConfigFirst = dataReg2;
            BlueChip5153Extend.BlueRegValueConfigFirst = dataReg3;
            VRedChip5153Extend.VRedRegValueConfigFirst = dataReg4;
            // Bit 0 of the VRed word (byte 9) is the advanced-mode flag written by ToBytes and
            // GetMask, and it switches all four colours together.
            if ((dataReg4 & 0x0001) == 0x0001)
            {
                RedChip5153Extend.IsAdvancedMode = true;
                GreenChip5153Extend.IsAdvancedMode = true;
                BlueChip5153Extend.IsAdvancedMode = true;
                VRedChip5153Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5153Extend.IsAdvancedMode = false;
                GreenChip5153Extend.IsAdvancedMode = false;
                BlueChip5153Extend.IsAdvancedMode = false;
                VRedChip5153Extend.IsAdvancedMode = false;
            }
            //处理基础参数
            int dataTemp = 0;
            // Bits 8-12 hold the scan type minus one, as GetDataFromExtend writes it; for example,
            // 0x0F in those bits gives scan type 16. On an undefined value the method returns
            // false after the extend objects have already been updated.
            dataTemp = (dataReg >> 8) & 0x1F;
            if (!Enum.IsDefined(typeof(ScanType), dataTemp + 1))
            {
                return false;
            }
            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (dataTemp + 1).ToString());
            // Ghost clearing counts as on if bit 15 is set in any of the red, green or blue words;
            // the VRed word is not consulted.
            if ((dataReg & 0x8000) == 0 && (dataReg2 & 0x8000) == 0 && (dataReg3 & 0x8000) == 0)
            {
                _isClearGhost = false;
            }
            else
            {
                _isClearGhost = true;
            }
            // Bit 15 becomes 0 or 8 (0x8000 >> 12). FromBytesSecondReg keeps this as bit 3 of
            // EliminateAfterLow and fills in the lower three bits from the second register.
            _redChip5153Extend.EliminateAfterLow = (byte)((dataReg & 0x8000) >> 12);
            _greenChip5153Extend.EliminateAfterLow = (byte)((dataReg2 & 0x8000) >> 12);
            _blueChip5153Extend.EliminateAfterLow = (byte)((dataReg3 & 0x8000) >> 12);
            _vRedChip5153Extend.EliminateAfterLow = (byte)((dataReg4 & 0x8000) >> 12);
            // The flag is bit 13, which GetDataFromExtend sets from LowAshEnhanceUniformity.
            _redChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataReg);
            _greenChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataReg2);
            _blueChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataReg3);
            _vRedChip5153Extend.LowAshEnhanceUniformity = GetLowAshEnhanceUniformity(dataReg);
            // For red and VRed, the stored flag is the inverse of bit 14. This mirrors
            // GetDataFromExtend, which sets bit 14 for red and VRed only when the flag is false.
            _redChip5153Extend.GrayHorizontalStripesEliminate = !(GetLowGrayCompensate1En(dataReg));
            // Green and blue take bit 14 directly. GetDataFromExtend always sets that bit for
            // these two colours, so after a round trip their flag reads true.
            _greenChip5153Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataReg2);
            _blueChip5153Extend.GrayHorizontalStripesEliminate = GetLowGrayCompensate1En(dataReg3);
            _vRedChip5153Extend.GrayHorizontalStripesEliminate = !(GetLowGrayCompensate1En(dataReg4));
            // Only the low 6 bits hold gain. The multiplex bit at bit 6 that GetMask writes into
            // the same low byte is excluded by the mask.
            byte dataRedTemp = (byte)(dataReg & 0x3f);
            byte dataGreenTemp = (byte)(dataReg2 & 0x3f);
            byte dataBlueTemp = (byte)(dataReg3 & 0x3f);
            byte dataVRedTemp = (byte)(dataReg4 & 0x3f);
            // Inverse of ToBytes: a 6-bit value of 0x32 becomes a gain of 200.
            RedGain = (byte)(dataRedTemp << 2);
            GreenGain = (byte)(dataGreenTemp << 2);
            BlueGain = (byte)(dataBlueTemp << 2);
            VRedGain = (byte)(dataVRedTemp << 2);
            return true;
        }

        /// <summary>
        /// 得到当前参数的全1掩码
        /// </summary>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            // Returns false without building a frame when the scan type is Unknown or above 32.
            // The limit matches the 5-bit field: 32-1 = 31 = 0x1F is the largest value FromBytes
            // can read back.
            data = null;
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }
            UInt16 dataReg = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            if (!RedChip5153Extend.IsAdvancedMode)
            {

                //寄存器0
                data[1] = 0xc0;
                data[2] = 0xff;
                // Each basic-mode word comes from GetDataFromExtend, which packs the scan type,
                // the multiplex bit and the flag bits for that colour.
                dataReg = GetDataFromExtend(_redChip5153Extend, ColorType.Red);

                data[3] = (byte)(dataReg & 0x00ff);
                data[4] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetDataFromExtend(_greenChip5153Extend, ColorType.Green);

                data[5] = (byte)(dataReg & 0x00ff);
                data[6] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetDataFromExtend(_blueChip5153Extend, ColorType.Blue);

                data[7] = (byte)(dataReg & 0x00ff);
                data[8] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetDataFromExtend(_vRedChip5153Extend, ColorType.VRed);

                // Byte 9 is forced to zero so the frame reads as basic mode. Only the high byte of
                // the VRed word is sent.
                data[9] = 0x0;
                data[10] = (byte)((dataReg >> 8) & 0x00ff);
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;
                // Advanced mode ORs the current settings onto the saved raw words. For example,
                // PartNumPerRef 3 gives code 2, so mutiRate = (2&2)<<5 = 0x40 (bit 6); scan type
                // 16 puts 15 into bits 8-12 of each high byte.
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte mutiRate = (byte)((partNum & 0x2) << 5);
                byte mutiScan = (byte)((byte)_scanType-1);
                data[3] = (byte)((byte)(RedChip5153Extend.RedRegValueConfigFirst )| mutiRate);
                data[4] = (byte)((RedChip5153Extend.RedRegValueConfigFirst>>8) | mutiScan);
                data[5] = (byte)((byte)(GreenChip5153Extend.GreenRegValueConfigFirst ) | mutiRate);
                data[6] = (byte)((GreenChip5153Extend.GreenRegValueConfigFirst >> 8) | mutiScan);
                data[7] = (byte)((byte)(BlueChip5153Extend.BlueRegValueConfigFirst  )| mutiRate);
                data[8] = (byte)((BlueChip5153Extend.BlueRegValueConfigFirst >> 8) | mutiScan);
                // Byte 9 is set to 0x01 to mark advanced mode, and the VRed word gets no scan or
                // multiplex bits.
                data[9] = 0x01;
                data[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigFirst >> 8);
               
            }
            // As in ToBytes, bit 7 of the red, green and blue high bytes carries ghost clearing,
            // overriding whatever the words above put there.
            if (_isClearGhost == true)
            {
                data[4] = (byte)(data[4] | 0x80);
                data[6] = (byte)(data[6] | 0x80);
                data[8] = (byte)(data[8] | 0x80);
            }
            else
            {
                data[4] = (byte)(data[4] & 0x7f);
                data[6] = (byte)(data[6] & 0x7f);
                data[8] = (byte)(data[8] & 0x7f);
            }
            return true;
        }

        /// <summary>
        /// 寄存器1字节数组
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            // Builds all four second-stage words from the extend objects whether or not advanced
            // mode is on, with a fixed 0x00, 0x03 header.
            byte[] data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0x00;
            data[2] = 0x3;

            UInt16 dataReg = 0;
            dataReg = GetSecondDataFormExtend(_redChip5153Extend, ColorType.Red);
            data[3] = (byte)(dataReg & 0x00ff);
            data[4] = (byte)((dataReg >> 8) & 0x00ff);


            dataReg = GetSecondDataFormExtend(_greenChip5153Extend, ColorType.Green);
            data[5] = (byte)(dataReg & 0x00ff);
            data[6] = (byte)((dataReg >> 8) & 0x00ff);


            dataReg = GetSecondDataFormExtend(_blueChip5153Extend, ColorType.Blue);
            data[7] = (byte)(dataReg & 0x00ff);
            data[8] = (byte)((dataReg >> 8) & 0x00ff);


            dataReg = GetSecondDataFormExtend(_vRedChip5153Extend, ColorType.VRed);
            data[9] = (byte)(dataReg & 0x00ff);
            data[10] = (byte)((dataReg >> 8) & 0x00ff);
            return data;
        }

        /// <summary>
        /// 获取掩码寄存器1字节数组
        /// </summary>
        /// <returns>返回掩码寄存器1字节数组</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Always succeeds and always returns a frame. The header is 0xff, 0xff, and advanced
            // mode follows the red extend object.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!RedChip5153Extend.IsAdvancedMode)
            {
                UInt16 dataReg = 0;
                dataReg = GetSecondDataFormExtend(_redChip5153Extend, ColorType.Red);
                data[3] = (byte)(dataReg & 0x00ff);
                data[4] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetSecondDataFormExtend(_greenChip5153Extend, ColorType.Green);
                data[5] = (byte)(dataReg & 0x00ff);
                data[6] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetSecondDataFormExtend(_blueChip5153Extend, ColorType.Blue);
                data[7] = (byte)(dataReg & 0x00ff);
                data[8] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetSecondDataFormExtend(_vRedChip5153Extend, ColorType.VRed);
                data[9] = (byte)(dataReg & 0x00ff);
                data[10] = (byte)((dataReg >> 8) & 0x00ff);
            }
            else
            {
                // Advanced mode resends the saved second-stage words with bit 0 of the multiplex
                // code ORed into bit 10 (0x04 in the high byte). For example, PartNumPerRef 2
                // gives code 1 and sets bit 10.
                int partNum = PartNumToMutiRate(PartNumPerRef);
                byte mutiRate = (byte)((partNum & 0x1) << 2);
                data[3] = (byte)(RedChip5153Extend.RedRegValueConfigSecond );
                data[4] = (byte)((byte)(RedChip5153Extend.RedRegValueConfigSecond >> 8)|mutiRate);
                data[5] = (byte)(GreenChip5153Extend.GreenRegValueConfigSecond );
                data[6] = (byte)((byte)(GreenChip5153Extend.GreenRegValueConfigSecond >> 8) | mutiRate);
                data[7] = (byte)(BlueChip5153Extend.BlueRegValueConfigSecond);
                data[8] = (byte)((byte)(BlueChip5153Extend.BlueRegValueConfigSecond >> 8) | mutiRate);
                data[9] = (byte)( VRedChip5153Extend.VRedRegValueConfigSecond);
                data[10] =(byte)((byte)(VRedChip5153Extend.VRedRegValueConfigSecond >> 8) | mutiRate);
               
            }
            //恢复扫描扩展1寄存器GRB低电压消隐前的4系数消除影响
            data[4] = (byte)(data[4] & 0xf7);
            data[6] = (byte)(data[6] & 0xf7);
            data[8] = (byte)(data[8] & 0xf7);
            data[10] = (byte)(data[10] & 0xf7);
            // Bit 11 of every colour (0x08 in the high byte) has just been cleared and is set
            // again only when IsStarSwipPoint is true, so that flag alone decides it in both
            // modes.
            if (IsStarSwipPoint == true)
            {
                data[4] = (byte)((data[4] & 0xf7) | 0x08);
                data[6] = (byte)((data[6] & 0xf7) | 0x08);
                data[8] = (byte)((data[8] & 0xf7) | 0x08);
                data[10] = (byte)((data[10] & 0xf7) | 0x08);
            }
            return true;
        }
       
        /// <summary>
        /// 根据寄存器1字节数组获取配置参数
        /// </summary>
        /// <param name="data">寄存器字节数组</param>
        /// <returns>返回配置参数</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // Same validation as FromBytes: a wrong length, an unknown chip type or a different
            // chip type returns false with no changes.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType chipTypeEnum = ChipTypeHelper.Parse(chipType.ToString());
            if (chipTypeEnum != _configChipType)
            {
                return false;
            }
            UInt16 dataReg = 0;
            UInt16 dataReg2 = 0;
            UInt16 dataReg3 = 0;
            UInt16 dataReg4 = 0;
            //红色
            dataReg = (UInt16)((data[4] << 8) + data[3]);
            //绿色
            dataReg2 = (UInt16)((data[6] << 8) + data[5]);
            //蓝色
            dataReg3 = (UInt16)((data[8] << 8) + data[7]);
            //青色
            dataReg4 = (UInt16)((data[10] << 8) + data[9]);

            //扫描扩展1寄存器数据赋值
            RedChip5153Extend.RedRegValueConfigSecond = dataReg;
            // The raw second-stage words are saved first so advanced mode can resend them.
            GreenChip5153Extend.GreenRegValueConfigSecond = dataReg2;
            BlueChip5153Extend.BlueRegValueConfigSecond = dataReg3;
            VRedChip5153Extend.VRedRegValueConfigSecond = dataReg4;

            // EliminateAfterLow combines bit 3 left by FromBytes with the 3-bit code from this
            // register. For example, value 1 is written as bits 12, 13 and 4, which read back as
            // 7; with bit 3 set that gives 15, and 16-15 = 1. Values 2, 3 and 4 round-trip the
            // same way through 14, 13 and 12.
            _redChip5153Extend.EliminateAfterLow = (byte)((_redChip5153Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataReg) & 0x07));
            _greenChip5153Extend.EliminateAfterLow = (byte)((_greenChip5153Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataReg2) & 0x07));
            _blueChip5153Extend.EliminateAfterLow = (byte)((_blueChip5153Extend.EliminateAfterLow & 0x08) | (GetEliminateAfterLow(dataReg3) & 0x07));
            //RB符号位处理
            if (_redChip5153Extend.EliminateAfterLow == 0x08)
            {
                // Bit 3 set with no second-register pattern gives exactly 8, which is decoded as
                // 5.
                _redChip5153Extend.EliminateAfterLow = 0x05;
            }
            else if (_redChip5153Extend.EliminateAfterLow > 0x08)
            {
                // Values 9-15 are mapped to 16 minus the value, which undoes the pattern table in
                // GetSecondDataFormExtend. Values 0-7, where bit 15 of the first register was
                // clear, are kept as read.
                _redChip5153Extend.EliminateAfterLow = (byte)(16 - _redChip5153Extend.EliminateAfterLow);
            }
            if (_greenChip5153Extend.EliminateAfterLow == 0x08)
            {
                _greenChip5153Extend.EliminateAfterLow = 0x05;
            }
            else if (_greenChip5153Extend.EliminateAfterLow > 0x08)
            {
                _greenChip5153Extend.EliminateAfterLow = (byte)(16 - _greenChip5153Extend.EliminateAfterLow);
            }
            if (_blueChip5153Extend.EliminateAfterLow == 0x08)
            {
                _blueChip5153Extend.EliminateAfterLow = 0x05;
            }
            else if (_blueChip5153Extend.EliminateAfterLow > 0x08)
            {
                _blueChip5153Extend.EliminateAfterLow = (byte)(16 - _blueChip5153Extend.EliminateAfterLow);
            }
            // VRed's EliminateAfterLow is copied from red instead of being decoded from its own
            // word.
            _vRedChip5153Extend.EliminateAfterLow = _redChip5153Extend.EliminateAfterLow;

            //注意缓起系数红色bit[31]是第4系数，而器件其余颜色bit[31]是重复0,因此从0起 
            _redChip5153Extend.LowAshColorCompensationTwo = (byte)((_redChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataReg >> 5) & 0x07));
            // The low three bits come from bits 5-7 of this register. Bit 3 is left as it is,
            // because FromBytesThirdReg supplies it from bit 7 of the third register.
            _greenChip5153Extend.LowAshColorCompensationTwo = (byte)((_greenChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataReg2 >> 5) & 0x07));
            _blueChip5153Extend.LowAshColorCompensationTwo = (byte)((_blueChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataReg3 >> 5) & 0x07));
            _vRedChip5153Extend.LowAshColorCompensationTwo = (byte)((_vRedChip5153Extend.LowAshColorCompensationTwo & 0x08) | ((dataReg4 >> 5) & 0x07));

            // EnhancedModeOne is bit 15 and FirstSweepEliminationSecond is bits 1-3, as
            // GetSecondDataFormExtend writes them.
            _redChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataReg);
            _greenChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataReg2);
            _blueChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataReg3);
            _vRedChip5153Extend.EnhancedModeOne = GetEnhancedModeOne(dataReg4);
            _redChip5153Extend.FirstSweepEliminationSecond = (byte)((dataReg >> 1) & 0x07);
            _greenChip5153Extend.FirstSweepEliminationSecond = (byte)((dataReg2 >> 1) & 0x07);
            _blueChip5153Extend.FirstSweepEliminationSecond = (byte)((dataReg3 >> 1) & 0x07);
            _vRedChip5153Extend.FirstSweepEliminationSecond = (byte)((dataReg4 >> 1) & 0x07);
            // Bits 8-9 also carry the threshold grade in GetSecondDataFormExtend, so the value
            // read here is the OR of SwapErrorPoint and the grade code.
            _redChip5153Extend.SwapErrorPoint = (byte)((dataReg >> 8) & 0x03);
            _greenChip5153Extend.SwapErrorPoint = (byte)((dataReg2 >> 8) & 0x03);
            _blueChip5153Extend.SwapErrorPoint = (byte)((dataReg3 >> 8) & 0x03);
            _vRedChip5153Extend.SwapErrorPoint = (byte)((dataReg4 >> 8) & 0x03);
            // SlowOpen is true when bit 14 is clear, the inverse of how GetSecondDataFormExtend
            // writes it.
            _redChip5153Extend.SlowOpen = GetSlowOpen(dataReg);
            _greenChip5153Extend.SlowOpen = GetSlowOpen(dataReg2);
            _blueChip5153Extend.SlowOpen = GetSlowOpen(dataReg3);
            _vRedChip5153Extend.SlowOpen = GetSlowOpen(dataReg4);
            return true;
        }
        /// <summary>
        /// 根据寄存器2字节数组生成寄存器2字节数组
        /// </summary>
        /// <returns>返回寄存器2字节数组</returns>
        public override byte[] ToBytesThirdReg()
        {
            // Returns null rather than a frame; the third-stage bytes are produced by
            // GetMaskThirdReg.
            byte[] data = null;
            return data;
        }

        /// <summary>
        /// 获取掩码寄存器2字节数组
        /// </summary>
        /// <returns>返回掩码寄存器2字节数组</returns>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            // Always succeeds. Basic mode builds each word with GetThirdDataFormExtend, and
            // advanced mode sends the saved third-stage words unchanged, with no multiplex or scan
            // bits.
            data = null;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;
            if (!RedChip5153Extend.IsAdvancedMode)
            {
                UInt16 dataReg = 0;
                dataReg = GetThirdDataFormExtend(_redChip5153Extend);
                data[3] = (byte)(dataReg & 0x00ff);
                data[4] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetThirdDataFormExtend(_greenChip5153Extend);
                data[5] = (byte)(dataReg & 0x00ff);
                data[6] = (byte)((dataReg >> 8) & 0x00ff);


                dataReg = GetThirdDataFormExtend(_blueChip5153Extend);
                data[7] = (byte)(dataReg & 0x00ff);
                data[8] = (byte)((dataReg >> 8) & 0x00ff);

                dataReg = GetThirdDataFormExtend(_vRedChip5153Extend);
                data[9] = (byte)(dataReg & 0x00ff);
                data[10] = (byte)((dataReg >> 8) & 0x00ff);
            }
            else
            {
                data[3] = (byte)(RedChip5153Extend.RedRegValueConfigThird );
                data[4] = (byte)(RedChip5153Extend.RedRegValueConfigThird >> 8);
                data[5] = (byte)(GreenChip5153Extend.GreenRegValueConfigThird );
                data[6] = (byte)(GreenChip5153Extend.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(BlueChip5153Extend.BlueRegValueConfigThird );
                data[8] = (byte)(BlueChip5153Extend.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(VRedChip5153Extend.VRedRegValueConfigThird);
                data[10] = (byte)(VRedChip5153Extend.VRedRegValueConfigThird >> 8);
            }

            return true;
        }

        /// <summary>
        /// 根据寄存器2字节数组获取配置参数
        /// </summary>
        /// <param name="data">寄存器字节数组</param>
        /// <returns>返回配置参数</returns>
        public override bool FromBytesThirdReg(byte[] data)
        {
            // Same validation as the other parsers; returns false before any state changes.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            ChipType chipTypeEnum = ChipTypeHelper.Parse(chipType.ToString());
            if (chipTypeEnum != _configChipType)
            {
                return false;
            }
            UInt16 dataReg = 0;
            UInt16 dataReg2 = 0;
            UInt16 dataReg3 = 0;
            UInt16 dataReg4 = 0;
            //红色
            dataReg = (UInt16)((data[4] << 8) + data[3]);
            //绿色
            dataReg2 = (UInt16)((data[6] << 8) + data[5]);
            //蓝色
            dataReg3 = (UInt16)((data[8] << 8) + data[7]);
            //青色
            dataReg4 = (UInt16)((data[10] << 8) + data[9]);

            //扫描扩展2寄存器数据赋值
            RedChip5153Extend.RedRegValueConfigThird = dataReg;
            // The raw third-stage words are saved first so GetMaskThirdReg can resend them in
            // advanced mode.
            GreenChip5153Extend.GreenRegValueConfigThird = dataReg2;
            BlueChip5153Extend.BlueRegValueConfigThird = dataReg3;
            VRedChip5153Extend.VRedRegValueConfigThird = dataReg4;

            // The top four bits (12-15) hold FirstSweepEliminationMaster.
            _redChip5153Extend.FirstSweepEliminationMaster = (byte)(dataReg >> 12);
            _greenChip5153Extend.FirstSweepEliminationMaster = (byte)(dataReg2 >> 12);
            _blueChip5153Extend.FirstSweepEliminationMaster = (byte)(dataReg3 >> 12);
            _vRedChip5153Extend.FirstSweepEliminationMaster = (byte)(dataReg4 >> 12);

            //注意缓起系数红色bit[4]是第4系数，而器件其余颜色bit[4]是重复0,因此从0起 
            _redChip5153Extend.LowAshColorCompensationTwo = (byte)((_redChip5153Extend.LowAshColorCompensationTwo & 0x07) | (((dataReg >> 4) & 0x08)));
            // Bit 7 of the word becomes bit 3 of LowAshColorCompensationTwo, and the low three
            // bits from FromBytesSecondReg are kept. For example, value 0x0B is written as 3 in
            // bits 5-7 of the second register plus bit 7 of the third, and is rebuilt here.
            _greenChip5153Extend.LowAshColorCompensationTwo = (byte)((_greenChip5153Extend.LowAshColorCompensationTwo & 0x07) | (((dataReg2 >> 4) & 0x08)));
            _blueChip5153Extend.LowAshColorCompensationTwo = (byte)((_blueChip5153Extend.LowAshColorCompensationTwo & 0x07) | (((dataReg3 >> 4) & 0x08)));
            _vRedChip5153Extend.LowAshColorCompensationTwo = (byte)((_vRedChip5153Extend.LowAshColorCompensationTwo & 0x07) | (((dataReg4 >> 4) & 0x08)));

            // LowAshColorCompensationOne is bits 8-9. EnhancedModeTwo and
            // FirstSweepEliminationMedium are read from bits 5 and 1 with inverted sense. Bit 0,
            // which GetThirdDataFormExtend always sets, is not read.
            _redChip5153Extend.LowAshColorCompensationOne = (byte)((dataReg >> 8) & 0x03);
            _greenChip5153Extend.LowAshColorCompensationOne = (byte)((dataReg2 >> 8) & 0x03);
            _blueChip5153Extend.LowAshColorCompensationOne = (byte)((dataReg3 >> 8) & 0x03);
            _vRedChip5153Extend.LowAshColorCompensationOne = (byte)((dataReg4 >> 8) & 0x03);
            _redChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataReg);
            _greenChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataReg2);
            _blueChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataReg3);
            _vRedChip5153Extend.EnhancedModeTwo = GetEnhancedModeTwo(dataReg4);
            _redChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataReg);
            _greenChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataReg2);
            _blueChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataReg3);
            _vRedChip5153Extend.FirstSweepEliminationMedium = GetFirstSweepEliminationMedium(dataReg4);
            return true;
        }

        /// <summary>
        ///由三个寄存器参数生成混级数据解析的参数
        /// </summary>
        /// <param name="firstReg">第一级寄存器</param>
        /// <param name="secondReg">第二级寄存器</param>
        /// <returns>混级数据解析的参数</returns>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // FromBytes runs before FromBytesSecondReg so that bit 3 of EliminateAfterLow reflects
            // this first register. If either parse fails, the method stops with whatever state the
            // earlier step already wrote.
            if (!FromBytes(firstReg))
            {
                return false;
            }
            if (!FromBytesSecondReg(secondReg))
            {
                return false;
            }
            UInt16 data = 0;
            UInt16 data2 = 0;
            data = (UInt16)((firstReg[4] << 8) + firstReg[3]);
            data2 = (UInt16)((secondReg[4] << 8) + secondReg[3]);

            // Rejoins the multiplex code from bit 6 of the red first-stage word (its bit 1) and
            // bit 10 of the red second-stage word (its bit 0). For example, 0x40 and 0x400 give
            // 2|1 = 3, so PartNumPerRef becomes 4.
            byte mutiRate = (byte)(((data >> 5) & 0x2) | (data2 >> 10) & 0x1);

            PartNumPerRef = MutiRateToPartNum(mutiRate);
            return true;
        }
        /// <summary>
        /// 通过寄存器参数数组处理混级数据参数
        /// </summary>
        /// <param name="firstReg">第二级寄存器</param>
        /// <param name="secondReg">第三级寄存器</param>
        /// <returns>是否成功</returns>
        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {

            //第一级为二级寄存器
            if (!FromBytesSecondReg(firstReg))
            {
                return false;
            }
            // If the second-stage parse succeeds but this one fails, the second-stage values stay
            // applied.
            if (!FromBytesThirdReg(secondReg))
            {
                return false;
            }
            // Unlike FormMultiParseData, PartNumPerRef is not changed here, and bit 3 of
            // EliminateAfterLow keeps whatever FromBytes last stored.
            return true;
        }

        /// <summary>
        /// 得到灰度阀值字节序列
        /// </summary>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip sends no threshold byte sequence: the output is null and the result is
            // always false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This type is written to byte 0 of every frame and must match byte 0 of any frame the
            // parsers accept.
            _configChipType = ChipType.Chip_MBI5153;
        }
        #endregion

        #region 私有函数



        /// <summary>
        /// 根据颜色参数获取第一级寄存器
        /// </summary>
        /// <returns></returns>
        private UInt16 GetDataFromExtend(Chip5153ExtendProperty extend, ColorType colorType)
        {
            // Packs the first-stage word: scan type minus one in bits 8-12, bit 1 of the multiplex
            // code in bit 6, and flags in bits 13-15. For example, scan 16, PartNumPerRef 3, red
            // with GrayHorizontalStripesEliminate false, LowAshEnhanceUniformity true and
            // EliminateAfterLow 1 give 0x0F00|0x40|0x4000|0x2000|0x8000 = 0xEF40.
            UInt16 data = 0;
            UInt16 scanTypeValue = (UInt16)((UInt16)_scanType - 1);
            data = (UInt16)(scanTypeValue << 8);
            int partNum = PartNumToMutiRate(PartNumPerRef);
            data = (UInt16)(data | (((byte)partNum & 0x2) << 5));

            // Red and VRed set bit 14 only when GrayHorizontalStripesEliminate is false, while
            // green and blue always set it; FromBytes reverses this per colour.
            if ((colorType == ColorType.Red || colorType == ColorType.VRed) && !extend.GrayHorizontalStripesEliminate)
            {
                data |= (0x01) << 14;
            }//只有B/G在高灰度开启寄存器1_D14 

            else if (colorType == ColorType.Blue || colorType == ColorType.Green)
            {
                data |= (0x01) << 14;
            }
            if (extend.LowAshEnhanceUniformity)
            {
                data |= (0x1) << 13;
            }
            // Any nonzero EliminateAfterLow sets bit 15, which FromBytes turns into bit 3 (value
            // 8) of EliminateAfterLow and uses for ghost clearing.
            if (extend.EliminateAfterLow > 0)
            {
                data |= (0x01) << 15;
            }

            return data;
        }

        /// <summary>
        /// 根据颜色参数获取第二级寄存器
        /// </summary>
        /// <returns></returns>
        private UInt16 GetSecondDataFormExtend(Chip5153ExtendProperty extend, ColorType colorType)
        {
            // Packs the second-stage word. The threshold grade and SwapErrorPoint share bits 8-9,
            // bit 0 of the multiplex code goes in bit 10, and the EliminateAfterLow pattern uses
            // bits 12-13 and 4. colorType does not change the result.
            UInt16 data = 0;
            int thresholdValue = 0;
            // Grades 1-4 map to codes 0-3; any other threshold encodes as 0.
            switch (Threshold)
            {
                case ThresholdType.Grade1:
                    thresholdValue = 0;
                    break;
                case ThresholdType.Grade2:
                    thresholdValue = 1;
                    break;
                case ThresholdType.Grade3:
                    thresholdValue = 2;
                    break;
                case ThresholdType.Grade4:
                    thresholdValue = 3;
                    break;
                default:
                    thresholdValue = 0;
                    break;
            }
            data = (UInt16)(thresholdValue << 8);
            int partNum = PartNumToMutiRate(PartNumPerRef);
            data = (UInt16)(data | (((byte)partNum & 0x1) << 10));
            // Only EliminateAfterLow values 1-4 are encoded: 1→0x3010, 3→0x2010, 2→0x3000,
            // 4→0x2000. Any other value, including 0 and 5, adds no bits. GetEliminateAfterLow
            // reads these patterns back.
            if (extend.EliminateAfterLow == 1)
            {
                data |= (0x3 << 12) + 0x10;
            }
            else if (extend.EliminateAfterLow == 0x3)
            {
                data |= (0x2 << 12) + 0x10;
            }
            else if (extend.EliminateAfterLow == 2)
            {
                data |= 0x3 << 12;
            }
            else if (extend.EliminateAfterLow == 4)
            {
                data |= 0x2 << 12;
            }
            // FirstSweepEliminationSecond goes in bits 1-3 and the low three bits of
            // LowAshColorCompensationTwo in bits 5-7. SwapErrorPoint is not masked, so values
            // above 3 spill into bits 10 and up.
            data = (UInt16)(data | ((extend.FirstSweepEliminationSecond & 0x7) << 1));
            data = (UInt16)(data | ((extend.LowAshColorCompensationTwo & 0x7) << 5));
            data = (UInt16)(data | extend.SwapErrorPoint << 8);
            if (extend.EnhancedModeOne)
            {
                data |= (0x01) << 15;
            }
            // Bit 14 is set when SlowOpen is false and bit 15 when EnhancedModeOne is true;
            // GetSlowOpen and GetEnhancedModeOne read them back.
            if (!extend.SlowOpen)
            {
                data |= (0x1) << 14;
            }


            return data;
        }

        /// <summary>
        /// 根据颜色参数获取第三级寄存器
        /// </summary>
        /// <returns></returns>
        private UInt16 GetThirdDataFormExtend(Chip5153ExtendProperty extend)
        {
            // Bit 0 is always set. FirstSweepEliminationMaster fills bits 12-15, and the UInt16
            // cast keeps only its low four bits. LowAshColorCompensationOne starts at bit 8, and
            // bit 3 of LowAshColorCompensationTwo moves to bit 7.
            UInt16 data = 1;
            data = (UInt16)(data | extend.FirstSweepEliminationMaster << 12);
            data = (UInt16)(data | extend.LowAshColorCompensationOne << 8);
            data = (UInt16)(data | ((extend.LowAshColorCompensationTwo & 0x8) << 4));
            // Both flags are stored inverted: bit 5 means EnhancedModeTwo is off and bit 1 means
            // FirstSweepEliminationMedium is off, matching the two readers below.
            if (!extend.EnhancedModeTwo)
            {
                data |= (0x1) << 5;
            }
            if (!extend.FirstSweepEliminationMedium)
            {
                data |= (0x1) << 1;
            }
            return data;
        }

        /// <summary>
        /// 获取校正模式二强度配置
        /// </summary>
        /// <returns></returns>
        private bool GetEnhancedModeTwo(UInt16 data)
        {
            // Returns false when bit 5 is set, the inverted form GetThirdDataFormExtend writes.
            if ((data & 0x0020) == 0x0020)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取校正剔除中亮度点使能
        /// </summary>
        /// <returns></returns>
        private bool GetFirstSweepEliminationMedium(UInt16 data)
        {
            // Returns false when bit 1 is set, the inverted form GetThirdDataFormExtend writes.
            if ((data & 0x0002) == 0x0002)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        protected virtual bool GetLowGrayCompensate1En(UInt16 dataRed)
        {
            // True when bit 14 is set. FromBytes inverts the result for red and VRed only.
            if ((dataRed & 0x4000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取低灰增强均匀性使能
        /// </summary>
        /// <returns></returns>
        private bool GetLowAshEnhanceUniformity(UInt16 data)
        {
            // True when bit 13 is set, the bit GetDataFromExtend uses for LowAshEnhanceUniformity.
            if ((data & 0x2000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取校正模式一强度配置
        /// </summary>
        /// <returns></returns>
        private bool GetEnhancedModeOne(UInt16 data)
        {
            // True when bit 15 is set, the bit GetSecondDataFormExtend sets for EnhancedModeOne.
            if ((data & 0x8000) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取正常开灯模式
        /// </summary>
        /// <returns></returns>
        private bool GetSlowOpen(UInt16 data)
        {
            // Returns false when bit 14 is set, because GetSecondDataFormExtend sets that bit only
            // when SlowOpen is false.
            if ((data & 0x4000) == 0x4000)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取低灰消隐5系数配置
        /// </summary>
        /// <returns></returns>
        private byte GetEliminateAfterLow(UInt16 data)
        {
            byte ret = 0;
            // The wider patterns are tested first because the narrower ones are subsets: 0x3010
            // would also match 0x2010, and 0x3000 would also match 0x2000. The results 7, 5, 6 and
            // 4 become 1, 3, 2 and 4 once FromBytesSecondReg adds bit 3 and applies 16 minus the
            // value.
            if ((data & 0x3010) == 0x3010)
            {
                ret = 7;
            }
            else if ((data & 0x2010) == 0x2010)
            {
                ret = 5;
            }
            else if ((data & 0x3000) == 0x3000)
            {
                ret = 6;
            }
            else if ((data & 0x2000) == 0x2000)
            {
                ret = 4;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        protected virtual bool GetLowGrayCompensate2En(UInt16 dataRed)
        {
            // Returns true when bit 15 is clear and false when it is set.
            if ((dataRed & 0x8000) != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取第一行补偿（亮度校正）
        /// </summary>
        /// <returns></returns>
        private FirstLineCompensationType GetFirstLineCompensation(UInt16 dataRed)
        {
            // Reads bits 1-3 as a FirstLineCompensationType. A value the enum does not define
            // falls back to Closed.
            FirstLineCompensationType fltc = FirstLineCompensationType.Closed;
            int value = (dataRed >> 1) & 0x07;
            if (Enum.IsDefined(typeof(FirstLineCompensationType), value))
            {
                fltc = (FirstLineCompensationType)Enum.Parse(typeof(FirstLineCompensationType), value.ToString());
            }
            return fltc;
        }
        #endregion

        /// <summary>
        /// The current gain register is the first-stage frame, so it carries the 6-bit gains only
        /// in basic mode and the raw first-stage words in advanced mode.
        /// </summary>
        public override byte[] GetCurrentGainReg()
        {
            return this.ToBytes();
        }

        /// <summary>
        /// Selects the bit-14 rule in GetDataFromExtend; GetSecondDataFormExtend takes it but does
        /// not branch on it.
        /// </summary>
        protected enum ColorType
        {
            Red = 0x0,
            Green = 0x1,
            Blue = 0x2,
            VRed = 0x3
        };

    }
}
