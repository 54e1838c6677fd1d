/*
 * Data model that pairs each data group number with its count of driver chips, kept as an ordered
 * list of integer pairs with no range checks on either value.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    /// <summary>
    /// 数据组-每组驱动芯片数目 数据模型
    /// </summary>
    public class DataGroupDriverChipNumModel
    {
        #region 字段
        /// <summary>
        /// The list is created once and starts empty. It is exposed only through a getter, so
        /// callers can edit its contents but cannot replace it.
        /// </summary>
        private IList<DataGroupDriverChipNumPair> _dataGroupDriverChipNumList = new List<DataGroupDriverChipNumPair>();
        #endregion
        #region 属性
        /// <summary>
        /// 数据组-每组驱动芯片数目 表
        /// </summary>
        public IList<DataGroupDriverChipNumPair> DataGroupDriverChipNumList
        {
            get { return _dataGroupDriverChipNumList; }
        }
        #endregion
    }

    /// <summary>
    /// 数据组-每组驱动芯片数目
    /// </summary>
    public class DataGroupDriverChipNumPair
    {
        #region 属性
        /// <summary>
        /// 数据组
        /// </summary>
        public int DataGroup { get; set; }
        /// <summary>
        /// 驱动芯片数目
        /// </summary>
        public int DriverChipNum { get; set; }
        #endregion
    }

}
