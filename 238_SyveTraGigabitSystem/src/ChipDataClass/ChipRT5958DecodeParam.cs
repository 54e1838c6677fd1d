/*
 * Describes the RT5958 decode chip to the rest of the system as a DecodeChipParamBase exported
 * through MEF. It reports DECODE_CHIP_RT5958 and marks itself as a new decode type. The class
 * declares no settings of its own, so copying, defaulting and byte conversion carry no data.
 * CopyTo and the two array methods only check their arguments, and Clone builds on CopyTo.
 * GetDecodeParamSendList builds a single register command with an empty payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{    
    /// <summary>
    /// RT5958解码芯片参数配置类
    /// </summary>
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipRT5958DecodeParam : DecodeChipParamBase
    {
        /// <summary>
        /// 解码芯片类型
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.DECODE_CHIP_RT5958; }
        }

        /// <summary>
        /// 是否是新的解码芯片类型
        /// </summary>
        public override bool IsNewDecodeType { get { return true; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipRT5958DecodeParam()
        { }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // CopyTo succeeds for any ChipRT5958DecodeParam, including a derived one, and copies
            // nothing because this class declares no fields.
            if (!(obj is ChipRT5958DecodeParam))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // This class's CopyTo always accepts a new, non-null instance, so Clone hands back the
            // fresh object.
            ChipRT5958DecodeParam chipParam = new ChipRT5958DecodeParam();
            if (CopyTo(chipParam))
            {
                return chipParam;
            }
            return null;
        }

        /// <summary>
        /// 设置解码芯片的参数为默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        { }

        /// <summary>
        /// 自定义内扩属性对象转byte[]
        /// </summary>
        /// <param name="scanProperty">系统库对象</param>
        /// <param name="data">生成的Byte[]</param>
        /// <returns>是否执行成功</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Returns false when data is null or shorter than 399 bytes; the buffer is left
            // unchanged in every case.
            if (data == null || data.Length < 399) // MARS  399 byte
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// byte[]转自定义内扩属性对象
        /// </summary>
        /// <param name="data">待解析的byte[]</param>
        /// <param name="scanProperty">系统库对象</param>
        /// <returns>是否执行成功</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // FromArray needs at least 512 bytes, more than ToArray's 399-byte minimum. In both
            // cases scanProperty is left unchanged, and true only means the length check passed.
            if (data == null || data.Length < 512) // RT5958 512
            {
                return false;
            }

            return true;
        }

        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> sendCmdList = new List<ScanParamRegisterSendCmd>();
            // The single command targets high address 0x0200 and low address 0x018E with no delay,
            // and it carries no data bytes.
            ScanParamRegisterSendCmd cmd = new ScanParamRegisterSendCmd()
                {
                    Address = new RegisterAddress()
                        {
                            HightAddress = 0x0200,
                            LowAddress = 0x018E
                    },
                    DelayTimeMilllSecond = 0,
                    ScanParamDataBytes = new byte[] { }
                };
            sendCmdList.Add(cmd);

            return null;
        }
    }
}
