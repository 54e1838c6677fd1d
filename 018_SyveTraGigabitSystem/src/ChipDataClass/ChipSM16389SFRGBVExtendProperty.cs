/*
 * Holds the extended register state for an RGB+V chip variant in four parallel channel objects
 * (red, green, blue and VRed), each with a 34-entry ushort register array plus a FirstRegValue.
 * Most scalar properties are views onto bit ranges of those registers: setters write the same
 * field into the red, green and blue registers, and getters read it back, usually taking the
 * maximum of the three. GetSpecialGroupBytes and FromSpecialGroupBytes pack and unpack all four
 * channels in one 776-byte special-group image, and GetCurrentGainSendCmds sends that image.
 * ToArray writes fixed bytes into the scan-board parameter table. A 64-step current-gain table is
 * built in the constructor and backs every gain-lookup method.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipSM16389SF芯片扩展属性类
    /// </summary>
    [NeedReflect]
    public class ChipSM16389SFRGBVExtendProperty : ChipBaseExtendPropey,ISpecialGroupRegistor,ICurrentGainChip
    {
        /// <summary>
        /// Reports true for this chip through the base-class override.
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {

                return true;
            }
        }

        /// <summary>
        /// Reports library version 0 through the base-class override.
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Reads bits 7 to 0 of register 2 from the red channel only and adds 1, so a stored
            // field of 15 reads as ScanType 16; the byte cast wraps a field of 255 to 0.
            get
            {
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 7, 0) + 1);
            }
            // Stores value minus 1 in bits 7 to 0 of register 2 of red, green and blue, keeping
            // the three copies equal; ScanType 16 stores 15.
            set
            {
                byte scanValue = (byte)(value - 1);
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 7, 0, scanValue);
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 7, 0, scanValue);
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 7, 0, scanValue);
            }
        }

        /// <summary>
        /// Bit 0 of VRed register 0; any nonzero bit reads as true, and the setter writes 1 or 0.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                int value = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0);
                return value > 0 ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bits 2 to 1 of VRed register 0. Bit 1 is also the bit behind IsGammaDllMode, so writing
        /// either property changes the other.
        /// </summary>
        public byte TestGain
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 2, 1);
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 2, 1, value);
            }
        }

        /// <summary>
        /// Bit 0 of VRed register 1. SetChipRegisterDefaultValue clears that register, so this
        /// reads false after defaults are applied.
        /// </summary>
        public bool IsErrOpen
        {
            get
            {
                int value = UShortOperation.GetBitsValue(VRedProperty.RegisterArray[1], 0, 0);
                return (byte)value > 0 ? true : false;
            }
            set
            {
                VRedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[1], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Number of registers per channel that the special-group packing loops and the default
        /// table cover, indexes 0 to 33.
        /// </summary>
        public readonly int REG_LENGTH = 34;

        /// <summary>
        /// 红色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389SFExtendProperty RedProperty = new ChipSM16389SFExtendProperty();
        /// <summary>
        /// 绿色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389SFExtendProperty GreenProperty = new ChipSM16389SFExtendProperty();
        /// <summary>
        /// 蓝色寄存器扩展属性数组
        /// </summary>
        public ChipSM16389SFExtendProperty BlueProperty = new ChipSM16389SFExtendProperty();

        /// <summary>
        /// Fourth channel. Its register 0 holds the mode bits and its register 1 holds the
        /// IsErrOpen bit. GetSpecialGroupBytes packs it as the last two bytes of each 8-byte
        /// register slot.
        /// </summary>
        public ChipSM16389SFExtendProperty VRedProperty = new ChipSM16389SFExtendProperty();


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16389SFRGBVExtendProperty()
        {
            // The gain table is built once here and kept in _currentGainStepInfo until the
            // CurrentGainStepInfo setter replaces it.
            ChipType = new ChipType(256);
            _currentGainStepInfo= CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj">芯片扩展属性类对象</param>
        /// <returns>成功返回true；失败返回false</returns>
        public override bool CopyTo(object obj)
        {
            // Returns false for null or for an object of another type, and leaves the target
            // unchanged in both cases.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM16389SFRGBVExtendProperty))
            {
                return false;
            }
            ChipSM16389SFRGBVExtendProperty ext = (ChipSM16389SFRGBVExtendProperty)obj;
            ext.IsAdvancedMode = this.IsAdvancedMode;
            ext.ScanType = this.ScanType;
            ext.TestGain = this.TestGain;

            ext.LittlePeriodCount = this.LittlePeriodCount;
            ext.RefreshMagnificationP1 = this.RefreshMagnificationP1;
            ext.RefreshMagnificationP2 = this.RefreshMagnificationP2;
            ext.RefreshMagnificationP3 = this.RefreshMagnificationP3;
            ext.LineScanGrayScale = LineScanGrayScale;

            ext.ErrRedGain = ErrRedGain;
            ext.ErrGreenGain = ErrGreenGain;
            ext.ErrBlueGain = ErrBlueGain;
            ext.ErrVRedGain = ErrVRedGain;

            // The && chain short-circuits, so if one channel copy fails, the channels after it are
            // not copied. The method returns true only when all four channel copies succeed.
            if (RedProperty.CopyTo(ext.RedProperty) &&
                GreenProperty.CopyTo(ext.GreenProperty) &&
                BlueProperty.CopyTo(ext.BlueProperty)
                && VRedProperty.CopyTo(ext.VRedProperty)
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override object Clone()
        {

            // Clone returns a new instance filled by CopyTo, or null if CopyTo fails.
            ChipSM16389SFRGBVExtendProperty ext = new ChipSM16389SFRGBVExtendProperty();
            if (CopyTo(ext))
            {
                return ext;
            }
            return null;

        }

        /// <summary>
        /// 生成数组
        /// </summary>
        /// <param name="scanProperty">扫描属性</param>
        /// <param name="data">数组</param>
        /// <returns>成功返回true；失败返回false</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //实际的灰度级数=灰度级设定值*小周期个数
            int realGrayScale = this.LineScanGrayScale * this.LittlePeriodCount;
            // The grayscale product is computed first, but nothing is written unless data is
            // non-null and longer than 130 bytes; otherwise the method returns false and data is
            // left untouched.
            if (data != null && data.Length > 130)
            {
                //复用 PSDValueLocationIndex 该项没用到寄存器
                data[35] = 3; //数据锁存器方式

                //mosfet快速驱动
                //开:红单开
                data[141] = 170;
                //数据复用开
                data[142] = 0x00;
                //开:绿单开
                data[143] = 170;
                //数据复用开
                data[144] = 0x00;
                //开:蓝单开
                data[145] = 170;
                //数据复用开
                data[146] = 0x00;
                //开:高4位为5 同扫开
                data[147] = 85;
                //数据复用开
                data[148] = 0x00;

                //全局MOS
                data[234] = 170;
                //全局MOS:数据复用是否进入同扫（空余两个位）
                data[235] = 1;
                //单色MOS
                data[236] = 170;
                //单色MOS:数据复用是否进入同扫（空余两个位）
                data[237] = 1;
                //单色MOS
                data[238] = 170;
                //单色MOS:数据复用是否进入同扫（空余两个位）
                data[239] = 1;
                //mosFAST进同扫(rgmv)高四位为5
                data[240] = 85;
                //mosFAST进同扫(rgmv)复用高4位000
                data[241] = 1; // 1 此处使用bit[7]作为强制导通的标志符 


                //数据锁存器时刻
                data[245] = 85;
                data[246] = 0x00;
                data[247] = 85;
                data[248] = 0x00;
                data[249] = 85;
                data[250] = 0x00;
                //95(36H)  小周期灰度值0～511 多刷的情况下，小周期灰度个数
                data[93] = (byte)(realGrayScale);
                // Stores the product in little-endian byte order. For example, LineScanGrayScale
                // 128 times LittlePeriodCount 4 gives 512, so data[93] = 0x00 and data[94] = 0x02.
                data[94] = (byte)(realGrayScale >> 8);

                //vmosm高4位为5
                data[344] = 85; //V单开
                data[345] = 1;
                data[346] = 85; //同扫开
                data[347] = 1;
                data[348] = 85;//正常扫描
                data[349] = 1;

                // Only the red channel's FramesSynchronizationMode is consulted; the green, blue
                // and VRed flags do not affect byte 360.
                if (RedProperty.FramesSynchronizationMode)
                {
                    data[360] = 90;
                }
                else
                {
                    data[360] = 0;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// 解析数组
        /// </summary>
        /// <param name="data">数组</param>
        /// <param name="scanProperty">扫描属性</param>
        /// <returns>成功返回true；失败返回false</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Succeeds only when the length equals MaxValueInfo.MAX_PARAMETER_TABLE_LEN; a null
            // array throws NullReferenceException at this check. Neither scanProperty nor any
            // field of this object is assigned here.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            return true;
        }
        #region 特殊组寄存器操作
        /// <summary>
        /// Size of the buffer that GetSpecialGroupBytes returns and that FromSpecialGroupBytes
        /// requires as a minimum.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return 776;
            }
        }

        /// <summary>
        /// Backing store for CurrentGainStepInfo. The constructor fills it with the 64-step table,
        /// and GetDefaultGain and GetStepCurrentGain index it without a null check.
        /// </summary>
        private SyveTra.GigabitSystem.Common.CurrentGainStepInfo _currentGainStepInfo = null;
     

        /// <summary>
        /// 27 * 0x1000000 is 0x1B000000, whose upper 16 bits equal the HightAddress 0x1B00 used by
        /// the gain send and read commands.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get
            {
                return 27 * 0x1000000;
            }
        }

        /// <summary>
        /// Layout: each register index i gets an 8-byte slot at i*8, holding red, green, blue and
        /// VRed in that order, each low byte first. The 34 slots fill bytes 0 to 271. Bytes 272 to
        /// 767 stay zero, and the four FirstRegValue words take bytes 768 to 775.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] specialGroupBytes = new byte[776];
            // For i = 2, red's register goes to bytes 16 and 17 and VRed's register goes to bytes
            // 22 and 23.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                specialGroupBytes[i * 8] = (byte)RedProperty.RegisterArray[i];
                specialGroupBytes[i * 8 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);

                specialGroupBytes[i * 8 + 2] = (byte)GreenProperty.RegisterArray[i];
                specialGroupBytes[i * 8 + 3] = (byte)(GreenProperty.RegisterArray[i] >> 8);

                specialGroupBytes[i * 8 + 4] = (byte)BlueProperty.RegisterArray[i];
                specialGroupBytes[i * 8 + 5] = (byte)(BlueProperty.RegisterArray[i] >> 8);

                specialGroupBytes[i * 8 + 6] = (byte)VRedProperty.RegisterArray[i];
                specialGroupBytes[i * 8 + 7] = (byte)(VRedProperty.RegisterArray[i] >> 8);
            }

            // The FirstRegValue block sits at a fixed offset of 768, after the zero gap, and uses
            // the same channel order and byte order as the register slots.
            specialGroupBytes[768] = (byte)RedProperty.FirstRegValue;
            specialGroupBytes[768 + 1] = (byte)(RedProperty.FirstRegValue >> 8);
            specialGroupBytes[768 + 2] = (byte)GreenProperty.FirstRegValue;
            specialGroupBytes[768 + 3] = (byte)(GreenProperty.FirstRegValue >> 8);
            specialGroupBytes[768 + 4] = (byte)BlueProperty.FirstRegValue;
            specialGroupBytes[768 + 5] = (byte)(BlueProperty.FirstRegValue >> 8);
            specialGroupBytes[768 + 6] = (byte)VRedProperty.FirstRegValue;
            specialGroupBytes[768 + 7] = (byte)(VRedProperty.FirstRegValue >> 8);

            return specialGroupBytes;
        }

        /// <summary>
        /// Inverse of GetSpecialGroupBytes. It overwrites all 34 registers of every channel and all
        /// four FirstRegValue words.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or short input before any field changes. Input longer than 776 bytes is
            // accepted, and the bytes past 775 are ignored.
            if (data == null || data.Length < 776)
            {
                return false;
            }

            // Rebuilds each ushort as low byte OR (high byte shifted left 8); for example, bytes
            // 0x20 and 0x16 give 0x1620. Bytes 272 to 767 are never read.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);
                VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            // Reads the FirstRegValue words from the fixed offset 768, which is why the length
            // check requires the full 776 bytes.
            RedProperty.FirstRegValue = (ushort)(data[768] | data[768 + 1] << 8);
            GreenProperty.FirstRegValue = (ushort)(data[768 + 2] | data[768 + 3] << 8);
            BlueProperty.FirstRegValue = (ushort)(data[768 + 4] | data[768 + 5] << 8);
            VRedProperty.FirstRegValue = (ushort)(data[768 + 6] | data[768 + 7] << 8);

            return true;
        }

        /// <summary>
        /// Packs one register index for red, green and blue only, low byte first, with VRed left
        /// out. The index is not range-checked here.
        /// </summary>
        public byte[] GetGroupBytes(int index)
        {
            // Six bytes per group: two for each of the three colour channels.
            byte[] specialGroupBytes = new byte[6]; //一组有这么多个数
            specialGroupBytes[0] = (byte)RedProperty.RegisterArray[index];
            specialGroupBytes[1] = (byte)(RedProperty.RegisterArray[index] >> 8);

            specialGroupBytes[2] = (byte)GreenProperty.RegisterArray[index];
            specialGroupBytes[3] = (byte)(GreenProperty.RegisterArray[index] >> 8);

            specialGroupBytes[4] = (byte)BlueProperty.RegisterArray[index];
            specialGroupBytes[5] = (byte)(BlueProperty.RegisterArray[index] >> 8);
            return specialGroupBytes;
        } 
        #endregion


        /// <summary>
        /// 芯片寄存器默认值设置
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Red, green and blue get the same values here except at indexes 12, 20, 21, 24, 25,
            // 26, 28 and 29. The bit-field properties read their defaults from these registers;
            // for example, register 5 = 1283 (0x503) makes RefreshMagnificationP2 read 3.
            this.RedProperty.RegisterArray[0] = 170;
            this.RedProperty.RegisterArray[1] = 426;
            this.RedProperty.RegisterArray[2] = 767;
            this.RedProperty.RegisterArray[3] = 819;
            this.RedProperty.RegisterArray[4] = 1025;
            this.RedProperty.RegisterArray[5] = 1283;
            this.RedProperty.RegisterArray[6] = 1536;
            this.RedProperty.RegisterArray[7] = 1792;
            this.RedProperty.RegisterArray[8] = 2080;
            this.RedProperty.RegisterArray[9] = 2304;
            this.RedProperty.RegisterArray[10] = 2560;
            this.RedProperty.RegisterArray[11] = 2844;
            this.RedProperty.RegisterArray[12] = 3078;
            this.RedProperty.RegisterArray[13] = 3328;
            this.RedProperty.RegisterArray[14] = 3589;
            this.RedProperty.RegisterArray[15] = 3840;
            this.RedProperty.RegisterArray[16] = 4096;
            this.RedProperty.RegisterArray[17] = 4352;
            this.RedProperty.RegisterArray[18] = 4608;
            this.RedProperty.RegisterArray[19] = 4864;
            this.RedProperty.RegisterArray[20] = 5124;
            this.RedProperty.RegisterArray[21] = 5395;
            this.RedProperty.RegisterArray[22] = 5680;
            this.RedProperty.RegisterArray[23] = 5888;
            this.RedProperty.RegisterArray[24] = 6208;
            this.RedProperty.RegisterArray[25] = 6425;
            this.RedProperty.RegisterArray[26] = 6671;
            this.RedProperty.RegisterArray[27] = 6932;
            this.RedProperty.RegisterArray[28] = 7194;
            this.RedProperty.RegisterArray[29] = 7577;
            this.RedProperty.RegisterArray[30] = 7684;
            this.RedProperty.RegisterArray[31] = 7936;
            this.RedProperty.RegisterArray[32] = 8192;
            this.RedProperty.RegisterArray[33] = 8448;
            // The green defaults follow; they differ from red only at the indexes listed above.
            this.GreenProperty.RegisterArray[0] = 170;
            this.GreenProperty.RegisterArray[1] = 426;
            this.GreenProperty.RegisterArray[2] = 767;
            this.GreenProperty.RegisterArray[3] = 819;
            this.GreenProperty.RegisterArray[4] = 1025;
            this.GreenProperty.RegisterArray[5] = 1283;
            this.GreenProperty.RegisterArray[6] = 1536;
            this.GreenProperty.RegisterArray[7] = 1792;
            this.GreenProperty.RegisterArray[8] = 2080;
            this.GreenProperty.RegisterArray[9] = 2304;
            this.GreenProperty.RegisterArray[10] = 2560;
            this.GreenProperty.RegisterArray[11] = 2844;
            this.GreenProperty.RegisterArray[12] = 3122;
            this.GreenProperty.RegisterArray[13] = 3328;
            this.GreenProperty.RegisterArray[14] = 3589;
            this.GreenProperty.RegisterArray[15] = 3840;
            this.GreenProperty.RegisterArray[16] = 4096;
            this.GreenProperty.RegisterArray[17] = 4352;
            this.GreenProperty.RegisterArray[18] = 4608;
            this.GreenProperty.RegisterArray[19] = 4864;
            this.GreenProperty.RegisterArray[20] = 5122;
            this.GreenProperty.RegisterArray[21] = 5379;
            this.GreenProperty.RegisterArray[22] = 5680;
            this.GreenProperty.RegisterArray[23] = 5888;
            this.GreenProperty.RegisterArray[24] = 6192;
            this.GreenProperty.RegisterArray[25] = 6422;
            this.GreenProperty.RegisterArray[26] = 6667;
            this.GreenProperty.RegisterArray[27] = 6932;
            this.GreenProperty.RegisterArray[28] = 7183;
            this.GreenProperty.RegisterArray[29] = 7574;
            this.GreenProperty.RegisterArray[30] = 7684;
            this.GreenProperty.RegisterArray[31] = 7936;
            this.GreenProperty.RegisterArray[32] = 8192;
            this.GreenProperty.RegisterArray[33] = 8448;
            this.BlueProperty.RegisterArray[0] = 170;
            this.BlueProperty.RegisterArray[1] = 426;
            this.BlueProperty.RegisterArray[2] = 767;
            this.BlueProperty.RegisterArray[3] = 819;
            this.BlueProperty.RegisterArray[4] = 1025;
            this.BlueProperty.RegisterArray[5] = 1283;
            this.BlueProperty.RegisterArray[6] = 1536;
            this.BlueProperty.RegisterArray[7] = 1792;
            this.BlueProperty.RegisterArray[8] = 2080;
            this.BlueProperty.RegisterArray[9] = 2304;
            this.BlueProperty.RegisterArray[10] = 2560;
            this.BlueProperty.RegisterArray[11] = 2844;
            this.BlueProperty.RegisterArray[12] = 3175;
            this.BlueProperty.RegisterArray[13] = 3328;
            this.BlueProperty.RegisterArray[14] = 3589;
            this.BlueProperty.RegisterArray[15] = 3840;
            this.BlueProperty.RegisterArray[16] = 4096;
            this.BlueProperty.RegisterArray[17] = 4352;
            this.BlueProperty.RegisterArray[18] = 4608;
            this.BlueProperty.RegisterArray[19] = 4864;
            this.BlueProperty.RegisterArray[20] = 5122;
            this.BlueProperty.RegisterArray[21] = 5411;
            this.BlueProperty.RegisterArray[22] = 5680;
            this.BlueProperty.RegisterArray[23] = 5888;
            this.BlueProperty.RegisterArray[24] = 6192;
            this.BlueProperty.RegisterArray[25] = 6422;
            this.BlueProperty.RegisterArray[26] = 6666;
            this.BlueProperty.RegisterArray[27] = 6932;
            this.BlueProperty.RegisterArray[28] = 7181;
            this.BlueProperty.RegisterArray[29] = 7574;
            this.BlueProperty.RegisterArray[30] = 7684;
            this.BlueProperty.RegisterArray[31] = 7936;
            this.BlueProperty.RegisterArray[32] = 8192;
            this.BlueProperty.RegisterArray[33] = 8448;

            // VRed gets only this one default. Its other registers and its FirstRegValue keep
            // whatever they held before.
            this.VRedProperty.RegisterArray[1] = 0;//0x9f的 数据锁存点为0
            // The red, green and blue FirstRegValue are set to 5664 (0x1620), whose low byte 0x20
            // makes ErrRedGain, ErrGreenGain and ErrBlueGain each read 32.
            this.RedProperty.FirstRegValue = 5664;
            this.GreenProperty.FirstRegValue = 5664;
            this.BlueProperty.FirstRegValue = 5664;

        }

        /// <summary>
        /// Bits 6 to 0 of register 3 store the count minus 1 in each colour channel. ToArray
        /// multiplies this count by LineScanGrayScale.
        /// </summary>
        public byte LittlePeriodCount
        {
            get
            {
                // Taking the maximum of the three channels means that if the stored fields are 3,
                // 5 and 4, the getter returns 6 even though red and blue differ.
                int count1 = UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[3], 6, 0) + 1; //小周期个数
                int count2 = UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[3], 6, 0) + 1; //小周期个数
                int count3 = UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[3], 6, 0) + 1; //小周期个数
                int max = Math.Max(Math.Max(count1, count2), count3);
                return (byte)max;
            }
            set
            {
                // The setter writes value minus 1 into all three channels, which brings them back
                // into agreement; a count of 8 stores 7.
                this.RedProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[3], 6, 0, (ushort)(value - 1));
                this.GreenProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[3], 6, 0, (ushort)(value - 1));
                this.BlueProperty.RegisterArray[3] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[3], 6, 0, (ushort)(value - 1));
            }
        }

        /// <summary>
        /// Register 4 in each colour channel. The getter returns the largest of the three fields
        /// and reports a stored 0 as 1. The setter writes the raw value, so setting 0 and then
        /// reading gives back 1.
        /// </summary>
        public byte RefreshMagnificationP1
        {
            get
            {
                //刷新倍数寄存器1 	0～15
                ushort p11 = UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[4], 4, 0);
                ushort p12 = UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[4], 4, 0);
                ushort p13 = UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[4], 4, 0);
                ushort max = Math.Max(Math.Max(p11, p12), p13);
                // The 0-to-1 substitution keeps the reported magnification from being zero;
                // register 4 default 1025 (0x401) reads as 1 either way.
                if (max == 0)
                {
                    max = 1;
                }
                return (byte)max;
            }
            set
            {
                this.RedProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[4], 4, 0, value);
                this.GreenProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[4], 4, 0, value);
                this.BlueProperty.RegisterArray[4] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[4], 4, 0, value);
            }
        }

        /// <summary>
        /// Same scheme as RefreshMagnificationP1, using register 5: maximum of the three channels,
        /// 0 reported as 1, setter writes the raw value.
        /// </summary>
        public byte RefreshMagnificationP2
        {
            get
            {
                //刷新倍数寄存器2 	0～15
                ushort p21 = UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[5], 4, 0);
                ushort p22 = UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[5], 4, 0);
                ushort p23 = UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[5], 4, 0);
                ushort max = Math.Max(Math.Max(p21, p22), p23);
                if (max == 0)
                {
                    max = 1;
                }
                return (byte)max;

            }
            set
            {
                this.RedProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[5], 4, 0, value);
                this.GreenProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[5], 4, 0, value);
                this.BlueProperty.RegisterArray[5] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[5], 4, 0, value);
            }
        }


        /// <summary>
        /// The two-bit field in register 6 encodes 1, 1, 2 and 4 for stored values 0, 1, 2 and 3.
        /// The default register value 1536 (0x600) has both bits clear, so this reads 1.
        /// </summary>
        public byte RefreshMagnificationP3
        {
            get
            {
                //刷新倍数寄存器3 	0～3
                ushort p31 = UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[6], 1, 0);
                ushort p32 = UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[6], 1, 0);
                ushort p33 = UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[6], 1, 0);
                ushort max = Math.Max(Math.Max(p31, p32), p33);
                // Both 0 and 1 read as 1, 2 reads as itself, and the stored 3 reads as 4.
                if (max == 0 || max == 1)
                {
                    max = 1;
                }
                else if (max == 3)
                {
                    max = 4;
                }
                return (byte)max;
            }
            set
            {
                // Only 4 is translated, to 3. Other values are stored as given, so writing 2 then
                // reading returns 2, and writing 4 then reading returns 4.
                int realVal = value;
                if (value == 4)
                {
                    // 3 at register, means 4
                    realVal = 3;
                }
                this.RedProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[6], 1, 0, (ushort)realVal);
                this.GreenProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[6], 1, 0, (ushort)realVal);
                this.BlueProperty.RegisterArray[6] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[6], 1, 0, (ushort)realVal);
            }
        }


        /// <summary>
        /// Register 8, bits 7 to 0, stores the grayscale divided by 4 in each colour channel. The
        /// getter takes the maximum of the three and multiplies it by 4, so the default 2080
        /// (0x820) reads as 32 * 4 = 128.
        /// </summary>
        public int LineScanGrayScale
        {
            get
            {
                int count1 = UShortOperation.GetBitsValue(this.RedProperty.RegisterArray[8], 7, 0) ;
                int count2 = UShortOperation.GetBitsValue(this.GreenProperty.RegisterArray[8], 7, 0) ;
                int count3 = UShortOperation.GetBitsValue(this.BlueProperty.RegisterArray[8], 7, 0) ;
                int max = Math.Max(Math.Max(count1, count2), count3);
                // Multiplying by 4 means the property only ever reports multiples of 4.
                max = max * 4;
                return (ushort)max;
            }
            set
            {
                int v = value;
                // Integer division truncates: writing 130 stores 32, which reads back as 128.
                v = v / 4;
                this.RedProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.RedProperty.RegisterArray[8], 7, 0, (ushort)v);
                this.GreenProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.GreenProperty.RegisterArray[8], 7, 0, (ushort)v);
                this.BlueProperty.RegisterArray[8] = UShortOperation.SetBitsValue(this.BlueProperty.RegisterArray[8], 7, 0, (ushort)v);
            }
        }

        /// <summary>
        /// Bit 1 of VRed register 0. This bit also forms the low bit of the TestGain field.
        /// </summary>
        public bool IsGammaDllMode
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 1, 1) > 0;
            }
            set
            {
                VRedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        #region ICurrentGainChip 成员
        /// <summary>
        /// The int is truncated to a byte when stored in RedProperty.Gain, so 300 is stored as 44;
        /// the same holds for the other three gain setters.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.Gain;
            }
            set
            {
                RedProperty.Gain = (byte)value;
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (byte)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (byte)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (byte)value;
            }
        }
        /// <summary>
        /// Reports true for this chip through ICurrentGainChip.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Stored and returned as given; nothing in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Returns the cached table. A value assigned through the setter is used by the other
            // gain methods and is returned by this getter.
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 64 steps whose gain is the product of a bank factor, a local factor and a
        /// register factor. Each step's RegistorValue equals its index.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainstepInfo = new CurrentGainStepInfo();
            // The loop and GetGainRange both depend on this count; GetGainRange reads the last
            // step at index TotalStep - 1.
            gainstepInfo.TotalStep = 64;
            float val1 = 1f;//BANK MUL
            float val2 = 1f;//局部MUL
            float val3 = 1;//原寄存器值 R0,R1 and R32

            for (int i = 0; i < gainstepInfo.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();

                //BANK MUL
                if (i < 32)
                {
                    // Steps 0 to 31 get a bank factor of 0.25; steps 32 to 63 get 1.
                    val1 = 1.0f / 4f; //BANK MUL 
                }
                else
                {
                    val1 = 1;
                }

                //局部MUL
                if (i < 16 || (i < 48 && i > 31))
                {
                    // Steps 0 to 15 and 32 to 47 get a local factor of 0.5; steps 16 to 31 and 48
                    // to 63 get 1.
                    val2 = 0.5f; //局部 MUL
                }
                else
                {
                    val2 = 1;
                }
                // 寄存器值
                val3 = 1 + i % 16 / 16.0f;

                // The register factor is 1 + (i % 16) / 16, rising from 1 to 1.9375 within each
                // block of 16. Step 0 gives 0.25 * 0.5 * 1 = 0.125, step 20 gives 0.25 * 1 * 1.25
                // = 0.3125, and step 63 gives 1 * 1 * 1.9375 = 1.9375.
                gainMapping.CurrentGain = val1 * val2 * val3;
                gainMapping.RegistorValue = i;
                gainstepInfo.GainStepMapping.Add(i, gainMapping);

            }

            return gainstepInfo;
        }

        /// <summary>
        /// Current = 0.6 * gain * 24000 / resistance. Gain 1.5625 with resistance 1000 gives 22.5.
        /// A resistance of 0 makes the float division return infinity or NaN instead of throwing.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float iCalculateCurrent = 0;
            iCalculateCurrent = 0.6f * currentGain * 24 * 1000 / resitanceValue;

            return iCalculateCurrent;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain: gain = current * resistance / 14400. Current 22.5 with
        /// resistance 1000 gives back 1.5625.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float iCalculateCurrent = 0;
            iCalculateCurrent = current * resitanceValue / (0.6f * 24 * 1000);
            return iCalculateCurrent;
        }

        /// <summary>
        /// The default is step 57, which is looked up in the current table. In the built-in table,
        /// step 57 has register value 57 and gain 1 * 1 * (1 + 9/16) = 1.5625.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 57;

            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// First treats the register value as a step, clamped above to the last step only, and
        /// takes that step's gain. It then scans for an entry whose RegistorValue matches and, if
        /// one is found, uses its key and gain instead.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            // Register values above 63 are pulled down to step 63 in the default table, so 70
            // yields step 63 with gain 1.9375.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;

            // The scan matters only when a table set through CurrentGainStepInfo maps register
            // values to different steps. In the built-in table, each register value equals its
            // step, so the result is unchanged.
            foreach (var item in _currentGainStepInfo.GainStepMapping)
            {
                if (item.Value.RegistorValue == registorValue)
                {
                    step = item.Key;
                    currentGain = item.Value.CurrentGain;
                    break;
                }
            }
        }

        /// <summary>
        /// Both outputs are preset to 0, so with no table both stay 0. With the built-in table, the
        /// minimum is 0.125 and the maximum is 1.9375.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // Uses the first step for the minimum and the last step for the maximum, which assumes
            // gains rise with step number as in the built-in table.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Returns a single special-group write carrying the full 776-byte image. The image is
        /// taken when this method is called, so property changes made afterwards are not included.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> registorCmds = new List<RegisterCmdInfo>();
            // High address 0x1B00 with low address 0 matches SpecialRegisterAddr (0x1B000000).
            RegisterCmdInfo specialCmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.RT_SpecialGroup,
                RegisterData = this.GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress()
                {
                    HightAddress = 0x1B00,
                    LowAddress = 0
                }
            };
            registorCmds.Add(specialCmd);

            return registorCmds;
        }


        public List<SyveTra.GigabitSystem.Common.ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> hsubParamTable = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new SyveTra.GigabitSystem.Common.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0
                    }
                }

            };
            return null;
        }

        #endregion

        /// <summary>
        /// Low byte (bits 7 to 0) of red's FirstRegValue. That word travels in bytes 768 and 769 of
        /// the special-group image. The setter leaves the upper byte unchanged.
        /// </summary>
        public int ErrRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 7, 0);
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Same field as ErrRedGain, in green's FirstRegValue (bytes 770 and 771 of the image).
        /// </summary>
        public int ErrGreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.FirstRegValue, 7, 0);
            }
            set
            {
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Same field as ErrRedGain, in blue's FirstRegValue (bytes 772 and 773 of the image).
        /// </summary>
        public int ErrBlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.FirstRegValue, 7, 0);
            }
            set
            {
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Same field as ErrRedGain, in VRed's FirstRegValue (bytes 774 and 775 of the image).
        /// SetChipRegisterDefaultValue does not set it.
        /// </summary>
        public int ErrVRedGain
        {
            get
            {
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 7, 0);
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 7, 0, (ushort)value);
            }
        }

        /// <summary>
        /// 一键关闭坏点时备份Gain
        /// </summary>
        public void ReturnErrGain()
        {
            // Copies each colour channel's Gain byte into the low byte of its FirstRegValue.
            // ErrVRedGain is not changed here.
            this.ErrRedGain = RedGain;
            this.ErrGreenGain = GreenGain;
            this.ErrBlueGain = BlueGain;
        }
    }
}
