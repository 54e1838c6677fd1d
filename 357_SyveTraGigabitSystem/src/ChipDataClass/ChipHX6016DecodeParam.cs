/*
 * Holds one chip type's decode setting as a single register byte and converts it between a
 * user-facing blank voltage level, the scan board's parameter array and a register write command.
 * BlankVoltageLevel is a view over Registor, so CopyTo, ToArray, FromArray and
 * GetDecodeParamSendList all end up reading or writing that one byte. The class is exported
 * through MEF as a DecodeChipParamBase.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    #region 芯片HX6016程序参数类

    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipHX6016DecodeParam : DecodeChipParamBase
    {
        #region --- 字段 ---
        /// <summary>
        /// 解码芯片类型
        /// </summary>
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.DECODE_HX6016; }
        }
        /// <summary>
        /// 是否是新的扫描板类型
        /// </summary>
        public override bool IsNewDecodeType
        {
            get { return true; }
        }

        /// <summary>
        /// Raw register byte; SetDecodeChipDefaultParam restores this same 0x0F value.
        /// </summary>
        public byte Registor { get; set; } = 0x0F;

        /// <summary>
        /// 黑场电压等级
        /// </summary>
        public byte BlankVoltageLevel
        {
            get
            {
                // The level is the value read from Registor minus 7, with a floor of 1: a read
                // value of 15 gives 8, and any read value under 8 gives 1.
                byte valueTemp = ByteOperation.GetBitsValue(Registor, 7, 0);
                if (valueTemp < 8) valueTemp = 8;
                return (byte)(valueTemp - 7);
            }
            set
            {
                // Inverse of the getter: level 1 is written as 8 and level 16 as 23.
                Registor = ByteOperation.SetBitsValue(Registor,7,0, (byte)(value + 7));
            }
        }

        #endregion


        #region 参数序列化处理方法
        /// <summary>
        /// 解码芯片属性对象拷贝方法
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ChipHX6016DecodeParam)) return false;
            ChipHX6016DecodeParam prop = (ChipHX6016DecodeParam)obj;
            // Copies through the level setter, so the target's register is rebuilt from the level
            // rather than copied byte for byte.
            prop.BlankVoltageLevel = this.BlankVoltageLevel;
             
            return true;
        }
        /// <summary>
        /// 解码芯片属性对象复制方法
        /// </summary>
        public override object Clone()
        {
            ChipHX6016DecodeParam prop = new ChipHX6016DecodeParam();
            // CopyTo fails only for null or a different type, so with a fresh instance this always
            // returns the copy.
            if (this.CopyTo(prop))
                return prop;
            else
                return null;
        }

        /// <summary>
        /// 解码芯片默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            this.Registor = 0x0F;
        }

        /// <summary>
        ///重载 ToArray方法 和 FromArray方法，完成灯板属性结构体和数组的互相转换
        /// </summary>
        /// <param name="scanProperty">扫描板属性，用以获得数组长度、芯片类型、扫描信息</param>
        /// <param name="data">传入的灯板属性结构体数组，其中属性数组返回的数组，</param>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Arrays of fewer than 400 bytes are rejected; byte 398 carries the register in both
            // this method and FromArray.
            if (data == null || data.Length <= 399) return false;

            data[398] = this.Registor;

            return true;
        }

        /// <summary>
        /// 读回数据也需要正确转为解码属性参数
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading back requires a block of at least 512 bytes.
            if (data == null || data.Length < 512) return false;

            this.Registor =  data[398];

            return true;
        }


        /// <summary>
        /// 获得解码参数 发送协议信息 参数队列
        /// </summary>
        /// <returns></returns>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> sendCmdlist = new List<ScanParamRegisterSendCmd>();
            // A single command whose high/low address pair matches the 0x0200018E address that the
            // UI control splits when sending by hand.
            ScanParamRegisterSendCmd handpass = new ScanParamRegisterSendCmd
            {
                Address = new RegisterAddress() { HightAddress = 0x0200, LowAddress = 0x018E },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { this.Registor }
            };
            sendCmdlist.Add(handpass);

            return sendCmdlist;
        }
        #endregion

    }
    #endregion

}
