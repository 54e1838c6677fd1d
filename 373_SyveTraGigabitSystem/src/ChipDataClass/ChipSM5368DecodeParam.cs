/*
 * Holds the SM5368 decode chip's single settings byte. It converts that byte to and from a 1-based
 * blanking level, a parameter byte array and a one-register send command. The level property is
 * only a view over Registor, so writing the level changes the byte that CopyTo, ToArray and
 * GetDecodeParamSendList then use. ToArray and FromArray both use offset 398, which is also the
 * low address in the send command.
 */
using System;
using System.ComponentModel.Composition;
using Nova.Message.Common;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipSM5368DecodeParam : DecodeChipParamBase
    {
        /// <summary>
        /// 解码类型
        /// </summary>
        public override DecodeType DecodeChipType { get { return DecodeType.SM5368; } }
        public override bool IsNewDecodeType { get { return true; } }

        /// <summary>
        /// 消隐电压
        /// </summary>
        public byte ShadowEliminationVoltage
        {
            get
            {
                // The whole byte is read and divided by 4 with truncation, then shifted to start
                // at 1. The default 0x28 (40) gives 40 / 4 + 1 = 11, and 42 also gives 11.
                int v = ByteOperation.GetBitsValue(Registor, 7, 0);
                return (byte)(v / 4 + 1);
            }
            set
            {
                // This inverts the getter: level 1 stores 0 and level 16 stores (16 - 1) * 4 = 60.
                // Only multiples of 4 are produced, so a register value like 42 becomes 40 once
                // its level is written back.
                int v = (value - 1) * 4;
                Registor = ByteOperation.SetBitsValue(Registor, 7, 0, (byte)v);
                NotifyPropertyChanged("ShadowEliminationVoltage");
            }
        }

        /// <summary>
        /// The level property and the copy, array and send methods all read or write this byte.
        /// </summary>
        public byte Registor { get; set; } = 0x28;//默认值

        public ChipSM5368DecodeParam()
        {
        }

        public override bool CopyTo(object obj)
        {
            // Returns false instead of throwing when the target is null or belongs to another chip
            // type.
            if (obj == null) { return false; }
            if (!(obj is ChipSM5368DecodeParam)) { return false; }
            ChipSM5368DecodeParam targetChipProperty = (ChipSM5368DecodeParam)obj;
            targetChipProperty.Registor = this.Registor;
            // The byte is copied as it is; the target still raises its change notification.
            targetChipProperty.NotifyPropertyChanged("ShadowEliminationVoltage");
            return true;
        }

        public override object Clone()
        {
            ChipSM5368DecodeParam clone = new ChipSM5368DecodeParam();
            // CopyTo into a fresh instance of the same type returns true, so this path returns the
            // filled clone.
            if (this.CopyTo(clone)) { return clone; }
            return null;
        }

        /// <summary>
        /// 设置寄存器到默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Same value as the field initializer 0x28, which is level 11.
            Registor = 40;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)//将解码数据写入字节数组
        {
            // Needs at least 400 bytes so that indexes 398 and 358 exist. A null or shorter array
            // is left untouched and false is returned.
            if (data != null && data.Length > 399)
            {
                data[398] = ByteOperation.GetBitsValue(Registor, 7, 0); //消隐电压

                // Written together with the register on every successful call.
                data[358] = 0x02;//工作模式做调整
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading requires a block of at least 512 bytes, a stricter bound than the 400 that
            // ToArray needs.
            if (data == null || data.Length < 512) { return false; }
            Registor = data[398];
            return true;
        }
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        { 
            List<ScanParamRegisterSendCmd> listCmd = new List<ScanParamRegisterSendCmd>();
            ScanParamRegisterSendCmd oper;
            // Same location as the array offset: high address 512, low address 398, one byte, no
            // delay.
            ScanParamRegisterSendCmd operValue = new ScanParamRegisterSendCmd()
                                                 {
                                                     Address = new RegisterAddress()
                                                               {
                                                                   HightAddress = 512,
                                                                   LowAddress = 398
                                                               },
                                                     DelayTimeMilllSecond = 0,
                                                     ScanParamDataBytes = new byte[] {Registor}
                                                 };
            oper = operValue;
            listCmd.Add(oper);
            return listCmd;
        }
    }
}
