/*
 * Packs the result of reading bright/dark line coefficients for handlers: the read error code,
 * whether a database exists, the selected scan board areas and the coefficient list. All four are
 * fixed by the constructor and exposed read-only.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 读取明暗线系数完成后引发的事件关联的事件数据类。
    /// </summary>
    public class CompletedAdjustLineEventArgs : EventArgs
    {

        private ReadCoefsError _result;
        private bool _isExistDB;
        /// <summary>
        /// Both lists are stored by reference, so a handler sees, and can change, the very list
        /// objects the reader passed in. Either is null if the caller passes null.
        /// </summary>
        private List<ScanBoardSelectedAreaInfo> _selectScanbdAreaInfo = null;
        private List<OutputCoefficientInfo> _adjustLineInfoList = null; //调校线系数

        /// <summary>
        /// 读系数的操作结果属性。
        /// </summary>
        public ReadCoefsError Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Reports the isExistDb constructor argument as given; nothing here checks a database.
        /// </summary>
        public bool IsExistDB
        {
            get { return _isExistDB; }
        }

        public List<ScanBoardSelectedAreaInfo> SelectScanbdAreaInfo
        {
            get { return _selectScanbdAreaInfo; }
        }

        /// <summary>
        /// 得到的系数信息属性。
        /// </summary>
        public List<OutputCoefficientInfo> AdjustLineInfoList
        {
            get { return _adjustLineInfoList; }
        }

        /// <summary>
        /// 初始化 <see cref="CompletedAdjustLineEventArgs"/> 类的新实例。
        /// </summary>
        /// <param name="result">读取系数的结果。</param>
        /// <param name="adjustLineInfoList">加载的系数信息。</param>
        public CompletedAdjustLineEventArgs(ReadCoefsError result, bool isExistDb, List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfo, List<OutputCoefficientInfo> adjustLineInfoList)
        {
            _result = result;
            _isExistDB = isExistDb;
            _selectScanbdAreaInfo = selectScanbdAreaInfo;
            _adjustLineInfoList = adjustLineInfoList;
        }
    }
}
