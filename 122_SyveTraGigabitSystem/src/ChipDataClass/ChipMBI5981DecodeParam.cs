/*
 * Holds this decode type's only chip-specific setting, a ghost elimination level byte, and moves
 * it between objects, a byte block and a register write. CopyTo and Clone copy it between
 * instances. ToArray and FromArray store and read it at offset 398. GetDecodeParamSendList wraps
 * it in one register command, and SetDecodeChipDefaultParam resets it to 7.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipMBI5981DecodeParam : DecodeChipParamBase
    {
        #region 属性

        public override DecodeType DecodeChipType
        {
            get
            {
                return DecodeType.DecodeType_MBI5981;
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
        /// Defaults to 0x07. Writes through the property raise a change notification, but
        /// SetDecodeChipDefaultParam and FromArray assign this field directly and raise none.
        /// </summary>
        private byte _ghostEliminationLevel = 0x07;
        public byte GhostEliminationLevel
        {
            get
            {
                return _ghostEliminationLevel;
            }
            set
            {
                _ghostEliminationLevel = value;
                NotifyPropertyChanged("GhostEliminationLevel");
            }
        }


        #endregion



        #region 构造函数
        public ChipMBI5981DecodeParam()
        {
        }

        #endregion


        #region 方法

        public override object Clone()
        {
            ChipMBI5981DecodeParam DecodeTypeControlParam = new ChipMBI5981DecodeParam();
            // Null is returned only when CopyTo reports failure.
            if (CopyTo(DecodeTypeControlParam))
            {
                return DecodeTypeControlParam;
            }
            else
            {
                return null;
            }

        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Accepts this type or a subclass; for any other object nothing is changed and false
            // is returned.
            if (!(obj is ChipMBI5981DecodeParam))
            {
                return false;
            }
            ChipMBI5981DecodeParam DecodeTypeControlParam = (ChipMBI5981DecodeParam)obj;
            // Goes through the target's setter, so the target raises its own GhostEliminationLevel
            // notification.
            DecodeTypeControlParam.GhostEliminationLevel = GhostEliminationLevel;
            return true;
        }

        /// <summary>
        /// 恢复解码芯片独有参数到默认值
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            _ghostEliminationLevel = 0x07;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The array must hold at least 400 bytes; a null or shorter array is left untouched
            // and false is returned.
            if ((data != null) && (data.Length > 399))
            {
                data[398] = _ghostEliminationLevel;


                return true;
            }

            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reading requires a block of at least 512 bytes, a longer minimum than ToArray
            // checks.
            if((data == null) || (data.Length < 512))
            {
                return false;
            }

            _ghostEliminationLevel = data[398];

            return true;
        }

        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> Cmds = new List<ScanParamRegisterSendCmd>();
            ScanParamRegisterSendCmd PortCmd;

            PortCmd = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress() { HightAddress = 512, LowAddress = 398 },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { GhostEliminationLevel }
            };
            Cmds.Add(PortCmd);

            return Cmds;
        }
        #endregion
    }
}
