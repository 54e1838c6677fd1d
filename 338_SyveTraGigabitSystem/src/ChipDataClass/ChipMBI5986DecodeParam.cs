/*
 * Holds the single MBI5986 decode setting, a short-circuit elimination level byte, and moves it
 * between the object, a parameter byte array and a register write command. ToArray, FromArray and
 * GetDecodeParamSendList all use the same offset, 512 - 114 = 398, as the array slot and as the
 * low register address, so they agree on where the byte lives. Setting the property raises a
 * change notification. Clone builds a new instance and fills it through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF under DecodeChipParamBase, so imports of that base type can receive
    /// this class.
    /// </summary>
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipMBI5986DecodeParam : DecodeChipParamBase
    {
        public override DecodeType DecodeChipType
        {
            get
            {
                return DecodeType.DecodeType_MBI5986;
            }
        }

        public override bool IsNewDecodeType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 消短路等级
        /// </summary>
        private byte _eliminateShortCircuitLevel = 0;
        /// <summary>
        /// Any byte is stored as given; the panel in this program offers only 0 and 5.
        /// </summary>
        public byte EliminateShortCircuitLevel
        {
            get
            {
                return _eliminateShortCircuitLevel;
            }
            set
            {
                _eliminateShortCircuitLevel = value;
                NotifyPropertyChanged("EliminateShortCircuitLevel");
            }
        }


        public ChipMBI5986DecodeParam()
        {
            
        }

        /// <summary>
        /// Copies only the level, and returns false without changing anything when the target is
        /// null or of another type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipMBI5986DecodeParam))
            {
                return false;
            }

            ChipMBI5986DecodeParam param = (ChipMBI5986DecodeParam)obj;
            param.EliminateShortCircuitLevel = this.EliminateShortCircuitLevel;
            return true;
        }

        public override object Clone()
        {
            ChipMBI5986DecodeParam param = new ChipMBI5986DecodeParam();
            if (CopyTo(param))
            {
                return param;
            }
            return null;
        }


        /// <summary>
        /// 设置解码芯片默认参数
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            // Writes the field directly, so unlike the property setter no change notification is
            // raised.
            _eliminateShortCircuitLevel = 0;
        }

        /// <summary>
        /// 转为数组
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Index 398 is written, so the array must hold at least 400 bytes; an array of 399
            // bytes fails here.
            if (null == data || (512 - 113) >= data.Length)
            {
                return false;
            }

            data[512 - 114] = _eliminateShortCircuitLevel;

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading needs a full 512-byte block, which is a stricter length than ToArray checks.
            if (null == data || 512 > data.Length)
            {
                return false;
            }

            _eliminateShortCircuitLevel = data[512 - 114];
            return true;
        }

        /// <summary>
        /// Yields one command: high address 512, low address 398, no delay, and a one-byte payload
        /// holding the current level.
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> list = new List<ScanParamRegisterSendCmd>();
            ScanParamRegisterSendCmd item1 = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 512,
                    LowAddress = (512 - 114)
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] {EliminateShortCircuitLevel}
            };

            list.Add(item1);
            return list;
        }

    }
}
