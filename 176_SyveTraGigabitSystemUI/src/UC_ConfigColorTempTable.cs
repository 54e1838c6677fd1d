/*
 * Edits the colour-temperature table of one display inside a WinForms user control. The table is
 * held twice. _colorTempTable holds the raw segments, each a colour-temperature string with
 * brightness entries made of RGB gain and brightness values. _clrTempStrTable holds the
 * display-ready percentage form that colorTempControl_Config shows. Setting PhsicalDisplaySN
 * derives a file path from the serial, reads the XML file and builds the display table; the
 * constructors take a table directly instead. The add, edit, delete, clear and header-sort
 * handlers change the grid and both tables together, and SaveTempTable overwrites the file and
 * sends the segment names to MonitorClient.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComputeCommon;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using static Nova.Xml.XmlFile;

#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Each edit keeps three views in step: the raw segment list, the string segment list and the
    /// grid rows. Segment i in one list is meant to be segment i in the others, because edit and
    /// delete use a single index into all three.
    /// </summary>
    public class UC_ConfigColorTempTable : UserControl
    {
        /// <summary>
        /// 颜色表
        /// </summary>
        private ColorTempTable _colorTempTable;

        /// <summary>
        /// These are scratch fields. GetClrTempStrTable, SortColorTempInf and the edit handlers
        /// overwrite them on each loop pass or call, so a value read here only means something
        /// inside the method that last set it.
        /// </summary>
        private ColorTempSegment _clrTempSegmentInfTemp;
        private ColorTempBrightInfo _clrTempBrightInfTemp;
        private ColorTempStrTable _clrTempStrTable;
        private ColorTempStrSegment _clrTempSegmentStr;
        private OneBrightInfo _oneBrightStrInf;
        private OneBrightPercentInfo _brightPercentInfo;

        /// <summary>
        /// 颜色表文件
        /// </summary>
        private ColorTempTableXml _colorTempTableFile;

        /// <summary>
        /// 读取颜色表是否成功
        /// </summary>
        private bool _bColorTempTableSuccess;

        /// <summary>
        /// 初始化颜色表表格
        /// </summary>
        private static String[] ClrTempColumnHeaderText = new string[] { "亮度值", "R增益分量", "G增益分量",
            "B增益分量", "R亮度分量", "G亮度分量", "B亮度分量"};

        /// <summary>
        /// 添加色温信息委托
        /// </summary>
        private delegate void AddColorTempInfoDelegate(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo,
                                                       List<OneBrightInfo> addBrightStrList);

        /// <summary>
        /// 色温文件存储文件绝对路径
        /// </summary>
        private string _colorTempTableFilePath = "";

        /// <summary>
        /// 色温文件存储文件绝对路径
        /// </summary>
        public string ColorTempFilePath
        {
            get { return _colorTempTableFilePath; }
            // Setting the path does not reload anything. GetColorTempTable, UpdateColorTempControl
            // and SaveTempTable read it later, and the PhsicalDisplaySN setter overwrites it with
            // a path derived from the serial.
            set { _colorTempTableFilePath = value; }
        }

        /// <summary>
        /// 色温文件存储文件的名称
        /// </summary>
        public readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";

        /// <summary>
        /// 是否保存色温表到本地
        /// </summary>
        private bool _clrTempFileSuccess;

        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipInfo _curChipInfo;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipInfo CurChipInfo
        {
            get { return _curChipInfo; }
            // GetClrTempStrTable uses this chip when the chip-gain path is active and
            // _curChipInfoAll is not flagged as a new chip. The CurChipInfo constructor fills it
            // from DriverChipInfo.
            set { _curChipInfo = value; }
        }

        /// <summary>
        /// 当前芯片类型
        /// </summary>
        private CurChipInfo _curChipInfoAll;

        /// <summary>
        /// 当前芯片类型
        /// </summary>
        public CurChipInfo CurChipInfoAll
        {
            get { return _curChipInfoAll; }
            // GetClrTempStrTable dereferences this whenever _readChipSuccAndSuppGain is true, and
            // the add and edit dialogs receive it. The constructor that takes a ChipInfo does not
            // assign it.
            set { _curChipInfoAll = value; }
        }

        /// <summary>
        /// 是否需要输入增益值
        /// </summary>
        private bool _readChipSuccAndSuppGain;

        /// <summary>
        /// 是否需要输入增益值
        /// </summary>
        public bool ReadChipSuccAndSuppGain
        {
            // When this is false, GetClrTempStrTable shows every gain percentage as
            // StaticValue.MaxClrTempPercent instead of converting the stored gains.
            get { return _readChipSuccAndSuppGain; }
            set { _readChipSuccAndSuppGain = value; }
        }

        /// <summary>
        /// 显示屏序列号
        /// </summary>
        private string _phsicalDisplaySN = "";

        /// <summary>
        /// 显示屏序列号
        /// </summary>
        public string PhsicalDisplaySN
        {
            get { return _phsicalDisplaySN; }
            set
            {
                _phsicalDisplaySN = value;
                // The order matters. SetColorTempConfigInfo must set _colorTempTableFilePath
                // before GetColorTempTable opens that file, or the table would be read from the
                // previous or empty path.
                SetColorTempConfigInfo(_phsicalDisplaySN);
                GetColorTempTable();
            }
        }

        /// <summary>
        /// 当前屏幕名称
        /// </summary>
        private string _scrName = "";

        /// <summary>
        /// 当前屏幕名称
        /// </summary>
        public string ScrName
        {
            get { return _scrName; }
            set { _scrName = value; }
        }

        /// <summary>
        /// 用户是否点击了帮助或取消按钮，关闭的窗口
        /// </summary>
        private bool _isClickButtonCloseFrm;

        /// <summary>
        /// 色温表是否进行了修改
        /// </summary>
        private bool _clrTempIsChanged;

        /// <summary>
        /// 当前色温段颜色数据
        /// </summary>
        public ColorTempTable ColorTempTableList
        {
            get { return _colorTempTable; }
            // Setting this swaps the raw table only. _clrTempStrTable and the grid are not rebuilt
            // here, so they keep showing the old segments until GetClrTempStrTable runs and the
            // grid is updated.
            set { _colorTempTable = value; }
        }

        /// <summary>
        /// 色温数值，进入色温配置界面默认值
        /// </summary>
        private int _colorTempValue = 10100;

        private IContainer components;
        private CrystalButton crystalButton_Add;
        private CrystalButton crystalButton_SaveTempTableToLocal;
        private CrystalButton crystalButton_Edit;
        private CrystalButton crystalButton_ClearAll;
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
        /// 颜色表构造函数
        /// </summary>
        public UC_ConfigColorTempTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取色温表
        /// </summary>
        public void GetColorTempTable()
        {
            // UpdateLanguage fills the static ColorTempControl.ColumnHeadFiled texts before the
            // grid is initialised, so the header text is already translated at setup.
            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);
            colorTempControl_Config.InitiColorTempControl(85);
            // Columns size to their header text, and users may resize neither the columns nor the
            // header height. Frm_ConfigColorTempTable_SizeChanged sets the widths itself.
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode =
                        DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            //判断标定文件是否存在，不能存在则生成
            StaticFunction.DetectDirectoryAndCreadte(_colorTempTableFilePath);
            //查看色温文件是否存在
            _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, XmlFileFlag.ReadOnly, out _bColorTempTableSuccess);
            // GetColorTempTableInfo fills _colorTempTable from the XML. InitColorTempControl then
            // replaces a null table or null segment list with an empty one, so a missing or empty
            // file gives an empty table.
            _colorTempTableFile.GetColorTempTableInfo(out _colorTempTable);

            InitColorTempControl();
        }

        /// <summary>
        /// 初始化色温控件数据
        /// </summary>
        private void InitColorTempControl()
        {
            // Later handlers index and add to ColorTempSegmentList without null checks. This
            // normalising to an empty table and list is what keeps them from failing.
            if (null == _colorTempTable)
            {
                _colorTempTable = new ColorTempTable();
            }

            if (null == _colorTempTable.ColorTempSegmentList)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }

            //mouse click event
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick -= ColumnHeadDGV_ColumnHeaderMouseClick;
            // The handler is removed and then added. GetColorTempTable runs again each time
            // PhsicalDisplaySN is set, and removing first keeps one subscription instead of
            // several. Removing a handler that was never added does nothing.
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            // Rebuilds the display table from the freshly loaded raw table. The grid itself is
            // filled later by the Load handler or UpdateColorTempControl.
            GetClrTempStrTable();

            // A new load counts as unchanged, so the close prompt only appears after a later add,
            // edit, delete or clear.
            _isClickButtonCloseFrm = false;

            _clrTempIsChanged = false;
        }

        /// <summary>
        /// 更新色温控件中色温表
        /// </summary>
        public void UpdateColorTempControl()
        {
            // Re-reads the table file from _colorTempTableFilePath. In-memory data is replaced
            // only when the file opens successfully.
            bool bGetTable;
            ColorTempTableXml clrTable = new ColorTempTableXml(_colorTempTableFilePath, XmlFileFlag.ReadOnly, out bGetTable);
            ColorTempTable clrTableTemp = null;
            if (bGetTable)
            {
                clrTable.GetColorTempTableInfo(out clrTableTemp);
                // This replaces the table wholesale, so unsaved edits are lost. The two null
                // checks below restore the empty-table rule that InitColorTempControl keeps.
                _colorTempTable = clrTableTemp;
                if (null == _colorTempTable)
                {
                    _colorTempTable = new ColorTempTable();
                }

                if (null == _colorTempTable.ColorTempSegmentList)
                {
                    _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
                }
                GetClrTempStrTable();
                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
                {
                    colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
                }
            }

            // If the file could not be opened, this still pushes the current in-memory display
            // table to the grid unchanged.
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
            }
        }

        /// <summary>
        /// 颜色表构造函数
        /// </summary>
        /// <param name="colorTempTable">亮度信息</param>
        /// <param name="readChipSuccAndSupGain"></param>
        /// <param name="curChipInfo"></param>
        public UC_ConfigColorTempTable(ColorTempTable colorTempTable, bool readChipSuccAndSupGain, ChipInfo curChipInfo)
        {
            // This constructor takes the table from the caller instead of a file.
            // _colorTempTableFilePath stays empty until ColorTempFilePath or PhsicalDisplaySN is
            // set, so saving before that uses an empty path.
            InitializeComponent();

            Form_ProfessorSetting.FontAdjuster.Attach(this);

            _readChipSuccAndSuppGain = readChipSuccAndSupGain;

            _curChipInfo = curChipInfo;

            //初略化色温控件
            colorTempControl_Config.InitiColorTempControl(85);
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode =
                        DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // The caller's table object is stored as it is, not copied. Adds, edits and deletes
            // here therefore change the caller's segment list too.
            _colorTempTable = colorTempTable;
            if (null == _colorTempTable)
            {
                _colorTempTable = new ColorTempTable();
            }

            if (null == _colorTempTable.ColorTempSegmentList)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }

            //mouse click event
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            GetClrTempStrTable();

            _isClickButtonCloseFrm = false;

            _clrTempIsChanged = false;
        }

        /// <summary>
        /// 颜色表构造函数
        /// </summary>
        /// <param name="colorTempTable">亮度信息</param>
        /// <param name="readChipSuccAndSupGain"></param>
        /// <param name="curChipInfo"></param>
        public UC_ConfigColorTempTable(ColorTempTable colorTempTable, bool readChipSuccAndSupGain, CurChipInfo curChipInfo)
        {
            InitializeComponent();

            Form_ProfessorSetting.FontAdjuster.Attach(this);

            _readChipSuccAndSuppGain = readChipSuccAndSupGain;

            _curChipInfoAll = curChipInfo;

            // curChipInfo must not be null, because its DriverChipInfo is read here. The whole
            // object goes to _curChipInfoAll for the new-chip gain path and the dialogs, and
            // DriverChipInfo becomes the chip used for the other gain path.
            _curChipInfo = curChipInfo.DriverChipInfo;

            //初略化色温控件
            colorTempControl_Config.InitiColorTempControl(85);
            colorTempControl_Config.ColumnHeadDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            colorTempControl_Config.ColumnHeadDGV.AllowUserToResizeColumns = false;
            colorTempControl_Config.IsOrder = false;
            colorTempControl_Config.ColumnHeadDGV.ColumnHeadersHeightSizeMode =
                        DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            _colorTempTable = colorTempTable;
            if (null == _colorTempTable)
            {
                _colorTempTable = new ColorTempTable();
            }

            if (null == _colorTempTable.ColorTempSegmentList)
            {
                _colorTempTable.ColorTempSegmentList = new List<ColorTempSegment>();
            }

            //mouse click event
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick += ColumnHeadDGV_ColumnHeaderMouseClick;

            GetClrTempStrTable();

            _isClickButtonCloseFrm = false;

            _clrTempIsChanged = false;
        }

        /// <summary>
        /// 所有控件的字体跟随主窗体字体变化
        /// </summary>
        /// <param name="windowFont">字体</param>
        /// <returns></returns>
        public bool UpdateFont(Font windowFont)
        {
            // The font change goes through the shared adjuster that the constructors attached. The
            // result is always true.
            Form_ProfessorSetting.FontAdjuster.UpdateFont(windowFont);

            return true;
        }

        /// <summary>
        /// 更新控件语言中文和英文
        /// </summary>
        /// <param name="fileName"></param>
        private void UpdateLanguage(string fileName)
        {
            // MultiLanguageUtils translates the controls it handles. The menu items and the grid
            // header texts are then set explicitly, each with a Chinese fallback.
            MultiLanguageUtils.UpdateLanguage(fileName, this);

            ToolStripMenuItem_Edit.Text = Form_ProfessorSetting.GetLangControlText("ToolStripMenuItem_Edit", "编辑");
            ToolStripMenuItem_DeleteColorTemp.Text = Form_ProfessorSetting.GetLangControlText("ToolStripMenuItem_DeleteColorTemp", "删除");

            // ColumnHeadFiled is reached through the type name, so these eight texts are set on
            // ColorTempControl itself rather than on this grid instance. Slot 0 is the
            // colour-temperature label, and slots 1 to 7 follow the seven entries of
            // ClrTempColumnHeaderText.
            ColorTempControl.ColumnHeadFiled[0] = Form_ProfessorSetting.GetLangControlText("ColorTemperatureValue", "色温标识");
            ColorTempControl.ColumnHeadFiled[1] = Form_ProfessorSetting.GetLangControlText("BrightValue", "亮度值");
            ColorTempControl.ColumnHeadFiled[2] = Form_ProfessorSetting.GetLangControlText("RedGainPer", "R增益分量");
            ColorTempControl.ColumnHeadFiled[3] = Form_ProfessorSetting.GetLangControlText("GreenGainPer", "G增益分量");
            ColorTempControl.ColumnHeadFiled[4] = Form_ProfessorSetting.GetLangControlText("BlueGainPer", "B增益分量");
            ColorTempControl.ColumnHeadFiled[5] = Form_ProfessorSetting.GetLangControlText("RedBrightPer", "R亮度分量");
            ColorTempControl.ColumnHeadFiled[6] = Form_ProfessorSetting.GetLangControlText("GreenBrightPer", "G亮度分量");
            ColorTempControl.ColumnHeadFiled[7] = Form_ProfessorSetting.GetLangControlText("BlueBrightPer", "B亮度分量");
        }

        /// <summary>
        /// 获取色温表转换到字符串
        /// </summary>
        private void GetClrTempStrTable()
        {
            // Rebuilds _clrTempStrTable from scratch out of _colorTempTable. Each raw brightness
            // entry becomes one display entry, whose brightness and gain components are given as
            // percentages.
            _clrTempStrTable = new ColorTempStrTable();
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                for (int segIndex = 0; segIndex < _colorTempTable.ColorTempSegmentList.Count; segIndex++)
                {
                    _clrTempSegmentStr = new ColorTempStrSegment();
                    _clrTempSegmentStr.ColorTempValue = _colorTempTable.ColorTempSegmentList[segIndex].ColorTempValue;
                    _clrTempSegmentInfTemp = new ColorTempSegment();
                    // The segment created on the line above is discarded at once in favour of the
                    // list element. A null element is skipped entirely, and the display table then
                    // holds fewer segments than the raw one.
                    _clrTempSegmentInfTemp = _colorTempTable.ColorTempSegmentList[segIndex];
                    if (null != _clrTempSegmentInfTemp)
                    {
                        // ColorTempBrighInfoList is read without a null check, so every non-null
                        // segment needs a list, even an empty one.
                        for (int clrBright = 0; clrBright < _clrTempSegmentInfTemp.ColorTempBrighInfoList.Count;
                            clrBright++)
                        {
                            _clrTempBrightInfTemp = new ColorTempBrightInfo();
                            _clrTempBrightInfTemp = _colorTempTable.ColorTempSegmentList[segIndex].ColorTempBrighInfoList[clrBright];
                            _oneBrightStrInf = new OneBrightInfo();
                            _brightPercentInfo = new OneBrightPercentInfo();

                            // Multiplying before dividing scales the raw value to a percentage. A
                            // component equal to StaticValue.MaxBrightComponent gives
                            // StaticValue.MaxClrTempPercent, and 0 gives 0.
                            _brightPercentInfo.RedBrightPercent = _clrTempBrightInfTemp.RedBright *
                                StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
                            _brightPercentInfo.GreenBrightPercent = _clrTempBrightInfTemp.GreenBright *
                                StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;
                            _brightPercentInfo.BlueBrightPercent = _clrTempBrightInfTemp.BlueBright *
                                   StaticValue.MaxClrTempPercent / StaticValue.MaxBrightComponent;

                            // Gains are converted only when the chip was read and supports gain.
                            // New chips convert through NewChipGain.NewChipGain.GetGainPercent,
                            // and other chips through StaticFunction.GetGainPercent with
                            // _curChipInfo.
                            if (_readChipSuccAndSuppGain)
                            {
                                if (_curChipInfoAll.IsNewChip)
                                {
                                    _brightPercentInfo.RedGainPercent =
                                        _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.
                                                                                                     RedGain);
                                    _brightPercentInfo.GreenGainPercent =
                                        _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.
                                                                                                     GreenGain);
                                    _brightPercentInfo.BlueGainPercent =
                                        _curChipInfoAll.NewChipGain.NewChipGain.GetGainPercent(_clrTempBrightInfTemp.
                                                                                                     BlueGain);
                                }
                                else
                                {
                                    _brightPercentInfo.RedGainPercent = StaticFunction.GetGainPercent(_curChipInfo,
                                                                                                            _clrTempBrightInfTemp.
                                                                                                                RedGain);
                                    _brightPercentInfo.GreenGainPercent = StaticFunction.GetGainPercent(_curChipInfo,
                                                                                                              _clrTempBrightInfTemp.
                                                                                                                  GreenGain);
                                    _brightPercentInfo.BlueGainPercent = StaticFunction.GetGainPercent(_curChipInfo,
                                                                                                             _clrTempBrightInfTemp.
                                                                                                                 BlueGain);
                                }
                            }
                            else
                            {
                                // Without chip gain support all three gains show as full scale,
                                // whatever the raw gain values are.
                                _brightPercentInfo.RedGainPercent = StaticValue.MaxClrTempPercent;
                                _brightPercentInfo.GreenGainPercent = StaticValue.MaxClrTempPercent;
                                _brightPercentInfo.BlueGainPercent = StaticValue.MaxClrTempPercent;
                            }

                            // StaticFunction.GetClrTempStrByValue combines the raw entry with the
                            // percentages into one display row. The OneBrightInfo created earlier
                            // in this pass is replaced by this result.
                            _oneBrightStrInf = StaticFunction.GetClrTempStrByValue(_clrTempBrightInfTemp,
                                                                                        _brightPercentInfo);
                            _clrTempSegmentStr.ColorTempBrightList.Add(_oneBrightStrInf);
                        }

                        // The segment is added after all its brightness rows, so the display
                        // segment order follows the raw list order, minus skipped nulls.
                        _clrTempStrTable.ColorTempSegmentList.Add(_clrTempSegmentStr);
                    }
                }
            }
        }

        /// <summary>
        /// 必须按照顺序，获取数据的正确性
        /// </summary>
        private void SortColorTempInf()
        {
            // Pulls the grid's current order into _clrTempStrTable, which is replaced through ref.
            // The raw table is then reordered to match, so the grid and the stored data keep the
            // same segment and row order.
            colorTempControl_Config.GetColorTempTable(ref _clrTempStrTable);

            // Segments are matched by ColorTempValue. For position segIndex the matching raw
            // segment is removed and inserted at segIndex. Example: raw [A,B,C] and grid [C,A,B].
            // At step 0, C at index 2 moves to 0, giving [C,A,B], and the later steps move
            // nothing.
            if (_clrTempStrTable != null && _clrTempStrTable.ColorTempSegmentList != null)
            {
                string clrValue = "";
                byte brightValue = 0;
                for (int segIndex = 0; segIndex < _clrTempStrTable.ColorTempSegmentList.Count; segIndex++)
                {
                    // If two segments share a name, the first match in the whole raw list is the
                    // one moved.
                    clrValue = _clrTempStrTable.ColorTempSegmentList[segIndex].ColorTempValue;
                    for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                    {
                        _clrTempSegmentInfTemp = _colorTempTable.ColorTempSegmentList[i];
                        if (_clrTempSegmentInfTemp.ColorTempValue == clrValue)
                        {
                            _colorTempTable.ColorTempSegmentList.RemoveAt(i);
                            _colorTempTable.ColorTempSegmentList.Insert(segIndex, _clrTempSegmentInfTemp);
                            break;
                        }
                    }
                }

                // Second pass: inside each segment, brightness entries are reordered by
                // BrightValue with the same remove-and-insert step. This assumes the raw segment
                // at segIndex now holds the segment the grid shows at segIndex.
                for (int segIndex = 0; segIndex < _clrTempStrTable.ColorTempSegmentList.Count; segIndex++)
                {
                    _clrTempSegmentStr = _clrTempStrTable.ColorTempSegmentList[segIndex];
                    if (null != _clrTempSegmentStr)
                    {
                        for (int i = 0; i < _clrTempSegmentStr.ColorTempBrightList.Count; i++)
                        {
                            brightValue = _clrTempSegmentStr.ColorTempBrightList[i].BrightValue;
                            for (int j = 0; j < _colorTempTable.ColorTempSegmentList[segIndex].ColorTempBrighInfoList.Count;
                            j++)
                            {
                                _clrTempBrightInfTemp = _colorTempTable.ColorTempSegmentList[segIndex].ColorTempBrighInfoList[j];
                                // Only the first raw entry with a matching BrightValue moves.
                                // Entries whose value appears nowhere in the grid drift to the end
                                // of the list.
                                if (_clrTempBrightInfTemp.BrightValue == brightValue)
                                {
                                    _colorTempTable.ColorTempSegmentList[segIndex].ColorTempBrighInfoList.RemoveAt(j);
                                    _colorTempTable.ColorTempSegmentList[segIndex].ColorTempBrighInfoList.Insert(i,
                                                                                                                    _clrTempBrightInfTemp);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 监听进入色温配置界面向界面添加色温事件
        /// </summary>
        /// <param name="colorTempStr">色温界面添加色温</param>
        /// <param name="colorTempInfo">通过事件传递新的色温信息</param>
        /// <param name="addBrightStrList">色温最大信息列表</param>
        private void FrmAddColorTemp_AddOneColorTempInfoEvent(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo,
                                                                List<OneBrightInfo> addBrightStrList)
        {
            // Raised by the add dialog for each imported segment. The work is left to
            // AddColorTempInfoIsExist so that thread marshalling happens in one place.
            AddColorTempInfoIsExist(colorTempStr, colorTempInfo, addBrightStrList);
        }

        /// <summary>
        /// 子多线程向界面添加色温信息
        /// </summary>
        /// <param name="colorTempStr">色温字符串</param>
        /// <param name="colorTempInfo">色温信息</param>
        /// <param name="addBrightStrList">色温字符串信息</param>
        private void AddColorTempInfoIsExist(string colorTempStr, List<ColorTempBrightInfo> colorTempInfo,
                                                List<OneBrightInfo> addBrightStrList)
        {
            // Off the UI thread, the else branch re-enters this method through Invoke. Invoke
            // waits until the UI thread has run it, so the grid and lists change only on the UI
            // thread.
            if (!InvokeRequired)
            {
                string retString = "";
                // At most 8 segments are allowed. This check runs before the input null check, so
                // a full table reports the limit even for empty input.
                if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null
                    && _colorTempTable.ColorTempSegmentList.Count >= 8)
                {
                    retString = Form_ProfessorSetting.GetLangControlText("ClrTempMaxCntNotice", "色温标识最多只能添加8个!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK,
                                                    MessageBoxIconType.None);
                    return;
                }

                // The segment lists and both inputs must be present. Otherwise nothing is changed
                // and an import-failed message is shown.
                if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null ||
                    colorTempInfo == null || addBrightStrList == null)
                {
                    retString = Form_ProfessorSetting.GetLangControlText("AddClrTempFailed", "色温段导入失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK,
                                                    MessageBoxIconType.None);
                    return;
                }

                // The table is marked as changed before the add completes, so any exit from here
                // on counts as an edit.
                _clrTempIsChanged = true;

                _clrTempSegmentInfTemp = new ColorTempSegment();
                // The lists passed in by the dialog are stored directly in the new raw and display
                // segments. Later changes to those lists through the dialog would show up here.
                _clrTempSegmentInfTemp.ColorTempBrighInfoList = colorTempInfo;
                _clrTempSegmentInfTemp.ColorTempValue = colorTempStr;
                _colorTempTable.ColorTempSegmentList.Add(_clrTempSegmentInfTemp);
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

                retString = Form_ProfessorSetting.GetLangControlText("AddClrTempSuccessed", "色温段导入成功!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK,
                                                MessageBoxIconType.None);

                // A numeric name becomes the default value passed to the next add dialog,
                // replacing the initial 10100. A non-numeric name leaves the previous default in
                // place.
                int iColorTempValue = 0;
                if (int.TryParse(colorTempStr, out iColorTempValue))
                {
                    _colorTempValue = iColorTempValue;
                }
            }
            else
            {
                //调用自己进行界面更新
                SyveTra.GigabitSystem.UI.UC_ConfigColorTempTable.AddColorTempInfoDelegate employeeDelegate =
                    AddColorTempInfoIsExist;
                // Marshals the same three arguments through AddColorTempInfoDelegate, whose
                // signature matches this method.
                Invoke(employeeDelegate, colorTempStr, colorTempInfo, addBrightStrList);
            }
        }

        /// <summary>
        /// 色温配置界面，
        /// 进入窗体时，对界面的相关内容进行初始化
        /// （加载界面已有的色温信息）
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void FrmConfigColorTempTable_Load(object sender, EventArgs e)
        {
            //对界面相关参数进行初始化
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList != null)
            {
                // On Load the display table built by a constructor or by GetColorTempTable is
                // pushed into the grid. Before this the grid shows no segments.
                colorTempControl_Config.UpdateColorTempTable(_clrTempStrTable);
            }

            // Calls the size handler with null arguments to lay out the columns once. The handler
            // reads neither argument.
            Frm_ConfigColorTempTable_SizeChanged(null, null);
            // Font and language are applied after the grid is filled, so the translated header
            // texts and the current window font also cover the loaded rows.
            Form_ProfessorSetting.AdjusterFontObj.Attach(this);
            UpdateFont(Form_ProfessorSetting.WindowsFont);
            UpdateLanguage(Form_ProfessorSetting.LanguageFileName);
        }

        /// <summary>
        /// 色温配置界面
        /// 关闭界面时，进行数据更新
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void Frm_ConfigColorTempTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the close did not come from a button and the table has changed.
            // Otherwise closing goes ahead silently.
            if (!_isClickButtonCloseFrm)
            {
                //色温表修改了，需要提示用户是否需要进行保存操作
                if (_clrTempIsChanged)
                {
                    string retString = Form_ProfessorSetting.GetLangControlText("ClrTempIsChangedWhetherToSave",
                        "色温表已经被改变,是否保存现有色温表!");
                    DialogResult diag = CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "",
                                                         MessageBoxButtons.YesNoCancel, MessageBoxIconType.None);
                    // Cancel keeps the window open. Yes and No set the parent form's DialogResult
                    // to OK and Cancel, for the caller to decide whether to keep the table.
                    if (DialogResult.Cancel == diag)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (DialogResult.Yes == diag)
                    {
                        ParentForm.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        ParentForm.DialogResult = DialogResult.Cancel;
                    }
                }
            }

            // Detaches the header-click sort handler when closing proceeds, including when no
            // prompt was shown.
            colorTempControl_Config.ColumnHeadDGV.ColumnHeaderMouseClick -= ColumnHeadDGV_ColumnHeaderMouseClick;
        }

        /// <summary>
        /// 色温配置界面，
        ///当窗体大小被改变时，对内部的色温界面的列头大小进行改变
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void Frm_ConfigColorTempTable_SizeChanged(object sender, EventArgs e)
        {
            // Splits the width beside the row header evenly over the seven data columns.
            // ParentForm is null until the control sits on a form; the exception that causes is
            // caught and logged.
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

                // Resizing happens only beyond 595 pixels plus the row-header width. At the
                // designer width of 682 with TDRowHeadWidth 115 the limit is 710, so the default
                // layout is left as it is.
                if (ParentForm.WindowState != FormWindowState.Minimized
                    && colorTempControl_Config.Width > colorTempControl_Config.TDRowHeadWidth + 595)
                {
                    // Example: Width 822 and TDRowHeadWidth 115 give 707. Integer division by 7
                    // makes each column 101 wide.
                    int totalWidth = colorTempControl_Config.Width - colorTempControl_Config.TDRowHeadWidth;

                    for (int i = 0; i < ClrTempColumnHeaderText.Length; i++)
                    {
                        // Only columns 0 to 6 are sized. ClrTempColumnHeaderText is used only for
                        // its length here.
                        colorTempControl_Config.ColumnHeadDGV.Columns[i].Width
                            = totalWidth / ClrTempColumnHeaderText.Length;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
            }
        }

        /// <summary>
        /// 监听添加色温事件
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_AddColorTempValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the add dialog with the current table, no segment to edit, the last used
                // colour-temperature value and true. Each segment the dialog reports comes back
                // through AddOneColorTempInfoEvent.
                Frm_AddOneColorTemp frmAddColorTemp = new Frm_AddOneColorTemp(_colorTempTable, _readChipSuccAndSuppGain,
                                                                        null, _curChipInfoAll, _colorTempValue, true);
                // The handler is attached before ShowDialog because the dialog raises the event
                // while it is still open.
                frmAddColorTemp.AddOneColorTempInfoEvent += FrmAddColorTemp_AddOneColorTempInfoEvent;
                frmAddColorTemp.ShowDialog();
            }
            catch
            { }
        }

        /// <summary>
        /// 按键用于编辑预览框当前行的内容
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_Edit_Click(object sender, EventArgs e)
        {
            ColorTempSegment temp = new ColorTempSegment();
            // The selection must index into the raw table. Negative or out-of-range selections
            // return without opening the dialog.
            int selectIndex = colorTempControl_Config.SelectColorTempSegmentIndex;
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null || selectIndex < 0 ||
                selectIndex >= _colorTempTable.ColorTempSegmentList.Count)
            {
                return;
            }

            temp = _colorTempTable.ColorTempSegmentList[selectIndex];
            if (null != temp && null != temp.ColorTempBrighInfoList)
            {
                // The selected raw segment is passed in for editing, with 0 and false in place of
                // the add mode's default value and flag.
                Frm_AddOneColorTemp frmAddColorTemp = new Frm_AddOneColorTemp(_colorTempTable, _readChipSuccAndSuppGain,
                                                                        temp, _curChipInfoAll, 0, false);
                if (frmAddColorTemp.ShowDialog() == DialogResult.OK)
                {
                    string selectClrValue = "";
                    // Reads the grid's current name for the selected row. The grid is asked to
                    // rename, in ModifySelectColorTempValue, only when the dialog changed the
                    // name.
                    colorTempControl_Config.GetColorTempValueByIndex(selectIndex, ref selectClrValue);
                    // If the grid refuses the rename, nothing is changed and a modify-failed
                    // message is shown.
                    if (selectClrValue == frmAddColorTemp.ColorTempStr
                        || colorTempControl_Config.ModifySelectColorTempValue(frmAddColorTemp.ColorTempStr))
                    {
                        // When the dialog returns no BrightInfoList, the segment lists are left as
                        // they were, even though the grid may already show the new name.
                        if (frmAddColorTemp.BrightInfoList != null)
                        {
                            _clrTempSegmentInfTemp = new ColorTempSegment();
                            _clrTempSegmentStr = new ColorTempStrSegment();
                            _clrTempSegmentInfTemp.ColorTempBrighInfoList = frmAddColorTemp.BrightInfoList;
                            _clrTempSegmentStr.ColorTempBrightList = frmAddColorTemp.BrightStrInfList;
                            _clrTempSegmentInfTemp.ColorTempValue = frmAddColorTemp.ColorTempStr;
                            _clrTempSegmentStr.ColorTempValue = frmAddColorTemp.ColorTempStr;
                            // The raw and display lists are both replaced at the same index. This
                            // relies on the two lists having matching segment order.
                            _colorTempTable.ColorTempSegmentList[selectIndex] = _clrTempSegmentInfTemp;
                            _clrTempStrTable.ColorTempSegmentList[selectIndex] = _clrTempSegmentStr;
                            // If the grid row cannot be updated, the method returns here. At this
                            // point both lists already hold the new segment, and _clrTempIsChanged
                            // is not set.
                            if (!colorTempControl_Config.ModifyColorTempSegmentByIndex(selectIndex, _clrTempSegmentStr))
                            {
                                string retString = Form_ProfessorSetting.GetLangControlText("ModifyBrightFailed", "亮度信息修改失败!");
                                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "",
                                                                MessageBoxButtons.OK, MessageBoxIconType.None);
                                return;
                            }
                        }

                        // A numeric edited name also becomes the default value for the next add
                        // dialog.
                        int iColorTempValue = 0;
                        if (int.TryParse(frmAddColorTemp.ColorTempStr, out iColorTempValue))
                        {
                            _colorTempValue = iColorTempValue;
                        }

                        _clrTempIsChanged = true;
                    }
                    else
                    {
                        string retString = Form_ProfessorSetting.GetLangControlText("ModifyClrTempFailed", "色温修改失败!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK,
                                                        MessageBoxIconType.None);
                    }
                }
            }
        }

        /// <summary>
        /// 监听清空预览框中的数据的响应事件
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_ClearAll_Click(object sender, EventArgs e)
        {
            // An empty or missing table returns without asking. Otherwise the user must confirm
            // with Yes.
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null ||
                _colorTempTable.ColorTempSegmentList.Count == 0)
            {
                return;
            }

            string retString = "清除所有色温表后色温表将为空，是否继续?";
            retString = Form_ProfessorSetting.GetLangControlText("ClearClrTempNotce", retString);
            if (DialogResult.Yes ==
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.YesNo,
                                                MessageBoxIconType.Question))
            {
                // Clears the grid, the raw list and the display list together. _clrTempStrTable
                // must already exist here.
                colorTempControl_Config.ClearColorTempTable();
                _colorTempTable.ColorTempSegmentList.Clear();
                _clrTempStrTable.ColorTempSegmentList.Clear();
                _clrTempIsChanged = true;
            }
        }

        /// <summary>
        /// 监听删除选中色温段的响应事件
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_RemoveColorTemp_Click(object sender, EventArgs e)
        {
            if (_colorTempTable == null || _colorTempTable.ColorTempSegmentList == null ||
                _colorTempTable.ColorTempSegmentList.Count == 0)
            {
                return;
            }

            string retString = "确定删除选中的色温吗?";
            retString = Form_ProfessorSetting.GetLangControlText("RemoveClrTempNotce", retString);
            if (DialogResult.Yes ==
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.YesNo,
                                                MessageBoxIconType.Question))
            {
                // The selection is read after the confirmation. A negative index means nothing is
                // selected, and nothing is deleted.
                int selectIndex = colorTempControl_Config.SelectColorTempSegmentIndex;
                if (selectIndex < 0)
                {
                    return;
                }
                // The grid deletes its selected row, and the same index is then removed from both
                // lists, so all three stay aligned.
                colorTempControl_Config.DeleteSelectColorTempValue();
                _colorTempTable.ColorTempSegmentList.RemoveAt(selectIndex);
                _clrTempStrTable.ColorTempSegmentList.RemoveAt(selectIndex);
                _clrTempIsChanged = true;
            }
        }

        /// <summary>
        /// 对表头排序
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void ColumnHeadDGV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any header click syncs the raw table to the grid's current order, whichever column
            // was clicked.
            SortColorTempInf();
        }

        /// <summary>
        /// 用于计算光标位置的结构体
        /// </summary>
        private struct POINT
        {
            /// <summary>
            /// Two 32-bit ints in declaration order, matching the Win32 POINT layout that
            /// GetCursorPos fills through ref.
            /// </summary>
            public int X;
            public int Y;
        }

        /// <summary>
        /// 获取光标位置API
        /// </summary>
        /// <param name="lpPoint">位置</param>
        /// <returns>是否成功</returns>
        [DllImport("User32.dll")]
        private static extern bool GetCursorPos(ref POINT lpPoint);

        /// <summary>
        /// 编辑选中的色温,弹出“编辑色温”窗体
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void ToolStripMenuItem_Edit_Click(object sender, EventArgs e)
        {
            // Reuses the edit button's logic. That handler reads neither argument, so nulls are
            // enough.
            crystalButton_Edit_Click(null, null);
        }

        /// <summary>
        /// 删除选中的色温
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void ToolStripMenuItem_DeleteColorTemp_Click(object sender, EventArgs e)
        {
            crystalButton_RemoveColorTemp_Click(null, null);
        }

        /// <summary>
        /// 色温列表的右键菜单
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void colorTempControl_Config_DGVCRowHeadMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens only for a right click on a row header, at the click point
                // relative to the control that raised the event.
                contextMenuStrip_rightMouseMenu.Show((System.Windows.Forms.Control)sender, e.Location);
            }
        }

        /// <summary>
        /// 色温配置文件保存到指定路径
        /// </summary>
        /// <param name="screenSn">序列号</param>
        private void SetColorTempConfigInfo(string screenSn)
        {
            // Split throws on a null serial. An empty serial leaves sn[0] empty, so the folder is
            // the config folder itself.
            string[] sn = screenSn.Split('-');
            string realSn = sn[0];
            string dirPath = String.Empty;
            // The special layout applies only to a 16-character serial with exactly one dash. The
            // part after the dash is read as hexadecimal, and Convert.ToInt32 throws if it is not
            // valid hex.
            if (!String.IsNullOrEmpty(realSn) && (realSn.Length == 16 && sn.Length == 2))
            {
                // Example: "0123456789ABCDEF-1" gives screenIndex 2 and the folder
                // "0123-4567-89AB-CDEF\Screen2" under BRIGHT_ADJUST_TOOL_CONFIG_FOLDER.
                int screenIndex = Convert.ToInt32(sn[1], 16) + 1;
                realSn = string.Format("{0}-{1}-{2}-{3}", realSn.Substring(0, 4), realSn.Substring(4, 4),
                    realSn.Substring(8, 4), realSn.Substring(12, 4));
                dirPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + realSn + "\\Screen" + screenIndex;
            }
            else
                dirPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + realSn;

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);//创建指定的文件夹
            }

            // Every display and screen folder holds its table in a file with the same name,
            // CORTEMPFILENAME.
            _colorTempTableFilePath = Path.Combine(dirPath, CORTEMPFILENAME);
        }

        /// <summary>
        /// 得到当前的色温值列表
        /// </summary>
        /// <returns>当前的色温值列表</returns>
        private List<string> GetColorTempValue()
        {
            List<string> colorTable = new List<string>();
            // Returns the segment names in the current raw order. The result is empty when the
            // table is null or has no segments.
            if (_colorTempTable != null && _colorTempTable.ColorTempSegmentList.Count > 0)
            {
                for (int i = 0; i < _colorTempTable.ColorTempSegmentList.Count; i++)
                {
                    colorTable.Add(_colorTempTable.ColorTempSegmentList[i].ColorTempValue);
                }
            }
            return colorTable;
        }

        public void SaveTempTable()
        {
            _colorTempTable = ColorTempTableList;
            // Opening in Overwrite mode happens before the null check below.
            // _bColorTempTableSuccess records whether this open succeeded.
            _colorTempTableFile = new ColorTempTableXml(_colorTempTableFilePath, XmlFileFlag.Overwrite, out _bColorTempTableSuccess);
            MonitorClient monitorClient = MonitorClient.Instance();
            _clrTempFileSuccess = false;
            // With no table or segment list, nothing is written or sent, and _clrTempFileSuccess
            // stays false.
            if (null != _colorTempTable && null != _colorTempTable.ColorTempSegmentList)
            {
                //保存色温信息
                bool written = _colorTempTableFile.AddColorTempTable(_colorTempTable);
                // The segment names are sent to the client from MonitorClient.Instance() for this
                // serial, whatever the write result was.
                monitorClient.SendColorTempList(_phsicalDisplaySN, GetColorTempValue());
                _clrTempFileSuccess = _bColorTempTableSuccess && written;
            }
        }

        /// <summary>
        /// 保存色温表按钮响应事件
        /// </summary>
        /// <param name="sender">事件来源对象</param>
        /// <param name="e">事件参数</param>
        private void crystalButton_SaveTempTable_Click(object sender, EventArgs e)
        {
            SaveTempTable();

            string retString = string.Empty;
            // The message depends on _clrTempFileSuccess, which SaveTempTable sets from this
            // save's open and write results.
            if (_clrTempFileSuccess)
            {
                retString = Form_ProfessorSetting.GetLangControlText("SaveClrTempSuccess", "保存色温表成功!");
                CustomMessageBox.ShowCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK,
                                                 MessageBoxIconType.None);
            }
            else
            {
                retString = Form_ProfessorSetting.GetLangControlText("LoadClrTempFailed", "载入色温表失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, retString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The context menu was created with the components container, so disposing the
            // container here also disposes the menu.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_ConfigColorTempTable));
            crystalButton_Add = new CrystalButton();
            crystalButton_SaveTempTableToLocal = new CrystalButton();
            crystalButton_Edit = new CrystalButton();
            crystalButton_ClearAll = new CrystalButton();
            contextMenuStrip_rightMouseMenu = new ContextMenuStrip(components);
            ToolStripMenuItem_Edit = new ToolStripMenuItem();
            ToolStripMenuItem_DeleteColorTemp = new ToolStripMenuItem();
            crystalButton_RemoveColorTemp = new CrystalButton();
            label_Notice = new Label();
            label1 = new Label();
            label2 = new Label();
            label_SelectedColor = new Label();
            groupBox_Notice = new GroupBox();
            colorTempControl_Config = new ColorTempControl();
            contextMenuStrip_rightMouseMenu.SuspendLayout();
            groupBox_Notice.SuspendLayout();
            SuspendLayout();

            // crystalButton_Add
            crystalButton_Add.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_Add.AutoEllipsis = true;
            crystalButton_Add.BackColor = Color.DodgerBlue;
            crystalButton_Add.BottonActivatedColor = Color.LimeGreen;
            crystalButton_Add.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_Add.ButtonClickColor = Color.Green;
            crystalButton_Add.ButtonCornorRadius = 3;
            crystalButton_Add.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_Add.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_Add.ForeColor = Color.Black;
            crystalButton_Add.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_Add.IsButtonFoucs = false;
            crystalButton_Add.Location = new Point(12, 529);
            crystalButton_Add.Name = "crystalButton_Add";
            crystalButton_Add.Size = new Size(60, 30);
            crystalButton_Add.TabIndex = 0;
            crystalButton_Add.Text = "添加";
            crystalButton_Add.Transparency = 50;
            crystalButton_Add.UseVisualStyleBackColor = false;
            crystalButton_Add.Click += crystalButton_AddColorTempValue_Click;

            // crystalButton_SaveTempTableToLocal
            crystalButton_SaveTempTableToLocal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            crystalButton_SaveTempTableToLocal.AutoEllipsis = true;
            crystalButton_SaveTempTableToLocal.BackColor = Color.DodgerBlue;
            crystalButton_SaveTempTableToLocal.BottonActivatedColor = Color.LimeGreen;
            crystalButton_SaveTempTableToLocal.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_SaveTempTableToLocal.ButtonClickColor = Color.Green;
            crystalButton_SaveTempTableToLocal.ButtonCornorRadius = 3;
            crystalButton_SaveTempTableToLocal.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_SaveTempTableToLocal.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_SaveTempTableToLocal.ForeColor = Color.Black;
            crystalButton_SaveTempTableToLocal.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_SaveTempTableToLocal.IsButtonFoucs = false;
            crystalButton_SaveTempTableToLocal.Location = new Point(593, 529);
            crystalButton_SaveTempTableToLocal.Name = "crystalButton_SaveTempTableToLocal";
            crystalButton_SaveTempTableToLocal.Size = new Size(100, 30);
            crystalButton_SaveTempTableToLocal.TabIndex = 6;
            crystalButton_SaveTempTableToLocal.Text = "保存到本地";
            crystalButton_SaveTempTableToLocal.Transparency = 50;
            crystalButton_SaveTempTableToLocal.UseVisualStyleBackColor = false;
            crystalButton_SaveTempTableToLocal.Click += crystalButton_SaveTempTable_Click;

            // crystalButton_Edit
            crystalButton_Edit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_Edit.AutoEllipsis = true;
            crystalButton_Edit.BackColor = Color.DodgerBlue;
            crystalButton_Edit.BottonActivatedColor = Color.LimeGreen;
            crystalButton_Edit.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_Edit.ButtonClickColor = Color.Green;
            crystalButton_Edit.ButtonCornorRadius = 3;
            crystalButton_Edit.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_Edit.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_Edit.ForeColor = Color.Black;
            crystalButton_Edit.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_Edit.IsButtonFoucs = false;
            crystalButton_Edit.Location = new Point(78, 529);
            crystalButton_Edit.Name = "crystalButton_Edit";
            crystalButton_Edit.Size = new Size(60, 30);
            crystalButton_Edit.TabIndex = 1;
            crystalButton_Edit.Text = "编辑";
            crystalButton_Edit.Transparency = 50;
            crystalButton_Edit.UseVisualStyleBackColor = false;
            crystalButton_Edit.Click += crystalButton_Edit_Click;

            // crystalButton_ClearAll
            crystalButton_ClearAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_ClearAll.AutoEllipsis = true;
            crystalButton_ClearAll.BackColor = Color.DodgerBlue;
            crystalButton_ClearAll.BottonActivatedColor = Color.LimeGreen;
            crystalButton_ClearAll.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_ClearAll.ButtonClickColor = Color.Green;
            crystalButton_ClearAll.ButtonCornorRadius = 3;
            crystalButton_ClearAll.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_ClearAll.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_ClearAll.ForeColor = Color.Black;
            crystalButton_ClearAll.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_ClearAll.IsButtonFoucs = false;
            crystalButton_ClearAll.Location = new Point(210, 529);
            crystalButton_ClearAll.Name = "crystalButton_ClearAll";
            crystalButton_ClearAll.Size = new Size(60, 30);
            crystalButton_ClearAll.TabIndex = 3;
            crystalButton_ClearAll.Text = "清空";
            crystalButton_ClearAll.Transparency = 50;
            crystalButton_ClearAll.UseVisualStyleBackColor = false;
            crystalButton_ClearAll.Click += crystalButton_ClearAll_Click;

            // contextMenuStrip_rightMouseMenu
            contextMenuStrip_rightMouseMenu.Items.AddRange(new ToolStripItem[] { ToolStripMenuItem_Edit, ToolStripMenuItem_DeleteColorTemp });
            contextMenuStrip_rightMouseMenu.Name = "contextMenuStrip_rightMouseMenu";
            contextMenuStrip_rightMouseMenu.Size = new Size(101, 48);

            // ToolStripMenuItem_Edit
            ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            ToolStripMenuItem_Edit.Size = new Size(100, 22);
            ToolStripMenuItem_Edit.Text = "编辑";
            ToolStripMenuItem_Edit.Click += ToolStripMenuItem_Edit_Click;

            // ToolStripMenuItem_DeleteColorTemp
            ToolStripMenuItem_DeleteColorTemp.Name = "ToolStripMenuItem_DeleteColorTemp";
            ToolStripMenuItem_DeleteColorTemp.Size = new Size(100, 22);
            ToolStripMenuItem_DeleteColorTemp.Text = "删除";
            ToolStripMenuItem_DeleteColorTemp.Click += ToolStripMenuItem_DeleteColorTemp_Click;

            // crystalButton_RemoveColorTemp
            crystalButton_RemoveColorTemp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            crystalButton_RemoveColorTemp.AutoEllipsis = true;
            crystalButton_RemoveColorTemp.BackColor = Color.DodgerBlue;
            crystalButton_RemoveColorTemp.BottonActivatedColor = Color.LimeGreen;
            crystalButton_RemoveColorTemp.ButtonBusyBorderColor = Color.DimGray;
            crystalButton_RemoveColorTemp.ButtonClickColor = Color.Green;
            crystalButton_RemoveColorTemp.ButtonCornorRadius = 3;
            crystalButton_RemoveColorTemp.ButtonFreeBorderColor = Color.DimGray;
            crystalButton_RemoveColorTemp.ButtonSelectedColor = Color.LimeGreen;
            crystalButton_RemoveColorTemp.ForeColor = Color.Black;
            crystalButton_RemoveColorTemp.ImageAlign = ContentAlignment.MiddleLeft;
            crystalButton_RemoveColorTemp.IsButtonFoucs = false;
            crystalButton_RemoveColorTemp.Location = new Point(144, 529);
            crystalButton_RemoveColorTemp.Name = "crystalButton_RemoveColorTemp";
            crystalButton_RemoveColorTemp.Size = new Size(60, 30);
            crystalButton_RemoveColorTemp.TabIndex = 2;
            crystalButton_RemoveColorTemp.Text = "删除";
            crystalButton_RemoveColorTemp.Transparency = 50;
            crystalButton_RemoveColorTemp.UseVisualStyleBackColor = false;
            crystalButton_RemoveColorTemp.Click += crystalButton_RemoveColorTemp_Click;

            // label_Notice
            label_Notice.AutoEllipsis = true;
            label_Notice.Location = new Point(6, 42);
            label_Notice.Name = "label_Notice";
            label_Notice.Size = new Size(668, 20);
            label_Notice.TabIndex = 42;
            label_Notice.Text = "\"添加\" - 添加色温段";
            label_Notice.TextAlign = ContentAlignment.MiddleLeft;

            // label1
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoEllipsis = true;
            label1.Location = new Point(7, 93);
            label1.Name = "label1";
            label1.Size = new Size(668, 20);
            label1.TabIndex = 43;
            label1.Text = "\"编辑\" - 编辑选中的色温段(包括删除选中行,清空当前色温段的信息)";

            // label2
            label2.AutoEllipsis = true;
            label2.Location = new Point(6, 67);
            label2.Name = "label2";
            label2.Size = new Size(669, 20);
            label2.TabIndex = 44;
            label2.Text = "\"删除\" - 删除选中色温段";
            label2.TextAlign = ContentAlignment.MiddleLeft;

            // label_SelectedColor
            label_SelectedColor.AutoEllipsis = true;
            label_SelectedColor.Location = new Point(9, 17);
            label_SelectedColor.Name = "label_SelectedColor";
            label_SelectedColor.Size = new Size(665, 20);
            label_SelectedColor.TabIndex = 45;
            label_SelectedColor.Text = "选中色温段的色温标识框为黄色";
            label_SelectedColor.TextAlign = ContentAlignment.MiddleLeft;

            // groupBox_Notice
            groupBox_Notice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox_Notice.Controls.Add(label_SelectedColor);
            groupBox_Notice.Controls.Add(label1);
            groupBox_Notice.Controls.Add(label_Notice);
            groupBox_Notice.Controls.Add(label2);
            groupBox_Notice.ForeColor = Color.Black;
            groupBox_Notice.Location = new Point(12, 2);
            groupBox_Notice.Name = "groupBox_Notice";
            groupBox_Notice.Size = new Size(680, 123);
            groupBox_Notice.TabIndex = 46;
            groupBox_Notice.TabStop = false;
            groupBox_Notice.Text = "操作提示";

            // colorTempControl_Config
            colorTempControl_Config.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            colorTempControl_Config.BackColor = Color.White;
            colorTempControl_Config.BorderStyle = BorderStyle.FixedSingle;
            colorTempControl_Config.IsOrder = true;
            colorTempControl_Config.ListDataColumn = (System.Collections.ArrayList)resources.GetObject("colorTempControl_Config.ListDataColumn");
            colorTempControl_Config.Location = new Point(11, 131);
            colorTempControl_Config.Name = "colorTempControl_Config";
            colorTempControl_Config.ReadOnly = true;
            colorTempControl_Config.Size = new Size(682, 392);
            colorTempControl_Config.TabIndex = 41;
            colorTempControl_Config.TDRowHeadWidth = 115;
            colorTempControl_Config.DGVCRowHeadMouseDown += colorTempControl_Config_DGVCRowHeadMouseDown;

            // UC_ConfigColorTempTable
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.AliceBlue;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(crystalButton_Edit);
            Controls.Add(crystalButton_SaveTempTableToLocal);
            Controls.Add(crystalButton_Add);
            Controls.Add(colorTempControl_Config);
            Controls.Add(crystalButton_ClearAll);
            Controls.Add(crystalButton_RemoveColorTemp);
            Controls.Add(groupBox_Notice);
            DoubleBuffered = true;
            ImeMode = ImeMode.KatakanaHalf;
            Name = "UC_ConfigColorTempTable";
            Size = new Size(704, 563);
            Load += FrmConfigColorTempTable_Load;
            SizeChanged += Frm_ConfigColorTempTable_SizeChanged;
            contextMenuStrip_rightMouseMenu.ResumeLayout(false);
            groupBox_Notice.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
