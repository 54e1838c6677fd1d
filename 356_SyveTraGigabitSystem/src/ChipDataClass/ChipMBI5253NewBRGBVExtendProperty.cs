/*
 * Keeps one chip's configuration as four parallel sets of 16-bit registers (red, green, blue and
 * VRed) and translates between them, named chip options and the byte blocks exchanged with the
 * scan board. The option properties have no fields of their own: they read and write bit fields
 * inside those registers. Six of them read from red and mirror every write into red, green and
 * blue, while IsAdvancedMode and IsGammaDllMode use VRed alone. ToArray copies registers 0, 2 and
 * 3 (register 3 without VRed) plus four compensation bytes to fixed offsets of a parameter block.
 * The special-group methods pack all 14 registers of all four channels into one 112-byte block,
 * which the point-detect write and read commands use. A 64-step gain table built in the
 * constructor serves the current-gain lookups; the constructor does not call
 * SetChipRegisterDefaultValue, so the registers keep their initial channel values until that runs
 * or data is loaded.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the ChipBaseExtendPropey contract, so a composition container
    /// that imports that base type can discover this chip class.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI5253NewBRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
        , IFirstGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        #region 成员变量

        /// <summary>
        /// Number of 16-bit registers per channel handled here, indices 0 to 13; the special group
        /// is REG_LENGTH × 8 = 112 bytes because each register index carries 2 bytes for each of
        /// the four channels.
        /// </summary>
        public readonly int REG_LENGTH = 14;

        /// <summary>
        /// Red is the reference copy: FailureLEDElimination, GclkAddedNumer, EnGCLKMutiRate,
        /// SubField, GrayDepth and ScanCount all read their bits from RedProperty, while their
        /// setters write the same bits into red, green and blue.
        /// </summary>
        public ChipMBI5253NewBExtendProperty RedProperty { get; set; } = new ChipMBI5253NewBExtendProperty();
        public ChipMBI5253NewBExtendProperty GreenProperty { get; set; } = new ChipMBI5253NewBExtendProperty();
        public ChipMBI5253NewBExtendProperty BlueProperty { get; set; } = new ChipMBI5253NewBExtendProperty();
        /// <summary>
        /// Fourth register set; among the option properties only IsAdvancedMode and IsGammaDllMode
        /// touch it, and it fills the last two bytes of each 8-byte slot in the first, third and
        /// special group layouts.
        /// </summary>
        public ChipMBI5253NewBExtendProperty VRedProperty { get; set; } = new ChipMBI5253NewBExtendProperty();

        /// <summary>
        /// 8 bytes = four channels × one 16-bit register; reported as the length of both the first
        /// and the third group.
        /// </summary>
        private readonly int RegistorDataLen = 8;
        /// <summary>
        /// Shared value returned by FirstStartIndex, ThirdDataStartIndex and FourthStartIndex as
        /// each group's offset in configuration data.
        /// </summary>
        private readonly int ScannerCMDRegistorStartIndex = 0x2000000;
        /// <summary>
        /// Only stored and returned through GainMappingScale; nothing in this class reads it
        /// otherwise.
        /// </summary>
        private int _gainMappingScale { get; set; } = 0;

        /// <summary>
        /// 电流增益对应关系
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo { get; set; } = null;

        /// <summary>
        /// 坏点检测相关的参数
        /// </summary>
        PointDetectParameter _pointDetectParameter { get; set; } = null;

        #endregion
        /// <summary>
        /// Field initializers have already created the four channel properties when this body runs,
        /// so reading RedProperty and VRedProperty here is valid.
        /// </summary>
        public ChipMBI5253NewBRGBVExtendProperty()
        {
            ChipType = ChipType.Chip_MBI5253NewB;

            // Built once per instance; GetDefaultGain, GetStepCurrentGain and GetGainRange look
            // values up in this table, and replacing it through CurrentGainStepInfo changes their
            // results.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Threshold is the red grade plus 1 here, and GetPointDetectRegistorCmdInfo converts
            // back with Threshold − 1, so the two stay inverse; for example, a grade of 2 gives
            // threshold value 3 and back again.
            _pointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.ThreeImages,
                IsUseThreshold = true,
                Threshold = (ThresholdType)(RedProperty.DislodgeBadPointsGrade + 1),
                ThresholdGradeCount = 8,
                ConfigGroupType = ChipCommonData.RegisterGroupType.ThirdGroup,
                IsNeedConfigRegister = true,
                TheTallyMode = 0
            };
            IsNeedConfigureReg = true;

            // Reads VRed register 0 bit 1, so the inherited IsSetLowEffectGamma flag starts
            // consistent with the register; the IsGammaDllMode setter and FromSpecialGroupBytes
            // keep it in step afterwards.
            IsSetLowEffectGamma = IsGammaDllMode;
        }

        /// <summary>
        /// Returns false for null or for any other type, leaving obj untouched in both cases.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5253NewBRGBVExtendProperty))
            {
                return false;
            }

            // The option setters below write bits into item's channel registers; IsGammaDllMode
            // also updates item.IsSetLowEffectGamma as a side effect.
            ChipMBI5253NewBRGBVExtendProperty item = (ChipMBI5253NewBRGBVExtendProperty)obj;
            //芯片自己的属性
            item.IsGammaDllMode = this.IsGammaDllMode;
            item.FailureLEDElimination = this.FailureLEDElimination;
            item.GclkAddedNumer = this.GclkAddedNumer;
            item.EnGCLKMutiRate = this.EnGCLKMutiRate;
            item.GrayDepth = this.GrayDepth;
            item.SubField = this.SubField;
            item.IsAdvancedMode = this.IsAdvancedMode;

            // Runs after the bit-level copies, so whatever the channel CopyTo methods copy takes
            // precedence over those bits. && short-circuits: if the red copy fails, green, blue
            // and VRed are not copied and false is returned with item partly updated.
            if (this.RedProperty.CopyTo(item.RedProperty) && GreenProperty.CopyTo(item.GreenProperty)
                && this.BlueProperty.CopyTo(item.BlueProperty) && this.VRedProperty.CopyTo(item.VRedProperty)
                )
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            // The target is a freshly constructed instance, so its gain table and point-detect
            // parameters come from construction rather than from this object; null is returned
            // when CopyTo fails.
            ChipMBI5253NewBRGBVExtendProperty item = new ChipMBI5253NewBRGBVExtendProperty();
            if (this.CopyTo(item))
            {
                return item;
            }
            return null;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Requires at least 512 bytes (the highest index written is 250); a null or shorter
            // buffer returns false with nothing written.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            //带外参数
            data[35] = 0x3;  //PWM 刷新率

            // The low-ash compensation values go to fixed offsets, Two at 219, One at 220 and the
            // 5253 variants at 100 and 101; FromArray reads the same four offsets back.
            data[219] = scanProperty.LowAshCompensationTwo;
            data[220] = scanProperty.LowAshCompensationOne;
            data[100] = scanProperty.LowAshCompensationOne5253;
            data[101] = scanProperty.LowAshCompensationTwo5253;

            //芯片第一组配置寄存器
            byte[] dataBuff = GetFirstGroupBytes();
            if (dataBuff != null)
            {
                // Register 0 of red, green, blue and VRed fills bytes 141 to 148; 141 is 0x8D, the
                // value FirstRegisterAddr reports.
                System.Array.Copy(dataBuff, 0, data, 141, dataBuff.Length);
            }

            //芯片第三组配置寄存器
            dataBuff = GetThirdGroupBytes();
            if (dataBuff != null)
            {
                // Register 2 of all four channels fills bytes 113 to 120; 113 is 0x71, matching
                // ThirdRegisterAddr.
                System.Array.Copy(dataBuff, 0, data, 113, dataBuff.Length);
            }
            //芯片第四组配置寄存器 
            dataBuff = GetFourthGroupBytes();
            if (dataBuff != null)
            {
                // Register 3 of red, green and blue only, 6 bytes at 245 to 250; 245 is 0xF5,
                // matching FourthRegisterAddr.
                System.Array.Copy(dataBuff, 0, data, 245, dataBuff.Length);
            }

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Needs only 256 bytes because it reads just the four low-ash bytes, the highest at
            // index 220; the register groups that ToArray writes are not parsed here.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            //带外参数 
            scanProperty.LowAshCompensationTwo = data[219];
            scanProperty.LowAshCompensationOne = data[220];
            scanProperty.LowAshCompensationOne5253 = data[100];
            scanProperty.LowAshCompensationTwo5253 = data[101];

            return true;
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x0;
            }
        }
        #region 扩展属性

        /// <summary>
        /// 暗发光消除开启/失能开关。 
        /// 0：关闭
        /// 1：开启
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                // Bit 13 of register 0, read from red only; the setter writes the same bit in red,
                // green and blue and leaves VRed unchanged.
                return SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 13, 13) == 1;
            }
            set
            {
                RedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 13, 13, (UInt16)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 13, 13, (UInt16)(value ? 1 : 0));
                BlueProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 13, 13, (UInt16)(value ? 1 : 0));
            }

        }
        /// <summary>
        /// GCLK在原frame clock基础上增加的个数 
        /// [0]=0:0个
        /// [1]=1:4个	
        /// [2]=2:8个	
        /// [3]= 3:12个	
        /// [4]= 4:16个
        /// [5]= 5:20个	
        /// [6]= 6:24个	
        /// [7]= 7:28个(default)
        /// </summary>
        public byte GclkAddedNumer
        {
            get
            {
                // The field at bits 11..9 counts in units of 4, so field 5 reads as 20. The setter
                // divides by 4 with truncation, so setting 22 stores 5 and reads back 20; the
                // default register 4 value 0x1F leaves this field at 0.
                return (byte)(SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[4], 11, 9) * 4);
            }
            set
            {
                RedProperty.RegisterArray[4] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[4], 11, 9, (byte)(value / 4));
                GreenProperty.RegisterArray[4] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[4], 11, 9, (byte)(value / 4));
                BlueProperty.RegisterArray[4] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[4], 11, 9, (byte)(value / 4));
            }

        }
        /// <summary>
        /// 通过GCLK倍频的方式加快刷新频率，等同于在frame clock基础上增加的个数gclk_addedNum[2:0]。
        /// 0：无作用	
        /// 1：【default】
        /// </summary>
        public bool EnGCLKMutiRate
        {
            get
            {
                // Bit 6 of register 0 in red; any nonzero read counts as enabled.
                return SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 6, 6) > 0;
            }
            set
            {
                RedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 6, 6, (UInt16)(value ? 1 : 0));
                GreenProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 6, 6, (UInt16)(value ? 1 : 0));
                BlueProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 6, 6, (UInt16)(value ? 1 : 0));
            }

        }
        /// <summary>
        /// 扫描次数
        /// 0：当前帧扫描1次	
        /// 1：当前帧扫描2次	
        /// </summary>
        public byte SubField
        {
            // Bit 10 of register 1 holds the count minus one: 1 stores 0 and 2 stores 1, and the
            // getter adds 1 back, so the meaningful values are 1 and 2.
            get {   return (byte)(SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[1], 10, 10) + 1);}
            set {
                RedProperty.RegisterArray[1] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 10, 10, (UInt16)(value-1));
                GreenProperty.RegisterArray[1] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 10, 10, (UInt16)(value - 1));
                BlueProperty.RegisterArray[1] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 10, 10, (UInt16)(value - 1));
            }
              
        }
        /// <summary>
        /// 灰度 [13,14]
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // The bit is inverted: 0 means 14 and 1 means 13. The default register 0 value
                // 0x031B has bit 7 clear, so GrayDepth reads 14.
                byte area = (byte)SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 7, 7); //0 14 ； 1 13
                return (byte)((byte)(1 - area) + 13);
            }
            set
            {
               //[13,14]
               byte area = value;
               // Out-of-range inputs are clamped first, so 12 becomes 13 and 16 becomes 14; then
               // 13 writes bit value 1 and 14 writes 0.
               if (area < 13)               
                    area = 13;            
               if (area > 14)               
                    area = 14;       
                RedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 7, 7, (UInt16)((byte)(1 - (byte)(area - 13)) & 0x1));
                GreenProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 7, 7, (UInt16)((byte)(1 - (byte)(area - 13)) & 0x1));
                BlueProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 7, 7, (UInt16)((byte)(1 - (byte)(area - 13)) & 0x1));

            }

        }
        /// <summary>
        /// 扫描模块的数量
        /// </summary>
        public byte ScanCount
        {
            get
            {
                // The stored value is the count minus one, split across two registers: the low 5
                // bits sit in register 0 bits 12..8 and bit 5 sits in register 6 bit 2, giving
                // counts from 1 to 64.
                byte scanLowValue= (byte)(SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 12, 8) & 0x1F);
                byte scanHighValue= (byte)SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(RedProperty.RegisterArray[6], 2, 2);
                // Example: count 40 stores 39 = 0b100111, so 7 goes to register 0 and 1 to
                // register 6, and reading gives (7 | 1<<5) + 1 = 40. With defaults 0x031B and
                // register 6 = 0, the count reads 3 + 1 = 4.
                return (byte)((scanLowValue | (scanHighValue<<5)) + 1);
            }
            set
            {
                // Setting 0 wraps around: 0 − 1 = −1 masks to 31 here and to 1 in register 6, so
                // the count reads back as 64.
                RedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 12, 8, (UInt16)((value -1) & 0x1F));
                GreenProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 12, 8, (UInt16)((value - 1) & 0x1F));
                BlueProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 12, 8, (UInt16)((value - 1) & 0x1F));

                RedProperty.RegisterArray[6] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(RedProperty.RegisterArray[6], 2, 2, (UInt16)(((value - 1) >> 5) & 0x1));
                GreenProperty.RegisterArray[6] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(GreenProperty.RegisterArray[6], 2, 2, (UInt16)(((value - 1) >> 5) & 0x1));
                BlueProperty.RegisterArray[6] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(BlueProperty.RegisterArray[6], 2, 2, (UInt16)(((value - 1) >> 5) & 0x1));


            }
        }

        /// <summary>
        /// 控制VR的特殊模式
        ///  0：正常模式
        /// 1：增强驱动能力
        /// </summary>
        public bool IsAdvancedMode
        {
            // Bit 0 of VRed register 0; only the VRed channel holds this option.
            get { return SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 0, 0) == 1; }
            set
            {
                VRedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 0, 0, (UInt16)(value ? 1 : 0));
            }
        }

        public bool IsGammaDllMode
        {
            get
            {
                // Bit 1 of VRed register 0; any nonzero read counts as set.
                return SyveTra.GigabitSystem.ChipDataClass.UShortOperation.GetBitsValue(VRedProperty.RegisterArray[0], 1, 1) > 0;
            }
            set
            {
                VRedProperty.RegisterArray[0] = SyveTra.GigabitSystem.ChipDataClass.UShortOperation.SetBitsValue(VRedProperty.RegisterArray[0], 1, 1, (UInt16)(value ? 1 : 0));
                // Keeps the inherited IsSetLowEffectGamma flag equal to the register bit; loading
                // registers directly bypasses this setter, which is why FromSpecialGroupBytes
                // refreshes the flag itself.
                IsSetLowEffectGamma = value;
            }
        }
        #endregion

        #region 特殊组属性的实现
        public int SpecialDataLen
        {
            // 14 registers × 8 bytes = 112, the size GetSpecialGroupBytes produces,
            // FromSpecialGroupBytes requires and the point-detect read command requests.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 特殊组寄存器的地址，跟芯片手册位移定义
        /// Different chips have different register addresses.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // Its upper and lower 16-bit halves, 0x1B00 and 0x0, are the HightAddress and
            // LowAddress pair used by the gain and point-detect commands below.
            get { return 0x1B000000; }
        }

        /// <summary>
        /// 获取特殊组寄存器值
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // REG_LENGTH*6 + REG_LENGTH*2 is 112 bytes. Register index i owns slot i*8, holding
            // little-endian pairs for red, green, blue and VRed in that order; for example, red
            // register 0 = 0x031B gives 0x1B at byte 0 and 0x03 at byte 1.
            byte[] specialGroupBytes = new byte[REG_LENGTH * 6 + REG_LENGTH * 2];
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
            return specialGroupBytes;
        }
        /// <summary>
        /// 修改对应的值,写死7位 为0
        /// </summary>
        /// <param name="i"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public byte[] GetMySpecialGroupBytes(int i, bool value)
        {
            // Builds one 8-byte slot for register i in the special-group layout, except that the
            // VRed pair is set to zero.
            byte[] xbuff = new byte[8];
            xbuff[0] = (byte)RedProperty.RegisterArray[i];
            xbuff[1] = (byte)(RedProperty.RegisterArray[i] >> 8);
            xbuff[2] = (byte)GreenProperty.RegisterArray[i];
            xbuff[3] = (byte)(GreenProperty.RegisterArray[i] >> 8);
            xbuff[4] = (byte)BlueProperty.RegisterArray[i];
            xbuff[5] = (byte)(BlueProperty.RegisterArray[i] >> 8);
            xbuff[6] = 0;
            xbuff[7] = 0;

            if (value)
            {
                // Passes only each channel's high byte through ByteOperation.GetBitsValue over
                // bits 6..0; the low bytes stay as read.
                xbuff[1] = ByteOperation.GetBitsValue(xbuff[1], 6, 0);
                xbuff[3] = ByteOperation.GetBitsValue(xbuff[3], 6, 0);
                xbuff[5] = ByteOperation.GetBitsValue(xbuff[5], 6, 0);
            }
            return xbuff;
        }

        /// <summary>
        /// 设置特殊组寄存器的值 
        /// </summary>
        /// <param name="data"></param>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null) { return false; }
            // Bytes beyond 112 are ignored; a short buffer returns false before any register
            // changes, so no partial update happens.
            if (data.Length < REG_LENGTH * 8) { return false; }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Little-endian decode that mirrors GetSpecialGroupBytes: the low byte plus the
                // high byte shifted left by 8.
                RedProperty.RegisterArray[i] = (UInt16)(data[i * 8] + (data[i * 8 + 1] << 8));
                GreenProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                BlueProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                VRedProperty.RegisterArray[i] = (UInt16)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }
            // The load may have changed bit 1 of VRed register 0, so the inherited flag is
            // refreshed the same way the constructor sets it.
            IsSetLowEffectGamma = IsGammaDllMode;
            return true;
        }

        #endregion

        /// <summary>
        /// Loads fixed defaults into all 14 registers of red, green and blue and leaves VRed as it
        /// is. With these values FailureLEDElimination and EnGCLKMutiRate read false, GrayDepth 14,
        /// SubField 1, GclkAddedNumer 0 and ScanCount 4.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.RegisterArray[0] = 0x031B;
            RedProperty.RegisterArray[1] = 0x480E;
            RedProperty.RegisterArray[2] = 0x7FFF;
            RedProperty.RegisterArray[3] = 0x7FFF;
            RedProperty.RegisterArray[4] = 0x1F;
            RedProperty.RegisterArray[5] = 0x0000;
            RedProperty.RegisterArray[6] = 0x0;
            RedProperty.RegisterArray[7] = 0x0;
            RedProperty.RegisterArray[8] = 0x0;
            RedProperty.RegisterArray[9] = 0x0;
            RedProperty.RegisterArray[10] = 0x0;
            RedProperty.RegisterArray[11] = 0x0;
            RedProperty.RegisterArray[12] = 0x0;
            RedProperty.RegisterArray[13] = 0x0;

            GreenProperty.RegisterArray[0] = 0x031B;
            GreenProperty.RegisterArray[1] = 0x480E;
            GreenProperty.RegisterArray[2] = 0x7FFF;
            GreenProperty.RegisterArray[3] = 0x7FFF;
            GreenProperty.RegisterArray[4] = 0x1F;
            GreenProperty.RegisterArray[5] = 0x0000;
            GreenProperty.RegisterArray[6] = 0x0;
            GreenProperty.RegisterArray[7] = 0x0;
            GreenProperty.RegisterArray[8] = 0x0;
            GreenProperty.RegisterArray[9] = 0x0;
            GreenProperty.RegisterArray[10] = 0x0;
            GreenProperty.RegisterArray[11] = 0x0;
            GreenProperty.RegisterArray[12] = 0x0;
            GreenProperty.RegisterArray[13] = 0x0;

            BlueProperty.RegisterArray[0] = 0x031B;
            BlueProperty.RegisterArray[1] = 0x480E;
            BlueProperty.RegisterArray[2] = 0x7FFF;
            BlueProperty.RegisterArray[3] = 0x7FFF;
            BlueProperty.RegisterArray[4] = 0x1F;
            BlueProperty.RegisterArray[5] = 0x0000;
            BlueProperty.RegisterArray[6] = 0x0;
            BlueProperty.RegisterArray[7] = 0x0;
            BlueProperty.RegisterArray[8] = 0x0;
            BlueProperty.RegisterArray[9] = 0x0;
            BlueProperty.RegisterArray[10] = 0x0;
            BlueProperty.RegisterArray[11] = 0x0;
            BlueProperty.RegisterArray[12] = 0x0;
            BlueProperty.RegisterArray[13] = 0x0;
        }


        #region 第一组寄存器

        /// <summary>
        /// 第一组寄存器的数据长度
        /// </summary>
        public int FirstDataLen
        {
            // Four channels × 2 bytes, the same length as the array GetFirstGroupBytes builds.
            get { return this.RegistorDataLen; }
        }

        /// <summary>
        /// 第一组寄存器在配置数据中的位置偏移
        /// </summary>
        public int FirstStartIndex
        {
            get { return this.ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第一组寄存器的地址，跟芯片手册位移定义
        /// Different chips have different register addresses.
        /// </summary>
        public int FirstRegisterAddr
        {
            // 0x8D = 141, the byte offset at which ToArray places this group.
            get { return 0x8D; }
        }

        /// <summary>
        /// 获取第一组寄存器值
        /// </summary>
        /// <returns></returns>
        public byte[] GetFirstGroupBytes()
        {
            // Register 0 of red, green, blue and VRed as little-endian pairs; the same 8 bytes
            // form slot 0 of the special group and the payload of GetCurrentGainSendCmds.
            byte[] firstGroupBytes = new byte[4 * 2];
            //第一组寄存器
            firstGroupBytes[0] = (byte)RedProperty.RegisterArray[0];
            firstGroupBytes[1] = (byte)(RedProperty.RegisterArray[0] >> 8);
            firstGroupBytes[2] = (byte)GreenProperty.RegisterArray[0];
            firstGroupBytes[3] = (byte)(GreenProperty.RegisterArray[0] >> 8);
            firstGroupBytes[4] = (byte)BlueProperty.RegisterArray[0];
            firstGroupBytes[5] = (byte)(BlueProperty.RegisterArray[0] >> 8);
            firstGroupBytes[6] = (byte)VRedProperty.RegisterArray[0];
            firstGroupBytes[7] = (byte)(VRedProperty.RegisterArray[0] >> 8);


            return firstGroupBytes;
        }

        /// <summary>
        /// 设置第一组寄存器的值 
        /// </summary>
        /// <param name="data"></param>
        public bool FromFirstGroupBytes(byte[] data)
        {
            return true;
        }
        /// <summary>
        /// 获取写第一组寄存器的命令列表
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region 第三组寄存器
        /// <summary>
        /// 第三组寄存器的数据长度
        /// </summary>
        public int ThirdDataLen
        {
            get { return this.RegistorDataLen; }
        }

        /// <summary>
        /// 第三组寄存器在配置数据中的位置偏移
        /// </summary>
        [XmlIgnore]
        public int ThirdDataStartIndex
        {
            get { return this.ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第三组寄存器的地址，跟芯片手册位移定义
        /// Different chips have different register addresses.
        /// </summary>
        [XmlIgnore]
        public int ThirdRegisterAddr
        {
            // 0x71 = 113, the offset ToArray uses for this group.
            get { return 0x71; }
        }

        /// <summary>
        /// 获取第三组寄存器值
        /// </summary>
        /// <returns></returns>
        public byte[] GetThirdGroupBytes()
        {
            // Register 2 of all four channels, little-endian, in the same channel order as the
            // first group.
            byte[] secondGroupBytes = new byte[4 * 2];
            //第三组寄存器
            secondGroupBytes[0] = (byte)RedProperty.RegisterArray[2];
            secondGroupBytes[1] = (byte)(RedProperty.RegisterArray[2] >> 8);
            secondGroupBytes[2] = (byte)GreenProperty.RegisterArray[2];
            secondGroupBytes[3] = (byte)(GreenProperty.RegisterArray[2] >> 8);
            secondGroupBytes[4] = (byte)BlueProperty.RegisterArray[2];
            secondGroupBytes[5] = (byte)(BlueProperty.RegisterArray[2] >> 8);
            secondGroupBytes[6] = (byte)VRedProperty.RegisterArray[2];
            secondGroupBytes[7] = (byte)(VRedProperty.RegisterArray[2] >> 8);
            return secondGroupBytes;
        }

        /// <summary>
        /// 设置第三组寄存器的值 
        /// </summary>
        /// <param name="data"></param>
        public bool FromThirdGroupBytes(byte[] data)
        {
            return true;
        }

        /// <summary>
        /// 获取写第三组寄存器的命令列表
        /// </summary>
        /// <returns></returns>
        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region 第四组寄存器

        /// <summary>
        /// 第四组寄存器的数据长度
        /// </summary>
        [XmlIgnore]
        public int FourthDataLen
        {
            // Only three channels: VRed register 3 is not included, so this group is 6 bytes
            // rather than 8.
            get { return 3 * 2; }
        }

        /// <summary>
        /// 第四组寄存器在配置数据中的位置偏移
        /// </summary>
        [XmlIgnore]
        public int FourthStartIndex
        {
            get { return this.ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// 第四组寄存器的地址，跟芯片手册位移定义
        /// Different chips have different register addresses.
        /// </summary>
        [XmlIgnore]
        public int FourthRegisterAddr
        {
            // 0xF5 = 245, the ToArray offset for this group.
            get { return 0xF5; }
        }

        /// <summary>
        /// 获取第四组寄存器值
        /// </summary>
        /// <returns></returns>
        public byte[] GetFourthGroupBytes()
        {
            // Register 3 of red, green and blue; the 6-byte array matches FourthDataLen.
            byte[] thirdGroupBytes = new byte[3 * 2];
            //第四组寄存器
            thirdGroupBytes[0] = (byte)RedProperty.RegisterArray[3];
            thirdGroupBytes[1] = (byte)(RedProperty.RegisterArray[3] >> 8);
            thirdGroupBytes[2] = (byte)GreenProperty.RegisterArray[3];
            thirdGroupBytes[3] = (byte)(GreenProperty.RegisterArray[3] >> 8);
            thirdGroupBytes[4] = (byte)BlueProperty.RegisterArray[3];
            thirdGroupBytes[5] = (byte)(BlueProperty.RegisterArray[3] >> 8);

            return thirdGroupBytes;
        }

        /// <summary>
        /// 设置第四组寄存器的值 
        /// </summary>
        /// <param name="data"></param>
        public bool FromFourthGroupBytes(byte[] data)
        {
            return true;
        }

        /// <summary>
        /// 获取写第四组寄存器的命令列表
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region ICurrentGainChip
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }
            // The int is cast to byte with no range check, so in an unchecked context 300 is
            // stored as 44; the other three channel gains behave the same way.
            set { RedProperty.CurrentGain = (byte)value; }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.CurrentGain; }
            set { GreenProperty.CurrentGain = (byte)value; ; }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.CurrentGain; }
            set { BlueProperty.CurrentGain = (byte)value; ; }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.CurrentGain; }
            set { VRedProperty.CurrentGain = (byte)value; ; }
        }

        /// <summary>
        /// 是否需要发送控制字之前单独写属性字
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            get { return _gainMappingScale; }
            set { _gainMappingScale = value; }
        }


        /// <summary>
        /// 开关灯电流增益对应关系
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }
        #endregion

        #region ICurrentGainChip
        /// <summary>
        /// Builds 64 entries in which the register value equals the step and the gain rises
        /// linearly from 0.125 at step 0 to 1.0 at step 63; for example, step 27 gives (12.5 +
        /// 27/63 × 87.5)/100 = 0.5.
        /// </summary>
        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            //电流增益区间划分

            info.TotalStep = 64;
            for (int step = 0; step < info.TotalStep; step++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();
                // Current Gain 12.5%~100%
                gainMapping.RegistorValue = (byte)step;
                gainMapping.CurrentGain = (12.5f + (step / 63.0f) *(100-12.5f))/100.0f;
                info.GainStepMapping.Add(step, gainMapping);
            }
            return info;
        }

        /// <summary>
        /// 通过电阻计算当前的电流（CurrentGain值）
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float current = 0;
            // Works out to 14400 × gain / resistance, so gain 0.5 with resistance 1000 gives 7.2.
            // A resistance of 0 yields float infinity rather than an exception.
            current = 0.6f * currentGain  * 24 * 1000 / resitanceValue;
            return current;
        }
        /// <summary>
        /// 通过电阻和电流计算增益
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float Gain = 0;
            // Inverse of GetCurrentFromGain: current × resistance / 14400, so 7.2 with 1000 gives
            // back 0.5.
            Gain =  current * resitanceValue / (0.6f * 24 * 1000);
            return Gain;
        }

        /// <summary>
        /// 获取缺省增益
        /// </summary>
        /// <param name="defalutStep"></param>
        /// <param name="registorValue"></param>
        /// <param name="currentGain"></param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            // Step 27 is the fixed default; in the constructor-built table it holds register value
            // 27 and gain 0.5. The lookup relies on the table containing key 27.
            defalutStep = 27;
            RegistorGainMapping gainMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }
        /// <summary>
        /// 通过寄存器值获取具体电流以及步阶
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the 64-step table countsPerStep is 1, so the step equals the register value;
            // values above 63 are clamped, so 70 gives step 63 and gain 1.0.
            int countsPerStep = 64 / this._currentGainStepInfo.TotalStep;
            step = registorValue / countsPerStep;

            if (step > this._currentGainStepInfo.TotalStep - 1)
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 获取开关灯增益范围[12.5%-100%]，具体参考芯片规格书
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // Both results stay 0 when no table is set; with the default table minGain is 0.125
            // and maxGain is 1.0.
            if (null != this._currentGainStepInfo)
            {
                int totalStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }
        /// <summary>
        /// 获取更新电流大小的寄存器列表
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            //电路当前设置
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo> {
                new RegisterCmdInfo()
                {
                    // One command sends the first-group bytes, register 0 of all four channels, to
                    // address 0x1B00:0x0.
                    Address=new ChipCommonData.RegisterAddress() { HightAddress=0x1B00,LowAddress=0x0},RegisterData=this.GetFirstGroupBytes() ,
                    RegisterType= ChipCommonData.RegisterGroupType.ThirdGroup
                },
            };
            return cmdInfos;
        }
        #endregion ICurrentGainChip

        #region ISupportPointDetect
        /// <summary>
        /// 是否需要配置芯片上电后的值
        /// </summary>
        bool IsNeedConfigureReg { get; set; }
        /// <summary>
        /// 坏点检测相关的参数
        /// </summary>
        public PointDetectParameter PointDetectParameter
        {
            get
            {
                return _pointDetectParameter;
            }
            set
            {
                this._pointDetectParameter = value;
            }
        }
        /// <summary>
        /// 返回开启坏点检测的配置组等级
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // 更新甄别等级
            this.RedProperty.DislodgeBadPointsGrade = this
                .GreenProperty.DislodgeBadPointsGrade = this.BlueProperty.DislodgeBadPointsGrade = (byte)((int)PointDetectParameter.Threshold - 1);
            //电路当前设置
            List<RegisterCmdInfo> cmdInfos = new List<RegisterCmdInfo> {
            new RegisterCmdInfo()
            {
                // The threshold is first turned back into a grade (Threshold − 1) and written to
                // red, green and blue before GetSpecialGroupBytes runs, so the 112-byte payload
                // carries the channels' state after that update; VRed's grade is not changed.
                Address=new ChipCommonData.RegisterAddress() { HightAddress=0x1B00,LowAddress=0x0},RegisterData=this.GetSpecialGroupBytes() ,
                RegisterType= ChipCommonData.RegisterGroupType.ThirdGroup
            },
        };
            return cmdInfos;
        }


        /// <summary>
        /// 返回配置坏点检测前需要读取的寄存器列表
        /// </summary>
        /// <returns></returns>
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            List<ScanParamRegisterReadCmd> scanParamRegisterReadCmds = new List<ScanParamRegisterReadCmd>() {
                new ScanParamRegisterReadCmd(){
                     // Requests SpecialDataLen = 112 bytes from the same address the point-detect
                     // write targets, the length FromSpecialGroupBytes needs in order to decode
                     // the result.
                     ReadParamDataLength=this.SpecialDataLen,
                     Address=new ChipCommonData.RegisterAddress() { HightAddress=0x1B00,LowAddress=0x0},RegisterType= ChipCommonData.RegisterGroupType.ThirdGroup
                },
            };
            return scanParamRegisterReadCmds;
        }
        #endregion ISupportPointDetect
    }
}
