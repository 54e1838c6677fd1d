/*
 * Holds the single VB5628 decode-chip setting, an eliminate-shadow potential level, and is
 * exported through MEF as a DecodeChipParamBase so it can be discovered alongside other chip
 * parameter types. CopyTo is the one copying routine, and Clone builds on it. ToArray and
 * FromArray map the level onto byte 398 of the scan-board buffer with a fixed offset of 7: the
 * default level 8 is written as 15 and read back as 8.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// VB5628解码芯片参数
    /// </summary>
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipVB5628DecodeParam : DecodeChipParamBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipVB5628DecodeParam()
        {
        }

        /// <summary>
        /// 解码芯片类型
        /// </summary>
        override public DecodeType DecodeChipType
        {
            get { return DecodeType.ChipVB5628; }
        }

        /// <summary>
        /// 是否新的解码芯片类型
        /// </summary>
        override public bool IsNewDecodeType
        {
            get { return true; }
        }

        // 消影电位等级(1~16)
        public byte EliminateShadowElectricPotentialLevel { get; set; }

        #region 拷贝、克隆、写入扫描板缓冲区和从扫描板缓冲区读取

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // A null or differently typed target fails the type test, so the copy returns false
            // and changes nothing.
            if (!(obj is ChipVB5628DecodeParam)) return false;

            // 消影电位等级
            (obj as ChipVB5628DecodeParam).EliminateShadowElectricPotentialLevel = EliminateShadowElectricPotentialLevel;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            ChipVB5628DecodeParam condis = new ChipVB5628DecodeParam();
            // The target is always a fresh instance of this same type, so CopyTo succeeds here and
            // the null branch is not reached.
            if (!this.CopyTo(condis)) return null;

            return condis;
        }

        /// <summary>
        /// 设置默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // 消影电位等级
            EliminateShadowElectricPotentialLevel = 8;
        }

        /// <summary>
        /// 写入扫描板缓冲区
        /// </summary>
        /// <param name="scanProperty">机型信息</param>
        /// <param name="data">缓冲区地址</param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer must hold at least 400 bytes so that the indices up to 399 exist; only
            // index 398 is written and every other byte is left as it was.
            if (null == data || data.Length <= 399) return false;

            //0-398 VB5628解码芯片寄存器
            data[398] = ((byte)(EliminateShadowElectricPotentialLevel + 7));

            //399 端口校验和

            return true;
        }

        /// <summary>
        /// 从扫描板缓冲区读取
        /// </summary>
        /// <param name="data">缓冲区地址</param>
        /// <param name="scanProperty">机型信息</param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading requires a buffer of at least 512 bytes, which is more than ToArray requires
            // for writing.
            if (null == data || data.Length < 512) return false;

            //0-398 VB5628解码芯片寄存器
            EliminateShadowElectricPotentialLevel = ((byte)(data[398] - 7));

            return true;
        }
        #endregion
    }
}
