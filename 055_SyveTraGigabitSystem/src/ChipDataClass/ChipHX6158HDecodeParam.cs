/*
 * Holds the HX6158H decode chip's two shadow-elimination settings and converts them to and from
 * one byte at offset 398 of the scan board's custom data area. ToArray writes that byte into a
 * caller's buffer, FromArray reads it from read-back data, and GetDecodeParamSendList wraps it in
 * a single register write; all three use the same encoding. When bit 4 (value 16) is set,
 * enhancement is off and the low bits hold 8 minus the level. When it is clear, enhancement is on
 * and the byte is 16 minus the level. CopyTo and Clone move both settings through the public
 * setters, so change notifications fire on the target.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 6158H解码芯片参数设置，参数均为按照协议定义而来
    /// </summary>
    [Serializable]
    [Export(typeof(Common.DecodeChipParamBase))]
    public class ChipHX6158HDecodeParam : DecodeChipParamBase
    {
        #region 属性和变量
        /// <summary>
        /// These defaults (level 4, enhancement on) match SetDecodeChipDefaultParam; with them
        /// ToArray writes 16 - 4 = 12.
        /// </summary>
        private byte _shadowEliminationPotentialLevel = 4;    
        private bool _shadowEliminationEnhancedEnable = true;
        #endregion

        #region 解码参数
        /// <summary>
        /// 解码类型
        /// </summary>
        public override DecodeType DecodeChipType  { get { return DecodeType.HX6158H; } }

        /// <summary>
        /// 解码类型解码数据是否是分行显示 false:不是分行显示
        /// </summary>
        public override bool IsNewDecodeType { get { return true; } }

        #region 解码参数属性

        /// <summary>
        /// 消影电位设置等级
        /// </summary>
        public byte ShadowEliminationPotentialLevel
        {
            get { return _shadowEliminationPotentialLevel; }
            set
            {
                // No range check is made here; the encoders below assume a level of 1 to 8, which
                // is the range the panel offers.
                _shadowEliminationPotentialLevel = value;

                NotifyPropertyChanged("ShadowEliminationPotentialLevel");
            }
        }

        public bool ShadowEliminationEnhancedEnable
        {
            get { return _shadowEliminationEnhancedEnable; }
            set
            {
                _shadowEliminationEnhancedEnable = value;

                NotifyPropertyChanged("ShadowEliminationEnhancedEnable");
            }
        }
        #endregion
        #endregion 解码参数

        #region Constructors

        /// <summary>
        /// 无参数构造
        /// </summary>
        public ChipHX6158HDecodeParam() : base() { }
        #endregion Constructors

        #region Public Method

        /// <summary>
        /// 复制到指定实例
        /// </summary>
        /// <param name="obj">复制到指定实例</param>
        /// <returns>true:复制成功，false:复制失败</returns>
        public override bool CopyTo(object obj)
        {
            // Null or any other type returns false and leaves everything untouched; the setters
            // used on the target raise PropertyChanged for both values.
            if (obj == null)
                return false;

            if (obj is ChipHX6158HDecodeParam == false)
                return false;

            ChipHX6158HDecodeParam param = (ChipHX6158HDecodeParam)obj;
            param.ShadowEliminationEnhancedEnable = this.ShadowEliminationEnhancedEnable;
            param.ShadowEliminationPotentialLevel = this.ShadowEliminationPotentialLevel;

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Only the two settings are copied into the fresh instance; everything else keeps its
            // constructor defaults.
            ChipHX6158HDecodeParam param = new ChipHX6158HDecodeParam();

            if (CopyTo(param))
            {
                return param;
            }
            return null;
        }

        /// <summary>
        /// 将自定义数据作为整体获取时换算数组方式--获取换算数组
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">数组</param>
        /// <returns> true :换算正确</returns>
        public override bool ToArray(Common.ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The buffer must hold at least 400 bytes; a null or shorter buffer is left unchanged
            // and false is returned.
            if (data != null && data.Length > 399)
            {
                if (ShadowEliminationEnhancedEnable)
                {
                    // With enhancement on, levels 1..8 give 15..8, so bit 4 stays clear; for
                    // example, level 4 gives 12.
                    data[398] = (byte)(16 - ShadowEliminationPotentialLevel);
                }
                else
                {
                    // With enhancement off, bit 4 is set and the low bits hold 8 minus the level;
                    // level 4 gives 16 | 4 = 20 and level 8 gives 16.
                    data[398] = (byte)(16 | (byte)(8 - ShadowEliminationPotentialLevel));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置自定义参数的解码类型对于的解码参数--获取自定义参数
        /// </summary>
        /// <param name="data">下位机接收到的数据</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>true:获取数组成功</returns>
        public override bool FromArray(byte[] data, ref Common.ScanBoardProperty scanProperty)
        {
            //回读数据
            if (data == null || data.Length < 512)
                return false;

            // Read-back data must be at least 512 bytes, and bit 4 selects the mode. Example: 20
            // has bit 4 set, so enhancement is off and the level is 8 - (20 & 15) = 4. 12 has bit
            // 4 clear, so the level is 16 - 12 = 4. Levels 1..8 written by ToArray read back
            // unchanged.
            if ((data[398] & 16) == 16)
            {
                ShadowEliminationEnhancedEnable = false;
                ShadowEliminationPotentialLevel = (byte)(8 - (byte)(data[398] & 15));
            }
            else
            {
                ShadowEliminationEnhancedEnable = true;
                ShadowEliminationPotentialLevel = (byte)(16 - (data[398] & 15));
            }

            return true;
        }

        /// <summary>
        /// 设置参数为默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // This writes the fields directly, so it raises no PropertyChanged and bound controls
            // are not refreshed by this call.
            _shadowEliminationEnhancedEnable = true;
            _shadowEliminationPotentialLevel = 4;
        }

        /// <summary>
        /// 获取解码参数方式下发线程队列
        /// </summary>
        /// <returns>解码参数方式下发线程队列</returns>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            // Returns exactly one command, which writes a single byte to register 512/398 with no
            // delay, encoded as in ToArray.
            List<ScanParamRegisterSendCmd> cmdList = new List<ScanParamRegisterSendCmd>();
            byte[] data = new byte[1];

            if (ShadowEliminationEnhancedEnable)
            {
                data[0] = (byte)(16 - ShadowEliminationPotentialLevel);
            }
            else
            {
                data[0] = (byte)(16 | (byte)(8 - ShadowEliminationPotentialLevel));
            }

            ScanParamRegisterSendCmd sendCmd = new ScanParamRegisterSendCmd()
            {
                //自定义数据区 398寄存器
                Address = new RegisterAddress
                {
                    HightAddress = 512,
                    LowAddress = 398,
                },
                DelayTimeMilllSecond=0,
                ScanParamDataBytes = data,
            };
            cmdList.Add(sendCmd);
            return cmdList;
        }
        #endregion Public Method
    }
}
