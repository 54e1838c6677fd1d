/*
 * Holds one scan board's region data, property data, validity flag and comm port name, plus a list
 * type of such entries. Both types copy through a CopyTo into an existing object, plus a Clone
 * that builds a new object with it. The list's copy clones each entry, so the copy and the source
 * share no entry objects.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单个扫描板存储信息的类
    /// </summary>
    public class ScanBdInfoAndTop
    {
        /// <summary>
        /// 扫描板信息数据
        /// </summary>
        public ScanBoardRegionInfo scanBdRegionInfo = null;

        /// <summary>
        /// 扫描板的属性数据
        /// </summary>
        public ScanBoardProperty scanBdPro = null;

        /// <summary>
        /// 标识是否有效
        /// </summary>
        public bool IsViaid = false;

        /// <summary>
        /// 通讯端口名称
        /// </summary>
        public string CommPort = null;

        #region IClone成员

        public bool CopyTo(object obj)
        {
            if (!(obj is ScanBdInfoAndTop))
            {
                return false;
            }
            ScanBdInfoAndTop scantop = ((ScanBdInfoAndTop)obj);
            scantop.IsViaid = this.IsViaid;
            // A null region or property on this side leaves the target's field as it was, while
            // IsViaid and CommPort are always overwritten.
            if (null != scanBdRegionInfo)
            {
                scantop.scanBdRegionInfo = (ScanBoardRegionInfo)scanBdRegionInfo.Clone();
            }
            if (null != scanBdPro)
            {
                scantop.scanBdPro = (ScanBoardProperty)scanBdPro.Clone();
            }

            scantop.CommPort = this.CommPort;

            return true;
        }

        public object Clone()
        {
            ScanBdInfoAndTop cloneObj = new ScanBdInfoAndTop();

            bool ret = this.CopyTo(cloneObj);

            if (!ret)
            {
                return null;
            }

            return cloneObj;
        }
        #endregion
    }

    /// <summary>
    /// 存储单个扫描板信息的列表
    /// </summary>
    public class ScanBdInfoAndTopList
    {
        /// <summary>
        /// 扫描板和监控点信息
        /// </summary>
        public List<ScanBdInfoAndTop> ScanBdInfoAndTopDic
        {
            get
            {
                return _scanBdInfoAndTopDic;
            }
            set
            {
                _scanBdInfoAndTopDic = value;
            }
        }
        /// <summary>
        /// The list starts empty, and the setter accepts any value, including null.
        /// </summary>
        private List<ScanBdInfoAndTop> _scanBdInfoAndTopDic = new List<ScanBdInfoAndTop>();

        #region IClone成员

        public bool CopyTo(object obj)
        {
            if (!(obj is ScanBdInfoAndTopList))
            {
                return false;
            }
            ScanBdInfoAndTopList map = ((ScanBdInfoAndTopList)obj);
            // The target's list is replaced, not appended to, so earlier entries in the target are
            // dropped. Null entries in the source are skipped, so the copy can be shorter than the
            // source.
            map.ScanBdInfoAndTopDic = new List<ScanBdInfoAndTop>();
            if (null != this.ScanBdInfoAndTopDic)
            {
                for (int i = 0; i < this.ScanBdInfoAndTopDic.Count; i++)
                {
                    if (null != this.ScanBdInfoAndTopDic[i])
                    {
                        // Each entry is cloned through ScanBdInfoAndTop.Clone, whose CopyTo always
                        // succeeds for its own freshly built target.
                        map.ScanBdInfoAndTopDic.Add((ScanBdInfoAndTop)(this.ScanBdInfoAndTopDic[i].Clone()));
                    }
                }
            }

            return true;
        }

        public object Clone()
        {
            ScanBdInfoAndTopList cloneObj = new ScanBdInfoAndTopList();

            bool ret = this.CopyTo(cloneObj);

            if (!ret)
            {
                return null;
            }

            return cloneObj;
        }
        #endregion
    }
}
