/*
 * Holds the FM7519 decode-chip settings in one register byte, with three properties that read and
 * write bit fields of it through ByteOperation: bits 2–0, bit 3 and bits 6–4. Bit 7 can only be
 * reached through Registor itself. ToArray and FromArray move the byte to and from offset 398 of
 * the scan-board parameter block. GetDecodeParamSendList wraps the same byte in a single register
 * write at high address 512, low address 398. Clone depends on CopyTo, which copies the whole
 * byte, and both new objects and SetDecodeChipDefaultParam start from 0x0A.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;


namespace  SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM7519芯片解码参数类
    /// </summary>
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipFM7519DecodeParam : DecodeChipParamBase
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipFM7519DecodeParam()
        {
        }

        #endregion

        #region 属性
        /// <summary>
        /// FM7519芯片类型
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get
            {
                return DecodeType.DECODE_FM7519;
            }
        }

        /// <summary>
        /// 是否使用新格式
        /// </summary>
        public override bool IsNewDecodeType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 消隐电压，
        /// 属性的Byte值对应通用寄存器的低3位
        /// </summary>
        public byte BlankVoltage
        {
            // Bits 2–0 of the register, so the value ranges from 0 to 7; the default 0x0A (binary
            // 0000 1010) gives 2.
            get { return ByteOperation.GetBitsValue(Registor, 2, 0); }
            set { Registor = ByteOperation.SetBitsValue(Registor, 2, 0, value); }
        }

        /// <summary>
        /// 消影模式增强开关类型，
        /// true ： 开 
        /// false： 关
        /// 属性的Byte值对应通用寄存器的Bit3位
        /// </summary>
        public bool ShadowEliminationEnhancedEnable
        {
            // Bit 3 of the register; for the default 0x0A that bit is 1, so the property reads
            // true.
            get { return ByteOperation.GetBitsValue(Registor, 3, 3) > 0 ? true : false; }
            set { Registor = ByteOperation.SetBitsValue(Registor, 3, 3, (byte)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 消隐模式，
        /// 属性的Byte值对应通用寄存器的Bit4到Bit6位
        /// </summary>
        public byte BlankMoudle
        {
            // Bits 6–4 of the register; the default 0x0A has them all clear, so it reads 0.
            get { return ByteOperation.GetBitsValue(Registor, 6, 4); }
            set { Registor = ByteOperation.SetBitsValue(Registor, 6, 4, value); }
        }

        /// <summary>
        /// 通用寄存器
        /// </summary>
        public byte Registor { get; set; } = 0x0A;


        #endregion 

        #region 函数操作

        /// <summary>
        /// 将当前对象转化为FM7519芯片的解码卡参数类型
        /// </summary>
        /// <param name="obj">被转化的对象</param>
        /// <returns>转化是否成功</returns>
        public override bool CopyTo(object obj)
        {
            // A null or foreign target is rejected with false, and nothing is written.
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipFM7519DecodeParam))
            {
                return false;
            }

            // The whole register byte is copied, bit 7 included.
            ChipFM7519DecodeParam decodeChipParam = (ChipFM7519DecodeParam)obj;
            decodeChipParam.Registor = Registor;
            decodeChipParam.ShadowEliminationEnhancedEnable = ShadowEliminationEnhancedEnable;
            decodeChipParam.BlankVoltage = BlankVoltage;
            decodeChipParam.BlankMoudle = BlankMoudle;
            return true;
        }


        /// <summary>
        /// 克隆函数
        /// </summary>
        /// <returns>新对象</returns>
        public override object Clone()
        {
            // A new object starts at 0x0A; CopyTo then overwrites the whole byte with this object's value.
            ChipFM7519DecodeParam decodeChipParam = new ChipFM7519DecodeParam();

            // The fresh object has this type and is not null, so the CopyTo shown here returns
            // true for it.
            if (this.CopyTo(decodeChipParam))
            {
                return decodeChipParam;
            }

            return null;
        }

        /// <summary>
        /// 函数功能：
        /// 设置解码芯片属性为默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Traced through the bit properties, 0x0A means blank voltage 2, enhancement on and
            // blank mode 0.
            Registor = 0x0A;
        }

        #region 解析参数实现

        /// <summary>
        /// 将当前解码卡解码芯片参数类数据转化为扫描板默认参数字节数据转化为byte数据
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">扫描板默认参数数据</param>
        /// <returns>转化是否成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            //对输入数据进行合法性检查
            if ((data == null) || (data.Length <= 399))
            {
                // The buffer must hold at least 400 bytes, while FromArray requires at least 512.
                return false;
            }

            // Only byte 398 is written; every other byte of the buffer is left as it was.
            data[398] = Registor;

            return true;
        }

        /// <summary>
        /// 将当前扫描板默认参数字节数据转化为解码卡解码芯片参数类数据
        /// </summary>
        /// <param name="data">扫描板默认参数数据</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>转化是否成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            //对输入数据进行合法性检查
            if ((data == null) || (data.Length < 512))
            {
                return false;
            }

            // This reads the same offset that ToArray writes, so a round trip keeps all eight
            // bits.
            Registor = data[398];

            return true;
        }

        #endregion

        #region   解码扩展卡
        /// <summary>
        /// 解码扩展卡配置
        /// </summary>
        /// <returns></returns>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // The list holds one command: register 512/398, no delay, and the register byte as a
            // one-byte payload.
            List<ScanParamRegisterSendCmd> sendList = new List<ScanParamRegisterSendCmd>();

            // 获取扩展卡参数命令列表
            sendList.Add(new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 512,
                    LowAddress = 398
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { Registor }
            });


            return sendList;
        }
        #endregion

        #endregion
    }
}
