/*
 * Builds and parses the register frames for the ICND2100 chip. It owns four extended-property
 * objects, one each for red, green, blue and V-red. The constructor and the property setters copy
 * settings into these objects rather than keeping the caller's instances. ToBytes and GetMask pack
 * each colour's shadow-elimination bit and turning-point voltage into a frame of
 * DATA_LEN_THIRD_REG bytes headed by the chip type. FromBytes reverses that after checking length
 * and chip type. FormMultiParseData and FormMultiParseDataPer chain these parsers with the base
 * class's second- and third-register parsers, stopping at the first failure.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    internal class ChipICND2100RegistorConfig : ChipRegistorConfigBase
    {
        //内部使用，从数据保存类中/对象间复制获得
        public ScanType _scanType = ScanType.SCAN_CONST_255;    //扫描类型
        private int _partNumPerRef = 0;        //每行插入控制bit
        protected byte _mutiRate = 0;                //数据带宽与IC1带宽的比例,2表示2倍
        //V3.1.7数据复制变量
        private ChipICND2100ExtendProperty _redChipICND2100Extend = new ChipICND2100ExtendProperty();     //红芯片配置对象
        private ChipICND2100ExtendProperty _greenChipICND2100Extend = new ChipICND2100ExtendProperty();   //绿芯片配置对象
        private ChipICND2100ExtendProperty _blueChipICND2100Extend = new ChipICND2100ExtendProperty();    //蓝芯片配置对象
        private ChipICND2100ExtendProperty _vRedChipICND2100Extend = new ChipICND2100ExtendProperty();    //V红芯片扩展配置对象,用于PIOV6显示屏

        public bool _isStarSwipPoint = false;
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return _scanType; }
            set { _scanType = value; }
        }

  
        /// <summary>
        /// 每行插入控制bit
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set { _partNumPerRef = value; }
        }
        protected byte MutiRate
        {
            get { return _mutiRate; }
            set { _mutiRate = value; }
        }

        public ChipICND2100ExtendProperty RedChipICND2100Extend
        {
            get { return _redChipICND2100Extend; }
            // Copies the incoming values into the owned object instead of replacing the reference.
            // A null value throws NullReferenceException, because CopyTo is called on it.
            set { value.CopyTo(_redChipICND2100Extend); }
        }
        public ChipICND2100ExtendProperty GreenChipICND2100Extend
        {
            get { return _greenChipICND2100Extend; }
            set { value.CopyTo(_greenChipICND2100Extend); }
        }
        public ChipICND2100ExtendProperty BlueChipICND2100Extend
        {
            get { return _blueChipICND2100Extend; }
            set { value.CopyTo(_blueChipICND2100Extend); }
        }
        public ChipICND2100ExtendProperty VRedChipICND2100Extend
        {
            get { return _vRedChipICND2100Extend; }
            set { value.CopyTo(_vRedChipICND2100Extend); }
        }

        /// <summary>
        /// 是否为明星屏的分点校正
        /// </summary>
        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }

        protected enum ColorType
        {
            Red = 0,
            Green = 1,
            Blue = 2,
            VRed = 3
        }
        /// <summary>
        /// Written as the first byte of every frame built here, and compared against the first byte
        /// of frames parsed by FromBytes.
        /// </summary>
        private readonly ChipType ConfigChipType = ChipType.ICND2100;

        /// <summary>
        /// 创建一个ICN芯片对象,由与芯片的特殊性,该方法被重写
        /// <param name="scanType">扫描类型</param>
        /// <param name="isStarSwipPoint">是否为明星屏的分点校正</param>
        /// <param name="partNumPerRef">每行插入的Part Number数目</param>
        /// <param name="isClearGhost">是否清除重影</param>
        /// </summary>
        public ChipICND2100RegistorConfig(ScanType scanType, bool isStarSwipPoint, int partNumPerRef, bool isClearGhost,
            ChipICND2100ExtendProperty redExtend, ChipICND2100ExtendProperty greenExtend,
            ChipICND2100ExtendProperty blueExtend, ChipICND2100ExtendProperty vRedExtend)
        {
            _isMultiParseData = true;
            _isUseThreshold = true;
            _threshold = ThresholdType.NtBit2_0_3_30;
            _thresholdGradeCount = 4;

            //基类构造方法里面由于没有赋值给派生类使用的属性,只能重新纠正该属性
            this.PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;

            _scanType = scanType;

            _isSupportGhostClear = true;//所有芯片都会支持清电流

            IsStarSwipPoint = isStarSwipPoint;

            // The setters copy each argument into the owned objects, so any null argument throws
            // here. The CopyTo calls below copy the same values again, which leaves the result
            // unchanged.
            RedChipICND2100Extend = redExtend;
            GreenChipICND2100Extend = greenExtend;
            BlueChipICND2100Extend = blueExtend;
            VRedChipICND2100Extend = vRedExtend;

            //成功创建好一个芯片对象后,复制其扩展属性部分
            redExtend.CopyTo(_redChipICND2100Extend);
            greenExtend.CopyTo(_greenChipICND2100Extend);
            blueExtend.CopyTo(_blueChipICND2100Extend);
            vRedExtend.CopyTo(_vRedChipICND2100Extend);
        }

        /// <summary>
        /// 第一桢数据为第一次发送的那一桢
        /// </summary>
        public override byte[] ToBytes()
        {
            // The length comes from the base constant DATA_LEN_THIRD_REG. It must be at least 11,
            // because indices up to 10 are written. Any bytes past index 10 stay zero.
            byte[] frameBytes = new byte[DATA_LEN_THIRD_REG];
            frameBytes[0] = (byte)ConfigChipType;   //芯片类型
            frameBytes[1] = 0xFF;
            frameBytes[2] = 0xFF;

            //red、green红色和蓝色使用相同的配置，写两遍，红色第一组和第二组结果一致，绿色如此
            //red
            ushort tempValue = 0;
            // Each colour word puts the shadow-elimination flag in bit 3 and the turning-point
            // voltage in bits 0 to 2, stored low byte first. Example: shadow on and voltage 5 give
            // (1 << 3) | 5 = 13, so byte 3 is 0x0D and byte 4 is 0x00.
            int isEliminateShadow = GetIsEliminateShadow(_redChipICND2100Extend.IsEliminateShadow);
            tempValue = (ushort)((isEliminateShadow << 3) | _redChipICND2100Extend.TurningPointVoltage | tempValue);
            frameBytes[3] = (byte)tempValue;
            frameBytes[4] = (byte)(tempValue >> 8);

            //green
            isEliminateShadow = GetIsEliminateShadow(_greenChipICND2100Extend.IsEliminateShadow);
            // The green word is built from the green settings alone.
            tempValue = (ushort)((isEliminateShadow << 3) | _greenChipICND2100Extend.TurningPointVoltage);
            frameBytes[5] = (byte)tempValue;
            frameBytes[6] = (byte)(tempValue >> 8);

            //blue
            isEliminateShadow = GetIsEliminateShadow(_blueChipICND2100Extend.IsEliminateShadow);
            // Likewise the blue word is built from the blue settings alone.
            tempValue = (ushort)((isEliminateShadow << 3) | _blueChipICND2100Extend.TurningPointVoltage);
            frameBytes[7] = (byte)tempValue;
            frameBytes[8] = (byte)(tempValue >> 8);

            //red
            frameBytes[9] = frameBytes[3];
            frameBytes[10] = frameBytes[4];

            return frameBytes;
        }

        /// <summary>
        /// bool类型转换成芯片中对应bit的常量
        /// </summary>
        private int GetIsEliminateShadow(bool isEliminateShadow)
        {
            // Maps true to 1 and false to 0 so the flag can be shifted into bit 3.
            if (isEliminateShadow)
            {
                return 1;
            }
            else
                return 0;
        }

        /// <summary>
        /// 芯片中对应bit的常量转换成bool类型
        /// </summary>
        private bool GetFromEliminateShadow(int eliminateShadow)
        {
            // Only exactly 1 reads as true. The callers mask the value to a single bit first, so 0
            // and 1 are the only inputs they pass.
            if (eliminateShadow == 1)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 从第一帧中解析参数
        /// </summary>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null, or a frame whose length differs from the one ToBytes produces, before
            // any index is read.
            if (data == null || data.Length != DATA_LEN_THIRD_REG)
            {
                return false;
            }
            int chipType = data[0];
            // The first byte must name a defined ChipType and, after conversion, equal ICND2100. A
            // frame for another chip returns false and leaves every setting unchanged.
            if (!System.Enum.IsDefined(typeof(ChipType), chipType))
            {
                return false;
            }
            ChipType type = (ChipType)System.Enum.Parse(typeof(ChipType), chipType.ToString());
            if (type != ConfigChipType)
            {
                return false;
            }

            ushort regValue = 0;
            ushort redRegValue = 0;
            ushort greenRegValue = 0;
            ushort blueRegValue = 0;

            //第一帧校正寄存器
            regValue = (ushort)((data[4] << 8) + data[3]);
            redRegValue = (ushort)((data[6] << 8) + data[5]);
            greenRegValue = (ushort)((data[8] << 8) + data[7]);
            blueRegValue = (ushort)((data[10] << 8) + data[9]);

            // Unpacks each word the way ToBytes packed it and writes through the getters into the
            // owned objects. Example: bytes 0x0D, 0x00 give 13, so the voltage is 13 & 7 = 5, and
            // (13 >> 3) & 1 = 1 turns shadow elimination on. V-red is left as it was.
            RedChipICND2100Extend.TurningPointVoltage = regValue & 7;
            RedChipICND2100Extend.IsEliminateShadow = GetFromEliminateShadow((ushort)(regValue >> 3) & 1);

            GreenChipICND2100Extend.TurningPointVoltage = redRegValue & 7;
            GreenChipICND2100Extend.IsEliminateShadow = GetFromEliminateShadow((ushort)(redRegValue >> 3) & 1);

            BlueChipICND2100Extend.TurningPointVoltage = greenRegValue & 7;
            BlueChipICND2100Extend.IsEliminateShadow = GetFromEliminateShadow((ushort)(greenRegValue >> 3) & 1);


            return true;
        }

        /// <summary>
        /// 获得掩码
        /// </summary>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // No mask is built, and data stays null, for SCAN_CONST_255 or for any scan type whose
            // numeric value is above 32.
            if (_scanType == ScanType.SCAN_CONST_255)
            {
                return false;
            }
            if ((int)_scanType > 32)
            {
                return false;
            }

            // Once past the checks, the mask is the same frame ToBytes builds from the current
            // red, green and blue settings.
            ushort tempValue = 0;
            data = new byte[DATA_LEN_THIRD_REG];
            data[0] = (byte)ConfigChipType;   //芯片类型
            data[1] = 0xFF;
            data[2] = 0xFF;

            //red、green红色和蓝色使用相同的配置，写两遍，红色第一组和第二组结果一致，绿色如此
            //red
            int isEliminateShadow = GetIsEliminateShadow(_redChipICND2100Extend.IsEliminateShadow);
            tempValue = (ushort)((isEliminateShadow << 3) | _redChipICND2100Extend.TurningPointVoltage | tempValue);
            data[3] = (byte)tempValue;
            data[4] = (byte)(tempValue >> 8);

            //green
            isEliminateShadow = GetIsEliminateShadow(_greenChipICND2100Extend.IsEliminateShadow);
            tempValue = (ushort)((isEliminateShadow << 3) | _greenChipICND2100Extend.TurningPointVoltage);
            data[5] = (byte)tempValue;
            data[6] = (byte)(tempValue >> 8);

            //blue
            isEliminateShadow = GetIsEliminateShadow(_blueChipICND2100Extend.IsEliminateShadow);
            tempValue = (ushort)((isEliminateShadow << 3) | _blueChipICND2100Extend.TurningPointVoltage);
            data[7] = (byte)tempValue;
            data[8] = (byte)(tempValue >> 8);

            //red
            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        public override byte[] ToBytesThirdReg()
        {
            byte[] framBytes = null;
            return framBytes;
        }

        /// <summary>
        /// 从多个帧的byte[]中解析参数
        /// </summary>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // FromBytes runs first and also checks the length of firstReg, which keeps the later
            // reads of firstReg[3] and firstReg[4] in range. The second frame is parsed only when
            // the first succeeds.
            if (!FromBytes(firstReg))
            {
                return false;
            }
            if (!FromBytesSecondReg(secondReg))
            {
                return false;
            }
            //PartMapping
            ushort regValueSecond = 0;
            ushort sencondRegValue = 0;
            regValueSecond = (ushort)((firstReg[4] << 8) + firstReg[3]);
            sencondRegValue = (ushort)((secondReg[4] << 8) + secondReg[3]);
            // Bit 6 of the first word lands in bit 1 and bit 10 of the second word in bit 0.
            // Example: a first word of 0x0040 and a second word of 0x0400 give (0x40 >> 5) & 2 = 2
            // and (0x400 >> 10) & 1 = 1, so the value is 3.
            byte regValueRed = (byte)(((regValueSecond >> 5) & 2) | ((sencondRegValue >> 10) & 1));
            return true;
        }

        public override bool FormMultiParseDataPer(byte[] firstReg, byte[] secondReg)
        {
            // Here the first argument is parsed as the second register and the second argument as
            // the third register, both by base-class methods. False from either stops the chain.
            if (!FromBytesSecondReg(firstReg))
            {
                return false;
            }
            if (!FromBytesThirdReg(secondReg))
            {
                return false;
            }
            return true;
        }

        protected virtual bool GetLowGrayCompensate1En(ushort dataRed)
        {
            // True when bit 14 (0x4000) of the word is set.
            if ((dataRed & 0x4000) != 0)
            {
                return true;
            }
            else
                return false;
        }

        protected virtual bool GetLowGrayCompensate2En(ushort dataRed)
        {
            // The sense is inverted: true when bit 15 (0x8000) is clear. So 0x8000 gives false and
            // 0x0000 gives true.
            if ((dataRed & 0x8000) != 0)
            {
                return false;
            }
            else
                return true;
        }

        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes are supplied for this chip: data is null and the result is always
            // false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Does nothing for this chip.
            return;
        }
    }
}
