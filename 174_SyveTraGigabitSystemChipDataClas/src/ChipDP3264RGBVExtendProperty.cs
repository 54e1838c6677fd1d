/*
 * Holds the settings of a DP3264 RGBV driver chip as four register sets (red, green, blue and
 * VRed) and turns them into the byte layouts sent to a scan board. Each register-backed bit-field
 * property except IsAdvancedMode reads its bits from the red set and writes the same bits into
 * red, green and blue, which keeps the three colour sets in step. ToArray and FromArray place
 * selected registers, RefreshNum and the four Err gain ratios at fixed offsets of a scan-board
 * parameter buffer. GetSpecialGroupBytes and FromSpecialGroupBytes pack and unpack the whole
 * 104-byte block addressed at 0x1B000000. The current-gain members work from a 108-step table,
 * built in the constructor, that maps step numbers to register values and gain factors.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the contract type ChipBaseExtendPropey, so it is discovered
    /// alongside other chip property classes by that base type.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipDP3264RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor,ICurrentGainChip,IFourthGroupRegistor
    {
        /// <summary>
        /// 扫描类型，扫描行数
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Register 0 bits 5..0 hold the scan count minus one, so the six bits cover 1..64; a
            // stored 0x1F reads back as 32.
            get { return (byte)((RedProperty.RegisterArray[0].GetBitsValue(5, 0)) + 1); }
            set
            {
                // The value is reduced by one and masked to six bits before it is stored: 32 is
                // stored as 31, 64 as 63, and 0 wraps to 63 and so reads back as 64.
                byte storedScanValue = (byte)((value - 1) & 0X3F);
                // Green and blue receive the same bits so all three colour sets agree; the VRed
                // set is not touched.
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(5, 0, storedScanValue);
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(5, 0, storedScanValue);
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(5, 0, storedScanValue);
            }
        }

        /// <summary>
        /// 每个VS刷新次数
        /// </summary>
        public byte RefreshNumPerVs
        {
            // Register 1 bits 5..0 use the same minus-one encoding as ScanType; the getter adds
            // the one back.
            get { return (byte)(RedProperty.RegisterArray[1].GetBitsValue(5, 0) + 1); }
            set
            {
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
            }
        }

        /// <summary>
        /// 一行GCLK个数
        /// </summary>
        public byte LineGclkNum
        {
            // Register 2 bits 6..0 hold the count directly, with no offset, giving 0..127.
            get { return (byte)(RedProperty.RegisterArray[2].GetBitsValue(6, 0)); }
            set
            {
                RedProperty.RegisterArray[2] = RedProperty.RegisterArray[2].SetBitsValue(6, 0, value);
                GreenProperty.RegisterArray[2] = GreenProperty.RegisterArray[2].SetBitsValue(6, 0, value);
                BlueProperty.RegisterArray[2] = BlueProperty.RegisterArray[2].SetBitsValue(6, 0, value);
            }
        }

        /// <summary>
        /// bit2～0:R
        /// </summary>
        public byte R
        {
            // A three-bit field (0..7) in register 4, read from red and written to all three
            // colour sets.
            get { return (byte)(RedProperty.RegisterArray[4].GetBitsValue(2, 0)); }
            set
            {
                RedProperty.RegisterArray[4] = RedProperty.RegisterArray[4].SetBitsValue(2, 0, value);
                GreenProperty.RegisterArray[4] = GreenProperty.RegisterArray[4].SetBitsValue(2, 0, value);
                BlueProperty.RegisterArray[4] = BlueProperty.RegisterArray[4].SetBitsValue(2, 0, value);
            }
        }

        /// <summary>
        /// 低灰增强功能
        /// </summary>
        public bool LowGrayDisplayEnhance
        {
            // Register 8 bit 0; a set bit reads as true and the setter writes 1 or 0.
            get { return RedProperty.RegisterArray[8].GetBitsValue(0, 0) > 0; }
            set
            {
                RedProperty.RegisterArray[8] = RedProperty.RegisterArray[8].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
                GreenProperty.RegisterArray[8] = GreenProperty.RegisterArray[8].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
                BlueProperty.RegisterArray[8] = BlueProperty.RegisterArray[8].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// bit5～4:黑屏动态节电
        /// </summary>
        public byte BlackScreenDynamicEnergySaving
        {
            // Register 10 is shared by three properties: this field in bits 5..4,
            // HighGrayDataIndependentRefresh in bits 7..6 and EnableToRemoveBadPoints in bit 1.
            // Each setter changes only its own bits of that word.
            get { return (byte)RedProperty.RegisterArray[10].GetBitsValue(5, 4); }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(5, 4, value);
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(5, 4, value);
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(5, 4, value);
            }
        }

        /// <summary>
        /// 高灰数据独立刷新 bit7～6
        /// </summary>
        public byte HighGrayDataIndependentRefresh
        {
            // Two-bit mode 0..3. ToArray writes 0x55 to byte 350 for any non-zero mode, and only
            // for mode 3 does it also write RefreshNum into bytes 39 and 40.
            get { return (byte)RedProperty.RegisterArray[10].GetBitsValue(7, 6); }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(7, 6, value);
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(7, 6, value);
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(7, 6, value);
            }
        }

        /// <summary>
        /// 是否开启去坏点功能
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            get { return RedProperty.RegisterArray[10].GetBitsValue(1, 1) > 0; }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 是否高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // The only typed property kept in the VRed set, in bit 0 of its register 0; red, green
            // and blue register 0 carry ScanType instead.
            get { return VRedProperty.RegisterArray[0].GetBitsValue(0, 0) > 0; }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
            }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// 13 registers times eight bytes gives 104: two little-endian bytes for each of red,
        /// green, blue and VRed, matching GetSpecialGroupBytes.
        /// </summary>
        public int SpecialDataLen
        {
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// GetCurrentGainSendCmds and GetCurrentGainReadCmds use this address split into
        /// HightAddress 0x1B00 and LowAddress 0x0000.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// Number of registers per colour set in the special block. SpecialDataLen,
        /// GetSpecialGroupBytes and FromSpecialGroupBytes all scale with it, so each RegisterArray
        /// must hold at least this many entries.
        /// </summary>
        public readonly int REG_LENGTH = 13;

        /// <summary>
        /// Each instance creates its own four register sets. The typed properties, CopyTo,
        /// SetChipRegisterDefaultValue and the byte packers all index into their RegisterArray.
        /// </summary>
        public ChipDP3264ExtendProperty RedProperty = new ChipDP3264ExtendProperty();
        public ChipDP3264ExtendProperty GreenProperty = new ChipDP3264ExtendProperty();
        public ChipDP3264ExtendProperty BlueProperty = new ChipDP3264ExtendProperty();
        public ChipDP3264ExtendProperty VRedProperty = new ChipDP3264ExtendProperty();

        /// <summary>
        /// ToArray sends this only when HighGrayDataIndependentRefresh is 3. FromArray always reads
        /// it back from bytes 39 and 40.
        /// </summary>
        public int RefreshNum { get; set; } = 32;
        public int MaxRefreshNum { get; set; } = 128;
        
        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;

        /// <summary>
        /// 构造
        /// </summary>
        public ChipDP3264RGBVExtendProperty()
        {
            // The gain table is built here, so _currentGainStepInfo holds a table after
            // construction unless the CurrentGainStepInfo setter later replaces it.
            ChipType = ChipType.DP3264RGBVChip;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 复制到属性
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false before anything is copied.
            if (obj == null) return false;
            if (!(obj is ChipDP3264RGBVExtendProperty)) return false;
            ChipDP3264RGBVExtendProperty scanProperty = (ChipDP3264RGBVExtendProperty)obj;
            // The scalar setters write their bits into the target's register arrays. The four
            // register-set copies further down then copy the sets themselves.
            scanProperty.ScanType = ScanType;
            scanProperty.RefreshNum = RefreshNum;
            scanProperty.RefreshNumPerVs = RefreshNumPerVs;
            scanProperty.MaxRefreshNum = MaxRefreshNum;
            scanProperty.LineGclkNum = LineGclkNum;
            scanProperty.R = R;
            scanProperty.LowGrayDisplayEnhance = LowGrayDisplayEnhance;
            scanProperty.BlackScreenDynamicEnergySaving = BlackScreenDynamicEnergySaving;
            scanProperty.HighGrayDataIndependentRefresh = HighGrayDataIndependentRefresh;
            scanProperty.EnableToRemoveBadPoints = EnableToRemoveBadPoints;
            scanProperty.IsAdvancedMode = IsAdvancedMode;
            // The Err gain ratios are plain properties held in no register, so they are copied on
            // their own.
            scanProperty.ErrRedGain = ErrRedGain;
            scanProperty.ErrGreenGain = ErrGreenGain;
            scanProperty.ErrBlueGain = ErrBlueGain;
            scanProperty.ErrVRedGain = ErrVRedGain;
            // && stops at the first register-set copy that fails, so the later sets are not copied
            // and the method returns false.
            if (RedProperty.CopyTo(scanProperty.RedProperty) && GreenProperty.CopyTo(scanProperty.GreenProperty)
                && BlueProperty.CopyTo(scanProperty.BlueProperty) && VRedProperty.CopyTo(scanProperty.VRedProperty))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 复制到新对象
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The new instance runs the constructor, so it has its own register sets and gain
            // table before CopyTo fills it; null is returned if the copy fails.
            ChipDP3264RGBVExtendProperty scanProperty = new ChipDP3264RGBVExtendProperty();
            if (CopyTo(scanProperty))
            {
                return scanProperty;
            }

            return null;
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //配置解译码芯片
            if (data == null || data.Length < 120) return false;

            //解码芯片
            data[35] = 0X23;

            //最大亮度值
            data[93] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue goes in low byte first, at 93, with the high byte at 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            //高灰数据独立刷新
            data[350] = (HighGrayDataIndependentRefresh == 0) ? (byte)0x00 : (byte)0x55;

            //每个周期复制次数
            if (HighGrayDataIndependentRefresh == 3)
            {
                // RefreshNum is stored little-endian: 300 gives 0x2C at byte 39 and 0x01 at byte
                // 40.
                data[39] = (byte)(RefreshNum);
                data[40] = (byte)(RefreshNum >> 8);
                data[130] = 0;
            }
            else
            {
                // Modes 0 to 2 set byte 130 to 0x02. With the default registers, register 10
                // (3224) has bits 7..6 equal to 2, so this branch runs.
                data[130] = 0x02;
            }

            //设置高灰刷新参数
            byte[] highGrayRefreshBytes = GetGroupBytes(0);
            // GetGroupBytes always returns six bytes, so these checks always pass. Each block
            // copies one register for red, green and blue, low byte first.
            if (highGrayRefreshBytes != null && highGrayRefreshBytes.Length != 0)
            {
                // Register 0, which holds the scan-type bits, lands in bytes 141..146.
                System.Array.Copy(highGrayRefreshBytes, 0, data, 141, highGrayRefreshBytes.Length);
            }
            //低灰刷新参数
            byte[] lowGrayRefreshBytes = GetGroupBytes(1);
            if (lowGrayRefreshBytes != null && lowGrayRefreshBytes.Length != 0)
            {
                // Register 1 lands in bytes 234..239.
                System.Array.Copy(lowGrayRefreshBytes, 0, data, 234, lowGrayRefreshBytes.Length);
            }
            byte[] register9Bytes = GetGroupBytes(9);
            if (register9Bytes != null && register9Bytes.Length != 0)
            {
                // Register 9 lands in bytes 113..118.
                System.Array.Copy(register9Bytes, 0, data, 113, register9Bytes.Length);
            }
            //高灰刷新保护
            byte[] highGrayProtectBytes = GetGroupBytes(10);
            if (highGrayProtectBytes != null && highGrayProtectBytes.Length != 0)
            {
                // Register 10 lands in bytes 344..349. The length is taken from register9Bytes,
                // which GetGroupBytes also makes six bytes long, so the size copied is the same.
                System.Array.Copy(highGrayProtectBytes, 0, data, 344, register9Bytes.Length);
            }

            byte[] fourthGroupBytes = GetFourthGroupBytes();
            if (fourthGroupBytes!=null&&fourthGroupBytes.Length>0)
            {
                // The eight gain-ratio bytes go to 245..252. None of the byte ranges written in
                // this method overlap, so the order of the writes does not change the result.
                System.Array.Copy(fourthGroupBytes, 0, data, FourthRegisterAddr, fourthGroupBytes.Length);
            }

            return true;
        }

        /// <summary>
        /// 从字节数组中提取
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            byte[] eightgroups = new byte[8];
            // Only the eight bytes at FourthRegisterAddr and RefreshNum are read back. The
            // register sets and the other bytes that ToArray writes are left as they are.
            System.Array.Copy(data, FourthRegisterAddr, eightgroups, 0, 8);
            FromFourthGroupBytes(eightgroups);

            // Inverse of the little-endian write in ToArray: 0x2C at 39 and 0x01 at 40 give 300.
            RefreshNum = data[39] + (data[40] << 8);

            scanProperty.ChipPropey = this;
            return true;
        }

        public byte[] GetSendRegData(int regValue)
        {
            // Repeats the low 16 bits of regValue three times, low byte first, one pair per colour
            // as in GetGroupBytes; 0x1234 gives 34 12 34 12 34 12.
            byte[] clockRegValue = new byte[]
            {
                (byte)regValue, (byte)(regValue >> 8),
                (byte)regValue, (byte)(regValue >> 8),
                (byte)regValue, (byte)(regValue >> 8)
            };
            return clockRegValue;
        }

        public byte[] GetGroupBytes(int index)
        {
            // Packs one register index from red, green and blue as six little-endian bytes,
            // leaving VRed out. ToArray uses it for registers 0, 1, 9 and 10.
            byte[] list = new byte[6];
            list[0] = (byte)RedProperty.RegisterArray[index];
            list[1] = (byte)(RedProperty.RegisterArray[index] >> 8);
            list[2] = (byte)GreenProperty.RegisterArray[index];
            list[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);
            list[4] = (byte)BlueProperty.RegisterArray[index];
            list[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            return list;
        }


        /// <summary>
        /// Size in bytes of the block that GetFourthGroupBytes builds and FromFourthGroupBytes
        /// reads.
        /// </summary>
        public int FourthDataLen
        {
            get { return 8; }
        }

        public int FourthStartIndex
        {
            get { return 8; }
        }
        /// <summary>
        /// Byte offset of the gain-ratio block inside the buffer used by ToArray and FromArray.
        /// </summary>
        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // Each Err gain is cut to its low byte and followed by a constant 8; an ErrRedGain of
            // 300 is sent as 44.
            byte[] list = new byte[]
            {
                (byte) ErrRedGain, 8, (byte) ErrGreenGain, 8, (byte) ErrBlueGain, 8,
                (byte) ErrVRedGain, 8
            };
            return list;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Fewer than eight bytes returns false and changes nothing. Otherwise only the even
            // bytes are read back into the Err gains, and the odd bytes that hold 8 are skipped.
            if (data == null || data.Length < 8) return false;
            ErrRedGain = data[0];
            ErrGreenGain = data[2];
            ErrBlueGain = data[4];
            ErrVRedGain = data[6];
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            // No command list is built for this group; its bytes are placed by ToArray at
            // FourthRegisterAddr.
            return null;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Writes all 13 registers of red, green and blue; VRed is not reset. Read through the
            // getters, these defaults give ScanType 64 (575 has bits 5..0 equal to 63),
            // RefreshNumPerVs 64, LineGclkNum 31, R 2, and low-gray enhancement off. Register 10
            // (3224) gives HighGrayDataIndependentRefresh 2, BlackScreenDynamicEnergySaving 1 and
            // bad-point removal off.
            RedProperty.RegisterArray[0] = 575;
            GreenProperty.RegisterArray[0] = 575;
            BlueProperty.RegisterArray[0] = 575;
            RedProperty.RegisterArray[1] = 831;
            GreenProperty.RegisterArray[1] = 831;
            BlueProperty.RegisterArray[1] = 831;
            RedProperty.RegisterArray[2] = 1055;
            GreenProperty.RegisterArray[2] = 1055;
            BlueProperty.RegisterArray[2] = 1055;
            RedProperty.RegisterArray[3] = 1284;
            GreenProperty.RegisterArray[3] = 1284;
            BlueProperty.RegisterArray[3] = 1284;
            RedProperty.RegisterArray[4] = 1602;
            GreenProperty.RegisterArray[4] = 1602;
            BlueProperty.RegisterArray[4] = 1602;
            // Registers 5, 9 and 11 take a different value for each colour. No typed property
            // writes them, so the per-colour values are kept.
            RedProperty.RegisterArray[5] = 1800;
            GreenProperty.RegisterArray[5] = 1801;
            BlueProperty.RegisterArray[5] = 1801;
            RedProperty.RegisterArray[6] = 2239;
            GreenProperty.RegisterArray[6] = 2239;
            BlueProperty.RegisterArray[6] = 2239;
            RedProperty.RegisterArray[7] = 2400;
            GreenProperty.RegisterArray[7] = 2400;
            BlueProperty.RegisterArray[7] = 2400;
            RedProperty.RegisterArray[8] = 2750;
            GreenProperty.RegisterArray[8] = 2750;
            BlueProperty.RegisterArray[8] = 2750;
            RedProperty.RegisterArray[9] = 2856;
            GreenProperty.RegisterArray[9] = 2859;
            BlueProperty.RegisterArray[9] = 2865;
            RedProperty.RegisterArray[10] = 3224;
            GreenProperty.RegisterArray[10] = 3224;
            BlueProperty.RegisterArray[10] = 3224;
            RedProperty.RegisterArray[11] = 3336;
            GreenProperty.RegisterArray[11] = 3346;
            BlueProperty.RegisterArray[11] = 3352;
            RedProperty.RegisterArray[12] = 4352;
            GreenProperty.RegisterArray[12] = 4352;
            BlueProperty.RegisterArray[12] = 4352;
        }

        public byte[] GetSpecialGroupBytes()
        {
            // Interleaves the four sets register by register: register i fills bytes i*8 to i*8+7
            // as red, green, blue and VRed, each low byte first. For example, register 10 sits at
            // bytes 80..87.
            byte[] registerData = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                registerData[i * 8 + 0] = (byte)RedProperty.RegisterArray[i];
                registerData[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
                registerData[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                registerData[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
                registerData[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                registerData[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
                registerData[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                registerData[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            return registerData;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Inverse of GetSpecialGroupBytes. Input shorter than 104 bytes returns false before
            // any register changes, and bytes past 104 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8) return false;
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 0] | ((data[i * 8 + 1]) << 8));
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | ((data[i * 8 + 3]) << 8));
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | ((data[i * 8 + 5]) << 8));
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | ((data[i * 8 + 7]) << 8));
            }

            return true;
        }

        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.CurrentGain; }
            // The int is cast to ushort, so values outside 0..65535 wrap; 65536 becomes 0. The
            // other three gain setters do the same.
            set { RedProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (ushort)value; }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            // GetCurrentGainSendCmds writes the whole 104-byte special block.
            // GetCurrentGainReadCmds reads the same address and length, and FromSpecialGroupBytes
            // can load that data into the register sets.
            get { return true; }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a new table on each call and does not return _currentGainStepInfo.
            // The value given to the setter is what GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        private CurrentGainStepInfo _currentGainStepInfo = null;

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();

            // 108 steps come from four register ranges, with keys 0..107 and no gaps: 0x19..0x3F
            // gives steps 0..38, 0x60..0x7F gives 39..70, 0xAB..0xBF gives 71..91, and 0xF0..0xFF
            // gives 92..107. Register values outside these ranges get no step.
            info.TotalStep = 108;
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;

                if (i >= 0X19 && i <= 0X3F)
                {
                    // Gain is (low six bits + 1) times (top two bits + 1), divided by 128. The top
                    // bits are 0 in this range, so 0x19 gives 26/128 = 0.203125 and 0x3F gives
                    // 0.5.
                    mapping.CurrentGain = ((((i & 0x3F) + 1)*(((i >> 6) & 0X3) + 1))/128.0f);
                    // Subtracting 25 makes 0x19 step 0.
                    info.GainStepMapping.Add(i - 25, mapping);
                }
                else if (i >= 0X60 && i <= 0X7F)
                {
                    // The top bits are 1 here, which doubles the factor: 0x60 gives 33*2/128 =
                    // 0.515625 and 0x7F gives 1.0. 96 - 57 = 39 continues from the previous range.
                    mapping.CurrentGain = ((((i & 0x3F) + 1) * (((i >> 6) & 0X3) + 1)) / 128.0f);
                    info.GainStepMapping.Add(i - 57, mapping);
                }
                else if (i >= 0XAB && i <= 0XBF)
                {
                    // Factor 3: 0xAB gives 44*3/128 = 1.03125, and 0xBF gives 1.5 at step 191 -
                    // 100 = 91, the default step.
                    mapping.CurrentGain = ((((i & 0x3F) + 1) * (((i >> 6) & 0X3) + 1)) / 128.0f);
                    info.GainStepMapping.Add(i - 100, mapping);
                }
                else if (i >= 0XF0 && i <= 0XFF)
                {
                    // Factor 4: 0xF0 gives 49*4/128 = 1.53125 and 0xFF gives 2.0 at step 107, so
                    // the gain rises with the step across all four ranges.
                    mapping.CurrentGain = ((((i & 0x3F) + 1) * (((i >> 6) & 0X3) + 1)) / 128.0f);
                    info.GainStepMapping.Add(i - 148, mapping);
                }
            }

            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0.0f;
            // Current is 14400 * gain / resistance; gain 1.5 with resistance 10000 gives 2.16. A
            // zero resistance gives Infinity, or NaN when the gain is also zero, because float
            // division does not throw.
            current = (0.6f * currentGain*24.0f * 1000.0f / resitanceValue);
            return current;
        }
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float gain = 0.0f;
            // Inverse of GetCurrentFromGain: current 2.16 with resistance 10000 gives 1.5.
            gain = (current * resitanceValue / (0.6f*24.0f * 1000.0f));
            return gain;
        }
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 91;
            registorValue = 91;
            currentGain = 1.50f;

            // Relies on the table holding key 91, as the built table does. The placeholder values
            // are replaced by register value 191 (0xBF) and gain 1.5.
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Starting from step 91 means a register value with no step, such as 0x40, still
            // yields step 91 and gain 1.5.
            step = 91;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            // Linear search by register value. In the built table each register value appears at
            // most once, so the first match is the only one; 0x60 gives step 39 and gain 0.515625.
            foreach (var Selectedkvp in _currentGainStepInfo.GainStepMapping)
            {
                if (Selectedkvp.Value.RegistorValue == registorValue)
                {
                    step = Selectedkvp.Key;
                    currentGain = Selectedkvp.Value.CurrentGain;
                    break;
                }
            }
        }
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0.0f;
            minGain = 0.0f;

            // With no table both outputs stay 0. Otherwise the first and last steps are used,
            // which for the built table give 0.203125 and 2.0.
            if (_currentGainStepInfo != null)
            {
                // Relies on the keys running from 0 to TotalStep - 1 without gaps.
                int _totalSteps = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[_totalSteps - 1].CurrentGain;
            }
        }

        public List<ChipCommonData.RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<ChipCommonData.RegisterCmdInfo> sendCmds = new List<ChipCommonData.RegisterCmdInfo>();
            ChipCommonData.RegisterCmdInfo sendCmd = new ChipCommonData.RegisterCmdInfo();
            // One command carries the full special block from GetSpecialGroupBytes, so every
            // register of all four sets is written, not only the gain bits.
            sendCmd.RegisterType = ChipCommonData.RegisterGroupType.SpecialGroup1;
            sendCmd.RegisterData = GetSpecialGroupBytes();
            sendCmd.Address = new ChipCommonData.RegisterAddress() { HightAddress = 0X1B00, LowAddress = 0X0000 };
            sendCmds.Add(sendCmd);
            return sendCmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads SpecialDataLen bytes, 104, from the same address that the send command
                    // writes.
                    ReadParamDataLength = SpecialDataLen,
                    Address = new Common.RegisterAddress() {HightAddress = 0x1B00, LowAddress = 0x0000},
                }
            };
            return readCmds;
        }

        //发送比例系数
        public int ErrRedGain { get; set; }
        public int ErrGreenGain { get; set; }
        public int ErrBlueGain { get; set; }
        public int ErrVRedGain { get; set; }
    }
}
