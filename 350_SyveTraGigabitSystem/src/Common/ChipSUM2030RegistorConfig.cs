/*
 * Models the SUM2030 chip's two configuration registers and converts them to and from byte arrays.
 * The first register packs scan type, current-split rate and four colour gains. The second
 * register holds per-colour open-circuit and ghost-control bytes, or raw custom bytes kept in
 * _extendProperty. ToBytes, GetMask and FromBytes share the scan-type, rate and gain fields, while
 * the second-register methods share _extendProperty and _isClearGhost. Both read methods check
 * length and chip type before changing any field. PartNumPerRef and the private MutiRate each
 * update the other's backing field, so the two always describe the same rate.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// SUM2030配置寄存器模型类
    /// </summary>
    public class ChipSUM2030RegistorConfig : ChipRegistorConfigBase
    {
        #region Constructure

        /// <param name="scanType">扫描类型</param>
        /// <param name="partNumPerRef">参考点电流分离倍率</param>
        public ChipSUM2030RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost)
        {
            // These inherited flags turn the threshold half-word off and the second register on
            // for this chip; GetThresholdByte below returns no data to match.
            this._isUseThreshold = false;
            this._isUseSecondRegistor = true;
            // Assigning through the property rather than the field also derives _mutiRate, which
            // ToBytes and GetMask encode.
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;

            _scanType = scanType;
            _isSupportGhostClear = true;
        }

        /// <param name="scanType">扫描类型</param>
        /// <param name="partNumPerRef">参考点电流分离倍率</param>
        /// <param name="extendProperty">扩展属性</param>
        public ChipSUM2030RegistorConfig(ScanType scanType, int partNumPerRef, bool isClearGhost, ChipSUM2030ExtendProperty extendProperty)
        {
            this._isUseThreshold = false;
            this._isUseSecondRegistor = true;
            PartNumPerRef = partNumPerRef;
            this._isClearGhost = isClearGhost;

            _scanType = scanType;
            this._isSupportGhostClear=true;
            // A null extension keeps the default instance from the field initializer. Otherwise
            // CopyTo fills the instance this config owns, so the caller's reference is not kept.
            if (extendProperty != null)
            {
                extendProperty.CopyTo(_extendProperty);
            }
        }

        #endregion

        #region Property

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
            // The count is stored as given but encoded rounded up to a power of two. For example,
            // setting 3 stores 3 and _mutiRate 2, and a later FromBytes of that encoding yields 4.
            set
            {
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
            // FromBytes assigns the decoded two-bit code here, so PartNumPerRef is recomputed from
            // it.
            set
            {
                this._mutiRate = value;
                this._partNumPerRef = MutiRateToPartNum(this._mutiRate);
            }

        }

        /// <summary>
        /// The getter returns a clone, so edits to the returned object have no effect until it is
        /// assigned back. The setter copies into the owned instance and needs a non-null value,
        /// since CopyTo is called on it directly.
        /// </summary>
        public ChipSUM2030ExtendProperty ExtendProperty
        {
            get
            {
                return (ChipSUM2030ExtendProperty)this._extendProperty.Clone();
            }
            set
            {
                value.CopyTo(this._extendProperty);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Rounds a part count up to the two-bit rate code. Values at or below 1, including zero
        /// and negatives, give 0; 2 gives 1; 3 or 4 give 2; anything above 4 gives 3.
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
        /// Reverses PartNumToMutiRate for codes 0 to 3 (0→1, 1→2, 2→4, 3→8), and any other code
        /// falls through to 1. FromBytes masks the field with 0x03, so only 0 to 3 arrive from
        /// there.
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
        /// Every colour gets 0x1a when ghost clearing is off. When it is on, Red, VRed and any
        /// unlisted colour share 0xF3, while Green and Blue have their own bytes.
        /// FromBytesSecondReg calls this again to compare a read register with what
        /// ToBytesSecondReg would write.
        /// </summary>
        private byte GetGhostCtrlData( LEDColorType color, bool isOpen)
        {
            if (!isOpen)
            {
                return 0x1a;
            }
            else
            {
                switch (color)
                {
                    case LEDColorType.Red:
                        return 0xF3;
                    case LEDColorType.Green:
                        return 0x34;
                    case LEDColorType.Blue:
                        return 0xD8;
                    case LEDColorType.VRed:
                        return 0xF3;
                    default:
                        return 0xF3;
                }
            }
        }

        /// <summary>
        /// Only 0x1a, the off value from GetGhostCtrlData, reads as off; any other byte, custom
        /// values included, reads as ghost clearing on.
        /// </summary>
        private bool IsGhostControlOpen(byte data)
        {
            if(data==0x1a)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        private int _partNumPerRef;

        private byte _mutiRate;

        /// <summary>
        /// 扫描方式
        /// </summary>
        protected ScanType _scanType = (ScanType)255;


        /// <summary>
        /// This field is never reassigned; constructors, the ExtendProperty setter and
        /// FromBytesSecondReg all write into this one instance.
        /// </summary>
        protected ChipSUM2030ExtendProperty _extendProperty = new ChipSUM2030ExtendProperty();

        /// <summary>
        /// Selects the per-colour ghost-control byte; the four members line up with the colour
        /// half-words at bytes 3-4, 5-6, 7-8 and 9-10.
        /// </summary>
        protected enum LEDColorType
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
        /// Leaves _scanType at the 255 sentinel and the rate at 0, so GetMask returns false until
        /// ScanType is set or FromBytes succeeds.
        /// </summary>
        public ChipSUM2030RegistorConfig()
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
            // Bytes 1 and 2 are fixed here, while GetMask writes 0xC0 and 0xFF at the same
            // positions.
            data[1] = 63;
            data[2] = 0;

            //data03
            halfWordData = (ushort)((((int)this._scanType - 1) & 0x0f) << 7);
            // Scan type minus one fills bits 7-10 and the rate code bits 11-12. For example, scan
            // type 8 with rate code 2 gives (7 << 7) | (2 << 11) = 0x1380.
            halfWordData |= (ushort)(_mutiRate << 11);
            // Gains keep only their top six bits. For example, 200 >> 2 = 50 (0x32), so the red
            // half-word becomes 0x13B2, and FromBytes restores 50 << 2 = 200, so 201 would also
            // come back as 200.
            byte valueR = (byte)(this.RedGain >> 2);
            byte valueG = (byte)(this.GreenGain >> 2);
            byte valueB = (byte)(this.BlueGain >> 2);
            byte valueVR = (byte)(this.VRedGain >> 2);

            //data03-04
            halfWordData = (ushort)((valueR & 0x3f) | halfWordData);
            // Half-words are written low byte first, so 0x13B2 becomes 0xB2, 0x13.
            data[3] = (byte)(halfWordData);
            data[4] = (byte)((halfWordData >> 8));

            //data05-06
            halfWordData = (ushort)((valueG & 0x3f) | (halfWordData & ~0x3f));
            // Each later colour clears only the six gain bits of the previous half-word, so the
            // scan-type and rate bits repeat in all four half-words.
            data[5] = (byte)(halfWordData);
            data[6] = (byte)((halfWordData >> 8));

            //data07-08
            halfWordData = (ushort)((valueB & 0x3f) | (halfWordData & ~0x3f));
            data[7] = (byte)(halfWordData);
            data[8] = (byte)((halfWordData >> 8));

            //data09-10
            halfWordData = (ushort)((valueVR & 0x3f) | (halfWordData & ~0x3f));
            data[9] = (byte)(halfWordData);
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
            // Null input, wrong length, an unknown chip type, another chip's type, or a scan-type
            // field with no ScanType member all return false before any field is written.
            if (data == null || data.Length != DataStructure.RegistorStructure.DATA_LEN)
            {
                return false;
            }
            ushort halfWordData = 0;
            ushort halfWordData1 = 0;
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
            // Rebuilds each half-word low byte first, mirroring the order ToBytes writes.
            halfWordData = (ushort)(halfWordData + (data[3]));

            //data05-06
            halfWordData1 = (ushort)((data[6]) << 8);
            halfWordData1 = (ushort)(halfWordData1 + (data[5]));

            //data07-08
            ushort halfWordData2 = 0;
            halfWordData2 = (ushort)((data[8]) << 8);
            halfWordData2 = (ushort)(halfWordData2 + (data[7]));

            //data09-10
            ushort halfWordData3 = 0;
            halfWordData3 = (ushort)((data[10]) << 8);
            halfWordData3 = (ushort)(halfWordData3 + (data[9]));

            //check param
            scanTypeByte = (halfWordData >> 7) & 0x0f;
            // The field stores scan type minus one, so 1 is added back before checking. For
            // example, (0x13B2 >> 7) & 0x0f = 7 gives scan type 8.
            if (!Enum.IsDefined(typeof(ScanType), scanTypeByte + 1))
            {
                return false;
            }

            //reload param
            this._scanType = (ScanType)Enum.Parse(typeof(ScanType), (scanTypeByte + 1).ToString());
            // Scan type and rate come from the red half-word only; the other three half-words
            // contribute just their gains.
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
            // Returns false with null data while the scan type is still the 255 sentinel or above
            // 16, the largest value the four-bit field holds (1 to 16 encode as 0 to 15).
            if ((int)this._scanType == 255)
            {
                return false;
            }

            if ((int)this._scanType > 16)
            {
                return false;
            }
            data = new byte[DataStructure.RegistorStructure.DATA_LEN];
            ushort halfWordData = 0x00;
            data[0] = (byte)this._configChipType;
            data[1] = 0xC0;
            data[2] = 0xFF;
            // The mask sets bit 6, which ToBytes leaves clear, plus the current scan-type and rate
            // bits, and repeats that half-word for all four colours. For example, scan type 8 with
            // rate code 2 gives 0x40 | 0x380 | 0x1000 = 0x13C0, written as 0xC0, 0x13.
            halfWordData = 0x40;
            ushort scanTypeData = (ushort)(this._scanType - 1);
            halfWordData |= (ushort)(scanTypeData << 7);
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
            // Default mode derives the bytes from open-circuit protection and _isClearGhost, with
            // header 0x40, 0xff. Custom mode copies the eight stored raw bytes, with header 0xff,
            // 0xff.
            byte[] data = new byte[DataStructure.RegistorStructure.DATA_LEN_SECOND_REG];
            data[0] = (byte)this._configChipType;
            if (this.ExtendProperty.IsCustomSecondChipReg == false)
            {
                data[1] = 0x40;
                data[2] = 0xff;

                // All four colours share one byte chosen by IsOpenCircuitProtection (0x93 without,
                // 0xd3 with); only the ghost-control byte differs per colour.
                byte hValue = 0x93;
                if (this._extendProperty.IsOpenCircuitProtection)
                {
                    hValue = 0xd3;
                }
                byte lValue = GetGhostCtrlData( LEDColorType.Red, this._isClearGhost);
                data[3] = hValue;
                data[4] = lValue;
                lValue = GetGhostCtrlData(LEDColorType.Green, this._isClearGhost);
                data[5] = hValue;
                data[6] = lValue;
                lValue = GetGhostCtrlData(LEDColorType.Blue, this._isClearGhost);
                data[7] = hValue;
                data[8] = lValue;
                lValue = GetGhostCtrlData(LEDColorType.VRed, this._isClearGhost);
                data[9] = hValue;
                data[10] = lValue;
            }
            else             
            {
                data[1] = 0xff;
                data[2] = 0xff;

                // Each ExtendProperty access clones _extendProperty, so these reads see the values
                // currently stored.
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
            // After the length and chip-type checks, this sets the ghost flag, the custom flag and
            // the protection flag, stores the raw bytes, and returns true.
            if (data == null || data.Length != DataStructure.RegistorStructure.DATA_LEN_SECOND_REG)
            {
                return false;
            }
            int chiptype = data[0];
            if (!ChipTypeHelper.IsDefined(chiptype))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(chiptype.ToString()) != this._configChipType)
            {
                return false;
            }

            // Ghost clearing is read from the red byte alone; the check below then regenerates all
            // four expected bytes from that result.
            this._isClearGhost = IsGhostControlOpen(data[4]);

            // The register counts as default only when all four odd-index bytes are 0x93, or all
            // are 0xd3, and all
            // even-index bytes equal the generated ghost bytes. Anything else is marked custom.
            if((data[3]==0x93||data[3]==0xd3)&&data[4]==GetGhostCtrlData(LEDColorType.Red,this._isClearGhost)&&
                data[5] == data[3] &&data[6]==GetGhostCtrlData(LEDColorType.Green,this._isClearGhost)&&
                data[7] == data[3] && data[8] == GetGhostCtrlData(LEDColorType.Blue, this._isClearGhost)&&
                data[9] == data[3] && data[10] == GetGhostCtrlData(LEDColorType.VRed, this._isClearGhost))
            {
                _extendProperty.IsCustomSecondChipReg = false;
            }
            else
            {
                _extendProperty.IsCustomSecondChipReg = true;
            }

            // Requires every bit of 0xd3 in the red low byte, so 0xd3 gives true and 0x93 gives
            // false (it lacks 0x40). Custom values are judged the same way.
            if((data[3]&0xd3)==0xd3)
            {
                this._extendProperty.IsOpenCircuitProtection = true;
            }
            else
            {
                this._extendProperty.IsOpenCircuitProtection = false;
            }
            // The raw bytes are kept in both modes, so turning IsCustomSecondChipReg on later
            // makes ToBytesSecondReg reproduce bytes 3 to 10 as read.
            this._extendProperty.RedRegLowValue=data[3];
            this._extendProperty.RedRegHighValue=data[4];
            this._extendProperty.GreenRegLowValue=data[5];
            this._extendProperty.GreenRegHighValue=data[6];
            this._extendProperty.BlueRegLowValue=data[7];
            this._extendProperty.BlueRegHighValue=data[8];
            this._extendProperty.VRedRegLowValue=data[9];
            this._extendProperty.VRedRegHighValue=data[10];
            return true;
        }

        /// <summary>
        /// 获取有效数据（部分有效的寄存器数据）
        /// </summary>
        /// <returns>寄存器有效字段</returns>
        public override bool GetMaskSecondReg(out byte[] data)
        {
            // Always returns true with an array sized DATA_LEN. Default mode writes header 0xFF,
            // 0x00 and pairs the current protection byte with 0x1A for each colour. Custom mode
            // writes header 0x00, 0x00 and fixed 0xD3, 0x1A pairs, whatever raw values are stored.
            data = null;
            data = new byte[DataStructure.RegistorStructure.DATA_LEN];
            data[0] =(byte)this._configChipType; 
            if (this.ExtendProperty.IsCustomSecondChipReg == false)
            {
                data[1] = 0xFF;
                data[2] = 0x00;

                byte hValue = 0x93;
                if (this._extendProperty.IsOpenCircuitProtection)
                {
                    hValue = 0xd3;
                }
                data[3] = hValue;
                data[4] = 0x1A;

                data[5] = data[3];
                data[6] = data[4];
                data[7] = data[3];
                data[8] = data[4];
                data[9] = data[3];
                data[10] = data[4];
            }
            else
            {
                data[1] = 0x00;
                data[2] = 0x00;
                data[3] = 0xD3;
                data[4] = 0x1A;

                data[5] = data[3];
                data[6] = data[4];
                data[7] = data[3];
                data[8] = data[4];
                data[9] = data[3];
                data[10] = data[4];
            }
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
            // matching _isUseThreshold being cleared in every constructor.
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
            _configChipType = ChipType.Chip_SUM2030;
        }
    }
}
