/*
 * Holds the single configuration byte of the TA5013 decode chip and turns it into three other
 * forms: a user-facing level, a slot in a 512-byte parameter image, and a register write command.
 * The level is derived from the byte by subtracting 7. The packing, unpacking and send-list code
 * all use the same location: offset 398, which is 0x018E.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipTA5013DecodeParam:DecodeChipParamBase
    {
        #region build-in proporty

        /// <summary>
        /// 芯片译码参数的枚举
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get
            {
                return DecodeType.CHIP_TA5013;
            }
        }

        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        public int ShadowEliminationPotentialLevel
        {
            get
            {
                // Level is the byte in bits 7..0 minus 7, so the default 0x08 reads as level 1 and
                // 0x0F reads as level 8.
                return ByteOperation.GetBitsValue(Registor, 7, 0) - 7; 
            }
            set
            {
                // This is the inverse of the getter: level 3 stores 3 + 7 = 10 (0x0A) into
                // Registor.
                Registor = ByteOperation.SetBitsValue(Registor, 7, 0, (byte)(value + 7));
                // The change notification names this property, so listeners bound by its name
                // are told of the change.
                NotifyPropertyChanged("ShadowEliminationPotentialLevel");
            }
        }

        /// <summary>
        /// This raw byte is what gets packed, unpacked and sent. It starts at 0x08, the same value
        /// SetDecodeChipDefaultParam restores.
        /// </summary>
        public byte Registor
        {
            get;
            set;
        }=0x08;
        #endregion

        #region 实现深拷贝的克隆方法
        public ChipTA5013DecodeParam()
        {

        }

        /// <summary>
        /// 拷贝内部所有的参数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipTA5013DecodeParam))
            {
                return false;
            }
            ChipTA5013DecodeParam chipparam = (ChipTA5013DecodeParam)obj;

            // Only the level is copied, but its setter rewrites the target's Registor, so the
            // register bits end up equal. The method returns false for a null target or one of
            // another type.
            chipparam.ShadowEliminationPotentialLevel = ShadowEliminationPotentialLevel;
            return true;
        }
        public override object Clone()
        {
            ChipTA5013DecodeParam chipparam = new ChipTA5013DecodeParam();
            // CopyTo always succeeds on a fresh instance of this type, so the null return is
            // reached only if CopyTo fails.
            if (CopyTo(chipparam))
            {
                return chipparam;
            }
            return null;
        }
        #endregion

        #region 设置译码芯片的默认参数

        /// <summary>
        /// 设置为默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            Registor = 0x08;
        }
        #endregion

        #region 连接二进制文件

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="data"></param>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Buffers shorter than 512 bytes are rejected, which keeps offset 398 in range.
            // FromArray reads the same offset, so the two methods round-trip the register.
            if (data == null || data.Length < 512)
            {
                return false;
            }
            data[398] = Registor;
            return true;
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="data"></param>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512)
            {
                return false;
            }
            Registor = data[398];
            return true;
        }
        #endregion

        #region 发送帧

        /// <summary>
        /// 得到发送帧列表
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> sendCmdList = new List<ScanParamRegisterSendCmd>();

            ScanParamRegisterSendCmd cmdRegister;
            // This is one command with no delay, writing the single byte to high address 0x0200,
            // low address 0x018E (398).
            cmdRegister = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress() 
                {
                    HightAddress = 0x0200,
                    LowAddress = 0x018E 
                }, 
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[]
                {
                    Registor
                },
            };
            sendCmdList.Add(cmdRegister);

            return sendCmdList;
        }
        #endregion

    }
}
