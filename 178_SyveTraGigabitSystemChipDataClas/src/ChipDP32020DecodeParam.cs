/*
 * Holds this chip's decode settings in one register byte and exposes the blanking voltage and
 * blanking mode as views onto its bits. It moves that byte to and from offset 398 (0x18E) of a
 * parameter block, or into a write command for register 0x200/0x18E. The properties read and write
 * Registor directly, so CopyTo, Clone and the serialisers only need to carry that one byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(DecodeChipParamBase))]
    [Serializable]
    public class ChipDP32020DecodeParam : DecodeChipParamBase
    {
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.DP32020_Chip; }
        }

        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        //消隐电压 由bit[3]与bit[1:0]组成：000:1.75V 001:2.00V 010:2.25V 011:2.50V 100:2.75V 101:3.00V 110:3.25V 111:3.50V
        public byte BlankVoltage
        {
            // Joins bit 3, as the high bit, to bits 1:0 as the low bits, giving a code from 0 to
            // 7. The default 0x08 yields 4, which is the 2.75V entry.
            get { return (byte)((ByteOperation.GetBitsValue(Registor, 3, 3) << 2) + ByteOperation.GetBitsValue(Registor, 1, 0)); }
            // Splits the 3-bit code back into the register: value 6 (110) puts 1 into bit 3 and 10
            // into bits 1:0, and leaves bit 2 untouched. Bits of value above bit 2 are masked
            // away.
            set { Registor = ByteOperation.SetBitsValue(Registor, 3, 3, (byte)((value >> 2) & 0x01)); Registor = ByteOperation.SetBitsValue(Registor, 1, 0, (byte)(value & 0x03)); NotifyPropertyChanged("BlankVoltage"); }
        }
        //消隐模式（增强开路显示）  bit[2] 1：增强
        public bool BlankPattern     
        {
            get { return ByteOperation.GetBitsValue(Registor, 2, 2) > 0 ? true : false; }
            set { Registor = ByteOperation.SetBitsValue(Registor, 2,2,(byte)(value ? 1 : 0)); NotifyPropertyChanged("BlankPattern"); }
        }

        /// <summary>
        /// Default 0x08 means voltage code 4 with normal (not enhanced) blanking mode.
        /// SetDecodeChipDefaultParam restores this same value.
        /// </summary>
        public byte Registor { get; set; } = 0x08;

        public ChipDP32020DecodeParam()
        {
            
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipDP32020DecodeParam))
            {
                return false;
            }
            ChipDP32020DecodeParam newObj = (ChipDP32020DecodeParam)obj;
            newObj.Registor = Registor;
            newObj.BlankVoltage = BlankVoltage;
            newObj.BlankPattern = BlankPattern;
            return true;
        }

        public override object Clone()
        {
            ChipDP32020DecodeParam obj = new ChipDP32020DecodeParam();
            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        public override void SetDecodeChipDefaultParam()
        {
            Registor = 0x08;
        }	

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {

            // Needs at least 400 bytes. Only bits 3 to 0 of Registor are written, at offset 398
            // (0x18E), the same register address that GetDecodeParamSendList uses.
            if (data != null && data.Length > 399)
            {
                //0x18E 深圳款扫描板使用
                data[398] = ByteOperation.GetBitsValue(Registor, 3, 0);
                return true;
            }

            return false;
        }

         public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {

            // Reading demands a full 512-byte block, a stricter length than ToArray, and takes the
            // whole byte at offset 398 without masking.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            //0x18E 深圳款扫描板使用
            this.Registor = data[398];
            return true;
        }

         public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
         {
             // Returns a single command with no delay that writes the whole Registor byte to
             // register 0x200/0x18E.
             List<ScanParamRegisterSendCmd> cmdlist = new List<ScanParamRegisterSendCmd>();
             ScanParamRegisterSendCmd cmd = new ScanParamRegisterSendCmd
             {
                 Address = new RegisterAddress { HightAddress = 0x200, LowAddress = 0x18E },
                 DelayTimeMilllSecond = 0,
                 ScanParamDataBytes = new byte[] {Registor}
             };

            cmdlist.Add(cmd);
             return cmdlist;
         }
    }
}
