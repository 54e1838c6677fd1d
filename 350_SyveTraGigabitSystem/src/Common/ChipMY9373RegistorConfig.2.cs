/*
 * Converts MY9373 register settings to and from two fixed-length 11-byte register images, and
 * builds matching mask images. Each image is byte 0 holding the configured chip type, two fixed
 * header bytes, then one 16-bit little-endian word per colour: Red, Green, Blue, VRed. FromBytes
 * and FromBytesSecondReg reject input whose length or chip-type byte does not match. They then
 * unpack each word's bit fields into the shared Chip9373ExtendPropety and into the inherited gain,
 * scan and rate members. GetMask and GetMaskSecondReg do the reverse through GetDataFromExtend and
 * GetSecondDataFromExtend, which pack the same fields back into words. ToBytes packs only the gain
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 9373芯片配置信息类
    /// </summary>
    public class ChipMY9373RegistorConfig:ChipMBI5052RegistorConfig
    {
        /// <summary>
        /// Holds the per-colour compensation, gray-depth and clock options that both register
        /// images read and write; it is created in each constructor before any conversion uses it.
        /// </summary>
        private Chip9373ExtendPropety _chip9373Extend;
        public Chip9373ExtendPropety Chip9373Extend
        {
            get { return _chip9373Extend; }
            // The setter calls CopyTo on the incoming object, passing the held instance as the
            // target, so this setter never replaces the field reference.
            set { value.CopyTo(_chip9373Extend); }
        }

        /// <summary>
        /// 在上拉点打点
        /// true-是，
        /// false-否
        /// </summary>
        public bool _isStarSwipPoint;//是否开启上拉点打点
        public bool IsStarSwipPoint
        {
            get { return _isStarSwipPoint; }
            set { _isStarSwipPoint = value; }
        }
        /// <summary>
        /// 颜色类型
        /// </summary>
        protected enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMY9373RegistorConfig():base()
        {
            // The default constructor starts with a fresh extension object, with pull-up dotting
            // off, thresholds off and the second register set in use.
            _chip9373Extend = new Chip9373ExtendPropety();
            _isStarSwipPoint = false;
            _isUseThreshold = false;
            _isUseSecondRegistor = true;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <param name="isStarSwipPoint">在上拉点打点，true-是，false-否</param>
        /// <param name="partNumPerRef">同时打开的行数</param>
        /// <param name="isClearGhost">是否开启防鬼影</param>
        /// <param name="extendPropety">9373扩展属性</param>
        public ChipMY9373RegistorConfig(ScanType scanType, bool isStarSwipPoint,
            int partNumPerRef, bool isClearGhost, Chip9373ExtendPropety extendPropety)
            : base(scanType, partNumPerRef, isClearGhost)
        {
            _chip9373Extend = new Chip9373ExtendPropety();
            _isStarSwipPoint = false;
            _isUseSecondRegistor = true;

            PartNumPerRef = partNumPerRef;
            _isClearGhost = isClearGhost;
            _isStarSwipPoint = isStarSwipPoint;
            this._scanType = scanType;
            _isSupportGhostClear = true;

            // This overload stores the caller's extension object itself, replacing the fresh
            // instance created above, so the caller and this config share one object.
            _chip9373Extend = extendPropety;
        }

        #region IChipRegistorConfig 成员

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // The chip type is the bitwise OR of two ChipType values taken as integers. Its byte
            // cast is written to byte 0 of every image, and the FromBytes methods require byte 0
            // to parse back to this same value.
            this._configChipType = (ChipType)((int)Common.ChipType.Chip_GW6202B | (int)Common.ChipType.Chip_MBI5037);
        }
        
        /// <summary>
        /// 从字节转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool FromBytes(byte[] data)
        {
            // Any input other than exactly DATA_LEN bytes fails before any field is touched, so a
            // failed call leaves the config unchanged.
            if (data == null || data.Length != DATA_LEN)//寄存器信息长度固定为11个字节
            {
                return false;
            }

            // Byte 0 must be a chip type the helper recognises and must equal _configChipType. A
            // config whose type was never set cannot accept images from another chip.
            int chipType = data[0];
            if (!Common.ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            else
            {
                Common.ChipType refChipType = Common.ChipTypeHelper.Parse(chipType.ToString());
                if (refChipType != _configChipType)
                {
                    return false;
                }
                else
                { }
            }

            ushort red = 0;
            ushort green = 0;
            ushort blue = 0;
            ushort vred = 0;
            
            // Each colour word is little-endian, with the low byte first: bytes 3=0x34 and 4=0x12
            // give red = 0x1234.
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            //扫描方式
            int scanTypeTemp = 0;
            // Bits 14..10 hold the scan type minus one, so five bits cover ScanType values 1..32.
            // For example, red = 0x1C00 gives 7, which becomes ScanType 8.
            scanTypeTemp = (red >> 10) & 0X1F;
            // The raw field plus one must be a defined ScanType, otherwise the whole parse fails.
            // Checks and assignments made earlier in this method stay in effect even if it fails
            // here.
            if (!System.Enum.IsDefined(typeof(ScanType), scanTypeTemp + 1))
            {
                return false;
            }
            this._scanType = (ScanType)System.Enum.Parse(typeof(ScanType), (scanTypeTemp + 1).ToString());

            //行复用率
            this.MutiRate = (byte)((red >> 8) & 3);
            //开启垂直补偿
            this._chip9373Extend.CrossEn = (byte)(red & 1) == 0 ? true : false;
            //垂直某色补偿值第一次开关
            this._chip9373Extend.RCurrentCompensationFirst = (byte)((red >> 7) & 1);
            //垂直某色补偿值第二次开关
            this._chip9373Extend.RCurrentCompensationSec = (byte)((red >> 6) & 1);
            // In every colour word, bit 7 is the first compensation switch and bit 6 is the
            // second. Scan type, row rate and CrossEn are taken from the red word alone.
            this._chip9373Extend.GCurrentCompensationFirst = (byte)((green >> 7) & 1);
            this._chip9373Extend.GCurrentCompensationSec = (byte)((green >> 6) & 1);
            this._chip9373Extend.BCurrentCompensationFirst = (byte)((blue >> 7) & 1);
            this._chip9373Extend.BCurrentCompensationSec = (byte)((blue >> 6) & 1);
            this._chip9373Extend.VRCurrentCompensationFirst = (byte)((vred >> 7) & 1);
            this._chip9373Extend.VRCurrentCompensationSec = (byte)((vred >> 6) & 1);
            //垂直某色补偿折叠开关
            this._chip9373Extend.RCurrentCompensationFo = (byte)((red >> 15) & 1);
            // Bit 15 is the fold switch for red, green and blue only. The VRed word's bit 15 is
            // not read.
            this._chip9373Extend.GCurrentCompensationFo = (byte)((green >> 15) & 1);
            this._chip9373Extend.BCurrentCompensationFo = (byte)((blue >> 15) & 1);

            // 全局电流
            byte redTemp = (byte)((red & 0x3e) >> 1);
            // Bits 5..1 carry a 5-bit current value for each colour.
            byte greenTemp = (byte)((green & 0x3e) >> 1);
            byte blueTemp = (byte)((blue & 0x3e) >> 1);
            byte vredTemp = (byte)((vred & 0x3e) >> 1);

            // The 5-bit value is moved back to the top of the gain byte. Field 0x10 (16) gives
            // gain 128, and the low three bits of any gain are lost in the round trip.
            this.RedGain = (byte)(redTemp << 3);
            this.GreenGain = (byte)(greenTemp << 3);
            this.BlueGain = (byte)(blueTemp << 3);
            this.VRedGain = (byte)(vredTemp << 3);
            
            return true;
        }

        /// <summary>
        /// 从字节转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // This applies the same length and chip-type checks as FromBytes, but against
            // DATA_LEN_SECOND_REG.
            if (data == null || data.Length != DATA_LEN_SECOND_REG)
            {
                return false;
            }

            int chipType = data[0];
            if (!Common.ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            else
            {
                Common.ChipType refChipType = Common.ChipTypeHelper.Parse(chipType.ToString());
                if (refChipType != _configChipType)
                {
                    return false;
                }
                else
                { }
            }

            ushort red = 0;
            ushort green = 0;
            ushort blue = 0;
            ushort vred = 0;

            // The words use the same little-endian layout. Gray depth (bits 7..6) and the
            // clock-rate flag (bit 3) are read only from the red word.
            red = (ushort)((data[4] << 8) + data[3]);
            green = (ushort)((data[6] << 8) + data[5]);
            blue = (ushort)((data[8] << 8) + data[7]);
            vred = (ushort)((data[10] << 8) + data[9]);

            //乘二/四控制
            this._chip9373Extend.GclkMutiRate = (byte)((red >> 3) & 1) == 1 ? true : false;
            // 灰度深度控制
            this._chip9373Extend.GrayDepth = (byte)((red >> 6) & 3);
            //垂直某色补偿值
            this._chip9373Extend.RCurrentCompensationThird = (byte)(red & 3);
            // Bits 1..0 of each colour word give that colour's third compensation value.
            this._chip9373Extend.GCurrentCompensationThird = (byte)(green & 3);
            this._chip9373Extend.BCurrentCompensationThird = (byte)(blue & 3);
            this._chip9373Extend.VRCurrentCompensationThird = (byte)(vred & 3);
            // 渐亮度
            this._chip9373Extend.RedVanishingRating = (byte)((red >> 4) & 3);
            // Bits 5..4 give each colour's vanishing rating, with a range of 0..3.
            this._chip9373Extend.GreenVanishingRating = (byte)((green >> 4) & 3);
            this._chip9373Extend.BlueVanishingRating = (byte)((blue >> 4) & 3);
            this._chip9373Extend.VRedVanishingRating = (byte)((vred >> 4) & 3);
            // 首次扫描补偿幅度
            this._chip9373Extend.RFirstScancompensation = (byte)((red >> 8) & 15);
            // Bits 11..8 give each colour's first-scan compensation, with a range of 0..15.
            this._chip9373Extend.GFirstScancompensation = (byte)((green >> 8) & 15);
            this._chip9373Extend.BFirstScancompensation = (byte)((blue >> 8) & 15);
            this._chip9373Extend.VRFirstScancompensation = (byte)((vred >> 8) & 15);
            //低灰值
            this._chip9373Extend.RLowGrayValue = (byte)((red >> 12) & 15);
            // Bits 15..12 give each colour's low-gray value, with a range of 0..15.
            this._chip9373Extend.GLowGrayValue = (byte)((green >> 12) & 15);
            this._chip9373Extend.BLowGrayValue = (byte)((blue >> 12) & 15);
            this._chip9373Extend.VRLowGrayValue = (byte)((vred >> 12) & 15);

            return true;
        }

        /// <summary>
        /// 获取配置掩码
        /// </summary>
        /// <param name="data">数据字节数组</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // A mask can only be built for a known scan type, because GetDataFromExtend encodes
            // the type minus one. On failure, data is left null.
            if (this._scanType == Common.ScanType.Unknown)
            {
                return false;
            }
            // Types above 32 would give a value that no longer fits the 5-bit field at bits
            // 14..10, so they are refused.
            if ((int)this._scanType > 32)
            {
                return false;
            }

            ushort dataTemp = 0;
            // The image is laid out like FromBytes input: the chip-type byte, two fixed header
            // bytes, then four little-endian colour words from byte 3 on.
            data = new byte[DATA_LEN];
            data[0] = (byte)_configChipType;
            data[1] = 0xc1;
            data[2] = 0xFF;

            // Each colour word carries the shared scan and rate fields plus that colour's
            // compensation bits, split low byte then high byte.
            dataTemp = this.GetDataFromExtend(this._chip9373Extend, 
                ChipMY9373RegistorConfig.ColorType.Red);
            data[3] = (byte)(dataTemp & 0xFF);
            data[4] = (byte)((dataTemp >> 8) & 0xFF);

            dataTemp = this.GetDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.Green);
            data[5] = (byte)(dataTemp & 0xFF);
            data[6] = (byte)((dataTemp >> 8) & 0xFF);

            dataTemp = this.GetDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.Blue);
            data[7] = (byte)(dataTemp & 0xFF);
            data[8] = (byte)((dataTemp >> 8) & 0xFF);

            dataTemp = this.GetDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.VRed);
            data[9] = 0x00;
            data[10] = (byte)((dataTemp >> 8) & 0xFF);

            return true;
        }

        /// <summary>
        /// 获取第二组寄存器配置掩码
        /// </summary>
        /// <param name="data">数据字节数组</param>
        /// <returns>true-成功，false-失败</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            data = null;
            // Unlike GetMask, no precondition is checked here, so this always returns true with a
            // filled array.
            data = new byte[DATA_LEN_SECOND_REG];
            data[0] = (byte)_configChipType;
            data[1] = 0xff;
            data[2] = 0xff;

            ushort dataTemp = 0;
            // The words come from GetSecondDataFromExtend and go into bytes 3..10 in the same
            // colour order.
            dataTemp = this.GetSecondDataFromExtend(this._chip9373Extend,
                 ChipMY9373RegistorConfig.ColorType.Red);
            data[3] = (byte)(dataTemp & 0xFF);
            data[4] = (byte)((dataTemp >> 8) & 0xFF);

            dataTemp = this.GetSecondDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.Green);
            data[5] = (byte)(dataTemp & 0xFF);
            data[6] = (byte)((dataTemp >> 8) & 0xFF);
            
            dataTemp = this.GetSecondDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.Blue);
            data[7] = (byte)(dataTemp & 0xFF);
            data[8] = (byte)((dataTemp >> 8) & 0xFF);

            dataTemp = this.GetSecondDataFromExtend(this._chip9373Extend,
                ChipMY9373RegistorConfig.ColorType.VRed);
            data[9] = 0x00;
            data[10] = (byte)((dataTemp >> 8) & 0xFF);

            return true;
        }

        /// <summary>
        /// 获取配置字节数据
        /// </summary>
        /// <returns>配置字节数据</returns>
        public override byte[] ToBytes()
        {
            // Builds a DATA_LEN image holding only the gain fields, with the other bits of each
            // word left zero.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            data[1] = 62;
            data[2] = 0;

            int offset = 3;
            ushort dataTemp = 0;

            // 全局电流
            byte redTemp = (byte)(this.RedGain >> 3);
            // Shifting right by 3 keeps the top five bits of each gain. For example, GreenGain
            // 0xF8 gives 31.
            byte greenTemp = (byte)(this.GreenGain >> 3);
            byte blueTemp = (byte)(this.BlueGain >> 3);
            byte vredTemp = (byte)(this.VRedGain >> 3);

            // The 5-bit value sits at bits 5..1: 31 << 1 = 0x3E.
            dataTemp = (ushort)((redTemp << 1) & 0x3e);
            data[offset] = (byte)dataTemp;
            data[offset + 1] = (byte)(dataTemp >> 8);
            offset = offset + 2;

            // The previous word masked with 0xFFC1 keeps only bits outside the gain field. Since
            // those are zero here, each word ends up holding just its own colour's gain.
            dataTemp = (ushort)(((greenTemp << 1) & 0x3e) | (dataTemp & 0xffc1));
            data[offset] = (byte)dataTemp;
            data[offset + 1] = (byte)(dataTemp >> 8);
            offset = offset + 2;

            dataTemp = (ushort)(((blueTemp << 1) & 0x3e) | (dataTemp & 0xffc1));
            data[offset] = (byte)dataTemp;
            data[offset + 1] = (byte)(dataTemp >> 8);
            offset = offset + 2;

            dataTemp = (ushort)(((vredTemp << 1) & 0x3e) | (dataTemp & 0xffc1));
            data[offset] = 0;
            data[offset + 1] = (byte)(dataTemp >> 8);
            offset = offset + 2;

            return data;
        }

        /// <summary>
        /// 获取第二组寄存器配置字节数据
        /// </summary>
        /// <returns>配置字节数据</returns>
        public override byte[] ToBytesSecondReg()
        {
            return null;
        }

        /// <summary>
        /// 获取行复用率
        /// </summary>
        /// <param name="mutiRate">行复用率</param>
        /// <returns>同时打开的行数</returns>
        private int MutiRateToPartNum(byte mutiRate)
        {
            // Maps the register rate back to a row count: 0..3 become 1..4.
            return mutiRate + 1;
        }

        /// <summary>
        /// 获取行复用率
        /// </summary>
        /// <param name="partNumPerRef">行复用率</param>
        /// <returns>芯片寄存器的行复用率</returns>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            // The row count is clamped into the 2-bit register range: 1 or less gives 0, more than
            // 4 gives 3, and for example 3 gives 2.
            if (partNumPerRef <= 1)
            {
                return 0;
            }
            if (partNumPerRef > 4)
            {
                return 3;
            }
            return (byte)(partNumPerRef - 1);
        }

        /// <summary>
        /// 根据行复用率和颜色，从二级配置信息中获取对应的寄存器字节数据
        /// </summary>
        /// <param name="extend">二级寄存器配置信息</param>
        /// <param name="colorType">颜色</param>
        /// <returns>数据</returns>
        private ushort GetDataFromExtend(Chip9373ExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;
            // Scan type minus one goes to bits 14..10. For example, ScanType 8 gives 7 << 10 =
            // 0x1C00.
            ushort tmp = (ushort)((ushort)this._scanType - 1);
            data = (ushort)(tmp << 10);
            // The clamped row rate from PartNumPerRef takes bits 9..8 of every colour word.
            int partNumPerRef = this.PartNumToMutiRate(this.PartNumPerRef);
            data = (ushort)(data | ((partNumPerRef & 0x03) << 8));

            // Bit 0 is set when CrossEn is false, matching how FromBytes reads it.
            if (!extend.CrossEn)
            {
                // Bit 0 is set when CrossEn is false, matching how FromBytes reads it.
                data = (ushort)(data | 0x0001);
            }
            else
            { }

            // Each colour adds its second switch at bit 6 and its first switch at bit 7; red,
            // green and blue also add the fold switch at bit 15.
            if (colorType == ChipMY9373RegistorConfig.ColorType.Red)
            {
                data = (ushort)(data | (extend.RCurrentCompensationSec & 1) << 6);
                data = (ushort)(data | (extend.RCurrentCompensationFirst & 1) << 7);
                data = (ushort)(data | (extend.RCurrentCompensationFo & 1) << 15);
            }
            else if (colorType == ChipMY9373RegistorConfig.ColorType.Green)
            {
                data = (ushort)(data | (extend.GCurrentCompensationSec & 1) << 6);
                data = (ushort)(data | (extend.GCurrentCompensationFirst & 1) << 7);
                data = (ushort)(data | (extend.GCurrentCompensationFo & 1) << 15);
            }
            else if (colorType == ChipMY9373RegistorConfig.ColorType.Blue)
            {
                data = (ushort)(data | (extend.BCurrentCompensationSec & 1) << 6);
                data = (ushort)(data | (extend.BCurrentCompensationFirst & 1) << 7);
                data = (ushort)(data | (extend.BCurrentCompensationFo & 1) << 15);
            }
            else
            {
                // The VRed word gets no fold bit, matching FromBytes, which reads bit 15 only for
                // red, green and blue.
                data = (ushort)(data | (extend.VRCurrentCompensationSec & 1) << 6);
                data = (ushort)(data | (extend.VRCurrentCompensationFirst & 1) << 7);
            }

            return data;
        }

        private ushort GetSecondDataFromExtend(Chip9373ExtendPropety extend, ColorType colorType)
        {
            ushort data = 0;
            // Gray depth (bits 7..6) and the clock-rate flag (bit 3) are written into all four
            // words, although FromBytesSecondReg reads them back from red only.
            data = (ushort)((extend.GrayDepth & 0x3) << 6);
            if (extend.GclkMutiRate)
            {
                data = (ushort)(data | 0x0008);
            }
            else
            { }

            if (colorType == ChipMY9373RegistorConfig.ColorType.Red)
            {
                // The third compensation value is masked to three bits at the bottom of the word,
                // then the vanishing rating (bits 5..4), first-scan compensation (bits 11..8) and
                // low-gray value (bits 15..12) are added.
                data = (ushort)(data | extend.RCurrentCompensationThird & 7);
                data = (ushort)(data | (extend.RedVanishingRating & 3) << 4);
                data = (ushort)(data | (extend.RFirstScancompensation & 15) << 8);
                data = (ushort)(data | (extend.RLowGrayValue & 15) << 12);
            }
            else if (colorType == ChipMY9373RegistorConfig.ColorType.Green)
            {
                data = (ushort)(data | extend.GCurrentCompensationThird & 7);
                data = (ushort)(data | (extend.GreenVanishingRating & 3) << 4);
                data = (ushort)(data | (extend.GFirstScancompensation & 15) << 8);
                data = (ushort)(data | (extend.GLowGrayValue & 15) << 12);
            }
            else if (colorType == ChipMY9373RegistorConfig.ColorType.Blue)
            {
                data = (ushort)(data | extend.BCurrentCompensationThird & 7);
                data = (ushort)(data | (extend.BlueVanishingRating & 3) << 4);
                data = (ushort)(data | (extend.BFirstScancompensation & 15) << 8);
                data = (ushort)(data | (extend.BLowGrayValue & 15) << 12);
            }
            else
            {
                data = (ushort)(data | extend.VRCurrentCompensationThird & 7);
                data = (ushort)(data | (extend.VRedVanishingRating & 3) << 4);
                data = (ushort)(data | (extend.VRFirstScancompensation & 15) << 8);
                data = (ushort)(data | (extend.VRLowGrayValue & 15) << 12);
            }

            return data;
        }
        #endregion
    }
}
