/*
 * Holds the scan-board properties shown while monitoring and fills them from a raw parameter
 * table. FromArray first checks the table length, then reads fixed byte offsets up to 374, or up
 * to 504 when byte 12 flags an extended chip code. Enum fields are only changed when the byte
 * names a defined member, so undefined bytes keep earlier values. CopyTo writes every field into
 * another instance and copies the nested objects into the target's own ones. Clone builds a new
 * instance through CopyTo.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板结构体
    /// 在监控界面显示的属性,字节数根据实际的发送结构体数据而定
    /// </summary>
    [Serializable]
    public class ScanBoardPropertyForMonitor:ICopy, ICloneable
    {
        public ScanBoardPropertyForMonitor()
        {
        }
        
        /// <summary>
        /// FromArray does not set this field. It is only copied by CopyTo.
        /// </summary>
        public bool Exceed256DataIsValid;
        public bool IsKillMode;                             //是否为Kill模式
        public bool IsIrRegular; //是否是重发卡模式（实际是重发板模式）
        public bool IsConnectHubMonitor; //是否Hub监控
        
        /// <summary>
        /// 表示接收卡是否为LKA模式
        /// </summary>
        public bool IsSymmetricalOutputMode;               

        /// <summary>
        /// 校正模式
        /// </summary>
        public CorrectType CorrectionMode;
        
        /// <summary>
        ///  余辉时间（常量）
        /// </summary>
        public int TinyAfterglowMoment;//TinyAfterglowMoment
        /// <summary>
        /// 箱体模式
        /// </summary>
        public CommonIrCabinetType CommonIrCabinetMode; //单色网格箱体开关

        /// <summary>
        /// 数据组输出模式
        /// </summary>
        public DataGroupOutPutMode DataGroupOutPutType; //1-1\1-2\2-2数据组模式
        /// <summary>
        /// 级联方向
        /// </summary>
        public ModuleCascadeDiretion ModCascadeType;  //级联方向
        /// <summary>
        /// 重发卡属性
        /// </summary>
        public IrRegularCabinetProperty IrCabinetProp;
        /// <summary>
        /// 20PIN开关
        /// </summary>
        public bool TwentyDataGroupEnable;
        /// <summary>
        /// 数据组交换开关
        /// </summary>
        public bool GroupSwapEnable;
        /// <summary>
        /// 是否启用监控RGB码
        /// </summary>
        public bool IsEnableMonitorRGB;

        /// <summary>
        /// Builds a fresh instance and fills it through CopyTo. It returns null only if CopyTo
        /// reports failure.
        /// </summary>
        public object Clone()
        {
            ScanBoardPropertyForMonitor scanBoardProperty = new ScanBoardPropertyForMonitor();
            if (!CopyTo(scanBoardProperty))
            {
                return null;
            }
            return scanBoardProperty;
        }
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(object obj)
        {
            // A null target or one of another type is rejected. Copying onto itself succeeds
            // without doing anything.
            if (obj == null)
                return false;
            if (!(obj is ScanBoardPropertyForMonitor))
                return false;
            if (this == obj)
                return true;
            ScanBoardPropertyForMonitor scanner = (ScanBoardPropertyForMonitor)obj;
            scanner.CommonIrCabinetMode = this.CommonIrCabinetMode;
            // The flash topology and module property are copied into the target's existing objects
            // rather than replaced, so the target keeps its own references.
            this.FlashPTopology.CopyTo(scanner.FlashPTopology);
            this.StandardLedModuleProp.CopyTo(scanner.StandardLedModuleProp);
            scanner.DclkHighRatio = this.DclkHighRatio;
            scanner.DataGroupOutPutType = this.DataGroupOutPutType;
            scanner.IsIrRegular = this.IsIrRegular;
            scanner.IsEnableMonitorRGB = this.IsEnableMonitorRGB;
            scanner.LogicalDataGroupNum = this.LogicalDataGroupNum;
            scanner.Exceed256DataIsValid = this.Exceed256DataIsValid;
            scanner.IsKillMode = this.IsKillMode;
            scanner.ModCascadeType = this.ModCascadeType;
            scanner.ModuleCols = this.ModuleCols;
            scanner.ModuleRows = this.ModuleRows;
            scanner.Height = this.Height;
            scanner.Width = this.Width;
            // Copies as many entries as the target array holds, so the source array must be at
            // least that long.
            Array.Copy(this.MonitorRGBCode, scanner.MonitorRGBCode, scanner.MonitorRGBCode.Length);
            scanner.IsConnectSmartModule = this.IsConnectSmartModule;
            scanner.IsConnectHubMonitor = this.IsConnectHubMonitor;
            scanner.PhysicalDataGroupNum = this.PhysicalDataGroupNum;
            scanner.IsSymmetricalOutputMode = this.IsSymmetricalOutputMode;
            scanner.TwentyDataGroupEnable = this.TwentyDataGroupEnable;
            scanner.GroupSwapEnable = this.GroupSwapEnable;
            // Copies the shorter of the two lengths. For example, with a 32-byte source and a
            // 16-byte target, 16 bytes are copied, and any target entries beyond the source length
            // keep their old values.
            if (this.GroupSwapInfo.Length < scanner.GroupSwapInfo.Length)
            {
                Array.Copy(this.GroupSwapInfo, 0, scanner.GroupSwapInfo, 0, this.GroupSwapInfo.Length);
            }
            else
            {
                Array.Copy(this.GroupSwapInfo, 0, scanner.GroupSwapInfo, 0, scanner.GroupSwapInfo.Length);
            }
            
            scanner.CorrectionMode = this.CorrectionMode;
            // The irregular-cabinet property is cloned, not shared. A null source makes the target
            // null too.
            if (this.IrCabinetProp == null)
            {
                scanner.IrCabinetProp = null;
            }
            else
            {
                scanner.IrCabinetProp = (IrRegularCabinetProperty)this.IrCabinetProp.Clone();
            }
            scanner.TinyAfterglowMoment = this.TinyAfterglowMoment;
            scanner.CabinetRotateAngle = this.CabinetRotateAngle;
            return true;
        }

        /// <summary>
        /// 从扫描板参数表解析属性
        /// </summary>
        /// <param name="data">参数表数据</param>
        /// <returns></returns>
        public bool FromArray(byte[] data)
        {
            // The table must be at least 375 bytes (505 with an extended chip code) and at most
            // MAX_PARAMETER_TABLE_LEN. Otherwise nothing changes and false is returned.
            if (data == null || data.Length < 375 || data.Length > MaxValueInfo.MAX_PARAMETER_TABLE_LEN
                || (data[12] == 0xFF && data.Length < 505))
            {
                return false;
            }

            // Byte 6 packs one 2-bit code per colour, and the value 0x3F disables monitoring. For
            // example, 0x24 yields codes 0, 1 and 2 for the first three entries.
            IsEnableMonitorRGB = data[6] != 0x3F;
            for (int i = 0; i < MonitorRGBCode.Length; i++)
            {
                MonitorRGBCode[i] = (byte)((data[6] >> (i * 2)) & 0x03);
            }

            // Each enum byte is applied only if the enum defines it. Otherwise the previous value
            // stays and parsing goes on.
            int value = data[7];
            if (Enum.IsDefined(typeof(ScreenDriveType), value))
            {
                StandardLedModuleProp.ScreenDriveType = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), value.ToString());
            }
            DclkHighRatio = data[8];
            value = data[9];
            if (Enum.IsDefined(typeof(DataDirectionType), value))
            {
                StandardLedModuleProp.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), value.ToString());
            }
            StandardLedModuleProp.ModulePixelCols = data[10];
            StandardLedModuleProp.ModulePixelRows = data[11];

            //芯片类型
            if (data[12] < 0xFF)
            {
                // A byte 12 below 0xFF is the chip code itself. The low nibble of byte 103 is
                // stored with it, and the hardware code is mapped to the real chip.
                value = data[12];
                if (ChipTypeHelper.IsDefined(value))
                {
                    StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(value.ToString());
                    StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0F);
                    CustomTransform.HWChipTypeToRealChipType(ref StandardLedModuleProp);
                }
            }
            else
            {
                // An extended code is bytes 503 (low) and 504 (high) plus 0xFF. For example, 0x10
                // and 0x01 give 16 + 256 + 255 = 527.
                value = data[503] + (data[504] << 8) + 0xFF;
                if (ChipTypeHelper.IsDefined(value))
                {
                    StandardLedModuleProp.DriverChipType = ChipTypeHelper.Parse(value.ToString());
                }
            }

            value = data[13];
            if (Enum.IsDefined(typeof(ScanType), value))
            {
                StandardLedModuleProp.ScanType = (ScanType)Enum.Parse(typeof(ScanType), value.ToString());
            }
            value = data[14];
            if (Enum.IsDefined(typeof(OEPolarityType), value))
            {
                StandardLedModuleProp.OEPolarity = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), value.ToString());
            }
            value = data[15];
            if (Enum.IsDefined(typeof(DecodeType), value))
            {
                // The high nibble of byte 103 is stored before HWDecodeTypeToRealDecodeType is
                // called on the module property.
                StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xF0) >> 4);
                StandardLedModuleProp.DecType = (DecodeType)Enum.Parse(typeof(DecodeType), value.ToString());
                CustomTransform.HWDecodeTypeToRealDecodeType(ref StandardLedModuleProp);
            }
            StandardLedModuleProp.DataGroup = data[16];

            //数据组顺序
            int offset = 17;
            // Bytes 17 to 20 each hold two 4-bit entries, low nibble first, giving eight entries.
            // For example, 0x21 yields 1 then 2.
            for (int i = 0; i < 4; i++)
            {
                StandardLedModuleProp.DataGroupSequence[i * 2] = (byte)(data[offset + i] & 0x0F);
                StandardLedModuleProp.DataGroupSequence[i * 2 + 1] = (byte)((data[offset + i] >> 4) & 0x0F);
            }

            ModuleCols = data[21];
            ModuleRows = data[22];
            // Width and height are little-endian 2-byte values. For example, bytes 0x40 and 0x01
            // give 320.
            Width = ConvertToInt(data, 23, 2);
            Height = ConvertToInt(data, 25, 2);
            PhysicalDataGroupNum = data[27];
            value = data[28];
            if (Enum.IsDefined(typeof(ModuleCascadeDiretion), value))
            {
                ModCascadeType = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), value.ToString());
            }
            StandardLedModuleProp.TotalPointInTable = ConvertToInt(data, 29, 2);

            // Byte 33 carries the irregular flag in bit 0 and the cabinet mode in its high nibble.
            IsIrRegular = (data[33] & 0x01) == 0x01;
            int cabinetMode = data[33] >> 4;
            if (Enum.IsDefined(typeof(CommonIrCabinetType), cabinetMode))
            {
                CommonIrCabinetMode = (CommonIrCabinetType)Enum.Parse(typeof(CommonIrCabinetType), cabinetMode.ToString());
            }
            LogicalDataGroupNum = data[34];
            StandardLedModuleProp.LineBias = data[41];

            offset = 71;
            // Reads as many bytes from offset 71 as RowsCtrlByDataGroup holds.
            for (int i = 0; i < StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                StandardLedModuleProp.RowsCtrlByDataGroup[i] = data[offset + i];
            }

            // Bit 1 of byte 81 selects chroma correction, and a clear bit selects brightness
            // correction.
            if ((data[81] & 0x02) == 0x02)
            {
                CorrectionMode = CorrectType.ChromaCorrection;
            }
            else
            {
                CorrectionMode = CorrectType.BrightCorrection;
            }

            //行译码
            offset = 84;
            // Like the data-group order, the row-decode codes are packed two 4-bit values per byte
            // from offset 84, so half the array's length in bytes is read.
            int halfLength = StandardLedModuleProp.ScanABCDCode.Length / 2;
            for (int i = 0; i < halfLength; i++)
            {
                StandardLedModuleProp.ScanABCDCode[i * 2] = (byte)(data[offset + i] & 0x0F);
                StandardLedModuleProp.ScanABCDCode[i * 2 + 1] = (byte)((data[offset + i] >> 4) & 0x0F);
            }

            // Byte 92 packs 2-bit colour codes in the same way as byte 6.
            for (int i = 0; i < StandardLedModuleProp.RGBCode.Length; i++)
            {
                StandardLedModuleProp.RGBCode[i] = (byte)((data[92] >> (i * 2)) & 0x03);
            }

            IsSymmetricalOutputMode = data[98] == 1;

            // Byte 103's nibbles are set again here for every path, including the extended chip
            // code, which does not set them above.
            StandardLedModuleProp.DriverTypePro = (byte)(data[103] & 0x0F);
            StandardLedModuleProp.DecodeTypePro = (byte)((data[103] & 0xF0) >> 4);
            // When the driver nibble is 1, some chip codes are replaced. For ICN2038S, byte 35
            // equal to 0x40 selects ICND2046 and any other value selects FM6126.
            if (StandardLedModuleProp.DriverTypePro == 1)
            {
                if (StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2038S)
                {
                    if (data[35] == 0x40)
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

            //箱体旋转
            value = data[155];
            // Byte 155 maps 1, 2 and 3 to 360, 90 and 180 degrees. Every other value, including 0,
            // gives 270.
            if (value == 1)
            {
                CabinetRotateAngle = RotateAngle.R_360;
            }
            else if (value == 2)
            {
                CabinetRotateAngle = RotateAngle.R_90;
            }
            else if (value == 3)
            {
                CabinetRotateAngle = RotateAngle.R_180;
            }
            else
            {
                CabinetRotateAngle = RotateAngle.R_270;
            }

            // A low nibble of 5, 6 or 7 marks a smart module, and a high nibble of 5 marks hub
            // monitoring. For example, 0x55 sets both.
            int moduleFlag = data[243] & 0x0F;
            IsConnectSmartModule = moduleFlag == 5 || moduleFlag == 6 || moduleFlag == 7;
            IsConnectHubMonitor = (data[243] & 0xF0) == 0x50;

            // Reads as many bytes from offset 131 as StartPositionOfDataGroup holds.
            Array.Copy(data, 131, StandardLedModuleProp.StartPositionOfDataGroup, 0, StandardLedModuleProp.StartPositionOfDataGroup.Length);

            //Flash写速度
            if (data[374] == 1)
            {
                // Byte 374 maps 1, 2 and 3 to write speeds of 6, 1.5 and 0.75. Any other value,
                // including 0, gives 3.
                FlashPTopology.FlashWriteSpeed = 6f;
            }
            else if (data[374] == 2)
            {
                FlashPTopology.FlashWriteSpeed = 1.5f;
            }
            else if (data[374] == 3)
            {
                FlashPTopology.FlashWriteSpeed = 0.75f;
            }
            else
            {
                FlashPTopology.FlashWriteSpeed = 3f;
            }

            // Both switches are on only when their byte is exactly 5. Any other value turns them
            // off.
            TwentyDataGroupEnable = data[182] == 5;
            GroupSwapEnable = data[183] == 5;
            // At most 32 bytes are read from offset 184, even if GroupSwapInfo is longer.
            Array.Copy(data, 184, GroupSwapInfo, 0, GroupSwapInfo.Length > 32 ? 32 : GroupSwapInfo.Length);

            // The first clear bit among bits 0-2 of byte 218 selects the mode. 0x01 gives
            // LsbInPut, 0x03 gives NoDataGroup and 0x07 gives Normal.
            if ((data[218] & 0x01) == 0)
            {
                // Any value with bit 0 clear, such as 0x00 or 0x06, gives MsbInPut whatever the
                // higher bits are.
                DataGroupOutPutType = DataGroupOutPutMode.MsbInPut;
            }
            else if ((data[218] & 0x02) == 0)
            {
                DataGroupOutPutType = DataGroupOutPutMode.LsbInPut;
            }
            else if ((data[218] & 0x04) == 0)
            {
                DataGroupOutPutType = DataGroupOutPutMode.NoDataGroup;
            }
            else
            {
                DataGroupOutPutType = DataGroupOutPutMode.Normal;
            }

            // The two channel-enable bytes come from 340 and 341, and the serial colour settings
            // from 221 to 223, with byte 223 packed 2 bits per entry.
            StandardLedModuleProp.ChannelEnableData[0] = data[340];
            StandardLedModuleProp.ChannelEnableData[1] = data[341];
            StandardLedModuleProp.SerialColorNum = data[221];
            StandardLedModuleProp.SerialDotsNumPerColor = data[222];
            for (int i = 0; i < StandardLedModuleProp.SerialRGBCode.Length; i++)
            {
                StandardLedModuleProp.SerialRGBCode[i] = (byte)((data[223] >> (i * 2)) & 0x03);
            }

            // Every successful parse clears the irregular-cabinet property.
            IrCabinetProp = null;
            TinyAfterglowMoment = data[357];
            StandardLedModuleProp.ChipNumber = data[368];
            return true;
        }

        /// <summary>
        /// 按小端将字节转换为整数
        /// </summary>
        private int ConvertToInt(byte[] data, int offset, int converLen)
        {
            int result = 0;
            for (int i = 0; i < converLen; i++)
            {
                // Byte i is shifted left by 8 times i. Callers here pass a length of 2, which
                // stays well within an int.
                result += data[offset + i] << (i * 8);
            }
            return result;
        }

    
        /// <summary>
        /// 旋转方向(顺时针:+ 逆时针:-)
        /// </summary>
        public RotateAngle CabinetRotateAngle { get; set; } = RotateAngle.R_270;
        /// <summary>
        /// FromArray writes many of its fields into this object in place, so it must not be null
        /// when parsing.
        /// </summary>
        public LEDModuleProperty StandardLedModuleProp= new LEDModuleProperty();
        /// <summary>
        /// 屏宽像素点数
        /// </summary>
        public int Width = 32;
        /// <summary>
        /// 屏高像素点数
        /// </summary>
        public int Height = 16;
        /// <summary>
        /// 列重叠倍数
        /// </summary>
        public int ModuleCols = 1;
        /// <summary>
        ///行重叠倍数
        /// </summary>
        public int ModuleRows = 1;
        /// <summary>
        /// GroupNum 物理 数据组数
        /// </summary>
        public int PhysicalDataGroupNum = 2;
        /// <summary>
        /// GroupNum 逻辑 数据组数
        /// </summary>
        public int LogicalDataGroupNum = 8;
        /// <summary>
        /// 是否接了模块 enMBSP_SEH接入smart模块
        /// </summary>
        public bool IsConnectSmartModule =true;//外部接入
        /// <summary>
        /// DCLK占空比（占空比的1/40）
        /// </summary>
        public byte DclkHighRatio = 50;
        /// <summary>
        /// 数据组交换信息 (最多32)
        /// D0_D3 为组 1 的四个组交换掩码，D0 为 RGB 组交换掩码，D1 为从输出端口 1 输出数据，D2 为从输出端口 2 输出数据，D3 为从输出端口 3 输出数据；
        /// D4_D7 为组 2 的四个组交换掩码，以此类推
        /// GroupSwapEnable 组交换开关
        /// D2 置 1 表示发送 1 组字符串前换组信号。不支持此功能的设置为 1 无效；
        ///  D3 置 1 表示发送 1 组字符串后换组信号，不支持此功能的设置为 1 则无效；
        ///  D4 置 1 表示发送 1 组字符串发送不少于 2.5 μ s 的 DCLK 信号，不支持此功能
        ///  的设置为 1 无效。D5 置 1 表示发送 1 组字符串无 DCLK 信号但 OE 要相隔. 1μs
        ///  的时间
        /// </summary>
        public byte[] GroupSwapInfo = new byte[MaxValue.MAX_SCANNER_DATAGROUP];
        /// <summary>
        /// 01 单 绿 双 黄（这个是显示 bimg 特效的屏体 ，我不用这个颜色， 你用哪个自己定，不影响）/10 单 红 双 绿 /11 单 蓝 双 红
        /// </summary>
        public byte[] MonitorRGBCode = new byte[MaxValue.COLOR_COUNT];
        /// <summary>
        /// 飞线拓朴
        /// </summary>
        public FlashTopology FlashPTopology = new FlashTopology();
        
    }
}
