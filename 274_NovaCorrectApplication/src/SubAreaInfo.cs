/*
 * Describes a rectangular sub-area by its start and stop row and column, an ID, a corrected flag
 * and a StructBorder, and supports cloning and field-by-field equality. A static event is raised
 * each time the StructBorder property is assigned, including the assignment inside Clone. Because
 * the event is static, every subscriber hears about every instance. No other setter raises it.
 */
using System;
using System.Xml.Serialization;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 子区域信息
    /// </summary>
    [Serializable]
    public class SubAreaInfo
    {
        public delegate void PropertyChangedDel(object sender, EventArgs args);
        /// <summary>
        /// The event is static, so handlers stay attached across all SubAreaInfo instances until
        /// they are removed.
        /// </summary>
        public static event PropertyChangedDel PropertyChangedEvent;
        private void OnPropertyChanged()
        {
            if (PropertyChangedEvent != null)
            {
                // Neither a sender nor event args are passed, so a handler cannot tell which
                // instance or which value changed.
                PropertyChangedEvent(null, null);
            }
        }

        /// <summary>
        /// Coordinates are long, and nothing in the class checks that a start value is not after
        /// its stop value.
        /// </summary>
        private long _subStartRow = 0;
        /// <summary>
        /// 子区域开始行
        /// </summary>
        public long SubStartRow
        {
            get { return _subStartRow; }
            set { _subStartRow = value; }
        }

        private long _subStartCol = 0;
        /// <summary>
        /// 子区域开始列
        /// </summary>
        public long SubStartCol
        {
            get { return _subStartCol; }
            set { _subStartCol = value; }
        }

        /// <summary>
        /// A default instance starts at row and column 0 and stops at row and column 15.
        /// </summary>
        private long _subStopRow = 15;
        /// <summary>
        /// 子区域结束行
        /// </summary>
        public long SubStopRow
        {
            get { return _subStopRow; }
            set { _subStopRow = value; }
        }

        private long _subStopCol = 15;
        /// <summary>
        /// 子区域结束列
        /// </summary>
        public long SubStopCol
        {
            get { return _subStopCol; }
            set { _subStopCol = value; }
        }

        private string _subID = string.Empty;
        /// <summary>
        /// 子区域ID
        /// </summary>
        public string SubID
        {
            get { return _subID; }
            set { _subID = value; }
        }

        private bool _bCorrected = false;
        /// <summary>
        /// 当前区域是否校正
        /// </summary>
        public bool IsCorrected
        {
            get { return _bCorrected; }
            set { _bCorrected = value; }
        }

        /// <summary>
        /// The event is raised only when a value is assigned through the StructBorder property, not
        /// when this field is written directly.
        /// </summary>
        private StructBorder _structBorder = new StructBorder();
        /// <summary>
        /// 坏点区域
        /// </summary>
        public StructBorder StructBorder
        {
            get { return _structBorder; }
            set 
            { 
                _structBorder = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SubAreaInfo()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="subStartCol">子区域开始列</param>
        /// <param name="subStartRow">子区域开始行</param>
        /// <param name="subStopCol">子区域结束列</param>
        /// <param name="subStopRow">子区域结束行</param>
        /// <param name="subID">子区域ID</param>
        /// <param name="isCorrected">当前区域是否校正</param>
        public SubAreaInfo(long subStartCol, long subStartRow, long subStopCol, long subStopRow, string subID, bool isCorrected)
        {
            // This constructor leaves StructBorder as the empty border created by the field
            // initializer, and it does not raise the event.
            _subStartCol = subStartCol;
            _subStartRow = subStartRow;
            _subStopCol = subStopCol;
            _subStopRow = subStopRow;
            _subID = subID;
            _bCorrected = isCorrected;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public SubAreaInfo Clone()
        {
            SubAreaInfo subArea = new SubAreaInfo();
            subArea.SubID = this._subID;
            subArea.IsCorrected = this._bCorrected;
            subArea.SubStartCol = this._subStartCol;
            subArea.SubStartRow = this._subStartRow;
            subArea.SubStopCol = this._subStopCol;
            subArea.SubStopRow = this._subStopRow;
            // The clone receives the same StructBorder instance, not a copy, so edge changes made
            // through one object show in the other. This assignment also raises
            // PropertyChangedEvent.
            subArea.StructBorder = this._structBorder;
            return subArea;
        }

        /// <summary>
        /// 对象的值是否相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            bool b;
            // A null obj returns false. Subclasses
            // never compare equal to a SubAreaInfo.
            b = (obj != null && obj.GetType() == typeof(SubAreaInfo));
            if (!b)
            {
                return false;
            }

            SubAreaInfo subInfo = (SubAreaInfo)obj;
            // Fields are checked one after another, and the first mismatch returns false. SubID
            // uses string equality, so two null IDs match.
            b = (subInfo.SubID == this.SubID);
            if (!b) return false;
            b = (subInfo.IsCorrected == this.IsCorrected);
            if (!b) return false;
            b = (subInfo.SubStartCol == this.SubStartCol);
            if (!b) return false;
            b = (subInfo.SubStartRow == this.SubStartRow);
            if (!b) return false;
            b = (subInfo.SubStopCol == this.SubStopCol);
            if (!b) return false;
            b = (subInfo.SubStopRow == this.SubStopRow);
            if (!b) return false;
            // The static type here is StructBorder, so this call runs StructBorder's own four-edge
            // comparison.
            b = (subInfo.StructBorder.Equals(this.StructBorder));
            if (!b) return false;

            return true;
        }
    }
}
