/*
 * Keeps the register image of an XM11202GRGBV chip as 341 words of 48 bits in RegisterArray, and
 * exposes named settings as views onto bit ranges of those words. Each [XmlIgnore] property reads
 * or writes its bits through UlongOperation, so the array is the only state those properties share
 * and they hold nothing of their own. The special-group interface flattens the array into 6 bytes
 * per word, low byte first, and rebuilds it from bytes in the same layout. ToArray and FromArray
 * move a few settings between a scan-board parameter table and this object.
 * SetChipRegisterDefaultValue loads fixed default words into a subset of the array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF Export under the base type lets a composition container find this class when it
    /// imports ChipBaseExtendPropey parts.
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipXM11202GRGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor  //特殊组级联寄存器
    {
        /// <summary>
        /// Number of 48-bit register words; it sizes RegisterArray and the special-group byte
        /// buffer, which is 341 * 6 = 2046 bytes.
        /// </summary>
        private static readonly int REG_GROUPNUM = 341;
        /// <summary>
        /// Returns true for every instance; nothing here reads or sets it.
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        /// <summary>
        /// Bits 31..24 of word 30 read as on only when they hold exactly 0x13; any other value, not
        /// just 0x00, reads as off. Writing true stores 0x13 and writing false stores 0x00, leaving
        /// the other bits of the word unchanged.
        /// </summary>
        [XmlIgnore]
        public bool FailureEliminationEn//失效消除开关
        {
            get { return UlongOperation.GetBitsValue(RegisterArray[30], 31, 24) == 0x13; }
            set { RegisterArray[30] = UlongOperation.SetBitsValue(RegisterArray[30], 31, 24, (ulong)(value ? 0x13 : 0x00)); }
        }

        /// <summary>
        /// The register keeps the value minus one, so a SubField of 4 is stored as 3 in bits 39..32
        /// of word 21 and reads back as 3 + 1 = 4.
        /// </summary>
        [XmlIgnore]
        public byte SubField //子场频
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[21], 39, 32) + 1); }
            set { RegisterArray[21] = UlongOperation.SetBitsValue(RegisterArray[21], 39, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Column and row loads live in the same bit range of two neighbouring words, 22 and 23,
        /// and are stored as given with no offset.
        /// </summary>
        [XmlIgnore]
        public byte SignalChipLoadCols//信号芯片的驱动负载
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[22], 39, 32)); }
            set { RegisterArray[22] = UlongOperation.SetBitsValue(RegisterArray[22], 39, 32, value); }
        }

        [XmlIgnore]
        public byte SignalChipLoadRows//信号芯片的驱动负载
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[23], 39, 32)); }
            set { RegisterArray[23] = UlongOperation.SetBitsValue(RegisterArray[23], 39, 32, value); }
        }

        /// <summary>
        /// Bits 39..32 of word 51 read as on only for 0xF7; writing false stores 0xF0, not zero, so
        /// a cleared field reads as off too.
        /// </summary>
        [XmlIgnore]
        public bool IsSavingEnergying//省电功能开关
        {
            get { return UlongOperation.GetBitsValue(RegisterArray[51], 39, 32) == 0xF7; }
            set { RegisterArray[51] = UlongOperation.SetBitsValue(RegisterArray[51], 39, 32, (ushort)(value ? 0xF7 : 0xF0)); }
        }

        /// <summary>
        /// Any nonzero value in bits 39..32 of word 52 reads as true, while the setter only ever
        /// writes 1 or 0.
        /// </summary>
        [XmlIgnore]
        public bool LowGrayCorrectionEn//低灰软件校正开关
        {
            get { return !((UlongOperation.GetBitsValue(RegisterArray[52], 39, 32)) <= 0); }
            set { RegisterArray[52] = UlongOperation.SetBitsValue(RegisterArray[52], 39, 32, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// Plain field, not a register view, so the XmlSerializer keeps it; ToArray writes it into
        /// the parameter table as a 16-bit value, low byte first, and FromArray reads it back.
        /// </summary>
        public int ConfigRegisterNum //芯片输入时序数量
        {
            get { return _configRegisterNum; }
            set { _configRegisterNum = value; }
        }
        /// <summary>
        /// Default of 16 appears in the table as 0x10 at offset 39 and 0x00 at offset 40.
        /// </summary>
        private int _configRegisterNum = 16;

        /// <summary>
        /// Also a plain field kept by the serializer; ToArray writes it as 1 or 0 into byte 147 of
        /// the table, and FromArray reads only bit 0 of that byte.
        /// </summary>
        public bool IsAdvancedMode //工作模式
        {
            get { return _isAdvancedMode; }
            set { _isAdvancedMode = value; }
        }
        private bool _isAdvancedMode = true;

        /// <summary>
        /// Coarse adjust for red in the two-bit range 39..38 of word 31, which it shares with
        /// RCurrentAdjust2 in bits 37..32. A stored 0 reads as 1 and writing 0 stores 1, so the
        /// value passed to GetCurrentOutput as currentAdjust1 is never zero.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust1
        {
            get
            {
                return ((byte)(UlongOperation.GetBitsValue(RegisterArray[31], 39, 38)) > 0) ? (byte)(UlongOperation.GetBitsValue(RegisterArray[31], 39, 38)) : (byte)1;
            }
            set
            {
                RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 39, 38, (ulong)(value > 0 ? value : 1));
            }
        }

        /// <summary>
        /// Fine adjust for red, stored as given in the six bits 37..32 of word 31 under
        /// RCurrentAdjust1.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentAdjust2
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[31], 37, 32)); }
            set { RegisterArray[31] = UlongOperation.SetBitsValue(RegisterArray[31], 37, 32, value); }
        }

        /// <summary>
        /// Red gain uses five bits, 36..32, so stored values 0..31 read as 1..32; the green and
        /// blue gains use only four bits.
        /// </summary>
        [XmlIgnore]
        public byte RCurrentGain
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[34], 36, 32) + 1); }
            set { RegisterArray[34] = UlongOperation.SetBitsValue(RegisterArray[34], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Like the other register views with "+ 1" in the getter, the field holds the value minus
        /// one, so the five bits 36..32 of word 37 read as 1..32.
        /// </summary>
        [XmlIgnore]
        public byte RShadowEliminationLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[37], 36, 32) + 1); }
            set { RegisterArray[37] = UlongOperation.SetBitsValue(RegisterArray[37], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte RLowGrayClorCompsentionFineTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[40], 36, 32) + 1); }
            set { RegisterArray[40] = UlongOperation.SetBitsValue(RegisterArray[40], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Coarse tuning uses six bits, 37..32, one more than fine tuning, so stored 0..63 reads as
        /// 1..64.
        /// </summary>
        [XmlIgnore]
        public byte RLowGrayClorCompsentionCoarseTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[43], 37, 32) + 1); }
            set { RegisterArray[43] = UlongOperation.SetBitsValue(RegisterArray[43], 37, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Red and green gradual-transition settings share word 46: red sits in bits 35..32 and
        /// green in bits 39..36. Each setter touches only its own nibble, so setting one keeps the
        /// other.
        /// </summary>
        [XmlIgnore]
        public byte RGradualTransitionOptimization
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[46], 35, 32) + 1); }
            set { RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 35, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte RLowAshUniformity
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[48], 36, 32) + 1); }
            set { RegisterArray[48] = UlongOperation.SetBitsValue(RegisterArray[48], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte RRemovePointDectLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[57], 36, 32) + 1); }
            set { RegisterArray[57] = UlongOperation.SetBitsValue(RegisterArray[57], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Green counterpart of RCurrentAdjust1 on word 32, with the same rule that a zero in bits
        /// 39..38 reads and writes as 1.
        /// </summary>
        [XmlIgnore]
        public byte GCurrentAdjust1
        {
            get { return ((byte)(UlongOperation.GetBitsValue(RegisterArray[32], 39, 38)) > 0) ? (byte)(UlongOperation.GetBitsValue(RegisterArray[32], 39, 38)) : (byte)1; }
            set
            {
                RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 39, 38, (ulong)(value > 0 ? value : 1));
            }
        }

        [XmlIgnore]
        public byte GCurrentAdjust2
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[32], 37, 32)); }
            set { RegisterArray[32] = UlongOperation.SetBitsValue(RegisterArray[32], 37, 32, value); }
        }

        /// <summary>
        /// Green gain is four bits, 35..32, so stored 0..15 reads as 1..16.
        /// </summary>
        [XmlIgnore]
        public byte GCurrentGain
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[35], 35, 32) + 1); }
            set { RegisterArray[35] = UlongOperation.SetBitsValue(RegisterArray[35], 35, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GShadowEliminationLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[38], 36, 32) + 1); }
            set { RegisterArray[38] = UlongOperation.SetBitsValue(RegisterArray[38], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GLowGrayClorCompsentionFineTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[41], 36, 32) + 1); }
            set { RegisterArray[41] = UlongOperation.SetBitsValue(RegisterArray[41], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GLowGrayClorCompsentionCoarseTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[44], 37, 32) + 1); }
            set { RegisterArray[44] = UlongOperation.SetBitsValue(RegisterArray[44], 37, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Upper nibble of word 46; see RGradualTransitionOptimization for the shared layout.
        /// </summary>
        [XmlIgnore]
        public byte GGradualTransitionOptimization
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[46], 39, 36) + 1); }
            set { RegisterArray[46] = UlongOperation.SetBitsValue(RegisterArray[46], 39, 36, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GLowAshUniformity
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[49], 36, 32) + 1); }
            set { RegisterArray[49] = UlongOperation.SetBitsValue(RegisterArray[49], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte GRemovePointDectLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[58], 36, 32) + 1); }
            set { RegisterArray[58] = UlongOperation.SetBitsValue(RegisterArray[58], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Blue counterpart of RCurrentAdjust1 on word 33, again mapping 0 to 1 both ways.
        /// </summary>
        [XmlIgnore]
        public byte BCurrentAdjust1
        {
            get { return ((byte)(UlongOperation.GetBitsValue(RegisterArray[33], 39, 38)) > 0) ? (byte)(UlongOperation.GetBitsValue(RegisterArray[33], 39, 38)) : (byte)1; }
            set
            {
                RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 39, 38, (ulong)(value > 0 ? value : 1));
            }
        }

        [XmlIgnore]
        public byte BCurrentAdjust2
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[33], 37, 32)); }
            set { RegisterArray[33] = UlongOperation.SetBitsValue(RegisterArray[33], 37, 32, value); }
        }

        [XmlIgnore]
        public byte BCurrentGain
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[36], 35, 32) + 1); }
            set { RegisterArray[36] = UlongOperation.SetBitsValue(RegisterArray[36], 35, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BShadowEliminationLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[39], 36, 32) + 1); }
            set { RegisterArray[39] = UlongOperation.SetBitsValue(RegisterArray[39], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BLowGrayClorCompsentionFineTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[42], 36, 32) + 1); }
            set { RegisterArray[42] = UlongOperation.SetBitsValue(RegisterArray[42], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BLowGrayClorCompsentionCoarseTuning
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[45], 37, 32) + 1); }
            set { RegisterArray[45] = UlongOperation.SetBitsValue(RegisterArray[45], 37, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Blue has a word of its own for gradual transition, word 47 bits 35..32, while red and
        /// green share word 46.
        /// </summary>
        [XmlIgnore]
        public byte BGradualTransitionOptimization
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[47], 35, 32) + 1); }
            set { RegisterArray[47] = UlongOperation.SetBitsValue(RegisterArray[47], 35, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BLowAshUniformity
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[50], 36, 32) + 1); }
            set { RegisterArray[50] = UlongOperation.SetBitsValue(RegisterArray[50], 36, 32, (ushort)(value - 1)); }
        }

        [XmlIgnore]
        public byte BRemovePointDectLevel
        {
            get { return (byte)(UlongOperation.GetBitsValue(RegisterArray[59], 36, 32) + 1); }
            set { RegisterArray[59] = UlongOperation.SetBitsValue(RegisterArray[59], 36, 32, (ushort)(value - 1)); }
        }

        /// <summary>
        /// Public field, so the XmlSerializer keeps it while the [XmlIgnore] views above are
        /// skipped; the register bits persist only through this array. Word i maps to bytes i*6 to
        /// i*6+5 in the special-group buffer.
        /// </summary>
        public ulong[] RegisterArray = new ulong[REG_GROUPNUM];
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipXM11202GRGBVExtendProperty()
        {
            // Tags the instance with its chip kind through the inherited ChipType property.
            ChipType = ChipType.XM11202GRGBV;
        }

        #region 数据

        /// <summary>复制
        /// 
        /// </summary>
        /// <param name="obj">目标数据类型对象</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null target or one of any other type returns false and changes nothing.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipXM11202GRGBVExtendProperty))
            {
                return false;
            }
            var desItem = (ChipXM11202GRGBVExtendProperty)obj;

            // The target gets a new array of the source's length, so it never shares storage with
            // the source.
            desItem.ConfigRegisterNum = ConfigRegisterNum;
            desItem.RegisterArray = new ulong[RegisterArray.Length];
            desItem.SubField = SubField;
            desItem.SignalChipLoadCols = SignalChipLoadCols;
            desItem.SignalChipLoadRows = SignalChipLoadRows;
            desItem.IsAdvancedMode = IsAdvancedMode;

            // This copy runs after the property setters, so every register word in the target,
            // including the bits those setters just wrote, ends up equal to the source's.
            Array.Copy(RegisterArray, desItem.RegisterArray, RegisterArray.Length);

            return true;
        }

        /// <summary>复制
        /// 
        /// </summary>
        /// <returns></returns>
        public override System.Object Clone()
        {
            // CopyTo accepts a fresh instance of this same type, so the null branch is not taken
            // here.
            var newItem = new ChipXM11202GRGBVExtendProperty();
            return CopyTo(newItem) ? newItem : null;
        }
        #endregion 数据

        #region 特殊组级联寄存器接口
        /// <summary>
        /// Byte length of the special-group buffer: 6 bytes for each of the 341 words, 2046 in all.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return REG_GROUPNUM * 6;
            }
        }

        /// <summary>
        /// Fixed target address that goes with the special-group bytes.
        /// </summary>
        public uint SpecialRegisterAddr
        {
            get { return 0x1B000000; }
        }

        /// <summary>
        /// Packs each word's low 48 bits low byte first. For example 0x00A5F0800000 becomes 00 00
        /// 80 F0 A5 00. Any bits above 47 are dropped.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            var retdata = new byte[REG_GROUPNUM * 6];
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                retdata[i * 6] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 7, 0)); //data;
                retdata[i * 6 + 1] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 15, 8)); //data;
                retdata[i * 6 + 2] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 23, 16)); //data;
                retdata[i * 6 + 3] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 31, 24)); //data;
                retdata[i * 6 + 4] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 39, 32)); //data;
                retdata[i * 6 + 5] = (byte)(UlongOperation.GetBitsValue(RegisterArray[i], 47, 40)); //data;                
            }
            return retdata;
        }

        /// <summary>
        /// Null input or fewer than 2046 bytes returns false and leaves the array untouched. Extra
        /// bytes past that length are ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_GROUPNUM * 6)
                return false;
            for (int i = 0; i < REG_GROUPNUM; i++)
            {
                // Reverses GetSpecialGroupBytes byte for byte, so a round trip gives back the same
                // low 48 bits of every word and leaves the top 16 bits zero.
                RegisterArray[i] = (ulong)data[i * 6 + 5] << 40
                    | (ulong)data[i * 6 + 4] << 32
                    | (ulong)data[i * 6 + 3] << 24
                    | (ulong)data[i * 6 + 2] << 16
                    | (ulong)data[i * 6 + 1] << 8
                    | data[i * 6];
            }
            return true;
        }
        #endregion

        #region 扫描板参数与专用数组转换
        /// <summary>将扫描板参数导入到专用数组里
        /// 
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        /// <param name="data">导入缓存</param>
        /// <returns>成功状态：成功为真，反之为假</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The length check guards the writes into the caller's table; offsets not written here
            // keep whatever the caller put there.
            if (data != null && data.Length > 130)
            {
                data[35] = 0x0f;

                // Points per chip are module columns times rows times three. A 16 x 8 module gives
                // 384 (0x180), stored as 0x80 at offset 50 and 0x01 at offset 51; bits above 16
                // are lost.
                var singleChipPoints = scanProperty.StandardLedModuleProp.ModulePixelCols
                     * scanProperty.StandardLedModuleProp.ModulePixelRows * 3; //单芯片的点数
                data[50] = (byte)singleChipPoints;//50 = lowbyte(存储空间指针)
                data[51] = (byte)(singleChipPoints >> 8);//51 = highbyte(存储空间指针)

                data[60] = scanProperty.StandardLedModuleProp.ChipNumber;//芯片数
                                                                                    //通用参数列表
                data[39] = (byte)ConfigRegisterNum;
                // Upper byte of ConfigRegisterNum; values above 65535 do not fit in these two
                // bytes.
                data[40] = (byte)(ConfigRegisterNum >> 8);

                // Stored low byte first, so a MaxGammaValue of 4095 writes 0xFF at offset 93 and
                // 0x0F at offset 94.
                data[93] = (byte)scanProperty.MaxGammaValue;//最大灰度值
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);//最大灰度值

                // Always cleared here, and FromArray does not read it back.
                data[130] = 0;//是否二级校正参数可用
                data[147] = (byte)(IsAdvancedMode ? 1 : 0);//是否是高级模式 

                return true;
            }
            return false;
        }

        /// <summary>将专用数组参数导入到扫描板里
        /// 
        /// </summary>
        /// <param name="data">专用数组缓存</param>
        /// <param name="scanProperty">扫描板</param>
        /// <returns>成功状态：成功为真，反之为假</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MaxValueInfo.MAX_PARAMETER_TABLE_LEN bytes is accepted. Any
            // other length returns false before any field changes.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            // Reassembles the 16-bit value that ToArray split across offsets 39 and 40, so 0x10,
            // 0x00 gives 16.
            ConfigRegisterNum = (data[40] << 8) | data[39];
            IsAdvancedMode = (data[147] & 0x01) > 0;

            // Chip number and maximum gray value go back into the caller's scan-board property;
            // the points-per-chip bytes are not read back.
            scanProperty.StandardLedModuleProp.ChipNumber = data[60];

            scanProperty.MaxGammaValue = (data[94] << 8) | data[93];
            return true;
        }

        /// <summary>
        /// Builds a one-entry list: a single byte 0x01 sent to register high address 0x100, low
        /// address 0x90, with a 50 ms delay attached to the command.
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetScanParamSendPackageList()
        {
            var list = new List<ScanParamRegisterSendCmd>();
            var wr08Data = new byte[] { 0x01 };
            var wr08DataCmd = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x100,
                    LowAddress = 0x90,
                },
                DelayTimeMilllSecond = 50,
                ScanParamDataBytes = wr08Data
            };
            list.Add(wr08DataCmd);
            return list;
        }

        #endregion

        #region 用户参数寄存器
        /// <summary>设置芯片寄存器的默认值
        /// 
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Words 0..4 are set to zero; words not named below keep whatever values they already
            // had.
            for (int i = 0; i < 5; i++)
            {
                RegisterArray[i] = BytesToULong(new byte[6]);
            }
            // Each byte list goes through BytesToULong lowest byte first, so { 0x00, 0x00, 0x80,
            // 0xF0, 0xA5, 0x00 } becomes 0x00A5F0800000.
            RegisterArray[5] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0xA5, 0x00 });
            RegisterArray[6] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0xA5, 0x00 });
            RegisterArray[7] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xF0, 0x5A, 0x00 });
            RegisterArray[8] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xF1, 0x01, 0x00 });

            RegisterArray[9] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xF0, 0x00, 0x00 });
            RegisterArray[10] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xF0, 0x00, 0x00 });
            RegisterArray[11] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xF1, 0x00, 0x00 });

            RegisterArray[12] = BytesToULong(new byte[] { 0x00, 0x00, 0x00, 0xFF, 0x70, 0x00 });
            RegisterArray[13] = BytesToULong(new byte[] { 0x00, 0x80, 0x01, 0x00, 0x00, 0x66 });
            RegisterArray[14] = BytesToULong(new byte[] { 0x00, 0x00, 0x80, 0xFF, 0x70, 0x00 });
            RegisterArray[15] = BytesToULong(new byte[] { 0x00, 0x00, 0x81, 0xFF, 0x66, 0x00 });

            RegisterArray[16] = BytesToULong(new byte[] { 0x00, 0x00, 0xB1, 0xC0, 0x00, 0x00 });
            RegisterArray[17] = BytesToULong(new byte[] { 0x00, 0x00, 0xB1, 0xC0, 0x00, 0x00 });

            RegisterArray[24] = BytesToULong(new byte[] { 0x00, 0x00, 0xD3, 0xB2, 0x00, 0x00 });
            RegisterArray[24] = BytesToULong(new byte[] { 0x00, 0x00, 0xD4, 0xB2, 0x86, 0x00 });
        }

        /// <summary>
        /// Builds a 48-bit value from the first six bytes, data[0] being the lowest byte. Fewer
        /// than six bytes throws IndexOutOfRangeException; extra bytes are ignored.
        /// </summary>
        public ulong BytesToULong(byte[] data)
        {
            return (ulong)data[5] << 40
                | (ulong)data[4] << 32
                | (ulong)data[3] << 24
                | (ulong)data[2] << 16
                | (ulong)data[1] << 8
                | data[0];
        }

        /// <summary>
        /// Inverse of BytesToULong: splits the low 48 bits into six bytes, lowest first, and drops
        /// bits 48..63.
        /// </summary>
        public byte[] ULongToBytes(ulong data)
        {
            var retdata = new byte[6];
            retdata[0] = (byte)(UlongOperation.GetBitsValue(data, 7, 0)); //data;
            retdata[1] = (byte)(UlongOperation.GetBitsValue(data, 15, 8)); //data;
            retdata[2] = (byte)(UlongOperation.GetBitsValue(data, 23, 16)); //data;
            retdata[3] = (byte)(UlongOperation.GetBitsValue(data, 31, 24)); //data;
            retdata[4] = (byte)(UlongOperation.GetBitsValue(data, 39, 32)); //data;
            retdata[5] = (byte)(UlongOperation.GetBitsValue(data, 47, 40)); //data;
            return retdata;
        }
        #endregion 用户参数寄存器

        #region 芯片参数
        /// <summary>根据恒流源的寄存器之传回输出电流值
        /// 
        /// </summary>
        /// <param name="currentAdjust1">粗调</param>
        /// <param name="currentAdjust2">细调</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流值</returns>
        public float GetCurrentOutput(int currentAdjust1, int currentAdjust2, int currentGain)
        {
            // Multiplies coarse adjust, gain, and a factor linear in fine adjust. For example
            // coarse 2, fine 10, gain 3 gives 2 * (0.16 + 0.0025 * 10) * 3 = 2 * 0.185 * 3 = 1.11.
            return currentAdjust1 * (0.16f + 0.0025f * currentAdjust2) * currentGain;
        }
        #endregion 芯片参数
    }
}
