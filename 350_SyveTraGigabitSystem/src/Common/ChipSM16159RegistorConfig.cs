/*
 * Converts SM16159 register settings to and from three register blocks. Each block is a
 * DATA_LEN_THIRD_REG-byte array laid out the same way: byte 0 holds the chip type, bytes 1-2 hold
 * fixed marker values, and bytes 3-10 hold four little-endian 16-bit words for red, green, blue
 * and VRed. When _extendProperty.IsAdvancedMode is false, the private helpers assemble each word
 * from separate fields such as gain, scan type, multiplier code and low-gray options; in advanced
 * mode the raw words stored in _extendProperty are sent as they are. The FromBytes methods check
 * the chip type, store the raw words and split them back into fields. In simple mode the second-
 * and third-register masks merge the stored words back in, so a block that was read earlier keeps
 * the bits the helpers do not set. _extendProperty, _scanType, MutiRate and _isClearGhost are the
 * state shared between the decoders and the encoders.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ChipSM16159RegistorConfig : ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Holds the per-channel options and the raw first, second and third register words. Every
        /// encoder and decoder dereferences it without a null check, so setting ExtendProperty to
        /// null makes them throw NullReferenceException.
        /// </summary>
        private Chip16159RGBExtendProperty _extendProperty = new Chip16159RGBExtendProperty();

        public Chip16159RGBExtendProperty ExtendProperty
        {
            get
            {
                return _extendProperty;
            }

            set
            {
                _extendProperty = value;
            }
        }

        /// <summary>
        /// None of the register encoders or decoders in this class read this value; it is only
        /// stored.
        /// </summary>
        public bool _isStarSwipPoint = false;

        /// <summary>
        /// starPoint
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

        /// <summary>
        /// 构造
        /// </summary>
        public ChipSM16159RegistorConfig()
        {
           // Both constructors set these inherited flags to true, so every instance of this class
           // has them on.
           _isUseSecondRegistor = true;
           _isUseThirdRegistor = true;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="_isStarSwipPoint">星星点</param>
        /// <param name="partNumPerRef">倍频数</param>
        /// <param name="isClearGhost">使能低灰刷新</param>
        /// <param name="extendProperty">3个拓展属性</param>
        public ChipSM16159RegistorConfig(ScanType scanType, bool _isStarSwipPoint,int partNumPerRef,bool isClearGhost,Chip16159RGBExtendProperty extendProperty)
            : base(scanType,  partNumPerRef, isClearGhost)
        {
            _isUseSecondRegistor = true;
            _isUseThirdRegistor = true;
            // The parameter has the same name as the field, so the value is assigned through the
            // property; writing _isStarSwipPoint = _isStarSwipPoint here would assign the
            // parameter to itself.
            IsStarSwipPoint = _isStarSwipPoint;
            _extendProperty = extendProperty;
            // _mutiRate receives the 2-bit multiplier code rather than the raw part count.
            _mutiRate = PartNumToMutiRate(partNumPerRef);
        }

        /// <summary>
        /// Maps a part count to the 2-bit multiplier code by rounding up to the next of 1, 2, 4 or
        /// 8. For example, 3 gives code 2, which means 4; zero or negative counts give 0; anything
        /// above 4 gives 3.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // The starting value is always overwritten by one of the branches below.
            byte _partNumMtoDPerRate=2;
            if (partNumPerRef <= 1)
            {
                _partNumMtoDPerRate = 0;
            }
            else if (partNumPerRef <= 2)
            {
                _partNumMtoDPerRate = 1;
            }
            else if (partNumPerRef <= 4)
            {
                _partNumMtoDPerRate = 2;
            }
            else
            {
                _partNumMtoDPerRate = 3;
            }
            return _partNumMtoDPerRate;
        }

        /// <summary>
        /// Inverse of PartNumToMutiRate: codes 0-3 give 1, 2, 4 and 8, and any other code falls
        /// back to 2. A round trip rounds up, so part count 3 becomes code 2 and comes back as 4.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int _partNumPerRef = 2;
            switch (mutiRate)
            {
                case 0:
                    _partNumPerRef = 1;
                    break;
                case 1:
                    _partNumPerRef = 2;
                    break;
                case 2:
                    _partNumPerRef = 4;
                    break;
                case 3:
                    _partNumPerRef = 8;
                    break;
                default:
                    _partNumPerRef = 2;
                    break;
            }
            return _partNumPerRef;
        }

        /// <summary>
        /// Builds the first-register data block. In simple mode it carries only the four 6-bit
        /// gains; in advanced mode it carries the raw first-register words.
        /// </summary>
        public override byte[] ToBytes()
        {
            byte[] byteTemp = new byte[DATA_LEN_THIRD_REG];

            //芯片类型
            byteTemp[0] = (byte)_configChipType;

            //财务模式
            if (!_extendProperty.IsAdvancedMode)
            {
                //数据锁存状态启用
                byteTemp[1] = 0x3F;
                //分段锁存默认段
                byteTemp[2] = 0x00;

                ushort gain1 = 0;

                //目前将灰度转成6bit传
                gain1 = (ushort)(RedGain & 0x003F);
                byteTemp[3] = (byte)gain1;
                byteTemp[4] = (byte)(gain1 >> 8 & 0x0FF);

                gain1 = (ushort)(GreenGain & 0x003F);
                byteTemp[5] = (byte)gain1;
                byteTemp[6] = (byte)(gain1 >> 8 & 0x0FF);

                gain1 = (ushort)(BlueGain & 0x003F);
                byteTemp[7] = (byte)gain1;
                byteTemp[8] = (byte)(gain1 >> 8 & 0x0FF);

                gain1 = (ushort)(VRedGain & 0x003F);
                byteTemp[9] = (byte)gain1;
                byteTemp[10] = (byte)(gain1 >> 8 & 0x0FF);
            }
            else//工程师模式
            {
                byteTemp[1] = 0x3F;
                byteTemp[2] = 0x00;

                // Each 16-bit word is written low byte first, the same order FromBytes reads it
                // back in.
                byteTemp[3] = (byte)_extendProperty.RedRegValueConfigFirst;
                byteTemp[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                byteTemp[5] = (byte)_extendProperty.GreenRegValueConfigFirst;
                byteTemp[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                byteTemp[7] = (byte)_extendProperty.BlueRegValueConfigFirst;
                byteTemp[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
                byteTemp[9] = (byte)_extendProperty.VRedRegValueConfigFirst;
                byteTemp[10] = (byte)(_extendProperty.VRedRegValueConfigFirst >> 8);
            }
            
            
            return byteTemp;
        }

        /// <summary>
        /// Parses a first-register block. It rejects null input, input of the wrong length,
        /// undefined chip types and blocks for another chip before it changes any state.
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            //枚举类型为自身芯片，不支持解析其他芯片数据
            int chipTypeTemp = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeTemp))
            {
                return false;
            }
            
            // IsDefined has already been checked above, so Parse receives a value the helper
            // recognises.
            ChipType parseType = ChipTypeHelper.Parse(chipTypeTemp.ToString());
            if (parseType != _configChipType)
            {
                return false;
            }

            ushort gainTem = 0;
            ushort gainTem1 = 0;
            ushort gainTem2 = 0;
            ushort gainTem3 = 0;

            // Little-endian assembly: data[3] = 0x65 and data[4] = 0x4F give the word 0x4F65.
            gainTem = (ushort)(((data[4] << 8) & 0xFF00) + data[3]);    //R
            gainTem1 = (ushort)(((data[6] << 8) & 0xFF00) + data[5]);   //G
            gainTem2 = (ushort)(((data[8] << 8) & 0xFF00) + data[7]);   //B
            gainTem3 = (ushort)(((data[10] << 8) & 0xFF00) + data[9]);  //VR

            // The raw words are stored before the scan-type check. If that check fails, the method
            // returns false but these four words stay updated.
            _extendProperty.RedRegValueConfigFirst = gainTem;
            _extendProperty.GreenRegValueConfigFirst = gainTem1;
            _extendProperty.BlueRegValueConfigFirst = gainTem2;
            _extendProperty.VRedRegValueConfigFirst = gainTem3;

            int scanTypeTmp = 0;
            // The scan code is in bits 8-12 of the red word and is stored as the value minus one.
            // For 0x4F65: 0x4F & 0x1F = 15, so the scan type with value 16 is chosen if it is
            // defined.
            scanTypeTmp =(gainTem >> 8)&0x1F;
            if (!Enum.IsDefined(typeof(ScanType), scanTypeTmp+1))
            {
                return false;
            }

            _scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeTmp + 1).ToString());

            //倍频
            MutiRate = (byte)((gainTem >> 13)&0x03);
            PartNumPerRef = MutiRateToPartNum(MutiRate);

            // Bits 6-7 of each word hold LowAshImprovement2. For 0x4F65: 0x65 >> 6 = 1.
            _extendProperty.RedProperty.LowAshImprovement2 = (byte)((gainTem >> 6) & 0x03);
            _extendProperty.GreenProperty.LowAshImprovement2 = (byte)((gainTem1 >> 6) & 0x03);
            _extendProperty.BlueProperty.LowAshImprovement2 = (byte)((gainTem2 >> 6) & 0x03);
            _extendProperty.VRedProperty.LowAshImprovement2 = (byte)((gainTem >> 6) & 0x03);

            // The low 6 bits hold the gain. For 0x4F65: 0x65 & 0x3F = 0x25.
            byte redGrayTemp = (byte)(gainTem & 0x003F);
            byte greenGrayTemp = (byte)(gainTem1 & 0x003F);
            byte blueGrayTemp = (byte)(gainTem2 & 0x003F);
            byte vredGrayTemp = (byte)(gainTem3 & 0x003F);


            RedGain = redGrayTemp;
            GreenGain = greenGrayTemp;
            BlueGain = blueGrayTemp;
            VRedGain = vredGrayTemp;
            return true;
        }
        
        /// <summary>
        /// Builds the first-register mask block. It returns false with null data when the scan type
        /// cannot be encoded.
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // The scan code has only 5 bits and is stored as value minus one, so Scan_32 (stored as
            // 31) is the largest type that fits. Unknown is rejected as well.
            if (_scanType == ScanType.Unknown)
            {
                return false;
            }

            if (_scanType > ScanType.Scan_32)
            {
                return false;
            }
            
            ushort gain1 = 0;
            data = new byte[DATA_LEN_THIRD_REG];

            //芯片类型
            data[0] = (byte)_configChipType;

            if (!_extendProperty.IsAdvancedMode)
            {
                // These marker bytes differ from ToBytes, which writes 0x3F and 0x00.
                data[1] = 0xC0;
                data[2] = 0xFF;

                // Each word packs scan code, multiplier, LowAshImprovement2 and gain;
                // GetDataFromExtend shows the layout and a worked example.
                gain1 = GetDataFromExtend(_extendProperty, this.RedGain, ColorType.Red);
                data[3] = (byte)gain1;
                data[4] = (byte)(gain1 >> 8 & 0x0FF);

                gain1 = GetDataFromExtend(_extendProperty, this.GreenGain, ColorType.Green);
                data[5] = (byte)gain1;
                data[6] = (byte)(gain1 >> 8 & 0x0FF);


                gain1 = GetDataFromExtend(_extendProperty, this.BlueGain, ColorType.Blue);
                data[7] = (byte)gain1;
                data[8] = (byte)(gain1 >> 8 & 0x0FF);

                gain1 = GetDataFromExtend(_extendProperty, this.VRedGain, ColorType.VRed);
                data[9] = (byte)gain1;
                data[10] = (byte)(gain1 >> 8 & 0x0FF);
            }
            else
            {
                data[1] = 0xC0;
                data[2] = 0xFF;

                int mutiRate =PartNumToMutiRate(this.PartNumPerRef);
                byte muti = (byte)(mutiRate<<13);
                data[3] = (byte)((byte)_extendProperty.RedRegValueConfigFirst | muti);
                data[4] = (byte)(_extendProperty.RedRegValueConfigFirst >> 8);
                data[5] = (byte)((byte)_extendProperty.GreenRegValueConfigFirst | muti);
                data[6] = (byte)(_extendProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)((byte)_extendProperty.BlueRegValueConfigFirst | muti);
                data[8] = (byte)(_extendProperty.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)((byte)_extendProperty.VRedRegValueConfigFirst | muti);
                data[10] = (byte)(_extendProperty.VRedRegValueConfigFirst >> 8);

                // Rebuilds the red, green and blue high bytes: bit 7 comes from the stored word,
                // MutiRate goes in bits 5-6 and the scan code in bits 0-4. For example, a stored
                // bit 7 set, MutiRate 2 and a scan type of value 32 give 0x80 | 0x40 | 0x1F =
                // 0xDF. MutiRate is read from the property here and is not recomputed from
                // PartNumPerRef.
                data[4] = (byte)((data[4] & 0x80) | (MutiRate << 5) | ((byte)_scanType - 1));
                data[6] = (byte)((data[6] & 0x80) | (MutiRate << 5) | ((byte)_scanType - 1));
                data[8] = (byte)((data[8] & 0x80) | (MutiRate << 5) | ((byte)_scanType - 1));
                // The VRed slot is overwritten with a copy of red's final bytes, replacing the
                // VRed word written above.
                data[9] = data[3];
                data[10] = data[4];
            }

            return true;
        }

        /// <summary>
        /// Returns exactly what GetMaskSecondReg builds, so the second register's data and mask are
        /// the same.
        /// </summary>
        public override byte[] ToBytesSecondReg()
        {
            byte[] byteTemp = new byte[DATA_LEN_THIRD_REG];

            // The out parameter replaces the array allocated above with the one built by
            // GetMaskSecondReg.
            GetMaskSecondReg(out byteTemp);

            return byteTemp;
        }

        /// <summary>
        /// Builds the second-register block. In simple mode the generated option bits are merged
        /// with the stored second-register words; in advanced mode the stored words are sent
        /// unchanged.
        /// </summary>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            //点亮时间
            data = new byte[DATA_LEN_THIRD_REG];

            //芯片类型
            data[0] = (byte)_configChipType;

            //财务模式
            data[1] = 0xFF;
            data[2] = 0xFF;

            ushort secondData = 0;
            if (!_extendProperty.IsAdvancedMode)
            {
                secondData = GetSecondDataFormExtend(_extendProperty, _extendProperty.RedProperty.LowAshImprovement1);
                // 0x83CF is the complement of the bits GetSecondDataFormExtend can set (14, 13,
                // 12, 11, 10, 5 and 4 = 0x7C30). Stored bits therefore only fill positions the
                // helper leaves alone; for example, a stored 0xFFFF adds just 0x83CF.
                secondData |= (ushort)(_extendProperty.RedRegValueConfigSecond & 0x83CF);
                data[3] = (byte)(secondData);
                data[4] = (byte)(secondData >> 8);

                secondData = GetSecondDataFormExtend(_extendProperty, _extendProperty.GreenProperty.LowAshImprovement1);
                secondData |= (ushort)(_extendProperty.GreenRegValueConfigSecond & 0x83CF);
                data[5] = (byte)(secondData);
                data[6] = (byte)(secondData >> 8);

                secondData = GetSecondDataFormExtend(_extendProperty, _extendProperty.BlueProperty.LowAshImprovement1);
                secondData |= (ushort)(_extendProperty.BlueRegValueConfigSecond & 0x83CF);
                data[7] = (byte)(secondData);
                data[8] = (byte)(secondData >> 8);

                // VRed mirrors red in this register, which matches FromBytesSecondReg copying
                // red's LowAshImprovement1 into VRed.
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                // Advanced mode sends all four stored words, VRed included, without any merging.
                data[3] = (byte)(_extendProperty.RedRegValueConfigSecond);
                data[4] = (byte)(_extendProperty.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(_extendProperty.GreenRegValueConfigSecond);
                data[6] = (byte)(_extendProperty.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(_extendProperty.BlueRegValueConfigSecond);
                data[8] = (byte)(_extendProperty.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(_extendProperty.VRedRegValueConfigSecond);
                data[10] = (byte)(_extendProperty.VRedRegValueConfigSecond >> 8);
            }

            return true;
        }

        /// <summary>
        /// Parses a second-register block with the same validation as FromBytes and stores the raw
        /// words for later merging by GetMaskSecondReg.
        /// </summary>
        public override bool FromBytesSecondReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            //枚举类型为自身芯片，不支持解析其他芯片数据
            int chipTypeTemp = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeTemp))
            {
                return false;
            }

            ChipType parseType = ChipTypeHelper.Parse(chipTypeTemp.ToString());
            if (parseType != _configChipType)
            {
                return false;
            }

            ushort gainTem = 0;
            ushort gainTem1 = 0;
            ushort gainTem2 = 0;
            ushort gainTem3 = 0;

            gainTem = (ushort)(((data[4] << 8) & 0xFF00) + data[3]);    //R
            gainTem1 = (ushort)(((data[6] << 8) & 0xFF00) + data[5]);   //G
            gainTem2 = (ushort)(((data[8] << 8) & 0xFF00) + data[7]);   //B
            gainTem3 = (ushort)(((data[10] << 8) & 0xFF00) + data[9]);  //VR

            _extendProperty.RedRegValueConfigSecond = gainTem;
            _extendProperty.GreenRegValueConfigSecond = gainTem1;
            _extendProperty.BlueRegValueConfigSecond = gainTem2;
            _extendProperty.VRedRegValueConfigSecond = gainTem3;

            //芯片立即生效
            if ((gainTem & 0x4000)== 0x4000)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            byte LowAshImpructMask2 = 0;
            // Reverses the LowAshImprovement1 encoding: word bits 13, 12 and 10 become value bits
            // 2, 1 and 0. For example, word bits 0x2400 give 0x09 after the shift, and (0x09 >> 1)
            // & 0x06 | 1 gives 5.
            LowAshImpructMask2 = (byte)((gainTem & 0x3400) >> 10);
            _extendProperty.RedProperty.LowAshImprovement1 = (byte)((LowAshImpructMask2 >> 1) & 0x06 | (LowAshImpructMask2 & 0x01));
            LowAshImpructMask2 = (byte)((gainTem1 & 0x3400) >> 10);
            _extendProperty.GreenProperty.LowAshImprovement1 = (byte)((LowAshImpructMask2 >> 1) & 0x06 | (LowAshImpructMask2 & 0x01));
            LowAshImpructMask2 = (byte)((gainTem2 & 0x3400) >> 10);
            _extendProperty.BlueProperty.LowAshImprovement1 = (byte)((LowAshImpructMask2 >> 1) & 0x06 | (LowAshImpructMask2 & 0x01));
            // VRed takes red's value because the encoder mirrors red into the VRed slot.
            _extendProperty.VRedProperty.LowAshImprovement1 = _extendProperty.RedProperty.LowAshImprovement1;

            // The open-test flag comes from bit 11 of the red word and the grade from bits 4-5 of
            // the same word.
            if ((gainTem & 0x0800) == 0x0800)
            {
                _extendProperty.IsOpenTest = true;
            }
            else
            {
                _extendProperty.IsOpenTest = false;
            }

            _extendProperty.OpenTestGrade = (byte)((gainTem >> 4) & 0x03);
            return true;
        }

        /// <summary>
        /// 设置衰减调节(3个寄存器)
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytesThirdReg()
        {
            byte[] byteTemp = null;
            return byteTemp;
        }

        /// <summary>
        /// Builds the third-register block. In simple mode each channel's dim compensation and
        /// after-low-grade option occupy bits 8-14, merged with the stored word.
        /// </summary>
        public override bool GetMaskThirdReg(out byte[] data)
        {
            data = null;

            //点亮时间
            data = new byte[DATA_LEN_THIRD_REG];

            //芯片类型
            data[0] = (byte)_configChipType;

            //财务模式
            data[1] = 0xFF;
            data[2] = 0xFF;

            ushort thirdData = 0;
            if (!_extendProperty.IsAdvancedMode)
            {
                thirdData = GetThirdDataFormExtend(_extendProperty, ColorType.Red);
                // 0x80FF keeps bit 15 and the low byte of the stored word, while bits 8-14 come
                // from the helper.
                thirdData |= (ushort)(_extendProperty.RedRegValueConfigThird & 0x80FF);
                data[3] = (byte)(thirdData);
                data[4] = (byte)(thirdData >> 8);

                thirdData = GetThirdDataFormExtend(_extendProperty, ColorType.Green);
                thirdData |= (ushort)(_extendProperty.GreenRegValueConfigThird & 0x80FF);
                data[5] = (byte)(thirdData);
                data[6] = (byte)(thirdData >> 8);

                thirdData = GetThirdDataFormExtend(_extendProperty, ColorType.Blue);
                thirdData |= (ushort)(_extendProperty.BlueRegValueConfigThird & 0x80FF);
                data[7] = (byte)(thirdData);
                data[8] = (byte)(thirdData >> 8);

                // Unlike the second register, VRed is encoded here from its own properties rather
                // than mirrored from red.
                thirdData = GetThirdDataFormExtend(_extendProperty, ColorType.VRed);
                thirdData |= (ushort)(_extendProperty.VRedRegValueConfigThird & 0x80FF);
                data[9] = (byte)(thirdData);
                data[10] = (byte)(thirdData >> 8);
            }
            else
            {
                data[3] = (byte)(_extendProperty.RedRegValueConfigThird);
                data[4] = (byte)(_extendProperty.RedRegValueConfigThird >> 8);
                data[5] = (byte)(_extendProperty.GreenRegValueConfigThird);
                data[6] = (byte)(_extendProperty.GreenRegValueConfigThird >> 8);
                data[7] = (byte)(_extendProperty.BlueRegValueConfigThird);
                data[8] = (byte)(_extendProperty.BlueRegValueConfigThird >> 8);
                data[9] = (byte)(_extendProperty.VRedRegValueConfigThird);
                data[10] = (byte)(_extendProperty.VRedRegValueConfigThird >> 8);
            }

            return true;
        }

        /// <summary>
        /// Parses a third-register block with the same validation as FromBytes, then splits out
        /// each channel's dim compensation and after-low-grade values.
        /// </summary>
        public override bool FromBytesThirdReg(byte[] data)
        {
            if ((data == null) || (data.Length != DATA_LEN_THIRD_REG))
            {
                return false;
            }

            //枚举类型为自身芯片，不支持解析其他芯片数据
            int chipTypeTemp = data[0];
            if (!ChipTypeHelper.IsDefined(chipTypeTemp))
            {
                return false;
            }

            ChipType parseType = ChipTypeHelper.Parse(chipTypeTemp.ToString());
            if (parseType != _configChipType)
            {
                return false;
            }

            ushort gainTem = 0;
            ushort gainTem1 = 0;
            ushort gainTem2 = 0;
            ushort gainTem3 = 0;

            gainTem = (ushort)(((data[4] << 8) & 0xFF00) + data[3]);    //R
            gainTem1 = (ushort)(((data[6] << 8) & 0xFF00) + data[5]);   //G
            gainTem2 = (ushort)(((data[8] << 8) & 0xFF00) + data[7]);   //B
            gainTem3 = (ushort)(((data[10] << 8) & 0xFF00) + data[9]);  //VR

            _extendProperty.RedRegValueConfigThird = gainTem;
            _extendProperty.GreenRegValueConfigThird = gainTem1;
            _extendProperty.BlueRegValueConfigThird = gainTem2;
            _extendProperty.VRedRegValueConfigThird = gainTem3;

            byte dimTem = 0;
            byte dimTem1 = 0;
            byte dimTem2 = 0;
            byte dimTem3 = 0;

            // Dim compensation is read from bits 8-10 of each word.
            dimTem = (byte)((gainTem >> 8) & 0x07);
            dimTem1 = (byte)((gainTem1 >> 8)&0x07);
            dimTem2 = (byte)((gainTem2 >> 8) & 0x07);
            dimTem3 = (byte)((gainTem3 >> 8) & 0x07);

            _extendProperty.RedProperty.DimCompensation = dimTem;
            _extendProperty.GreenProperty.DimCompensation = dimTem1;
            _extendProperty.BlueProperty.DimCompensation = dimTem2;
            _extendProperty.VRedProperty.DimCompensation = dimTem3;

            // Bits 12-14 hold EliminateAfterLowGrade. Bit 11 is not read back because the encoder
            // derives it from DimCompensation being greater than 0.
            dimTem = (byte)((gainTem >> 12) & 0x07);
            dimTem1 = (byte)((gainTem1 >> 12) & 0x07);
            dimTem2 = (byte)((gainTem2 >> 12) & 0x07);
            dimTem3 = (byte)((gainTem3 >> 12) & 0x07);

            _extendProperty.RedProperty.EliminateAfterLowGrade = dimTem;
            _extendProperty.GreenProperty.EliminateAfterLowGrade = dimTem1;
            _extendProperty.BlueProperty.EliminateAfterLowGrade = dimTem2;
            _extendProperty.VRedProperty.EliminateAfterLowGrade = dimTem3;

            return true;
        }

        /// <summary>
        /// Returns true without reading either argument or changing any state.
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            return true;
        }

        /// <summary>
        /// Returns true without reading either argument or changing any state.
        /// </summary>
        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {
            return true;
        }

        /// <summary>
        /// Always reports failure with null data.
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// This value is written into byte 0 of every block, and every FromBytes method compares
        /// against it.
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_SM16159;
        }

        /// <summary>
        /// Packs one first-register word: scan code minus one in bits 8-12, multiplier code in bits
        /// 13-14, LowAshImprovement2 in bits 6-7 and the gain in bits 0-5. For example, scan value
        /// 16, PartNumPerRef 4, gain 0x25 and improvement 1 give 0x0F00 | 0x4000 | 0x0040 | 0x25 =
        /// 0x4F65.
        /// </summary>
        private ushort GetDataFromExtend(Chip16159RGBExtendProperty extend, ushort gain,ColorType color)
        {
            ushort extendData = 0;
            // GetMask rejects Unknown and scan types above Scan_32 before calling this, so the
            // code fits in the 5 bits it occupies.
            ushort tmp = (ushort)((ushort)_scanType - 1);
            extendData = (ushort)(tmp << 8);

            int mutiRate = PartNumToMutiRate(this.PartNumPerRef);
            extendData |= (ushort)(mutiRate << 13);

            extendData = (ushort)(extendData | (gain&0x003F));
            ushort temp = 0;
            // Red and VRed both take red's LowAshImprovement2.
            if (color == ColorType.Red || color == ColorType.VRed)
            {
                temp = (ushort)((extend.RedProperty.LowAshImprovement2 << 6) & 0x00C0);
                extendData |= temp;
            }

            if (color == ColorType.Green)
            {
                temp = (ushort)((extend.GreenProperty.LowAshImprovement2 << 6) & 0x00C0);
                extendData |= temp;
            }

            if (color == ColorType.Blue)
            {
                temp = (ushort)((extend.BlueProperty.LowAshImprovement2 << 6) & 0x00C0);
                extendData |= temp;
            }
            
            return extendData;
        }

        /// <summary>
        /// Packs the second-register option bits: clear-ghost in bit 14, open test in bit 11, grade
        /// in bits 4-5, and the 3-bit improvement value split across bits 12-13 (value bits 1-2)
        /// and bit 10 (value bit 0). For example, improvement 5 gives 0x2000 | 0x0400 = 0x2400.
        /// </summary>
        private ushort GetSecondDataFormExtend(Chip16159RGBExtendProperty extend, byte LowAshImprovement)
        {
            ushort extendData = 0;
            if (_isClearGhost)
            {
                extendData = 0x4000;
            }

            if (extend.IsOpenTest)
            {
                extendData |= 0x0800;
            }
            extendData = (ushort)(extendData | ((extend.OpenTestGrade & 0x03) << 4));

            ushort impruRG = (ushort)((LowAshImprovement & 0x06) << 11);
            extendData |= impruRG;

            impruRG = (ushort)((LowAshImprovement & 0x01) << 10);
            extendData |= impruRG;
            return extendData;
        }


        /// <summary>
        /// Packs the third-register bits for one channel: bit 11 when DimCompensation is above 0,
        /// DimCompensation from bit 8 and EliminateAfterLowGrade from bit 12. For example, dim 3
        /// and eliminate 2 give 0x0800 | 0x0300 | 0x2000 = 0x2B00.
        /// </summary>
        private ushort GetThirdDataFormExtend(Chip16159RGBExtendProperty extend, ColorType color)
        {
            ushort extendData = 0;

            if (color == ColorType.Red)
            {
                if (extend.RedProperty.DimCompensation > 0)
                {
                    // Plain assignment is enough here because only one channel branch runs and
                    // extendData is still 0 at this point.
                    extendData = 0x0800;
                }
                extendData = (ushort)(extendData | (extend.RedProperty.DimCompensation) << 8);
                extendData = (ushort)(extendData | (extend.RedProperty.EliminateAfterLowGrade) << 12);
            }

            if (color == ColorType.Green)
            {
                if (extend.GreenProperty.DimCompensation > 0)
                {
                    extendData = 0x0800;
                }
                extendData = (ushort)(extendData | (extend.GreenProperty.DimCompensation) << 8);
                extendData = (ushort)(extendData | (extend.GreenProperty.EliminateAfterLowGrade) << 12);
            }

            if (color == ColorType.Blue)
            {
                if (extend.BlueProperty.DimCompensation > 0)
                {
                    extendData = 0x0800;
                }
                extendData = (ushort)(extendData | (extend.BlueProperty.DimCompensation) << 8);
                extendData = (ushort)(extendData | (extend.BlueProperty.EliminateAfterLowGrade) << 12);
            }

            if (color == ColorType.VRed)
            {
                if (extend.VRedProperty.DimCompensation > 0)
                {
                    extendData = 0x0800;
                }
                extendData = (ushort)(extendData | (extend.VRedProperty.DimCompensation) << 8);
                extendData = (ushort)(extendData | (extend.VRedProperty.EliminateAfterLowGrade) << 12);
            }
            return extendData;
        }
        /// <summary>
        /// Returns true when bit 0 of the given word is set.
        /// </summary>
        private bool GetOpenDetection(ushort data)
        {
            if ((data & 0x0001) == 0x0001)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true when bit 7 of the given word is set.
        /// </summary>
        private bool GetEnableLowPower(ushort data)
        {
            if ((data & 0x0080) == 0x0080)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Chooses which channel's properties the private helpers read; Blue and VRed take the
        /// implicit values 2 and 3.
        /// </summary>
        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue,
            VRed,
        };
    }
}
