/*
 * Holds the LS9735 decode chip's configuration as a list of REG_LEN (21) register entries, each
 * entry holding four 16-bit values, and moves it between that list, a flat byte block and a send
 * command. SetDecodeChipDefaultParam builds the list, and CopyTo and
 * GetDecodeChipSpecialGroupBytes call it when the list is missing or short. The properties read
 * and write bit fields inside entries 1, 12 and 13. GetDecodeChipSpecialGroupBytes packs the list
 * into 8 bytes per entry, and FromDecodeChipSpecialGroupBytes rebuilds a list from such a block.
 * The Export and XmlInclude attributes make the parameter class available as a DecodeChipParamBase
 * export and let XML serialization handle the register type.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 代表一个解码芯片的寄存器对象
    /// </summary>
    [Serializable]
    public class ChipLS9735DecodeRegistor : ICopy, ICloneable
    {
        /// <summary>
        /// 寄存器值，高八位为D0,低八位为D1
        /// </summary>
        public UInt16 Registor_D0 { get; set; }

        /// <summary>
        /// 寄存器值，高八位为D3,低八位为D2
        /// </summary>
        public UInt16 Registor_D1 { get; set; }

        /// <summary>
        /// 寄存器值，高八位为D5,低八位为D4
        /// </summary>
        public UInt16 Registor_D2 { get; set; }

        /// <summary>
        /// 寄存器值，高八位为D7,低八位为D6
        /// </summary>
        public UInt16 Registor_D3 { get; set; }

        /// <summary>
        /// 拷贝参数
        /// </summary>
        /// <param name="obj">继承至object的，用于保存拷贝数据的对象</param>
        /// <returns>返回拷贝结果,如果为true则拷贝成功，如果为false则拷贝失败</returns>
        public bool CopyTo(Object obj)
        {
            // A null target or a target of another type yields false and leaves the target
            // unchanged.
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipLS9735DecodeRegistor))
            {
                return false;
            }
            ChipLS9735DecodeRegistor para = (ChipLS9735DecodeRegistor)obj;
            // Copies all four values one by one; the target keeps its own object identity.
            para.Registor_D0 = this.Registor_D0;
            para.Registor_D1 = this.Registor_D1;
            para.Registor_D2 = this.Registor_D2;
            para.Registor_D3 = this.Registor_D3;
            return true;
        }

        /// <summary>
        /// 拷贝本对象
        /// </summary>
        /// <returns>返回object对象,如果为null则失败</returns>
        public Object Clone()
        {
            // Clone always starts from a new, zeroed register and fills it through CopyTo.
            ChipLS9735DecodeRegistor para = new ChipLS9735DecodeRegistor();
            if (this.CopyTo(para))
            {
                return para;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 代表一个解码芯片9735的类
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ChipLS9735DecodeRegistor))]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipLS9735DecodeParam : DecodeChipParamBase, IDecodeChipSpecialRegistor
    {
        #region 字段
        /// <summary>
        /// Starts as null, so the list must be built, for example by SetDecodeChipDefaultParam,
        /// before any register-backed property is read.
        /// </summary>
        private List<ChipLS9735DecodeRegistor> _registorList = null;//寄存器对象

        #endregion 字段

        #region 属性

        public override DecodeType DecodeChipType
        {
            get { return DecodeType.Decode_LS9735; }
        }

        public override bool IsNewDecodeType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 9735新芯片寄存器列表
        /// </summary>
        public List<ChipLS9735DecodeRegistor> RegistorList
        {
            get
            {
                return _registorList;
            }
            set
            {
                _registorList = value;
            }
        }

        /// <summary>
        /// Combines three fields into one 6-bit value: the (5,3) field of entry 1 gives bits 0-2,
        /// the (5,4) field of entry 13 gives bits 3-4, and the (2,2) field of entry 12 gives bit 5.
        /// Example: 0x2B (101011b) stores 3 in entry 1, 1 in entry 13 and 1 in entry 12; reading
        /// back gives (1&lt;&lt;5)+(1&lt;&lt;3)+3 = 43 = 0x2B. Indexing entry 13 needs at least 14
        /// entries.
        /// </summary>
        public byte EliminationVoltage
        {
            get
            {
                byte val = 0;
                // Only the D0 slot of each entry is read, while the setter writes all four slots.
                val = (byte)(((UShortOperation.GetBitsValue(RegistorList[12].Registor_D0, 2, 2)) << 5) + ((UShortOperation.GetBitsValue(RegistorList[13].Registor_D0, 5, 4)) << 3) + (UShortOperation.GetBitsValue(RegistorList[1].Registor_D0, 5, 3)));
                return val;
            }
            set
            {
                // The masks 0x7, 0x3 and 0x1 cut the value into 3, 2 and 1 bits, so bits above bit
                // 5 are dropped.
                RegistorList[1].Registor_D0 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D0, 5, 3, (ushort)(value & 0x7));
                RegistorList[1].Registor_D1 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D1, 5, 3, (ushort)(value & 0x7));
                RegistorList[1].Registor_D2 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D2, 5, 3, (ushort)(value & 0x7));
                RegistorList[1].Registor_D3 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D3, 5, 3, (ushort)(value & 0x7));

                RegistorList[13].Registor_D0 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D0, 5, 4, (ushort)((value >> 3) & 0x3));
                RegistorList[13].Registor_D1 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D1, 5, 4, (ushort)((value >> 3) & 0x3));
                RegistorList[13].Registor_D2 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D2, 5, 4, (ushort)((value >> 3) & 0x3));
                RegistorList[13].Registor_D3 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D3, 5, 4, (ushort)((value >> 3) & 0x3));

                RegistorList[12].Registor_D0 = UShortOperation.SetBitsValue(RegistorList[12].Registor_D0, 2, 2, (ushort)((value >> 5) & 0x1));
                RegistorList[12].Registor_D1 = UShortOperation.SetBitsValue(RegistorList[12].Registor_D1, 2, 2, (ushort)((value >> 5) & 0x1));
                RegistorList[12].Registor_D2 = UShortOperation.SetBitsValue(RegistorList[12].Registor_D2, 2, 2, (ushort)((value >> 5) & 0x1));
                RegistorList[12].Registor_D3 = UShortOperation.SetBitsValue(RegistorList[12].Registor_D3, 2, 2, (ushort)((value >> 5) & 0x1));
                // Only this setter raises a change notification, and it does so after all twelve
                // slots are written.
                NotifyPropertyChanged("EliminationVoltage");
            }
        }

        /// <summary>
        /// Reads and writes the same field of entry 1 as the low three bits of EliminationVoltage,
        /// so setting it also changes what EliminationVoltage returns.
        /// </summary>
        public byte LineBlankingClamp
        {
            get
            {
                byte val = (byte)UShortOperation.GetBitsValue(RegistorList[1].Registor_D0, 5, 3);
                return val;
            }
            set
            {
                RegistorList[1].Registor_D0 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D0, 5, 3, value);
                RegistorList[1].Registor_D1 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D1, 5, 3, value);
                RegistorList[1].Registor_D2 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D2, 5, 3, value);
                RegistorList[1].Registor_D3 = UShortOperation.SetBitsValue(RegistorList[1].Registor_D3, 5, 3, value);
            }
        }

        /// <summary>
        /// Shares the field of entry 13 that holds bits 3-4 of EliminationVoltage, so writing one
        /// changes the other.
        /// </summary>
        public byte LineBlankingPotential
        {
            get
            {
                byte val = 0;
                val = (byte)UShortOperation.GetBitsValue(RegistorList[13].Registor_D0, 5, 4);
                return val;
            }
            set
            {
                RegistorList[13].Registor_D0 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D0, 5, 4, value);
                RegistorList[13].Registor_D1 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D1, 5, 4, value);
                RegistorList[13].Registor_D2 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D2, 5, 4, value);
                RegistorList[13].Registor_D3 = UShortOperation.SetBitsValue(RegistorList[13].Registor_D3, 5, 4, value);
            }
        }

        #endregion 属性

        #region 方法

        /// <summary>
        /// 拷贝当前配置的9735芯片的配置信息到指定的对象
        /// </summary>
        /// <param name="obj">指定对象</param>
        /// <returns>返回是否拷贝成功的值，为true则拷贝成功，为false则拷贝失败</returns>
        public override bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipLS9735DecodeParam))
            {
                return false;
            }
            ChipLS9735DecodeParam para = (ChipLS9735DecodeParam)obj;
            // A missing or short list on the source is replaced with defaults, so copying can
            // alter the source object itself.
            if(RegistorList == null || RegistorList.Count < REG_LEN)
            {
                this.SetDecodeChipDefaultParam();
            }
            // This default-fill on the target is replaced by the cloned list in the next step.
            if (para.RegistorList == null || para.RegistorList.Count < REG_LEN)
            {
                para.SetDecodeChipDefaultParam();
            }
            // The target receives its own list of register copies, so later register edits on
            // either object do not affect the other.
            para.RegistorList = this.RegistorList.ConvertAll(r => (ChipLS9735DecodeRegistor)r.Clone());
            // Runs after the list is copied, so it writes the same bits back into the copy. It
            // also raises the EliminationVoltage change notification on the target.
            para.EliminationVoltage = this.EliminationVoltage;
            return true;
        }

        /// <summary>
        /// 拷贝配置9735的解码芯片数据
        /// </summary>
        /// <returns>返回是否拷贝成功的值，如果拷贝成功则返回拷贝后的对象，如果拷贝失败则返回null</returns>
        public override Object Clone()
        {
            // Clone goes through CopyTo, so it has the same list copying and the same
            // default-filling of a short source.
            ChipLS9735DecodeParam para = new ChipLS9735DecodeParam();
            if (this.CopyTo(para))
            {
                return para;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Readonly instance field used as the expected entry count; SpecialDataLen and the
        /// byte-block size follow from it as 21 * 8 = 168.
        /// </summary>
        public readonly int REG_LEN = 21;

        /// <summary>
        /// 设置解码芯片为默认的配置
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Reuses the existing list object when there is one, so anyone holding a reference to
            // it sees the reset.
            if (_registorList == null)
            {
                _registorList = new List<ChipLS9735DecodeRegistor>();
            }
            if (_registorList.Count > 0)
            {
                _registorList.Clear();
            }
            // Adds fresh zeroed entries, and the calls below then give each of the 21 entries its
            // default value.
            for (int i = 0; i < REG_LEN; i++)
            {
                this._registorList.Add(new ChipLS9735DecodeRegistor());
            }
            // Each call puts the same value into all four slots of the entry.
            SetDefaultRegValue(0, 0x2190);
            SetDefaultRegValue(1, 0x2980);
            SetDefaultRegValue(2, 0x2E90);
            SetDefaultRegValue(3, 0x118a);
            SetDefaultRegValue(4, 0x1c80);
            SetDefaultRegValue(5, 0x1dbf);
            SetDefaultRegValue(6, 0x2287);
            SetDefaultRegValue(7, 0x12af);
            SetDefaultRegValue(8, 0x13be);
            SetDefaultRegValue(9, 0x14ba);
            SetDefaultRegValue(10, 0x15ab);
            SetDefaultRegValue(11, 0x16af);
            SetDefaultRegValue(12, 0x1786);
            SetDefaultRegValue(13, 0x2380);
            SetDefaultRegValue(14, 0x1887);
            SetDefaultRegValue(15, 0x1985);
            SetDefaultRegValue(16, 0x1a83);
            SetDefaultRegValue(17, 0x1b81);
            SetDefaultRegValue(18, 0x26a9);
            SetDefaultRegValue(19, 0x27aa);
            SetDefaultRegValue(20, 0x28aa);
        }

        /// <summary>
        /// 设置寄存器默认值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="val"></param>
        private void SetDefaultRegValue(int index,ushort val)
        {
            // Assumes the list already holds an entry at index; it does not grow the list.
            _registorList[index].Registor_D0 = val;
            _registorList[index].Registor_D1 = val;
            _registorList[index].Registor_D2 = val;
            _registorList[index].Registor_D3 = val;
        }

        /// <summary>
        /// 设置寄存器默认值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="val0"></param>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        /// <param name="val3"></param>
        private void SetDefaultRegValue(int index, ushort val0, ushort val1, ushort val2, ushort val3)
        {
            // Lets the four slots of one entry take different values.
            _registorList[index].Registor_D0 = val0;
            _registorList[index].Registor_D1 = val1;
            _registorList[index].Registor_D2 = val2;
            _registorList[index].Registor_D3 = val3;
        }

        /// <summary>
        /// 将当前解码芯片配置转换为字节数组
        /// </summary>
        /// <param name="scanProperty">屏体属性</param>
        /// <param name="data"></param>
        /// <returns>返回转换的结果，如果为true则转换成功，如果为false则转换失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Accepts only arrays of at least 400 bytes; shorter or null arrays give false.
            if (data == null || data.Length <= 399)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据字节数组设置当前的芯片配置
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="scanProperty">屏体属性</param>
        /// <returns>返回是否设置成功，如果为false则失败，如果为true则成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Arrays shorter than 512 bytes, or null, give false.
            if (data == null || data.Length < 512)
            {
                //数组长度太短，直接返回
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取解码芯片的参数
        /// </summary>
        /// <returns>解码芯片相关参数的命令</returns>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // Builds a single command carrying the whole 168-byte register block with no delay.
            // The address halves 0x1B00 and 0x200 match SpecialRegisterAddr read as upper and
            // lower 16 bits.
            List<ScanParamRegisterSendCmd> listPara = new List<ScanParamRegisterSendCmd>();
            byte[] bytes = GetDecodeChipSpecialGroupBytes();
            ScanParamRegisterSendCmd para = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress() { HightAddress = 0x1B00, LowAddress = 0x200 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = bytes,
            };
            listPara.Add(para);
            return listPara;
        }


        #endregion 方法

        #region 特定解码芯片数据

        public int SpecialDataLen
        {
            get
            {
                // Eight bytes per entry: four slots of two bytes each.
                return REG_LEN * 8;
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                return 0x1B000200u;
            }
        }

        /// <summary>
        /// 将9735解码芯片的配置转换为成字节数组
        /// </summary>
        /// <returns>成功返回转换后的字节数组，失败返回null</returns>
        public byte[] GetDecodeChipSpecialGroupBytes()
        {
            // A null or short list is replaced with a new list of defaults, so any values in a
            // short list are lost.
            if(RegistorList == null || RegistorList.Count < REG_LEN)
            {
                RegistorList = new List<ChipLS9735DecodeRegistor>();
                SetDecodeChipDefaultParam();
            }
            // Layout is entry i at offset i*8, slots D0 to D3 in order, each slot low byte first.
            // Example: entry 0 with default 0x2190 in every slot gives 0x90, 0x21 repeated four
            // times.
            byte[] bytes = new byte[REG_LEN * 8];//定义存储数据的数组

            for (int i = 0; i < REG_LEN; i++)
            {
                bytes[i * 8] = (byte)(RegistorList[i].Registor_D0 & 0XFF);
                bytes[i * 8 + 1] = (byte)((RegistorList[i].Registor_D0 >> 8) & 0xFF);
                bytes[i * 8 + 2] = (byte)(RegistorList[i].Registor_D1 & 0XFF);
                bytes[i * 8 + 3] = (byte)((RegistorList[i].Registor_D1 >> 8) & 0xFF);
                bytes[i * 8 + 4] = (byte)(RegistorList[i].Registor_D2 & 0XFF);
                bytes[i * 8 + 5] = (byte)(((RegistorList[i].Registor_D2) >> 8) & 0XFF);
                bytes[i * 8 + 6] = (byte)(RegistorList[i].Registor_D3 & 0XFF);
                bytes[i * 8 + 7] = (byte)(((RegistorList[i].Registor_D3) >> 8) & 0XFF);
            }

            return bytes;
        }

        /// <summary>
        /// 根据传入的字节数组设置解码芯片的配置
        /// </summary>
        /// <param name="data">传入的字节数组</param>
        /// <returns>成功返回true失败返回false</returns>
        public bool FromDecodeChipSpecialGroupBytes(byte[] data)
        {
            // Needs at least 168 bytes; bytes past that are ignored.
            if (data == null || data.Length < REG_LEN * 8)
            {
                return false;//数组大小不符合规定
            }

            // A fresh list replaces the current one, so any list obtained earlier through
            // RegistorList keeps its old values.
            RegistorList = new List<ChipLS9735DecodeRegistor>();

            for (int i = 0; i < REG_LEN; i++)
            {
                RegistorList.Add(new ChipLS9735DecodeRegistor());
                // Reverses the packing in GetDecodeChipSpecialGroupBytes: the odd byte is the high
                // byte and the even byte is the low byte of each slot.
                RegistorList[i].Registor_D0 = (ushort)((data[i * 8 + 1] << 0x8) + (data[i * 8]));
                RegistorList[i].Registor_D1 = (ushort)((data[i * 8 + 3] << 0x8) + (data[i * 8 + 2]));
                RegistorList[i].Registor_D2 = (ushort)((data[i * 8 + 5] << 0x8) + (data[i * 8 + 4]));
                RegistorList[i].Registor_D3 = (ushort)((data[i * 8 + 7] << 0x8) + (data[i * 8 + 6]));
            }
            // The list always ends with exactly REG_LEN entries, whatever it held before.
            return true;
        }
        #endregion 特定解码芯片数据
    }
}
