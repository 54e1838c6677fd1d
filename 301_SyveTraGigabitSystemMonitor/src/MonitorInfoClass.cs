/*
 * Event-argument classes report the start and end of refreshing one or all communication ports,
 * and status classes describe scanner-board row lines and their RGB groups. The completion
 * constructors copy what they are given instead of keeping the caller's objects: each
 * ReadOneCommPortStatusResInfo is rebuilt field by field, and each ScannerMonitorData entry goes
 * through its CopyTo into a new instance. ScanBoardRowLineStatus, SoketRowLineInfo and
 * OneGroupRGBStatus nest in that order, and each level's CopyTo clones the level below, giving a
 * deep copy down to plain bools. ModStatusDataStaticInfo holds byte offsets and lengths for a
 * module status record as public static fields, which any code can reassign at run time.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 开始刷新某个指定通讯端口的参数
    /// </summary>
    public class BeginRefreshOneCommPortEventArgs : EventArgs
    {
        /// <summary>
        /// 要刷新的通讯端口名
        /// </summary>
        public string CommPortName
        {
            get { return _commPortName; }
        }
        /// <summary>
        /// Starts as an empty string, but the constructor overwrites it with whatever is passed, so
        /// CommPortName can still be null.
        /// </summary>
        private string _commPortName = "";

        public BeginRefreshOneCommPortEventArgs(string commPort)
        {
            // The name is stored as given, with no check for null or empty.
            _commPortName = commPort;
        }
    }

    /// <summary>
    /// 刷新完指定一个通讯端口后参数
    /// </summary>
    public class CompleteRefreshOneCommPortEventArgs : EventArgs
    {
        /// <summary>
        /// Holds new ScannerMonitorData instances made in the constructor, not the caller's
        /// instances, so later changes to the caller's entry objects do not show here.
        /// </summary>
        private Dictionary<string, ScannerMonitorData> _scannerMonitorDataDict;
        private ReadOneCommPortStatusResInfo _readStatusRes;

        /// <summary>
        /// 获取扫描板状态信息集合
        /// </summary>
        public Dictionary<string, ScannerMonitorData> ScannerMonitorDataDict
        {
            get { return _scannerMonitorDataDict; }
        }

        /// <summary>
        /// 获取指定通讯口刷新结果信息
        /// </summary>
        public ReadOneCommPortStatusResInfo ReadResInfo
        {
            get { return _readStatusRes; }
        }

        /// <summary>
        /// 获取通讯端口名
        /// </summary>
        public string CommPortName
        {
            get { return _commPortName; }
        }
        private string _commPortName = "";

        /// <summary>
        /// 刷新完指定一个通讯端口后参数
        /// </summary>
        /// <param name="commPort">刷新的通讯端口名</param>
        /// <param name="readResInf">此通讯端口刷新结果信息</param>
        /// <param name="scannerMonitorDataDict">扫描板状态信息集合</param>
        public CompleteRefreshOneCommPortEventArgs(string commPort, ReadOneCommPortStatusResInfo readResInf, Dictionary<string, ScannerMonitorData> scannerMonitorDataDict)
        {
            _commPortName = commPort;
            // A null result stays null. Otherwise a new object gets both fields of
            // ReadOneCommPortStatusResInfo, which are all the fields that class declares.
            if (readResInf == null)
            {
                _readStatusRes = null;
            }
            else
            {
                _readStatusRes = new ReadOneCommPortStatusResInfo();
                _readStatusRes.CompleteTime = readResInf.CompleteTime;
                _readStatusRes.IsReadStatusSuccess = readResInf.IsReadStatusSuccess;
            }
            //拷贝scannerMonitorDataDict
            if (_scannerMonitorDataDict == null)
            {
                // The dictionary is created before the source is checked, so a null source gives
                // an empty dictionary rather than null.
                _scannerMonitorDataDict = new Dictionary<string, ScannerMonitorData>();
            }
            else
            {
                _scannerMonitorDataDict.Clear();
            }
            if (scannerMonitorDataDict != null)
            {
                ScannerMonitorData scanData = null;
                // Each key gets its own fresh ScannerMonitorData, so entries never share a target
                // object.
                foreach (string key in scannerMonitorDataDict.Keys)
                {
                    scanData = new ScannerMonitorData();

                    // Only entries whose CopyTo returns true are added, so the copy can have fewer
                    // keys than the source. A null value in the source throws
                    // NullReferenceException here.
                    if (scannerMonitorDataDict[key].CopyTo(scanData))
                    {
                        _scannerMonitorDataDict.Add(key, scanData);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新完所有通讯端口后参数
    /// </summary>
    public class CompleteRefreshAllCommPortEventArgs : EventArgs
    {
        /// <summary>
        /// The outer key is the port name and the inner dictionary holds that port's scanner data,
        /// as in the property comment below.
        /// </summary>
        private Dictionary<string, Dictionary<string, ScannerMonitorData>> _scannerMonitorDataDicDic;
        private Dictionary<string, ReadOneCommPortStatusResInfo> _readResInfDic;

        /// <summary>
        /// 获取扫描板状态信息集合字典(格式{通讯端口名：扫描板状态信息集合,...})
        /// </summary>
        public Dictionary<string, Dictionary<string, ScannerMonitorData>> ScannerMonitorDataDicDic
        {
            get { return _scannerMonitorDataDicDic; }
        }

        /// <summary>
        /// 获取读取各通讯端口刷新信息集合(格式{通讯端口名：ReadOneCommPortStatusResInfo})
        /// </summary>
        public Dictionary<string, ReadOneCommPortStatusResInfo> ReadStatusResultDic
        {
            get { return _readResInfDic; }
        }

        /// <summary>
        /// 刷新完所有通讯端口后参数
        /// </summary>
        /// <param name="readResInfDic">读取各通讯端口刷新信息集合(格式{通讯端口名：ReadOneCommPortStatusResInfo})</param>
        /// <param name="scannerMonitorDataDicDic">扫描板状态信息集合字典(格式{通讯端口名：扫描板状态信息集合,...})</param>
        public CompleteRefreshAllCommPortEventArgs
            (Dictionary<string, ReadOneCommPortStatusResInfo> readResInfDic,
            Dictionary<string, Dictionary<string, ScannerMonitorData>> scannerMonitorDataDicDic)
        {
            //拷贝readResInfDic
            if (_readResInfDic == null)
            {
                _readResInfDic = new Dictionary<string, ReadOneCommPortStatusResInfo>();
            }
            else
            {
                _readResInfDic.Clear();
            }
            
            ReadOneCommPortStatusResInfo tempResInf = null;
            // Unlike the one-port class, this constructor does not check the argument for null, so
            // a null readResInfDic throws NullReferenceException on .Keys.
            foreach (string key in readResInfDic.Keys)
            {
                // A null result for a port is kept under its key as null, so the port is still
                // listed.
                if (readResInfDic[key] == null)
                {
                    tempResInf = null;
                }
                else
                {
                    tempResInf = new ReadOneCommPortStatusResInfo();
                    tempResInf.CompleteTime = readResInfDic[key].CompleteTime;
                    tempResInf.IsReadStatusSuccess = readResInfDic[key].IsReadStatusSuccess;
                }
                // Keys come from a dictionary and the target was just created, so Add cannot hit a
                // duplicate key.
                _readResInfDic.Add(key, tempResInf);
            }

            //拷贝scannerMonitorDataDicDic
            if (_scannerMonitorDataDicDic == null)
            {
                _scannerMonitorDataDicDic = new Dictionary<string, Dictionary<string, ScannerMonitorData>>();
            }
            else
            {
                _scannerMonitorDataDicDic.Clear();
            }
            ScannerMonitorData scanData = null;
            // A null scannerMonitorDataDicDic also throws here. Ports present in it but missing
            // from readResInfDic are still copied, because the two dictionaries are walked
            // independently.
            foreach (string key in scannerMonitorDataDicDic.Keys)
            {
                // An empty inner dictionary is added first. If the source value is null it is
                // replaced with null on the next lines, so the port key always appears in the
                // result.
                _scannerMonitorDataDicDic.Add(key, new Dictionary<string, ScannerMonitorData>());
                if (scannerMonitorDataDicDic[key] == null)
                {
                    _scannerMonitorDataDicDic[key] = null;
                }
                else
                {
                    foreach (string subKey in scannerMonitorDataDicDic[key].Keys)
                    {
                        scanData = new ScannerMonitorData();
                        // Entries whose copy fails are dropped, but the port remains. For example,
                        // {"COM3": {a, b}} where b's CopyTo returns false becomes {"COM3": {copy
                        // of a}}, and if every copy fails the port maps to an empty dictionary.
                        if (scannerMonitorDataDicDic[key][subKey].CopyTo(scanData))
                        {
                            _scannerMonitorDataDicDic[key].Add(subKey, scanData);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 读取一个通讯端口状态信息结果
    /// </summary>
    public class ReadOneCommPortStatusResInfo
    {
        /// <summary>
        /// 是否读取状态成功
        /// </summary>
        public bool IsReadStatusSuccess = false;

        /// <summary>
        /// 状态读取完成时间
        /// </summary>
        public DateTime CompleteTime = System.DateTime.Now;                
    }

    /// <summary>
    /// 扫描模块行状态信息
    /// </summary>
    public class ScanBoardRowLineStatus
    {
        /// <summary>
        /// 插座行信息列表
        /// </summary>
        public List<SoketRowLineInfo> SoketRowLineStatusList;

        /// <summary>
        /// 拷贝出一个新实例
        /// </summary>
        /// <param name="obj">需要拷贝的类</param>
        /// <returns>拷贝失败返回false</returns>
        public bool CopyTo(object obj)
        {
            // The parameter is typed object, so anything can be passed. Another type, or null (for
            // which "is" is false), returns false and leaves the target untouched.
            if (!(obj is ScanBoardRowLineStatus))
            {
                return false;
            }

            ScanBoardRowLineStatus cloneInfo = (ScanBoardRowLineStatus)obj;

            // A null list is copied as null, not as an empty list, so readers of the copy still
            // need the null check.
            if (SoketRowLineStatusList == null)
            {
                cloneInfo.SoketRowLineStatusList = null;
            }
            else
            {
                cloneInfo.SoketRowLineStatusList = new List<SoketRowLineInfo>();
                for (int i = 0; i < this.SoketRowLineStatusList.Count; i++)
                {
                    // Each row entry is deep-copied through SoketRowLineInfo.Clone, so the two
                    // lists share no row objects. A null element in the source list throws
                    // NullReferenceException here.
                    cloneInfo.SoketRowLineStatusList.Add((SoketRowLineInfo)SoketRowLineStatusList[i].Clone());
                }
            }

            // Reaching this point means the list was fully rebuilt, and any list the target had
            // before was replaced, not merged.
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>新生成的类</returns>
        public object Clone()
        {
            // Clone is CopyTo applied to a new blank instance. Anything that changes CopyTo's
            // result changes Clone's null return as well.
            ScanBoardRowLineStatus newClassInfo = new ScanBoardRowLineStatus();
            if (!CopyTo(newClassInfo))
            {
                return null;
            }

            return newClassInfo;
        }
    }

    /// <summary>
    /// 插座行线信息
    /// </summary>
    public class SoketRowLineInfo
    {
        /// <summary>
        /// OE路是否正常
        /// </summary>
        public bool IsOEOk;
        /// <summary>
        /// 锁存信号是否正常
        /// </summary>
        public bool IsLatchOk;
        /// <summary>
        /// 时钟信号是否正常
        /// </summary>
        public bool IsDCLKOk;
        /// <summary>
        /// 控制信号是否正常
        /// </summary>
        public bool IsCtrlOk;
        /// <summary>
        /// ABCD信息是否正常
        /// </summary>
        public bool IsABCDOk;
        /// <summary>
        /// 组RGB状态信息
        /// </summary>
        public List<OneGroupRGBStatus> RGBStatusList;

        /// <summary>
        /// Same contract as ScanBoardRowLineStatus.CopyTo: it returns false for a non-matching
        /// type, otherwise overwrites every field of the target.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is SoketRowLineInfo))
            {
                return false;
            }

            //静态拷贝

            SoketRowLineInfo cloneInfo = (SoketRowLineInfo)obj;

            // The five signal flags are value types, so plain assignment fully separates them from
            // the source.
            cloneInfo.IsOEOk = this.IsOEOk;
            cloneInfo.IsLatchOk = this.IsLatchOk;
            cloneInfo.IsDCLKOk = this.IsDCLKOk;
            cloneInfo.IsCtrlOk = this.IsCtrlOk;
            cloneInfo.IsABCDOk = this.IsABCDOk;

            // As with the row list, null stays null and a present list is rebuilt from scratch.
            if (RGBStatusList == null)
            {
                cloneInfo.RGBStatusList = null;
            }
            else
            {
                cloneInfo.RGBStatusList = new List<OneGroupRGBStatus>();
                for (int i = 0; i < this.RGBStatusList.Count; i++)
                {
                    // Each RGB group is cloned, so editing a group in the copy does not affect the
                    // source. A null group in the list throws NullReferenceException.
                    cloneInfo.RGBStatusList.Add((OneGroupRGBStatus)RGBStatusList[i].Clone());
                }
            }

            return true;
        }

        public object Clone()
        {
            // The instance passed to CopyTo is always a SoketRowLineInfo, so the type check in
            // CopyTo passes for this call.
            SoketRowLineInfo newClassInfo = new SoketRowLineInfo();
            if (!CopyTo(newClassInfo))
            {
                return null;
            }

            return newClassInfo;
        }
    }

    /// <summary>
    /// 一组RGB状态信息
    /// </summary>
    public class OneGroupRGBStatus
    {
        /// <summary>
        /// 红色是否正常
        /// </summary>
        public bool IsRedOk;
        /// <summary>
        /// 绿色是否正常
        /// </summary>
        public bool IsGreenOk;
        /// <summary>
        /// 蓝色是否正常
        /// </summary>
        public bool IsBlueOk;
        /// <summary>
        /// 虚拟红色是否正常
        /// </summary>
        public bool IsVRedOk;

        /// <summary>
        /// This is the bottom of the copy chain. It holds only four bool flags, so copying the
        /// fields is a complete deep copy.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is OneGroupRGBStatus))
            {
                return false;
            }

            //静态拷贝

            OneGroupRGBStatus cloneInfo = (OneGroupRGBStatus)obj;

            // The virtual-red flag is copied along with the three colour flags, so all four states
            // survive a clone.
            cloneInfo.IsRedOk = this.IsRedOk;
            cloneInfo.IsGreenOk = this.IsGreenOk;
            cloneInfo.IsBlueOk = this.IsBlueOk;
            cloneInfo.IsVRedOk = this.IsVRedOk;

            return true;
        }

        public object Clone()
        {
            // Clone is what SoketRowLineInfo.CopyTo calls for each list element, so this method
            // determines how RGB groups are duplicated at every level above.
            OneGroupRGBStatus newClassInfo = new OneGroupRGBStatus();
            if (!CopyTo(newClassInfo))
            {
                return null;
            }

            // The returned object is typed object, so callers cast it back to OneGroupRGBStatus as
            // SoketRowLineInfo.CopyTo does.
            return newClassInfo;
        }
    }

    /// <summary>
    /// 保存一个组RGB状态信息的索引信息
    /// </summary>
    public class RGBIndexInfo
    {
        /// <summary>
        /// R索引
        /// </summary>
        public int RIndex = -1;
        /// <summary>
        /// G索引
        /// </summary>
        public int GIndex = -1;
        /// <summary>
        /// B索引
        /// </summary>
        public int BIndex = -1;
        /// <summary>
        /// 虚红索引
        /// </summary>
        public int VRIndex = -1;
    }

    /// <summary>
    /// 模组状态数据静态信息(与协议无关，与顺序相关)
    /// </summary>
    public static class ModStatusDataStaticInfo
    {
        /// <summary>
        /// ABCD信息解码信息字节长度
        /// </summary>
        public static byte ABCDCodeBytesLength = 8;
        /// <summary>
        /// 一行线状态信息的字节数
        /// </summary>
        public static byte RowLineBytesLength = 16;
        /// <summary>
        /// 模组状态数据总字节数
        /// </summary>
        public static byte ModuleStatusDataLength = 31;
        /// <summary>
        /// 扫描方式位置索引
        /// </summary>
        public static byte ScanModeIndex = 0;
        /// <summary>
        /// 解码模式位置索引
        /// </summary>
        public static byte DecodeModeIndex = 1;
        /// <summary>
        /// 数据组数位置索引
        /// </summary>
        public static byte DataGroupCountIndex = 2;
        /// <summary>
        /// 一个面板总列数位置索引
        /// </summary>
        public static byte ModuleColsIndex = 3;
        /// <summary>
        /// 一个面板总行数位置索引
        /// </summary>
        public static byte ModuleRowsIndex = 4;
        /// <summary>
        /// 级联方式位置索引
        /// </summary>
        public static byte CascadeTypeIndex = 5;
        /// <summary>
        /// ABCD状态信息位置索引
        /// </summary>
        public static byte ABCDCodeIndex = 6;
        /// <summary>
        /// RGB状态信息位置索引
        /// </summary>
        public static byte RGBCodeIndex = 14;
        /// <summary>
        /// 消隐模式位置索引
        /// </summary>
        public static byte KillModeIndex = 15;
        /// <summary>
        /// 相关线信息位置索引
        /// </summary>
        public static byte RowLineIndex = 16;
    }
}
