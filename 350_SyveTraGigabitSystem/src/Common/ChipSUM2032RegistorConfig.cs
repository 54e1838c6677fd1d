/*
 * Models the SUM2032 chip's two configuration registers and converts them to and from byte arrays.
 * The first register packs scan type, current-split rate and four colour gains, with a five-bit
 * scan-type field starting at bit 6. The second register is either built from per-colour
 * ghost-canceling, low-gray and open-circuit settings in _extendProperty, or copied from stored
 * raw bytes. Private helpers map setting codes to register bits and back, and FromBytesSecondReg
 * uses them to decode every setting while also keeping the raw bytes. Both read methods check
 * length and chip type before changing anything.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2032芯片寄存器模型类
    /// </summary>
    public class ChipSUM2032RegistorConfig : ChipRegistorConfigBase
    {

        #region Constructure
        /// <param name="scanType">扫描类型</param>
        /// <param name="partNumPerRef">参考点电流分离倍率</param>
        public ChipSUM2032RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost,bool isOpenProtection)
        {
            this._isUseThreshold = false;
            this._isUseSecondRegistor = true;
            // Assigning through the property also sets _mutiRate. _isOpenProtection is kept apart
            // from the extension's IsOpenCircuitProtection, which is what ToBytesSecondReg
            // encodes.
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;

            _scanType = scanType;
            this._isSupportGhostClear = true;
            this._isOpenProtection = isOpenProtection;
        }

        /// <param name="scanType">扫描类型</param>
        /// <param name="partNumPerRef">参考点电流分离倍率</param>
        /// <param name="extendProperty">扩展属性</param>
        public ChipSUM2032RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost,ChipSUM2032ExtendProperty extendProperty,bool isOpenProtection)
        {
            this._isUseThreshold = false;
            this._isUseSecondRegistor = true;
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;

            _scanType = scanType;
            this._isSupportGhostClear=true;
            this._isOpenProtection = isOpenProtection;
            // Null keeps the default extension from the field initializer. Otherwise CopyTo fills
            // the owned instance, so the caller's reference is not kept.
            if (extendProperty != null)
            {
                extendProperty.CopyTo(_extendProperty);
            }
        }
        #endregion


        #region  Property
        /// <summary>
        /// 扫描方式
        /// </summary>
        public ScanType ScanType
        {
            get
            {
                return this._scanType;
            }
            set
            {
                this._scanType = value;
            }
        }


        /// <summary>
        /// 电流分离倍率
        /// </summary>
        public int PartNumPerRef
        {
            get
            {
                return this._partNumPerRef;
            }
            set
            {
                // The count is stored unchanged but encoded rounded up. For example, 5 stays 5
                // here while _mutiRate becomes 3, and decoding that code gives 8.
                this._partNumPerRef = value;
                this._mutiRate = PartNumToMutiRate(this._partNumPerRef);
            }
        }


        /// <summary>
        /// 电流分离倍率
        /// </summary>
        private byte MutiRate
        {
            get
            {
                return this._mutiRate;
            }
            set
            {
                // FromBytes assigns the decoded code here, so PartNumPerRef is recomputed from it.
                this._mutiRate = value;
                this._partNumPerRef = MutiRateToPartNum(this._mutiRate);
            }

        }

        /// <summary>
        /// The getter hands out a clone, so edits count only once assigned back. The setter copies
        /// into the owned instance and needs a non-null value.
        /// </summary>
        public ChipSUM2032ExtendProperty ExtendProperty
        {
            get
            {
                return (ChipSUM2032ExtendProperty)this._extendProperty.Clone();
            }
            set
            {
                value.CopyTo(this._extendProperty);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Rounds up to the rate code: 1 or less gives 0, 2 gives 1, 3 or 4 give 2, and more than 4
        /// gives 3.
        /// </summary>
        private byte PartNumToMutiRate(int partNumPerRef)
        {
            byte value = 0;
            if (partNumPerRef <= 1)
            {
                value = 0;
            }
            else if (partNumPerRef <= 2)
            {
                value = 1;
            }
            else if (partNumPerRef <= 4)
            {
                value = 2;
            }
            else
            {
                value = 3;
            }
            return value;
        }

        /// <summary>
        /// Reverses the rounding for codes 0 to 3 (0→1, 1→2, 2→4, 3→8); any other code yields 1.
        /// </summary>
        private int MutiRateToPartNum(byte mutiRate)
        {
            int value = 1;
            switch (mutiRate)
            {
                case 0:
                    value = 1;
                    break;
                case 1:
                    value = 2;
                    break;
                case 2:
                    value = 4;
                    break;
                case 3:
                    value = 8;
                    break;
                default:
                    break;
            }
            return value;
        }

        /// <summary>
        /// Builds one colour's half-word by OR-ing five parts: the mode base (0x1180 or 0x80), the
        /// mapped ghost-canceling code shifted to bits 13-15, the low-gray mode bits, the mapped
        /// compensation code shifted to bits 9-11, and 0x40 for open-circuit protection. VRed
        /// reuses red's settings, and any colour besides Red, VRed and Green takes blue's. For
        /// example, mode 0x38, ghost canceling 1, low-gray mode 3, compensation 0 and protection on
        /// give 0x1180 | 0x8000 | 0x11 | 0x40 = 0x91D1.
        /// </summary>
        private ushort GetSeconedCofgRgData(LEDColorType color, ChipSUM2032ExtendProperty extend)
        {
            ushort value = 0;
            if (color == LEDColorType.Red || color == LEDColorType.VRed)
            {
                value = GetColumnGhostCancelingMode(extend.RColumnGhostCancelingMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.RColumnGhostCanceling) << 13);
                value |= GetLowGrayMode(extend.RLowGrayMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.RLowGrayCompensation) << 9);
            }
            else if (color == LEDColorType.Green)
            {
                value = GetColumnGhostCancelingMode(extend.GColumnGhostCancelingMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.GColumnGhostCanceling) << 13);
                value |= GetLowGrayMode(extend.GLowGrayMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.GLowGrayCompensation) << 9);
            }
            else
            {
                value = GetColumnGhostCancelingMode(extend.BColumnGhostCancelingMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.BColumnGhostCanceling) << 13);
                value |= GetLowGrayMode(extend.BLowGrayMode);
                value |= (ushort)(GetColumnGhostCanceling(extend.BLowGrayCompensation) << 9);
            }
            if (extend.IsOpenCircuitProtection)
            {
                value |= 0x0040;
            }
            return value;
        }

        /// <summary>
        /// Maps low-gray codes 1, 3, 5, 6 and 7 to 0x10, 0x11, 0x12, 0x03 and 0x13; any other code
        /// gets 0x10, the same as 1. GetLowGrayModeForHW reverses this, so 6 → 0x03 → 6.
        /// </summary>
        private ushort GetLowGrayMode(byte data)
        {
            ushort value = 0x10;
            if (data == 0x01)
            {
                value = 0x10;
            }
            else if (data == 0x03)
            {
                value = 0x11;
            }
            else if (data == 0x05)
            {
                value = 0x12;
            }
            else if (data == 0x06)
            {
                value = 0x03;
            }
            else if (data == 0x07)
            {
                value = 0x13;
            }
            return value;
        }

        /// <summary>
        /// Swaps 1 with 4 and 3 with 6 and passes every other value through. For 0 to 7, applying
        /// it twice returns the input, which is why one method both encodes and decodes: 1 becomes
        /// 4 when writing, and 4 becomes 1 when reading.
        /// </summary>
        private ushort GetColumnGhostCanceling(byte data)
        {
            ushort value = 0;
            if (data == 0x01)
            {
                value = 0x04;
            }
            else if (data == 0x03)
            {
                value = 0x06;
            }
            else if (data == 0x04)
            {
                value = 0x01;
            }
            else if (data == 0x06)
            {
                value = 0x03;
            }
            else
            {
                value = data;
            }
            return value;
        }

        /// <summary>
        /// Only code 0x38 selects 0x1180; every other code, 0x08 included, selects 0x80. Both bases
        /// carry bit 0x0080, which IsCustomSecondChipReg looks for.
        /// </summary>
        private ushort GetColumnGhostCancelingMode(byte data)
        {
            ushort value = 0x1180;
            if (data == 0x38)
            {
                value = 0x1180;
            }
            else
            {
                value = 0x80;
            }
            return value;

        }

        /// <summary>
        /// Masking with 0x13 ignores the protection bit 0x40 and the mode bit 0x80 before reversing
        /// GetLowGrayMode. For example, 0xD1 &amp; 0x13 = 0x11 gives 3. Patterns GetLowGrayMode
        /// never writes, such as 0x00, 0x01 or 0x02, fall back to 1.
        /// </summary>
        private byte GetLowGrayModeForHW(byte data)
        {
            byte value = 0x01;
            if ((data & 0x13) == 0x10)
            {
                value = 0x01;
            }
            else if ((data & 0x13) == 0x11)
            {
                value = 0x03;
            }
            else if ((data & 0x13) == 0x12)
            {
                value = 0x05;
            }
            else if ((data & 0x13) == 0x03)
            {
                value = 0x06;
            }
            else if ((data & 0x13) == 0x13)
            {
                value = 0x07;
            }
            return value;
        }

        /// <summary>
        /// Returns 0x08 only when the masked word is exactly 0x80, and 0x38 otherwise, so a zero
        /// word yields 0x38. The mask 0x11ac covers none of the low-gray, protection, compensation
        /// or ghost-canceling bits. For words from GetSeconedCofgRgData it therefore recovers the
        /// mode: a 0x1180 base gives 0x38 and a 0x80 base gives 0x08.
        /// </summary>
        private byte GetColumnGhostCancelingModeHorHW(ushort data)
        {
            byte value = 0x08;
            if ((data&0x11ac)!=0x0080)
            {
                value = 0x38;
            }
            return value;
        }

        /// <summary>
        /// Reports non-custom only when the red, green and blue half-words each have bit 0x0080, as
        /// every word built by GetSeconedCofgRgData does. A word passing the 0x1180 test also has
        /// 0x0080, so that bit alone decides. The VRed half-word is not examined, and the caller
        /// must already have checked the length.
        /// </summary>
        private bool IsCustomSecondChipReg(byte[] data)
        {
            ushort r = 0;
            ushort g = 0;
            ushort b = 0;

            r = (ushort)((data[4] << 8) + data[3]);
            g = (ushort)((data[6] << 8) + data[5]);
            b = (ushort)((data[8] << 8) + data[7]);
            if ((r & 0x0080) == 0x0080 || (r & 0x1180) == 0x1180)
            {
                if ((g & 0x0080) == 0x0080 || (g & 0x1180) == 0x1180)
                {
                    if ((b & 0x0080) == 0x0080 || (b & 0x1180) == 0x1180)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region Field
        /// <summary>
        /// 扫描方式
        /// </summary>
        private ScanType _scanType = (ScanType)255;
        /// <summary>
        /// Never reassigned; constructors, the setter and FromBytesSecondReg all write into this
        /// one instance.
        /// </summary>
        private ChipSUM2032ExtendProperty _extendProperty = new ChipSUM2032ExtendProperty();

        private int _partNumPerRef;

        private byte _mutiRate;

        protected bool _isOpenProtection;

        #endregion

        /// <summary>
        /// Chooses which colour's settings GetSeconedCofgRgData encodes.
        /// </summary>
        private enum LEDColorType
        {
            /// <summary>
            /// 红色
            /// </summary>
            Red = 0,

            /// <summary>
            /// 绿色
            /// </summary>
            Green = 1,

            /// <summary>
            /// 蓝色
            /// </summary>
            Blue = 2,

            /// <summary>
            /// 低灰
            /// </summary>
            VRed = 3
        }
        
        /// <summary>
        /// Leaves _scanType at the 255 sentinel, so GetMask returns false until a scan type is set
        /// or FromBytes succeeds.
        /// </summary>
        public ChipSUM2032RegistorConfig()
        {
            this._isUseThreshold = false;
            this._isUseSecondRegistor = true;
            this._isSupportGhostClear = true;
        }


        /// <summary>
        /// 从配置模型转换为二进制code
        /// </summary>
        /// <returns>配置寄存器二进制数据</returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DataStructure.RegistorStructure.DATA_LEN];
            ushort halfWordData = 0;
            data[0] = (byte)this._configChipType;
            data[1] = 0x3F;
            data[2] = 0x00;

            //data03
            halfWordData = (ushort)((((int)this._scanType - 1) & 0x1F) << 6);
            // Scan type minus one fills bits 6-10 and the rate code bits 11-12. For example, scan
            // type 8, rate code 2 and RedGain 200 give (7 << 6) | (2 << 11) | 50 = 0x11F2, written
            // low byte first as 0xF2, 0x11.
            halfWordData |=(ushort)( _mutiRate << 11);

            byte valueR = (byte)(this.RedGain >> 2);
            byte valueG = (byte)(this.GreenGain >> 2);
            byte valueB = (byte)(this.BlueGain >> 2);
            byte valueVR = (byte)(this.VRedGain >> 2);
            //data03-04
            halfWordData = (ushort)(((int)valueR & 0x3f) | halfWordData);
            data[3] = (byte)(halfWordData);
            data[4] = (byte)((halfWordData >> 8));

            //data05-06
            halfWordData = (ushort)(((int)valueG & 0x3f) | (halfWordData & ~0x3f));
            // Later colours keep bits 6-12 from the previous half-word and replace only the six
            // gain bits.
            data[5] = (byte)(halfWordData);
            data[6] = (byte)((halfWordData >> 8));

            //data07-08
            halfWordData = (ushort)(((int)valueB & 0x3f) | (halfWordData & ~0x3f));
            data[7] = (byte)(halfWordData);
            data[8] = (byte)((halfWordData >> 8));

            //data09-10
            halfWordData =(ushort)(((int)valueVR & 0x3f) |(halfWordData & ~0x3f));
            data[9] =(byte)(halfWordData);
            data[10] = (byte)((halfWordData >> 8));
            return data;
        }

        /// <summary>
        /// 从二进制code转换为配置模型
        /// </summary>
        /// <param name="data">配置寄存器二进制数据</param>
        /// <returns>是否转换成功</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null input, wrong length, an unknown or foreign chip type, or a scan-type field with
            // no ScanType member return false before any field changes.
            if (data == null || data.Length != DataStructure.RegistorStructure.DATA_LEN)
            {
                return false;
            }
            ushort halfWordData = 0;
            ushort halfWordData1 = 0;
            ushort halfWordData2 = 0;
            ushort halfWordData3 = 0;
            int scanTypeByte = 0;


            //chipType
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }

            //data03-04
            halfWordData = (ushort)((data[4]) << 8);
            halfWordData = (ushort)(halfWordData + (data[3]));

            //data05-06
            halfWordData1 = (ushort)((data[6]) << 8);
            halfWordData1 = (ushort)(halfWordData1 + (data[5]));

            //data07-08
            halfWordData2 = 0;
            halfWordData2 = (ushort)((data[8]) << 8);
            halfWordData2 = (ushort)(halfWordData2 + (data[7]));

            //data09-10
            halfWordData3 = 0;
            halfWordData3 = (ushort)((data[10]) << 8);
            halfWordData3 = (ushort)(halfWordData3 + (data[9]));

            //check param
            scanTypeByte = (halfWordData >> 6) & 0x1f;
            // Five bits hold scan type minus one. For example, (0x11F2 >> 6) & 0x1f = 7 gives scan
            // type 8.
            if (!Enum.IsDefined(typeof(ScanType), scanTypeByte  + 1))
            {
                return false;
            }

            //reload param
            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeByte + 1).ToString());
            // Scan type and rate come from the red half-word only, and setting MutiRate refreshes
            // PartNumPerRef. Gains come back shifted left by 2, so the two low bits that ToBytes
            // dropped read as zero.
            this.MutiRate = (byte)((halfWordData >> 11) & 0x03);

            byte valueR = (byte)(halfWordData & 0x3f);
            byte valueG = (byte)(halfWordData1 & 0x3f);
            byte valueB = (byte)(halfWordData2 & 0x3f);
            byte valueVR = (byte)(halfWordData3 & 0x3f);

            RedGain = (byte)(valueR << 2);
            GreenGain = (byte)(valueG << 2);
            BlueGain = (byte)(valueB << 2);
            VRedGain = (byte)(valueVR << 2);


            return true;
        }

        /// <summary>
        /// 获取有效数据（部分有效的寄存器数据）
        /// </summary>
        /// <returns>寄存器有效字段</returns>
        public override bool GetMask(out byte[] data)
        {
            data = null;
            // Returns false while the scan type is the 255 sentinel or above 32, the largest value
            // the five-bit field holds.
            if ((int)this._scanType == 255)
            {
                return false;
            }

            if ((int)this._scanType > 32)
            {
                return false;
            }

            data = new byte[DataStructure.RegistorStructure.DATA_LEN];
            ushort halfWordData = 0x00;
            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            //data03
            halfWordData = (ushort)((((int)_scanType - 1)) << 6);
            // The mask holds no gain bits, only the current scan-type and rate bits, repeated for
            // all four colours. For example, scan type 8 with rate code 2 gives 0x11C0.
            halfWordData |= (ushort)(_mutiRate << 11);

            data[3] = (byte)(halfWordData & 0xFF);
            data[4] = (byte)((halfWordData >> 8) & 0xFF); ;

            data[5] = data[3];
            data[6] = data[4];

            data[7] = data[3];
            data[8] = data[4];

            data[9] = data[3];
            data[10] = data[4];
            return true;
        }

        /// <summary>
        /// 从配置模型转换为二进制code
        /// </summary>
        /// <returns>配置寄存器二进制数据</returns>
        public override byte[] ToBytesSecondReg()
        {
            // Both modes write header 0xff, 0xff. Default mode encodes each colour from the
            // settings, and custom mode copies the stored raw bytes.
            byte[] data = new byte[DataStructure.RegistorStructure.DATA_LEN_SECOND_REG];
            data[0] = (byte)this._configChipType;

            if (this._extendProperty.IsCustomSecondChipReg == false)
            {
                data[1] = (byte)(0xff);
                data[2] = (byte)(0xff);
                // Each half-word goes out low byte first, so 0x91D1 becomes 0xD1, 0x91.
                ushort regValue = GetSeconedCofgRgData(LEDColorType.Red, this._extendProperty);
                data[3] = (byte)regValue;
                data[4] = (byte)(regValue >> 8);
                regValue = GetSeconedCofgRgData(LEDColorType.Green, this._extendProperty);
                data[5] = (byte)regValue;
                data[6] = (byte)(regValue >> 8);
                regValue = GetSeconedCofgRgData(LEDColorType.Blue, this._extendProperty);
                data[7] = (byte)regValue;
                data[8] = (byte)(regValue >> 8);
                regValue = GetSeconedCofgRgData(LEDColorType.VRed, this._extendProperty);
                data[9] = (byte)regValue;
                data[10] = (byte)(regValue >> 8);
            }
            else
            {
                data[1] = (byte)(0xff);
                data[2] = (byte)(0xff);
                data[3] = this.ExtendProperty.RedRegLowValue;
                data[4] = this.ExtendProperty.RedRegHighValue;
                data[5] = this.ExtendProperty.GreenRegLowValue;
                data[6] = this.ExtendProperty.GreenRegHighValue;
                data[7] = this.ExtendProperty.BlueRegLowValue;
                data[8] = this.ExtendProperty.BlueRegHighValue;
                data[9] = this.ExtendProperty.VRedRegLowValue;
                data[10] = this.ExtendProperty.VRedRegHighValue;

            }
            return data;
        }

        /// <summary>
        /// 从二进制code转换为配置模型
        /// </summary>
        /// <param name="data">配置寄存器二进制数据</param>
        /// <returns>是否转换成功</returns>
        public override bool FromBytesSecondReg(byte[] data)
        {
            // After the length and chip-type checks, this decodes every setting from bytes 3 to 10
            // and stores the raw bytes, in either mode, then returns true.
            if (data == null || data.Length != DataStructure.RegistorStructure.DATA_LEN_SECOND_REG)
            {
                return false;
            }

            //chipType
            int chipType = data[0];
            if (!ChipTypeHelper.IsDefined(chipType))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chipType.ToString()) != this._configChipType)
            {
                return false;
            }
            ushort r = 0;
            ushort g = 0;
            ushort b = 0;

            // Red, green and blue half-words, rebuilt low byte first, feed the fields that span
            // both bytes.
            r = (ushort)((data[4] << 8) + data[3]);
            g = (ushort)((data[6] << 8) + data[5]);
            b = (ushort)((data[8] << 8) + data[7]);

            if (IsCustomSecondChipReg(data))
            {
                _extendProperty.IsCustomSecondChipReg = true;
            }
            else
            {
                _extendProperty.IsCustomSecondChipReg = false;
            }

            // 开路保护
            if ((data[3] & 0x40) != 0x40)
            {
                this._extendProperty.IsOpenCircuitProtection = false;
            }
            else
            {
                this._extendProperty.IsOpenCircuitProtection = true;
            }
            //消隐
            this._extendProperty.RColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[4] >> 5) & 0x07));
            // Ghost canceling sits in bits 5-7 of each high byte, which are word bits 13-15. For
            // example, 0x91 >> 5 = 4, which GetColumnGhostCanceling maps back to 1.
            this._extendProperty.GColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[6] >> 5) & 0x07));
            this._extendProperty.BColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[8] >> 5) & 0x07));
            this._extendProperty.VRColumnGhostCanceling = (byte)GetColumnGhostCanceling((byte)((data[10] >> 5) & 0x07));

            //低灰补偿
            this._extendProperty.RLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((r >> 9) & 0x07));
            // Compensation comes from word bits 9-11. For example, (0x91D1 >> 9) & 7 = 0.
            this._extendProperty.GLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((g >> 9) & 0x07));
            this._extendProperty.BLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((b >> 9) & 0x07));
            // VR compensation is read from the red word, matching GetSeconedCofgRgData building
            // VRed from red's settings.
            this._extendProperty.VRLowGrayCompensation = (byte)GetColumnGhostCanceling((byte)((r >> 9) & 0x07));

            //其他配置
            this._extendProperty.RLowGrayMode = GetLowGrayModeForHW(data[3]);
            // Low-gray mode is read from each colour's low byte; for example, 0xD1 gives 3.
            this._extendProperty.GLowGrayMode = GetLowGrayModeForHW(data[5]);
            this._extendProperty.BLowGrayMode = GetLowGrayModeForHW(data[7]);
            this._extendProperty.VRLowGrayMode = GetLowGrayModeForHW(data[9]);

            // For example, 0x91D1 & 0x11ac = 0x1180, which is not 0x80, so the mode reads as 0x38;
            // VR again takes the red word.
            this._extendProperty.RColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(r);
            this._extendProperty.GColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(g);
            this._extendProperty.BColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(b);
            this._extendProperty.VRColumnGhostCancelingMode = GetColumnGhostCancelingModeHorHW(r);

            // The raw bytes are kept in both modes, so custom-mode ToBytesSecondReg reproduces
            // bytes 3 to 10 as read.
            this._extendProperty.RedRegLowValue = data[3];
            this._extendProperty.RedRegHighValue = data[4];
            this._extendProperty.GreenRegLowValue = data[5];
            this._extendProperty.GreenRegHighValue = data[6];
            this._extendProperty.BlueRegLowValue = data[7];
            this._extendProperty.BlueRegHighValue = data[8];
            this._extendProperty.VRedRegLowValue = data[9];
            this._extendProperty.VRedRegHighValue = data[10];
            return true;
        }

        /// <summary>
        /// 获取有效数据（部分有效的寄存器数据）
        /// </summary>
        /// <returns>寄存器有效字段</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // The mask is the current second-register content itself, so it follows custom mode
            // and settings exactly as ToBytesSecondReg does, and the result is always true.
            data = null;
            data = ToBytesSecondReg();
            return true;
        }
        #region 阈值控制半字

        /// <summary>
        /// 获取阈值字节数组
        /// </summary>
        /// <param name="data">输出字节数组</param>
        /// <returns>返回False</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold half-word, so the output is null and the result false,
            // consistent with _isUseThreshold being cleared in every constructor.
            data = null;
            return false;
        }
        #endregion

        /// <summary>
        /// 设置配置数据的芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Byte 0 of every written array comes from this type, and both read methods reject
            // input whose byte 0 differs from it.
            _configChipType = ChipType.Chip_SUM2032;
        }
    }
}
