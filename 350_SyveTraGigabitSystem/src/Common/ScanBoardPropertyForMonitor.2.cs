/*
 * Holds module and scanning parameters used for monitoring, parses them from a raw parameter
 * buffer and copies them between instances. FromArray checks the buffer length, then reads fixed
 * byte offsets into this object's fields and into its nested StandardLedModuleProp and
 * FlashPTopology. Whenever an enum byte is not a defined value, FromArray keeps the field's
 * previous value. CopyTo copies the fields into another instance, copying nested objects into the
 * target's existing ones, and Clone builds a fresh instance through CopyTo. Fields start with the
 * defaults declared at the end of the class and keep them until FromArray or CopyTo overwrites
 * them.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 用于监控的学生机的属性类
    /// </summary>
    [System.Serializable]
    public class ScanBoardPropertyForMonitor : ICopy, System.ICloneable
    {           
        /// <summary>
        /// Returns a fresh instance filled by CopyTo, or null when CopyTo reports failure.
        /// </summary>
        public object Clone()
        {
            ScanBoardPropertyForMonitor sbp = new ScanBoardPropertyForMonitor();
            if (CopyTo(sbp))
                return sbp;
            return null;
        }

        /// <summary>
        /// Rejects null and other types with false, and treats copying onto itself as a successful
        /// no-op.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ScanBoardPropertyForMonitor))//不为空但类型错误
                return false;
            if (this == obj)//同一对象不需要复制
                return true;
            
            // Plain fields are assigned, while FlashPTopology and StandardLedModuleProp are copied
            // into the target's existing instances rather than replaced, so the target keeps its
            // own objects.
            ScanBoardPropertyForMonitor sbp = (ScanBoardPropertyForMonitor)obj;
            sbp.CommonIrCabinetMode = this.CommonIrCabinetMode;

            this.FlashPTopology.CopyTo(sbp.FlashPTopology);
            this.StandardLedModuleProp.CopyTo(sbp.StandardLedModuleProp);           
            sbp.DclkHighRatio = this.DclkHighRatio;
            sbp.DataGroupOutPutType = this.DataGroupOutPutType;
            sbp.IsIrRegular = this.IsIrRegular;
            sbp.IsEnableMonitorRGB = this.IsEnableMonitorRGB;
            sbp.LogicalDataGroupNum = this.LogicalDataGroupNum;
            sbp.Exceed256DataIsValid = this.Exceed256DataIsValid;
            sbp.IsKillMode = this.IsKillMode;
            sbp.ModCascadeType = this.ModCascadeType;            
            sbp.ModuleCols = this.ModuleCols;
            sbp.ModuleRows = this.ModuleRows;
            sbp.Height = this.Height;
            sbp.Width = this.Width;
            // Copies as many bytes as the target array holds.
            System.Array.Copy(this.MonitorRGBCode, sbp.MonitorRGBCode, sbp.MonitorRGBCode.Length);
            sbp.IsConnectSmartModule = this.IsConnectSmartModule;
            sbp.IsConnectHubMonitor = this.IsConnectHubMonitor;
            sbp.PhysicalDataGroupNum = this.PhysicalDataGroupNum;
            sbp.IsSymmetricalOutputMode = this.IsSymmetricalOutputMode;
            sbp.TwentyDataGroupEnable = this.TwentyDataGroupEnable;
            sbp.GroupSwapEnable = this.GroupSwapEnable;
            // Copies the shorter of the two lengths: 32 source bytes into a 16-byte target copies
            // 16, and target bytes beyond a shorter source keep their old values.
            if (this.GroupSwapInfo.Length < sbp.GroupSwapInfo.Length)
            { 
                System.Array.Copy(this.GroupSwapInfo, 0, sbp.GroupSwapInfo, 0, this.GroupSwapInfo.Length);
            }
            else
            {
                System.Array.Copy(this.GroupSwapInfo, 0, sbp.GroupSwapInfo, 0, sbp.GroupSwapInfo.Length);
            }
            sbp.CorrectionMode = this.CorrectionMode;
            // The target gets a clone rather than the same reference, and a null source value is
            // passed on as null.
            if (this.IrCabinetProp == null)
                sbp.IrCabinetProp = null;
            else
                sbp.IrCabinetProp = (Common.IrRegularCabinetProperty)this.IrCabinetProp.Clone();
            sbp.TinyAfterglowMoment = this.TinyAfterglowMoment;

            // Returns true whenever the copy runs to the end.
            return true;
        }

        #region 从hub75探针读到的数据进行解析，并转化成相关属性

        /// <summary>
        /// 从hub75探针读到的数据进行解析，并转化成相关属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromArray(byte[] data)
        {
            /* MCU参数
             * []:从hub75中提取数据（每一行单独解析，传入数组以105开始）
             * <>:排序 */
            if (data == null || data.Length < 0x177 || data.Length > MaxValueInfo.MAX_PARAMETER_TABLE_LEN) return false;
            // When byte 12 is 0xff, the chip type is stored at 0x1f7 and 0x1f8, so the buffer must
            // then hold at least 0x1f9 (505) bytes. The general minimum of 0x177 (375) bytes
            // covers offset 0x176, which is read further down.
            if (data[12] == 0xff && data.Length < 0x1f9) return false;
            //扫描彩色点数设置 [105]
            if(data[6] == 0x3f) //比较特殊，0x3F表示使用RGB的映射关系，其他模式是2BIT用来控制对应RGB的映射
                IsEnableMonitorRGB = false;
            else IsEnableMonitorRGB = true;
            // Each entry takes one 2-bit field of byte 6, lowest bits first: 0x24 gives 0, 1 and 2
            // for the first three entries. The codes are filled even when byte 6 is 0x3F, which
            // gives 3 in each of those entries.
            for (int r = 0; r < MonitorRGBCode.Length; r++)
                MonitorRGBCode[r] = (byte)((data[6] >> r * 2) & 0x03);

            //屏体驱动类型 [106]

            int val = (int)data[7];
            // Enum bytes are applied only when defined. An undefined value leaves the property as
            // it was, so a value from an earlier parse or from CopyTo can survive.
            if (System.Enum.IsDefined(typeof(ScreenDriveType), val))
                StandardLedModuleProp.ScreenDriveType = (ScreenDriveType)
                    (System.Enum.Parse(typeof(ScreenDriveType), val.ToString()));
            //全局刷新倍频 [107]
            DclkHighRatio = (byte)data[8];
            //数据传输方向 [108]
            val = (int)data[9];
            if (System.Enum.IsDefined(typeof(DataDirectionType), val))
                StandardLedModuleProp.DataDirectType = (DataDirectionType)
                    (System.Enum.Parse(typeof(DataDirectionType), val.ToString()));
            //模组像素列数 [109]
            StandardLedModuleProp.ModulePixelCols = (int)data[10];
            //模组像素行数 [110]
            StandardLedModuleProp.ModulePixelRows = (int)data[11];
            //驱动芯片选择 [111] 
            //背板没有换适配器的话t显示的还是15
            if (data[12] < 0xff)
            {
                // Bytes below 0xff are read as a chip code; an undefined code leaves
                // DriverChipType unchanged.
                val = (int)data[12];
                if (ChipTypeHelper.IsDefined(val))
                {
                    StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(val.ToString());
                    StandardLedModuleProp.DriverTypePro = (byte)(data[0x067] & 0x0f);
                    // DriverTypePro, the low nibble of byte 0x67, is set before this by-reference
                    // conversion receives the whole StandardLedModuleProp.
                    CustomTransform.HWChipTypeToRealChipType(ref StandardLedModuleProp);
                }
            }
            else
            {
                //新版本小背板  200-500  driver_type 48-64 (Temp)
                val = (int)data[0x1f7] + ((int)data[0x1f8] << 8) + 0xff;
                // The chip code is the little-endian 16-bit value at 0x1f7 plus 0xff: bytes 0x05
                // and 0x00 give 5 + 255 = 260. No HW-to-real conversion runs on this path.
                if (ChipTypeHelper.IsDefined(val)) StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(val.ToString());
            }
            //扫描类型 [112]
            val = (int)data[13];
            if (System.Enum.IsDefined(typeof(ScanType), val))
                StandardLedModuleProp.ScanType = (ScanType)
                    (System.Enum.Parse(typeof(ScanType), val.ToString()));
            //OE极性 [113]
            val = (int)data[14];
            if (System.Enum.IsDefined(typeof(OEPolarityType), val))
                StandardLedModuleProp.OEPolarity = (OEPolarityType)
                    (System.Enum.Parse(typeof(OEPolarityType), val.ToString()));
            //译码类型 [114]
            val = (int)data[15];
            if (System.Enum.IsDefined(typeof(DecodeType), val))
            {
                // DecodeTypePro, the high nibble of byte 0x67, is stored before
                // HWDecodeTypeToRealDecodeType receives the module properties by reference.
                StandardLedModuleProp.DecType = (DecodeType)
                    (System.Enum.Parse(typeof(DecodeType), val.ToString()));
                StandardLedModuleProp.DecodeTypePro = (byte)((data[0x067] & 0xf0) >> 4);
                CustomTransform.HWDecodeTypeToRealDecodeType(ref StandardLedModuleProp);
            }
            //物理扫描组数 [115]
            StandardLedModuleProp.DataGroup = (int)data[16];

            //调整为LED经理一致的解析
            int offsetDataGroupSeqFromHub75 = 17;
            // Four bytes from offset 17 each give two entries, low nibble first, so a byte of 0x21
            // yields 1 then 2, and eight entries are filled in all.
            for (int i=0; i < 4; i++)
            {
                StandardLedModuleProp.DataGroupSequence[i * 2] = (byte)(data[offsetDataGroupSeqFromHub75 + i] & 0x0F);
                StandardLedModuleProp.DataGroupSequence[i * 2 +1] = (byte)((data[offsetDataGroupSeqFromHub75 + i] >> 4) & 0x0F);
            }

            //行扫列数 [116]
            ModuleCols = (int)data[21];
            //列扫行数 [117]
            ModuleRows = (int)data[22];
            //模组水平像素点数 [118] [119]
            Width = ConvertToInt(data, 23, 2);
            //模组垂直像素点数 [120] [121]
            Height = ConvertToInt(data, 25, 2);
            //物理扫描组数 [122]
            PhysicalDataGroupNum = (int)data[27];
            //模组级联扫描方向 [123]
            val = (int)data[28];
            // Same enum rule applies: an undefined byte 28 keeps the current cascade direction.
            if (System.Enum.IsDefined(typeof(ModuleCascadeDiretion), val))
                ModCascadeType = (ModuleCascadeDiretion)
                    (System.Enum.Parse(typeof(ModuleCascadeDiretion), val.ToString()));
            //mcu table占用的总点数 [124] [125]
            StandardLedModuleProp.TotalPointInTable = ConvertToInt(data, 29, 2);

            //模组常规标志  5towToBits函数是先读高位，我的比特位置都是根据从0开始计数的。
            //eg : 签名先读Bit7 Bit6 Bit 5 Bit4 再Bit3 Bit2 Bit1 Bit0   与后续的计算规则是反的。。
            //      color8std  fmoffline print_error 1.2数据移位 双红分色 RGBAll照明 常规色彩编码
            //       0            0           0          0      000           0      0       00
            //模组常规标志①[126] color8std[1]==01 01控制RGB显示8bit，调整角度 1 从最高位BIT7开始 Bit7 Bit6 = 10  (从最高位Bit7开始数) eg.2 << 6
            //          FMOffline[2:0]==101 超出单板动态刷新频率功能   此项方案已经取消
            //             rgballlight[3] P2以下是1，P3是0

            IsIrRegular = (data[33] & 0x01) > 0 ? true : false;
            // Byte 33 packs two fields. Bit 0 sets IsIrRegular on the line above, and the high
            // nibble selects the cabinet mode: 0x21 sets regular and offers mode value 2, which is
            // applied only if defined.
            val = (int)(data[33] >> 4) & 0x0f;
            if (System.Enum.IsDefined(typeof(CommonIrCabinetType), val))
                CommonIrCabinetMode = (CommonIrCabinetType)
                    (System.Enum.Parse(typeof(CommonIrCabinetType), val.ToString()));
            //模组数据扫描组数 [127]可能扫描通道
            LogicalDataGroupNum = (int)data[34];
            //扫描偏移[134] [z8-17] 迭代进度 61 行偏置2 bit0  这三个暂时放一块  先保存下来
            val = (int)data[41];
            // Byte 41 is stored whole in LineBias, without splitting its bits.
            StandardLedModuleProp.LineBias = val;

            //相邻行聚类
            int offsetRowsCtrl = 71;
            // Reads one byte per entry from offset 71; the array length decides how many bytes are
            // read.
            for (int r = 0; r < StandardLedModuleProp.RowsCtrlByDataGroup.Length; r++)
                StandardLedModuleProp.RowsCtrlByDataGroup[r] = (int)data[r+ offsetRowsCtrl];
            
            //Bit0  输出方式1位校正
            //bit1 0:常规模式  1:饱和度校正
            if ((data[81] & 2) == 2)
            {
                // Only bit 1 of byte 81 is tested: 0x02 or 0x03 select saturation correction,
                // while 0x01 keeps the normal mode.
                this.CorrectionMode = CorrectType.SatBi_SatInc;
            }
            else
            {
                this.CorrectionMode = CorrectType.OneBit_Normal;
            }

            //扫描ABCD译码  temp16  [141：148]
            //扫描位置任意配置 [8-19] 环扫行数 eg.1 bit8-11扫描位置  0H 1L 2C  eg.2 bit 12-19环扫行数
            //24~35  迭代进度
            int offsetScanABCDCode = 84;
            // Reads half the code array's length in bytes from offset 84, splitting each byte into
            // its low and high nibble in the same way as the data group sequence.
            int initScanABCDCodeListCount = StandardLedModuleProp.ScanABCDCode.Length / 2;
            for (int i = 0; i < initScanABCDCodeListCount; i++)
            {
                StandardLedModuleProp.ScanABCDCode[i * 2] = (byte)(data[offsetScanABCDCode + i] & 0x0F);
                StandardLedModuleProp.ScanABCDCode[i * 2 + 1] = (byte)((data[offsetScanABCDCode + i] >> 4) & 0x0F);
            }
            //RGB译码  temp24 [149]
            //0-1 R译码   2-3 G译码   4-5 B译码
            for (int i = 0; i < StandardLedModuleProp.RGBCode.Length; i++)
                StandardLedModuleProp.RGBCode[i] = (byte)((data[92] >> i * 2) & 0x03);           
            //模组双向输出模式  [159]
            if (data[98] == 0x01) IsSymmetricalOutputMode = true;
            else IsSymmetricalOutputMode = false;
            //新增驱动芯片支持扩展5bit
            StandardLedModuleProp.DriverTypePro = (byte)(data[0x067] & 0x0f);
            // Both values are set again here from byte 0x67 whichever branches ran above, so they
            // reflect this buffer on the 0xff chip path too.
            StandardLedModuleProp.DecodeTypePro = (byte)((data[0x067] & 0xf0) >> 4);

            // A DriverTypePro of 1 remaps two chip types after the conversion above, and byte 35
            // decides which chip replaces Chip_ICN2038S.
            if (StandardLedModuleProp.DriverTypePro == 0x01)
            {
                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S)
                {
             
                    //如果驱动芯片类型是2606A，要显示成FM6126
                    if(data[35] == 0x40)
                    {
                        StandardLedModuleProp.DriverChipType = ChipType.Chip_ICND2046;
                    }
                    else
                    {
                        StandardLedModuleProp.DriverChipType = ChipType.Chip_FM6126;
                    }
                }
                else if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
                {
                    StandardLedModuleProp.DriverChipType = ChipType.Chip_VOD5153;
                }
            }

            // The low and high nibbles of byte 0xf3 are separate flags, each on only when equal to
            // 5: 0x55 sets both, while 0x05 sets only the smart module flag.
            if ((data[0x0f3] & 0x0f) == 0x05) IsConnectSmartModule = true;   //修改地址
            else IsConnectSmartModule = false;
            if ((data[0x0f3] & 0xf0) == 0x50) IsConnectHubMonitor = true;
            else IsConnectHubMonitor = false;

            //模组扫描组起始位置 [13] [14] [15] [16]
            System.Array.Copy(data, 131, StandardLedModuleProp.StartPositionOfDataGroup, 0, StandardLedModuleProp.StartPositionOfDataGroup.Length);

            //72apro M1  73pro 73UHD
            //3 01 锁存信号出片频率可调至50MHz
            if (data[0x176] == 0x01)
            {
                // Byte 0x176 maps 1 to 6, 2 to 1.5, 3 to 0.75 and every other value to 3.
                FlashPTopology.FlashWriteSpeed = 6;
            }
            else if (data[0x176] == 0x02)
            {
                FlashPTopology.FlashWriteSpeed = 1.5f;
            }
            else if (data[0x176] == 0x03)
            {
                FlashPTopology.FlashWriteSpeed = 0.75f;
            }
            else
            {
                FlashPTopology.FlashWriteSpeed = 3;
            }

            //ICN2164
            if (data[182] == 0x05) TwentyDataGroupEnable = true;
            else TwentyDataGroupEnable = false;

            // Bytes 182 and 183 turn their flags on only at exactly 0x05.
            if (data[183] == 0x05) GroupSwapEnable = true;
            else GroupSwapEnable = false;
            // Copies at most 32 bytes from offset 184, so an array longer than 32 keeps its old
            // tail.
            System.Array.Copy(data, 184, GroupSwapInfo, 0,
                GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

            // The first clear bit among bits 0 to 2 of byte 218 picks the mode: 0x06 gives
            // OutputMode1, 0x05 gives OutputMode2, 0x03 gives OutputMode3, and 0x07, with all
            // three bits set, gives Normal.
            if ((data[218] & 0x01) == 0)
                DataGroupOutPutType = Common.DataGroupOutPutMode.OutputMode1;
            else if ((data[218] & 0x02) == 0)
                DataGroupOutPutType = Common.DataGroupOutPutMode.OutputMode2;
            else if ((data[218] & 0x04) == 0)
                DataGroupOutPutType = Common.DataGroupOutPutMode.OutputMode3;
            else
                DataGroupOutPutType = Common.DataGroupOutPutMode.Normal;

            //97 7508 20220221添加
            StandardLedModuleProp.ChannelEnableData[0] = data[0x154];
            // The two channel enable bytes come from the consecutive offsets 0x154 and 0x155.
            StandardLedModuleProp.ChannelEnableData[1] = data[0x155];

            //串行灰度
            StandardLedModuleProp.SerialColorNum = data[221];
            StandardLedModuleProp.SerialDotsNumPerColor = data[222];
            // Byte 223 is split into 2-bit codes, lowest bits first, in the same way byte 92 fills
            // RGBCode.
            for (int i = 0; i < StandardLedModuleProp.SerialRGBCode.Length; i++)
                StandardLedModuleProp.SerialRGBCode[i] = (byte)((data[223] >> i * 2) & 0x03);


            // Nothing in the buffer describes cabinet properties, so any earlier value is dropped.
            this.IrCabinetProp = null;

            this.TinyAfterglowMoment = data[0x165];
            // Byte 0x170 is taken as the chip count.
            StandardLedModuleProp.ChipNumber = data[0x170];        //芯片数量

            // Returns true for any buffer that passed the length checks; undefined enum bytes are
            // skipped without failing the parse.
            return true;
        }

        #endregion

        #region Private method

        /// <summary>
        /// Reads converLen bytes as a little-endian number: 0x40 and 0x01 at offset 23 give 0x0140
        /// = 320. Callers use a length of 2 for width, height and the table point count.
        /// </summary>
        private int ConvertToInt(byte[] data, int offset, int converLen)
        {
            int result = 0;
            for (int i = 0; i < converLen; i++)
            {
                // Each byte is shifted 8 bits further than the one before, so the bytes occupy
                // separate bit ranges of the sum.
                result += data[offset + i] << (i * 8);
            }
            return result;
        }

        #endregion
        
        /// <summary>
        /// 超过256点的数据组是否有效
        /// </summary>
        public bool Exceed256DataIsValid = false;
        /// <summary>
        /// FromArray never sets this field, so its value comes from the default or from CopyTo.
        /// </summary>
        public bool IsKillMode = false;
        #region 显示模式下生成UDP数据包信息时需要用到的选项


        /// <summary>
        /// FromArray sets this from bit 0 of byte 33.
        /// </summary>
        public bool IsIrRegular = false;
        /// <summary>
        /// 驱动芯片等参数列表
        /// </summary>
        public LEDModuleProperty StandardLedModuleProp = new LEDModuleProperty();
        /// <summary>
        /// 模组像素宽度
        /// </summary>
        public int Width = 32;
        /// <summary>
        /// 模组像素高度
        /// </summary>
        public int Height = 16;
        /// <summary>
        /// 模组列数
        /// </summary>
        public int ModuleCols = 1;
        /// <summary>
        /// 模组行数
        /// </summary>
        public int ModuleRows = 1;
        /// <summary>
        /// 物理数据组数
        /// </summary>
        public int PhysicalDataGroupNum = 2;
        /// <summary>
        /// 逻辑数据组数
        /// </summary>
        public int LogicalDataGroupNum = 8;
        /// <summary>
        /// 是否有连接智能模块
        /// </summary>
        public bool IsConnectSmartModule = true;
        /// <summary>
        /// 是否有连接收卡监测
        /// </summary>
        public bool IsConnectHubMonitor = false;
        /// <summary>
        /// 双向输出
        /// </summary>
        public bool IsSymmetricalOutputMode = false;
        /// <summary>
        /// 校正方式
        /// </summary>
        public CorrectType CorrectionMode = CorrectType.OneBit_Normal;
        /// <summary>
        /// Dclk倍频系数
        /// </summary>
        public byte DclkHighRatio = 50;

        /// <summary>
        /// 置黑点数调整点数
        /// </summary>
        public int TinyAfterglowMoment = 0;
        /// <summary>
        /// 模组模式控制模式
        /// </summary>
        public Common.CommonIrCabinetType CommonIrCabinetMode = Common.CommonIrCabinetType.RGB_Mode;
        /// <summary>
        /// 多路并行模式下数据组的输出模式
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType = DataGroupOutPutMode.Normal;
        /// <summary>
        /// 模组级联扫描方向
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType = ModuleCascadeDiretion.RightCircularShift;
        /// <summary>
        /// 红外遥控柜属性
        /// </summary>
        public Common.IrRegularCabinetProperty IrCabinetProp = null;
        /// <summary>
        /// 二十组数据开关，仅在智能模块模式下有效
        /// </summary>
        public bool TwentyDataGroupEnable = false;
        /// <summary>
        /// 组交换开关，仅在智能模块模式下有效
        /// </summary>
        public bool GroupSwapEnable = false;
        /// <summary>
        /// 组交换信息，仅在开启GroupSwapEnable后有效
        /// 每两个字节一组，最多16组，详细请参考收卡组交换通知协议
        /// </summary>
        public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];
        #endregion


        /// <summary>
        /// 灰度色彩编码
        /// </summary>
        public bool IsEnableMonitorRGB = false;
        /// <summary>
        /// Filled from the 2-bit fields of byte 6; its length sets how many fields FromArray reads
        /// and how many bytes CopyTo copies.
        /// </summary>
        public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];

        /// <summary>
        /// FromArray sets only FlashWriteSpeed on this object, and CopyTo copies it into the
        /// target's existing instance.
        /// </summary>
        public FlashTopology FlashPTopology = new FlashTopology();
    }
}
