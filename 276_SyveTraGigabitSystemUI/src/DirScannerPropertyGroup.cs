/*
 * Records the outcome of reading scan boards for one folder of configuration files: the positions
 * that failed, and the successful positions grouped by a string key and by cabinet file info. Only
 * the failure list and the string-keyed map go into XML, because the CabinetFileInfo-keyed map is
 * marked XmlIgnore.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Dll下，某个文件夹内的配置文件数据记录
    /// </summary>
    public class DirScannerPropertyGroup
    {
        /// <summary>
        /// 本次回收失败的扫描板
        /// </summary>
        public List<ScanBoardPosition> ReadFail { get; set; }

        /// <summary>
        /// 本次扫描得到的，相同属性的扫描板数量
        /// </summary>
        public SerializableDictionary<string, List<ScanBoardPosition>> SucessScanMarkMap { get; set; }

        /// <summary>
        /// 本次扫描得到的，相同属性的扫描板数量
        /// </summary>
        [XmlIgnore()]
        public Dictionary<CabinetFileInfo, List<ScanBoardPosition>> SucessScanBoadMap { get; set; }

        /// <summary>
        /// All three collections start empty rather than null, so callers can add to them at once;
        /// XmlSerializer also needs this public parameterless constructor.
        /// </summary>
        public DirScannerPropertyGroup()
        {
            this.ReadFail = new List<ScanBoardPosition>();
            this.SucessScanMarkMap = new SerializableDictionary<string, List<ScanBoardPosition>>();
            this.SucessScanBoadMap = new Dictionary<CabinetFileInfo, List<ScanBoardPosition>>();
        }

    }
}
