using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 软件空间信息对象基类。
    /// </summary>
    public class SoftwareSpaceInfoObj
    {}


    /// <summary>
    /// 冗余信息对象。
    /// </summary>
    public class RedundancyInfoObject : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// 发送卡冗余数据信息列表。
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList;
        /// <summary>
        /// The property has no setter, but the returned list is the live stored instance. Callers
        /// can still add or remove entries.
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
        }

        /// <summary>
        /// 冗余信息对象构造函数
        /// </summary>
        /// <param name="senderReduInfoList">发送卡冗余数据信息列表</param>
        public RedundancyInfoObject(List<SenderRedundancyInfo> senderReduInfoList)
        {
            // The caller's list reference is stored as is, with no copy and no null check, so
            // later changes to that list show through SenderReduInfoList, and a null argument
            // yields a null property.
            _senderReduInfoList = senderReduInfoList;
        }
    }


    /// <summary>
    ///  发送卡调制信息对象。
    /// </summary>
    public class SenderModulationInfoObject : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// 发送卡调制信息列表。
        /// </summary>
        private List<SenderModulationInfo> _senderModulationInfoList;
        /// <summary>
        /// The property is read-only, yet the list it returns can be modified, and any change
        /// affects every holder of the reference.
        /// </summary>
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
        }
        
        /// <summary>
        /// 发送卡调制信息对象构造函数。
        /// </summary>
        /// <param name="senderModulationInfoList">发送卡调制信息列表</param>
        public SenderModulationInfoObject(List<SenderModulationInfo> senderModulationInfoList)
        {
            // The list reference is kept without copying or null checking. The caller and this
            // object share the same list.
            _senderModulationInfoList = senderModulationInfoList;
        }
    }    

    /// <summary>
    /// 屏体信息状态。
    /// </summary>
    public class ScreenInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// 屏体信息集合。
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList;

        /// <summary>
        /// 屏体信息状态构造函数。
        /// </summary>
        public ScreenInfoState()
        {
        }
    }

    /// <summary>
    /// DVI信息状态。
    /// </summary>
    public class DviInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// 图形DVI端口。
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo;

        /// <summary>
        /// DVI信息状态。
        /// </summary>
        public DviInfoState()
        {
            
        }
    }

    /// <summary>
    /// 冗余信息状态。
    /// </summary>
    public class ReduInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// 发送卡冗余信息列表。
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList;

        /// <summary>
        /// 冗余信息状态构造函数。
        /// </summary>
        public ReduInfoState()
        {
        }
    }

    /// <summary>
    /// 软件类型空间总信息
    /// </summary>
    public class SoftwareSpaceTotalInfo
    {
        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName = "";
        /// <summary>
        /// 屏体信息状态
        /// </summary>
        public ScreenInfoState ScreenInfo = new ScreenInfoState();
        /// <summary>
        /// DVI信息状态
        /// </summary>
        public DviInfoState DviInfo = new DviInfoState();
        /// <summary>
        /// 冗余信息状态
        /// </summary>
        public ReduInfoState SenderReduInfo = new ReduInfoState();
    }

    /// <summary>
    /// 操作完成端口软件空间信息事件参数类
    /// </summary>
    public class CompletedReadPortsSoftwareSpaceEventArgs : EventArgs
    {
        /// <summary>
        /// 软件类型空间总信息字典表
        /// </summary>
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareInfoDict;
        /// <summary>
        /// Keys and entries are whatever the raiser supplied. Each entry's ScreenInfo, DviInfo and
        /// SenderReduInfo start non-null, but their inner lists and port info stay null until
        /// assigned.
        /// </summary>
        public Dictionary<string, SoftwareSpaceTotalInfo> SoftwareInfoDict
        {
            get { return _softwareInfoDict; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="softwarInfoDict">软件类型空间总信息集合</param>
        public CompletedReadPortsSoftwareSpaceEventArgs(Dictionary<string, SoftwareSpaceTotalInfo> softwarInfoDict)
        {
            // The dictionary is stored by reference. Handlers see the same instance the raiser
            // passed, including any later edits. A null argument is accepted.
            _softwareInfoDict = softwarInfoDict;
        }

    }

    /// <summary>
    /// 完成读取所有端口COM软最基本硬件信息事件参数。
    /// </summary>
    public class CompleteReadAllComHWBaseInfoParams
    {
        /// <summary>
        /// 计算机通讯软件所需基本硬件信息。
        /// </summary>
        private AllCOMHWBaseInfo _allInfo;
        /// <summary>
        /// Unlike the other holders, this property has a setter, so a handler may replace the info
        /// object seen by later handlers of the same event.
        /// </summary>
        public AllCOMHWBaseInfo AllInfo
        {
            get { return _allInfo; }
            set { _allInfo = value; }
        }

        /// <summary>
        /// 完成读取所有端口COM软最基本硬件信息事件参数构造函数。
        /// </summary>
        /// <param name="allInfo">计算机通讯软件所需基本硬件信息。</param>
        public CompleteReadAllComHWBaseInfoParams(AllCOMHWBaseInfo allInfo)
        {
            // The value is stored without a null check.
            _allInfo = allInfo;
        }
    }
}
