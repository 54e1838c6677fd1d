/*
 * Loads a scan-board parameter file (an XML .rcfg table) into a ScanBoardProperty and shows its
 * module, cascade and card timing values in labels. A load starts in one of two ways: the browse
 * button, which reports the outcome in message boxes, or the ParameterFilePath setter, which loads
 * silently. Both go through ParseFileInfo, which deserializes the file, copies the result into the
 * shared _scanbordProperty field and then calls UpdateDisplayInfo. UpdateDisplayInfo formats the
 * labels and calls InitDisplayControl to reveal them. UpdateDisplayInfo reads the chip dictionary
 * and field frequency that only the two-argument constructor stores, so that constructor must be
 * used before any file is parsed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// User control that keeps one ScanBoardProperty loaded from a parameter table and exposes a
    /// copy of it through ScanBordPropertyFromFile.
    /// </summary>
    public class UC_TVCardCapability : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parameterless constructor that only builds the controls; _curChipInfoDict stays null and
        /// _fieldFrequence stays 0.
        /// </summary>
        public UC_TVCardCapability()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the chip info dictionary and field frequency for later use by UpdateDisplayInfo.
        /// </summary>
        public UC_TVCardCapability(Dictionary<ChipType, ChipInfo> curChipInfoDict, int fieldFrequence)
        {
            InitializeComponent();
            _curChipInfoDict = curChipInfoDict;
            _fieldFrequence = fieldFrequence;

            // Both groups stay disabled until a file with a driver chip type found in the
            // dictionary has been displayed.
            groupBox_ScanBordProperty.Enabled = false;
            groupBox_TVCardProperty.Enabled = false;
            // Hides every value label and unit label so the designer placeholder texts are not
            // seen before a file loads.
            InitDisplayControl(false, false, false);
        }

        #region 支持多语言
        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="fileName"></param>
        public void UpdateLanguage(string fileName)
        {
            // The text tables are static, so each call rewrites them for every instance of the
            // control; each lookup passes the current entry as its fallback, so a missing key
            // keeps that entry.
            ScanBordDataDirect[0] = Frm_TVScreenConfig.GetLangControlText("DataDirectHorizontal", ScanBordDataDirect[0]);
            ScanBordDataDirect[1] = Frm_TVScreenConfig.GetLangControlText("DataDirectVertical", ScanBordDataDirect[1]);
            ScanBordDataDirect[2] = Frm_TVScreenConfig.GetLangControlText("Unknown", ScanBordDataDirect[2]);

            OEPolarity[0] = Frm_TVScreenConfig.GetLangControlText("OEPolarityHigh", OEPolarity[0]);
            OEPolarity[1] = Frm_TVScreenConfig.GetLangControlText("OEPolarityLow", OEPolarity[1]);
            OEPolarity[2] = Frm_TVScreenConfig.GetLangControlText("Unknown", OEPolarity[2]);

            CascadeDiretion[0] = Frm_TVScreenConfig.GetLangControlText("CascadeDiretionRightToLeft", CascadeDiretion[0]);
            CascadeDiretion[1] = Frm_TVScreenConfig.GetLangControlText("CascadeDiretionLeftToRight", CascadeDiretion[1]);
            CascadeDiretion[2] = Frm_TVScreenConfig.GetLangControlText("CascadeDiretionDownToUp", CascadeDiretion[2]);
            CascadeDiretion[3] = Frm_TVScreenConfig.GetLangControlText("CascadeDiretionUpToDown", CascadeDiretion[3]);
            CascadeDiretion[4] = Frm_TVScreenConfig.GetLangControlText("Unknown", CascadeDiretion[4]);

            ScanMode[0] = Frm_TVScreenConfig.GetLangControlText("ScanModeStatic", ScanMode[0]);
            // Rebuilds entries 1 to 15 (the array holds 17), leaving entry 0 (static) and entry 16
            // (unsupported) to the separate lookups; for example i = 3 gives "1/4" followed by the
            // localized suffix.
            for (int i = 1; i < ScanMode.Length - 1; i++)
            {
                ScanMode[i] = "1/" + (i + 1).ToString() + Frm_TVScreenConfig.GetLangControlText("ScanModeType", "扫描");
            }
            // Entry 16 is the last slot and holds the text for an unsupported scan type.
            ScanMode[16] = Frm_TVScreenConfig.GetLangControlText("ScanModeUnknown", ScanMode[16]);

            GrayMode[0] = Frm_TVScreenConfig.GetLangControlText("GrayModeLowLight", GrayMode[0]);
            GrayMode[1] = Frm_TVScreenConfig.GetLangControlText("GrayModeNormal", GrayMode[1]);
            GrayMode[2] = Frm_TVScreenConfig.GetLangControlText("GrayModeHighLight", GrayMode[2]);
            GrayMode[3] = Frm_TVScreenConfig.GetLangControlText("Unknown", GrayMode[3]);
        }
        #endregion

        #region 参数配置界面事件响应
        /// <summary>
        /// 加载灯板性能参数界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_TVCardCapability_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打开参数表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ParameterTable_Click(object sender, EventArgs e)
        {
            // 创建文件对话框
            string strRcfgFilter = "(*.rcfg) | *.rcfg |";
            // The four pieces are joined into "caption(*.rcfg) | *.rcfg |all files(*.*) | *.*",
            // which gives two description and pattern pairs for the dialog.
            string strAllFilter = "(*.*) | *.*";
            string strCaption = Frm_TVScreenConfig.GetLangControlText("parametertable", "参数表!");
            string strAllFile = Frm_TVScreenConfig.GetLangControlText("AllFile", "所有文件!");
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = (strCaption + strRcfgFilter + strAllFile + strAllFilter);

            // 如果 改变了结果
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            textBox_ParameterTable.Text = openFileDialog.FileName;
            // Passing false makes ParseFileInfo report success or failure in message boxes.
            ParseFileInfo(false);
        }

        /// <summary>
        /// 预览走线表格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_PreviewRunLineTable_Click(object sender, EventArgs e)
        {
            // Opens the preview with the module property of the currently stored board data, shown
            // modally; the using block disposes the form when it closes.
            using (Frm_PreviewRunLineTable previewRunLineTableFormat = new Frm_PreviewRunLineTable(_scanbordProperty.StandardLedModuleProp))
            {
                previewRunLineTableFormat.ShowDialog();
            }
        }
        #endregion

        #region 类属性、变量

        /// <summary>
        /// 灯板性能参数
        /// </summary>
        public ScanBoardProperty ScanBordPropertyFromFile
        {
            // Hands out the result of Clone on the stored object rather than the field itself, so
            // callers get a separate object to work with.
            get
            {
                return (ScanBoardProperty)_scanbordProperty.Clone();
            }
        }

        /// <summary>
        /// 返回配置文件的名称
        /// </summary>
        public string ParameterFilePath
        {
            get
            {
                // Returns whatever is in the path box, which may have been typed by hand or may
                // name a file that failed to parse.
                return textBox_ParameterTable.Text;
            }
            set
            {
                // An empty or missing path is only logged, and the path box keeps its previous
                // text.
                if (value == "" || !File.Exists(value))
                {
                    SystemLogCtrl.Info("文件路径不存在！");
                    return;
                }

                this.textBox_ParameterTable.Text = value;
                // Passing true loads silently: failures are logged, and no message box is shown.
                ParseFileInfo(true);
            }
        }

        /// <summary>
        /// 灯板性能参数
        /// </summary>
        private ScanBoardProperty _scanbordProperty = new ScanBoardProperty();

        /// <summary>
        /// 设备当前的状态信息集合
        /// </summary>
        private Dictionary<Common.ChipType, Common.ChipInfo> _curChipInfoDict = null;

        /// <summary>
        /// 原始场频参数
        /// </summary>
        private int _fieldFrequence = 0;

        /// <summary>
        /// 类名
        /// </summary>
        private readonly string CLASS_NAME = "UC_TVCardCapability";

        /// <summary>
        /// 灯板数据方向
        /// </summary>
        private static string[] ScanBordDataDirect = { "水平", "垂直", "未知" };

        /// <summary>
        /// OE极性
        /// </summary>
        private static string[] OEPolarity = { "高有效", "低有效", "未知" };

        /// <summary>
        /// 级联方向描述
        /// </summary>
        private static string[] CascadeDiretion = { "从右到左", "从左到右", "从下到上", "从上到下", "未知" };

        /// <summary>
        /// 扫描方式
        /// </summary>
        private static string[] ScanMode = { "静态", "1/2扫描", "1/3扫描", "1/4扫描", "1/5扫描", "1/6扫描", "1/7扫描", "1/8扫描", "1/9扫描", "1/10扫描", "1/11扫描", "1/12扫描", "1/13扫描", "1/14扫描", "1/15扫描", "1/16扫描", "不支持的扫描方式" };

        /// <summary>
        /// 灰度模式
        /// </summary>
        private static string[] GrayMode = { "低亮", "正常", "高亮", "未知" };

        /// <summary>
        /// 解析xml返回的正常对象字符串的开始部分
        /// </summary>
        private static string NormalInfoBeginStr = ": >>>>";

        /// <summary>
        /// 解析xml返回的错误对象字符串的开始部分
        /// </summary>
        private static string SeriousErrorBeginStr = ":@@@@@@@@";

        /// <summary>
        /// 解析xml返回的正常对象字符串的类名与信息的分隔串
        /// </summary>
        private static string NormalClassNameSeperate = "--";

        /// <summary>
        /// 解析xml返回的正常对象字符串的结束部分
        /// </summary>
        private static string NormalInfoEnd = "=====";

        /// <summary>
        /// 解析xml返回的错误对象字符串的结束部分
        /// </summary>
        private static string SeriousErrorInfEnd = "XXXXXX";

        #endregion


        #region 屏参、数据结构操作辅助函数
        /// <summary>
        /// 初始化显示控件
        /// </summary>
        /// <param name="isVisibleAll">默认显示界面</param>
        /// <param name="isVisibleDCLK">默认显示DLCK时钟frequency界面</param>
        /// <param name="isVisibleGCLK">默认显示GCLK时钟frequency界面</param>
        private void InitDisplayControl(bool isVisibleAll, bool isVisibleDCLK, bool isVisibleGCLK)
        {
            //显示模块性能参数的显示
            label_PixelRowsValue.Visible = isVisibleAll;
            // Visibility is set label by label; the caption labels are never touched and always
            // stay visible.
            label_PixelColsValue.Visible = isVisibleAll;
            label_DriverTypeValue.Visible = isVisibleAll;
            label_OEPolarityValue.Visible = isVisibleAll;
            label_DataDirectValue.Visible = isVisibleAll;
            label_ScanModeValue.Visible = isVisibleAll;
            label_DataGroupValue.Visible = isVisibleAll;

            //级联类型参数的显示
            label_CascadeTypeValue.Visible = isVisibleAll;

            //TV卡性能参数的显示
            label_GrayValue.Visible = isVisibleAll;
            label_RefNumPerVsValue.Visible = isVisibleAll;
            label_SubFieldsValue.Visible = isVisibleAll;
            label_BlankTimeValue.Visible = isVisibleAll;
            label_RefNumPerVsValueUnit.Visible = isVisibleAll;
            label_BlankingTimeUnit.Visible = isVisibleAll;

            // DCLK labels are shown only when both flags are true. The two calls in this control
            // pass (false, false, false) and (true, true, false).
            if (isVisibleAll & isVisibleDCLK)
            {
                label_DclkUnitCycleValue.Visible = isVisibleAll;
                label_DclkPhaseValue.Visible = isVisibleAll;
                label_DclkHighValue.Visible = isVisibleAll;
                label_DCLKRatioUnit.Visible = isVisibleAll;
                label_DCLKDutyUnit.Visible = isVisibleAll;
            }
            else
            {
                label_DclkUnitCycleValue.Visible = false;
                label_DclkPhaseValue.Visible = false;
                label_DclkHighValue.Visible = false;
                label_DCLKRatioUnit.Visible = false;
                label_DCLKDutyUnit.Visible = false;
            }

            // Under the two calls in this control the GCLK flag is always false, so this branch
            // always hides the GCLK labels.
            if (isVisibleAll & isVisibleGCLK)
            {
                label_GCLKRateValue.Visible = isVisibleAll;
                label_GCLKPhaseVaue.Visible = isVisibleAll;
                label_GCLKDutyValue.Visible = isVisibleAll;
                label_GCLKRatioUnit.Visible = isVisibleAll;
                label_GCLKDutyUnit.Visible = isVisibleAll;
            }
            else
            {
                label_GCLKRateValue.Visible = false;
                label_GCLKPhaseVaue.Visible = false;
                label_GCLKDutyValue.Visible = false;
                label_GCLKRatioUnit.Visible = false;
                label_GCLKDutyUnit.Visible = false;
            }
        }

        /// <summary>
        /// 更新UI显示相关的信息
        /// </summary>
        private void UpdateDisplayInfo()
        {
            // Reads from clones so that formatting code cannot change the stored board data.
            ScanBoardProperty scanBoardProperty = (ScanBoardProperty)_scanbordProperty.Clone();
            // Lookups below cast enum values to int and use them as array positions. For example,
            // the scan mode text is ScanMode[(int)ScanType - 1].
            LEDModuleProperty tempLedModuleProp = (LEDModuleProperty)scanBoardProperty.StandardLedModuleProp.Clone();

            //像素行列数
            label_PixelRowsValue.Text = tempLedModuleProp.ModulePixelRows.ToString();
            // Gray is shown as the gray-mode text plus 2 to the power of GrayDepth, for example
            // depth 12 gives 4096. Blank time is BlankUnitNumPerScan * DclkUnitCycle * 8, shown
            // with the ns unit.
            label_PixelColsValue.Text = tempLedModuleProp.ModulePixelCols.ToString();

            //驱动芯片类型
            label_DriverTypeValue.Text = tempLedModuleProp.DriverChipType.ToString();
            //OE极性
            label_OEPolarityValue.Text = OEPolarity[(int)tempLedModuleProp.OEPolarity].ToString();
            //数据方向
            label_DataDirectValue.Text = ScanBordDataDirect[(int)tempLedModuleProp.DataDirectType].ToString();
            //扫描方式
            label_ScanModeValue.Text = ScanMode[(int)tempLedModuleProp.ScanType - 1].ToString();
            //数据组数
            label_DataGroupValue.Text = tempLedModuleProp.DataGroup.ToString();

            //级联类型参数的显示
            label_CascadeTypeValue.Text = CascadeDiretion[(int)scanBoardProperty.ModCascadeType].ToString();

            //TV卡性能参数的显示
            //原始场频
            if (scanBoardProperty.StandardLedModuleProp.ScanType == Common.ScanType.Scan_static)
            {
                // For a static scan the refresh value is RefNumPerVs times the field frequency,
                // for example 2 * 60 = 120 shown with the HZ unit.
                label_RefNumPerVsValue.Text = (scanBoardProperty.RefNumPerVs * _fieldFrequence).ToString();
            }
            else
            {
                // For every other scan type the product is also multiplied by SubFields, for
                // example 2 * 60 * 4 = 480.
                label_RefNumPerVsValue.Text = (scanBoardProperty.RefNumPerVs * _fieldFrequence * scanBoardProperty.SubFields).ToString();
            }

            //灰度
            label_GrayValue.Text = GrayMode[(int)scanBoardProperty.GrayMode].ToString() + " " + Math.Pow(2,scanBoardProperty.GrayDepth).ToString();

            //换行倍率
            label_SubFieldsValue.Text = scanBoardProperty.SubFields.ToString();

            //行消隐
            label_BlankTimeValue.Text = (scanBoardProperty.BlankUnitNumPerScan * scanBoardProperty.DclkUnitCycle * 8).ToString();

            // If the driver chip type is not a key in the dictionary, nothing below runs. The
            // value labels keep their previous visibility, and the groups keep their enabled
            // state.
            if (_curChipInfoDict.ContainsKey(tempLedModuleProp.DriverChipType))
            {
                // Only a chip flagged as common fills and reveals the DCLK values. Otherwise the
                // labels keep their previous visibility, even though the groups are still enabled
                // below.
                if (_curChipInfoDict[tempLedModuleProp.DriverChipType].IsCommonChip)
                {
                    // The DCLK panel is enabled and the GCLK panel disabled, matching the
                    // DCLK-only label visibility set afterwards.
                    panel_DCLKInfo.Enabled = true;
                    panel_GCLKInfo.Enabled = false;
                    // Divides 125 by DclkUnitCycle and keeps one decimal, for example a cycle of 5
                    // gives "25.0" next to the MHZ unit.
                    label_DclkUnitCycleValue.Text = ((125d / scanBoardProperty.DclkUnitCycle)).ToString("f1");
                    label_DclkPhaseValue.Text = scanBoardProperty.DclkPhase.ToString();
                    // The duty percentage is DclkHigh * 100 / DclkUnitCycle, for example DclkHigh
                    // 3 with cycle 6 gives 50.
                    label_DclkHighValue.Text = ((scanBoardProperty.DclkHigh) * 100 / scanBoardProperty.DclkUnitCycle).ToString();
                    // The GCLK values are cleared so no text from an earlier file remains behind
                    // the hidden labels.
                    label_GCLKRateValue.Text = "";
                    label_GCLKPhaseVaue.Text = "";
                    label_GCLKDutyValue.Text = "";

                    // Reveals the general labels and the DCLK group while keeping the GCLK group
                    // hidden.
                    InitDisplayControl(true, true, false);

                }

                // Both groups are enabled whenever the chip type is in the dictionary, whether or
                // not it is a common chip.
                groupBox_ScanBordProperty.Enabled = true;
                groupBox_TVCardProperty.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 解析文件中的设备信息数据
        /// </summary>
        private void ParseFileInfo(bool loadConfigFile)
        {
            // loadConfigFile selects silent mode (true, used by the path setter) or interactive
            // mode (false, used by the browse button), which adds message boxes. Both modes log
            // exceptions.
            XmlSerializer xmlSerial = null;
            StreamReader sr = null;
            XmlReader xmlReader = null;
            string messageBoxText = "";

            try
            {
                List<Type> extendTypeList = new List<Type>();
                // The extra types from ChipDataMaker are handed to XmlSerializer so it can read
                // the derived property types the file may contain.
                extendTypeList.AddRange(ChipDataMaker.GetExtendPropertyTypeArr());

                xmlSerial = new XmlSerializer(typeof(ScanBoardProperty), extendTypeList.ToArray());
                // Reads from the path currently in the text box, so the box must already hold the
                // file to parse.
                sr = new StreamReader(textBox_ParameterTable.Text);
                xmlReader = XmlReader.Create(sr);

                // A root element that the serializer does not recognize ends the load before
                // anything is deserialized, and the stored data stays untouched.
                if (!xmlSerial.CanDeserialize(xmlReader))
                {
                    if (loadConfigFile)
                    {
                        return;
                    }

                    messageBoxText = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, messageBoxText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                ScanBoardProperty fileScanBoardProperty = (ScanBoardProperty)xmlSerial.Deserialize(xmlReader);

                // 增加芯片类型信息的改动替换后，芯片默认配置类型替换
                ChipType defaultChipType = default(ChipType);
                // The chip type is read a second time from the file by name. When one is found, it
                // replaces the driver chip type on the standard module and on each module listed
                // in the cabinet property.
                if (ChipTypeCompatible.GetChipType(textBox_ParameterTable.Text, "DriverChipType", out defaultChipType))
                {
                    fileScanBoardProperty.StandardLedModuleProp.DriverChipType = defaultChipType;
                    // The cabinet property may be absent from the file, in which case only the
                    // standard module is updated.
                    if (fileScanBoardProperty.IrCabinetProp != null)
                    {
                        foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in fileScanBoardProperty.IrCabinetProp.ModuleListInCabinet)
                        {
                            module.ModuleProperty.DriverChipType = defaultChipType;
                        }
                    }
                }

                // The parsed object is copied into the existing field rather than replacing it, so
                // the same instance stays referenced. A false result is treated as a failed load.
                if (!fileScanBoardProperty.CopyTo(_scanbordProperty))
                {
                    if (loadConfigFile)
                    {
                        return;
                    }

                    messageBoxText = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, messageBoxText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                
                // The display is refreshed only after a successful copy. Exceptions from
                // formatting, such as a null dictionary or an enum value outside a text table,
                // land in the catch below.
                UpdateDisplayInfo();

                // Silent mode returns here without the success message.
                if (loadConfigFile)
                {
                    return;
                }

                messageBoxText = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileSuccessed", "从文件加载信息成功!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, messageBoxText, "", MessageBoxButtons.OK, MessageBoxIconType.Information);


            }
            catch (Exception ex)
            {
                // Every exception is logged with its full text before the mode decides whether to
                // also show the failure message.
                SystemLogCtrl.Error(ex.ToString());

                if (loadConfigFile)
                {
                    return;
                }

                messageBoxText = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, messageBoxText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
 
            }
            finally
            {
                // Runs on every path, including the early returns inside the try, so the file
                // handle is released after each attempt.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                // The XmlReader is closed as well, after the StreamReader it was created over.
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Container for designer components; Dispose releases it when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Nova.Control.CrystalButton crystalButton_ParameterTable;
        private System.Windows.Forms.Label label_ParameterTable;
        private System.Windows.Forms.TextBox textBox_ParameterTable;
        private System.Windows.Forms.Label label_Notice;
        private System.Windows.Forms.GroupBox groupBox_ScanBordProperty;
        private System.Windows.Forms.GroupBox groupBox_TVCardProperty;
        private System.Windows.Forms.Label label_DataGroupValue;
        private System.Windows.Forms.Label label_GroupCount;
        private System.Windows.Forms.Label label_DataDirectValue;
        private System.Windows.Forms.Label label_DataDirect;
        private System.Windows.Forms.Label label_OEPolarityValue;
        private System.Windows.Forms.Label label_OEPolarity;
        private System.Windows.Forms.Label label_DriverTypeValue;
        private System.Windows.Forms.Label label_DriverType;
        private System.Windows.Forms.Label label_PixelColsValue;
        private System.Windows.Forms.Label label_PixelCols;
        private System.Windows.Forms.Label label_PixelRowsValue;
        private System.Windows.Forms.Label label_PixelRows;
        private Nova.Control.CrystalButton crystalButton_PreviewRunLineTable;
        private System.Windows.Forms.Label label_SubFieldsValue;
        private System.Windows.Forms.Label label_SubFields;
        private System.Windows.Forms.Label label_RefNumPerVsValue;
        private System.Windows.Forms.Label label_RefNumPerVs;
        private System.Windows.Forms.Label label_CascadeTypeValue;
        private System.Windows.Forms.Label label_CascadeType;
        private System.Windows.Forms.Label label_GrayValue;
        private System.Windows.Forms.Label label_Gray;
        private System.Windows.Forms.Label label_BlankTimeValue;
        private System.Windows.Forms.Label label_BlankTime;
        private System.Windows.Forms.Label label_DclkHighValue;
        private System.Windows.Forms.Label label_DclkUnitCycle;
        private System.Windows.Forms.Label label_DclkHigh;
        private System.Windows.Forms.Label label_DclkUnitCycleValue;
        private System.Windows.Forms.Label label_DclkPhaseValue;
        private System.Windows.Forms.Label label_DclkPhase;
        private System.Windows.Forms.Label label_GCLKDutyValue;
        private System.Windows.Forms.Label label_GCLKRateValue;
        private System.Windows.Forms.Label label_GCLKRate;
        private System.Windows.Forms.Label label_GCLKPhase;
        private System.Windows.Forms.Label label_GCLKDuty;
        private System.Windows.Forms.Label label_GCLKPhaseVaue;
        private System.Windows.Forms.Label label_ScanModeValue;
        private System.Windows.Forms.Label label_ScanMode;
        private System.Windows.Forms.Label label_BlankingTimeUnit;
        private System.Windows.Forms.Label label_RefNumPerVsValueUnit;
        private System.Windows.Forms.Label label_GCLKRatioUnit;
        private System.Windows.Forms.Label label_DCLKRatioUnit;
        private System.Windows.Forms.Panel panel_DCLKInfo;
        private System.Windows.Forms.Panel panel_GCLKInfo;
        private System.Windows.Forms.Label label_GCLKDutyUnit;
        private System.Windows.Forms.Label label_DCLKDutyUnit;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, then the base control
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, wires the two button click handlers and the Load handler, and sets
        /// placeholder label texts that UpdateDisplayInfo later replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_ParameterTable = new Nova.Control.CrystalButton();
            this.label_ParameterTable = new System.Windows.Forms.Label();
            this.textBox_ParameterTable = new System.Windows.Forms.TextBox();
            this.label_Notice = new System.Windows.Forms.Label();
            this.groupBox_ScanBordProperty = new System.Windows.Forms.GroupBox();
            this.label_ScanModeValue = new System.Windows.Forms.Label();
            this.label_ScanMode = new System.Windows.Forms.Label();
            this.crystalButton_PreviewRunLineTable = new Nova.Control.CrystalButton();
            this.label_DataGroupValue = new System.Windows.Forms.Label();
            this.label_GroupCount = new System.Windows.Forms.Label();
            this.label_DataDirectValue = new System.Windows.Forms.Label();
            this.label_DataDirect = new System.Windows.Forms.Label();
            this.label_OEPolarityValue = new System.Windows.Forms.Label();
            this.label_OEPolarity = new System.Windows.Forms.Label();
            this.label_DriverTypeValue = new System.Windows.Forms.Label();
            this.label_DriverType = new System.Windows.Forms.Label();
            this.label_PixelColsValue = new System.Windows.Forms.Label();
            this.label_CascadeTypeValue = new System.Windows.Forms.Label();
            this.label_PixelCols = new System.Windows.Forms.Label();
            this.label_CascadeType = new System.Windows.Forms.Label();
            this.label_PixelRowsValue = new System.Windows.Forms.Label();
            this.label_PixelRows = new System.Windows.Forms.Label();
            this.groupBox_TVCardProperty = new System.Windows.Forms.GroupBox();
            this.panel_GCLKInfo = new System.Windows.Forms.Panel();
            this.label_GCLKDutyUnit = new System.Windows.Forms.Label();
            this.label_GCLKDutyValue = new System.Windows.Forms.Label();
            this.label_GCLKRate = new System.Windows.Forms.Label();
            this.label_GCLKDuty = new System.Windows.Forms.Label();
            this.label_GCLKPhase = new System.Windows.Forms.Label();
            this.label_GCLKRatioUnit = new System.Windows.Forms.Label();
            this.label_GCLKRateValue = new System.Windows.Forms.Label();
            this.label_GCLKPhaseVaue = new System.Windows.Forms.Label();
            this.panel_DCLKInfo = new System.Windows.Forms.Panel();
            this.label_DCLKDutyUnit = new System.Windows.Forms.Label();
            this.label_DclkHigh = new System.Windows.Forms.Label();
            this.label_DclkHighValue = new System.Windows.Forms.Label();
            this.label_DCLKRatioUnit = new System.Windows.Forms.Label();
            this.label_DclkUnitCycle = new System.Windows.Forms.Label();
            this.label_DclkPhaseValue = new System.Windows.Forms.Label();
            this.label_DclkUnitCycleValue = new System.Windows.Forms.Label();
            this.label_DclkPhase = new System.Windows.Forms.Label();
            this.label_BlankingTimeUnit = new System.Windows.Forms.Label();
            this.label_RefNumPerVsValueUnit = new System.Windows.Forms.Label();
            this.label_BlankTimeValue = new System.Windows.Forms.Label();
            this.label_BlankTime = new System.Windows.Forms.Label();
            this.label_GrayValue = new System.Windows.Forms.Label();
            this.label_Gray = new System.Windows.Forms.Label();
            this.label_SubFieldsValue = new System.Windows.Forms.Label();
            this.label_SubFields = new System.Windows.Forms.Label();
            this.label_RefNumPerVsValue = new System.Windows.Forms.Label();
            this.label_RefNumPerVs = new System.Windows.Forms.Label();
            this.groupBox_ScanBordProperty.SuspendLayout();
            this.groupBox_TVCardProperty.SuspendLayout();
            this.panel_GCLKInfo.SuspendLayout();
            this.panel_DCLKInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_ParameterTable
            // 
            this.crystalButton_ParameterTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_ParameterTable.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ParameterTable.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ParameterTable.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ParameterTable.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ParameterTable.ButtonCornorRadius = 3;
            this.crystalButton_ParameterTable.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ParameterTable.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ParameterTable.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ParameterTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ParameterTable.IsButtonFoucs = false;
            this.crystalButton_ParameterTable.Location = new System.Drawing.Point(470, 28);
            this.crystalButton_ParameterTable.Name = "crystalButton_ParameterTable";
            this.crystalButton_ParameterTable.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_ParameterTable.TabIndex = 1;
            this.crystalButton_ParameterTable.Text = "浏览";
            this.crystalButton_ParameterTable.Transparency = 50;
            this.crystalButton_ParameterTable.UseVisualStyleBackColor = false;
            this.crystalButton_ParameterTable.Click += new System.EventHandler(this.crystalButton_ParameterTable_Click);
            // 
            // label_ParameterTable
            // 
            this.label_ParameterTable.BackColor = System.Drawing.Color.Transparent;
            this.label_ParameterTable.Location = new System.Drawing.Point(4, 37);
            this.label_ParameterTable.Name = "label_ParameterTable";
            this.label_ParameterTable.Size = new System.Drawing.Size(80, 31);
            this.label_ParameterTable.TabIndex = 8;
            this.label_ParameterTable.Text = "参数表:";
            // 
            // textBox_ParameterTable
            // 
            this.textBox_ParameterTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_ParameterTable.Location = new System.Drawing.Point(90, 34);
            this.textBox_ParameterTable.Name = "textBox_ParameterTable";
            this.textBox_ParameterTable.Size = new System.Drawing.Size(370, 21);
            this.textBox_ParameterTable.TabIndex = 0;
            // 
            // label_Notice
            // 
            this.label_Notice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label_Notice.AutoSize = true;
            this.label_Notice.BackColor = System.Drawing.Color.Transparent;
            this.label_Notice.Location = new System.Drawing.Point(4, 7);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(119, 12);
            this.label_Notice.TabIndex = 11;
            this.label_Notice.Text = "请选择\"参数表\"路径!";
            // 
            // groupBox_ScanBordProperty
            // 
            this.groupBox_ScanBordProperty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_ScanBordProperty.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_ScanBordProperty.Controls.Add(this.label_ScanModeValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_ScanMode);
            this.groupBox_ScanBordProperty.Controls.Add(this.crystalButton_PreviewRunLineTable);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_DataGroupValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_GroupCount);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_DataDirectValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_DataDirect);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_OEPolarityValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_OEPolarity);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_DriverTypeValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_DriverType);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_PixelColsValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_CascadeTypeValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_PixelCols);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_CascadeType);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_PixelRowsValue);
            this.groupBox_ScanBordProperty.Controls.Add(this.label_PixelRows);
            this.groupBox_ScanBordProperty.Location = new System.Drawing.Point(1, 71);
            this.groupBox_ScanBordProperty.Name = "groupBox_ScanBordProperty";
            this.groupBox_ScanBordProperty.Size = new System.Drawing.Size(555, 147);
            this.groupBox_ScanBordProperty.TabIndex = 2;
            this.groupBox_ScanBordProperty.TabStop = false;
            this.groupBox_ScanBordProperty.Text = "灯板信息";
            // 
            // label_ScanModeValue
            // 
            this.label_ScanModeValue.AutoSize = true;
            this.label_ScanModeValue.Location = new System.Drawing.Point(377, 75);
            this.label_ScanModeValue.Name = "label_ScanModeValue";
            this.label_ScanModeValue.Size = new System.Drawing.Size(41, 12);
            this.label_ScanModeValue.TabIndex = 16;
            this.label_ScanModeValue.Text = "label2";
            // 
            // label_ScanMode
            // 
            this.label_ScanMode.AutoSize = true;
            this.label_ScanMode.Location = new System.Drawing.Point(276, 75);
            this.label_ScanMode.Name = "label_ScanMode";
            this.label_ScanMode.Size = new System.Drawing.Size(59, 12);
            this.label_ScanMode.TabIndex = 15;
            this.label_ScanMode.Text = "扫描方式:";
            // 
            // crystalButton_PreviewRunLineTable
            // 
            this.crystalButton_PreviewRunLineTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_PreviewRunLineTable.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_PreviewRunLineTable.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PreviewRunLineTable.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PreviewRunLineTable.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_PreviewRunLineTable.ButtonCornorRadius = 3;
            this.crystalButton_PreviewRunLineTable.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_PreviewRunLineTable.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_PreviewRunLineTable.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_PreviewRunLineTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_PreviewRunLineTable.IsButtonFoucs = false;
            this.crystalButton_PreviewRunLineTable.Location = new System.Drawing.Point(447, 113);
            this.crystalButton_PreviewRunLineTable.Name = "crystalButton_PreviewRunLineTable";
            this.crystalButton_PreviewRunLineTable.Size = new System.Drawing.Size(102, 30);
            this.crystalButton_PreviewRunLineTable.TabIndex = 1;
            this.crystalButton_PreviewRunLineTable.Text = "查看走线表";
            this.crystalButton_PreviewRunLineTable.Transparency = 50;
            this.crystalButton_PreviewRunLineTable.UseVisualStyleBackColor = false;
            this.crystalButton_PreviewRunLineTable.Click += new System.EventHandler(this.crystalButton_PreviewRunLineTable_Click);
            // 
            // label_DataGroupValue
            // 
            this.label_DataGroupValue.AutoSize = true;
            this.label_DataGroupValue.Location = new System.Drawing.Point(122, 103);
            this.label_DataGroupValue.Name = "label_DataGroupValue";
            this.label_DataGroupValue.Size = new System.Drawing.Size(41, 12);
            this.label_DataGroupValue.TabIndex = 11;
            this.label_DataGroupValue.Text = "label2";
            // 
            // label_GroupCount
            // 
            this.label_GroupCount.AutoSize = true;
            this.label_GroupCount.Location = new System.Drawing.Point(18, 103);
            this.label_GroupCount.Name = "label_GroupCount";
            this.label_GroupCount.Size = new System.Drawing.Size(59, 12);
            this.label_GroupCount.TabIndex = 10;
            this.label_GroupCount.Text = "数据组数:";
            // 
            // label_DataDirectValue
            // 
            this.label_DataDirectValue.AutoSize = true;
            this.label_DataDirectValue.Location = new System.Drawing.Point(122, 75);
            this.label_DataDirectValue.Name = "label_DataDirectValue";
            this.label_DataDirectValue.Size = new System.Drawing.Size(41, 12);
            this.label_DataDirectValue.TabIndex = 9;
            this.label_DataDirectValue.Text = "label2";
            // 
            // label_DataDirect
            // 
            this.label_DataDirect.AutoSize = true;
            this.label_DataDirect.Location = new System.Drawing.Point(18, 75);
            this.label_DataDirect.Name = "label_DataDirect";
            this.label_DataDirect.Size = new System.Drawing.Size(59, 12);
            this.label_DataDirect.TabIndex = 8;
            this.label_DataDirect.Text = "数据方向:";
            // 
            // label_OEPolarityValue
            // 
            this.label_OEPolarityValue.AutoSize = true;
            this.label_OEPolarityValue.Location = new System.Drawing.Point(377, 47);
            this.label_OEPolarityValue.Name = "label_OEPolarityValue";
            this.label_OEPolarityValue.Size = new System.Drawing.Size(41, 12);
            this.label_OEPolarityValue.TabIndex = 7;
            this.label_OEPolarityValue.Text = "label2";
            // 
            // label_OEPolarity
            // 
            this.label_OEPolarity.AutoSize = true;
            this.label_OEPolarity.Location = new System.Drawing.Point(276, 47);
            this.label_OEPolarity.Name = "label_OEPolarity";
            this.label_OEPolarity.Size = new System.Drawing.Size(47, 12);
            this.label_OEPolarity.TabIndex = 6;
            this.label_OEPolarity.Text = "OE极性:";
            // 
            // label_DriverTypeValue
            // 
            this.label_DriverTypeValue.AutoSize = true;
            this.label_DriverTypeValue.Location = new System.Drawing.Point(122, 47);
            this.label_DriverTypeValue.Name = "label_DriverTypeValue";
            this.label_DriverTypeValue.Size = new System.Drawing.Size(41, 12);
            this.label_DriverTypeValue.TabIndex = 5;
            this.label_DriverTypeValue.Text = "label2";
            // 
            // label_DriverType
            // 
            this.label_DriverType.AutoSize = true;
            this.label_DriverType.Location = new System.Drawing.Point(18, 47);
            this.label_DriverType.Name = "label_DriverType";
            this.label_DriverType.Size = new System.Drawing.Size(59, 12);
            this.label_DriverType.TabIndex = 4;
            this.label_DriverType.Text = "驱动芯片:";
            // 
            // label_PixelColsValue
            // 
            this.label_PixelColsValue.AutoSize = true;
            this.label_PixelColsValue.Location = new System.Drawing.Point(122, 19);
            this.label_PixelColsValue.Name = "label_PixelColsValue";
            this.label_PixelColsValue.Size = new System.Drawing.Size(41, 12);
            this.label_PixelColsValue.TabIndex = 3;
            this.label_PixelColsValue.Text = "label2";
            // 
            // label_CascadeTypeValue
            // 
            this.label_CascadeTypeValue.AutoSize = true;
            this.label_CascadeTypeValue.Location = new System.Drawing.Point(377, 103);
            this.label_CascadeTypeValue.Name = "label_CascadeTypeValue";
            this.label_CascadeTypeValue.Size = new System.Drawing.Size(41, 12);
            this.label_CascadeTypeValue.TabIndex = 11;
            this.label_CascadeTypeValue.Text = "label2";
            // 
            // label_PixelCols
            // 
            this.label_PixelCols.AutoSize = true;
            this.label_PixelCols.Location = new System.Drawing.Point(18, 19);
            this.label_PixelCols.Name = "label_PixelCols";
            this.label_PixelCols.Size = new System.Drawing.Size(59, 12);
            this.label_PixelCols.TabIndex = 2;
            this.label_PixelCols.Text = "像素列数:";
            // 
            // label_CascadeType
            // 
            this.label_CascadeType.AutoSize = true;
            this.label_CascadeType.Location = new System.Drawing.Point(276, 103);
            this.label_CascadeType.Name = "label_CascadeType";
            this.label_CascadeType.Size = new System.Drawing.Size(59, 12);
            this.label_CascadeType.TabIndex = 10;
            this.label_CascadeType.Text = "级联方式:";
            // 
            // label_PixelRowsValue
            // 
            this.label_PixelRowsValue.AutoSize = true;
            this.label_PixelRowsValue.Location = new System.Drawing.Point(377, 19);
            this.label_PixelRowsValue.Name = "label_PixelRowsValue";
            this.label_PixelRowsValue.Size = new System.Drawing.Size(41, 12);
            this.label_PixelRowsValue.TabIndex = 1;
            this.label_PixelRowsValue.Text = "label2";
            // 
            // label_PixelRows
            // 
            this.label_PixelRows.AutoSize = true;
            this.label_PixelRows.Location = new System.Drawing.Point(276, 19);
            this.label_PixelRows.Name = "label_PixelRows";
            this.label_PixelRows.Size = new System.Drawing.Size(59, 12);
            this.label_PixelRows.TabIndex = 0;
            this.label_PixelRows.Text = "像素行数:";
            // 
            // groupBox_TVCardProperty
            // 
            this.groupBox_TVCardProperty.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox_TVCardProperty.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_TVCardProperty.Controls.Add(this.panel_GCLKInfo);
            this.groupBox_TVCardProperty.Controls.Add(this.panel_DCLKInfo);
            this.groupBox_TVCardProperty.Controls.Add(this.label_BlankingTimeUnit);
            this.groupBox_TVCardProperty.Controls.Add(this.label_RefNumPerVsValueUnit);
            this.groupBox_TVCardProperty.Controls.Add(this.label_BlankTimeValue);
            this.groupBox_TVCardProperty.Controls.Add(this.label_BlankTime);
            this.groupBox_TVCardProperty.Controls.Add(this.label_GrayValue);
            this.groupBox_TVCardProperty.Controls.Add(this.label_Gray);
            this.groupBox_TVCardProperty.Controls.Add(this.label_SubFieldsValue);
            this.groupBox_TVCardProperty.Controls.Add(this.label_SubFields);
            this.groupBox_TVCardProperty.Controls.Add(this.label_RefNumPerVsValue);
            this.groupBox_TVCardProperty.Controls.Add(this.label_RefNumPerVs);
            this.groupBox_TVCardProperty.Location = new System.Drawing.Point(1, 224);
            this.groupBox_TVCardProperty.Name = "groupBox_TVCardProperty";
            this.groupBox_TVCardProperty.Size = new System.Drawing.Size(555, 224);
            this.groupBox_TVCardProperty.TabIndex = 13;
            this.groupBox_TVCardProperty.TabStop = false;
            this.groupBox_TVCardProperty.Text = "TV卡性能参数";
            // 
            // panel_GCLKInfo
            // 
            this.panel_GCLKInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKDutyUnit);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKDutyValue);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKRate);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKDuty);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKPhase);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKRatioUnit);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKRateValue);
            this.panel_GCLKInfo.Controls.Add(this.label_GCLKPhaseVaue);
            this.panel_GCLKInfo.Location = new System.Drawing.Point(2, 149);
            this.panel_GCLKInfo.Name = "panel_GCLKInfo";
            this.panel_GCLKInfo.Size = new System.Drawing.Size(552, 74);
            this.panel_GCLKInfo.TabIndex = 34;
            // 
            // label_GCLKDutyUnit
            // 
            this.label_GCLKDutyUnit.AutoSize = true;
            this.label_GCLKDutyUnit.Location = new System.Drawing.Point(165, 43);
            this.label_GCLKDutyUnit.Name = "label_GCLKDutyUnit";
            this.label_GCLKDutyUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GCLKDutyUnit.TabIndex = 34;
            this.label_GCLKDutyUnit.Text = "%";
            // 
            // label_GCLKDutyValue
            // 
            this.label_GCLKDutyValue.AutoSize = true;
            this.label_GCLKDutyValue.Location = new System.Drawing.Point(122, 43);
            this.label_GCLKDutyValue.Name = "label_GCLKDutyValue";
            this.label_GCLKDutyValue.Size = new System.Drawing.Size(41, 12);
            this.label_GCLKDutyValue.TabIndex = 33;
            this.label_GCLKDutyValue.Text = "label2";
            // 
            // label_GCLKRate
            // 
            this.label_GCLKRate.Location = new System.Drawing.Point(18, 2);
            this.label_GCLKRate.Name = "label_GCLKRate";
            this.label_GCLKRate.Size = new System.Drawing.Size(95, 28);
            this.label_GCLKRate.TabIndex = 28;
            this.label_GCLKRate.Text = "GCLK移位时钟:";
            this.label_GCLKRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKDuty
            // 
            this.label_GCLKDuty.Location = new System.Drawing.Point(18, 35);
            this.label_GCLKDuty.Name = "label_GCLKDuty";
            this.label_GCLKDuty.Size = new System.Drawing.Size(95, 31);
            this.label_GCLKDuty.TabIndex = 32;
            this.label_GCLKDuty.Text = "GCLK占空比:";
            this.label_GCLKDuty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKPhase
            // 
            this.label_GCLKPhase.Location = new System.Drawing.Point(276, 1);
            this.label_GCLKPhase.Name = "label_GCLKPhase";
            this.label_GCLKPhase.Size = new System.Drawing.Size(74, 32);
            this.label_GCLKPhase.TabIndex = 30;
            this.label_GCLKPhase.Text = "GCLK相位:";
            this.label_GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKRatioUnit
            // 
            this.label_GCLKRatioUnit.AutoSize = true;
            this.label_GCLKRatioUnit.Location = new System.Drawing.Point(165, 10);
            this.label_GCLKRatioUnit.Name = "label_GCLKRatioUnit";
            this.label_GCLKRatioUnit.Size = new System.Drawing.Size(23, 12);
            this.label_GCLKRatioUnit.TabIndex = 28;
            this.label_GCLKRatioUnit.Text = "MHZ";
            // 
            // label_GCLKRateValue
            // 
            this.label_GCLKRateValue.AutoSize = true;
            this.label_GCLKRateValue.Location = new System.Drawing.Point(122, 10);
            this.label_GCLKRateValue.Name = "label_GCLKRateValue";
            this.label_GCLKRateValue.Size = new System.Drawing.Size(41, 12);
            this.label_GCLKRateValue.TabIndex = 29;
            this.label_GCLKRateValue.Text = "label2";
            // 
            // label_GCLKPhaseVaue
            // 
            this.label_GCLKPhaseVaue.AutoSize = true;
            this.label_GCLKPhaseVaue.Location = new System.Drawing.Point(377, 10);
            this.label_GCLKPhaseVaue.Name = "label_GCLKPhaseVaue";
            this.label_GCLKPhaseVaue.Size = new System.Drawing.Size(41, 12);
            this.label_GCLKPhaseVaue.TabIndex = 31;
            this.label_GCLKPhaseVaue.Text = "label2";
            // 
            // panel_DCLKInfo
            // 
            this.panel_DCLKInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel_DCLKInfo.Controls.Add(this.label_DCLKDutyUnit);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkHigh);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkHighValue);
            this.panel_DCLKInfo.Controls.Add(this.label_DCLKRatioUnit);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkUnitCycle);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkPhaseValue);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkUnitCycleValue);
            this.panel_DCLKInfo.Controls.Add(this.label_DclkPhase);
            this.panel_DCLKInfo.Location = new System.Drawing.Point(2, 84);
            this.panel_DCLKInfo.Name = "panel_DCLKInfo";
            this.panel_DCLKInfo.Size = new System.Drawing.Size(552, 65);
            this.panel_DCLKInfo.TabIndex = 24;
            // 
            // label_DCLKDutyUnit
            // 
            this.label_DCLKDutyUnit.AutoSize = true;
            this.label_DCLKDutyUnit.Location = new System.Drawing.Point(166, 41);
            this.label_DCLKDutyUnit.Name = "label_DCLKDutyUnit";
            this.label_DCLKDutyUnit.Size = new System.Drawing.Size(11, 12);
            this.label_DCLKDutyUnit.TabIndex = 28;
            this.label_DCLKDutyUnit.Text = "%";
            // 
            // label_DclkHigh
            // 
            this.label_DclkHigh.Location = new System.Drawing.Point(18, 35);
            this.label_DclkHigh.Name = "label_DclkHigh";
            this.label_DclkHigh.Size = new System.Drawing.Size(95, 25);
            this.label_DclkHigh.TabIndex = 26;
            this.label_DclkHigh.Text = "DCLK占空比:";
            this.label_DclkHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DclkHighValue
            // 
            this.label_DclkHighValue.AutoSize = true;
            this.label_DclkHighValue.Location = new System.Drawing.Point(122, 41);
            this.label_DclkHighValue.Name = "label_DclkHighValue";
            this.label_DclkHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_DclkHighValue.TabIndex = 27;
            this.label_DclkHighValue.Text = "label2";
            // 
            // label_DCLKRatioUnit
            // 
            this.label_DCLKRatioUnit.AutoSize = true;
            this.label_DCLKRatioUnit.Location = new System.Drawing.Point(165, 9);
            this.label_DCLKRatioUnit.Name = "label_DCLKRatioUnit";
            this.label_DCLKRatioUnit.Size = new System.Drawing.Size(23, 12);
            this.label_DCLKRatioUnit.TabIndex = 24;
            this.label_DCLKRatioUnit.Text = "MHZ";
            // 
            // label_DclkUnitCycle
            // 
            this.label_DclkUnitCycle.Location = new System.Drawing.Point(18, 3);
            this.label_DclkUnitCycle.Name = "label_DclkUnitCycle";
            this.label_DclkUnitCycle.Size = new System.Drawing.Size(98, 27);
            this.label_DclkUnitCycle.TabIndex = 22;
            this.label_DclkUnitCycle.Text = "DCLK移位时钟:";
            this.label_DclkUnitCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DclkPhaseValue
            // 
            this.label_DclkPhaseValue.AutoSize = true;
            this.label_DclkPhaseValue.Location = new System.Drawing.Point(377, 10);
            this.label_DclkPhaseValue.Name = "label_DclkPhaseValue";
            this.label_DclkPhaseValue.Size = new System.Drawing.Size(41, 12);
            this.label_DclkPhaseValue.TabIndex = 25;
            this.label_DclkPhaseValue.Text = "label2";
            // 
            // label_DclkUnitCycleValue
            // 
            this.label_DclkUnitCycleValue.AutoSize = true;
            this.label_DclkUnitCycleValue.Location = new System.Drawing.Point(122, 9);
            this.label_DclkUnitCycleValue.Name = "label_DclkUnitCycleValue";
            this.label_DclkUnitCycleValue.Size = new System.Drawing.Size(41, 12);
            this.label_DclkUnitCycleValue.TabIndex = 23;
            this.label_DclkUnitCycleValue.Text = "label2";
            // 
            // label_DclkPhase
            // 
            this.label_DclkPhase.Location = new System.Drawing.Point(276, 1);
            this.label_DclkPhase.Name = "label_DclkPhase";
            this.label_DclkPhase.Size = new System.Drawing.Size(74, 32);
            this.label_DclkPhase.TabIndex = 24;
            this.label_DclkPhase.Text = "DCLK相位:";
            this.label_DclkPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BlankingTimeUnit
            // 
            this.label_BlankingTimeUnit.AutoSize = true;
            this.label_BlankingTimeUnit.Location = new System.Drawing.Point(167, 60);
            this.label_BlankingTimeUnit.Name = "label_BlankingTimeUnit";
            this.label_BlankingTimeUnit.Size = new System.Drawing.Size(17, 12);
            this.label_BlankingTimeUnit.TabIndex = 23;
            this.label_BlankingTimeUnit.Text = "ns";
            // 
            // label_RefNumPerVsValueUnit
            // 
            this.label_RefNumPerVsValueUnit.AutoSize = true;
            this.label_RefNumPerVsValueUnit.Location = new System.Drawing.Point(167, 28);
            this.label_RefNumPerVsValueUnit.Name = "label_RefNumPerVsValueUnit";
            this.label_RefNumPerVsValueUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RefNumPerVsValueUnit.TabIndex = 22;
            this.label_RefNumPerVsValueUnit.Text = "HZ";
            // 
            // label_BlankTimeValue
            // 
            this.label_BlankTimeValue.AutoSize = true;
            this.label_BlankTimeValue.Location = new System.Drawing.Point(122, 60);
            this.label_BlankTimeValue.Name = "label_BlankTimeValue";
            this.label_BlankTimeValue.Size = new System.Drawing.Size(41, 12);
            this.label_BlankTimeValue.TabIndex = 19;
            this.label_BlankTimeValue.Text = "label2";
            // 
            // label_BlankTime
            // 
            this.label_BlankTime.Location = new System.Drawing.Point(18, 53);
            this.label_BlankTime.Name = "label_BlankTime";
            this.label_BlankTime.Size = new System.Drawing.Size(97, 28);
            this.label_BlankTime.TabIndex = 18;
            this.label_BlankTime.Text = "行消隐:";
            this.label_BlankTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayValue
            // 
            this.label_GrayValue.AutoSize = true;
            this.label_GrayValue.Location = new System.Drawing.Point(377, 27);
            this.label_GrayValue.Name = "label_GrayValue";
            this.label_GrayValue.Size = new System.Drawing.Size(41, 12);
            this.label_GrayValue.TabIndex = 17;
            this.label_GrayValue.Text = "label2";
            // 
            // label_Gray
            // 
            this.label_Gray.AutoSize = true;
            this.label_Gray.Location = new System.Drawing.Point(276, 28);
            this.label_Gray.Name = "label_Gray";
            this.label_Gray.Size = new System.Drawing.Size(35, 12);
            this.label_Gray.TabIndex = 16;
            this.label_Gray.Text = "灰度:";
            this.label_Gray.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SubFieldsValue
            // 
            this.label_SubFieldsValue.AutoSize = true;
            this.label_SubFieldsValue.Location = new System.Drawing.Point(377, 59);
            this.label_SubFieldsValue.Name = "label_SubFieldsValue";
            this.label_SubFieldsValue.Size = new System.Drawing.Size(41, 12);
            this.label_SubFieldsValue.TabIndex = 15;
            this.label_SubFieldsValue.Text = "label2";
            // 
            // label_SubFields
            // 
            this.label_SubFields.AutoSize = true;
            this.label_SubFields.Location = new System.Drawing.Point(276, 58);
            this.label_SubFields.Name = "label_SubFields";
            this.label_SubFields.Size = new System.Drawing.Size(59, 12);
            this.label_SubFields.TabIndex = 14;
            this.label_SubFields.Text = "换行倍率:";
            this.label_SubFields.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefNumPerVsValue
            // 
            this.label_RefNumPerVsValue.AutoSize = true;
            this.label_RefNumPerVsValue.Location = new System.Drawing.Point(122, 28);
            this.label_RefNumPerVsValue.Name = "label_RefNumPerVsValue";
            this.label_RefNumPerVsValue.Size = new System.Drawing.Size(41, 12);
            this.label_RefNumPerVsValue.TabIndex = 13;
            this.label_RefNumPerVsValue.Text = "label2";
            // 
            // label_RefNumPerVs
            // 
            this.label_RefNumPerVs.Location = new System.Drawing.Point(18, 19);
            this.label_RefNumPerVs.Name = "label_RefNumPerVs";
            this.label_RefNumPerVs.Size = new System.Drawing.Size(97, 32);
            this.label_RefNumPerVs.TabIndex = 12;
            this.label_RefNumPerVs.Text = "LED视觉刷新率:";
            this.label_RefNumPerVs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_TVCardCapability
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.groupBox_TVCardProperty);
            this.Controls.Add(this.groupBox_ScanBordProperty);
            this.Controls.Add(this.label_Notice);
            this.Controls.Add(this.label_ParameterTable);
            this.Controls.Add(this.textBox_ParameterTable);
            this.Controls.Add(this.crystalButton_ParameterTable);
            this.DoubleBuffered = true;
            this.Name = "UC_TVCardCapability";
            this.Size = new System.Drawing.Size(558, 454);
            this.Load += new System.EventHandler(this.UC_TVCardCapability_Load);
            this.groupBox_ScanBordProperty.ResumeLayout(false);
            this.groupBox_ScanBordProperty.PerformLayout();
            this.groupBox_TVCardProperty.ResumeLayout(false);
            this.groupBox_TVCardProperty.PerformLayout();
            this.panel_GCLKInfo.ResumeLayout(false);
            this.panel_GCLKInfo.PerformLayout();
            this.panel_DCLKInfo.ResumeLayout(false);
            this.panel_DCLKInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
