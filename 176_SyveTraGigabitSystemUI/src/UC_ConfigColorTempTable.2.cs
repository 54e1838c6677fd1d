/*
 * Lets the user view and edit a table of colour-temperature segments and saves the table for one
 * display. Each segment holds a list of per-brightness gain and brightness components. Setting
 * PhsicalDisplaySN works out a per-screen folder and file path, loads the table from XML, and
 * builds a parallel string table that the ColorTempControl grid shows. The add, edit, remove and
 * clear actions change the object table, the string table and the grid together, which keeps the
 * three aligned by index, and they mark the table as changed. Clicking a column header reorders
 * the object table to match the grid, and saving writes the table back and sends its identifiers
 * to the monitor client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

using Nova.Drawing;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.IO;
using SyveTra.GigabitSystem.MonitorClientManager;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// User control that holds the colour-temperature grid, its action buttons and a right-click
    /// menu. _colorTempTable is the model and _clrTempStrTable is its display copy. The fields
    /// ending in Temp, and the other single-item string fields, are scratch slots that the
    /// conversion and sort loops reuse; they do not hold lasting state.
    /// </summary>
    public class UC_ConfigColorTempTable : UserControl
    {
        #region 成员变量定义

        #region 常量定义
        /// <summary>
        /// 色温文件名
        /// </summary>
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        /// <summary>
        /// 表格头
        /// </summary>
        static string[] ClrTempColumnHeaderText = {"亮度值", "R增益分量", "G增益分量", "B增益分量", "R亮度分量", "G亮度分量", "B亮度分量" };  
        #endregion

        /// <summary>
        /// 色温表
        /// </summary>
        private ColorTempTable _colorTempTable = null;
        /// <summary>
        /// 色温数据
        /// </summary>
        private ColorTempSegment _clrTempSegmentInfTemp = null;
        /// <summary>
        /// 色温内部亮度数据
        /// </summary>
        private ColorTempBrightInfo _clrTempBrightInfTemp = null;
        /// <summary>
        /// 字符串色温表
        /// </summary>
        private ColorTempStrTable _clrTempStrTable = null;
        /// <summary>
        /// 字符串色温
        /// </summary>
        private ColorTempStrSegment _clrTempSegmentStr = null;
        /// <summary>
        /// 字符串色温
        /// </summary>
        private OneBrightInfo _oneBrightStrInf = null;
        /// <summary>
        /// 亮度比例
        /// </summary>
        private OneBrightPercentInfo _brightPercentInfo = null;

        /// <summary>
        /// 色温值(与连接控制卡相关)
        /// </summary>
        private int _colorTempValue = 10100;

        /// <summary>
        /// 色温文件操作对象
        /// </summary>
        private ColorTempTableXml _colorTempTableFile = null;
        /// <summary>
        /// Receives the out flag from the ColorTempTableXml constructor in GetColorTempTable and
        /// SaveTempTable; SaveTempTable writes the file only when this flag is true.
        /// </summary>
        private bool _bColorTempTableSuccess = false;
        /// <summary>
        /// true-读取色温表成功
        /// </summary>
        private bool _clrTempFileSuccess = false;
        /// <summary>
        /// 色温路径
        /// </summary>
        private string _colorTempTableFilePath = "";
        /// <summary>
        /// 控制卡信息
        /// </summary>
        private ChipInfo _curChipInfo = null;
        /// <summary>
        /// 是否支持增益且读取成功
        /// </summary>
        private bool _readChipSuccAndSuppGain = false;
        /// <summary>
        /// 屏体序列号
        /// </summary>
        private string _phsicalDisplaySN = "";
        /// <summary>
        /// 屏体名称
        /// </summary>
        private string _scrName = "";
        /// <summary>
        /// 窗体是否通过按钮交互关闭
        /// </summary>
        private bool _isClickButtonCloseFrm = false;

        /// <summary>
        /// 色温是否有更改(修改后将为true,用于关闭时确认是否保存)
        /// </summary>
        private bool _clrTempIsChanged = false;
        #endregion

        #region 公共属性
        /// <summary>
        /// 色温文件地址
        /// </summary>
        public string ColorTempFilePath
        {
            set
            {
                _colorTempTableFilePath = value;
            }
            get
            {
                return _colorTempTableFilePath;
            }
        }
        /// <summary>
        /// 控制卡信息
        /// </summary>
        public ChipInfo CurChipInfo
        {
            set
            {
                _curChipInfo = value;
            }
            get
            {
                return _curChipInfo;
            }
        }

        /// <summary>
        /// Full chip description. GetClrTempStrTable reads its IsNewChip and NewChipGain whenever
        /// ReadChipSuccAndSuppGain is true, so it has to be set before any table conversion in that
        /// mode.
        /// </summary>
        public CurChipInfo CurChipInfoAll
        {
            set
            {
                _curChipInfoAll = value;
            }
            get
            {
                return _curChipInfoAll;
            }
        }

        /// <summary>
        /// 控制卡读取成功并且支持增益
        /// </summary>
        public bool ReadChipSuccAndSuppGain
        {
            set
            {
                _readChipSuccAndSuppGain = value;
            }
            get { return _readChipSuccAndSuppGain; }
        }
        /// <summary>
        /// 屏体序列号
        /// </summary>
        public string PhsicalDisplaySN
        {
            set
            {
                _phsicalDisplaySN = value;
                // The file path must be worked out before GetColorTempTable runs, because that
                // method opens the file at _colorTempTableFilePath; swapping these two calls would
                // load from the previous screen's path.
                SetColorTempConfigInfo(_phsicalDisplaySN);
                GetColorTempTable();
            }
            get
            {
                return _phsicalDisplaySN;
            }
        }
        /// <summary>
        /// 屏体名称
        /// </summary>
        public string ScrName
        {
            set
            {
                _scrName = value;
            }
            get
            {
                return _scrName;
            }
        }
        /// <summary>
        /// 色温表
        /// </summary>
        public ColorTempTable ColorTempTableList 
        {
            set 
            {
                _colorTempTable = value;
            }
            get { return _colorTempTable; }
        }

        /// <summary>
        /// Set either by the constructor that takes a CurChipInfo or by the CurChipInfoAll
        /// property.
        /// </summary>
        private CurChipInfo _curChipInfoAll;
        #endregion

        #region 添加,编译,清空,导出色温,应用色温按钮等...
        #region 添加色温操作
        /// <summary>
        /// Its signature matches AddColorTempInfoIsExist, so that method can re-invoke itself
        /// through Invoke on the UI thread.
        /// </summary>
        private delegate void AddColorTempInfoDelegate(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo, List<OneBrightInfo> addBrightStrList);
        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ConfigColorTempTable()
        {
            // Builds the child controls only; data is loaded later through the PhsicalDisplaySN
            // setter, which calls GetColorTempTable.
            InitializeComponent();
        }
        /// <summary>
        /// 获取色温表
        /// </summary>
        public void GetColorTempTable()
        {
            #region 初始化色温控件
            // Refreshes the control texts and the eight shared grid header strings before the grid
            // is set up.
            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);
            colorTempControl_Config.InitiColorTempControl(85);
            // Columns size to their header text, the user cannot resize them, and the header
            // height is fixed; IsOrder is switched off here, while the designer sets it to true.
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // Makes sure the folder for the file path exists before the XML object is created on
            // it.
            StaticFunction.DetectDirectoryAndCreadte(_colorTempTableFilePath);

            // Opened with the Create flag. A null table or segment list that comes back is
            // replaced with an empty one in InitColorTempControl.
            _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, Xml.XmlFile.XmlFileFlag.Create, out _bColorTempTableSuccess);
            _colorTempTableFile.GetColorTempTableInfo(out _colorTempTable);

            InitColorTempControl();
            #endregion
        }

        /// <summary>
        /// Replaces a null loaded table or segment list with an empty one, hooks the header-click
        /// sort and builds the string table. The flags are reset last, so freshly loaded data
        /// counts as unchanged and the close prompt stays quiet until an edit is made.
        /// </summary>
        private void InitColorTempControl()
        {
            if (_colorTempTable == null)
            {
                _colorTempTable = new ColorTempTable();
            }
            if (_colorTempTable.ColorTempSegmentList == null)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }
            // Removing the handler before adding it keeps a single subscription even when
            // GetColorTempTable runs once per serial-number change; removing a handler that is not
            // attached does nothing.
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick -= ColumnHeadDGV_ColumnHeaderMouseClick;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            GetClrTempStrTable();
            _isClickButtonCloseFrm = false;
            _clrTempIsChanged = false;
        }
        /// <summary>
        /// Re-reads the file into a local object. Only if opening it succeeded does it replace
        /// _colorTempTable and rebuild the string table; if opening failed, the current in-memory
        /// table is kept and just redrawn.
        /// </summary>
        public void UpdateColorTempControl()
        {
            bool bTableSuccess = false;
            ColorTempTableXml _colorTempTableFile1 = new ColorTempTableXml(_colorTempTableFilePath, Xml.XmlFile.XmlFileFlag.Create, out bTableSuccess);
            
            ColorTempTable colorTemTable = null ;
            if (bTableSuccess)
            {
                _colorTempTableFile1.GetColorTempTableInfo(out colorTemTable);

                _colorTempTable = colorTemTable;

                if (_colorTempTable == null)
                {
                    _colorTempTable = new ColorTempTable();
                }
                if (_colorTempTable.ColorTempSegmentList == null)
                {
                    _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
                }

                GetClrTempStrTable();
                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                {
                    colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
                }
            }
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorTempTable"></param>
        public UC_ConfigColorTempTable(ColorTempTable colorTempTable, bool readChipSuccAndSupGain,ChipInfo curChipInfo)
        {
            // Builds the control from a table the caller passes in rather than from a file. A null
            // table or list becomes empty, and the table object itself is shared with the caller,
            // so edits made here change the caller's object.
            InitializeComponent();
            Form_ProfessorSetting.FontAdjuster.Attach(this);
            _readChipSuccAndSuppGain = readChipSuccAndSupGain;
            // This overload does not set _curChipInfoAll, which GetClrTempStrTable consults for
            // the new-chip check when gain is supported.
            _curChipInfo = curChipInfo;

            #region 初始化色温控件
   
            colorTempControl_Config.InitiColorTempControl(85);
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            _colorTempTable = colorTempTable;
            if (_colorTempTable == null)
            {
                _colorTempTable = new ColorTempTable();
            }
            if (_colorTempTable.ColorTempSegmentList == null)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }
            // The handler is added here without the removal step used in InitColorTempControl;
            // FormClosing detaches it.
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            GetClrTempStrTable();
            _isClickButtonCloseFrm = false;
            _clrTempIsChanged = false;
            #endregion
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colorTempTable"></param>
        public UC_ConfigColorTempTable(ColorTempTable colorTempTable, bool readChipSuccAndSupGain, CurChipInfo curChipInfo)
        {
            InitializeComponent();
            Form_ProfessorSetting.FontAdjuster.Attach(this);
            _readChipSuccAndSuppGain = readChipSuccAndSupGain;
            // Keeps the whole chip record for the new-chip gain path and its DriverChipInfo for
            // the older StaticFunction.GetGainPercent path.
            _curChipInfoAll = curChipInfo;
            _curChipInfo = curChipInfo.DriverChipInfo;

            #region 初始化色温控件

            colorTempControl_Config.InitiColorTempControl(85);
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            _colorTempTable = colorTempTable;
            if (_colorTempTable == null)
            {
                _colorTempTable = new ColorTempTable();
            }
            if (_colorTempTable.ColorTempSegmentList == null)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            GetClrTempStrTable();
            _isClickButtonCloseFrm = false;
            _clrTempIsChanged = false;
            #endregion
        }
        #endregion

        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="windowFont"></param>
        /// <returns></returns>
        public bool UpdateFont(Font windowFont)
        {
            // Passes the font to the shared FontAdjuster; the return value is always true.
            Form_ProfessorSetting.FontAdjuster.UpdateFont(windowFont);

            return true;
        }

        #region 更新语言切换
        /// <summary>
        /// 语言切换
        /// </summary>
        /// <param name="fileName"></param>
        private void UpdateLanguage(string fileName)
        {
            // 更新自身
            MultiLanguageUtils.UpdateLanguage(fileName, this);
            // Menu texts are looked up in the language file by key, with the Chinese text as the
            // fallback.
            ToolStripMenuItem_Edit.Text = Form_ProfessorSetting.GetLangControlText("ToolStripMenuItem_Edit", "编辑");
            ToolStripMenuItem_DeleteColorTemp.Text = Form_ProfessorSetting.GetLangControlText("ToolStripMenuItem_DeleteColorTemp", "删除");

            // ColumnHeadFiled is a static array on ColorTempControl, so these eight header texts
            // are shared by every grid instance. Index 0 heads the colour-temperature identifier;
            // indexes 1 to 7 head the brightness value and the six components.
            ColorTempControl.ColumnHeadFiled[0] = Form_ProfessorSetting.GetLangControlText("ColorTemperatureValue", "色温标识");
            ColorTempControl.ColumnHeadFiled[1] = Form_ProfessorSetting.GetLangControlText("BrightValue", "亮度值");
            ColorTempControl.ColumnHeadFiled[2] = Form_ProfessorSetting.GetLangControlText("RedGainPer", "R增益分量");
            ColorTempControl.ColumnHeadFiled[3] = Form_ProfessorSetting.GetLangControlText("GreenGainPer", "G增益分量");
            ColorTempControl.ColumnHeadFiled[4] = Form_ProfessorSetting.GetLangControlText("BlueGainPer", "B增益分量");
            ColorTempControl.ColumnHeadFiled[5] = Form_ProfessorSetting.GetLangControlText("RedBrightPer", "R亮度分量");
            ColorTempControl.ColumnHeadFiled[6] = Form_ProfessorSetting.GetLangControlText("GreenBrightPer", "G亮度分量");
            ColorTempControl.ColumnHeadFiled[7] = Form_ProfessorSetting.GetLangControlText("BlueBrightPer", "B亮度分量");
        }
        #endregion

        #region 色温相关
        /// <summary>
        /// 根据色温表获取字符串形式色温表
        /// </summary>
        private void GetClrTempStrTable()
        {
            // Rebuilds the whole string table from _colorTempTable on each call, one string
            // segment per object segment in the same order.
            _clrTempStrTable = new ColorTempStrTable();
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                {
                    //刷新一个内存
                    _clrTempSegmentStr = new ColorTempStrSegment();

                    _clrTempSegmentStr.ColorTempValue = _colorTempTable.ColorTempSegmentList[i].ColorTempValue;

                    _clrTempSegmentInfTemp = new ColorTempSegment();
                    _clrTempSegmentInfTemp = _colorTempTable.ColorTempSegmentList[i];

                    if (_clrTempSegmentInfTemp == null)
                    {
                        continue;
                    }
                    // Each ColorTempBrightInfo in the segment becomes one display row.
                    for (int j = 0; j < _clrTempSegmentInfTemp.ColorTempBrighInfoList.Count; j++)
                    {
                        _clrTempBrightInfTemp = new ColorTempBrightInfo();                       
                        _clrTempBrightInfTemp = _colorTempTable.ColorTempSegmentList[i].ColorTempBrighInfoList[j];

                        _oneBrightStrInf = new OneBrightInfo();
                        _brightPercentInfo = new OneBrightPercentInfo();

                        // 修改成比例对应的bit需要根据芯片支持增益位而定
                        _brightPercentInfo.RedBrightPercent = _clrTempBrightInfTemp.RedBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
                        // Each brightness component is computed as value * MaxClrTempPercent /
                        // MaxBrightComponent. A component equal to MaxBrightComponent maps to
                        // MaxClrTempPercent and zero maps to zero, and multiplying before dividing
                        // avoids losing the fraction early.
                        _brightPercentInfo.GreenBrightPercent = _clrTempBrightInfTemp.GreenBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
                        _brightPercentInfo.BlueBrightPercent = _clrTempBrightInfTemp.BlueBright * StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;

                        //把一个色温段的里亮度组装一个行
                        if (_readChipSuccAndSuppGain)
                        {
                            // Gain percentages depend on the chip: new chips convert through
                            // NewChipGain, and other chips through StaticFunction.GetGainPercent
                            // with the driver ChipInfo.
                            if (_curChipInfoAll.IsNewChip)
                            {
                                _brightPercentInfo.RedGainPercent = _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.RedGain);
                                _brightPercentInfo.GreenGainPercent = _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.GreenGain);
                                _brightPercentInfo.BlueGainPercent = _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.BlueGain);
                            }
                            else
                            {
                                _brightPercentInfo.RedGainPercent = StaticFunction.GetGainPercent(_curChipInfo, _clrTempBrightInfTemp.RedGain);
                                _brightPercentInfo.GreenGainPercent = StaticFunction.GetGainPercent(_curChipInfo, _clrTempBrightInfTemp.GreenGain);
                                _brightPercentInfo.BlueGainPercent = StaticFunction.GetGainPercent(_curChipInfo, _clrTempBrightInfTemp.BlueGain);
                            }

                        }
                        else
                        {
                            // Without readable chip gain support, every gain column shows the full
                            // MaxClrTempPercent, whatever the stored gain values are.
                            _brightPercentInfo.RedGainPercent = StaticValue.MaxClrTempPercent;
                            _brightPercentInfo.GreenGainPercent = StaticValue.MaxClrTempPercent;
                            _brightPercentInfo.BlueGainPercent = StaticValue.MaxClrTempPercent;
                        }

                        // Combines the raw entry and its percentages into the row strings that the
                        // grid shows.
                        _oneBrightStrInf = StaticFunction.GetClrTempStrByValue(_clrTempBrightInfTemp, _brightPercentInfo);

                        _clrTempSegmentStr.ColorTempBrightList.Add(_oneBrightStrInf);
                    }
                    _clrTempStrTable.ColorTempSegmentList.Add(_clrTempSegmentStr);
                }
            }
         }

        /// <summary>
        /// 对色温表进行排序(行列同时排序)
        /// </summary>
        private void SortColorTempInf()
        {

            // Pulls the grid's current row and column order into _clrTempStrTable, then reorders
            // _colorTempTable to match: first the segments, then the brightness entries inside
            // each segment.
            colorTempControl_Config.GetColorTempTable(ref _clrTempStrTable);
            if (_clrTempStrTable != null && _clrTempStrTable.ColorTempSegmentList != null)
            {
                //先把列排序
                string colorTempStr = "";
                // Example: grid order 6500, 9300 and model order 9300, 6500. At i = 0 the search
                // finds 6500 at j = 1, removes it and inserts it at 0, giving 6500, 9300; at i =
                // 1, 9300 is found at j = 1 and reinserted in the same place.
                for (int i = 0; i < _clrTempStrTable.ColorTempSegmentList.Count; i++)
                {
                    //获取当前表格里的色温
                    colorTempStr = _clrTempStrTable.ColorTempSegmentList[i].ColorTempValue;

                    //按照现在色温在列表中的索引来排序
                    for (int j = 0; j < _colorTempTable.ColorTempSegmentList.Count; j++)
                    {
                        _clrTempSegmentInfTemp = _colorTempTable.ColorTempSegmentList[j];

                        // Identifiers are compared as exact strings. If an identifier is not found
                        // in the model, the model is left untouched for that position.
                        if (_clrTempSegmentInfTemp.ColorTempValue == colorTempStr)
                        {
                            _colorTempTable.ColorTempSegmentList.RemoveAt(j);
                            _colorTempTable.ColorTempSegmentList.Insert(i, _clrTempSegmentInfTemp);
                            break;
                        }
                    }
                }

                //获取一个亮度的值
                byte brighValue = 0;

                // The second pass relies on the first: segment i of the model now matches segment
                // i of the grid, so brightness entries are matched within the same index.
                for (int i = 0; i < _clrTempStrTable.ColorTempSegmentList.Count; i++)
                {
                    _clrTempSegmentStr = _clrTempStrTable.ColorTempSegmentList[i];
                    if (_clrTempSegmentStr == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < _clrTempSegmentStr.ColorTempBrightList.Count; j++)
                    {
                        //获取一个内存里的亮度值
                        brighValue = _clrTempSegmentStr.ColorTempBrightList[j].BrightValue;

                        // Uses the same remove-and-insert move as above, keyed on the byte
                        // BrightValue; when several entries share a value, the first one found
                        // from index 0 is the one moved.
                        for (int k = 0; k < _colorTempTable.ColorTempSegmentList[i].ColorTempBrighInfoList.Count; k++)
                        {
                            _clrTempBrightInfTemp = _colorTempTable.ColorTempSegmentList[i].ColorTempBrighInfoList[k];
                            if (_clrTempBrightInfTemp.BrightValue == brighValue)
                            {
                                _colorTempTable.ColorTempSegmentList[i].ColorTempBrighInfoList.RemoveAt(k);
                                _colorTempTable.ColorTempSegmentList[i].ColorTempBrighInfoList.Insert(j, _clrTempBrightInfTemp);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 色温添加的通知
        /// </summary>
        /// <param name="colorTempStr"></param>
        /// <param name="colorTempInfo"></param>
        /// <param name="addBrightStrList"></param>
        private void FrmAddColorTemp_AddOneColorTempInfoEvent(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo, List<OneBrightInfo> addBrightStrList)
        {
            // Forwards the add event from Frm_AddOneColorTemp to AddColorTempInfoIsExist, which
            // handles calls that arrive off the UI thread.
            AddColorTempInfoIsExist(colorTempStr, colorTempInfo, addBrightStrList);
        }

        /// <summary>
        /// 添加色温段
        /// </summary>
        /// <param name="colorTempStr"></param>
        /// <param name="colorTempInfo"></param>
        /// <param name="addBrightStrList"></param>
        private void AddColorTempInfoIsExist(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo, List<OneBrightInfo> addBrightStrList)
        {
            // Moves the call onto the control's UI thread with a blocking Invoke; the else branch
            // then runs there.
            if (this.InvokeRequired)
            {
                AddColorTempInfoDelegate function = new AddColorTempInfoDelegate(AddColorTempInfoIsExist);
                this.Invoke(function, new object[] { colorTempStr, colorTempInfo, addBrightStrList });
            }
            else
            {
                string noticeStr = "";

                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                {
                    // A table can hold at most eight segments. With eight already present, a
                    // notice is shown and nothing is added, before the inputs are even checked.
                    if (_colorTempTable.ColorTempSegmentList.Count >= 8)
                    {
                        noticeStr = Form_ProfessorSetting.GetLangControlText("ClrTempMaxCntNotice", "色温标识最多只能添加8个!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                        return;
                    }
                }
                // The model and all three inputs must be non-null; otherwise a failure notice is
                // shown and nothing changes.
                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null && colorTempInfo != null && addBrightStrList != null)
                {
                    _clrTempIsChanged = true;
                    _clrTempSegmentInfTemp = new ColorTempSegment();
                    // The caller's lists are stored by reference, not copied, in both the model
                    // segment and the string segment.
                    _clrTempSegmentInfTemp.ColorTempBrighInfoList = colorTempInfo;
                    _clrTempSegmentInfTemp.ColorTempValue = colorTempStr;
                    // The new segment is appended at the end of the model, the string table and
                    // the grid alike, so it gets the same index in all three.
                    _colorTempTable.ColorTempSegmentList.Add(_clrTempSegmentInfTemp);

                    //插入字符串形式的色温
                    _clrTempSegmentStr = new ColorTempStrSegment();
                    _clrTempSegmentStr.ColorTempValue = colorTempStr;
                    _clrTempSegmentStr.ColorTempBrightList = addBrightStrList;
                    
                    if (_clrTempStrTable == null)
                    {
                        _clrTempStrTable = new ColorTempStrTable();
                    }
                    _clrTempStrTable.ColorTempSegmentList.Add(_clrTempSegmentStr);
                    if (colorTempControl_Config == null)
                    {
                        colorTempControl_Config = new ColorTempControl();
                    }

                    colorTempControl_Config.AddColorTempInfo(_clrTempSegmentStr);
                    noticeStr = Form_ProfessorSetting.GetLangControlText("AddClrTempSuccessed", "色温段导入成功!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                    
                    int colorTempValue = 0;
                    // A numeric identifier such as "6500" becomes _colorTempValue, the starting
                    // value that the next Add dialog receives; non-numeric text leaves it
                    // unchanged.
                    bool convertSuccess = int.TryParse(colorTempStr, out colorTempValue);
                    if (convertSuccess)
                    {
                        _colorTempValue = colorTempValue;
                    }
                }
                else
                {
                    noticeStr = Form_ProfessorSetting.GetLangControlText("AddClrTempFailed", "色温段导入失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                }
            }
        }
        #endregion

        #region 色温配置窗体
        /// <summary>
        /// On load, draws the current string table and sizes the columns, then attaches font
        /// adjustment, applies the window font and refreshes the language texts.
        /// </summary>
        private void FrmConfigColorTempTable_Load(object sender, EventArgs e)
        {
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
            }
            // Called with nulls; the resize handler does not read its arguments.
            Frm_ConfigColorTempTable_SizeChanged(null, null);

            Form_ProfessorSetting.AdjusterFontObj.Attach(this);
         
            UpdateFont(Form_ProfessorSetting.WindowsFont);

            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);
        }
        private void Frm_ConfigColorTempTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The save prompt appears only when the table has changed and the close did not come
            // from a button. Cancel stops the close; Yes sets the parent form's DialogResult to OK
            // and No sets it to Cancel.
            if (!_isClickButtonCloseFrm && _clrTempIsChanged)
            {
                string noticeStr = Form_ProfessorSetting.GetLangControlText("ClrTempIsChangedWhetherToSave", "色温表已经被改变,是否保存现有色温表!");
                DialogResult result = CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.YesNoCancel, MessageBoxIconType.None);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    this.ParentForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.ParentForm.DialogResult = DialogResult.Cancel;
                }
            }
            // Detaches the header-click sort so the grid no longer calls back into this control
            // once the close goes ahead.
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick -= ColumnHeadDGV_ColumnHeaderMouseClick;
        }


        /// <summary>
        /// Spreads the grid width, minus the row-head width, evenly over seven columns. Example:
        /// Width 800 and TDRowHeadWidth 115 give 800 &gt; 710, so iColWidth is 685 and each column
        /// gets 685 / 7 = 97 by integer division; at Width 700 nothing changes. Any exception,
        /// including one from a null ParentForm, is swallowed.
        /// </summary>
        private void Frm_ConfigColorTempTable_SizeChanged(object sender, EventArgs e)
        {
            if (colorTempControl_Config == null)
            {
                return;
            }
            try
            {
                if (colorTempControl_Config.ColumnHeadDGV == null)
                {
                    return;
                }
                if (this.ParentForm.WindowState != FormWindowState.Minimized)
                {
                    if (colorTempControl_Config.Width > colorTempControl_Config.TDRowHeadWidth+595)
                    {
                        int iColWidth = colorTempControl_Config.Width - colorTempControl_Config.TDRowHeadWidth;
                        // Expects at least seven grid columns, indexes 0 to 6.
                        for (int i = 0; i < 7; i++)
                        {
                            colorTempControl_Config.ColumnHeadDGV.Columns[i].Width = iColWidth / 7;
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 所有按钮点击事件和增删改事件
        /// <summary>
        /// 添加色温段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_AddColorTempValue_Click(object sender, EventArgs e)
        {
            try
            {
                // New-segment mode: no segment, the current _colorTempValue as the start value,
                // and a true flag. The result arrives through AddOneColorTempInfoEvent rather than
                // the dialog result, and any exception from opening the dialog is ignored.
                Frm_AddOneColorTemp frmAdd = new Frm_AddOneColorTemp(_colorTempTable, _readChipSuccAndSuppGain, null, _curChipInfoAll, _colorTempValue, true);
                frmAdd.AddOneColorTempInfoEvent += FrmAddColorTemp_AddOneColorTempInfoEvent;
                frmAdd.ShowDialog();
            }
            catch
            { }
        }

        private void crystalButton_Edit_Click(object sender, EventArgs e)
        {
            ColorTempSegment segTemp = new ColorTempSegment();
            // The grid row index is used directly as the model index, which relies on the two
            // staying aligned.
            int selectRowIndex = colorTempControl_Config.SelectColorTempSegmentIndex;
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || selectRowIndex < 0 || selectRowIndex >= _colorTempTable.ColorTempSegmentList.Count)
            {
                return;
            }
            segTemp = _colorTempTable.ColorTempSegmentList[selectRowIndex];

            if (segTemp == null || segTemp.ColorTempBrighInfoList == null)
            {
                return;
            }

            // Edit mode: passes the selected segment, 0 and false; the changes are read from the
            // dialog's properties only when it returns OK.
            Frm_AddOneColorTemp frm = new Frm_AddOneColorTemp(_colorTempTable, _readChipSuccAndSuppGain, segTemp, _curChipInfoAll, 0, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string currentColorTemp = "";
                //索引是可能相同的,所以还需要判断色温值是否一致
                colorTempControl_Config.GetColorTempValueByIndex(selectRowIndex, ref currentColorTemp);

                // If the identifier is unchanged, the grid rename is skipped; otherwise
                // ModifySelectColorTempValue must succeed, and a false result shows the failure
                // notice.
                if (currentColorTemp == frm.ColorTempStr || colorTempControl_Config.ModifySelectColorTempValue(frm.ColorTempStr))
                {
                    if (frm.BrightInfoList != null)
                    {
                        _clrTempSegmentInfTemp = new ColorTempSegment();
                        _clrTempSegmentStr = new ColorTempStrSegment();
                        _clrTempSegmentInfTemp.ColorTempBrighInfoList = frm.BrightInfoList;
                        _clrTempSegmentStr.ColorTempBrightList = frm.BrightStrInfList;
                        _clrTempSegmentInfTemp.ColorTempValue = frm.ColorTempStr;
                        _clrTempSegmentStr.ColorTempValue = frm.ColorTempStr;

                        // Replaces the entries at the same index in the model and the string
                        // table, keeping them parallel, then updates the grid row.
                        _colorTempTable.ColorTempSegmentList[selectRowIndex] = _clrTempSegmentInfTemp;
                        _clrTempStrTable.ColorTempSegmentList[selectRowIndex] = _clrTempSegmentStr;
                        if (!colorTempControl_Config.ModifyColorTempSegmentByIndex(selectRowIndex, _clrTempSegmentStr))
                        {
                            string noticeStr = Form_ProfessorSetting.GetLangControlText("ModifyBrightFailed", "亮度信息修改失败!");
                            CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                            return;
                        }
                        int colorTempValue = 0;
                        bool convertSuccess = int.TryParse(frm.ColorTempStr, out colorTempValue);
                        if (convertSuccess)
                        {
                            _colorTempValue = colorTempValue;
                        }
                    }

                    // Marks the table as changed even when the dialog returned no brightness list.
                    _clrTempIsChanged = true;
                }
                else
                {
                    string noticeStr = Form_ProfessorSetting.GetLangControlText("ModifyClrTempFailed", "色温修改失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
                }
            }
        }

        private void crystalButton_ClearAll_Click(object sender, EventArgs e)
        {
            // There is nothing to clear on an empty or missing table, so the confirmation is only
            // asked otherwise.
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || _colorTempTable.ColorTempSegmentList.Count == 0)
            {
                return;
            }
            string noticeStr = "清除所有色温表后色温表将为空，是否继续?";
            noticeStr = Form_ProfessorSetting.GetLangControlText("ClearClrTempNotce", noticeStr);
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
            {
                // Empties the grid, the model and the string table together; the list objects
                // themselves are kept, so anything referring to them sees the cleared state.
                colorTempControl_Config.ClearColorTempTable();
                _colorTempTable.ColorTempSegmentList.Clear();
                _clrTempStrTable.ColorTempSegmentList.Clear();

                _clrTempIsChanged = true;
            }
        }
        private void crystalButton_RemoveColorTemp_Click(object sender, EventArgs e)
        {
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || _colorTempTable.ColorTempSegmentList.Count == 0)
            {
                return;
            }
            string noticeStr = "确定删除选中的色温吗?";
            noticeStr = Form_ProfessorSetting.GetLangControlText("RemoveClrTempNotce", noticeStr);
            if (CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.YesNo, MessageBoxIconType.Question) == DialogResult.Yes)
            {
                // The selection is read after the confirmation; a negative index means no row is
                // selected and nothing is removed.
                int selectRowIndex = colorTempControl_Config.SelectColorTempSegmentIndex;
                if (selectRowIndex < 0)
                {
                    return;
                }
                colorTempControl_Config.DeleteSelectColorTempValue();

                // Removes the same index from the model and the string table as the grid has just
                // deleted.
                _colorTempTable.ColorTempSegmentList.RemoveAt(selectRowIndex);
                _clrTempStrTable.ColorTempSegmentList.RemoveAt(selectRowIndex);

                _clrTempIsChanged = true;
            }
        }
        /// <summary>
        /// 列头被点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColumnHeadDGV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on any column header resyncs the model order to the grid.
            SortColorTempInf();
        }
        #endregion
        #region 右鼠标菜键对应操作
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            // Reuses the Edit button handler; the null arguments are not read.
            crystalButton_Edit_Click(null, null);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_DeleteColorTemp_Click(object sender, EventArgs e)
        {
            // Reuses the Remove button handler, including its confirmation prompt.
            crystalButton_RemoveColorTemp_Click(null, null);
        }

        [DllImport("User32.dll")]
        private static extern bool GetCursorPos(ref POINT lpPoint);
        private struct POINT
        {
            public int X;
            public int Y;
        }

        private void colorTempControl_Config_DGVCRowHeadMouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the Edit/Delete menu, placed at the click point relative
            // to the control that raised the event.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip_rightMouseMenu.Show((Control)sender, e.Location);
            }
        }
        #endregion

        #region 创建文件夹及 色温表 和 配置文件,获取色温值，获取色温表
        /// <summary>
        /// Works out the per-screen folder from the serial text, creates the folder if needed and
        /// sets the table file path inside it.
        /// </summary>
        private void SetColorTempConfigInfo(string screenSn)
        {
            //获取一个文件夹名

            string[] getSn = screenSn.Split('-');

            // The text before the first '-', or the whole string if there is none.
            string getSnValue = getSn[0];

            string folderInfo = "";

            // The per-screen layout applies only to a 16-character prefix followed by exactly one
            // '-' part; anything else uses the prefix alone as the folder name.
            if (!(string.IsNullOrEmpty(getSnValue)) && (getSnValue.Length == 16 && getSn.Length == 2))
            {
                // The suffix is read as hexadecimal and shifted to a 1-based screen number: "0A"
                // gives 10 + 1 = 11. Non-hex text makes Convert.ToInt32 throw FormatException.
                int screenNum = Convert.ToInt32(getSn[1], 16) + 1;

                // The 16 characters are split into four groups of four joined by '-'. For example,
                // 0123456789ABCDEF becomes 0123-4567-89AB-CDEF, and the folder then ends in
                // 0123-4567-89AB-CDEF\Screen11.
                getSnValue = string.Format("{0}-{1}-{2}-{3}", getSnValue.Substring(0, 4), getSnValue.Substring(4, 4), getSnValue.Substring(8, 4), getSnValue.Substring(12, 4));

                folderInfo = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + getSnValue + "\\Screen" + screenNum.ToString();
            }
            else
            {
                folderInfo = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + getSnValue;
            }
            //在该文件夹目录下生成配置文件
            if (!Directory.Exists(folderInfo))
            {
                Directory.CreateDirectory(folderInfo);
            }

            // Every screen folder uses the same file name, CORTEMPFILENAME.
            _colorTempTableFilePath = Path.Combine(folderInfo, CORTEMPFILENAME);
        }
        #endregion

        #region 获取色温值并发送
        /// <summary>
        /// 获取色温
        /// </summary>
        /// <returns></returns>
        private List<string> GetColorTempValue()
        {
            // Collects the identifiers in model order; returns an empty list when the table is
            // null or has no segments.
            List<string> colorTempValue = new List<string>();
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList.Count > 0)
            {
                for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                {
                    colorTempValue.Add(_colorTempTable.ColorTempSegmentList[i].ColorTempValue);
                }
            }
            return colorTempValue;
        }

        #region 保存色温表方法
        /// <summary>
        /// 保存色温表并发送色温列表
        /// </summary>
        public void SaveTempTable()
        {
            _colorTempTable = ColorTempTableList;
            // Opened with the Load flag, unlike the Create flag used when reading; its out value
            // decides whether the write happens.
            _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, Xml.XmlFile.XmlFileFlag.Load, out _bColorTempTableSuccess);
            MonitorClient clientM = MonitorClient.Instance();
            // Reset first, so a failed open or a missing table reports failure to the save button.
            _clrTempFileSuccess = false;
            if (_bColorTempTableSuccess && _colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                bool written = _colorTempTableFile.AddColorTempTable(_colorTempTable);
                // The identifier list is sent for this serial after the write attempt, whether or
                // not the write succeeded.
                clientM.SendColorTempList(_phsicalDisplaySN, GetColorTempValue());
                // The success flag is set only when the file opened and the table was written.
                // The save button reads it to choose its message.
                _clrTempFileSuccess = written;
            }
        }

        /// <summary>
        /// 保存色温表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SaveTempTable_Click(object sender, EventArgs e)
        {
            // SaveTempTable leaves its outcome in _clrTempFileSuccess, which picks the message
            // below.
            SaveTempTable();

            string noticeStr = string.Empty;

            if (_clrTempFileSuccess)
            {
                noticeStr = Form_ProfessorSetting.GetLangControlText("SaveClrTempSuccess", "保存色温表成功!");

                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.None);
            }
            else
            {
                noticeStr = Form_ProfessorSetting.GetLangControlText("LoadClrTempFailed", "载入色温表失败!");
                // A failure uses the topmost warning box; a success uses an ordinary box.
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, noticeStr, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }
        #endregion
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private CrystalButton crystalButton_Add;
        private CrystalButton crystalButton_SaveTempTableToLocal;
        private CrystalButton crystalButton_Edit;
        private CrystalButton crystalButton_ClearAll;
        /// <summary>
        /// Grid control that shows the string table; its row indexes are treated as model indexes
        /// throughout this class.
        /// </summary>
        private ColorTempControl colorTempControl_Config;
        private ContextMenuStrip contextMenuStrip_rightMouseMenu;
        private ToolStripMenuItem ToolStripMenuItem_Edit;
        private ToolStripMenuItem ToolStripMenuItem_DeleteColorTemp;
        private CrystalButton crystalButton_RemoveColorTemp;
        private Label label_Notice;
        private Label label1;
        private Label label2;
        private Label label_SelectedColor;
        private GroupBox groupBox_Notice;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so disposing it also disposes the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the action buttons are anchored along the bottom, the notice box sits
        /// at the top and the grid fills the middle. It wires the button, menu, load, resize and
        /// row-head mouse handlers, so renaming a handler means updating it here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ConfigColorTempTable));
            this.crystalButton_Add = new CrystalButton();
            this.crystalButton_SaveTempTableToLocal = new CrystalButton();
            this.crystalButton_Edit = new CrystalButton();
            this.crystalButton_ClearAll = new CrystalButton();
            this.contextMenuStrip_rightMouseMenu = new ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Edit = new ToolStripMenuItem();
            this.ToolStripMenuItem_DeleteColorTemp = new ToolStripMenuItem();
            this.crystalButton_RemoveColorTemp = new CrystalButton();
            this.label_Notice = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label_SelectedColor = new Label();
            this.groupBox_Notice = new GroupBox();
            this.colorTempControl_Config = new ColorTempControl();
            this.contextMenuStrip_rightMouseMenu.SuspendLayout();
            this.groupBox_Notice.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_Add.AutoEllipsis = true;
            this.crystalButton_Add.BackColor = Color.DodgerBlue;
            this.crystalButton_Add.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Add.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Add.ButtonClickColor = Color.Green;
            this.crystalButton_Add.ButtonCornorRadius = 3;
            this.crystalButton_Add.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Add.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Add.ForeColor = Color.Black;
            this.crystalButton_Add.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Add.IsButtonFoucs = false;
            this.crystalButton_Add.Location = new Point(12, 529);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new Size(60, 30);
            this.crystalButton_Add.TabIndex = 0;
            this.crystalButton_Add.Text = "添加";
            this.crystalButton_Add.Transparency = 50;
            this.crystalButton_Add.UseVisualStyleBackColor = false;
            this.crystalButton_Add.Click += new EventHandler(this.crystalButton_AddColorTempValue_Click);
            // 
            // crystalButton_SaveTempTableToLocal
            // 
            this.crystalButton_SaveTempTableToLocal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.crystalButton_SaveTempTableToLocal.AutoEllipsis = true;
            this.crystalButton_SaveTempTableToLocal.BackColor = Color.DodgerBlue;
            this.crystalButton_SaveTempTableToLocal.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_SaveTempTableToLocal.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_SaveTempTableToLocal.ButtonClickColor = Color.Green;
            this.crystalButton_SaveTempTableToLocal.ButtonCornorRadius = 3;
            this.crystalButton_SaveTempTableToLocal.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_SaveTempTableToLocal.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_SaveTempTableToLocal.ForeColor = Color.Black;
            this.crystalButton_SaveTempTableToLocal.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_SaveTempTableToLocal.IsButtonFoucs = false;
            this.crystalButton_SaveTempTableToLocal.Location = new Point(593, 529);
            this.crystalButton_SaveTempTableToLocal.Name = "crystalButton_SaveTempTableToLocal";
            this.crystalButton_SaveTempTableToLocal.Size = new Size(100, 30);
            this.crystalButton_SaveTempTableToLocal.TabIndex = 6;
            this.crystalButton_SaveTempTableToLocal.Text = "保存到本地";
            this.crystalButton_SaveTempTableToLocal.Transparency = 50;
            this.crystalButton_SaveTempTableToLocal.UseVisualStyleBackColor = false;
            this.crystalButton_SaveTempTableToLocal.Click += new EventHandler(this.crystalButton_SaveTempTable_Click);
            // 
            // crystalButton_Edit
            // 
            this.crystalButton_Edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_Edit.AutoEllipsis = true;
            this.crystalButton_Edit.BackColor = Color.DodgerBlue;
            this.crystalButton_Edit.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_Edit.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_Edit.ButtonClickColor = Color.Green;
            this.crystalButton_Edit.ButtonCornorRadius = 3;
            this.crystalButton_Edit.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_Edit.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_Edit.ForeColor = Color.Black;
            this.crystalButton_Edit.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_Edit.IsButtonFoucs = false;
            this.crystalButton_Edit.Location = new Point(78, 529);
            this.crystalButton_Edit.Name = "crystalButton_Edit";
            this.crystalButton_Edit.Size = new Size(60, 30);
            this.crystalButton_Edit.TabIndex = 1;
            this.crystalButton_Edit.Text = "编辑";
            this.crystalButton_Edit.Transparency = 50;
            this.crystalButton_Edit.UseVisualStyleBackColor = false;
            this.crystalButton_Edit.Click += new EventHandler(this.crystalButton_Edit_Click);
            // 
            // crystalButton_ClearAll
            // 
            this.crystalButton_ClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_ClearAll.AutoEllipsis = true;
            this.crystalButton_ClearAll.BackColor = Color.DodgerBlue;
            this.crystalButton_ClearAll.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_ClearAll.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_ClearAll.ButtonClickColor = Color.Green;
            this.crystalButton_ClearAll.ButtonCornorRadius = 3;
            this.crystalButton_ClearAll.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_ClearAll.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_ClearAll.ForeColor = Color.Black;
            this.crystalButton_ClearAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_ClearAll.IsButtonFoucs = false;
            this.crystalButton_ClearAll.Location = new Point(210, 529);
            this.crystalButton_ClearAll.Name = "crystalButton_ClearAll";
            this.crystalButton_ClearAll.Size = new Size(60, 30);
            this.crystalButton_ClearAll.TabIndex = 3;
            this.crystalButton_ClearAll.Text = "清空";
            this.crystalButton_ClearAll.Transparency = 50;
            this.crystalButton_ClearAll.UseVisualStyleBackColor = false;
            this.crystalButton_ClearAll.Click += new EventHandler(this.crystalButton_ClearAll_Click);
            // 
            // contextMenuStrip_rightMouseMenu
            // 
            this.contextMenuStrip_rightMouseMenu.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItem_Edit, this.ToolStripMenuItem_DeleteColorTemp });
            this.contextMenuStrip_rightMouseMenu.Name = "contextMenuStrip_rightMouseMenu";
            this.contextMenuStrip_rightMouseMenu.Size = new Size(101, 48);
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new Size(100, 22);
            this.ToolStripMenuItem_Edit.Text = "编辑";
            this.ToolStripMenuItem_Edit.Click += new EventHandler(this.ToolStripMenuItem_Edit_Click);
            // 
            // ToolStripMenuItem_DeleteColorTemp
            // 
            this.ToolStripMenuItem_DeleteColorTemp.Name = "ToolStripMenuItem_DeleteColorTemp";
            this.ToolStripMenuItem_DeleteColorTemp.Size = new Size(100, 22);
            this.ToolStripMenuItem_DeleteColorTemp.Text = "删除";
            this.ToolStripMenuItem_DeleteColorTemp.Click += new EventHandler(this.ToolStripMenuItem_DeleteColorTemp_Click);
            // 
            // crystalButton_RemoveColorTemp
            // 
            this.crystalButton_RemoveColorTemp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.crystalButton_RemoveColorTemp.AutoEllipsis = true;
            this.crystalButton_RemoveColorTemp.BackColor = Color.DodgerBlue;
            this.crystalButton_RemoveColorTemp.BottonActivatedColor = Color.LimeGreen;
            this.crystalButton_RemoveColorTemp.ButtonBusyBorderColor = Color.DimGray;
            this.crystalButton_RemoveColorTemp.ButtonClickColor = Color.Green;
            this.crystalButton_RemoveColorTemp.ButtonCornorRadius = 3;
            this.crystalButton_RemoveColorTemp.ButtonFreeBorderColor = Color.DimGray;
            this.crystalButton_RemoveColorTemp.ButtonSelectedColor = Color.LimeGreen;
            this.crystalButton_RemoveColorTemp.ForeColor = Color.Black;
            this.crystalButton_RemoveColorTemp.ImageAlign = ContentAlignment.MiddleLeft;
            this.crystalButton_RemoveColorTemp.IsButtonFoucs = false;
            this.crystalButton_RemoveColorTemp.Location = new Point(144, 529);
            this.crystalButton_RemoveColorTemp.Name = "crystalButton_RemoveColorTemp";
            this.crystalButton_RemoveColorTemp.Size = new Size(60, 30);
            this.crystalButton_RemoveColorTemp.TabIndex = 2;
            this.crystalButton_RemoveColorTemp.Text = "删除";
            this.crystalButton_RemoveColorTemp.Transparency = 50;
            this.crystalButton_RemoveColorTemp.UseVisualStyleBackColor = false;
            this.crystalButton_RemoveColorTemp.Click += new EventHandler(this.crystalButton_RemoveColorTemp_Click);
            // 
            // label_Notice
            // 
            this.label_Notice.AutoEllipsis = true;
            this.label_Notice.Location = new Point(6, 42);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new Size(668, 20);
            this.label_Notice.TabIndex = 42;
            this.label_Notice.Text = "\"添加\" - 添加色温段";
            this.label_Notice.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoEllipsis = true;
            this.label1.Location = new Point(7, 93);
            this.label1.Name = "label1";
            this.label1.Size = new Size(668, 20);
            this.label1.TabIndex = 43;
            this.label1.Text = "\"编辑\" - 编辑选中的色温段(包括删除选中行,清空当前色温段的信息)";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new Size(669, 20);
            this.label2.TabIndex = 44;
            this.label2.Text = "\"删除\" - 删除选中色温段";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_SelectedColor
            // 
            this.label_SelectedColor.AutoEllipsis = true;
            this.label_SelectedColor.Location = new Point(9, 17);
            this.label_SelectedColor.Name = "label_SelectedColor";
            this.label_SelectedColor.Size = new Size(665, 20);
            this.label_SelectedColor.TabIndex = 45;
            this.label_SelectedColor.Text = "选中色温段的色温标识框为黄色";
            this.label_SelectedColor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox_Notice
            // 
            this.groupBox_Notice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_Notice.Controls.Add(this.label_SelectedColor);
            this.groupBox_Notice.Controls.Add(this.label1);
            this.groupBox_Notice.Controls.Add(this.label_Notice);
            this.groupBox_Notice.Controls.Add(this.label2);
            this.groupBox_Notice.ForeColor = Color.Black;
            this.groupBox_Notice.Location = new Point(12, 2);
            this.groupBox_Notice.Name = "groupBox_Notice";
            this.groupBox_Notice.Size = new Size(680, 123);
            this.groupBox_Notice.TabIndex = 46;
            this.groupBox_Notice.TabStop = false;
            this.groupBox_Notice.Text = "操作提示";
            // 
            // colorTempControl_Config
            // 
            this.colorTempControl_Config.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.colorTempControl_Config.BackColor = Color.White;
            this.colorTempControl_Config.BorderStyle = BorderStyle.FixedSingle;
            this.colorTempControl_Config.IsOrder = true;
            this.colorTempControl_Config.ListDataColumn = (System.Collections.ArrayList)resources.GetObject("colorTempControl_Config.ListDataColumn");
            this.colorTempControl_Config.Location = new Point(11, 131);
            this.colorTempControl_Config.Name = "colorTempControl_Config";
            this.colorTempControl_Config.ReadOnly = true;
            this.colorTempControl_Config.Size = new Size(682, 392);
            this.colorTempControl_Config.TabIndex = 41;
            this.colorTempControl_Config.TDRowHeadWidth = 115;
            this.colorTempControl_Config.DGVCRowHeadMouseDown += new MouseEventHandler(this.colorTempControl_Config_DGVCRowHeadMouseDown);
            // 
            // UC_ConfigColorTempTable
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.crystalButton_Edit);
            this.Controls.Add(this.crystalButton_SaveTempTableToLocal);
            this.Controls.Add(this.crystalButton_Add);
            this.Controls.Add(this.colorTempControl_Config);
            this.Controls.Add(this.crystalButton_ClearAll);
            this.Controls.Add(this.crystalButton_RemoveColorTemp);
            this.Controls.Add(this.groupBox_Notice);
            this.DoubleBuffered = true;
            this.ImeMode = ImeMode.KatakanaHalf;
            this.Name = "UC_ConfigColorTempTable";
            this.Size = new Size(704, 563);
            this.Load += new EventHandler(this.FrmConfigColorTempTable_Load);
            this.SizeChanged += new EventHandler(this.Frm_ConfigColorTempTable_SizeChanged);
            this.contextMenuStrip_rightMouseMenu.ResumeLayout(false);
            this.groupBox_Notice.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

     }   

}  
