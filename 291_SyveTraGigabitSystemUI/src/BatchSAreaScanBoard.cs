/*
 * Holds one batch's data as plain properties: a batch name and index, a coefficient map keyed by
 * int, a BatchStateData object and a list of selected scan-board areas. Nothing here computes or
 * validates anything. Callers fill the properties and read them back, and CommonDataEx keeps lists
 * of these objects per batch name.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.DataClass;
using Nova.Correct.Algorithm;
using Nova.Correct.Algorithm.Common;
using Nova.Correct.ColorGamutInfo;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable()]
    public class BatchSAreaScanBoard
    {
        /// <summary>
        /// 768批次名称
        /// </summary>
        public string StrBatchName
        {
            get { return _strBatchName; }
            set { _strBatchName = value; }
        }
        private string _strBatchName = string.Empty;
        /// <summary>
        /// 基本色系数
        /// </summary>
        public SerializableDictionary<int, Coefficient> OrgCoef
        {
            get { return _orgCoef; }
            set { _orgCoef = value; }
        }
        /// <summary>
        /// Every collection and state field starts non-null, so a fresh instance can be read
        /// without null checks unless a setter later assigns null.
        /// </summary>
        private SerializableDictionary<int, Coefficient> _orgCoef = new SerializableDictionary<int, Coefficient>();
        /// <summary>
        /// 768批次索引
        /// </summary>
        public int BatchIndex
        {
            get { return _batchIndex; }
            set { _batchIndex = value; }
        }
        private int _batchIndex = 0;
        /// <summary>
        /// 批次状态数据
        /// </summary>
        public BatchStateData BatchStateData
        {
            get { return _batchStateData; }
            set { _batchStateData = value; }
        }
        private BatchStateData _batchStateData = new BatchStateData();
        /// <summary>
        /// 选择的多个扫描区域信息
        /// </summary>
        public List<ScanBoardSelectedAreaInfo> SelectedAreaInfoList
        {
            get { return _selectedAreaInfoList; }
            set { _selectedAreaInfoList = value; }
        }
        private List<ScanBoardSelectedAreaInfo> _selectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();
    }
}
