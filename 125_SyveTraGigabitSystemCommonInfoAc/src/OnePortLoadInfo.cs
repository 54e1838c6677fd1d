using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// Describes the cabinet span fed by one output port, from (StartCabCol, StartCabRow) to
    /// (EndCabCol, EndCabRow). All fields are value types, so Clone gives a fully independent copy.
    /// </summary>
    [Serializable]
    public class OnePortLoadInfo : ICloneable, ICopy
    {
        private byte _portID;
        /// <summary>
        /// 以太网ID
        /// </summary>
        public byte Port
        {
            get { return _portID; }
            set { _portID = value; }
        }

        private ScanBoardConnectType _lineConnType;
        /// <summary>
        /// 载量
        /// </summary>
        public ScanBoardConnectType LineType
        {
            get { return _lineConnType; }
            set { _lineConnType = value; }
        }

        private UInt16 _startCabCol;
        /// <summary>
        /// 起始列坐标
        /// </summary>
        public UInt16 StartCabCol
        {
            get { return _startCabCol; }
            set { _startCabCol = value; }
        }

        private UInt16 _startCabRow;
        /// <summary>
        /// 起始行坐标
        /// </summary>
        public UInt16 StartCabRow
        {
            get { return _startCabRow; }
            set { _startCabRow = value; }
        }

        private UInt16 _endCabCol;
        /// <summary>
        /// 结束列坐标
        /// </summary>
        public UInt16 EndCabCol
        {
            get { return _endCabCol; }
            set { _endCabCol = value; }
        }

        private UInt16 _endCabRow;
        /// <summary>
        /// 结束行坐标
        /// </summary>
        public UInt16 EndCabRow
        {
            get { return _endCabRow; }
            set { _endCabRow = value; }
        }

        #region ICloneable 成员

        public object Clone()
        {
            OnePortLoadInfo cloneData = new OnePortLoadInfo();
            CopyTo(cloneData);
            return cloneData;
        }

        #endregion

        #region ICopy 成员

        public bool CopyTo(object obj)
        {
            OnePortLoadInfo desObj = (OnePortLoadInfo)obj;
            if (desObj == null)
            {
                return false;
            }
            desObj.Port = this.Port;
            desObj.LineType = this.LineType;
            desObj.StartCabCol = this.StartCabCol;
            desObj.StartCabRow = this.StartCabRow;
            desObj.EndCabCol = this.EndCabCol;
            desObj.EndCabRow = this.EndCabRow;

            return true;
        }

        #endregion
    }
}
