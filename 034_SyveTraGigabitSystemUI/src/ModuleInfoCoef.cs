/*
 * Holds one selected module on a scan board: its rectangle, ID, index, coefficient array and
 * whether its data parsed, as one serializable record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Every property type here (Rectangle, string, ushort array, bool, int) is serializable, so
    /// the attribute covers the whole object.
    /// </summary>
    [Serializable]
    public class ModuleInfoCoef
    {
        /// <summary>
        /// 选中的模组在扫描板中的位置
        /// </summary>
        public Rectangle SelectedModuleInScanBd
        {
            get;
            set;
        }

        /// <summary>
        /// 选中的模组的ID
        /// </summary>
        public string ModuleId
        {
            get;
            set;
        }

        /// <summary>
        /// 选中的模组的系数
        /// </summary>
        public ushort[] SelectedModuleCoefs
        {
            // Null until assigned, and nothing here ties it to IsParseSuccess.
            get;
            set;
        }

        /// <summary>
        /// 选中的模组的数据是否解析成功
        /// </summary>
        public bool IsParseSuccess { get; set; }
        /// <summary>
        /// 模组在扫描板上的索引
        /// </summary>
        public int ModuleIndex { get; set; }
    }
}
