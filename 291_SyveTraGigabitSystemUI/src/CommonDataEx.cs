/*
 * Gathers shared state in one object: port and display lookups, the server proxy, batch names and
 * state, selected scan-board areas, gun-value tables, measured colour gamuts, and several
 * coefficient maps keyed by an int batch index. Each property is a plain get/set pair over a
 * field, with no copying or validation, so callers share and mutate the same collections. Members
 * marked XmlIgnore are left out when the object is written with XmlSerializer, and the rest form
 * the saved data. Dispose empties many of the collections but leaves the object usable.
 */
using System.Collections.Generic;
using Nova.Xml.Serialization;
using SyveTra.Message.Client;
using System;
using System.Drawing;
using Nova.Correct.Algorithm.Common;
using System.Data;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using Nova.Correct.ColorGamutInfo;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// XmlSerializer does not read the Serializable attribute; XML output is governed separately by
    /// the XmlIgnore attributes below.
    /// </summary>
    [Serializable]
    public class CommonDataEx : IDisposable
    {
        /// <summary>
        /// 批次状态
        /// </summary>
        public SerializableDictionary<string, List<BatchStateData>> BatchSData
        {
            get { return _batchSData; }
            set { _batchSData = value; }
        }

        /// <summary>
        /// 批次状态
        /// </summary>
        private SerializableDictionary<string, List<BatchStateData>> _batchSData = new SerializableDictionary<string, List<BatchStateData>>();

        /// <summary>
        /// 是否拓展
        /// </summary>
        public bool IsExtend
        {
            get { return _isExtend; }
            set { _isExtend = value; }
        }
        private bool _isExtend = false;

        /// <summary>
        /// 服务器代理
        /// </summary>
        [XmlIgnore]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }
        /// <summary>
        /// This field is excluded from XML and is never assigned in this class, so it stays null
        /// until a caller sets a proxy.
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        /// <summary>
        /// 所选择的端口名称
        /// </summary>
        public string SelectedPortName
        {
            get { return _portName; }
            set { _portName = value; }
        }
        /// <summary>
        /// This field has no initializer, so it is null, not empty, until assigned; it has no
        /// XmlIgnore, so any name set here is saved.
        /// </summary>
        private string _portName;

        /// <summary>
        /// 端口信息询
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set { _allCommPortLedDisplayDic = value; }
        }
        /// <summary>
        /// This field is left null on construction, so readers of AllCommPortLedDisplayDic must
        /// assign it first or check for null; Dispose does not touch it.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;

        public List<string> BatchNameList
        {
            get { return _batchNameList; }
            set { _batchNameList = value; }
        }

        private List<string> _batchNameList = new List<string>();

        /// <summary>
        /// OpreType 解决组合设备采集问题，自动采集还是设备没采集
        /// </summary>
        public OpreType OpreType
        {
            get { return _opreType; }
            set { _opreType = value; }
        }
        /// <summary>
        /// Defaults to NoColormiter, the value in effect when no caller changes it.
        /// </summary>
        private OpreType _opreType = OpreType.NoColormiter;

        /// <summary>
        /// 灰度级精度(对应1-255的差值)
        /// </summary>
        public double ColorMiterPrecision
        {
            get { return _colorMiterPrecision; }
            set { _colorMiterPrecision = value; }
        }
        /// <summary>
        /// Defaults to a precision of 0.003; the setter stores any value as given, with no range
        /// check.
        /// </summary>
        private double _colorMiterPrecision = 0.003;


        /// <summary>
        /// 多语言文件路径
        /// </summary>
        [XmlIgnore]
        public string LangFile
        {
            get { return _langFile; }
            set { _langFile = value; }
        }
        private string _langFile;

        /// <summary>
        /// 当前字体
        /// </summary>
        [XmlIgnore]
        public Font CurrentFont
        {
            get { return _currentFont; }
            set { _currentFont = value; }
        }
        /// <summary>
        /// Font is IDisposable, but this class only holds the reference; it neither creates nor
        /// disposes the font.
        /// </summary>
        private Font _currentFont;

        /// <summary>
        /// 是否有目标批次
        /// </summary>
        public bool IsHasTarget
        {
            get { return _isHasTarget; }
            set { _isHasTarget = value; }
        }
        bool _isHasTarget = false;

        /// <summary>
        /// 目标批次名称
        /// </summary>
        public string StrTargetBatchName
        {
            get { return _strTargetBatchName; }
            set { _strTargetBatchName = value; }
        }
        /// <summary>
        /// Defaults to an empty string while IsHasTarget defaults to false; the two setters are
        /// independent, so nothing here keeps them consistent.
        /// </summary>
        string _strTargetBatchName= "";

        /// <summary>
        /// 从配置文件读入的扫描板各子场景GunValue LUT表
        /// </summary>
        public SerializableDictionary<string, DataTable> DicGunValueDT
        {
            get { return _dicGunValueDT; }
            set { _dicGunValueDT = value; }
        }
        /// <summary>
        /// Maps a string key to a DataTable, and is included in XML output because it has no
        /// XmlIgnore.
        /// </summary>
        private SerializableDictionary<string, DataTable> _dicGunValueDT = new SerializableDictionary<string, DataTable>();

        /// <summary>
        ///  选中区域信息
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, List<ScanBoardSelectedAreaInfo>> ListSelectAreaInfo
        {
            get { return _listAreaInfo; }
            set { _listAreaInfo = value; }
        }
        /// <summary>
        /// Keyed by string, unlike BatchSAreaScanBoard.SelectedAreaInfoList, which is a flat list
        /// inside one batch; XmlIgnore keeps it out of XML.
        /// </summary>
        private Dictionary<string, List<ScanBoardSelectedAreaInfo>> _listAreaInfo = new Dictionary<string, List<ScanBoardSelectedAreaInfo>>();

        /// <summary>
        /// 加载前获取原始系数
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<string, Coefficient> OriginalCoef
        {
            get { return _originalCoef; }
            set { _originalCoef = value; }
        }
        /// <summary>
        /// Although the type is a SerializableDictionary, XmlIgnore means the original coefficients
        /// are not saved; Dispose clears them.
        /// </summary>
        private SerializableDictionary<string, Coefficient> _originalCoef = new SerializableDictionary<string, Coefficient>();

        /// <summary>
        /// 当前批次
        /// </summary>
        public SerializableDictionary<string, int> CurrentBatchNum
        {
            get
            {
                return _currentBatchNum;
            }
            set
            {
                _currentBatchNum = value;
            }
        }
        /// <summary>
        /// Maps a string key to an int, is saved to XML, and is not cleared by Dispose.
        /// </summary>
        private SerializableDictionary<string, int> _currentBatchNum = new SerializableDictionary<string, int>();

        /// <summary>
        /// 测量色域
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, ColorGamut> MeasureCG
        {
            get { return _measureCG; }
            set { _measureCG = value; }
        }
        /// <summary>
        /// This field is left null at construction and marked XmlIgnore, so it exists only after a
        /// caller assigns a dictionary of gamuts.
        /// </summary>
        private Dictionary<string, ColorGamut> _measureCG;

        /// <summary>
        /// 设置单批次结果系数,key 768批次索引
        /// </summary>
        public SerializableDictionary<int, Coefficient> ResultBatchSettingCoef
        {
            get { return _resultBatchSettingCoef; }
            set { _resultBatchSettingCoef = value; }
        }
        /// <summary>
        /// This map and the ones that follow, down to ColorTemperatureAdjustBatchCoef, each map an
        /// int batch index to a Coefficient, start empty and are written to XML; an index missing
        /// from one map says nothing about the others.
        /// </summary>
        private SerializableDictionary<int, Coefficient> _resultBatchSettingCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 调节结果系数,key 768批次索引
        /// </summary>
        public SerializableDictionary<int, Coefficient> ResultAdjustBatchCoef
        {
            get { return _resultAdjustBatchCoef; }
            set { _resultAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _resultAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 调节结果系数,key 768批次索引
        /// </summary>
        public SerializableDictionary<int, Coefficient> ResultBatchCoef
        {
            get { return _resultBatchCoef; }
            set { _resultBatchCoef = value; }
        }
        /// <summary>
        /// Shares its summary text with ResultAdjustBatchCoef but is a separate dictionary, so
        /// entries written to one never appear in the other.
        /// </summary>
        private SerializableDictionary<int, Coefficient> _resultBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 均衡调节系数整体
        /// </summary>
        public SerializableDictionary<int, Coefficient> BalanceAdjustBatchCoef
        {
            get { return _balanceAdjustBatchCoef; }
            set { _balanceAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _balanceAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 均衡调节系数RGB
        /// </summary>
        public SerializableDictionary<int, Coefficient> BalanceRgbAdjustBatchCoef
        {
            get { return _balanceRgbAdjustBatchCoef; }
            set { _balanceRgbAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _balanceRgbAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 均衡调节系数W
        /// </summary>
        public SerializableDictionary<int, Coefficient> BalanceWAdjustBatchCoef
        {
            get { return _balanceWAdjustBatchCoef; }
            set { _balanceWAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _balanceWAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 色度调节系数
        /// </summary>
        public SerializableDictionary<int, Coefficient> BalanceChatAdjustBatchCoef
        {
            get { return _balanceChatAdjustBatchCoef; }
            set { _balanceChatAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _balanceChatAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// 色温调节系数
        /// </summary>
        public SerializableDictionary<int, Coefficient> ColorTemperatureAdjustBatchCoef
        {
            get { return _colorTemperatureAdjustBatchCoef; }
            set { _colorTemperatureAdjustBatchCoef = value; }
        }
        private SerializableDictionary<int, Coefficient> _colorTemperatureAdjustBatchCoef = new SerializableDictionary<int, Coefficient>();

        /// <summary>
        /// Key为768批次名称,value=批次对应的扫描板
        /// </summary>
        [XmlIgnore]
        public SerializableDictionary<string, List<BatchSAreaScanBoard>> UsingBatchCoefObj
        {
            get { return _usingBatchCoefObj; }
            set { _usingBatchCoefObj = value; }
        }
        /// <summary>
        /// Holds BatchSAreaScanBoard lists by batch name. XmlIgnore keeps it out of XML, so
        /// deserializing a saved object leaves it as the empty dictionary from this initializer.
        /// </summary>
        private SerializableDictionary<string, List<BatchSAreaScanBoard>> _usingBatchCoefObj = new SerializableDictionary<string, List<BatchSAreaScanBoard>>();


        /// <summary>
        /// 释放CommonData资源
        /// </summary>
        public void Dispose()
        {
            // MeasureCG is the only field cleared here that has no initializer, hence the null
            // check. The other cleared fields are assumed non-null, so assigning null to one of
            // them through its setter would make Dispose throw NullReferenceException.
            if (_measureCG != null)
            {
                _measureCG.Clear();
            }

            // Collections are emptied, not released or set to null, so the object stays usable
            // after Dispose. ResultBatchCoef, BalanceChatAdjustBatchCoef,
            // ColorTemperatureAdjustBatchCoef, CurrentBatchNum and AllCommPortLedDisplayDic keep
            // their entries, and CurrentFont and ServerProxy are left as they are.
            _originalCoef.Clear();
            _listAreaInfo.Clear(); 
            _dicGunValueDT.Clear();
            _batchNameList.Clear();
            _batchSData.Clear();
            _listAreaInfo.Clear(); 
            _resultBatchSettingCoef.Clear(); 
            _resultAdjustBatchCoef.Clear();
            _balanceAdjustBatchCoef.Clear(); 
            _balanceRgbAdjustBatchCoef.Clear(); 
            _balanceWAdjustBatchCoef.Clear(); 
            // Clearing the outer map drops the per-batch lists from it but does not clear the
            // lists themselves, so other holders of those lists still see their contents.
            _usingBatchCoefObj.Clear();
            _batchSData.Clear();
        }
    }
}
