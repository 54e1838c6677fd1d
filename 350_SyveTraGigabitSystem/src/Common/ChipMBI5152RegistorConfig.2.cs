/*
 * Converts an MBI5152 chip's register settings for red, green, blue and video-red channels to and
 * from fixed-length byte buffers, across two register sets. Each buffer holds the chip type in
 * data[0], a two-byte word in data[1] and data[2], then one little-endian 16-bit word per channel
 * in data[3] to data[10]. ToBytes and GetMask build the first register from inherited gains and
 * the shared scan type, rate and ghost settings, GetMaskSecondReg builds the second from
 * per-channel extend objects, and FromBytes and FromBytesSecondReg parse both back. Advanced mode
 * copies stored raw words instead, and its flag travels in bit 0 of data[9].
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.ChipToolChainDIP;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// MBI5152芯片寄存器配置
    /// </summary>
    public class ChipMBI5152RegistorConfig : ChipMBI5052RegistorConfig
    {

        /// <summary>
        /// Each channel's extend object is allocated here and the field is never reassigned; the
        /// setter passes the field to value.CopyTo instead, so the instance returned by the getter
        /// stays the one this class reads and writes.
        /// </summary>
        private Chip5152ExtendProperty _redChip5152Extend = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty RedChip5152Extend
        {
            get => _redChip5152Extend;
            set => value.CopyTo(_redChip5152Extend);
        }

        private Chip5152ExtendProperty _greenChip5152Extend = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty GreenChip5152Extend
        {
            get => _greenChip5152Extend;
            set => value.CopyTo(_greenChip5152Extend);
        }

        private Chip5152ExtendProperty _blueChip5152Extend = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty BlueChip5152Extend
        {
            get => _blueChip5152Extend;
            set => value.CopyTo(_blueChip5152Extend);
        }

        /// <summary>
        /// The video-red word is the last one, in data[9] and data[10], so its low byte also
        /// carries the advanced-mode flag in bit 0 in every buffer built or parsed here.
        /// </summary>
        private Chip5152ExtendProperty _vRedChip5152Extend = new Chip5152ExtendProperty();

        public Chip5152ExtendProperty VRedChip5152Extend
        {
            get => _vRedChip5152Extend;
            set => value.CopyTo(_vRedChip5152Extend);
        }

        public ChipMBI5152RegistorConfig() :
            base()
        {
        }

        /// <summary>
        /// 标清或高清芯片配置结构
        /// </summary>
        /// <param name="scanType">点频类型</param>
        /// <param name="partNumPerRef">单行片数</param>
        /// <param name="isClearGhost">是否消虚影</param>
        /// <param name="redExtend">红色扩展属性</param>
        /// <param name="greenExtend">绿色扩展属性</param>
        /// <param name="blueExtend">蓝色扩展属性</param>
        /// <param name="vRedExtend">视频红色扩展属性</param>
        public ChipMBI5152RegistorConfig(ScanType scanType,
            int partNumPerRef,
            bool isClearGhost,
            Chip5152ExtendProperty redExtend,
            Chip5152ExtendProperty greenExtend,
            Chip5152ExtendProperty blueExtend,
            Chip5152ExtendProperty vRedExtend)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            // Both inherited flags are set true here and are not touched by the parameterless
            // constructor.
            this._isUseSecondRegistor = true;
            this._isMultiParseData = true;
            // Each assignment goes through a setter that copies into the existing field object, so
            // the argument objects themselves are never stored.
            this.RedChip5152Extend = redExtend;
            this.GreenChip5152Extend = greenExtend;
            this.BlueChip5152Extend = blueExtend;
            this.VRedChip5152Extend = vRedExtend;

            redExtend.CopyTo(this._redChip5152Extend);
            greenExtend.CopyTo(this._greenChip5152Extend);
            blueExtend.CopyTo(this._blueChip5152Extend);
            vRedExtend.CopyTo(this._vRedChip5152Extend);
        }

        /// <summary>
        /// 转换为字节코드
        /// </summary>
        /// <returns>为字节코드</returns>
        public override byte[] ToBytes()
        {
            // The buffer has DATA_LEN bytes, the length FromBytes requires; any bytes after
            // data[10] stay zero.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            // Advanced mode is read only from the red extend object here, though FromBytes sets it
            // on all four.
            if (!RedChip5152Extend.IsAdvancedMode)
            {
                // data[1] and data[2] form the little-endian word 0x003F, covering exactly the six
                // gain bits written below; GetMask writes 0xFFC0 in the same place, the other ten
                // bits.
                data[1] = 0x3F;
                data[2] = 0x00;

                //红芯片
                ushort dataTemp = 0;
                // The two low bits of each gain are dropped to fit the six-bit field: a gain of
                // 200 becomes 50 (0x32), giving data[3] = 0x32 and data[4] = 0; FromBytes shifts
                // it back to 200, and 203 would also come back as 200.
                byte RedGainTemp = (byte)(RedGain >> 2);
                byte GreenGainTemp = (byte)(GreenGain >> 2);
                byte BlueGainTemp = (byte)(BlueGain >> 2);
                byte VRedGainTemp = (byte)(VRedGain >> 2);

                // dataTemp holds only six gain bits from here on, so the dataTemp & 0xFFC0 terms
                // in the later channels add nothing and every high byte in this branch is 0.
                dataTemp = (ushort)((RedGainTemp) & (0x3f));
                data[3] = (byte)(dataTemp);
                data[4] = (byte)(dataTemp >> 8);

                //绿芯片
                dataTemp = (ushort)((GreenGainTemp & 0x3f) | ((dataTemp & 0xFFC0)));
                data[5] = (byte)(dataTemp);
                data[6] = (byte)(dataTemp >> 8);

                //蓝芯片
                dataTemp = (ushort)((BlueGainTemp & 0x3f) | ((dataTemp & 0xFFC0)));
                data[7] = (byte)(dataTemp);
                data[8] = (byte)(dataTemp >> 8);

                //视频红芯片
                dataTemp = (ushort)((VRedGainTemp & 0x3f) | ((dataTemp & 0xFFC0)));
                // The whole low byte is kept here, so the video-red gain bits reach data[9]; the
                // advanced-mode flag written below then occupies bit 0.
                data[9] = (byte)(dataTemp);
                data[10] = (byte)(dataTemp >> 8);
            }
            else
            {
                // In advanced mode 0xFFFF in data[1] and data[2] spans the whole channel word, and
                // each channel's stored raw first-register value is written low byte first instead
                // of being built from gains.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigFirst);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst >> 8);
            }

            //代码位于后半个块
            if (RedChip5152Extend.IsAdvancedMode)
            {
                // Bit 0 of data[9] is overwritten with the advanced flag in both branches;
                // FromBytes and FromBytesSecondReg read this bit back to set IsAdvancedMode on all
                // four channels.
                data[9] = (byte)((data[9]) & 0xfe | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9]) & 0xfe);
            }

            return data;
        }

        /// <summary>
        /// 字节数据还原为本对象
        /// </summary>
        /// <param name="data">字节数据</param>
        /// <returns>成功或失败</returns>
        public override bool FromBytes(byte[] data)
        {
            //长度检查
            if (data == null || data.Length != DATA_LEN)
            {
                // A null or wrong-length buffer fails before any field is changed.
                return false;
            }

            //芯片类型检查
            int tryParse = (data[0]);
            // data[0] must be a defined ChipType and equal this object's own type, so a buffer
            // built for another chip is rejected here, still before any field changes.
            if (!ChipTypeHelper.IsDefined(tryParse))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(tryParse.ToString());
            if (chipType != this._configChipType)
            {
                return false;
            }

            ushort RedDataTemp = 0;
            ushort GreenDataTemp = 0;
            ushort BlueDataTemp = 0;
            ushort VRedDataTemp = 0;
            // Words are little-endian: data[3] = 0x80 and data[4] = 0xC7 give 0xC780.
            RedDataTemp = (ushort)((data[4] << 8) + data[3]);
            GreenDataTemp = (ushort)((data[6] << 8) + data[5]);
            BlueDataTemp = (ushort)((data[8] << 8) + data[7]);
            VRedDataTemp = (ushort)((data[10] << 8) + data[9]);

            // Raw words are stored before the scan type is validated; these are what ToBytes and
            // GetMask copy back in advanced mode.
            RedChip5152Extend.RedRegValueConfigFirst = RedDataTemp;
            GreenChip5152Extend.GreenRegValueConfigFirst = GreenDataTemp;
            BlueChip5152Extend.BlueRegValueConfigFirst = BlueDataTemp;
            VRedChip5152Extend.VRedRegValueConfigFirst = VRedDataTemp;

            //判断是否高级模式
            if (((byte)(VRedDataTemp & 0x01)) == 0x01)
            {
                // Only bit 0 of the video-red word decides the mode, and it is applied to all four
                // channels.
                RedChip5152Extend.IsAdvancedMode = true;
                GreenChip5152Extend.IsAdvancedMode = true;
                BlueChip5152Extend.IsAdvancedMode = true;
                VRedChip5152Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5152Extend.IsAdvancedMode = false;
                GreenChip5152Extend.IsAdvancedMode = false;
                BlueChip5152Extend.IsAdvancedMode = false;
                VRedChip5152Extend.IsAdvancedMode = false;
            }

            int tmp = 0;
            // Bits 8 to 11 hold the scan type minus one; 0xC780 gives 7, so ScanType 8 if that
            // value is defined.
            tmp = (RedDataTemp >> 8) & 0x0F;
            // An undefined scan type fails here, but the raw words and advanced flags assigned
            // above stay changed.
            if (!Enum.IsDefined(typeof(ScanType), tmp + 1))
            {
                return false;
            }

            _scanType = (ScanType)(Enum.Parse(typeof(ScanType), (tmp + 1).ToString()));
            // Bits 6 and 7 carry the rate written from _mutiRate in GetDataFromExtend.
            MutiRate = (byte)((RedDataTemp >> 6) & 0x03);

            // Bit 15 of the red word alone sets the shared clear-ghost flag; 0xC780 has it set.
            if ((RedDataTemp & 0x8000) != 0)
            {
                this._isClearGhost = true;
            }
            else
            {
                this._isClearGhost = false;
            }

            // Bit 14 of each channel's own word gives that channel's first low-gray switch, the
            // bit GetDataFromExtend writes.
            this._redChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(RedDataTemp);
            this._greenChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(GreenDataTemp);
            this._blueChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(BlueDataTemp);
            this._vRedChip5152Extend.LowGrayCompensate1En = GetLowGrayCompensate1En(VRedDataTemp);

            // The low six bits are the gain field from ToBytes; a GetMask word has them zero, so
            // parsing such a word yields zero gains, and 0x32 gives back 200.
            byte RedGainTemp = (byte)(RedDataTemp & 0x3F);
            byte GreenGainTemp = (byte)(GreenDataTemp & 0x3F);
            byte BlueGainTemp = (byte)(BlueDataTemp & 0x3F);
            byte VRedGainTemp = (byte)(VRedDataTemp & 0x3F);

            //显示屏亮度转255型号
            RedGain = (byte)(RedGainTemp << 2);
            GreenGain = (byte)(GreenGainTemp << 2);
            BlueGain = (byte)(BlueGainTemp << 2);
            VRedGain = (byte)(VRedGainTemp << 2);

            return true;
        }

        public override bool GetMask(out byte[] data)
        {
            data = null;

            // A ScanType of 255 or above 16 cannot be stored in the four-bit field as _scanType minus
            // one, so no mask is produced and data stays null.
            if ((int)_scanType == 255)
            {
                return false;
            }

            if ((int)_scanType > 16)
            {
                return false;
            }

            ushort RedDataTemp = 0;
            // Unlike ToBytes, the buffer is allocated only after the scan-type checks pass.
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            if (!RedChip5152Extend.IsAdvancedMode)
            {
                // 0xFFC0 as a little-endian word marks bits 6 to 15, the fields GetDataFromExtend
                // fills, leaving the gain bits to ToBytes.
                data[1] = 0xC0;
                data[2] = 0xFF;

                //红芯片
                RedDataTemp = GetDataFromExtend(this._redChip5152Extend);
                // Scan type, rate and clear-ghost are shared, so the four words differ only in bit
                // 14, each extend's own LowGrayCompensate1En; RedDataTemp is reused for every
                // channel.
                data[3] = (byte)(RedDataTemp & 0xFF);
                data[4] = (byte)((RedDataTemp >> 8) & 0xFF);

                //绿芯片
                RedDataTemp = GetDataFromExtend(this._greenChip5152Extend);
                data[5] = (byte)(RedDataTemp & 0xFF);
                data[6] = (byte)((RedDataTemp >> 8) & 0xFF);

                //蓝芯片
                RedDataTemp = GetDataFromExtend(this._blueChip5152Extend);
                data[7] = (byte)(RedDataTemp & 0xFF);
                data[8] = (byte)((RedDataTemp >> 8) & 0xFF);

                //视频红芯片
                RedDataTemp = GetDataFromExtend(this._vRedChip5152Extend);
                data[9] = (byte)(RedDataTemp & 0xFF);
                data[10] = (byte)((RedDataTemp >> 8) & 0xFF);
            }
            else
            {
                // Advanced mode copies the same raw first-register values as ToBytes, so both give
                // identical channel bytes in this mode.
                data[1] = 0xff;
                data[2] = 0xff;
                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigFirst);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigFirst >> 8);
                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigFirst >> 8);
                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigFirst >> 8);
            }

            //代码位于后半个块
            if (RedChip5152Extend.IsAdvancedMode)
            {
                data[9] = (byte)((data[9]) & 0xfe | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9]) & 0xfe);
            }

            // Every path past the scan-type checks returns true.
            return true;
        }

        public override byte[] ToBytesSecondReg()
        {
            // Only the chip type is written; every other byte of this DATA_LEN_SECOND_REG buffer
            // stays zero.
            byte[] data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)this._configChipType;

            return data;
        }

        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;

            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            if (!RedChip5152Extend.IsAdvancedMode)
            {
                // 0xFFFF in data[1] and data[2] marks all sixteen bits of each channel word, in
                // both modes.
                data[1] = 0xFF;
                data[2] = 0xFF;
                ushort RedDataTemp = 0;
                // Each word comes from GetSecondDataFormExtend, which picks its base constant from
                // the ColorType; video-red shares the red base.
                RedDataTemp = GetSecondDataFormExtend(this._redChip5152Extend, ChipMBI5152RegistorConfig.ColorType.Red);
                data[3] = (byte)(RedDataTemp & 0xFF);
                data[4] = (byte)(RedDataTemp >> 8);
                //绿
                RedDataTemp = GetSecondDataFormExtend(this._greenChip5152Extend, ChipMBI5152RegistorConfig.ColorType.Green);
                data[5] = (byte)(RedDataTemp & 0xFF);
                data[6] = (byte)(RedDataTemp >> 8);
                //蓝
                RedDataTemp = GetSecondDataFormExtend(this._blueChip5152Extend, ChipMBI5152RegistorConfig.ColorType.Blue);
                data[7] = (byte)(RedDataTemp & 0xFF);
                data[8] = (byte)(RedDataTemp >> 8);
                //视
                RedDataTemp = GetSecondDataFormExtend(this._vRedChip5152Extend, ChipMBI5152RegistorConfig.ColorType.VRed);
                data[9] = (byte)(RedDataTemp & 0xFF);
                data[10] = (byte)(RedDataTemp >> 8);
            }
            else
            {
                data[1] = 0xff;
                data[2] = 0xff;
                // Advanced mode copies the raw second-register words stored by FromBytesSecondReg.
                data[3] = (byte)(RedChip5152Extend.RedRegValueConfigSecond);
                data[4] = (byte)(RedChip5152Extend.RedRegValueConfigSecond >> 8);
                data[5] = (byte)(GreenChip5152Extend.GreenRegValueConfigSecond);
                data[6] = (byte)(GreenChip5152Extend.GreenRegValueConfigSecond >> 8);
                data[7] = (byte)(BlueChip5152Extend.BlueRegValueConfigSecond);
                data[8] = (byte)(BlueChip5152Extend.BlueRegValueConfigSecond >> 8);
                data[9] = (byte)(VRedChip5152Extend.VRedRegValueConfigSecond);
                data[10] = (byte)(VRedChip5152Extend.VRedRegValueConfigSecond >> 8);
            }

            //代码位于后半个块
            if (RedChip5152Extend.IsAdvancedMode)
            {
                // Bit 0 of data[9] ends up as the advanced flag; in the video-red word this is the
                // same bit GetSecondDataFormExtend uses for a disabled second low-gray switch.
                data[9] = (byte)((data[9]) & 0xfe | 0x01);
            }
            else
            {
                data[9] = (byte)((data[9]) & 0xfe);
            }

            // Always succeeds; there is no scan-type check in this method.
            return true;
        }

        public override bool FromBytesSecondReg(byte[] data)
        {
            // Same checks as FromBytes but against DATA_LEN_SECOND_REG; a failure here leaves the
            // object unchanged.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int tryParse = (data[0]);
            if (!ChipTypeHelper.IsDefined(tryParse))
            {
                return false;
            }

            ChipType chipType = ChipTypeHelper.Parse(tryParse.ToString());
            if (chipType != this._configChipType)
            {
                return false;
            }

            ushort RedDataTemp = 0;
            ushort GreenDataTemp = 0;
            ushort BlueDataTemp = 0;
            ushort VRedDataTemp = 0;
            RedDataTemp = (ushort)((data[4] << 8) + data[3]);
            GreenDataTemp = (ushort)((data[6] << 8) + data[5]);
            BlueDataTemp = (ushort)((data[8] << 8) + data[7]);
            VRedDataTemp = (ushort)((data[10] << 8) + data[9]);

            // Raw second words are kept for the advanced-mode path of GetMaskSecondReg.
            RedChip5152Extend.RedRegValueConfigSecond = RedDataTemp;
            GreenChip5152Extend.GreenRegValueConfigSecond = GreenDataTemp;
            BlueChip5152Extend.BlueRegValueConfigSecond = BlueDataTemp;
            VRedChip5152Extend.VRedRegValueConfigSecond = VRedDataTemp;

            // The mode is decided again from video-red bit 0, so after FormMultiParseData the
            // second buffer's flag is the one that stays.
            if (((byte)(VRedDataTemp & 0x01)) == 0x01)
            {
                RedChip5152Extend.IsAdvancedMode = true;
                GreenChip5152Extend.IsAdvancedMode = true;
                BlueChip5152Extend.IsAdvancedMode = true;
                VRedChip5152Extend.IsAdvancedMode = true;
            }
            else
            {
                RedChip5152Extend.IsAdvancedMode = false;
                GreenChip5152Extend.IsAdvancedMode = false;
                BlueChip5152Extend.IsAdvancedMode = false;
                VRedChip5152Extend.IsAdvancedMode = false;
            }

            // Bit 0 is read inverted: set means the second low-gray switch is off. For the
            // video-red word the same bit also set the mode above, so in advanced mode its switch
            // reads as off.
            this._redChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(RedDataTemp);
            this._greenChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(GreenDataTemp);
            this._blueChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(BlueDataTemp);
            this._vRedChip5152Extend.LowGrayCompensate2En = GetLowGrayCompensate2En(VRedDataTemp);

            // Bits 1 to 3 give the first-line compensation type; 0xE406 yields 3.
            this._redChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(RedDataTemp);
            this._greenChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(GreenDataTemp);
            this._blueChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(BlueDataTemp);
            this._vRedChip5152Extend.FirstLineCompensation = GetFirstLineCompensation(VRedDataTemp);

            // Shift binds tighter than &, so this is (word >> 4) & 1, the ghost-elimination bit;
            // 0xE406 gives 0.
            this._redChip5152Extend.EliminationGhost = (byte)(RedDataTemp >> 4 & 0x01);
            this._greenChip5152Extend.EliminationGhost = (byte)(GreenDataTemp >> 4 & 0x01);
            this._blueChip5152Extend.EliminationGhost = (byte)(BlueDataTemp >> 4 & 0x01);
            this._vRedChip5152Extend.EliminationGhost = (byte)(VRedDataTemp >> 4 & 0x01);

            return true;
        }

        /// <summary>
        /// 将两个寄存器数据解析出差异参数生成多行参数类
        /// </summary>
        /// <param name="firstReg">第一组寄存器数据</param>
        /// <param name="secondReg">第二组寄存器数据</param>
        /// <returns>成功或失败</returns>
        public override bool FormMultiParseData(byte[] firstReg, byte[] secondReg)
        {
            // The first buffer is parsed first and a failure there stops before the second is
            // read; if the second fails, fields already taken from the first stay changed.
            if (!FromBytes(firstReg))
            {
                return false;
            }

            if (!FromBytesSecondReg(secondReg))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取阈值字节数组
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold bytes are produced: data is null and the result is false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value goes into data[0] of every buffer built here and must match data[0] in
            // both parsers.
            _configChipType = ChipType.Chip_MBI5152;
        }

        /// <summary>
        /// Selects the base constant in GetSecondDataFormExtend; only Green and Blue change it, so
        /// Red and VRed share one.
        /// </summary>
        protected enum ColorType
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red = 0,

            /// <summary>
            /// 绿色
            /// </summary>
            Green,

            /// <summary>
            /// 蓝色
            /// </summary>
            Blue,

            /// <summary>
            /// 视频红色
            /// </summary>
            VRed
        }

        virtual protected bool GetLowGrayCompensate1En(ushort dataRed)
        {
            // Bit 14 (0x4000) of a first-register word, the bit GetDataFromExtend sets from
            // LowGrayCompensate1En.
            if ((dataRed & 0x4000) != 0)
            {
                return true;
            }

            return false;
        }

        virtual protected bool GetLowGrayCompensate2En(ushort dataRed)
        {
            // Inverted: bit 0 set means disabled, matching GetSecondDataFormExtend, which sets bit
            // 0 only when LowGrayCompensate2En is false; 0xE406 gives true.
            if ((dataRed & 0x0001) != 0)
            {
                return false;
            }

            return true;
        }

        private ushort GetDataFromExtend(Chip5152ExtendProperty extend)
        {
            // Builds the upper bits of a first-register channel word; bits 0 to 5 are left zero
            // for the gain that ToBytes writes.
            ushort dataRed = 0;
            ushort temp;
            // _scanType is one-based and the register field is zero-based; for example ScanType 8 is
            // stored as 7 in bits 8 to 11, giving 0x0700.
            temp = (ushort)(((ushort)_scanType - 1));
            dataRed = (ushort)(temp << 8);
            // _mutiRate is shifted into bits 6 and 7; a value above 3 would spill into the scan-type
            // field, since no mask is applied here.
            dataRed = (ushort)(dataRed | (_mutiRate) << 6);

            if (extend.LowGrayCompensate1En)
            {
                // Worked example: ScanType 8, rate 2 and both switches on give 0x0700 | 0x0080 |
                // 0x4000 | 0x8000 = 0xC780.
                dataRed |= 1 << 14;
            }

            if (_isClearGhost)
            {
                dataRed |= 1 << 15; //虚
            }

            return dataRed;
        }

        virtual protected ushort GetSecondDataFormExtend(Chip5152ExtendProperty extend, ChipMBI5152RegistorConfig.ColorType colorType)
        {
            // Red and video-red start from 0xC410, Green adds bit 13 (0xE410) and Blue bits 13 and
            // 12 (0xF410); each base has bit 4 set and bits 0 to 3 clear, so the steps below
            // change only bits 0 to 4.
            ushort dummyData = 0xC410;
            if (colorType == ChipMBI5152RegistorConfig.ColorType.Green)
            {
                dummyData = 0xE410;
            }
            else if (colorType == ChipMBI5152RegistorConfig.ColorType.Blue)
            {
                dummyData = 0xF410;
            }

            //9. 逐行补偿的开关
            //开启或禁用逐行补偿
            //0：禁用
            //1：开启
            //3. 可编程Ghost消除
            //启用或关闭Ghost消除功能
            //0：关闭消除功能
            //1：开启消除功能
            //2. 逐行补偿L0状态
            //第一行的补偿类型
            //000 – 关闭
            //001 – 1行
            //010 – 2行
            //011 – 3行
            //100 – 4行
            //101 – 5行
            //110 – 6行
            //111 – 7行
            //1. Logic LSB0
            byte firstLineCompensation = (byte)extend.FirstLineCompensation;
            // Masking to three bits keeps the value inside bits 1 to 3 after the shift; 3 becomes
            // 0x0006.
            firstLineCompensation &= 7;
            dummyData |= (ushort)(firstLineCompensation << 1);
            // Bit 0 is set only when the switch is off, the inverse that GetLowGrayCompensate2En
            // reads back.
            if (!extend.LowGrayCompensate2En)
            {
                dummyData |= 0x0001 << 0; //不开启第二次低灰补偿
            }

            // Bit 4 of the base is cleared with 0xFFEF and replaced by EliminationGhost's low bit;
            // Green with compensation 3, switch on and EliminationGhost 0 goes 0xE410, then
            // 0xE416, then 0xE406.
            dummyData = (ushort)((dummyData & (0xffff ^ (0x0010))) | (extend.EliminationGhost & 0x01) << 4); //可编程Ghost消除

            return dummyData;
        }

        private FirstLineCompensationType GetFirstLineCompensation(ushort dataRed)
        {
            // Bits 1 to 3 give 0 to 7; a value with no matching member falls back to Closed
            // instead of failing the parse.
            FirstLineCompensationType compensationType = FirstLineCompensationType.Closed;
            int tmp = dataRed >> 1 & 0x7;
            if (Enum.IsDefined(typeof(FirstLineCompensationType), tmp))
            {
                compensationType = (FirstLineCompensationType)(Enum.Parse(typeof(FirstLineCompensationType), tmp.ToString()));
            }

            return compensationType;
        }
    }
}
