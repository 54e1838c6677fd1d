/*
 * Describes the version data of a cabinet: each ScanBoardVersionInfo pairs a board name with its
 * program version, and ConfigFileVersionInfo holds two byte versions plus a list of those board
 * entries. In both classes, Clone builds a fresh instance and fills it through CopyTo, which
 * copies every field onto the given object. ConfigFileVersionInfo also clones each list entry, so
 * a copy shares no board entries with its source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{

    /// <summary>
    /// 箱体硬件程序版本信息
    /// </summary>
    [Serializable]
    public class ScanBoardVersionInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 扫描板名称
        /// </summary>
        public string ScanBoardName { get; set; }

        /// <summary>
        /// 对应扫描板的程序版本号
        /// </summary>
        public string ProgramVersion { get; set; }



        public virtual object Clone()
        {
            // Clone fills a blank instance through CopyTo, and that call only fails on a null
            // target, so the result is not null here.
            ScanBoardVersionInfo cloneScanBoard = new ScanBoardVersionInfo();

            if (!CopyTo(cloneScanBoard))
            {
                return null;
            }

            return cloneScanBoard;
        }

        /// <summary>
        /// A null target returns false and nothing is written. The two strings are assigned by
        /// reference, which is harmless because strings are immutable.
        /// </summary>
        public virtual bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            (obj as ScanBoardVersionInfo).ScanBoardName = this.ScanBoardName;

            (obj as ScanBoardVersionInfo).ProgramVersion = this.ProgramVersion;
           
            return true;
        }
    }


    /// <summary>
    /// XmlInclude registers ScanBoardVersionInfo with XmlSerializer for the entries held in
    /// HWProgramVersionList.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(ScanBoardVersionInfo))]

    public class ConfigFileVersionInfo : ICopy, ICloneable
    {
        /// <summary>
        /// 9CC011（箱体程序）中的库文件对应的版本号
        /// </summary>
        public byte ChipLibVersion { get; set; }

        public byte ChipRamTableVersion { get; set; }

        public virtual object Clone()
        {
            ConfigFileVersionInfo cloneCabinetProp = new ConfigFileVersionInfo();

            if (!CopyTo(cloneCabinetProp))
            {
                return null;
            }

            return cloneCabinetProp;
        }

        public virtual bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            (obj as ConfigFileVersionInfo).ChipLibVersion = this.ChipLibVersion;
            (obj as ConfigFileVersionInfo).ChipRamTableVersion = this.ChipRamTableVersion;
            (obj as ConfigFileVersionInfo).HWProgramVersionList = this.HWProgramVersionList == null ? null
                : this.HWProgramVersionList.ConvertAll(item => item == null ? null : (ScanBoardVersionInfo)item.Clone());
            // The list and its entries are copied, so adding, removing or editing entries on either
            // object does not show in the other.
            return true;
        }
        /// <summary>
        /// A public field that starts as an empty list. CopyTo replaces the target's list with a
        /// copy, or with null when the source list is null.
        /// </summary>
        public List<ScanBoardVersionInfo> HWProgramVersionList = new List<ScanBoardVersionInfo>();
    }

}
