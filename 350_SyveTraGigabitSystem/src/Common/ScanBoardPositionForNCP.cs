using System.Xml.Serialization;
using SyveTra.Common.CrossTable;
using SyveTra.Common.Language;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板坐标
    /// </summary>
    public class ScanBoardPositionForNCP
    {
        /// <summary>
        /// SenderIndex为起始0
        /// </summary>
        public int SenderIndex { get; set; }
        /// <summary>
        /// PortIndex为起始0
        /// </summary>
        public int PortIndex { get; set; }
        /// <summary>
        /// ScanBdIndex为起始1
        /// </summary>
        public int ScanBdIndex { get; set; }
        /// <summary>
        /// X为起始0
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Y为起始0
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// The other indices here are zero based, except ScanBdIndex, which starts at 1.
        /// </summary>
        public int ReadRes { get; set; }
    }
}
