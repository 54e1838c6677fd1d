/*
 * Holds the data passed between the hardware readers and their callers. CommonInfoCompeleteArgs
 * carries a read result plus a payload typed as the empty base SoftwareSpaceInfoObj. The payload
 * may be one of the subclasses (screen and DVI data, a sender redundancy list, a sender modulation
 * list), which a receiver recovers with an as cast, getting null for a missing or different
 * payload. The state classes pair one kind of data with a result that defaults to ReadOK,
 * SoftwareSpaceTotalInfo groups three of them for one port, and the last two classes wrap per-port
 * results for completion callbacks.
 */
using Nova.Lct.Framework.Common.Plugin;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 常规信息读取完成参数
    /// </summary>
    public class CommonInfoCompeleteArgs
    {
        /// <summary>
        /// 读取结果
        /// </summary>
        public CommonInfoCompeleteResult Result
        {
            // The public setter lets the result be changed after construction, unlike the
            // payload-only subclasses below.
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// 读取完成后的对象：包括屏体信息，Dvi的信息，冗余信息等。
        /// </summary>
        public SoftwareSpaceInfoObj SoftwareSpaceObj
        {
            get
            {
                // Returns the base type. Callers cast it to the concrete payload and must handle
                // null, since the one-argument constructor leaves it unset.
                return _softwareSpaceObj;
            }
            set
            {
                this._softwareSpaceObj = value;
            }
        }
        /// <summary>
        /// 读取结果
        /// </summary>
        private CommonInfoCompeleteResult _result = CommonInfoCompeleteResult.ReadOK;
        /// <summary>
        /// 读取完成后的对象：包括屏体信息，Dvi的信息，冗余信息等。
        /// </summary>
        private SoftwareSpaceInfoObj _softwareSpaceObj = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readResult">读取完成的结果</param>
        /// <param name="softwareSpaceObj">软件空间类</param>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult, SoftwareSpaceInfoObj softwareSpaceObj)
        {
            // Both values are stored as given, with no check; a null payload is kept as null.
            this._result = readResult;
            this._softwareSpaceObj = softwareSpaceObj;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readResult">读取完成的结果</param>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult)
        {
            // The payload stays null here, so a receiver's as cast gives null and it can only use
            // the result.
            this._result = readResult;
        }
    }
    /// <summary>
    /// 软件空间信息对象
    /// </summary>
    public class SoftwareSpaceInfoObj
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SoftwareSpaceInfoObj()
        {
        }
    }
    /// <summary>
    /// 软件空间DVI信息对象
    /// </summary>
    public class ScreenDviInfoObj : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// LED显示流
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList
        {
            get
            {
                // Returns the list object passed to the constructor, not a copy, so changes made
                // through it are seen by every holder of that list.
                return _displayInfoList;
            }
        }
        /// <summary>
        /// 扫描板Dvi端口信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get
            {
                // There is no setter; the DVI info can only be set through the constructor.
                return _graphicsDviInfo;
            }
        }
        /// <summary>
        /// LED显示流
        /// </summary>
        private List<ILEDDisplayInfo> _displayInfoList = null;
        /// <summary>
        /// 扫描板Dvi端口信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDviInfo = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="displayInfoList">当前窗口的ILedDisplayInfo列表。</param>
        /// <param name="graphicsDviInfo">发送卡上dvi端口的信息。</param>
        public ScreenDviInfoObj(List<ILEDDisplayInfo> displayInfoList, GraphicsDVIPortInfo graphicsDviInfo)
        {
            // Both references are stored as passed, including null.
            this._displayInfoList = displayInfoList;
            this._graphicsDviInfo = graphicsDviInfo;
        }
    }
    /// <summary>
    /// 软件空间中冗余信息对象
    /// </summary>
    public class RedundancyInfoObject : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// 发送冗余信息的属性
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList;
        /// <summary>
        /// 发送冗余信息的属性
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get
            {
                // Same list reference the constructor received, and there is no setter, so which
                // list this is cannot change after creation.
                return _senderReduInfoList;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="senderReduInfoList"> 参数.</param>
        public RedundancyInfoObject(List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Stores the reference only; the caller's list and this property stay the same object.
            this._senderReduInfoList = senderReduInfoList;
        }
    }
    /// <summary>
    /// 发送调制置对象
    /// </summary>
    public class SenderModulationInfoObject : SoftwareSpaceInfoObj
    {
        /// <summary>
        /// 发送调制信息列表
        /// </summary>
        private List<SenderModulationInfo> _senderModulationInfoList;
        /// <summary>
        /// 发送调制信息列表
        /// </summary>
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get
            {
                // Returns the list given to the constructor; there is no setter.
                return _senderModulationInfoList;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="senderModulationInfoList"> 参数.</param>
        public SenderModulationInfoObject(List<SenderModulationInfo> senderModulationInfoList)
        {
            // Only the reference is kept; there is no check for null.
            _senderModulationInfoList = senderModulationInfoList;
        }
    }
    /// <summary>
    /// 硬件信息的状态基类
    /// </summary>
    public class SoftwareInfoStateBase
    {
        /// <summary>
        /// 基本信息的硬件状态
        /// </summary>
        public CommonInfoCompeleteResult HWInfoState
        {
            get
            {
                // Starts as ReadOK, so a state object whose state was never set reports success.
                return _hwInfoState;
            }
            set
            {
                // Any code holding the object can overwrite the state.
                _hwInfoState = value;
            }
        }
        /// <summary>
        /// 基本信息的硬件状态
        /// </summary>
        private CommonInfoCompeleteResult _hwInfoState = CommonInfoCompeleteResult.ReadOK;
    }
    /// <summary>
    /// 屏信息对象状态
    /// </summary>
    public class ScreenInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// LED显示流扫描信息
        /// </summary>
        public List<ILEDDisplayInfo> DisplayInfoList = null;
    }
    /// <summary>
    /// DVI信息状态对象
    /// </summary>
    public class DviInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// 发送卡图形DVI端口信息
        /// </summary>
        public GraphicsDVIPortInfo GraphicsDviInfo = null;
    }
    /// <summary>
    /// 冗余的信息状态对象
    /// </summary>
    public class ReduInfoState : SoftwareInfoStateBase
    {
        /// <summary>
        /// 发送冗余信息列表
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList = null;
    }
    /// <summary>
    /// 软件的硬件端口的空间
    /// </summary>
    public class SoftwareSpaceTotalInfo
    {
        /// <summary>
        /// 端口名
        /// </summary>
        public string PortName = Constants.DEFAULT_PORTNAME;
        /// <summary>
        /// 屏信息
        /// </summary>
        public ScreenInfoState ScreenInfo = new ScreenInfoState();
        /// <summary>
        /// DVI信息
        /// </summary>
        public DviInfoState DviInfo = new DviInfoState();
        /// <summary>
        /// 发送冗余信息
        /// </summary>
        public ReduInfoState SenderReduInfo = new ReduInfoState();
    }
    /// <summary>
    /// 硬件端口基本信息的完成参数
    /// </summary>
    public class CompletedReadPortsSoftwareSpaceEventArgs : System.EventArgs
    {
        /// <summary>
        /// 软件的硬件端口的字典信息，其中键为端口名，值为所有的值
        /// </summary>
        public Dictionary<string, SoftwareSpaceTotalInfo> SoftwareInfoDict
        {
            get
            {
                // The key is the port name. This is the dictionary passed in, not a copy, so later
                // changes to it show here.
                return this._softwareInfoDict;
            }
        }
        /// <summary>
        /// 软件的硬件端口的字典信息，其中键为端口名，值为所有的值
        /// </summary>
        private Dictionary<string, SoftwareSpaceTotalInfo> _softwareInfoDict = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="softwarInfoDict">软件的硬件端口的字典信息</param>
        public CompletedReadPortsSoftwareSpaceEventArgs(Dictionary<string, SoftwareSpaceTotalInfo> softwarInfoDict)
        {
            // Stores the caller's dictionary reference as is.
            this._softwareInfoDict = softwarInfoDict;
        }
    }
    /// <summary>
    /// 完成读取所有基本信息的参数类
    /// </summary>
    public class CompleteReadAllComHWBaseInfoParams
    {
        /// <summary>
        /// 所有基本信息属性
        /// </summary>
        public AllCOMHWBaseInfo AllInfo
        {
            get
            {
                // AllCOMHWBaseInfoAccessor fills AllInfo.AllInfoDict of the instance passed to
                // this constructor, one entry per port.
                return _allInfo;
            }
            set
            {
                // The setter replaces the whole info object; anything already holding the old one
                // keeps the old data.
                this._allInfo = value;
            }
        }
        /// <summary>
        /// 所有基本信息属性
        /// </summary>
        private AllCOMHWBaseInfo _allInfo = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="allInfo">所有基本信息属性</param>
        public CompleteReadAllComHWBaseInfoParams(AllCOMHWBaseInfo allInfo)
        {
            // Keeps the reference given; the accessor passes a new, empty AllCOMHWBaseInfo at each
            // start.
            this._allInfo = allInfo;
        }
    }
}
