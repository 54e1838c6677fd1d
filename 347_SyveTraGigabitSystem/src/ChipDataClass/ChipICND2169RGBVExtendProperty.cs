/*
 * Holds the ICND2169 register image as four channel sets (red, green, blue and VRed) and exposes
 * it in several forms. Shared settings are written to red, blue and green together through
 * RGBApply and read back from red. Three mode flags live in bits 0 to 2 of VRed register 0. The
 * registers pack into a 384-byte interleaved group, which GetCurrentGainSendCmds sends to address
 * 0x1B00 and FromSpecialGroupBytes reads back. ToArray and FromArray move a few scanner parameters
 * in and out of a 256-byte block. The constructor builds the 172-step current-gain table that
 * GetDefaultGain, GetStepCurrentGain and GetGainRange index into.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public class ChipICND2169RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// Each channel has 48 registers. At 2 bytes per channel and 4 channels, the packed group
        /// is 48 * 8 = 384 bytes.
        /// </summary>
        public const int REG_LENGTH = 48;

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        //R扩展位寄存器信息 
        public ChipICND2169ExtendProperty RedProperty = new ChipICND2169ExtendProperty();

        //B扩展位寄存器信息 
        public ChipICND2169ExtendProperty BlueProperty = new ChipICND2169ExtendProperty();

        //G扩展位寄存器信息 
        public ChipICND2169ExtendProperty GreenProperty = new ChipICND2169ExtendProperty();

        //V扩展位寄存器信息 
        public ChipICND2169ExtendProperty VRedProperty = new ChipICND2169ExtendProperty();

        /// <summary>
        /// 电流增益阶类
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;

        public ChipICND2169RGBVExtendProperty()
        {
            // The gain table and the point-detect settings are created here, so every method that
            // reads them works on a freshly constructed object. Point detection is set to use the
            // scan board, with no threshold grades and no register configuration.
            base.ChipType = new ChipType(288, false);

            //电流增益接口初始化
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();

            //单点检测接口初始化
            PointDetectParameter = new ChipInterface.PointDetectParameter();
            PointDetectParameter.DetectType = DetectPointType.SCAN_BOARD_DETECT;
            PointDetectParameter.IsUseThreshold = false;
            PointDetectParameter.ThresholdGradeCount = 0;
            PointDetectParameter.IsNeedConfigRegister = false;
            PointDetectParameter.ConfigGroupType = RegisterGroupType.GROUP_SCREEN_5A5A;
        }

        /// <summary>
        /// 接收卡级联数
        /// </summary>
        public ushort GclkNum
        {
            // The register stores the count divided by 4 using integer division. Setting 1030
            // stores 257, which reads back as 1028.
            get { return (ushort)(RedProperty.GclkNumber * 4); }
            set
            {
                // RGBApply updates red, blue and green only, so VRed keeps its own GclkNumber.
                RGBApply(x => x.GclkNumber = (ushort)(value / 4));
            }
        }

        /// <summary>
        /// 每场刷新簇数
        /// </summary>
        public ushort RefNumPerVs
        {
            // Only red is read, which assumes the three colour channels were last written
            // together.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RGBApply(x => x.RefreshTheNumberOfClusters = value);
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RGBApply(x => x.ScanType = value);
            }
        }

        public byte GclkFreqP
        {
            get { return RedProperty.GclkFreqP; }
            set
            {
                RGBApply(x => x.GclkFreqP = value);
            }
        }

        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set
            {
                RGBApply(x => x.GclkFreqM = value);
            }
        }

        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RGBApply(x => x.GclkFreqN = value);
            }
        }

        /// <summary>
        /// R通道插值模式
        /// </summary>
        public byte InterMode
        {
            // The mode is bits 6..5 of red register 0x15. The G and B variants below read the same
            // bits from their own channels, because the defaults give each channel a different
            // register 0x15.
            get { return (byte)UShortOperation.GetBitsValue(RedProperty.RegValue[0x15], 6, 5); }
        }

        /// <summary>
        /// G通道插值模式
        /// </summary>
        public byte InterModeG
        {
            get { return (byte)UShortOperation.GetBitsValue(GreenProperty.RegValue[0x15], 6, 5); }
        }

        /// <summary>
        /// B通道插值模式
        /// </summary>
        public byte InterModeB
        {
            get { return (byte)UShortOperation.GetBitsValue(BlueProperty.RegValue[0x15], 6, 5); }
        }

        public bool IsAdvancedMode
        {
            // IsAdvancedMode, GclkNumberEn and FractionalFrequencyProEn share VRed register 0 as
            // bits 0, 1 and 2. Each setter changes only its own bit. GclkNumberEn is what the
            // calculator checks to choose a register-based gclk count.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        public bool GclkNumberEn
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) == 1; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        public bool FractionalFrequencyProEn
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 2, 2) == 1; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 2, 2, (ushort)(value ? 1 : 0));
            }
        }


        //单点检测接口
        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }

        //获取需要下发的单点检测寄存器命令集合
        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // No commands are produced. The method returns null rather than an empty list, so
            // callers must check for null.
            return null;
        }

        //获取需要回读的单点检测寄存器命令集合
        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        /// <summary>
        /// 组数据长度
        /// </summary>
        public int SpecialDataLen
        {
            // The length is 384, the same size that GetSpecialGroupBytes builds and
            // FromSpecialGroupBytes requires.
            get { return REG_LENGTH * 8; }
        }

        /// <summary>
        /// 特殊寄存器起始地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // 0x1B00 shifted left by 16 is 0x1B000000, which puts 0x1B00 in the high word, as in
            // GetCurrentGainSendCmds.
            get { return 0x1B00 << 16; }
        }

        /// <summary>
        /// 获取组数据的字节数组
        /// </summary>
        /// <returns>字节数组</returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Register i fills bytes i*8 to i*8+7 in the order R low, R high, G low, G high, B
            // low, B high, V low, V high. Register 1, for example, fills bytes 8 to 15.
            byte[] retData = new byte[REG_LENGTH * 8];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                retData[i * 8] = (byte)RedProperty.RegValue[i];
                retData[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                retData[i * 8 + 2] = (byte)(GreenProperty.RegValue[i]);
                retData[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                retData[i * 8 + 4] = (byte)(BlueProperty.RegValue[i]);
                retData[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                retData[i * 8 + 6] = (byte)(VRedProperty.RegValue[i]);
                retData[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return retData;

        }

        public byte[] GetMySpecialGroupBytes(int index)
        {
            // This produces the same 8 bytes that GetSpecialGroupBytes places at index*8. The
            // index must fall within each channel's RegValue array.
            byte[] retData = new byte[8];
            retData[0] = (byte)RedProperty.RegValue[index];
            retData[1] = (byte)(RedProperty.RegValue[index] >> 8);
            retData[2] = (byte)(GreenProperty.RegValue[index]);
            retData[3] = (byte)(GreenProperty.RegValue[index] >> 8);
            retData[4] = (byte)(BlueProperty.RegValue[index]);
            retData[5] = (byte)(BlueProperty.RegValue[index] >> 8);
            retData[6] = (byte)(VRedProperty.RegValue[index]);
            retData[7] = (byte)(VRedProperty.RegValue[index] >> 8);

            return retData;
        }
        /// <summary>
        /// 通过特殊寄存器组的字节数组给特殊组对象赋值
        /// </summary>
        /// <param name="data">特殊寄存器组的原始数据</param>
        /// <returns>设置是否成功</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or short input is rejected before anything is written, so a failed call leaves
            // all registers unchanged. Bytes after the first 384 are ignored.
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each register is rebuilt low byte first. Bytes 0x3F and 0x02 give 0x023F, the
                // inverse of the packing in GetSpecialGroupBytes.
                RedProperty.RegValue[i] = (ushort)(data[i * 8] + (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] + (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] + (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] + (data[i * 8 + 7] << 8));
            }

            return true;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Registers 0x00 to 0x2C of red, green and blue are set here. VRed, and registers
            // after 0x2C, are left as they were. Where three values are given, they go to R, G and
            // B in that order. Where one is given, all three channels get it.
            RGBApplyByRegIndex(0x00, 0x23F);//初始化序列1
            RGBApplyByRegIndex(0x01, 0x31F);//初始化序列2
            RGBApplyByRegIndex(0x02, 0x403);//初始化序列3
            RGBApplyByRegIndex(0x03, 0x50C);//初始化序列4
            RGBApplyByRegIndex(0x04, 0x60A);//初始化序列5
            RGBApplyByRegIndex(0x05, 0x720);//初始化序列6
            RGBApplyByRegIndex(0x06, 0xC1F, 0xC1E, 0xC1D);//初始化序列7
            RGBApplyByRegIndex(0x07, 0xD02);//初始化序列8
            RGBApplyByRegIndex(0x08, 0xe06);//初始化序列9
            RGBApplyByRegIndex(0x09, 0xf01);//初始化序列10
            RGBApplyByRegIndex(0x0A, 0x10DF);//初始化序列11
            RGBApplyByRegIndex(0x0B, 0x1121);//初始化序列12
            RGBApplyByRegIndex(0x0C, 0x1201);//初始化序列13
            RGBApplyByRegIndex(0x0D, 0x1300);//初始化序列14
            RGBApplyByRegIndex(0x0E, 0x1400);//初始化序列15
            RGBApplyByRegIndex(0x0F, 0x1500);//初始化序列16
            RGBApplyByRegIndex(0x10, 0x1600);//初始化序列17
            RGBApplyByRegIndex(0x11, 0x1815, 0x181d, 0x182d);//初始化序列18
            RGBApplyByRegIndex(0x12, 0x1900, 0x1940, 0x1900);//初始化序列19
            RGBApplyByRegIndex(0x13, 0x1cc0);//初始化序列20
            RGBApplyByRegIndex(0x14, 0x1d5a, 0x1d5a, 0x1d9a);//初始化序列21
            RGBApplyByRegIndex(0x15, 0x1E40, 0x1E44, 0x1E47);//初始化序列22
            RGBApplyByRegIndex(0x16, 0x1F00, 0x1F20, 0x1F20);//初始化序列23
            RGBApplyByRegIndex(0x17, 0x2002, 0x2009, 0x200d);//初始化序列24
            RGBApplyByRegIndex(0x18, 0x2100);//初始化序列25
            RGBApplyByRegIndex(0x19, 0x221C);//初始化序列26
            RGBApplyByRegIndex(0x1A, 0x2300);//初始化序列27
            RGBApplyByRegIndex(0x1B, 0x2480);//初始化序列28
            RGBApplyByRegIndex(0x1C, 0x2502);//初始化序列29
            RGBApplyByRegIndex(0x1D, 0x26AA);//初始化序列30
            RGBApplyByRegIndex(0x1E, 0x27AA);//初始化序列31
            RGBApplyByRegIndex(0x1F, 0x2800);//初始化序列32
            RGBApplyByRegIndex(0x20, 0x2900);//初始化序列33
            RGBApplyByRegIndex(0x21, 0x7000);//初始化序列34
            RGBApplyByRegIndex(0x22, 0x7100);//初始化序列35
            RGBApplyByRegIndex(0x23, 0x7200);//初始化序列36
            RGBApplyByRegIndex(0x24, 0x7300);//初始化序列37
            RGBApplyByRegIndex(0x25, 0x7400);//初始化序列38
            RGBApplyByRegIndex(0x26, 0xf000);//初始化序列39
            RGBApplyByRegIndex(0x27, 0xf100);//初始化序列40
            RGBApplyByRegIndex(0x28, 0xf200);//初始化序列41
            RGBApplyByRegIndex(0x29, 0xf300);//初始化序列42
            RGBApplyByRegIndex(0x2A, 0xf400);//初始化序列43
            RGBApplyByRegIndex(0x2B, 0xf500);//初始化序列44
            RGBApplyByRegIndex(0x2C, 0xf600);//初始化序列45
        }

        public override bool CopyTo(object obj)
        {
            // A target of another type returns false with nothing copied.
            if (obj == null || !(obj is ChipICND2169RGBVExtendProperty))
            {
                return false;
            }

            var t = obj as ChipICND2169RGBVExtendProperty;
            // The VRed mode flags are copied before the channel copies run.
            t.IsAdvancedMode = this.IsAdvancedMode;
            t.GclkNumberEn = this.GclkNumberEn;
            t.FractionalFrequencyProEn = this.FractionalFrequencyProEn;

            // The || short-circuits, so if one channel copy fails, the channels before it have
            // already been copied and the ones after it are not attempted. This method does not
            // touch the gain table or PointDetectParameter; the target keeps its own.
            if (!RedProperty.CopyTo(t.RedProperty) || !GreenProperty.CopyTo(t.GreenProperty) || !BlueProperty.CopyTo(t.BlueProperty) || !VRedProperty.CopyTo(t.VRedProperty))
            return false;

            return true;
        }

        public override object Clone()
        {
            // The new instance starts from the constructor's state, including its own gain table
            // and point-detect settings. Registers and flags then come from CopyTo, and null is
            // returned if that fails.
            var t = new ChipICND2169RGBVExtendProperty();
            if (!this.CopyTo(t))
            {
                return null;
            }

            return t;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The caller owns the buffer, which must be at least 256 bytes. Only the offsets below
            // are written; every other byte keeps its previous value.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            

            // 芯片类型
            data[0x23] = 0x23;
            
            // 灰度系数
            data[0x3b] = (byte)scanProperty.SubFields;

            // 扫描频率
            data[0x3c] = RedProperty.GclkFreqP;
            data[0x3d] = RedProperty.GclkFreqM;
            data[0x3e] = RedProperty.GclkFreqN;

            // 最大增益修改
            data[0x5D] = (byte)scanProperty.MaxGammaValue;
            data[0x5E] = (byte)(scanProperty.MaxGammaValue >> 8);

            // 翻转修改
            int startPosition = 0x8D;
            // i takes the values 0, 2 and 4, so three pairs are written at 0x8D to 0x92. The next
            // two loops write three pairs each at 0xEA to 0xEF and 0xF5 to 0xFA.
            for(int i=0;i<0x06;i+=2)
            {
                data[startPosition + i] = 0xAA;
                data[startPosition + i + 1] = 0x00;
            }

            // 翻转修改
            startPosition = 0xEA;
            for (int i = 0; i < 0x06; i += 2)
            {
                data[startPosition + i] = 0xAA;
                data[startPosition + i + 1] = 0x01;
            }

            //扫描箱无老化修改
            startPosition = 0xF5;
            for (int i = 0; i < 0x06; i += 2)
            {
                data[startPosition + i] = 0x55;
                data[startPosition + i + 1] = 0x00;
            }

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // This reads back only subfields, the three frequency bytes and the gain value. The
            // register arrays, the chip type byte and the fixed pairs written by ToArray are not
            // read.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // 灰度系数
            scanProperty.SubFields = data[0x3b];

            // 扫描频率
            scanProperty.GclkFreqP = data[0x3c];
            scanProperty.GclkFreqM = data[0x3d];
            scanProperty.GclkFreqN = data[0x3e];

            // 最大增益
            scanProperty.MaxGammaValue = data[0x5D] + (data[0x5E] << 8);


            return true;
        }


        /// <summary>
        /// RGB通用属性设置
        /// </summary>
        /// <param name="action"></param>
        private void RGBApply(Action<ChipICND2169ExtendProperty> action)
        {
            // The action runs on red, then blue, then green. VRed is never passed, and a null
            // action does nothing.
            if (null != action)
                action(RedProperty);
            if (null != action)
                action(BlueProperty);
            if (null != action)
                action(GreenProperty);
        }

        /// <summary>
        /// 修改指定的某行寄存器
        /// </summary>
        /// <param name="index">需要改变的寄存器行</param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        private void RGBApplyByIndex(int index, ushort r, ushort g, ushort b)
        {
            // This finds the entry in ChipCoreICND2169._InitRegisterDefValueStrings whose first
            // two elements, joined, equal the index as two uppercase hex digits (0x1E becomes
            // "1E"). The entry's position, not the index itself, is then used as the register
            // slot.
            var findindex = ChipCoreICND2169._InitRegisterDefValueStrings.FindIndex(x => string.Format("{0}{1}", x[0], x[1]) == index.ToString("X2"));
            if (findindex == -1)
                return;

            RedProperty.RegValue[findindex] = r;
            GreenProperty.RegValue[findindex] = g;
            BlueProperty.RegValue[findindex] = b;
        }

        /// <summary>
        /// 修改指定的某行寄存器
        /// </summary>
        /// <param name="reg">需要改变的寄存器行</param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            // The slot is written directly with no bounds check, so reg must be below each
            // channel's RegValue length.
            RedProperty.RegValue[reg] = r;
            GreenProperty.RegValue[reg] = g;
            BlueProperty.RegValue[reg] = b;
        }

        /// <summary>
        /// 修改指定的某行寄存器
        /// </summary>
        /// <param name="reg">需要改变的寄存器行</param>
        /// <param name="val"></param>
        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            RedProperty.RegValue[reg] = val;
            GreenProperty.RegValue[reg] = val;
            BlueProperty.RegValue[reg] = val;
        }

        /// <summary>
        /// RGB通用属性依次赋值
        /// </summary>
        /// <param name="ushorts"></param>
        private void RGBSApply(IEnumerable<ushort> ushorts)
        {
            // Value i is written to register i of red, blue and green. The sequence must be no
            // longer than the RegValue arrays.
            var arr = ushorts.ToArray();
            for (int i = 0; i < arr.Length; i++)
            {
                int index = i;
                RGBApply(x => { x.RegValue[index] = arr[index]; });
            }
        }

        #region 可配置电流增益相关的属性

        /// <summary>
        /// 红色增益值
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
                // The int is cast to ushort, so out-of-range values wrap. For example, 65536
                // becomes 0 and -1 becomes 65535. The other three gain setters behave the same
                // way.
                RedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 绿色增益值
        /// </summary>
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 蓝色增益值
        /// </summary>
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 二次灰度增益值
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        /// <summary>
        /// 增益实际值与寄存器增益值映射关系
        /// </summary>
        [XmlIgnore]
        public int GainMappingScale { get; set; }

        /// <summary>
        /// 电流增益阶类
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter returns the stored table. A table assigned here is also used by
            // GetDefaultGain, GetStepCurrentGain and GetGainRange.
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
        /// 根据电阻值和增益值算出电流值
        /// </summary>
        /// <param name="resitanceValue">电阻值(欧姆)</param>
        /// <param name="currentGain">增益值</param>
        /// <returns>芯片驱动电流实际值</returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // This works out to 14400 * gain / resistance, so a gain of 1 with 1440 ohms gives 10.
            // Float division does not throw on zero resistance; it yields infinity or NaN.
            float y = (0.6f * currentGain * (24) * 1000) / resitanceValue;

            return y;
        }

        /// <summary>
        /// 由电流值和电阻值转化为增益值
        /// </summary>
        /// <param name="resitanceValue">电阻值</param>
        /// <param name="current">电流值</param>
        /// <returns>增益值</returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is close to the inverse of GetCurrentFromGain, because the divisor is 14400.001
            // rather than 14400. A current of 10 with 1440 ohms gives about 1.
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// 获得默认的增益值
        /// </summary>
        /// <param name="defalutStep">对应步进值</param>
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">电流增益值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 124 is in the upper segment of the built-in table, giving (124 + 84 - 127) *
            // 0.0156 = 1.2636. The table must contain this key, which holds for the table built in
            // the constructor.
            defalutStep = 124;

            var obj = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = obj.RegistorValue;
            currentGain = obj.CurrentGain;
        }

        /// <summary>
        /// 根据寄存器中的增益值获得对应的符合实际硬件的增益值
        /// </summary>
        /// <param name="registorValue">寄存器中的增益值对应的步进点</param>
        /// <param name="step">寄存器的增益值实际上所处与的步进点</param>
        /// <param name="currentGain">对应的电流增益值</param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            // Only the upper end is clamped. A value of 200 becomes 171, which gives 1.9968.
            // Negative values are not clamped.
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// 芯片定制的电流增益阶类
        /// </summary>
        /// <returns>创建好的电流增益阶类</returns>
        CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo newCurrentGainStepInfo = new CurrentGainStepInfo();
            // Keys run from 0 to 171. Up to 85, the gain rises by 0.00525 per step from 0.2205,
            // reaching 0.66675 at 85. From 86 it is (i - 43) * 0.0156, which starts at 0.6708 and
            // ends at 1.9968, so gains increase with the step throughout.
            newCurrentGainStepInfo.TotalStep = 172;

            for (int i = 0; i < newCurrentGainStepInfo.TotalStep; i++)
            {
                RegistorGainMapping temp = new RegistorGainMapping();
                temp.RegistorValue = i;

                if (i <= 85)
                {
                    temp.CurrentGain = 0.2205f + i * 0.00525f;
                }
                else
                {
                    temp.CurrentGain = (i + 84 - 127) * 0.0156f;
                }

                newCurrentGainStepInfo.GainStepMapping.Add(i, temp);
            }

            return newCurrentGainStepInfo;
        }

        /// <summary>
        /// 根据芯片电流增益阶类得到电流的范围
        /// </summary>
        /// <param name="maxGain">最大增益值</param>
        /// <param name="minGain">最小增益值</param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;

            // With the constructor-built table, the minimum is 0.2205 and the maximum is 1.9968.
            // With no table, both results are 0.
            if (null != _currentGainStepInfo)
            {
                int totalStep = _currentGainStepInfo.TotalStep;

                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// 获取给芯片下发电流的下发命令信息
        /// </summary>
        /// <returns></returns>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One command carries the whole 384-byte group, so any gain change sends all four
            // channels' registers. It uses the same group type as the point-detect configuration
            // set in the constructor.
            var regTemp = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress()
                                {
                                    HightAddress = 0x1B00,
                                    LowAddress = 0
                                },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.GROUP_SCREEN_5A5A,
                }
            };
            return regTemp;
        }

        #endregion
    }
}
