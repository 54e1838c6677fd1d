/*
 * Converts per-chip register settings to and from 11-position byte frames. Byte 0 holds the chip
 * type, bytes 1–2 a two-byte mask, and bytes 3–10 four 16-bit little-endian words in the order
 * red, green, blue, VRed. Each class overrides ToBytes, FromBytes, GetMask, GetThresholdByte and
 * SetConfigChipType from ChipRegistorConfigBase, and FromBytes accepts a frame only when its
 * length is DATA_LEN and its type byte equals the type that SetConfigChipType assigns. Some
 * classes pack the RedGain…VRedGain properties into register bits, while others keep whole
 * register words in an extend-property object that FromBytes fills and GetMask or ToBytes write
 * back. MBI5040 and IT1505 carry a threshold level of 1–3 in bits 8–9 of each word, and
 * GetThresholdByte reuses ToBytes with a different mask.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Reflection;

namespace SyveTra.GigabitSystem.Common
{
    #region Chip5124
    /// <summary>
    /// 5124芯片配置类
    /// </summary>
    public class ChipMBI5124RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Selects the fixed base word in GetExtendPropertyData. VRed shares Red's base value,
        /// while Green and Blue each have their own.
        /// </summary>
        private enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// Holds the per-colour settings (blanking, colour compensation, low-grey flag, advanced
        /// flag) together with the raw register words. The property setter copies into this object
        /// instead of replacing it, so this instance stays the same for the lifetime of the config.
        /// </summary>
        private Chip5124RGBVExtendPropey _extendProperty = new Chip5124RGBVExtendPropey();
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public Chip5124RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            // Copies the incoming values into the existing object, so later changes to the
            // caller's object do not reach this config.
            set { value.CopyTo(_extendProperty); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5124RegistorConfig()
        {
            // This chip carries no threshold level, supports ghost clearing, and enables it by
            // default. GetExtendPropertyData reads _isClearGhost to set bit 13 of every word.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">配置属性类</param>
        public ChipMBI5124RegistorConfig(Chip5124RGBVExtendPropey extendProperty, bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            // The getter returns _extendProperty itself, so the copy lands in the field that
            // GetMask later reads.
            extendProperty.CopyTo(this.ExtendProperty);
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            // Indexes 0 through 10 are read below, so the length test also keeps those reads in
            // range.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            // The type byte must name a defined chip type and must equal this config's own type,
            // so a frame tagged for a derived type such as MBI5124A is rejected here.
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort regRed = 0;
            ushort regGreen = 0;
            ushort regBlue = 0;
            ushort regVRed = 0;
            // Each word is little-endian, with the low byte first. For example, data[3]=0xEB and
            // data[4]=0xAD give regRed = 0xADEB.
            regRed = (ushort)((data[4] << 8) + data[3]);
            regGreen = (ushort)((data[6] << 8) + data[5]);
            regBlue = (ushort)((data[8] << 8) + data[7]);
            regVRed = (ushort)((data[10] << 8) + data[9]);
            // The raw words are kept because GetMask sends them unchanged when red's
            // IsAdvancedMode is set.
            this._extendProperty.RedProperty.RedRegValueConfigFirst = regRed;
            this._extendProperty.GreenProperty.GreenRegValueConfigFirst = regGreen;
            this._extendProperty.BlueProperty.BlueRegValueConfigFirst = regBlue;
            this._extendProperty.VRedProperty.VRedRegValueConfigFirst = regVRed;
            //从硬件数据转换成消影时间和消影模式的数据

            GetHWData(regRed, ref this._extendProperty.RedProperty);
            // GetHWData runs once per colour, and each call overwrites the shared _isClearGhost.
            // After the VRed call, the flag therefore reflects bit 13 of the VRed word alone.
            GetHWData(regGreen, ref this._extendProperty.GreenProperty);
            GetHWData(regBlue, ref this._extendProperty.BlueProperty);
            GetHWData(regVRed, ref this._extendProperty.VRedProperty);
            //复位模式以最后一个字节的bit0 为准
            bool isAdvanced = (data[9] & 0x01) == 0x01;
            // VRed's flag is never set here.
            this._extendProperty.RedProperty.IsAdvancedMode = isAdvanced;
            // The advanced flag is bit 0 of data[9], which is the low bit of the VRed word. Red,
            // green and blue all receive the same value.
            this._extendProperty.GreenProperty.IsAdvancedMode = isAdvanced;
            this._extendProperty.BlueProperty.IsAdvancedMode = isAdvanced;
            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        public override bool GetMask(out byte[] data)
        {
            // Builds the frame that is sent to the chip. The decision between computed words and
            // stored words rests only on red's IsAdvancedMode.
            ushort temp = 0;
            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            // Both mask bytes are 0xFF for this chip in both branches.
            data[1] = 0xFF;
            data[2] = 0xFF;

            if (!this._extendProperty.RedProperty.IsAdvancedMode)
            {
                // Each word comes from a colour base constant merged with the decoded fields. For
                // example, red with LowAshImproveEnable, ColorCompensate 2, SetBlanking 3 and
                // ghost clearing on gives 0xADEB, so data[3]=0xEB and data[4]=0xAD.
                temp = GetExtendPropertyData(this._extendProperty.RedProperty, ColorType.Red);
                data[3] = (byte)temp;
                data[4] = (byte)(temp >> 8);
                temp = GetExtendPropertyData(this._extendProperty.GreenProperty, ColorType.Green);
                data[5] = (byte)temp;
                data[6] = (byte)(temp >> 8);
                temp = GetExtendPropertyData(this._extendProperty.BlueProperty, ColorType.Blue);
                data[7] = (byte)temp;
                data[8] = (byte)(temp >> 8);
                temp = GetExtendPropertyData(this._extendProperty.VRedProperty, ColorType.VRed);
                // Bit 0 of data[9] is the advanced-mode flag that FromBytes reads. The VRed base
                // 0x016B has that bit set, so it is cleared here: its low byte 0x6B becomes 0x6A.
                data[9] = (byte)(temp & 0xFE);
                data[10] = (byte)(temp >> 8);
            }
            else
            {
                //高级模式直接使用寄存器值
                data[3] = (byte)this._extendProperty.RedProperty.RedRegValueConfigFirst;
                data[4] = (byte)(this._extendProperty.RedProperty.RedRegValueConfigFirst >> 8);
                // In advanced mode the stored words are sent as they are for red, green and blue.
                data[5] = (byte)this._extendProperty.GreenProperty.GreenRegValueConfigFirst;
                data[6] = (byte)(this._extendProperty.GreenProperty.GreenRegValueConfigFirst >> 8);
                data[7] = (byte)this._extendProperty.BlueProperty.BlueRegValueConfigFirst;
                data[8] = (byte)(this._extendProperty.BlueProperty.BlueRegValueConfigFirst >> 8);
                // The VRed word becomes 0x0001, which sets only the advanced flag bit read back by
                // FromBytes. The stored VRed word is not sent in this mode.
                data[9] = 0x01;
                data[10] = 0x00;
            }
            return true;
        }

        /// <summary>
        /// 从HW获取数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="extendProperty"></param>
        private void GetHWData(ushort data, ref ChipMBI524ExtendProperty extendProperty)
        {
            // Bit layout of the high byte: bits 2–4 hold the blanking value, bit 5 holds ghost
            // clearing, and bits 6–7 hold colour compensation. Bit 7 of the low byte is the
            // low-grey flag. For example, a high byte of 0xAD gives blanking 3, ghost clearing on
            // and compensation 2.
            byte highByte = (byte)(data >> 8);

            //提取消影时间 BIT 4～2
            extendProperty.SetBlanking = (byte)((highByte >> 2) & 0x07);

            //提取颜色补偿  BIT 7～6
            extendProperty.ColorCompensate = (byte)((highByte >> 6) & 0x03);

            //提取是否开启复位 BIT 5    (高电平就复位)
            if ((highByte & 0x20) == 0x20)
            {
                // The flag is shared by the whole config rather than kept per colour, so the last
                // word decoded decides its value.
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }

            //提取低灰改善 BIT 7
            if ((((byte)data) & 0x80) == 0x80)
            {
                // Bit 7 of the low byte is the same bit that GetExtendPropertyData sets with
                // 0x0080.
                extendProperty.LowAshImproveEnable = true;
            }
            else
            {
                extendProperty.LowAshImproveEnable = false;
            }

        }

        /// <summary>
        /// 从扩展信息转化成芯片配置的HW数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private ushort GetExtendPropertyData(ChipMBI524ExtendProperty extendProperty, ColorType type)
        {
            // Starts from a fixed per-colour base word. Its high byte 0x01 keeps bit 8 set, and
            // the decoded fields are ORed over that base.
            ushort data = 0;
            //数据补齐
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                data = 0x016B;
            }
            else if (type == ColorType.Green)
            {
                data = 0x016E;
            }
            else
            {
                data = 0x016C;
            }

            // Sets bit 7 of the low byte, which GetHWData reads back as LowAshImproveEnable.
            if (extendProperty.LowAshImproveEnable)
            {
                data |= 0x0080;
            }

            byte temp = 0;
            //颜色补偿
            temp = (byte)(extendProperty.ColorCompensate << 6);
            // This builds the high byte. ColorCompensate must stay within 0–3 and SetBlanking
            // within 0–7 for the two fields not to overlap each other or bit 5. For example, 2<<6
            // | 3<<2 gives 0x8C.
            temp = (byte)(temp | (extendProperty.SetBlanking << 2));

            //复位
            if (this._isClearGhost)
            {
                // Uses the config-wide ghost flag, so all four words get the same bit 13.
                temp |= 0x20;
            }

            // Example: base 0x016B, plus 0x80 for low grey, gives 0x01EB. The high byte 0x8C|0x20
            // = 0xAC is shifted up and ORed in, giving 0xADEB.
            data = (ushort)(data | (temp << 8));//合并数据;
            return data;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold frame. The method reports failure with a null array,
            // which matches _isUseThreshold being false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes compares incoming type bytes against this value, and GetMask writes it to
            // byte 0.
            _configChipType = ChipType.Chip_MBI5124;
        }
    }
    #endregion
    #region Chip16017

    /// <summary>
    /// SM16017S芯片配置
    /// </summary>
    public class ChipSM16017SRegistorConfig : ChipRegistorConfigBase
    {
        private enum ColorType
        {
            Red,
            Green,
            Blue,
            VRed,
        }

        /// <summary>
        /// Stores the four raw register words, the advanced flag and the per-colour fields decoded
        /// from them. FromBytes fills it and GetMask sends the words back.
        /// </summary>
        private ChipSM16017SExtendProperty _extendProperty = new ChipSM16017SExtendProperty();
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public ChipSM16017SExtendProperty ExtendProperty
        {
            get { return _extendProperty; }
            // Copies into the existing object, so the field is never replaced by the caller's
            // instance.
            set { value.CopyTo(this._extendProperty); }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16017SRegistorConfig()
        {
            // Threshold is not used here. Ghost clearing is supported and is enabled unless the
            // second constructor is given false.
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">配置属性类</param>
        public ChipSM16017SRegistorConfig(ChipSM16017SExtendProperty extendProperty,bool isGhostClear)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;
            extendProperty.CopyTo(this.ExtendProperty);
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame must be exactly DATA_LEN long and typed for SM16017S, otherwise nothing is
            // changed and false is returned.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort regRed = 0;
            ushort regGreen = 0;
            ushort regBlue = 0;
            ushort regVRed = 0;
            // The four words are read as little-endian pairs from bytes 3–10.
            regRed = (ushort)((data[4] << 8) + data[3]);
            regGreen = (ushort)((data[6] << 8) + data[5]);
            regBlue = (ushort)((data[8] << 8) + data[7]);
            regVRed = (ushort)((data[10] << 8) + data[9]);
            //设置是否为高级模式
            if ((data[9] & 0x01) == 0x01)
            {
                // As with MBI5124, bit 0 of data[9] carries the advanced flag. Here it is kept in
                // a single flag on the extend object.
                this._extendProperty.IsAdvancedMode = true;
            }
            else
            {
                this._extendProperty.IsAdvancedMode = false;
            }
            // The whole words are kept so that GetMask can send them back. The decoded fields
            // below are views of these words.
            this._extendProperty.RedRegValueConfigFirst = regRed;
            this._extendProperty.GreenRegValueConfigFirst = regGreen;
            this._extendProperty.BlueRegValueConfigFirst = regBlue;
            this._extendProperty.VRedRegValueConfigFirst = regVRed;
            //从硬件数据转换成消影时间和消影模式的数据
            this._extendProperty.RDimCompensation = (byte)((regRed >> 10) & 0x07);
            // Bits 10–12 hold the dim-current compensation for each colour. For example, regRed
            // 0xA5C0 gives RDimCompensation 1.
            this._extendProperty.GDimCompensation = (byte)((regGreen >> 10) & 0x07);
            this._extendProperty.BDimCompensation = (byte)((regBlue >> 10) & 0x07);

            // Bits 13–15 hold the blanking time. For 0xA5C0 that value is 5.
            this._extendProperty.REliminateAfterLow = (byte)((regRed >> 13) & 0x07);
            this._extendProperty.GEliminateAfterLow = (byte)((regGreen >> 13) & 0x07);
            this._extendProperty.BEliminateAfterLow = (byte)((regBlue >> 13) & 0x07);

            // Bits 7–9 hold the low-grey improvement. For 0xA5C0 that value is 3. VRed has no
            // decoded fields, only its stored word.
            this._extendProperty.RLowAshImprovement = (byte)((regRed >> 7) & 0x07);
            this._extendProperty.GLowAshImprovement = (byte)((regGreen >> 7) & 0x07);
            this._extendProperty.BLowAshImprovement = (byte)((regBlue >> 7) & 0x07);

            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            // The frame is built only from the stored words and the advanced flag. Changing a
            // decoded field such as RDimCompensation alone does not change this output.
            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            // The mask is 0xFFFF for this chip.
            data[1] = 0xFF;
            data[2] = 0xFF;
             
            // Each stored word is written back little-endian in the same positions FromBytes read
            // it from.
            data[3] = (byte)this._extendProperty.RedRegValueConfigFirst;
            data[4] = (byte)(this._extendProperty.RedRegValueConfigFirst >> 8);
            data[5] = (byte)this._extendProperty.GreenRegValueConfigFirst;
            data[6] = (byte)(this._extendProperty.GreenRegValueConfigFirst >> 8);
            data[7] = (byte)this._extendProperty.BlueRegValueConfigFirst;
            data[8] = (byte)(this._extendProperty.BlueRegValueConfigFirst >> 8);

            data[9] = (byte)this._extendProperty.VRedRegValueConfigFirst;
            data[10] = (byte)(this._extendProperty.VRedRegValueConfigFirst >> 8);

            //设置高级增强模式位
            if (this._extendProperty.IsAdvancedMode == true)
            {
                // Forces bit 0 of the VRed low byte to match IsAdvancedMode. For example, a stored
                // VRed of 0x1234 with advanced mode on is sent as data[9]=0x35, data[10]=0x12.
                data[9] |= 0x01;
            }
            else
            {
                data[9] &= 0xFE;
            }

            return true;
        }

        /// <summary>
        /// 从扩展信息转化成芯片配置的HW数据
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private ushort GetExtendPropertyData(ChipSM16017SExtendProperty extendProperty, ColorType type)
        {
            ushort data = 0;
            //数据补齐
            if (type == ColorType.Red || type == ColorType.VRed)
            {
                data = (ushort)(extendProperty.RedRegValueConfigFirst & 0x7F);

                //红色Bit.10-12为暗电流补偿
                data |= (ushort)(extendProperty.RDimCompensation << 10);
                //红色bit.13-15 为消影时间设置
                data |= (ushort)(extendProperty.REliminateAfterLow << 13);
                //红色bit.7-9为低灰增强调节
                data |= (ushort)(extendProperty.RLowAshImprovement << 7);
            }
            else if (type == ColorType.Green)
            {
                data = 4;
                //绿色Bit.10-12为暗电流补偿
                data |= (ushort)(extendProperty.GDimCompensation << 10);
                //绿色bit.13-15 为消影时间设置
                data |= (ushort)(extendProperty.GEliminateAfterLow << 13);
                //绿色bit.7-9为低灰增强调节
                data |= (ushort)(extendProperty.GLowAshImprovement << 7);
            }
            else
            {
                data = 4;
                //蓝色Bit.10-12为暗电流补偿
                data |= (ushort)(extendProperty.BDimCompensation << 10);
                //蓝色bit.13-15 为消影时间设置
                data |= (ushort)(extendProperty.BEliminateAfterLow << 13);
                //蓝色bit.7-9为低灰增强调节
                data |= (ushort)(extendProperty.BLowAshImprovement << 7);
            }



            return data;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data exists for this chip, so the method always returns false with a
            // null array.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Incoming frames must carry this type in byte 0 for FromBytes to accept them.
            _configChipType = ChipType.Chip_SM16017S;
        }
    }
    #endregion

    /// <summary>
    /// 5124芯片配置类
    /// </summary>
    public class ChipMBI5124ARegistorConfig : ChipMBI5124RegistorConfig
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5124ARegistorConfig()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">配置属性类</param>
        public ChipMBI5124ARegistorConfig(Chip5124RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty,isGhostClear)
        {
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Only the chip type differs from the base class. All encoding and decoding is
            // inherited, but frames are tagged and checked against Chip_MBI5124A.
            _configChipType = ChipType.Chip_MBI5124A;
        }
    }
    /// <summary>
    /// Same encoding as ChipMBI5124RegistorConfig. Because the type byte differs, frames for the
    /// plain MBI5124 or MBI5124A are rejected by this class's FromBytes.
    /// </summary>
    public class ChipMBI5124NewRegistorConfig : ChipMBI5124RegistorConfig
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5124NewRegistorConfig()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="extendProperty">配置属性类</param>
        public ChipMBI5124NewRegistorConfig(Chip5124RGBVExtendPropey extendProperty, bool isGhostClear)
            : base(extendProperty,isGhostClear)
        {
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This value is the type that the inherited FromBytes and GetMask write and compare.
            _configChipType = ChipType.Chip_MBI5124New;
        }
    }

    /// <summary>
    /// 2018芯片配置
    /// </summary>
    public class ChipSUM2018RegistorConfig: ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSUM2018RegistorConfig()
        {
            // This chip uses no threshold. Only the four gains are carried in the frame.
            _isUseThreshold = false;
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            // The type byte goes first, followed by the mask 0x3F,0x00 and four words.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            data[1] = 0x3F;
            data[2] = 0x00;

            UInt16 temp = 0;
            //红色  bit 0～5
            Byte redGain = (byte)(this.RedGain >> 2);
            // Each gain keeps only its top six bits: the value is shifted right by 2, then masked
            // to 0x3F below.
            Byte greenGain = (byte)(this.GreenGain >> 2);
            Byte blueGain = (byte)(this.BlueGain >> 2);
            Byte vredGain = (byte)(this.VRedGain >> 2);

            // The red word holds the six gain bits in its low byte, and its high byte is 0. For
            // example, RedGain 203 gives 50, so data[3]=0x32 and data[4]=0x00.
            temp = (ushort)(redGain & 0x3F);
            data[3] = (byte)(temp);
            data[4] = (byte)(temp >> 8);

            //绿色  bit 6～11
            temp = (ushort)((greenGain & 0x3F) | ((temp & 0xFFC0)));
            // Because temp starts with no bits above bit 5, the & 0xFFC0 keeps nothing. Each word
            // ends up holding only its own six gain bits.
            data[5] = (byte)(temp);
            data[6] = (byte)(temp >> 8);

            //蓝色  bit 12～13
            temp = (ushort)((blueGain & 0x3F) | ((temp & 0xFFC0)));
            data[7] = (byte)(temp);
            data[8] = (byte)(temp >> 8);

            //蓝色高2位属性数据和基本属性数据 bit g-15
            temp = (ushort)((vredGain & 0x3F) | ((temp & 0xFFC0)));
            data[9] = (byte)(temp);
            data[10] = (byte)(temp >> 8); ;

            // The returned array is new on every call, so callers may change it.
            return data;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort tempRed = 0;
            ushort tempGreen = 0;
            ushort tempBlue = 0;

            tempRed = (UInt16)((data[4] << 8) + data[3]);
            tempGreen = (UInt16)((data[6] << 8) + data[5]);
            tempBlue = (UInt16)((data[8] << 8) + data[7]);
            UInt16 tempVredValue = (UInt16)((data[10] << 8) + data[9]);

            // Only the low six bits of each word are read. Shifting left by 2 restores the gain
            // scale, so a round trip drops the two low bits: 203 comes back as 200.
            byte redValue = (byte)((tempRed) & 0x3F);
            byte greenValue = (byte)((tempGreen) & 0x3F);
            byte blueValue = (byte)((tempBlue) & 0x3F);
            byte vredValue = (byte)((tempVredValue) & 0x3F);

            this.RedGain = (byte)((redValue) << 2);
            this.GreenGain = (byte)((greenValue) << 2);
            this.BlueGain = (byte)((blueValue) << 2);
            this.VRedGain = (byte)(vredValue << 2);
            

            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            //设置掩码抑止，将5124芯片的基本参数掩码抑制掉
            data[1] = 0xC0;                                 
            // The mask bytes are fixed at 0xC0,0xFF, and the gains play no part in this frame.
            data[2] = 0xFF;

            // The four words are fixed constants written little-endian: 0x8300, 0x8800, 0x8800 and
            // 0x8300.
            data[3] = 0x00;
            data[4] = 0x83;
            data[5] = 0x00;
            data[6] = 0x88;
            data[7] = 0x00;
            data[8] = 0x88;
            data[9] = 0x00;
            data[10] = 0x83;

            return true;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold frame exists for this chip, so the method returns false with a null
            // array.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes only accepts frames whose byte 0 equals this value.
            _configChipType = ChipType.Chip_SUM2018;
        }
    }

    /// <summary>
    /// MBI5034芯片配置
    /// </summary>
    public class ChipMBI5034RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5034RegistorConfig()
        {
            // Uses the same gain encoding as SUM2018, with no threshold.
            _isUseThreshold = false;
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            // Built the same way as SUM2018: each word carries (gain >> 2) & 0x3F in its low byte,
            // and its high byte is 0.
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            data[1] = 0x3F;
            data[2] = 0x00;

            UInt16 temp = 0;
            //红色  bit 0～5
            Byte redGain = (byte)(this.RedGain >> 2);
            Byte greenGain = (byte)(this.GreenGain >> 2);
            Byte blueGain = (byte)(this.BlueGain >> 2);
            Byte vredGain = (byte)(this.VRedGain >> 2);

            temp = (ushort)(redGain & 0x3F);
            data[3] = (byte)(temp);
            data[4] = (byte)(temp >> 8);

            //绿色  bit 6～11
            temp = (ushort)((greenGain & 0x3F) | ((temp & 0xFFC0)));
            data[5] = (byte)(temp);
            data[6] = (byte)(temp >> 8);

            //蓝色  bit 12～13
            temp = (ushort)((blueGain & 0x3F) | ((temp & 0xFFC0)));
            data[7] = (byte)(temp);
            data[8] = (byte)(temp >> 8);

            //蓝色高2位属性数据和基本属性数据 bit g-15
            temp = (ushort)((vredGain & 0x3F) | ((temp & 0xFFC0)));
            data[9] = (byte)(temp);
            data[10] = (byte)(temp >> 8); ;

            return data;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort tempRed = 0;
            ushort tempGreen = 0;
            ushort tempBlue = 0;

            tempRed = (UInt16)((data[4] << 8) + data[3]);
            tempGreen = (UInt16)((data[6] << 8) + data[5]);
            tempBlue = (UInt16)((data[8] << 8) + data[7]);
            UInt16 tempVredValue = (UInt16)((data[10] << 8) + data[9]);

            // The low six bits are decoded and shifted left by 2. The round trip loses the two low
            // bits of each gain.
            byte redValue = (byte)((tempRed) & 0x3F);
            byte greenValue = (byte)((tempGreen) & 0x3F);
            byte blueValue = (byte)((tempBlue) & 0x3F);
            byte vredValue = (byte)((tempVredValue) & 0x3F);

            this.RedGain = (byte)((redValue) << 2);
            this.GreenGain = (byte)((greenValue) << 2);
            this.BlueGain = (byte)((blueValue) << 2);
            this.VRedGain = (byte)(vredValue << 2);


            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            //设置掩码抑止，将5124芯片的基本参数掩码抑制掉
            data[1] = 0xC0;
            // The mask bytes are fixed at 0xC0,0xFF.
            data[2] = 0xFF;

            // All four words are the same constant, 0x6140, regardless of the gains.
            data[3] = 0x40;
            data[4] = 0x61;
            data[5] = 0x40;
            data[6] = 0x61;
            data[7] = 0x40;
            data[8] = 0x61;
            data[9] = 0x40;
            data[10] = 0x61;

            return true;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            _configChipType = ChipType.Chip_MBI5034;
        }
    }

    /// <summary>
    /// ChipMBI5122RegistorConfig芯片配置
    /// </summary>
    public class ChipMBI5122RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5122RegistorConfig()
        {
            // No threshold is used. This class carries no gains in its frames.
            _isUseThreshold = false;
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            return null;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            // The frame is checked for length and type and then accepted, but no field is read
            // from it.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            //设置掩码抑止，将5124芯片的基本参数掩码抑制掉
            data[1] = 0xFF;
            // The mask is 0xFFFF.
            data[2] = 0xFF;

            // Fixed words written little-endian: 0x7D6B, 0xF16B, 0xED6B and 0x7D6B.
            data[3] = 0x6B;
            data[4] = 0x7D;
            data[5] = 0x6B;
            data[6] = 0xF1;
            data[7] = 0x6B;
            data[8] = 0xED;
            data[9] = 0x6B;
            data[10] = 0x7D;

            return true;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This is the type that FromBytes checks against byte 0.
            _configChipType = ChipType.Chip_MBI5122;
        }
    }

    /// <summary>
    /// ChipMBI5040RegistorConfig芯片配置
    /// </summary>
    public class ChipMBI5040RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5040RegistorConfig()
        {
            // This chip uses three threshold grades and starts at Grade1.
            _isUseThreshold = true;
            this._thresholdGradeCount = 3;
            this._threshold = ThresholdType.Grade1;
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {
            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            // The mask for the full frame is 0x7E,0x03. GetThresholdByte replaces it with
            // 0x00,0x03.
            data[1] = 0x7E;
            data[2] = 0x03;

            // The fixed high part is 0xC400, and the threshold level is ORed into bits 8–9. Level
            // 1 gives 0xC500 and level 3 gives 0xC700.
            UInt16 temp = 0xC400;
            int level = 1;

            // Maps the grade to 1–3. Any other value falls back to 1, so bits 8–9 are never 0 in
            // the output.
            switch (this._threshold)
            {
                case ThresholdType.Grade1:
                    level = 1;
                    break;
                case ThresholdType.Grade2:
                    level = 2;
                    break;
                case ThresholdType.Grade3:
                    level = 3;
                    break;
                default:
                    level = 1;
                    break;
            }

            //组合阈值设置
            temp = (UInt16)(temp | (level << 8));

            // Each gain keeps its top six bits and is placed in bits 1–6 of its word.
            Byte redGain = (byte)(this.RedGain >> 2);
            Byte greenGain = (byte)(this.GreenGain >> 2);
            Byte blueGain = (byte)(this.BlueGain >> 2);
            Byte vredGain = (byte)(this.VRedGain >> 2);

            // Example: RedGain 100 at Grade2 gives 25<<1 = 0x32, so the word is 0xC632, with
            // data[3]=0x32 and data[4]=0xC6.
            temp = (UInt16)(((redGain << 1) & 0x7E) | temp);
            data[3] = (byte)(temp);
            data[4] = (byte)(temp >> 8);


            // & 0xFF81 keeps the high byte (threshold and fixed bits) and bits 0 and 7, and clears
            // bits 1–6 for the next colour's gain. As a result all four words share the same high
            // byte.
            temp = (UInt16)(((greenGain << 1) & 0x7E) | ((temp & 0xFF81)));
            data[5] = (byte)(temp);
            data[6] = (byte)(temp >> 8);

            temp = (UInt16)(((blueGain << 1) & 0x7E) | ((temp & 0xFF81)));
            data[7] = (byte)(temp);
            data[8] = (byte)(temp >> 8);

            temp = (UInt16)(((vredGain << 1) & 0x7E) | ((temp & 0xFF81)));
            data[9] = (byte)(temp);
            data[10] = (byte)(temp >> 8);


            return data;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }

            ushort tempRed = 0;
            ushort tempGreen = 0;
            ushort tempBlue = 0;

            tempRed = (UInt16)((data[4] << 8) + data[3]);
            tempGreen = (UInt16)((data[6] << 8) + data[5]);
            tempBlue = (UInt16)((data[8] << 8) + data[7]);
            UInt16 tempVredValue = (UInt16)((data[10] << 8) + data[9]);

            // Reverses the packing: (0xC632 >> 1) & 0x3F gives 25, and shifting left by 2 gives
            // 100.
            byte redValue = (byte)((tempRed >> 1) & 0x3F);
            byte greenValue = (byte)((tempGreen >> 1) & 0x3F);
            byte blueValue = (byte)((tempBlue >> 1) & 0x3F);
            byte vredValue = (byte)((tempVredValue >> 1) & 0x3F);

            this.RedGain = (byte)((redValue) << 2);
            this.GreenGain = (byte)((greenValue) << 2);
            this.BlueGain = (byte)((blueValue) << 2);
            this.VRedGain = (byte)(vredValue << 2);


            // The threshold is read only from the VRed word, bits 8–9. For example, a high byte of
            // 0xC6 gives 2.
            byte threshold = (byte)((tempVredValue >> 8) & 0x03);

            // A value of 0 has no grade and is read as Grade1, which matches the fallback used in
            // ToBytes.
            switch (threshold)
            {
                case 1:
                    this.Threshold = ThresholdType.Grade1;
                    break;
                case 2:
                    this.Threshold = ThresholdType.Grade2;
                    break;
                case 3:
                    this.Threshold = ThresholdType.Grade3;
                    break;
                default:
                    this.Threshold = ThresholdType.Grade1;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            data[0] = (byte)(this._configChipType);

            //设置掩码抑止，将5124芯片的基本参数掩码抑制掉
            data[1] = 0x81;
            // The fixed mask is 0x81,0xFC.
            data[2] = 0xFC;

            // Every word is 0xC400, the fixed high part that ToBytes uses before any threshold
            // level or gain is added.
            data[3] = 0x00;
            data[4] = 0xC4;
            data[5] = 0x00;
            data[6] = 0xC4;
            data[7] = 0x00;
            data[8] = 0xC4;
            data[9] = 0x00;
            data[10] = 0xC4;

            return true;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Reuses the full ToBytes frame, so the gains and threshold stay the same, and only
            // the two mask bytes are replaced.
            byte[] temp = this.ToBytes();
            if (temp == null)
            {
                return false;
            }
            // The mask becomes 0x00,0x03 in the threshold frame.
            temp[1] = 0x00;
            temp[2] = 0x03;
            data = temp;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // FromBytes rejects any frame whose byte 0 differs from this value.
            _configChipType = ChipType.Chip_MBI5040;
        }
    }

    /// <summary>
    /// ChipIT1505RegistorConfig芯片配置
    /// </summary>
    public class ChipIT1505RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Holds the four raw register words. FromBytes fills them, ToBytes sends them with the
        /// threshold bits replaced, and GetMask sends them unchanged.
        /// </summary>
        private ChipIT1505ExtendProperty _chipExtend = new ChipIT1505ExtendProperty();
        /// <summary>
        /// 芯片扩展属性
        /// </summary>
        public ChipIT1505ExtendProperty ChipExtend
        {
            get { return _chipExtend; }
            // Copies into the existing object, unlike the second constructor below.
            set { value.CopyTo(this._chipExtend); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipIT1505RegistorConfig()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shiftUnitNum">锁定单元数量</param>
        /// <param name="extend">扩展属性</param>
        public ChipIT1505RegistorConfig(int shiftUnitNum, ChipIT1505ExtendProperty extend)
        {
            // Three threshold grades are available, and the config starts at Grade1.
            _isUseThreshold = true;
            this._thresholdGradeCount = 3;
            this._threshold = ThresholdType.Grade1;
            // Keeps the caller's object itself, so later changes made through that reference
            // appear in this config's frames.
            this._chipExtend = extend;
        }

        /// <summary>
        /// 将配置转化为对应的字符数组
        /// </summary>
        /// <returns>对应的字符数组,下标： [0]芯片类型，[1～2]配置掩码[3～10]配置属性值</returns>
        public override byte[] ToBytes()
        {

            byte[] data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;

            // The mask is 0xFFFF in this frame. GetThresholdByte replaces it with 0x00,0x03.
            data[1] = 0xFF;
            data[2] = 0xFF;


            int level = 1;

            // Grades map to levels 1–3, and any other value becomes 1.
            switch (this._threshold)
            {
                case ThresholdType.Grade1:
                    level = 1;
                    break;
                case ThresholdType.Grade2:
                    level = 2;
                    break;
                case ThresholdType.Grade3:
                    level = 3;
                    break;
                default:
                    level = 1;
                    break;
            }

            Byte redGain = (Byte)this.RedGain;
            Byte greenGain = (Byte)this.GreenGain;
            Byte blueGain = (Byte)this.BlueGain;
            Byte vredGain = (Byte)this.VRedGain;


            // The frame body comes from the ChipExtend registers, with the threshold level in
            // bits 8-9 of each register.
            data[3] = (byte)this._chipExtend.RedRegValueConfigFirst;
            // Example: a stored word of 0x1234 at Grade3 gives data[3]=0x34 and data[4]=(0x12 &
            // 0xFC)|3 = 0x13.
            data[4] = (byte)(((this._chipExtend.RedRegValueConfigFirst >> 8) & 0xFC) | level);
            data[5] = (byte)this._chipExtend.GreenRegValueConfigFirst;
            data[6] = (byte)(((this._chipExtend.GreenRegValueConfigFirst >> 8) & 0xFC) | level);
            data[7] = (byte)this._chipExtend.BlueRegValueConfigFirst;
            data[8] = (byte)(((this._chipExtend.BlueRegValueConfigFirst >> 8) & 0xFC) | level);
            data[9] = (byte)this._chipExtend.VRedRegValueConfigFirst;
            data[10] = (byte)(((this._chipExtend.VRedRegValueConfigFirst >> 8) & 0xFC) | level);


            return data;
        }

        /// <summary>
        /// 从字节组转换配置
        /// </summary>
        /// <param name="data">用于转换的字节组</param>
        /// <returns>是否成功从字节组转换配置</returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            //判断类型是否支持
            int type = data[0];
            if (!ChipTypeHelper.IsDefined(type))
            {
                return false;
            }
            if (ChipTypeHelper.Parse(type.ToString()) != this._configChipType)
            {
                return false;
            }


            ushort tempRed = 0;
            ushort tempGreen = 0;
            ushort tempBlue = 0;
            ushort tempVRed = 0;

            tempRed = (UInt16)((data[4] << 8) + data[3]);
            tempGreen = (UInt16)((data[6] << 8) + data[5]);
            tempBlue = (UInt16)((data[8] << 8) + data[7]);
            tempVRed = (UInt16)((data[10] << 8) + data[9]);

            // Gains are taken as the low seven bits of each word's low byte, without the shift by
            // 2 that the other chips use.
            byte redValue = (byte)((data[3]) & 0x7F);
            byte greenValue = (byte)((data[5]) & 0x7F);
            byte blueValue = (byte)((data[7]) & 0x7F);
            byte vredValue = (byte)((data[9]) & 0x7F);

            this.RedGain = redValue;
            this.GreenGain = greenValue;
            this.BlueGain = blueValue;
            this.VRedGain = vredValue;

            // The full register values are kept so that GetMask resends them exactly as received
            // and ToBytes with only the threshold bits replaced.
            this._chipExtend.RedRegValueConfigFirst = tempRed;
            this._chipExtend.GreenRegValueConfigFirst = tempGreen;
            this._chipExtend.BlueRegValueConfigFirst = tempBlue;
            this._chipExtend.VRedRegValueConfigFirst = tempVRed;

            // The threshold comes only from the VRed word, bits 8–9. A value of 0 falls back to
            // Grade1.
            byte threshold = (byte)((tempVRed >> 8) & 0x03);

            switch (threshold)
            {
                case 1:
                    this.Threshold = ThresholdType.Grade1;
                    break;
                case 2:
                    this.Threshold = ThresholdType.Grade2;
                    break;
                case 3:
                    this.Threshold = ThresholdType.Grade3;
                    break;
                default:
                    this.Threshold = ThresholdType.Grade1;
                    break;
            }

            return true;
        }

        /// <summary>
        /// 获取掩码值
        /// </summary>
        /// <param name="data">用于接收掩码值的字节数组数据</param>
        /// <returns>是否成功获取掩码</returns>
        /// 1       该字段下SCAN基本掩码 1        Mask1   11FFFF864797890004000000
        public override bool GetMask(out byte[] data)
        {

            data = new byte[DATA_LEN];
            // The type byte is the same as in ToBytes.
            data[0] = (byte)(this._configChipType);

            //设置掩码抑止
            data[1] = 0x80;
            // The body is the stored registers; unlike ToBytes, bits 8-9 are not replaced by the
            // threshold level. Mask byte 1 also differs (0x80 instead of 0xFF).
            data[2] = 0xFF;


            data[3] = (byte)this._chipExtend.RedRegValueConfigFirst;
            data[4] = (byte)(this._chipExtend.RedRegValueConfigFirst >> 8);
            data[5] = (byte)this._chipExtend.GreenRegValueConfigFirst;
            data[6] = (byte)(this._chipExtend.GreenRegValueConfigFirst >> 8);
            data[7] = (byte)this._chipExtend.BlueRegValueConfigFirst;
            data[8] = (byte)(this._chipExtend.BlueRegValueConfigFirst >> 8);
            data[9] = (byte)this._chipExtend.VRedRegValueConfigFirst;
            data[10] = (byte)(this._chipExtend.VRedRegValueConfigFirst >> 8);


            return true;
        }

        /// <summary>
        /// 获取当前寄存器配置对应的阈值数据数组
        /// </summary>
        /// <param name="data">用于保存转换到的字节数据</param>
        /// <returns>是否成功获取阈值数据</returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            data = null;
            // Takes the ToBytes frame, including the threshold level in bits 8–9 of every word,
            // and swaps in the threshold mask.
            byte[] temp = this.ToBytes();
            if (temp == null)
            {
                return false;
            }
            // The mask 0x00,0x03 is the same one MBI5040 uses for its threshold frame.
            temp[1] = 0x00;
            temp[2] = 0x03;
            data = temp;
            return true;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // This is the type that FromBytes compares with byte 0 of each incoming frame.
            _configChipType = ChipType.Chip_IT1505;
        }

    }
}
