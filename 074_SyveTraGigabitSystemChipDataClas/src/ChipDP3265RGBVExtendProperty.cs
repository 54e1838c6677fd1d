/*
 * Holds the register image of a three-colour driver chip plus a virtual-row channel as four
 * per-channel property objects, and converts it to and from the byte layouts sent to and read from
 * the chip. Typed properties read a bit field from the red channel's register array and write the
 * same field into red, green and blue, so those three stay in step, while the virtual-row channel
 * is changed only through the advanced and gamma-DLL flags. ToArray and FromArray map settings
 * onto fixed offsets of a scan-board buffer. GetSpecialGroupBytes and FromSpecialGroupBytes pack
 * every register as eight bytes per index, with one extra block when the group strategy decodes
 * the chip as DP3269. The current-gain part builds a 108-step table from register value to gain
 * and turns it into send and read commands for the special group at 0x1B00:0000.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under the base extension-property type, so a container importing
    /// ChipBaseExtendPropey can create it; it also serves as the special-group, fourth-group,
    /// current-gain and chip-group-member handler for this chip.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipDP3265RGBVExtendProperty : ChipBaseExtendPropey,
        ISpecialGroupRegistor,
        ICurrentGainChip,
        IFourthGroupRegistor,
        IChipGroupMember
    {
        /// <summary>
        /// 红色通道扩展属性
        /// </summary>
        public ChipDP3265ExtendProperty RedProperty { get; set; } = new ChipDP3265ExtendProperty();
        /// <summary>
        /// 绿色通道扩展属性
        /// </summary>
        public ChipDP3265ExtendProperty GreenProperty { get; set; } = new ChipDP3265ExtendProperty();
        /// <summary>
        /// 蓝色通道扩展属性
        /// </summary>
        public ChipDP3265ExtendProperty BlueProperty { get; set; } = new ChipDP3265ExtendProperty();
        /// <summary>
        /// 虚行的通道扩展属性
        /// </summary>
        public ChipDP3265ExtendProperty VRedProperty { get; set; } = new ChipDP3265ExtendProperty();

        /// <summary>
        /// 刷新数量, 0x7F, FIRST REGISTER, 6BIT
        /// </summary>
        public int RefreshNum { get; set; } = 32;
        /// <summary>
        /// 最大刷新数量
        /// </summary>
        public int MaxRefreshNum { get; set; } = 64;

        /// <summary>
        /// 扫描类型 0x80, FIRST REGISTER, 6BIT
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            // Reads only the red channel. The stored field is one less than the scan type, so a
            // stored 0x1F reads back as 32.
            get
            {
                return (byte)(RedProperty.RegisterArray[0].GetBitsValue(5, 0) + 1);
            }
            set
            {
                // Stores the value minus one, masked to six bits, so 1..64 fit; 0 wraps to 0x3F
                // and reads back as 64.
                byte v = (byte)(value - 1);
                //使用6位
                v = (byte)(v & 0x3F);
                //6位起始D0，7位起始D0
                RedProperty.RegisterArray[0] = RedProperty.RegisterArray[0].SetBitsValue(5, 0, v);
                // Green and blue get the same field so all three colour registers agree; the
                // virtual-row channel is left alone.
                GreenProperty.RegisterArray[0] = GreenProperty.RegisterArray[0].SetBitsValue(5, 0, v);
                BlueProperty.RegisterArray[0] = BlueProperty.RegisterArray[0].SetBitsValue(5, 0, v);
            }
        }
        /// <summary>
        /// 刷新频次 0x7F, SECOND REGISTER, 6BIT
        /// </summary>
        public byte RefreshNumPerVs
        {
            // Same minus-one encoding as ScanType, here in register index 1: a stored 0x1F reads
            // as 32.
            get
            {
                return (byte)(RedProperty.RegisterArray[1].GetBitsValue(5, 0) + 1);
            }
            set
            {
                // A value of 1 is stored as 0. ToArray sends this property at byte 356 when
                // HighGrayDataIndependentRefresh is nonzero and not 2.
                RedProperty.RegisterArray[1] = RedProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
                GreenProperty.RegisterArray[1] = GreenProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
                BlueProperty.RegisterArray[1] = BlueProperty.RegisterArray[1].SetBitsValue(5, 0, (byte)(value - 1));
            }
        }
        /// <summary>
        /// GCLK数值 THIRD REGISTER, 7BIT
        /// </summary>
        public byte LineGclkNum
        {
            // Stored as given, with no minus-one offset, in the (6, 0) field of register index 2.
            get
            {
                return (byte)(RedProperty.RegisterArray[2].GetBitsValue(6, 0));
            }
            set
            {
                RedProperty.RegisterArray[2] = RedProperty.RegisterArray[2].SetBitsValue(6, 0, value);
                GreenProperty.RegisterArray[2] = GreenProperty.RegisterArray[2].SetBitsValue(6, 0, value);
                BlueProperty.RegisterArray[2] = BlueProperty.RegisterArray[2].SetBitsValue(6, 0, value);
            }
        }
        /// <summary>
        /// 高温度等级， THIRD REGISTER, 2BIT
        /// </summary>
        public byte R
        {
            get
            {
                // Reads the (2, 0) field of register index 4, the register the DP3265 defaults
                // fill with 0x642.
                return (byte)(RedProperty.RegisterArray[4].GetBitsValue(2, 0));
            }
            set
            {
                RedProperty.RegisterArray[4] = RedProperty.RegisterArray[4].SetBitsValue(2, 0, value);
                GreenProperty.RegisterArray[4] = GreenProperty.RegisterArray[4].SetBitsValue(2, 0, value);
                BlueProperty.RegisterArray[4] = BlueProperty.RegisterArray[4].SetBitsValue(2, 0, value);
            }
        }
        /// <summary>
        /// 黑屏动态节能调节, FIFTH REGISTER, D4D5
        /// </summary>
        public byte BlackScreenDynamicEnergySaving
        {
            // Register index 10 holds this, HighGrayDataIndependentRefresh and
            // EnableToRemoveBadPoints; each property passes its own bit range to GetBitsValue and
            // SetBitsValue.
            get { return (byte)(RedProperty.RegisterArray[10].GetBitsValue(5, 4)); }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(5, 4, value);
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(5, 4, value);
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(5, 4, value);
            }
        }
        /// <summary>
        /// FIFTH REGISTER, D6D7
        /// </summary>
        public byte HighGrayDataIndependentRefresh
        {
            // ToArray branches on this field: 0 sends the scan-board refresh count, 2 sends mode
            // byte 0x54 with the clamped scan-board count, and any other value sends 0x55 with
            // RefreshNumPerVs.
            get { return (byte)(RedProperty.RegisterArray[10].GetBitsValue(7, 6)); }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(7, 6, value);
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(7, 6, value);
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(7, 6, value);
            }
        }
        /// <summary>
        /// 使能去坏点， FIFTH REGISTER, 1BIT
        /// </summary>
        public bool EnableToRemoveBadPoints
        {
            // Any nonzero value in the (1, 1) field counts as enabled; the setter writes 1 or 0.
            get
            { return RedProperty.RegisterArray[10].GetBitsValue(1, 1) > 0; }
            set
            {
                RedProperty.RegisterArray[10] = RedProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                GreenProperty.RegisterArray[10] = GreenProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                BlueProperty.RegisterArray[10] = BlueProperty.RegisterArray[10].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 是否开启高级设置， VrowRegister, 1BIT
        /// </summary>
        public bool IsAdvancedMode
        {
            // Unlike the colour settings, this flag lives only in the virtual-row channel, in the
            // (0, 0) field of register 0.
            get { return VRedProperty.RegisterArray[0].GetBitsValue(0, 0) > 0; }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(0, 0, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// 是否采用Dll的Gamma表 VrowRegister, 1BIT
        /// </summary>
        public bool IsGammaDllMode
        {
            // Shares virtual-row register 0 with IsAdvancedMode, in the (1, 1) field.
            get { return VRedProperty.RegisterArray[0].GetBitsValue(1, 1) > 0; }
            set
            {
                VRedProperty.RegisterArray[0] = VRedProperty.RegisterArray[0].SetBitsValue(1, 1, (byte)(value ? 1 : 0));
                // Keeps the base-class low-effect gamma flag equal to this bit. The constructor
                // repeats the sync, and so does FromSpecialGroupBytes, because it overwrites the
                // register directly without going through this setter.
                IsSetLowEffectGamma = value;
            }
        }

        /// <summary>
        /// 是否新的误差系数
        /// </summary>
        public bool IsNewErrGain { get; set; }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        #region GammaAdjust

        /// <summary>
        /// 获取特殊组的数据长度。
        /// </summary>
        public int SpecialDataLen
        {
            // Delegates to GetSpecialGroupDataLength, so the answer (112 or 120 bytes) depends on
            // the chip-group decode each time it is read.
            get
            {
                return GetSpecialGroupDataLength();
            }
        }

        /// <summary>
        /// 获取特殊组的寄存器地址
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // The same address that the send and read commands express as HightAddress 0x1B00 and
            // LowAddress 0x0000.
            get { return 0x1B000000; }
        }
        /// <summary>
        /// GammGe 梯度的跨度，用于Gamma算法处理
        /// </summary>
        private byte gammaStepSize { get; set; } = 1;
        /// <summary>
        /// The two gamma settings are plain values stored in private auto-properties, with defaults
        /// 1 and 1.0.
        /// </summary>
        public byte GammaStepSize { get => gammaStepSize; set => gammaStepSize = value; }

        /// <summary>
        /// 最大值的比例，用于Gamma算法处理
        /// </summary>
        private double gammaMaxRatio { get; set; } = 1.0;
        public double GammaMaxRatio { get => gammaMaxRatio; set => gammaMaxRatio = value; }
        /// <summary>
        /// 寄存器的长度
        /// </summary>
        public readonly int REG_LENGTH = 14;

        #endregion

        /// <summary>
        /// 芯片属性
        /// </summary>
        public ChipDP3265RGBVExtendProperty()
        {
            // Sets the base chip type, which the explicit IChipGroupMember.ChipType returns.
            ChipType = ChipType.Chip_DP3265;
            // Fills the gain table that GetDefaultGain, GetStepCurrentGain and GetGainRange index
            // into.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            //老的Gamma寄存器和Dll标志同步
            IsSetLowEffectGamma = IsGammaDllMode;
        }

        /// <summary>
        /// 复制属性到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns>是否复制成功</returns>
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false with the target untouched.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDP3265RGBVExtendProperty))
            {
                return false;
            }

            ChipDP3265RGBVExtendProperty target = (ChipDP3265RGBVExtendProperty)obj;
            // Scalar settings go first, through the target's setters, which write into the
            // target's colour and virtual-row registers; the channel CopyTo calls run afterwards
            // on those same objects. Setting IsGammaDllMode here also syncs the target's
            // low-effect gamma flag.
            target.IsGammaDllMode = this.IsGammaDllMode;
            target.ScanType = this.ScanType;
            target.RefreshNum = this.RefreshNum;
            target.RefreshNumPerVs = this.RefreshNumPerVs;
            target.MaxRefreshNum = this.MaxRefreshNum;
            target.LineGclkNum = this.LineGclkNum;
            target.R = this.R;
            target.BlackScreenDynamicEnergySaving = this.BlackScreenDynamicEnergySaving;
            target.HighGrayDataIndependentRefresh = this.HighGrayDataIndependentRefresh;
            target.EnableToRemoveBadPoints = this.EnableToRemoveBadPoints;
            target.IsAdvancedMode = this.IsAdvancedMode;
            target.ErrRedGain = this.ErrRedGain;
            target.ErrGreenGain = this.ErrGreenGain;
            target.ErrBlueGain = this.ErrBlueGain;
            target.ErrVRedGain = this.ErrVRedGain;
            target.IsNewErrGain = this.IsNewErrGain;

            // Succeeds only if all four channel copies do. && stops at the first failure, so the
            // channels after it are not copied.
            return this.RedProperty.CopyTo(target.RedProperty)
                && this.GreenProperty.CopyTo(target.GreenProperty)
                && this.BlueProperty.CopyTo(target.BlueProperty)
                && this.VRedProperty.CopyTo(target.VRedProperty);
        }

        /// <summary>
        /// 克隆芯片属性
        /// </summary>
        public override object Clone()
        {
            // Returns null rather than a partly copied object when CopyTo reports failure.
            ChipDP3265RGBVExtendProperty chipProperty = new ChipDP3265RGBVExtendProperty();
            if (this.CopyTo(chipProperty))
            {
                return chipProperty;
            }
            return null;
        }

        /// <summary>
        /// 因为属于发送到芯片，用Obstream？？？
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null buffer or one shorter than 120 bytes returns false without writing.
            if (data == null || data.Length < 120)
            { return false; }
            //基本配置字段
            data[35] = 35;              //指示芯片配置为GAMMA

            //校正点选择为最大值的1倍
            data[93] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue goes little-endian into bytes 93 and 94; for example 0x0FFF gives
            // 0xFF, then 0x0F.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);
            #region 刷新数
            // Byte 350 selects the refresh mode and byte 356 carries the count. The scan-board
            // count is clamped to 64, so 80 is sent as 64.
            if (HighGrayDataIndependentRefresh != 0)
            {
                if (HighGrayDataIndependentRefresh == 2)
                {
                    data[350] = 0x54;      //刷新数寄存器的特殊值
                    data[356] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                }
                else
                {
                    data[350] = 0x55;      //刷新数寄存器的特殊值
                    data[356] = RefreshNumPerVs;
                }
            }
            else
            {
                // Only this mode also writes the clamped count into bytes 39 and 40 as a
                // little-endian pair.
                data[350] = 0x00;
                data[356] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                data[39] = (byte)(scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs);
                data[40] = (byte)((scanProperty.RefNumPerVs > 64 ? 64 : scanProperty.RefNumPerVs) >> 8);
            }
            #endregion

            #region 默认为6组
            //第一个组
            byte[] grayData = this.GetGroupBytes(0);
            if (grayData != null && grayData.Length > 0)
            {
                // Each group is the six-byte red/green/blue, low-then-high layout from
                // GetGroupBytes. Register 0 goes to offset 141, register 1 to 234, register 9 to
                // 113 and register 10 to 344..349, just below the mode byte at 350.
                Array.Copy(grayData, 0, data, 141, grayData.Length);
            }
            //第二个组
            grayData = this.GetGroupBytes(1);
            if (grayData != null && grayData.Length > 0)
            {
                Array.Copy(grayData, 0, data, 234, grayData.Length);
            }


            //温度调整模式，目前芯片固定两组
            // 温度调节的第一个组
            grayData = this.GetGroupBytes(9);
            if (grayData != null && grayData.Length > 0)
            {
                Array.Copy(grayData, 0, data, 113, grayData.Length);
            }

            // 温度调节的第二个组
            grayData = this.GetGroupBytes(10);
            if (grayData != null && grayData.Length > 0)
            {
                Array.Copy(grayData, 0, data, 344, grayData.Length);
            }
            #endregion
            #region 四组寄存器
            // 第四组寄存器
            grayData = this.GetFourthGroupBytes();
            if (grayData != null && grayData.Length > 0)
            {
                // The error gains go at FourthRegisterAddr (245) as six bytes, ending at 250.
                Array.Copy(grayData, 0, data, this.FourthRegisterAddr, grayData.Length);
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 因为属于接收，因此是Transfrom协议指向属性对象？？？
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reads back only part of what ToArray wrote: the three error gains from the six bytes
            // at 245, padded to eight for FromFourthGroupBytes, and byte 356 into RefreshNum.
            // Other settings keep their current values.
            byte[] fourthData = new byte[8];
            //此处有两个寄存器，只有6个字节
            Array.Copy(data, this.FourthRegisterAddr, fourthData, 0, 6);
            this.FromFourthGroupBytes(fourthData);
            //刷新数寄存器
            this.RefreshNum = data[356];

            // Attaches this object to the scan-board property as its chip property.
            scanProperty.ChipPropey = this;
            return true;
        }

        #region IGroupRegistor
        public byte[] GetSendRegData(int regValue)
        {
            // Repeats the register value's low and high bytes for red, green and blue; 0x23F gives
            // 3F 02 3F 02 3F 02.
            byte[] regData = new byte[] { (byte)regValue, (byte)(regValue >> 8), (byte)regValue, (byte)(regValue >> 8), (byte)regValue, (byte)(regValue >> 8) };

            return regData;
        }
        public byte[] GetGroupBytes(int index)
        {
            // Packs one register index from the three colour channels, low byte first; the
            // virtual-row channel is not included.
            byte[] regData = new byte[6];
            regData[0] = (byte)this.RedProperty.RegisterArray[index];
            regData[1] = (byte)(this.RedProperty.RegisterArray[index] >> 8);

            regData[2] = (byte)this.GreenProperty.RegisterArray[index];
            regData[3] = (byte)(this.GreenProperty.RegisterArray[index] >> 8);

            regData[4] = (byte)this.BlueProperty.RegisterArray[index];
            regData[5] = (byte)(this.BlueProperty.RegisterArray[index] >> 8);

            return regData;
        }
        #endregion IGroupRegistor

        #region IFourthGroupRegistor
        /// <summary>
        /// 返回第四组寄存器的数据长度
        /// </summary>
        public int FourthDataLen
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// 第四组寄存器的索引起始值，用来兼容以前的逻辑
        /// </summary>
        public int FourthStartIndex
        {
            get
            {
                return 2000000;
            }
        }

        /// <summary>
        /// 寄存器的起始地址
        /// </summary>
        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        /// <summary>
        /// 将第四组寄存器处理为字节数组，主要用以Downstream方法
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            // Only the low byte of each error gain is sent, each followed by the constant 8, so an
            // error gain of 300 goes out as 44.
            byte[] regData = new byte[] { (byte)this.ErrRedGain,
                                              8,
                                              (byte)this.ErrGreenGain,
                                              8,
                                              (byte)this.ErrBlueGain,
                                              8,
            };

            return regData;
        }

        /// <summary>
        /// 设置误差系数，主要用以Upstream方法
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            // Reads the gains from offsets 0, 2 and 4, matching GetFourthGroupBytes, and ignores
            // the constant bytes between them. Null or fewer than six bytes returns false with
            // nothing changed.
            if (data == null || data.Length < 6)
            {
                return false;
            }

            this.ErrRedGain = data[0];
            this.ErrGreenGain = data[2];
            this.ErrBlueGain = data[4];

            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        #endregion IFourthGroupRegistor

        /// <summary>
        /// 根据芯片分组管理的机制获得每个分组中符合自己的芯片，然后填充寄存器的默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            //根据芯片类型获取当前芯片IC在管理工厂中的策略
            ChipGroupStrategy strategy = ChipCoreDP3265I.GetChipGroupStrategy((int)EnumChipGroup.DP_RGB);

            //获取对芯片的补全行为解读模式
            var lst = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.ValueCompletion);
            // The first entry of the ValueCompletion ordering names the variant. Any name other
            // than DP3265I or DP3269 falls back to the DP3265 table.
            string des = lst.FirstOrDefault().Value;
            if (des == "DP3265")
            { 
                SetDP3265DefaultRegValue();
            }
            else if (des == "DP3265I")
            { 
                SetDP3265IDefaultRegValue();
            }
            else if (des == "DP3269")
            {
                SetDP3269DefaultRegValue();
            }
            else
            {
                SetDP3265DefaultRegValue();
            }
        }

        #region 逻辑处理
        /// <summary>
        /// 设置DP3265的默认寄存器组值
        /// </summary>
        private void SetDP3265DefaultRegValue()
        {
            // Each call writes one register index in the red, green and blue arrays. The
            // four-argument form gives the colours different values; for example index 3 gets
            // 0x505 for red and 0x504 for green and blue. The virtual-row channel is not touched.
            SetRegDefaultValue(0, 0x23F);
            SetRegDefaultValue(1, 0x33F);
            SetRegDefaultValue(2, 0x41F);
            SetRegDefaultValue(3, 0x505, 0x504, 0x504);
            SetRegDefaultValue(4, 0x642);
            SetRegDefaultValue(5, 0x700);
            SetRegDefaultValue(6, 0x8BF);
            SetRegDefaultValue(7, 0x960);
            SetRegDefaultValue(8, 0xABF);
            SetRegDefaultValue(9, 0xB88, 0xB8B, 0xB91);
            SetRegDefaultValue(10, 0xC98);
            SetRegDefaultValue(11, 0xD48, 0xD52, 0xD58);
            SetRegDefaultValue(12, 0x1100);
        }
        /// <summary>
        /// 设置DP3265I的默认寄存器组值
        /// </summary>
        private void SetDP3265IDefaultRegValue()
        {
            // Differs from the DP3265 table at indices 1, 6, 9, 10 and 12, with per-colour values
            // at index 6.
            SetRegDefaultValue(0, 0x23F);
            SetRegDefaultValue(1, 0x3BF);
            SetRegDefaultValue(2, 0x41F);
            SetRegDefaultValue(3, 0x505, 0x504, 0x504);
            SetRegDefaultValue(4, 0x642);
            SetRegDefaultValue(5, 0x700);
            SetRegDefaultValue(6, 0x835, 0x81B, 0x812);
            SetRegDefaultValue(7, 0x960);
            SetRegDefaultValue(8, 0xABF);
            SetRegDefaultValue(9, 0xB68, 0xB6B, 0xB71);
            SetRegDefaultValue(10, 0xC88);
            SetRegDefaultValue(11, 0xD48, 0xD52, 0xD58);
            SetRegDefaultValue(12, 0x1111);
        }
        /// <summary>
        /// 设置DP3269的默认寄存器组值
        /// </summary>
        private void SetDP3269DefaultRegValue()
        {
            // Matches the DP3265 table up to index 11, then uses per-colour values at index 12 and
            // moves 0x1100 to index 13, one index further than the other variants.
            SetRegDefaultValue(0, 0x23F);
            SetRegDefaultValue(1, 0x33F);
            SetRegDefaultValue(2, 0x41F);
            SetRegDefaultValue(3, 0x505, 0x504, 0x504);
            SetRegDefaultValue(4, 0x642);
            SetRegDefaultValue(5, 0x700);
            SetRegDefaultValue(6, 0x8BF);
            SetRegDefaultValue(7, 0x960);
            SetRegDefaultValue(8, 0xABF);
            SetRegDefaultValue(9, 0xB88, 0xB8B, 0xB91);
            SetRegDefaultValue(10, 0xC98);
            SetRegDefaultValue(11, 0xD48, 0xD52, 0xD58);
            SetRegDefaultValue(12, 0xE45, 0xE4B, 0xE51);
            SetRegDefaultValue(13, 0x1100);
        }

        /// <summary>
        /// 设置所有寄存器上的某个值
        /// </summary>
        /// <param name="index">寄存器索引</param>
        /// <param name="val">寄存器值</param>
        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegisterArray[index] = val;
            GreenProperty.RegisterArray[index] = val;
            BlueProperty.RegisterArray[index] = val;
        }
        private void SetRegDefaultValue(int index, ushort rVal, ushort gVal, ushort bVal)
        {
            RedProperty.RegisterArray[index] = rVal;
            GreenProperty.RegisterArray[index] = gVal;
            BlueProperty.RegisterArray[index] = bVal;
        }
        #endregion

        #region ISpecialGroupRegistor 修调组寄存器
        /// <summary>
        /// 芯片是否为DP3269芯片
        /// </summary>
        bool IsDP3269Chip()
        {
            // Uses the same strategy as SetChipRegisterDefaultValue but with the Decode behaviour
            // instead of ValueCompletion. The answer is recomputed at every call and not cached.
            ChipGroupStrategy strategy = ChipCoreDP3265I.GetChipGroupStrategy((int)EnumChipGroup.DP_RGB);

            var lst = strategy.Order<IChipGroupMember, string>(this, EnumBehaviourType.Decode);
            string des = lst.FirstOrDefault().Value;
            return des == "DP3269";
        }

        private int GetSpecialGroupDataLength()
        {
            // 14 registers of 8 bytes give 112 bytes; DP3269 adds one more block, giving 120.
            return IsDP3269Chip() ? (this.REG_LENGTH + 1) * 8 : this.REG_LENGTH * 8;
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] regData;

            bool isDP3269 = IsDP3269Chip();

            if (isDP3269)
            {
                regData = new byte[(this.REG_LENGTH + 1) * 8];
            }
            else
            {
                regData = new byte[REG_LENGTH * 8];
            }

            // Register i fills bytes i*8 to i*8+7 as red, green, blue, then virtual-row, each low
            // byte first; index 2, for example, lands at bytes 16..23.
            for (int i = 0; i < this.REG_LENGTH; i++)
            {
                regData[i * 8] = (byte)this.RedProperty.RegisterArray[i];
                regData[i * 8 + 1] = (byte)(this.RedProperty.RegisterArray[i] >> 8);
                regData[i * 8 + 2] = (byte)this.GreenProperty.RegisterArray[i];
                regData[i * 8 + 3] = (byte)(this.GreenProperty.RegisterArray[i] >> 8);
                regData[i * 8 + 4] = (byte)this.BlueProperty.RegisterArray[i];
                regData[i * 8 + 5] = (byte)(this.BlueProperty.RegisterArray[i] >> 8);

                regData[i * 8 + 6] = (byte)this.VRedProperty.RegisterArray[i];
                regData[i * 8 + 7] = (byte)(this.VRedProperty.RegisterArray[i] >> 8);
            }

            //对3269的特殊处理
            if (isDP3269)
            {
                // The DP3269 extra register sits right after the 14 blocks, at bytes 112..119, in
                // the same channel order.
                regData[112] = (byte)this.RedProperty.AddOneRegisterFor3269S[0];
                regData[113] = (byte)(this.RedProperty.AddOneRegisterFor3269S[0] >> 8);
                regData[114] = (byte)this.GreenProperty.AddOneRegisterFor3269S[0];
                regData[115] = (byte)(this.GreenProperty.AddOneRegisterFor3269S[0] >> 8);
                regData[116] = (byte)this.BlueProperty.AddOneRegisterFor3269S[0];
                regData[117] = (byte)(this.BlueProperty.AddOneRegisterFor3269S[0] >> 8);
                regData[118] = (byte)this.VRedProperty.AddOneRegisterFor3269S[0];
                regData[119] = (byte)(this.VRedProperty.AddOneRegisterFor3269S[0] >> 8);
            }

            return regData;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            bool isDP3269 = IsDP3269Chip();

            // This local shadows the field and holds the required byte count (112 or 120), while
            // the loop below still runs to the field value 14.
            int REG_LENGTH = isDP3269 ? (this.REG_LENGTH + 1) * 8 : this.REG_LENGTH * 8;

            // Null or short input returns false before any register is changed.
            if (data == null || data.Length < REG_LENGTH)
            {
                return false;
            }

            for (int i = 0; i < this.REG_LENGTH; i++)
            {
                // Rebuilds each little-endian pair; bytes 0x3F and 0x02 give 0x023F.
                this.RedProperty.RegisterArray[i] = (ushort)(data[i * 8] | data[i * 8 + 1] << 8);
                this.GreenProperty.RegisterArray[i] = (ushort)(data[i * 8 + 2] | data[i * 8 + 3] << 8);
                this.BlueProperty.RegisterArray[i] = (ushort)(data[i * 8 + 4] | data[i * 8 + 5] << 8);

                this.VRedProperty.RegisterArray[i] = (ushort)(data[i * 8 + 6] | data[i * 8 + 7] << 8);
            }

            //对3269的特殊处理
            if (isDP3269)
            {
                // The DP3269 extra block is read from bytes 112..119 in the order that
                // GetSpecialGroupBytes wrote it.
                this.RedProperty.AddOneRegisterFor3269S[0] = (ushort)(data[112] | data[113] << 8);
                this.GreenProperty.AddOneRegisterFor3269S[0] = (ushort)(data[114] | data[115] << 8);
                this.BlueProperty.AddOneRegisterFor3269S[0] = (ushort)(data[116] | data[117] << 8);
                this.VRedProperty.AddOneRegisterFor3269S[0] = (ushort)(data[118] | data[119] << 8);
            }

            //同步
            this.IsSetLowEffectGamma = IsGammaDllMode;
            return true;
        }
        #endregion

        #region ICurrentGainChip

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Each gain maps straight onto its channel's CurrentGain. The setter casts to
                // ushort, so values outside 0..65535 wrap.
                return RedProperty.CurrentGain;
            }
            set
            {
                RedProperty.CurrentGain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }
            set
            {
                GreenProperty.CurrentGain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }
            set
            {
                BlueProperty.CurrentGain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.CurrentGain;
            }
            set
            {
                VRedProperty.CurrentGain = (ushort)value;
            }
        }
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                // Returns true. The send command built in GetCurrentGainSendCmds carries the whole
                // special group from GetSpecialGroupBytes, not just the gain fields.
                return true;
            }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; } = 0;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter returns the stored table. GetDefaultGain, GetStepCurrentGain and
            // GetGainRange read the same stored table, which only the constructor and this
            // setter assign.
            get { return _currentGainStepInfo; }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// Null until the constructor assigns the built table; the CurrentGainStepInfo setter can
        /// replace it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// V1.0.8.1 支持输出电流设定到该类中
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo gainCurrentRange = new CurrentGainStepInfo();
            // 108 equals the number of register values added below: 39 + 32 + 21 + 16.
            gainCurrentRange.TotalStep = 108;
            //中间划分了两级
            //初始分级：1*128~64*128，第一级
            //第二级：1*1024~4*1024
            //DP3265支持如下支持输出，[0,25]是一个异常的值
            for (int i = 0; i <= 0xff; i++)
            {
                //DP3265对应的
                RegistorGainMapping range = new RegistorGainMapping();
                range.RegistorValue = i;
                //[0,64],,1+1, 
                if (i >= 0x19 && i <= 0x3F)
                {
                    // A register value packs a multiplier in its low six bits and a scale in bits
                    // 6..7, with gain = (low + 1) * (scale + 1) / 128. 0x19 gives 26/128 =
                    // 0.203125, and 0x3F gives 64/128 = 0.5.
                    range.CurrentGain = (((i & 0x3F) + 1) * ((((i >> 6) & 0x03) + 1))) / 128f;
                    // Register values 0x19..0x3F become steps 0..38.
                    gainCurrentRange.GainStepMapping.Add(i - 0x19, range);
                }
                else if (i >= 0x60 && i <= 0x7F)
                {
                    range.CurrentGain = (((i & 0x3F) + 1) * ((((i >> 6) & 0x03) + 1))) / 128f;
                    // 0x60..0x7F become steps 39..70. 0x60 gives 33*2/128 = 0.515625, just above
                    // the 0.5 of 0x3F, and 0x7F gives 1.0, so gain keeps rising with step.
                    gainCurrentRange.GainStepMapping.Add(i - 0x39, range);
                }
                else if (i >= 0xAB && i <= 0xBF)
                {
                    range.CurrentGain = (((i & 0x3F) + 1) * ((((i >> 6) & 0x03) + 1))) / 128f;
                    // 0xAB..0xBF become steps 71..91; 0xAB gives 44*3/128 = 1.03125 and 0xBF gives
                    // 1.5.
                    gainCurrentRange.GainStepMapping.Add(i - 0x64, range);
                }
                else if (i >= 0xF0 && i <= 0xFF)
                {
                    range.CurrentGain = (((i & 0x3F) + 1) * ((((i >> 6) & 0x03) + 1))) / 128f;
                    // 0xF0..0xFF become steps 92..107, from 49*4/128 = 1.53125 up to 2.0. Register
                    // values outside the four ranges get no step.
                    gainCurrentRange.GainStepMapping.Add(i - 0x94, range);
                }

            }
            return gainCurrentRange;
        }

        /// <summary>
        /// 由芯片增益得到输出电流
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float resitance = 0;
            // Equals 14400 * gain / resistance; gain 1.5 with resistance 540 gives 40.
            resitance = (0.6f * currentGain * 24 * 1000) / resitanceValue;
            return resitance;
        }

        /// <summary>
        /// 由输出电流得到芯片内部增益
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float currentGain = 0;
            // Close to the inverse of GetCurrentFromGain: current 40 with resistance 540 gives
            // about 1.5.
            currentGain = (current * resitanceValue) / 14400.001f;
            return currentGain;
        }

        /// <summary>
        ///根据当前配置文件中的阻值，获取默认存储值、寄存器值和对应的电流值
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            //电流40mA对于的芯片中的步进
            defalutStep = 0x5B;  //于LCT演进版本一致，V1.2.2.9，2019-10-8
            registorValue = 0x5B;
            currentGain = 1.5f;

            // Step 0x5B is 91, the last step of the 0xAB..0xBF range, so the default table gives
            // register 0xBF and gain 1.5, replacing the values just assigned.
            RegistorGainMapping tmpV = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = tmpV.RegistorValue;
            currentGain = tmpV.CurrentGain;
        }

        /// <summary>
        /// 由寄存器值到芯片当前设置值
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Starts from default step 91 and keeps it when no mapping has the given register
            // value. For example, 0x20 gives step 7 and 33/128, while 0x40, which is not in the
            // table, gives step 91 and 1.5.
            step = 0x5B;             //于LCT演进版本一致，V1.2.2.9，2019-10-8
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
            foreach (var v in _currentGainStepInfo.GainStepMapping)
            {
                if (v.Value.RegistorValue == registorValue)
                {
                    step = v.Key;
                    currentGain = v.Value.CurrentGain;
                    break;
                }
            }
        }
        /// <summary>
        /// 得芯片工作的增益范围
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                // Uses the first and last steps, which in the default table are 0.203125 and 2.0.
                // With no table, both stay 0.
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }

        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> list = new List<RegisterCmdInfo>();
            // A single command carries the whole special-group image, 112 or 120 bytes, to
            // 0x1B00:0000.
            RegisterCmdInfo cmdInfo = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.SpecialGroup, //修调组
                RegisterData = GetSpecialGroupBytes(),
                Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x0000 },
            };
            list.Add(cmdInfo);
            return list;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> readCmds = new List<ScanParamRegisterReadCmd>()
            {
                new ScanParamRegisterReadCmd()
                {
                    // Reads back the same length that GetSpecialGroupBytes produces, which is also
                    // the length FromSpecialGroupBytes requires.
                    ReadParamDataLength = this.SpecialDataLen,
                    Address = new ChipCommonData.RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x0000,
                    },
                }
            };

            return readCmds;
        }
        #endregion ICurrentGainChip

        #region IGainCorrection 接口

        /// <summary>
        /// 误差系数
        /// </summary>
        public int ErrRedGain { get; set; }

        /// <summary>
        /// 误差系数
        /// </summary>
        public int ErrGreenGain { get; set; }

        /// <summary>
        /// 误差系数
        /// </summary>
        public int ErrBlueGain { get; set; }

        /// <summary>
        /// 误差系数
        /// </summary>
        public int ErrVRedGain { get; set; }

        public void ReturnErrGain()
        {
            // Copies the current red, green and blue gains into the error gains that
            // GetFourthGroupBytes sends; the virtual-row error gain is left unchanged.
            this.ErrRedGain = this.RedGain;
            this.ErrGreenGain = this.GreenGain;
            this.ErrBlueGain = this.BlueGain;
        }
        #endregion IGainCorrection 接口

        public int ChipMemberIndex
        {
            get
            {
                // Read from a static member of ChipCoreDP3265I, so every instance reports the same
                // index.
                return ChipCoreDP3265I.CurrentChipIdPro;
            }
        }
        /// <summary>
        /// Always returns the default DecodeType value.
        /// </summary>
        DecodeType IChipGroupMember.CurrentDecode => default(DecodeType);

        /// <summary>
        /// Ignores its argument and changes nothing.
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }

        ChipType IChipGroupMember.ChipType => this.ChipType;
    }
}
