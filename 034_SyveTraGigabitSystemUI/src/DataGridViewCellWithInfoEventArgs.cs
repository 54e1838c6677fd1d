/*
 * Pairs a grid cell's click arguments with the list of scan board region infos for that cell, so
 * one handler receives both; both properties stay null until a caller assigns them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 表格单元格单击签事件的参数类
    /// </summary>
    public class DataGridViewCellWithInfoEventArgs
    {
        /// <summary>
        /// 表格单元格单击签事件参数
        /// </summary>
        public DataGridViewCellEventArgs DataGridViewCellEventArgs
        {
            get;
            set;
        }

        /// <summary>
        /// 该单元格对应的区域信息列表
        /// </summary>
        public List<ScanBoardRegionInfo> ScanBoardRegions
        {
            get;
            set;
        }
    }
}
