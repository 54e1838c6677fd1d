/*
 * Holds the LS9737 decode chip's settings as a list of 21 registers, each four 16-bit words, plus
 * one separate compensation byte, and turns them into the bytes and commands sent to the hardware.
 * EliminationVoltage and ScanCount are views over bit fields inside those registers: their getters
 * read only the D0 word, while their setters write the same field into all four words. CopyTo and
 * GetDecodeChipSpecialGroupBytes call SetDecodeChipDefaultParam to build the list when it is null
 * or short, but the property accessors do not, so they need a filled list first.
 * GetDecodeParamSendList sends the packed registers and then the compensation byte, which is also
 * the only value ToArray and FromArray move.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    //LS9737解码芯片内部寄存器
    [Serializable]
    public class ChipLS9737DecodeRegistor : ICopy, ICloneable
    {
        /// <summary>
        /// Each register holds four 16-bit words, D0 to D3, which GetDecodeChipSpecialGroupBytes
        /// packs in this order, two bytes per word, low byte first.
        /// </summary>
        public ushort Registor_D0
        {
            get;
            set;
        }
        public ushort Registor_D1
        {
            get;
            set;
        }
        public ushort Registor_D2
        {
            get;
            set;
        }
        public ushort Registor_D3
        {
            get;
            set;
        }
        /// <summary>
        /// Copies all four words into the target; returns false and changes nothing when the target
        /// is null or of another type.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipLS9737DecodeRegistor))
            {
                return false;
            }

            var paramRegistor = (ChipLS9737DecodeRegistor)obj;
            paramRegistor.Registor_D0 = Registor_D0;
            paramRegistor.Registor_D1 = Registor_D1;
            paramRegistor.Registor_D2 = Registor_D2;
            paramRegistor.Registor_D3 = Registor_D3;
            return true;
        }

        public object Clone()
        {
            // The clone gets its own word values through CopyTo; with a fresh instance of the
            // right type CopyTo returns true.
            var paramRegistor = new ChipLS9737DecodeRegistor();
            if (CopyTo(paramRegistor))
            {
                return paramRegistor;
            }
            return null;
        }
    }

    //LS9737解码芯片参数信息.
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    [XmlInclude(typeof(ChipLS9737DecodeRegistor))]
    public class ChipLS9737DecodeParam : DecodeChipParamBase, IDecodeChipSpecialRegistor
    {
        /// <summary>
        /// 解码芯片类型.
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.DecodeType_LS9737; }
        }

        /// <summary>
        /// 该解码芯片是否为新类型.
        /// </summary>
        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        /// <summary>
        /// 内部寄存器列表.
        /// </summary>
        private List<ChipLS9737DecodeRegistor> _registorList = null;
        /// <summary>
        /// Null until SetDecodeChipDefaultParam or FromDecodeChipSpecialGroupBytes runs; the
        /// bit-field properties index it directly, so it must hold at least 14 entries before they
        /// are used, and the packing code expects REG_LEN.
        /// </summary>
        public List<ChipLS9737DecodeRegistor> RegistorList
        {
            get { return _registorList; }
            set { _registorList = value; }
        }

        /// <summary>
        /// 行消隐电压值.
        /// </summary>
        public byte EliminationVoltage
        {
            get
            {
                // Rebuilds the six-bit value from the D0 word only: register 12's field gives bit
                // 5, register 13's field bits 3 to 4, and register 1's field bits 0 to 2. For
                // example fields 1, 1 and 5 give 32 | 8 | 5 = 45.
                return (byte)(((RegistorList[12].Registor_D0.GetBitsValue(2, 2) << 5) & 0xFF)
                                    | ((RegistorList[13].Registor_D0.GetBitsValue(5, 4) << 3) & 0xFF)
                                    | ((RegistorList[1].Registor_D0.GetBitsValue(5, 3))) & 0xFF);
            }
            set
            {
                // Splits the value the same way the getter joins it and writes each piece into all
                // four words: 45 puts 45 & 7 = 5 into register 1, (45 >> 3) & 3 = 1 into register
                // 13 and (45 >> 5) & 1 = 1 into register 12. Bits above bit 5 are dropped, so 64
                // reads back as 0.
                RegistorList[1].Registor_D0 = (RegistorList[1].Registor_D0.SetBitsValue(5, 3, (ushort) (value & 7)));
                RegistorList[1].Registor_D1 = (RegistorList[1].Registor_D1.SetBitsValue(5, 3, (ushort)(value & 7)));
                RegistorList[1].Registor_D2 = (RegistorList[1].Registor_D2.SetBitsValue(5, 3, (ushort)(value & 7)));
                RegistorList[1].Registor_D3 = (RegistorList[1].Registor_D3.SetBitsValue(5, 3, (ushort)(value & 7)));

                RegistorList[13].Registor_D0 = (RegistorList[13].Registor_D0.SetBitsValue(5, 4, (ushort) (value>>3 & 3)));
                RegistorList[13].Registor_D1 =
                    (RegistorList[13].Registor_D1.SetBitsValue(5, 4, (ushort)(value >> 3 & 3)));
                RegistorList[13].Registor_D2 =
                    (RegistorList[13].Registor_D2.SetBitsValue(5, 4, (ushort)(value >> 3 & 3)));
                RegistorList[13].Registor_D3 =
                    (RegistorList[13].Registor_D3.SetBitsValue(5, 4, (ushort)(value >> 3 & 3)));

                RegistorList[12].Registor_D0 = (RegistorList[12].Registor_D0.SetBitsValue(2, 2, (ushort)(value >> 5 & 1)));
                RegistorList[12].Registor_D1 = (RegistorList[12].Registor_D1.SetBitsValue(2, 2, (ushort)(value >> 5 & 1)));
                RegistorList[12].Registor_D2 = (RegistorList[12].Registor_D2.SetBitsValue(2, 2, (ushort)(value >> 5 & 1)));
                RegistorList[12].Registor_D3 = (RegistorList[12].Registor_D3.SetBitsValue(2, 2, (ushort)(value >> 5 & 1)));
                // Raised once, after all twelve words have been updated.
                NotifyPropertyChanged("EliminationVoltage");
            }
        }

        /// <summary>
        /// 扫描次数(UI界面显示的参数).
        /// </summary>
        public byte ScanCount
        {
            // Register 6's field holds the count minus one, so a stored 3 reads back as 4.
            get { return (byte)(RegistorList[6].Registor_D0.GetBitsValue(5, 0)+1);}
            set
            {
                // Stores the count minus one in all four words, the inverse of the getter: setting
                // 4 writes 3.
                RegistorList[6].Registor_D0 = (RegistorList[6].Registor_D0.SetBitsValue(5, 0, (ushort)(value-1)));
                RegistorList[6].Registor_D1 = (RegistorList[6].Registor_D1.SetBitsValue(5, 0, (ushort)(value - 1)));
                RegistorList[6].Registor_D2 = (RegistorList[6].Registor_D2.SetBitsValue(5, 0, (ushort)(value - 1)));
                RegistorList[6].Registor_D3 = (RegistorList[6].Registor_D3.SetBitsValue(5, 0, (ushort)(value - 1)));
                NotifyPropertyChanged("ScanCount");
            }
        }

        /// <summary>
        /// 第一行隐藏补偿值.
        /// </summary>
        private byte _firstLineEliminationCompsention= 5;
        public byte FirstLineEliminationCompsention
        {
            get { return _firstLineEliminationCompsention; }
            set { _firstLineEliminationCompsention = value; }
        }
        /// <summary>
        /// 寄存器长度
        /// </summary>
        public readonly Int32 REG_LEN = 21;

        public ChipLS9737DecodeParam()
        {
        }

        /// <summary>
        /// Returns false for null or another type; otherwise both objects first get a full default
        /// list if theirs is null or shorter than REG_LEN.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipLS9737DecodeParam))
            {
                return false;
            }

            var decodeParam = (ChipLS9737DecodeParam)obj;
            if (RegistorList == null || RegistorList.Count<REG_LEN)
            {
                SetDecodeChipDefaultParam();
            }
            if (decodeParam.RegistorList == null || decodeParam.RegistorList.Count < REG_LEN)
            {
                decodeParam.SetDecodeChipDefaultParam();
            }
            // Assigns the same list instance, so afterwards both objects share one register list
            // and a register change made through either shows in both; the defaults just built for
            // the target are dropped.
            decodeParam.RegistorList = RegistorList;
            decodeParam.FirstLineEliminationCompsention = FirstLineEliminationCompsention;
            // Because the list is now shared, these setters write this object's D0 fields back
            // into D1 to D3 of registers 1, 6, 12 and 13 and raise change notifications on the
            // target.
            decodeParam.ScanCount = ScanCount;
            decodeParam.EliminationVoltage = EliminationVoltage;
            return true;
        }

        public override object Clone()
        {
            // The returned copy shares the register list with this object, as CopyTo does.
            var decodeParam = new ChipLS9737DecodeParam();
            if (CopyTo(decodeParam))
            {
                return decodeParam;
            }
            return null;
        }

        /// <summary>
        /// Keeps an existing list instance and clears it, so any object sharing that list through
        /// CopyTo also sees the defaults; no change notifications are raised.
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            if (_registorList == null)
            {
                _registorList = new List<ChipLS9737DecodeRegistor>();
            }
            if (_registorList.Count>0)
            {
                _registorList.Clear();
            }
            for (int i = 0; i < REG_LEN; i++)
            {
                _registorList.Add(new ChipLS9737DecodeRegistor());
            }
            // D0 and D1 get identical defaults for every register.
            _registorList[0].Registor_D0 = _registorList[0].Registor_D1 = 0x2190;
            _registorList[1].Registor_D0 = _registorList[1].Registor_D1 = 0x2998;
            _registorList[2].Registor_D0 = _registorList[2].Registor_D1 = 0x2E90;
            _registorList[3].Registor_D0 = _registorList[3].Registor_D1 = 0x118A;
            _registorList[4].Registor_D0 = _registorList[4].Registor_D1 = 0x1C80;
            _registorList[5].Registor_D0 = _registorList[5].Registor_D1 = 0x1DBF;
            _registorList[6].Registor_D0 = _registorList[6].Registor_D1 = 0x22AC;
            _registorList[7].Registor_D0 = _registorList[7].Registor_D1 = 0x12A4;
            _registorList[8].Registor_D0 = _registorList[8].Registor_D1 = 0x1393;
            _registorList[9].Registor_D0 = _registorList[9].Registor_D1 = 0x148E;
            _registorList[10].Registor_D0 = _registorList[10].Registor_D1 = 0x15B9;
            _registorList[11].Registor_D0 = _registorList[11].Registor_D1 = 0x169B;
            _registorList[12].Registor_D0 = _registorList[12].Registor_D1 = 0x1784;
            _registorList[13].Registor_D0 = _registorList[13].Registor_D1 = 0x2380;
            _registorList[14].Registor_D0 = _registorList[14].Registor_D1 = 0x18A3;
            _registorList[15].Registor_D0 = _registorList[15].Registor_D1 = 0x19A7;
            _registorList[16].Registor_D0 = _registorList[16].Registor_D1 = 0x1AAB;
            _registorList[17].Registor_D0 = _registorList[17].Registor_D1 = 0x1BAC;
            _registorList[18].Registor_D0 = _registorList[18].Registor_D1 = 0x26AB;
            _registorList[19].Registor_D0 = _registorList[19].Registor_D1 = 0x27AA;
            _registorList[20].Registor_D0 = _registorList[20].Registor_D1 = 0x28AA;
            // D2 and D3 repeat the D0 defaults except at indices 11, 12 and 14 to 17, and D3
            // differs from D2 at 14 to 17.
            _registorList[0].Registor_D2 = 0x2190;
            _registorList[1].Registor_D2 = 0x2998;
            _registorList[2].Registor_D2 = 0x2E90;
            _registorList[3].Registor_D2 = 0x118A;
            _registorList[4].Registor_D2 = 0x1C80;
            _registorList[5].Registor_D2 = 0x1DBF;
            _registorList[6].Registor_D2 = 0x22AC;
            _registorList[7].Registor_D2 = 0x12A4;
            _registorList[8].Registor_D2 = 0x1393;
            _registorList[9].Registor_D2 = 0x148E;
            _registorList[10].Registor_D2 = 0x15B9;
            _registorList[11].Registor_D2 = 0x16A4;
            _registorList[12].Registor_D2 = 0x1787;
            _registorList[13].Registor_D2 = 0x2380;
            _registorList[14].Registor_D2 = 0x1893;
            _registorList[15].Registor_D2 = 0x1997;
            _registorList[16].Registor_D2 = 0x1A9B;
            _registorList[17].Registor_D2 = 0x1B9F;
            _registorList[18].Registor_D2 = 0x26AB;
            _registorList[19].Registor_D2 = 0x27AA;
            _registorList[20].Registor_D2 = 0x28AA;
            _registorList[0].Registor_D3 = 0x2190;
            _registorList[1].Registor_D3 = 0x2998;
            _registorList[2].Registor_D3 = 0x2E90;
            _registorList[3].Registor_D3 = 0x118A;
            _registorList[4].Registor_D3 = 0x1C80;
            _registorList[5].Registor_D3 = 0x1DBF;
            _registorList[6].Registor_D3 = 0x22AC;
            _registorList[7].Registor_D3 = 0x12A4;
            _registorList[8].Registor_D3 = 0x1393;
            _registorList[9].Registor_D3 = 0x148E;
            _registorList[10].Registor_D3 = 0x15B9;
            _registorList[11].Registor_D3 = 0x16A4;
            _registorList[12].Registor_D3 = 0x1787;
            _registorList[13].Registor_D3 = 0x2380;
            _registorList[14].Registor_D3 = 0x1883;
            _registorList[15].Registor_D3 = 0x1987;
            _registorList[16].Registor_D3 = 0x1A8B;
            _registorList[17].Registor_D3 = 0x1B8F;
            _registorList[18].Registor_D3 = 0x26AB;
            _registorList[19].Registor_D3 = 0x27AA;
            _registorList[20].Registor_D3 = 0x28AA;
            // Resets the compensation byte to 5, the same value the field starts with.
            _firstLineEliminationCompsention = 5;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs a buffer of at least 400 bytes and writes only byte 398; every other byte is
            // left as the caller supplied it.
            if (data != null && data.Length > 399)
            {
                data[398] = FirstLineEliminationCompsention;
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Requires at least 512 bytes, more than ToArray needs, and reads back only byte 398.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            FirstLineEliminationCompsention = data[398];
            return true;
        }

        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // Builds two commands in a fixed order, both with no delay: the packed register group
            // first, then the single compensation byte.
            var resultList = new List<ScanParamRegisterSendCmd>();
            var registorDatas = GetDecodeChipSpecialGroupBytes();
            // The high and low address halves 0x1B00 and 0x200 match SpecialRegisterAddr.
            var paramCmd = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x200 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = registorDatas
            };
            resultList.Add(paramCmd);
            // Sends the compensation byte at low address 398, the same offset ToArray writes in
            // the parameter buffer.
            paramCmd = new ScanParamRegisterSendCmd
            {
                Address = new RegisterAddress() { HightAddress = 0x200, LowAddress = 398 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new[] { FirstLineEliminationCompsention }
            };
            resultList.Add(paramCmd);
            return resultList;
        }

        #region IDecodeChipSpecialRegistor 成员

        /// <summary>
        /// 21 registers times four words of two bytes gives 168 bytes.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                //解码芯片内部寄存器组的长度－每个寄存器8个字节
                return REG_LEN * 8;
            }
        }

        /// <summary>
        /// 寄存器组地址.
        /// </summary>
        public UInt32 SpecialRegisterAddr
        {
            get { return 0x1B000200; }
        }

        /// <summary>
        /// 获取解码芯片寄存器组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetDecodeChipSpecialGroupBytes()
        {
            // When the list is missing or short it is replaced by a fresh default list, so this
            // call can change the object's registers.
            if (RegistorList == null || RegistorList.Count < REG_LEN)
            {
                RegistorList = new List<ChipLS9737DecodeRegistor>();
                SetDecodeChipDefaultParam();
            }
            var registorDatas = new byte[REG_LEN * 8];
            // Register i occupies bytes i*8 to i*8+7, D0 first, each word low byte first: register
            // 13 starts at offset 104, and a word 0x1234 becomes 0x34 then 0x12.
            for (int i = 0; i < REG_LEN; i++)
            {
                registorDatas[i * 8] = ((byte)(RegistorList[i].Registor_D0 & 0xFF));
                registorDatas[i * 8 + 1] = ((byte)((RegistorList[i].Registor_D0 >> 8) & 0xFF));

                registorDatas[i * 8 + 2] = ((byte)(RegistorList[i].Registor_D1 & 0xFF));
                registorDatas[i * 8 + 3] = ((byte)((RegistorList[i].Registor_D1 >> 8) & 0xFF));

                registorDatas[i * 8 + 4] = ((byte)(RegistorList[i].Registor_D2 & 0xFF));
                registorDatas[i * 8 + 5] = ((byte)((RegistorList[i].Registor_D2 >> 8) & 0xFF));

                registorDatas[i * 8 + 6] = ((byte)(RegistorList[i].Registor_D3 & 0xFF));
                registorDatas[i * 8 + 7] = ((byte)((RegistorList[i].Registor_D3 >> 8) & 0xFF));
            
            }
            return registorDatas;
        }

        /// <summary>
        /// 从数组初始化芯片参数.
        /// </summary>
        /// <param name="data">数组数据.</param>
        /// <returns> 是否成功.</returns>
        public bool FromDecodeChipSpecialGroupBytes(byte[] data)
        {
            // Fails without changes when fewer than 168 bytes are given; bytes past 168 are
            // ignored.
            if (data == null || data.Length < REG_LEN * 8)
            {
                return false;
            }
            // Replaces the list reference instead of filling the old one, so an object that shared
            // the old list through CopyTo keeps the old values; no change notifications are raised
            // and the compensation byte is untouched.
            RegistorList = new List<ChipLS9737DecodeRegistor>();
            for (int i = 0; i < REG_LEN; i++)
            {
                RegistorList.Add(new ChipLS9737DecodeRegistor());
                // Reverses the packing: bytes 0x34 and 0x12 at offsets i*8 and i*8+1 give D0 =
                // 0x1234.
                RegistorList[i].Registor_D0 = (ushort)((data[i * 8 + 1] << 8) | (data[i * 8]));
                RegistorList[i].Registor_D1 =
                    (ushort)((data[i * 8 + 3] << 8) | (data[i * 8 + 2]));
                RegistorList[i].Registor_D2 =
                    (ushort)((data[i * 8 + 5] << 8) | (data[i * 8 + 4]));
                RegistorList[i].Registor_D3 =
                    (ushort)((data[i * 8 + 7] << 8) | (data[i * 8 + 6]));
            }
            return true;
        }


        #endregion
    }
}
