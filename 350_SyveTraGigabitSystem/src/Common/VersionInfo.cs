/*
 * Holds version records read back from connected cabinets: ScanBoardVersionInfo pairs a scan board
 * name with its program version, and ConfigFileVersionInfo holds the chip library and RAM table
 * versions plus a list of those scan board records. Both types clone by creating an empty instance
 * and filling it through CopyTo, which returns false for a null target, in which case Clone
 * returns null.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScanBoardVersionInfo : ICopy
    {
        public string ScanBoardName { get; set; }
        public string ProgramVersion { get; set; }
        
        // 实现接口
        public virtual Object Clone()
        {
            // Both members are strings, so copying the references gives an independent copy in
            // effect, since strings are immutable.
            ScanBoardVersionInfo anotherObj = new ScanBoardVersionInfo();
            if (!this.CopyTo(anotherObj))
                return null;
            return anotherObj;
        }

        public virtual bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ScanBoardVersionInfo newInfo = obj as ScanBoardVersionInfo;
            newInfo.ScanBoardName = this.ScanBoardName;
            newInfo.ProgramVersion = this.ProgramVersion;

            return true;
        }
    }

    /// <summary>
    /// 连接箱体获得的配置信息
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ScanBoardVersionInfo))]
    public class ConfigFileVersionInfo : ICopy
    {
        public byte ChipLibVersion { get; set; }
        public byte ChipRamTableVersion { get; set; }
        /// <summary>
        /// Starts as an empty list so records can be added to a new instance at once; CopyTo
        /// carries a null list on the source over as null.
        /// </summary>
        public List<ScanBoardVersionInfo> HWProgramVersionList = new List<ScanBoardVersionInfo>();    // 各个扫描板硬件程序的版本

        public virtual Object Clone()
        {
            // A failed CopyTo makes Clone return null, so callers have to check the result.
            ConfigFileVersionInfo anotherObj = new ConfigFileVersionInfo();
            if (!this.CopyTo(anotherObj))
                return null;

            return anotherObj;
        }

        public virtual bool CopyTo(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ConfigFileVersionInfo newInfo = obj as ConfigFileVersionInfo;
            newInfo.ChipLibVersion = this.ChipLibVersion;
            newInfo.ChipRamTableVersion = this.ChipRamTableVersion;
            // Each ScanBoardVersionInfo item is cloned into a new list, so the copy shares neither
            // the list nor its items with this object.
            newInfo.HWProgramVersionList = this.HWProgramVersionList == null ? null :
                this.HWProgramVersionList.ConvertAll(item => item == null ? null : (ScanBoardVersionInfo)item.Clone());

            return true;
        }
    }
}
