/*
 * Plain data types for the irregular-cabinet editor: a selected module with its hub and connection
 * indices, a module's connection record, the current mouse operation, a selected row and column
 * block in a group, and the arrow-key direction for moving modules.
 */
using System.Collections.Generic;
using static SyveTra.GigabitSystem.Common.IrRegularCabinetProperty;

namespace SyveTra.GigabitSystem.Control
{
    public class SelectedModuleInfo
    {
        public ModuleInIrRegularCabinet Module;

        /// <summary>
        /// 选中的Module连接集
        /// </summary>
        public int SelectedHubIndex;

        /// <summary>
        /// 选中的Module连接
        /// </summary>
        public int SelectedConnectIndex;
    }

    /// <summary>
    /// 定义模组连接信息
    /// </summary>
    internal struct ModuleConnectInfo
    {
        public int HubIndex;
        public int CabinetGroupIndex;
        /// <summary>
        /// The list is a reference type, so copies of this struct share one ConnectNumber list.
        /// </summary>
        public List<int> ConnectNumber;
    }

    internal enum MouseOperationType
    {
        CtrlKeySelectedModule = 0,                  //Ctrl+左键选中模组
        SelectedModule = 1,                         //左键选中模组
        MoveModule = 2,                             //移动模组
        ChooseBox = 3,                              //框选
        DoubleConnect = 4,                          //双击连线(对应于新型异形屏双击建立连线)
        /// <summary>
        /// None is 255, outside the 0–4 range of the real operations.
        /// </summary>
        None = 255
    }

    /// <summary>
    /// 定义初始化选择模组组信息
    /// </summary>
    internal struct SelectedModuleGroupInfo
    {
        public ModuleInIrRegularCabinet Module;
        public int SelectedGroupIndex; //记录组Index
        /// <summary>
        /// Begin and end rows and columns bound the selected block in the group.
        /// </summary>
        public int SelectedBeginCol;    //选中起始列
        public int SelectedBeginRow;    //选中起始行
        public int SelectedEndRow;    //选中结束行
        public int SelectedEndCol;    //选中结束列
    }

    #region 方向及样式
    /// <summary>
    /// 箭头移动Module键方向
    /// </summary>
    internal enum keyType
    {
        /// <summary>
        /// Each direction has a fixed value from 0 to 3.
        /// </summary>
        Left = 0,
        Right = 1,
        Up = 2,
        Down = 3
    }
    #endregion
}
