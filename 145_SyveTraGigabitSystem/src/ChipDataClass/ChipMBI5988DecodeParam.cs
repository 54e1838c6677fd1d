/*
 * Holds the MBI5988 decode chip's register values as five 16-bit fields, and exposes single
 * settings as properties that read and write bit fields inside them through UShortOperation. The
 * class is exported through MEF as a DecodeChipParamBase, so a composition container can find it
 * among other chip parameter classes. The five registers move three ways: ToArray packs them into
 * a byte buffer, FromArray restores them, and GetDecodeParamSendList turns them into register
 * write commands. All three use the same offsets (398, 96, 399, 400 and 217). Only the low byte of
 * each register reaches the buffer or the commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{

    /// <summary>
    /// Desc:芯片MBI5988内置参数类
    /// </summary>
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipMBI5988DecodeParam : DecodeChipParamBase
    {
        /// <summary>
        /// 解码芯片MBI5988的解码类型
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get
            {
                // Identifies this parameter set as the MBI5988 decode type to callers that work
                // through the base class.
                return DecodeType.MBI5988;
            }
        }
        /// <summary>
        /// 指示是否用新的解码类型进行解码
        /// </summary>
        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        /// <summary>
        /// MBI5988第1个寄存器的值
        /// </summary>
        public ushort FirstRegValue { get; set; }
        /// <summary>
        /// MBI5988第2个寄存器的值
        /// </summary>
        public ushort SecondRegValue { get; set; }
        /// <summary>
        /// MBI5988第3个寄存器的值
        /// </summary>
        public ushort ThirdRegValue { get; set; }
        /// <summary>
        /// MBI5988第4个寄存器的值
        /// </summary>
        public ushort FourthRegValue { get; set; }
        /// <summary>
        /// MBI5988芯片串联个数寄存器的值
        /// </summary>
        public ushort MY5988ICNumber { get; set; }


        /// <summary>
        /// 消除重影    反：消除亮斑    正：消除暗点
        /// </summary>
        public bool EliminateShortCircuit
        {
            get
            {
                // Reads the field bounded by 6 and 6 of the first register and treats any nonzero
                // result as true.
                return Convert.ToBoolean(UShortOperation.GetBitsValue(FirstRegValue, 6, 6));
            }
            set
            {
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 6, 6, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 消除级别(由高向低递减，0级不消除)
        /// </summary>
        public byte EliminateShortCircuitLevel
        {
            get
            {
                // The register stores the level inverted: a stored 0 yields level 8 and a stored 5
                // yields level 3.
                return (byte)(8 - UShortOperation.GetBitsValue(FirstRegValue, 3, 1));
            }
            set
            {
                // Stores 8 minus the level; the subtraction is done as int and then cast to byte,
                // so a level above 8, say 9, becomes 255 before SetBitsValue receives it.
                FirstRegValue = UShortOperation.SetBitsValue(FirstRegValue, 3, 1, (byte)(8 - value));
            }
        }


        /// <summary>
        /// 开启过热保护
        /// </summary>
        public bool Overheating
        {
            get
            {
                // Overheat protection sits in the field bounded by 7 and 7 of the second register,
                // where a nonzero value reads as true.
                return Convert.ToBoolean(UShortOperation.GetBitsValue(SecondRegValue, 7, 7));
            }
            set
            {
                SecondRegValue = UShortOperation.SetBitsValue(SecondRegValue, 7, 7, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// MBI5988芯片串联个数
        /// </summary>
        public int ICNumber
        {
            get
            {
                // The chain count is the field bounded by 3 and 0 of the count register, narrowed
                // to byte before it widens back to int.
                return (byte)UShortOperation.GetBitsValue(MY5988ICNumber, 3, 0);
            }      
            set
            {
                // The value passes through a byte cast before it is written, so counts above 255
                // wrap before SetBitsValue sees them.
                MY5988ICNumber = UShortOperation.SetBitsValue(MY5988ICNumber, 3, 0, (byte)(value));
            }
        }
        /// <summary>
        /// 芯片串联个数使能
        /// </summary>
        public bool ICNumberEn
        {
            get
            {
                // Enabled only when the field bounded by 7 and 4 holds exactly 0x5; any other
                // pattern reads as disabled, not just 0.
                return Convert.ToBoolean(UShortOperation.GetBitsValue(MY5988ICNumber, 7, 4) == 0x5);
            }
            set
            {
                // Enabling writes the 0x5 marker into the field bounded by 7 and 4, and disabling
                // writes 0 there.
                MY5988ICNumber = UShortOperation.SetBitsValue(MY5988ICNumber, 7, 4, (ushort)(value ? 0x5 : 0));
            }
        }

        /// <summary>
        /// 解码芯片MBI5988参数类构造函数
        /// </summary>
        public ChipMBI5988DecodeParam()
        {
        }
        /// <summary>
        /// 拷贝参数到目标对象
        /// </summary>
        /// <param name="obj">目标对象</param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Any object that is not this type or a subclass of it is rejected, and the target is
            // left unchanged.
            if (!(obj is ChipMBI5988DecodeParam))
            {
                return false;
            }

            ChipMBI5988DecodeParam param = (ChipMBI5988DecodeParam)obj;
            // Raw registers are copied whole, including the upper bytes that the buffer and the
            // commands drop.
            param.FirstRegValue = FirstRegValue;
            param.SecondRegValue = SecondRegValue;
            param.ThirdRegValue = ThirdRegValue;
            param.FourthRegValue = FourthRegValue;
            param.MY5988ICNumber = MY5988ICNumber;
            param.EliminateShortCircuitLevel = EliminateShortCircuitLevel;
            param.EliminateShortCircuit = EliminateShortCircuit;
            param.Overheating = Overheating;
            return true;
        }
        /// <summary>
        /// 克隆自己
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipMBI5988DecodeParam newParam = new ChipMBI5988DecodeParam();
            // CopyTo into a fresh instance of this type always passes its checks, so the null
            // branch is not reached here.
            if (this.CopyTo(newParam))
            {
                return newParam;
            }
            return null;
        }
        /// <summary>
        /// 设置默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // If the bit bounds are read as inclusive positions, 10 gives elimination level 3 with
            // ghost elimination off, 128 turns overheat protection on, and 0 leaves the chain
            // count at 0 and disabled.
            FirstRegValue = 10;
            SecondRegValue = 128;
            ThirdRegValue = 0;
            FourthRegValue = 80;
            MY5988ICNumber = 0;
        }
        /// <summary>
        /// 转换为二进制字节数组
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">需要转换到的字节数组</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Index 400 is the highest one written, so the buffer must hold at least 401 bytes;
            // otherwise nothing is written and false is returned.
            if ((data != null) && (data.Length > 400))
            {
                // Each register is truncated to its low byte; 0x18e is offset 398, just before the
                // third and fourth registers at 399 and 400.
                data[0x18e] = (byte)FirstRegValue;
                data[0x60] = (byte)SecondRegValue;
                data[399] = (byte)ThirdRegValue;
                data[400] = (byte)FourthRegValue;
                data[217] = (byte)MY5988ICNumber;       //级联芯片个数
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从二进制字节数组中恢复参数
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading needs at least 512 bytes, more than ToArray requires, so a buffer that
            // ToArray accepted may still be rejected here.
            if ((data == null) || (data.Length < 0x200))
            {
                return false;
            }

            // Each register is restored from a single byte, so its upper byte becomes 0.
            FirstRegValue = data[0x18e];
            SecondRegValue = data[0x60];
            ThirdRegValue = data[399];
            FourthRegValue = data[400];
            MY5988ICNumber = data[217];

            return true;
        }

        /// <summary>
        ///  获取MBI5988芯片带参数的发送命令列表
        /// </summary>
        /// <returns></returns>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // Builds one write command per register in a fixed order, each carrying a single byte
            // with no delay.
            List<ScanParamRegisterSendCmd> list = new List<ScanParamRegisterSendCmd>();
            // All five commands share the high address 0x200, and each low address matches the
            // buffer offset used by ToArray and FromArray.
            ScanParamRegisterSendCmd cmd1 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x18e
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)FirstRegValue },
            };
            list.Add(cmd1);

            ScanParamRegisterSendCmd cmd2 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x60
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)SecondRegValue },
            };
            list.Add(cmd2);

            ScanParamRegisterSendCmd cmd3 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 399////0x18f
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)ThirdRegValue },
            };
            list.Add(cmd3);

            ScanParamRegisterSendCmd cmd4 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 400////0x190
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)FourthRegValue },
            };
            list.Add(cmd4);
            ScanParamRegisterSendCmd cmd5 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0xd9    //217
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { (byte)MY5988ICNumber },
            };
            list.Add(cmd5);
            // The list always has five entries: the first, second, third and fourth registers,
            // then the chain count.
            return list;
        }
    }
}
