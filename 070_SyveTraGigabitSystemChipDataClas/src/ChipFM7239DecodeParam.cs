/*
 * Holds the eight register values of an FM7239 address-decode chip and maps panel settings onto
 * bit fields inside them. Typed properties read and write those fields through UShortOperation,
 * several with inverted encodings, and two of them spread one value over bits in D1 to D3 and D6.
 * UpdateCodingFromScanBoard stores the scan count and lays out the blanking groups in D1 to D5 and
 * D7. The StartScan properties read and adjust that layout, and DecodeParamScan picks their
 * branch. GetDecodeChipSpecialGroupBytes packs the low byte of each register into a 64-byte block,
 * which GetDecodeParamSendList sends as one command and FromDecodeChipSpecialGroupBytes reads
 * back.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass 
{
    /// <summary>
    /// 地址译码芯片FM7239 解码参数类
    /// </summary>
    [System.Serializable()]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipFM7239DecodeParam : DecodeChipParamBase,IDecodeChipSpecialRegistor
    {
        /// <summary>
        /// 扫描行数
        /// </summary>
        public int DecodeParamScan{ get; set; }
       
        /// <summary>
        /// 寄存器D0
        /// </summary>
        public ushort Registor_D0 { get; set; }
        /// <summary>
        /// 寄存器D1
        /// </summary>
        public ushort Registor_D1 { get; set; }
        /// <summary>
        /// 寄存器D2
        /// </summary>
        public ushort Registor_D2 { get; set; }
        /// <summary>
        /// 寄存器D3
        /// </summary>
        public ushort Registor_D3 { get; set; }
        /// <summary>
        /// 寄存器D4
        /// </summary>
        public ushort Registor_D4 { get; set; }
        /// <summary>
        /// 寄存器D5
        /// </summary>
        public ushort Registor_D5 { get; set; }
        /// <summary>
        /// 寄存器D6
        /// </summary>
        public ushort Registor_D6 { get; set; }
        /// <summary>
        /// 寄存器D7
        /// </summary>
        public ushort Registor_D7 { get; set; }

        /// <summary>
        /// Number of registers, D0 to D7. Multiplied by 8 it gives the 64-byte block size used by
        /// SpecialDataLen and the byte conversion methods, of which only the first REG_LEN bytes
        /// carry data.
        /// </summary>
        private readonly int REG_LEN = 8;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM7239DecodeParam():
            base()
        {

        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj">克隆对象</param>
        /// <returns>复制是否成功</returns>
        public override bool CopyTo(object obj)
        {
            // Rejects null and any object that is not this chip's parameter type, leaving the
            // target untouched.
            if (null == obj)
                return false;
            if ( !(obj is ChipFM7239DecodeParam))
                return false;
            ChipFM7239DecodeParam param = (ChipFM7239DecodeParam)obj;

            // Copies the scan count along with the registers because the StartScan properties pick
            // their branch from it. The typed properties need no copy, as they live in the
            // register bits.
            param.DecodeParamScan = this.DecodeParamScan;
            param.Registor_D0 = this.Registor_D0;
            param.Registor_D1 = this.Registor_D1;
            param.Registor_D2 = this.Registor_D2;
            param.Registor_D3 = this.Registor_D3;
            param.Registor_D4 = this.Registor_D4;
            param.Registor_D5 = this.Registor_D5;
            param.Registor_D6 = this.Registor_D6;
            param.Registor_D7 = this.Registor_D7;
            return true;
        }


        /// <summary>
        /// 对象克隆
        /// </summary>
        /// <returns>返回克隆对象的引用</returns>
        public override object Clone()
        {
            // Builds a fresh instance and fills it through CopyTo, so any field added to CopyTo is
            // cloned too.
            ChipFM7239DecodeParam param = new ChipFM7239DecodeParam();
            if (CopyTo(param))
            {
                return param;
            }
            return null;
        }


        /// <summary>
        /// 序列化为byte[]
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="scanProperty">屏体测试</param>
        /// <returns>序列化是否数据是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty,ref byte[] data)
        {
            if (null == data || data.Length <= 399)
                return false;

            return true;
        }

        /// <summary>
        /// 反序列化为参数类型
        /// </summary>
        /// <param name="data">L数据</param>
        /// <param name="scanProperty">屏体测试</param>
        /// <returns>序列化结果</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (null == data || data.Length < 512)
                return false;
            return true;
        }

        /// <summary>
        /// 译码芯片类型
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.FM7239; }
        }

        /// <summary>
        /// 是否为新译码类型
        /// </summary>
        public override bool IsNewDecodeType
        {
            get { return true; }
        }


        /// <summary>
        /// 预消隐电平
        /// </summary>
        public byte LineBlankPattern 
        {
            // Stored inverted in the 2-bit field (6, 5) of D0, so valid values are 0 to 3: a value
            // of 1 is written as 3 - 1 = 2 and read back as 3 - 2 = 1.
            get { return (byte)(3 - UShortOperation.GetBitsValue(Registor_D0, 6, 5)); }
            set { Registor_D0 = UShortOperation.SetBitsValue(Registor_D0, 6, 5, (byte)(3 - value)); }
        }

        /// <summary>
        /// 下拉电平
        /// </summary>
        public byte LinePullDownVoltage 
        {
            // Same inverted 2-bit encoding as LineBlankPattern, in field (4, 3) of D0, with valid
            // values 0 to 3.
            get { return (byte)(3 - UShortOperation.GetBitsValue(Registor_D0, 4, 3)); }
            set { Registor_D0 = UShortOperation.SetBitsValue(Registor_D0, 4, 3, (byte)(3 - value)); }
        }

        /// <summary>
        /// 上拉电平
        /// </summary>
        public byte LinePullUpVoltage 
        {
            // Inverted in the 3-bit field (2, 0) of D0, so valid values run 0 to 7: a value of 2
            // is stored as 5.
            get { return (byte)(7 - UShortOperation.GetBitsValue(Registor_D0, 2, 0)); }
            set { Registor_D0 = UShortOperation.SetBitsValue(Registor_D0, 2, 0, (byte)(7 - value)); }
        }

        /// <summary>
        /// 行下拉模式
        /// </summary>
        public byte LinePullDownPattern
        {
            get
            {
                // Builds a 0 to 3 value from two bits: bit 6 of D1 gives the high part (worth 2)
                // and bit 2 of D6, inverted, gives the low part. For example, D1 bit 6 = 1 and D6
                // bit 2 = 0 gives (1 - 0) + 2 = 3.
                int temp;
                int temp2 = UShortOperation.GetBitsValue(Registor_D6, 2, 2);
                int temp3 = UShortOperation.GetBitsValue(Registor_D1, 6, 6);
                if (temp3 == 0)
                {
                    temp = (1 - temp2);
                }
                else
                {
                    temp = (1 - temp2) + 2;
                }
                return (byte)temp;
            }
            set
            {
                int temp2;
                int temp3;
                // Inverse of the getter, as pairs of D6 bit and high bit: 0 becomes 1 and 0, 1
                // becomes 0 and 0, and 2 becomes 1 and 1. Any value of 3 or more takes the last
                // branch and reads back as 3.
                if (value == 0)
                {
                    temp2 = 1;
                    temp3 = 0;
                }
                else if (value == 1)
                {
                    temp2 = 0;
                    temp3 = 0;
                }
                else if (value == 2)
                {
                    temp2 = 1;
                    temp3 = 1;
                }
                else
                {
                    temp2 = 0;
                    temp3 = 1;
                }
                Registor_D6 = UShortOperation.SetBitsValue(Registor_D6, 2, 2, (ushort)temp2);
                // The high bit is written to D1, D2 and D3 alike, while the getter reads it from
                // D1 alone, so the three registers agree only while changes go through this
                // setter.
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 6, 6, (ushort)temp3);
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 6, 6, (ushort)temp3);
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 6, 6, (ushort)temp3);
            }
        }

        /// <summary>
        /// 行输出模式LAT
        /// </summary>
        public byte LineChannelOutputPattern
        {
            // Inverted 2-bit field (4, 3) of D6, with valid values 0 to 3. It sits beside the OCP
            // bit 1, pull-down bit 2 and rising-edge bit 5 of the same register.
            get { return (byte)(3 - UShortOperation.GetBitsValue(Registor_D6, 4, 3)); }
            set { Registor_D6 = UShortOperation.SetBitsValue(Registor_D6, 4, 3, (byte)(3 - value)); }
        }


        /// <summary>
        /// 行上升沿
        /// </summary>
        public byte LineRisingEdgeSlower
        {
            get 
            {
                // Encoded exactly like LinePullDownPattern, but with bit 5 of D6 (inverted) as the
                // low part and bit 7 of D1 as the high part.
                int temp;
                int temp2 = UShortOperation.GetBitsValue(Registor_D6, 5, 5);
                int temp3 = UShortOperation.GetBitsValue(Registor_D1, 7,7);
                if (temp3 == 0)
                {
                    temp = (1 - temp2);
                }
                else
                {
                    temp = (1 - temp2) + 2;
                }
                return (byte)temp;
            }
            set 
            {
                int temp2;
                int temp3;
                if (value == 0)
                {
                    temp2 = 1;
                    temp3 = 0;
                }
                else if (value == 1)
                {
                    temp2 = 0;
                    temp3 = 0;
                }
                else if (value == 2)
                {
                    temp2 = 1;
                    temp3 = 1;
                }
                else
                {
                    temp2 = 0;
                    temp3 = 1;
                }
                // Bit 7 of D1 to D3 shares those registers with bit 6, used by
                // LinePullDownPattern, and with the group fields in bits 5 to 0, written by
                // UpdateCodingFromScanBoard and the StartScan setters.
                Registor_D6 = UShortOperation.SetBitsValue(Registor_D6, 5, 5, (ushort)temp2);
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 7, 7, (ushort)temp3);
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 7, 7, (ushort)temp3);
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 7, 7, (ushort)temp3);
            }
        }

        /// <summary>
        /// OCP开关
        /// </summary>
        public bool OpenOCP
        {
            // Single flag in bit 1 of D6; any non-zero read counts as on.
            get { return UShortOperation.GetBitsValue(Registor_D6, 1, 1) > 0 ? true : false; }
            set { Registor_D6 = UShortOperation.SetBitsValue(Registor_D6, 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消隐时间
        /// </summary>
        public byte BlankTime 
        {
            // Stored directly, not inverted, in the 3-bit field (2, 0) of D7, so 0 to 7 fit. The
            // upper field (7, 4) of D7 holds StartScan1 and is left to that property's setter.
            get { return (byte)UShortOperation.GetBitsValue(Registor_D7, 2, 0); }
            set {  Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 2, 0, value); }
        }

        /// <summary>
        /// 从扫描板上解读出来的编码，设置该编码
        /// </summary>
        /// <param name="ScanBoard"></param>
        public override void UpdateCodingFromScanBoard(DecodeParamFromScanBoard ScanBoard)
        {
            // This is where DecodeParamScan is set, and every StartScan getter and setter picks
            // its branch from it afterwards.
            DecodeParamScan = ScanBoard.ScanCount;
            // D5 always gets the rows missing from a full 64: for 40 rows it holds 24.
            Registor_D5 = UShortOperation.SetBitsValue(Registor_D5, 5, 0, (ushort)(64 - DecodeParamScan));
            // Rows are split into groups of up to 16 from D4 up to D1, with the shortfall from 64
            // placed in the lowest register still in use. For 40 rows this gives D4 = 0, D3 = 24,
            // D2 = 32, D1 = 48 and 15 in D7's upper field. GetCalculateScanCount turns these into
            // 8, 16 and 16 rows for StartScan3, StartScan2 and StartScan1.
            if (DecodeParamScan <= 64 && DecodeParamScan > 48)
            {
                Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)(64 - DecodeParamScan));
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)16);
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)32);
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)48);
                Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 7, 4, (ushort)15);
            }
            else if (DecodeParamScan <= 48 && DecodeParamScan > 32)
            {
                Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)(64 - DecodeParamScan));
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)32);
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)48);
                Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 7, 4, (ushort)15);
            }
            else if (DecodeParamScan <= 32 && DecodeParamScan > 16)
            {
                Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)0);
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)(64 - DecodeParamScan));
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)48);
                Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 7, 4, (ushort)15);
            }
            else
            {
                // Reached with 16 rows or fewer, and also for counts above 64 or below 1. All rows
                // fall in the last group, whose size minus one goes into D7's upper field: 10 rows
                // give D1 = 54 and 9 in D7.
                Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)0);
                Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)0);
                Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)(64 - DecodeParamScan));
                Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 7, 4, (ushort)(DecodeParamScan-1));
            }
        }
        /// <summary>
        /// Results of GetCalculateScanCount, held between that call and the getter that returns one
        /// of them. Each StartScan getter recomputes all four before reading.
        /// </summary>
        int _startScan1 = 0;
        int _startScan2 = 0;
        int _startScan3 = 0;
        int _startScan4 = 0;

        /// <summary>
        /// Recomputes the four group sizes from the registers. Each is the difference of field (5,
        /// 0) between neighbouring registers, higher minus lower, except StartScan1, which is D7's
        /// upper field plus one. With the 64-row layout, D3 - D4 = 16 - 0, D2 - D3 = 32 - 16, D1 -
        /// D2 = 48 - 32 and 15 + 1, so all four give 16.
        /// </summary>
        private void GetCalculateScanCount()
        {
            if (DecodeParamScan <= 64 && DecodeParamScan > 48)
            {
                _startScan4 = UShortOperation.GetBitsValue(Registor_D3, 5, 0) - UShortOperation.GetBitsValue(Registor_D4, 5, 0);
                _startScan3 = UShortOperation.GetBitsValue(Registor_D2, 5, 0) - UShortOperation.GetBitsValue(Registor_D3, 5, 0);
                _startScan2 = UShortOperation.GetBitsValue(Registor_D1, 5, 0) - UShortOperation.GetBitsValue(Registor_D2, 5, 0);
                _startScan1 = UShortOperation.GetBitsValue(Registor_D7, 7, 4);
            }
            else if (DecodeParamScan <= 48 && DecodeParamScan > 32)
            {
                _startScan4 = 0;
                _startScan3 = UShortOperation.GetBitsValue(Registor_D2, 5, 0) - UShortOperation.GetBitsValue(Registor_D3, 5, 0);
                _startScan2 = UShortOperation.GetBitsValue(Registor_D1, 5, 0) - UShortOperation.GetBitsValue(Registor_D2, 5, 0);
                _startScan1 = UShortOperation.GetBitsValue(Registor_D7, 7, 4);
            }
            else if (DecodeParamScan <= 32 && DecodeParamScan > 16)
            {
                _startScan4 = 0;
                _startScan3 = 0;
                _startScan2 = UShortOperation.GetBitsValue(Registor_D1, 5, 0) - UShortOperation.GetBitsValue(Registor_D2, 5, 0);
                _startScan1 = UShortOperation.GetBitsValue(Registor_D7, 7, 4);
            }
            else
            {
                _startScan4 = 0;
                _startScan3 = 0;
                _startScan2 = 0;
                _startScan1 = UShortOperation.GetBitsValue(Registor_D7, 7, 4);
            }
            // D7 stores the first group's size minus one, so the one is added back here in every
            // branch; with the upper field at 0 the result is 1.
            _startScan1++;
        }

        /// <summary>
        ///  第1线消隐初始扫描行  SCAN4
        /// </summary>
        public byte StartScan4 
        {
            get
            {
                GetCalculateScanCount();
                return (byte)_startScan4;
            }
            set 
            {
                // Only with 49 to 64 rows does the value count: D4 gets the shortfall from 64 and
                // D3 that shortfall plus the value, so the getter's D3 - D4 returns the value. In
                // the other ranges the value is ignored, and D3 and D4 are reset to the layout
                // UpdateCodingFromScanBoard uses for that range.
                if (DecodeParamScan <= 64 && DecodeParamScan > 48)
                {
                    Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)(64 - DecodeParamScan));
                    Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else if (DecodeParamScan <= 48 && DecodeParamScan > 32)
                {
                    Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                    Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)(64 - DecodeParamScan));
                }
                else if (DecodeParamScan <= 32 && DecodeParamScan > 16)
                {
                    Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                    Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)0);
                }
                else
                {
                    Registor_D4 = UShortOperation.SetBitsValue(Registor_D4, 5, 0, (ushort)0);
                    Registor_D3 = UShortOperation.SetBitsValue(Registor_D3, 5, 0, (ushort)0);
                }
            }
        }

        /// <summary>
        /// 第2线消隐初始扫描行   SCAN3
        /// </summary>
        public byte StartScan3 
        {
            get 
            {
                GetCalculateScanCount();
                return (byte)_startScan3;
            }
            set 
            {
                // D2 is set to the shortfall from 64 plus the value, and the getter returns D2
                // minus D3 as D3 currently stands. With 40 rows D3 holds 24, so setting 8 writes
                // 32 and reads back 8. With 49 to 64 rows, D3 also carries StartScan4's value.
                // Below 33 rows the value is ignored.
                if (DecodeParamScan <= 64 && DecodeParamScan > 48)
                {
                    Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else if (DecodeParamScan <= 48 && DecodeParamScan > 32)
                {
                    Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else if (DecodeParamScan <= 32 && DecodeParamScan > 16)
                {
                    Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)(64 - DecodeParamScan));
                }
                else
                {
                    Registor_D2 = UShortOperation.SetBitsValue(Registor_D2, 5, 0, (ushort)(0));
                }
            }
        }

        /// <summary>
        /// 第3线消隐初始扫描行  SCAN2
        /// </summary>
        public byte StartScan2 
        {
            get
            {
                GetCalculateScanCount();
                return (byte)_startScan2;
            }
            set 
            {
                // Same scheme one register up: for 17 to 64 rows D1 gets the shortfall plus the
                // value, and the getter returns D1 minus D2. With 24 rows D2 holds 40, so setting
                // 16 writes 56 and reads back 16. For 16 rows or fewer the value is ignored, and
                // D1 keeps only the shortfall.
                if (DecodeParamScan <= 64 && DecodeParamScan > 48)
                {
                    Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else if (DecodeParamScan <= 48 && DecodeParamScan > 32)
                {
                    Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else if (DecodeParamScan <= 32 && DecodeParamScan > 16)
                {
                    Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)(64 - DecodeParamScan + value));
                }
                else
                {
                    Registor_D1 = UShortOperation.SetBitsValue(Registor_D1, 5, 0, (ushort)(64 - DecodeParamScan));
                }
            }
        }

        /// <summary>
        /// 第4线消隐初始扫描行   SCAN1
        /// </summary>
        public byte StartScan1 
        {
            get
            {
                GetCalculateScanCount();
                return (byte)_startScan1;
            }
            set 
            {
                // Stored as value minus one in D7's upper field (7, 4), matching the plus one in
                // GetCalculateScanCount. A value of 16 is stored as 15, and the 4-bit field holds
                // values 1 to 16.
                Registor_D7 = UShortOperation.SetBitsValue(Registor_D7, 7, 4, (ushort)(value- 1));
            }
        }
        /// <summary>
        /// 设置译码芯片默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Places 48, 32, 16 and 0 in field (5, 0) of D1 to D4, the split
            // UpdateCodingFromScanBoard makes for 64 rows, with bits 6 and 7 set in each. D7 =
            // 0x02 gives BlankTime 2 and StartScan1 1. DecodeParamScan is not changed here.
            Registor_D0 = 29;
            Registor_D1 = 0xF0;
            Registor_D2 = 0xE0;
            Registor_D3 = 0xD0;
            Registor_D4 = 0xC0;
            Registor_D5 = 0x00;
            Registor_D6 = 0x3C;
            Registor_D7 = 0x02;
        }

        /// <summary>
        /// Sends the whole 64-byte register block in one command with no delay. The two address
        /// halves, 0x1b00 and 0x0380, together equal SpecialRegisterAddr.
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> decodeList = new List<ScanParamRegisterSendCmd>();
            byte[] paramData = GetDecodeChipSpecialGroupBytes();
            ScanParamRegisterSendCmd cmDecodeChip = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress() { HightAddress = 0x1b00, LowAddress = 0x0380 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = paramData,
            };
            decodeList.Add(cmDecodeChip);
            return decodeList;
        }

        public int SpecialDataLen
        {
            // 64 bytes, REG_LEN registers times 8, the size of the block built by
            // GetDecodeChipSpecialGroupBytes.
            get { return REG_LEN * 8; }
        }

        public uint SpecialRegisterAddr
        {
            get { return 0x1b000380; }
        }


        /// <summary>
        /// 序列化为特殊寄存器数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetDecodeChipSpecialGroupBytes()
        {
            // Only the first eight bytes are filled, one per register in order D0 to D7; the
            // remaining 56 stay zero.
            byte[] bytesDecodeChip = new byte[REG_LEN * 8];

            // The cast keeps only the low byte of each ushort register, so any bits above 7 are
            // not sent.
            bytesDecodeChip[0] = (byte)Registor_D0;
            bytesDecodeChip[1] = (byte)Registor_D1;
            bytesDecodeChip[2] = (byte)Registor_D2;
            bytesDecodeChip[3] = (byte)Registor_D3;
            bytesDecodeChip[4] = (byte)Registor_D4;
            bytesDecodeChip[5] = (byte)Registor_D5;
            bytesDecodeChip[6] = (byte)Registor_D6;
            bytesDecodeChip[7] = (byte)Registor_D7;
            return bytesDecodeChip;
        }

        /// <summary>
        /// 从特殊寄存器数据中反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromDecodeChipSpecialGroupBytes(byte[] data)
        {
            // Requires the full 64-byte block, though only the first eight bytes are read. On null
            // or short input it returns false and leaves every register as it was.
            if (null == data || data.Length < REG_LEN * 8)
                return false;
            // Each byte becomes the low byte of its register, with the higher bits cleared.
            // DecodeParamScan is not touched, so the StartScan properties keep the branch chosen
            // by the previous scan count.
            Registor_D0 = data[0];
            Registor_D1 = data[1];
            Registor_D2 = data[2];
            Registor_D3 = data[3];
            Registor_D4 = data[4];
            Registor_D5 = data[5];
            Registor_D6 = data[6];
            Registor_D7 = data[7];

            return true;
        }
       
    }

}
