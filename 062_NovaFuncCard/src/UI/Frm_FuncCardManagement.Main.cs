using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.Drawing;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.Files;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Novc.Platform.DAL.Player.Access.SyveTra.FunCardInfoConfig;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 自定义跳线表被编辑
    /// </summary>
    public delegate void CustomPowerIsEdit(PowerCustomOperInfo customInfo);
    /// <summary>
    /// 电源控制模式（手动、定时、自定义）被切换
    /// </summary>
    public delegate void PowerCtrlModeIsChanged(FuncCardAddrInfo addrInfo, PowerPageType pageType);
    /// <summary>
    /// 各路电源备注被修改
    /// </summary>
    public delegate void SetFuncCardNoteDelegate(PowerNoteInfo noteInfo);
    /// <summary>
    /// 总电源急停状态被设置
    /// </summary>
    public delegate void PowerTotalCtrlStatusEventHandler(FuncCardAddrInfo addrInfo, bool isEmergencyStop);
    /// <summary>
    /// 从异步设备读到当前多功能卡的配置
    /// </summary>
    public delegate void CompleteReadFunCardEventHandler(FunCardInfo funCardInfo);
    /// <summary>
    /// 多功能卡的电源类型被修改
    /// </summary>
    public delegate void PowerTypeIsChanged(FuncCardConfigInfo configInfo);
    /// <summary>
    /// 多功能卡的外设配置被修改
    /// </summary>
    public delegate void OutDeviceIsChanged(FuncCardConfigInfo configInfo);
    /// <summary>
    /// 监控卡显示的电源、风扇个数被修改
    /// </summary>
    public delegate void ModifyPowerAndFanCntDel(FuncCardAddrInfo addrInfo, int powerCnt, int fanCnt);
    /// <summary>
    /// 加载程序的路径被修改
    /// </summary>
    public delegate void ProgramPathIsChangedDel(string programPath);

    /// <summary>
    /// 右侧操作页
    /// </summary>
    public enum OperPageType
    {
        PowerManage,
        Peripharals,
        MonitorData,
        LoadProgram,
        AudioManagement,
        TemperatureHumidityMonitoring,
    }

    /// <summary>
    /// 握手的用途：刷新全部多功能卡的连接状态，或确认一张要添加的卡
    /// </summary>
    public enum HandShakeType
    {
        UpdateInfo,
        AddFuncCard,
    }

    /// <summary>
    /// 添加的多功能卡接在串口上还是发送卡网口上
    /// </summary>
    public enum AddFCType
    {
        AddCommPortFC,
        AddPortFC,
    }

    /// <summary>
    /// 树节点图标（imageList_Tree 中的序号）
    /// </summary>
    public enum ImageIndex
    {
        Sender = 0,
        Port = 1,
        FuncCard = 2,
        ErrInfo = 3,
        Player = 4,
        CommPort = 5,
        CommPortErr = 6,
    }

    /// <summary>
    /// 一张多功能卡在列表中的位置：串口、发送卡、网口和卡的序号
    /// </summary>
    public class IndexInfo
    {
        public int ComIndex;
        public int SenderIndex;
        public int PortIndex;
        public int FuncCardIndex;
    }

    /// <summary>
    /// 一个发送卡网口上的多功能卡个数（写入发送卡的负载个数）
    /// </summary>
    public class OnePortLoadInfo
    {
        public string PortName;
        public byte SenderAddr;
        public byte PortAddr;
        public int FuncCardCnt;
    }

    /// <summary>
    /// 多功能卡管理窗口：左侧串口/发送卡/网口/多功能卡树，右侧电源、外设、监控、加载程序、音频和温湿度页。
    /// 多功能卡列表存于 ConstValue.MUL_FUNC_CARD_CONFIG_EXTERNFFILE，电源配置（SysData）存于
    /// ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE；自定义跳线表由定时器按分钟执行。
    /// </summary>
    public partial class Frm_FuncCardManagement
    {
        #region 静态成员
        /// <summary>
        /// 界面字符串（语言文件的 Frm_FuncCardManagement_String 段）
        /// </summary>
        public static Hashtable LangHashTable = new Hashtable();
        /// <summary>
        /// 语言文件
        /// </summary>
        public static string LanFileName = "";
        /// <summary>
        /// 各窗口共用的字体调整
        /// </summary>
        public static FontAdjuster AdjusterFontObj = new FontAdjuster();
        /// <summary>
        /// 协议结果的多语言解析
        /// </summary>
        public static SyveTra.GigabitSystem.Language.ProtocalLanguageParser ProtocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser("");
        /// <summary>
        /// 无法连接服务时标题的后缀
        /// </summary>
        public static string DemoStr = "(演示模式)";

        /// <summary>
        /// 语言表中 key 的文字，没有则为 defaultText
        /// </summary>
        public static string GetLangControlText(string key, string defaultText)
        {
            string text;
            if (LangHashTable != null && LangHashTable.ContainsKey(key) && !string.IsNullOrEmpty(text = LangHashTable[key] as string))
            {
                return text;
            }
            return defaultText;
        }
        #endregion

        #region 字段
        private LCTServerMessageProxy _serverProxy = null;
        private bool _severIsValid = false;
        private UC_PowerManagement _powerManage;
        private UC_OutDeviceSetting _outDeviceConfig;
        private UC_MonitorInfo _monitorInfo;
        private UC_LoadProgram _loadProgram;
        private UC_AudioFrequency _audioFrequency;
        private UC_PowerOnOff _powerOnOff;
        private Frm_ModifyCommPort _modifyCommPortFrm;

        private FuncCardConfigFile _fcConfigFile = null;
        private FuncCardSysData SysData = new FuncCardSysData();
        private List<string> _curAllCommPortList = new List<string>();
        private List<CommPortHWInfo> _curAllCommPortInfoList = new List<CommPortHWInfo>();
        private List<FuncCardAddrInfo> _curAllAddrList = new List<FuncCardAddrInfo>();
        private List<FuncCardAddrInfo> _connectFaiedAddrInfo = new List<FuncCardAddrInfo>();
        private List<FuncCardOperateInfo> _curAdditionFCInfoList = new List<FuncCardOperateInfo>();
        private List<FuncCardConfigInfo> _funcCardList = new List<FuncCardConfigInfo>();
        private List<FunCardInfo> _funCardInfoAllListAdd = new List<FunCardInfo>();
        private FunCardInfo _funCardConfigInfo = new FunCardInfo() { ExDeviceBeanList = new List<ExDeviceBeanInfo>() };
        private bool _isReadConfig = false;

        private FuncCardAddrInfo _curFuncCardAddr = new FuncCardAddrInfo();
        private string _curFuncCardName = "";
        private string comName = "";
        private string _selectNodeCommPort = "";
        private bool _isSelectedPageValid = false;
        private OperPageType _curOperType = OperPageType.PowerManage;

        private HandShakeType _handShakeType = HandShakeType.UpdateInfo;
        private int _handShakeFCIndex = 0;
        private AddFCType _addFCType = AddFCType.AddCommPortFC;
        private IndexInfo _addAddrIndex = new IndexInfo();
        private FuncCardAddrInfo _addFuncCardAddr = new FuncCardAddrInfo();
        private string _addFuncCardName = "";
        private Dictionary<string, EquipmentInfo> _commInfoForAddFC = new Dictionary<string, EquipmentInfo>();
        private List<string> _portNameTempList = new List<string>();
        private List<OnePortLoadInfo> _onePortLoadCnt = new List<OnePortLoadInfo>();

        private List<PowerOperateType> _powerEmergencyStopList = new List<PowerOperateType>();
        private int _readIsEmergencyStopPowerIndex = 0;
        private FuncCardAddrInfo _curReadFCAddr = null;
        private System.Threading.Timer _customPowerTimer = null;
        private bool _customPowerThreadStarted = false;
        private DateTime _lastCustomPowerMinute = DateTime.MinValue;
        private readonly object _customPowerLock = new object();

        private bool _isLoadProgram = false;
        private bool _isClosedFrm = false;
        private bool _frmIsLoaded = false;
        private bool _frmIsClosed = false;
        private bool _isFirstInDetectTimer = true;
        #endregion

        #region 属性
        /// <summary>
        /// 为 true 时关闭窗口真正关闭，否则只隐藏
        /// </summary>
        public bool IsCloseFrm
        {
            set { _isClosedFrm = value; }
        }

        /// <summary>
        /// 正在加载程序时不允许关闭
        /// </summary>
        public bool IsAllowCloseFrm
        {
            get { return !_isLoadProgram; }
        }

        /// <summary>
        /// 各串口的发送卡冗余关系；设置发送卡负载个数时备份发送卡一并设置
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

        /// <summary>
        /// 当前串口的系统类型（异步播放器时配置经 CurrentAsyncSN 下发）
        /// </summary>
        public Nova.Lct.Framework.Common.SystemType CurSystemType { get; set; } = Nova.Lct.Framework.Common.SystemType.Synchronous;

        /// <summary>
        /// 异步设备的序列号
        /// </summary>
        public string CurrentAsyncSN { get; set; } = "";

        /// <summary>
        /// 从异步设备读到的当前多功能卡配置
        /// </summary>
        public FunCardInfo FunCardConfigInfo
        {
            get { return _funCardConfigInfo; }
        }
        #endregion

        public Frm_FuncCardManagement(LCTServerMessageProxy serverProxy)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _severIsValid = SaticFunction.DetectServerIsInvalid(_serverProxy);
            LoadSysData();
            bool isOk;
            Directory.CreateDirectory(ConstValue.MUL_FUNC_CARD_CONFIG_FOLDER);
            _fcConfigFile = new FuncCardConfigFile(ConstValue.MUL_FUNC_CARD_CONFIG_EXTERNFFILE, Nova.Xml.XmlFile.XmlFileFlag.AutoCreate, out isOk);
            if (!isOk)
            {
                // 文件损坏时重建
                _fcConfigFile = new FuncCardConfigFile(ConstValue.MUL_FUNC_CARD_CONFIG_EXTERNFFILE, Nova.Xml.XmlFile.XmlFileFlag.Overwrite, out isOk);
            }
            GetFuncCardInfoFromFile();
            AdjusterFontObj.Attach(this);
        }

        #region 语言和字体
        public bool UpdateLanguage(string frmFuncCardLangFile, string protocalLangFile)
        {
            LanFileName = frmFuncCardLangFile;
            ProtocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser(protocalLangFile);
            Hashtable table;
            if (MultiLanguageUtils.ReadLanguageResource(frmFuncCardLangFile, "Frm_FuncCardManagement_String", out table) && table != null)
            {
                LangHashTable = table;
            }
            MultiLanguageUtils.UpdateLanguage(frmFuncCardLangFile, this);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            return AdjusterFontObj.UpdateFont(windowFont);
        }
        #endregion

        #region 配置文件
        /// <summary>
        /// 读电源配置（SysData）；文件不存在或不可读时为空配置
        /// </summary>
        private void LoadSysData()
        {
            try
            {
                if (File.Exists(ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE))
                {
                    using (FileStream stream = File.OpenRead(ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE))
                    {
                        SysData = (FuncCardSysData)new XmlSerializer(typeof(FuncCardSysData)).Deserialize(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(true, "读取多功能卡配置失败:" + ex.Message);
                SysData = new FuncCardSysData();
            }
        }

        /// <summary>
        /// 写电源配置（SysData）
        /// </summary>
        private void SaveSysData()
        {
            if (SysData == null)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE));
                using (FileStream stream = File.Create(ConstValue.MUL_FUNC_CARD_CONFIG_SELFFILE))
                {
                    new XmlSerializer(typeof(FuncCardSysData)).Serialize(stream, SysData);
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(true, "保存多功能卡配置失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 按当前列表重写多功能卡配置文件
        /// </summary>
        private void SaveFCConfigToFile()
        {
            _fcConfigFile.ClearAll();
            foreach (CommPortHWInfo commInfo in _curAllCommPortInfoList)
            {
                foreach (FuncCardConfigInfo card in AllCardsOfPort(commInfo))
                {
                    _fcConfigFile.AddFuncCard(card);
                }
            }
        }

        /// <summary>
        /// 从多功能卡配置文件重建串口列表、各串口的卡和全部地址
        /// </summary>
        private void GetFuncCardInfoFromFile()
        {
            _curAllCommPortList.Clear();
            _curAllCommPortInfoList.Clear();
            _curAllAddrList.Clear();
            int portCnt;
            List<string> portList;
            _fcConfigFile.GetCommPortCnt(out portCnt, out portList);
            foreach (string portName in portList)
            {
                CommPortHWInfo commInfo = new CommPortHWInfo();
                FuncCardConnectType connectType;
                _fcConfigFile.GetFuncCardConnectType(portName, out connectType);
                commInfo.IsDirectConnect = connectType == FuncCardConnectType.DirectConnectToCommPort;
                if (commInfo.IsDirectConnect)
                {
                    _fcConfigFile.GetCommPortFuncCardInfo(portName, out commInfo.FuncCardOfCommPortList);
                }
                else
                {
                    int senderCnt;
                    List<int> senderAddrList;
                    _fcConfigFile.GetSenderCntOneCommPort(portName, out senderCnt, out senderAddrList);
                    commInfo.SenderAddrList = senderAddrList;
                    foreach (int senderAddr in senderAddrList)
                    {
                        PortInfoOfOneSender senderInfo = new PortInfoOfOneSender();
                        int portCntOfSender;
                        _fcConfigFile.GetPortCntOfSender(portName, senderAddr, out portCntOfSender, out senderInfo.PortAddrList);
                        foreach (int portAddr in senderInfo.PortAddrList)
                        {
                            FCInfoOfOnePort portInfo = new FCInfoOfOnePort();
                            portInfo.FuncCardList = _fcConfigFile.GetFuncCardList(portName, senderAddr, portAddr) ?? new List<FuncCardConfigInfo>();
                            senderInfo.PorInfoList.Add(portInfo);
                        }
                        commInfo.SenderInfoList.Add(senderInfo);
                    }
                }
                _curAllCommPortList.Add(portName);
                _curAllCommPortInfoList.Add(commInfo);
                foreach (FuncCardConfigInfo card in AllCardsOfPort(commInfo))
                {
                    _curAllAddrList.Add(card.AddrInfo);
                }
            }
        }

        /// <summary>
        /// 一个串口下的全部多功能卡（直连的，或按发送卡、网口顺序）
        /// </summary>
        private static List<FuncCardConfigInfo> AllCardsOfPort(CommPortHWInfo commInfo)
        {
            List<FuncCardConfigInfo> cards = new List<FuncCardConfigInfo>();
            if (commInfo.IsDirectConnect)
            {
                cards.AddRange(commInfo.FuncCardOfCommPortList);
            }
            else
            {
                foreach (PortInfoOfOneSender senderInfo in commInfo.SenderInfoList)
                {
                    foreach (FCInfoOfOnePort portInfo in senderInfo.PorInfoList)
                    {
                        cards.AddRange(portInfo.FuncCardList);
                    }
                }
            }
            return cards;
        }

        /// <summary>
        /// 为一张多功能卡添加电源配置并保存
        /// </summary>
        private void AddOneFuncCardSysData(FuncCardAddrInfo addrInfo, string fcName, PowerCustomOperInfo customInfo, PowerPageType pageType, PowerNoteInfo noteInfo)
        {
            FuncCardOperateInfo operInfo = new FuncCardOperateInfo(addrInfo);
            operInfo.FuncCardName = fcName;
            operInfo.CurPLCCustomOperInfo = customInfo;
            operInfo.CurPowerPageMode = pageType;
            operInfo.CurPLCNotes = noteInfo;
            SysData.AddrList.Add(addrInfo.Clone());
            SysData.PowerConfigInfo.Add(operInfo);
            SaveSysData();
        }

        /// <summary>
        /// SysData 中某地址的电源配置，没有则为 null
        /// </summary>
        private FuncCardOperateInfo GetSysDataOf(FuncCardAddrInfo addrInfo)
        {
            int index = SysData.AddrList.IndexOf(addrInfo);
            return index < 0 ? null : SysData.PowerConfigInfo[index];
        }
        #endregion

        #region 节点树
        /// <summary>
        /// 按当前列表重建节点树：串口下直连的卡，或发送卡/网口/卡（Taurus 设备下卡直接挂在串口下）
        /// </summary>
        private void AddAllNodes()
        {
            treeView_AllFuncCard.BeginUpdate();
            treeView_AllFuncCard.Nodes.Clear();
            _handShakeFCIndex = 0;
            for (int i = 0; i < _curAllCommPortList.Count; i++)
            {
                string portName = _curAllCommPortList[i];
                CommPortHWInfo commInfo = _curAllCommPortInfoList[i];
                bool portValid = _serverProxy != null && SaticFunction.DetectCommPortIsInValid(_serverProxy, portName);
                TreeNode portNode = NewNode(portName, portValid ? ImageIndex.CommPort : ImageIndex.CommPortErr);
                if (!portValid)
                {
                    portNode.ToolTipText = StaticValueInfo.NotConncetCommPort;
                }
                treeView_AllFuncCard.Nodes.Add(portNode);
                if (commInfo.IsDirectConnect || GetEquipmentType(portName) == NSCardType.Taurus)
                {
                    foreach (FuncCardConfigInfo card in AllCardsOfPort(commInfo))
                    {
                        portNode.Nodes.Add(NewNode(card.FuncCardName, ImageIndex.FuncCard));
                    }
                    continue;
                }
                for (int j = 0; j < commInfo.SenderAddrList.Count; j++)
                {
                    TreeNode senderNode = NewNode(StaticValueInfo.TreeViewNodeStr[0] + (commInfo.SenderAddrList[j] + 1).ToString(), ImageIndex.Sender);
                    portNode.Nodes.Add(senderNode);
                    PortInfoOfOneSender senderInfo = commInfo.SenderInfoList[j];
                    for (int k = 0; k < senderInfo.PortAddrList.Count; k++)
                    {
                        TreeNode netPortNode = NewNode(StaticValueInfo.TreeViewNodeStr[1] + (senderInfo.PortAddrList[k] + 1).ToString(), ImageIndex.Port);
                        senderNode.Nodes.Add(netPortNode);
                        foreach (FuncCardConfigInfo card in senderInfo.PorInfoList[k].FuncCardList)
                        {
                            netPortNode.Nodes.Add(NewNode(card.FuncCardName, ImageIndex.FuncCard));
                        }
                    }
                }
            }
            treeView_AllFuncCard.EndUpdate();
        }

        private static TreeNode NewNode(string text, ImageIndex icon)
        {
            TreeNode node = new TreeNode(text);
            node.ImageIndex = (int)icon;
            node.SelectedImageIndex = (int)icon;
            return node;
        }

        private NSCardType GetEquipmentType(string portName)
        {
            if (_serverProxy == null || _serverProxy.EquipmentTable == null || !_serverProxy.EquipmentTable.ContainsKey(portName))
            {
                return NSCardType.Unknown;
            }
            return CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[portName].ModuleID);
        }

        /// <summary>
        /// 展开树并选中当前多功能卡（没有则选第一张）
        /// </summary>
        private void InitDisplay(bool isFirstLoad)
        {
            treeView_AllFuncCard.ExpandAll();
            TreeNode node = FindCardNode(_curFuncCardAddr);
            if (node == null && _curAllAddrList.Count > 0)
            {
                node = FindCardNode(_curAllAddrList[0]);
            }
            treeView_AllFuncCard.SelectedNode = node;
            SetCurSelectNodeBackColor();
            UpdateChangePage();
        }

        /// <summary>
        /// 多功能卡在树上的节点，没有则为 null
        /// </summary>
        private TreeNode FindCardNode(FuncCardAddrInfo addrInfo)
        {
            IndexInfo ind = GetIndexInfoByAddr(addrInfo);
            if (ind.ComIndex >= treeView_AllFuncCard.Nodes.Count)
            {
                return null;
            }
            TreeNode portNode = treeView_AllFuncCard.Nodes[ind.ComIndex];
            if (_curAllCommPortInfoList[ind.ComIndex].IsDirectConnect)
            {
                return ind.FuncCardIndex < portNode.Nodes.Count ? portNode.Nodes[ind.FuncCardIndex] : null;
            }
            if (GetEquipmentType(_curAllCommPortList[ind.ComIndex]) == NSCardType.Taurus)
            {
                int flatIndex = AllCardsOfPort(_curAllCommPortInfoList[ind.ComIndex]).FindIndex(c => c.AddrInfo.Equals(addrInfo));
                return flatIndex >= 0 && flatIndex < portNode.Nodes.Count ? portNode.Nodes[flatIndex] : null;
            }
            try
            {
                return portNode.Nodes[ind.SenderIndex].Nodes[ind.PortIndex].Nodes[ind.FuncCardIndex];
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        /// <summary>
        /// 多功能卡在列表中的位置；不在列表中的那一级为该级的个数（追加时的位置），后面各级为 0
        /// </summary>
        private IndexInfo GetIndexInfoByAddr(FuncCardAddrInfo addrInfo)
        {
            IndexInfo ind = new IndexInfo();
            ind.ComIndex = _curAllCommPortList.IndexOf(addrInfo.PortName);
            if (ind.ComIndex < 0)
            {
                ind.ComIndex = _curAllCommPortList.Count;
                return ind;
            }
            CommPortHWInfo commInfo = _curAllCommPortInfoList[ind.ComIndex];
            List<FuncCardConfigInfo> cards = commInfo.FuncCardOfCommPortList;
            if (!commInfo.IsDirectConnect)
            {
                ind.SenderIndex = commInfo.SenderAddrList.IndexOf(addrInfo.SenderAddr);
                if (ind.SenderIndex < 0)
                {
                    ind.SenderIndex = commInfo.SenderAddrList.Count;
                    return ind;
                }
                PortInfoOfOneSender senderInfo = commInfo.SenderInfoList[ind.SenderIndex];
                ind.PortIndex = senderInfo.PortAddrList.IndexOf(addrInfo.PortAddr);
                if (ind.PortIndex < 0)
                {
                    ind.PortIndex = senderInfo.PortAddrList.Count;
                    return ind;
                }
                cards = senderInfo.PorInfoList[ind.PortIndex].FuncCardList;
            }
            ind.FuncCardIndex = cards.FindIndex(c => c.AddrInfo.Equals(addrInfo));
            if (ind.FuncCardIndex < 0)
            {
                ind.FuncCardIndex = cards.Count;
            }
            return ind;
        }

        /// <summary>
        /// 节点所代表的多功能卡配置，不是卡节点时为 null
        /// </summary>
        private FuncCardConfigInfo GetCardOfNode(TreeNode node)
        {
            if (node == null || node.Level == 0)
            {
                return null;
            }
            TreeNode portNode = node;
            while (portNode.Parent != null)
            {
                portNode = portNode.Parent;
            }
            CommPortHWInfo commInfo = _curAllCommPortInfoList[portNode.Index];
            if (node.Level == 1)
            {
                bool isFlat = commInfo.IsDirectConnect || GetEquipmentType(_curAllCommPortList[portNode.Index]) == NSCardType.Taurus;
                List<FuncCardConfigInfo> cards = AllCardsOfPort(commInfo);
                return isFlat && node.Index < cards.Count ? cards[node.Index] : null;
            }
            if (node.Level == 3)
            {
                return commInfo.SenderInfoList[node.Parent.Parent.Index].PorInfoList[node.Parent.Index].FuncCardList[node.Index];
            }
            return null;
        }

        private void SetNodeIcon(TreeNode node, ImageIndex icon, string tipText)
        {
            node.ImageIndex = (int)icon;
            node.SelectedImageIndex = (int)icon;
            node.ToolTipText = tipText;
        }

        private void ClearAllNodesBackColor()
        {
            ClearBackColor(treeView_AllFuncCard.Nodes);
        }

        private static void ClearBackColor(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.BackColor = Color.Empty;
                node.ForeColor = Color.Empty;
                ClearBackColor(node.Nodes);
            }
        }

        /// <summary>
        /// 选中节点高亮（树失去焦点时也可见）
        /// </summary>
        private void SetCurSelectNodeBackColor()
        {
            if (treeView_AllFuncCard.SelectedNode != null)
            {
                treeView_AllFuncCard.SelectedNode.BackColor = SystemColors.Highlight;
                treeView_AllFuncCard.SelectedNode.ForeColor = SystemColors.HighlightText;
            }
        }

        /// <summary>
        /// 按选中节点更新当前多功能卡，并刷新当前操作页；未选中卡时显示提示
        /// </summary>
        private void UpdateChangePage()
        {
            FuncCardConfigInfo card = GetCardOfNode(treeView_AllFuncCard.SelectedNode);
            if (card == null)
            {
                if (_curOperType != OperPageType.LoadProgram && _curOperType != OperPageType.AudioManagement)
                {
                    label_SelectNotice.Text = StaticValueInfo.SelectedCardNotice;
                    groupBox_SelectNotice.Visible = true;
                    VisibleAllPages(false);
                }
                return;
            }
            _curFuncCardAddr = card.AddrInfo;
            _curFuncCardName = card.FuncCardName;
            comName = card.AddrInfo.PortName;
            _isSelectedPageValid = !_connectFaiedAddrInfo.Contains(card.AddrInfo) && _serverProxy != null
                && SaticFunction.DetectCommPortIsInValid(_serverProxy, card.AddrInfo.PortName);
            groupBox_SelectNotice.Visible = false;
            UpdateCurSystemType(card.AddrInfo.PortName);
            if (_powerManage == null)
            {
                return;
            }
            FuncCardOperateInfo operInfo = GetSysDataOf(card.AddrInfo);
            if (operInfo != null)
            {
                _monitorInfo.SetPowerAndFanCnt(operInfo.MonitorPowerCnt, operInfo.MonitorFanCnt);
            }
            switch (_curOperType)
            {
                case OperPageType.PowerManage:
                    toolStripButton_PowerManage_Click(null, null);
                    break;
                case OperPageType.Peripharals:
                    toolStripButton_PeripheralSetting_Click(null, null);
                    break;
                case OperPageType.MonitorData:
                    toolStripButton_MonitorData_Click(null, null);
                    break;
                case OperPageType.LoadProgram:
                    toolStripButton_LoadProgram_Click(null, null);
                    break;
                case OperPageType.AudioManagement:
                    toolStripButton_AudioManagement_Click(null, null);
                    break;
                case OperPageType.TemperatureHumidityMonitoring:
                    toolStripButton_monitor_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 串口上是 Taurus 播放器时按异步系统处理，配置经其序列号下发
        /// </summary>
        private void UpdateCurSystemType(string portName)
        {
            if (GetEquipmentType(portName) == NSCardType.Taurus)
            {
                CurSystemType = Nova.Lct.Framework.Common.SystemType.Asynchronous;
                CurrentAsyncSN = _serverProxy.EquipmentTable[portName].FirstSenderSN;
            }
            else
            {
                CurSystemType = Nova.Lct.Framework.Common.SystemType.Synchronous;
                CurrentAsyncSN = "";
            }
            if (_powerManage != null)
            {
                _powerManage.CurSystemType = CurSystemType;
                _powerManage.CurrentAsyncSN = CurrentAsyncSN;
                _outDeviceConfig.CurSystemType = CurSystemType;
                _outDeviceConfig.CurrentAsyncSN = CurrentAsyncSN;
            }
        }

        private void VisibleAllPages(bool isVisible)
        {
            if (_powerManage == null)
            {
                return;
            }
            System.Windows.Forms.Control[] pages = { _powerManage, _outDeviceConfig, _monitorInfo, _loadProgram, _audioFrequency, _powerOnOff };
            foreach (System.Windows.Forms.Control page in pages)
            {
                if (page != null)
                {
                    page.Visible = isVisible && page == CurrentPage();
                }
            }
        }

        private System.Windows.Forms.Control CurrentPage()
        {
            switch (_curOperType)
            {
                case OperPageType.Peripharals: return _outDeviceConfig;
                case OperPageType.MonitorData: return _monitorInfo;
                case OperPageType.LoadProgram: return _loadProgram;
                case OperPageType.AudioManagement: return _audioFrequency;
                case OperPageType.TemperatureHumidityMonitoring: return _powerOnOff;
                default: return _powerManage;
            }
        }

        /// <summary>
        /// 握手或加载期间禁用树和菜单，结束后恢复
        /// </summary>
        private void SetControlEnableWhenRefresh(bool isEnable)
        {
            treeView_AllFuncCard.Enabled = isEnable;
            menuStrip_Main.Enabled = isEnable;
            toolStrip_Oper.Enabled = isEnable;
            EnableProcessTimer(!isEnable);
        }

        private void EnableProcessTimer(bool isEnable)
        {
            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Visible = isEnable;
            timer_Percent.Enabled = isEnable;
        }

        private void OutputDebugInfoStr(bool isError, string info)
        {
            if (isError)
            {
                SystemLogCtrl.Error("Frm_FuncCardManagement: " + info);
            }
            else
            {
                SystemLogCtrl.Info("Frm_FuncCardManagement: " + info);
            }
        }
        #endregion

        #region 握手
        /// <summary>
        /// 读多功能卡型号确认连接：刷新时依次读 _curAllAddrList 中的每张卡（回复后读下一张），添加时读要添加的卡
        /// </summary>
        private void HandShakeToHW()
        {
            if (_handShakeType == HandShakeType.AddFuncCard)
            {
                SetControlEnableWhenRefresh(false);
                if (!SendReadModle(_addFuncCardAddr))
                {
                    SetControlEnableWhenRefresh(true);
                    string msg = GetLangControlText("NotConnectCom", "当前未连接到串口:");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, msg + _addFuncCardAddr.PortName, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                return;
            }
            while (_handShakeFCIndex < _curAllAddrList.Count)
            {
                SetControlEnableWhenRefresh(false);
                if (SendReadModle(_curAllAddrList[_handShakeFCIndex]))
                {
                    return;
                }
                FuncCardAddrInfo failedAddr = _curAllAddrList[_handShakeFCIndex];
                _connectFaiedAddrInfo.Add(failedAddr);
                TreeNode node = FindCardNode(failedAddr);
                if (node != null)
                {
                    SetNodeIcon(node, ImageIndex.ErrInfo, StaticValueInfo.NotConnectFC);
                }
                _handShakeFCIndex++;
            }
            SetControlEnableWhenRefresh(true);
            UpdateChangePage();
        }

        private bool SendReadModle(FuncCardAddrInfo addr)
        {
            if (_serverProxy == null || !SaticFunction.DetectCommPortIsInValid(_serverProxy, addr.PortName))
            {
                return false;
            }
            PackageRequestReadData request = addr.IsDirectConnectPort
                ? TGProtocolParser.FuncCard_ReadFuncCardModle(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_HandShakeReadModle, null, ReadDataCompleteRequest)
                : TGProtocolParser.FuncCard_ReadFuncCardModle(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, StaticTag.FuncCardManageFrm_HandShakeReadModle, null, ReadDataCompleteRequest);
            return _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// 重新确认全部多功能卡的连接
        /// </summary>
        private void UpdateAllFCStatus()
        {
            if (!SaticFunction.DetectServerIsInvalid(_serverProxy))
            {
                return;
            }
            _handShakeType = HandShakeType.UpdateInfo;
            _connectFaiedAddrInfo.Clear();
            _handShakeFCIndex = 0;
            HandShakeToHW();
        }

        /// <summary>
        /// 把确认过的新卡加入列表（位置为 _addAddrIndex）、节点树和电源配置，保存，并写发送卡网口的负载个数
        /// </summary>
        private void AddOneFCNode(AddFCType addType, ImageIndex icon, string tipText)
        {
            FuncCardConfigInfo card = new FuncCardConfigInfo();
            card.AddrInfo = _addFuncCardAddr.Clone();
            card.AddrInfo.IsDirectConnectPort = addType == AddFCType.AddCommPortFC;
            card.FuncCardName = string.IsNullOrEmpty(_addFuncCardName) ? (card.AddrInfo.FuncCardAddr + 1).ToString() : _addFuncCardName;
            if (_addAddrIndex.ComIndex >= _curAllCommPortList.Count)
            {
                CommPortHWInfo newComm = new CommPortHWInfo();
                newComm.IsDirectConnect = card.AddrInfo.IsDirectConnectPort;
                _curAllCommPortList.Add(card.AddrInfo.PortName);
                _curAllCommPortInfoList.Add(newComm);
            }
            CommPortHWInfo commInfo = _curAllCommPortInfoList[_addAddrIndex.ComIndex];
            int loadCnt = 0;
            if (commInfo.IsDirectConnect)
            {
                commInfo.FuncCardOfCommPortList.Insert(Math.Min(_addAddrIndex.FuncCardIndex, commInfo.FuncCardOfCommPortList.Count), card);
            }
            else
            {
                if (_addAddrIndex.SenderIndex >= commInfo.SenderAddrList.Count)
                {
                    commInfo.SenderAddrList.Add(card.AddrInfo.SenderAddr);
                    commInfo.SenderInfoList.Add(new PortInfoOfOneSender());
                }
                PortInfoOfOneSender senderInfo = commInfo.SenderInfoList[_addAddrIndex.SenderIndex];
                if (_addAddrIndex.PortIndex >= senderInfo.PortAddrList.Count)
                {
                    senderInfo.PortAddrList.Add(card.AddrInfo.PortAddr);
                    senderInfo.PorInfoList.Add(new FCInfoOfOnePort());
                }
                List<FuncCardConfigInfo> cards = senderInfo.PorInfoList[_addAddrIndex.PortIndex].FuncCardList;
                cards.Insert(Math.Min(_addAddrIndex.FuncCardIndex, cards.Count), card);
                loadCnt = cards.Count;
            }
            _curAllAddrList.Add(card.AddrInfo);
            if (icon == ImageIndex.ErrInfo && !_connectFaiedAddrInfo.Contains(card.AddrInfo))
            {
                _connectFaiedAddrInfo.Add(card.AddrInfo);
            }
            if (GetSysDataOf(card.AddrInfo) == null)
            {
                AddOneFuncCardSysData(card.AddrInfo, card.FuncCardName, new PowerCustomOperInfo(card.AddrInfo), PowerPageType.Mannual, new PowerNoteInfo(card.AddrInfo));
            }
            SaveFCConfigToFile();
            AddAllNodes();
            _handShakeFCIndex = _curAllAddrList.Count;
            _curFuncCardAddr = card.AddrInfo;
            TreeNode node = FindCardNode(card.AddrInfo);
            if (node != null)
            {
                SetNodeIcon(node, icon, tipText);
            }
            InitDisplay(false);
            if (!card.AddrInfo.IsDirectConnectPort)
            {
                SetSendingBoardLoadCount(card.AddrInfo.PortName, card.AddrInfo.SenderAddr, card.AddrInfo.PortAddr, CardType.FunctionCard_1, loadCnt);
            }
        }

        /// <summary>
        /// 记下一个发送卡网口要写的负载个数（同一网口后记的覆盖先记的）
        /// </summary>
        private void AddOperPortLoadInfo(string portName, byte senderAddr, byte portAddr, int funcCardCnt)
        {
            OnePortLoadInfo info = _onePortLoadCnt.Find(p => p.PortName == portName && p.SenderAddr == senderAddr && p.PortAddr == portAddr);
            if (info == null)
            {
                info = new OnePortLoadInfo() { PortName = portName, SenderAddr = senderAddr, PortAddr = portAddr };
                _onePortLoadCnt.Add(info);
            }
            info.FuncCardCnt = funcCardCnt;
        }
        #endregion

        #region 串口修改
        /// <summary>
        /// 把选中串口下的多功能卡移到一个未使用的串口上
        /// </summary>
        private void ToolStripMenuItem_ModifyCommPort_Click(object sender, EventArgs e)
        {
            int curIndex = _curAllCommPortList.IndexOf(_selectNodeCommPort);
            if (curIndex < 0 || _serverProxy == null || _serverProxy.EquipmentTable == null)
            {
                return;
            }
            _portNameTempList.Clear();
            foreach (string portName in _serverProxy.EquipmentTable.Keys)
            {
                if (!_curAllCommPortList.Contains(portName))
                {
                    _portNameTempList.Add(portName);
                }
            }
            if (_portNameTempList.Count <= 0)
            {
                string warningMsg = GetLangControlText("NoCOMForChange", "当前不存在可供选择的串口,无法更换该串口!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, warningMsg, "", MessageBoxButtons.OK);
                return;
            }
            _modifyCommPortFrm = new Frm_ModifyCommPort(CommPortModifyType.ModifyCommPort, _selectNodeCommPort, _portNameTempList);
            if (_modifyCommPortFrm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string newPort = _modifyCommPortFrm.NewCommPort;
            string oldPort = _selectNodeCommPort;
            _curAllCommPortList[curIndex] = newPort;
            _onePortLoadCnt.Clear();
            CommPortHWInfo commInfo = _curAllCommPortInfoList[curIndex];
            foreach (FuncCardConfigInfo card in AllCardsOfPort(commInfo))
            {
                card.AddrInfo.PortName = newPort;
            }
            for (int j = 0; !commInfo.IsDirectConnect && j < commInfo.SenderAddrList.Count; j++)
            {
                for (int k = 0; k < commInfo.SenderInfoList[j].PortAddrList.Count; k++)
                {
                    AddOperPortLoadInfo(newPort, (byte)commInfo.SenderAddrList[j], (byte)commInfo.SenderInfoList[j].PortAddrList[k], commInfo.SenderInfoList[j].PorInfoList[k].FuncCardList.Count);
                }
            }
            for (int i = 0; i < SysData.AddrList.Count; i++)
            {
                if (SysData.AddrList[i].PortName == oldPort)
                {
                    SysData.AddrList[i].PortName = newPort;
                    SysData.PowerConfigInfo[i].AddrInfo.PortName = newPort;
                    SysData.PowerConfigInfo[i].CurPLCCustomOperInfo.AddrInfo.PortName = newPort;
                    SysData.PowerConfigInfo[i].CurPLCNotes.AddrInfo.PortName = newPort;
                }
            }
            foreach (FuncCardAddrInfo addr in _curAllAddrList)
            {
                if (addr.PortName == oldPort)
                {
                    addr.PortName = newPort;
                }
            }
            if (_curFuncCardAddr.PortName == oldPort)
            {
                _curFuncCardAddr.PortName = newPort;
            }
            _selectNodeCommPort = newPort;
            AddAllNodes();
            InitDisplay(false);
            UpdateAllFCStatus();
            SaveFCConfigToFile();
            SaveSysData();
            foreach (OnePortLoadInfo info in _onePortLoadCnt)
            {
                SetSendingBoardLoadCount(info.PortName, info.SenderAddr, info.PortAddr, CardType.FunctionCard_1, info.FuncCardCnt);
            }
        }
        #endregion

        #region 子页面事件
        private void PowerCustomIsChangedEvent(PowerCustomOperInfo customInfo)
        {
            FuncCardOperateInfo operInfo = GetSysDataOf(customInfo.AddrInfo);
            if (operInfo != null)
            {
                operInfo.CurPLCCustomOperInfo = customInfo;
                SaveSysData();
            }
        }

        private void PowerPageIsChangedEvent(FuncCardAddrInfo addrInfo, PowerPageType pageType)
        {
            FuncCardOperateInfo operInfo = GetSysDataOf(addrInfo);
            if (operInfo != null)
            {
                operInfo.CurPowerPageMode = pageType;
                SaveSysData();
            }
        }

        private void PowerManage_PowerNoteIsChangedEvent(PowerNoteInfo noteInfo)
        {
            FuncCardOperateInfo operInfo = GetSysDataOf(noteInfo.AddrInfo);
            if (operInfo != null)
            {
                operInfo.CurPLCNotes = noteInfo;
                SaveSysData();
            }
        }

        /// <summary>
        /// 急停时自定义跳线表停用，控制模式回到手动
        /// </summary>
        private void PowerTotalCtrlEvent(FuncCardAddrInfo addrInfo, bool isEmergencyStop)
        {
            FuncCardOperateInfo operInfo = GetSysDataOf(addrInfo);
            if (operInfo != null && isEmergencyStop)
            {
                operInfo.CurPLCCustomOperInfo.IsEnable = false;
                operInfo.CurPowerPageMode = PowerPageType.Mannual;
                SaveSysData();
            }
        }

        private void CompleteReadFunCardConfig(FunCardInfo funCardInfo)
        {
            if (funCardInfo != null)
            {
                if (funCardInfo.ExDeviceBeanList == null)
                {
                    funCardInfo.ExDeviceBeanList = new List<ExDeviceBeanInfo>();
                }
                _funCardConfigInfo = funCardInfo;
                _isReadConfig = true;
            }
        }

        private void PowerTypeChangedEvent(FuncCardConfigInfo configInfo)
        {
            SaveFCConfigToFile();
        }

        private void OutDeviceConfig_SaveOutDeviceEvent(FuncCardConfigInfo configInfo)
        {
            SaveFCConfigToFile();
        }

        private void MonitorInfo_ModifyPowerAndFanCntEvent(FuncCardAddrInfo addrInfo, int powerCnt, int fanCnt)
        {
            FuncCardOperateInfo operInfo = GetSysDataOf(addrInfo);
            if (operInfo != null)
            {
                operInfo.MonitorPowerCnt = powerCnt;
                operInfo.MonitorFanCnt = fanCnt;
                SaveSysData();
            }
        }

        private void LoadProgram_ProPathIsChangedEvent(string programPath)
        {
            SysData.PrograPath = programPath;
            SaveSysData();
        }

        private void LoadProgram_BeginLoadProgramEvent(object sender, EventArgs e)
        {
            _isLoadProgram = true;
            SetControlEnableWhenRefresh(false);
        }

        private void LoadProgram_CompleteLoadProgram(object sender, EventArgs e)
        {
            _isLoadProgram = false;
            SetControlEnableWhenRefresh(true);
        }

        private void LoadProgram_ServerReplyComplete(object sender, EventArgs e)
        {
            EnableProcessTimer(false);
        }
        #endregion

        #region 服务事件
        private void Server_EquipmentChangeEvent(object sender, EventArgs e)
        {
            if (_frmIsClosed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(Server_EquipmentChangeEvent), sender, e);
                return;
            }
            if (_isLoadProgram)
            {
                return;
            }
            AddAllNodes();
            InitDisplay(false);
            if (_frmIsLoaded && this.Visible)
            {
                UpdateAllFCStatus();
            }
        }

        /// <summary>
        /// 其他客户端开始操作多功能卡时在状态栏提示
        /// </summary>
        private void Server_BroadcastBeginRequestEvent(object sender, BeginPackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BeginPackageRequestEventHandler(Server_BroadcastBeginRequestEvent), sender, e);
                return;
            }
            if (e.Request != null && e.Request.Tag != null && StaticTag.GetFrmTagFromTag(e.Request.Tag) == StaticTag.FrmTag)
            {
                toolStripStatus.ForeColor = Color.Black;
                toolStripStatus.Text = GetLangControlText("OtherClientOperate", "其他客户端正在操作多功能卡:") + e.Request.PortName;
                toolStripStatus.Visible = true;
            }
        }

        private void Server_BroadcastRecvedReplyEvent(object sender, CompletePackageRequestEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompletePackageRequestEventHandler(Server_BroadcastRecvedReplyEvent), sender, e);
                return;
            }
            if (e.Request != null && e.Request.Tag != null && StaticTag.GetFrmTagFromTag(e.Request.Tag) == StaticTag.FrmTag)
            {
                toolStripStatus.Visible = false;
            }
        }

        /// <summary>
        /// 注册服务失败时进入演示模式
        /// </summary>
        private void ServerProxy_NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new NotifyRegisterErrEventHandler(ServerProxy_NotifyRegisterErrEvent), sender, e);
                return;
            }
            _severIsValid = false;
            tableLayoutPanel_Main.Enabled = false;
            this.Text = StaticValueInfo.FrmFuncCardManagementText + DemoStr;
            VisibleAllPages(false);
        }
        #endregion

        #region 新增的多功能卡和日志
        /// <summary>
        /// 电源配置里有、列表里没有的多功能卡（其他客户端添加的）
        /// </summary>
        private void GetAdditionFC()
        {
            _curAdditionFCInfoList.Clear();
            foreach (FuncCardOperateInfo operInfo in SysData.PowerConfigInfo)
            {
                if (!_curAllAddrList.Contains(operInfo.AddrInfo))
                {
                    _curAdditionFCInfoList.Add(operInfo);
                }
            }
        }

        /// <summary>
        /// 询问是否把新增的多功能卡加入列表；加入则保存并返回 true
        /// </summary>
        private bool NoticeIsAddAdditionFCInfo()
        {
            string msg = string.Format(GetLangControlText("AddAdditionFC", "发现{0}张未在列表中的多功能卡,是否添加?"), _curAdditionFCInfoList.Count);
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this, msg, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) != DialogResult.Yes)
            {
                return false;
            }
            foreach (FuncCardOperateInfo operInfo in _curAdditionFCInfoList)
            {
                FuncCardConfigInfo card = new FuncCardConfigInfo();
                card.AddrInfo = operInfo.AddrInfo.Clone();
                card.FuncCardName = operInfo.FuncCardName;
                _fcConfigFile.AddFuncCard(card);
            }
            GetFuncCardInfoFromFile();
            return true;
        }

        /// <summary>
        /// 删除超过 CustomOperLogDays 天的跳线表操作日志
        /// </summary>
        private void DeleteInvalidLogFiles(string logDir)
        {
            try
            {
                if (!Directory.Exists(logDir))
                {
                    return;
                }
                foreach (FileInfo file in new DirectoryInfo(logDir).GetFiles("*" + StaticValueInfo.CustomPowerLogExtension))
                {
                    if ((DateTime.Now - file.LastWriteTime).TotalDays > StaticValueInfo.CustomOperLogDays)
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(true, "删除日志失败:" + ex.Message);
            }
        }
        #endregion

        #region 自定义跳线表
        /// <summary>
        /// 开始自定义电源控制：先读各卡是否急停（急停的卡停用跳线表），读完后开始按分钟执行
        /// </summary>
        public void StartCustomPowerThread()
        {
            if (_customPowerThreadStarted)
            {
                return;
            }
            _customPowerThreadStarted = true;
            _powerEmergencyStopList.Clear();
            if (!SaticFunction.DetectServerIsInvalid(_serverProxy) || !ReadPowerIsEmergencyStop())
            {
                StartPowerCustomCtrl();
            }
        }

        public void StopCustomPowerThread()
        {
            _customPowerThreadStarted = false;
            lock (_customPowerLock)
            {
                if (_customPowerTimer != null)
                {
                    _customPowerTimer.Dispose();
                    _customPowerTimer = null;
                }
            }
        }

        private void StartPowerCustomCtrl()
        {
            lock (_customPowerLock)
            {
                if (_customPowerTimer == null && _customPowerThreadStarted)
                {
                    _customPowerTimer = new System.Threading.Timer(CustomPowerTimerCallback, null, 0, 1000);
                }
            }
        }

        private void CustomPowerTimerCallback(object state)
        {
            DateTime now = DateTime.Now;
            DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            lock (_customPowerLock)
            {
                if (_customPowerTimer == null || minute == _lastCustomPowerMinute)
                {
                    return;
                }
                _lastCustomPowerMinute = minute;
            }
            try
            {
                foreach (FuncCardOperateInfo operInfo in SysData.PowerConfigInfo.ToArray())
                {
                    OneFuncCardOperInfo logInfo = ExecuteCustomPower(operInfo, now);
                    if (logInfo != null)
                    {
                        WriteCustomPowerLog(logInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugInfoStr(true, "执行自定义跳线表异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 执行一张卡在这一分钟到点的开关操作（自定义模式且跳线表启用时）；没有到点的操作时为 null
        /// </summary>
        private OneFuncCardOperInfo ExecuteCustomPower(FuncCardOperateInfo operInfo, DateTime now)
        {
            List<OnePowerOperInfo> operList = GetDuePowerOperations(operInfo, now);
            if (operList.Count == 0)
            {
                return null;
            }
            FuncCardAddrInfo addr = operInfo.AddrInfo;
            foreach (OnePowerOperInfo oper in operList)
            {
                if (!SaticFunction.DetectServerIsInvalid(_serverProxy))
                {
                    oper.OperRes = OperResult.SeverInvalid;
                    continue;
                }
                if (!SaticFunction.DetectCommPortIsInValid(_serverProxy, addr.PortName))
                {
                    oper.OperRes = OperResult.ComNoDevice;
                    continue;
                }
                string tag = StaticTag.MannualPowerPage_SetFCPowerOperCtrl[oper.OperType == PowerOperateType.PowerUp ? 0 : 1];
                PackageRequestWriteData request = addr.IsDirectConnectPort
                    ? TGProtocolParser.FuncCard_SetPowerPortCtrl(addr.PortName, (byte)addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, tag, false, oper.WayIndex, oper.OperType, null, null)
                    : TGProtocolParser.FuncCard_SetPowerPortCtrl(addr.PortName, addr.SenderAddr, addr.PortAddr, addr.FuncCardAddr, StaticValueInfo.SendDataTimeOut, tag, false, oper.WayIndex, oper.OperType, null, null);
                oper.OperRes = _serverProxy.SendRequestWriteData(request) ? OperResult.OperOK : OperResult.SendDataError;
            }
            OneFuncCardOperInfo logInfo = new OneFuncCardOperInfo();
            logInfo.StartOperTime = now;
            logInfo.weekDay = now.DayOfWeek;
            logInfo.AddrInfo = addr.Clone();
            logInfo.FuncCardName = operInfo.FuncCardName;
            logInfo.OperInfoList = operList;
            return logInfo;
        }

        /// <summary>
        /// 一张卡的跳线表里今天在 now 这一分钟要开或关的各路电源（自定义模式且启用时）
        /// </summary>
        public static List<OnePowerOperInfo> GetDuePowerOperations(FuncCardOperateInfo operInfo, DateTime now)
        {
            List<OnePowerOperInfo> operList = new List<OnePowerOperInfo>();
            if (operInfo.CurPowerPageMode != PowerPageType.Custom || operInfo.CurPLCCustomOperInfo == null || !operInfo.CurPLCCustomOperInfo.IsEnable)
            {
                return operList;
            }
            foreach (PowerWayOperInfo way in operInfo.CurPLCCustomOperInfo.WayOperInfList)
            {
                foreach (DayOperInfo day in way.DayOperList)
                {
                    if (day.weekDay != now.DayOfWeek)
                    {
                        continue;
                    }
                    if (day.dtOpenTime.Hour == now.Hour && day.dtOpenTime.Minute == now.Minute)
                    {
                        operList.Add(NewPowerOper(operInfo, way.WayIndex, PowerOperateType.PowerUp, now));
                    }
                    if (day.dtCloseTime.Hour == now.Hour && day.dtCloseTime.Minute == now.Minute)
                    {
                        operList.Add(NewPowerOper(operInfo, way.WayIndex, PowerOperateType.PowerDown, now));
                    }
                }
            }
            return operList;
        }

        private static OnePowerOperInfo NewPowerOper(FuncCardOperateInfo operInfo, int wayIndex, PowerOperateType operType, DateTime now)
        {
            OnePowerOperInfo oper = new OnePowerOperInfo();
            oper.StartTime = now;
            oper.WayIndex = wayIndex;
            oper.OperType = operType;
            string[] notes = operInfo.CurPLCNotes == null ? null : operInfo.CurPLCNotes.WayNote;
            oper.PowerNote = notes != null && wayIndex < notes.Length ? notes[wayIndex] ?? "" : "";
            return oper;
        }

        /// <summary>
        /// 跳线表操作记入当天的日志文件（OperateLogDirPath 下 yyyy-MM-dd.operlog）
        /// </summary>
        private void WriteCustomPowerLog(OneFuncCardOperInfo logInfo)
        {
            Directory.CreateDirectory(StaticValueInfo.OperateLogDirPath);
            string fileName = Path.Combine(StaticValueInfo.OperateLogDirPath, logInfo.StartOperTime.ToString("yyyy-MM-dd") + StaticValueInfo.CustomPowerLogExtension);
            bool isOk;
            FCCustomPowerOperLogFiles logFile = new FCCustomPowerOperLogFiles(fileName, Nova.Xml.XmlFile.XmlFileFlag.AutoCreate, out isOk);
            if (isOk)
            {
                logFile.AddOperLogInfoInfo(logInfo);
            }
        }
        #endregion
    }
}
