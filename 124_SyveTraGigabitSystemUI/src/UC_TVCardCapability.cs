/*
 * Loads a scan-board property set from an XML file and shows its module layout and card timing
 * values in read-only labels. A path comes either from the file dialog button or from the
 * ParameterFilePath setter, and ParseFileInfo deserializes it into _scanbordProperty.
 * UpdateDisplayInfo then formats those values, derives the refresh rate, blanking time and DCLK
 * figures, and calls InitDisplayControl to choose which value labels are visible. The static text
 * arrays are shared by every instance and indexed by enum values, and UpdateLanguage rewrites them
 * in place, so already displayed text changes only on the next UpdateDisplayInfo.
 * UpdateDisplayInfo reads the chip dictionary, which only the two-argument constructor assigns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Serialization;

using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.LCTServerBaseProxy;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 此类用于显示TV卡配置参数
    /// 根据Frm_TVScreenConfig界面中灯板选择信息更新本界面的控件显示
    /// </summary>
    public partial class UC_TVCardCapability : UserControl
    {
        #region 静态成员
        /// <summary>
        /// Each array is indexed by the integer value of the matching enum, and its last entry
        /// holds the fallback text; the enum value must fall inside the array bounds or the lookup
        /// throws.
        /// </summary>
        private static string[] ScanBordDataDirect = new string[3] { "水平", "垂直", "未知" };
        private static string[] OEPolarity = new string[3] { "高有效", "低有效", "未知" };
        private static string[] CascadeDiretion = new string[5] { "从右到左", "从左到右", "从下到上", "从上到下", "未知" };
        /// <summary>
        /// UpdateDisplayInfo reads this array at index ScanType minus 1, so entry 0 is the static
        /// mode, entry k reads 1/(k+1), and entry 16 is the unsupported-mode text.
        /// </summary>
        private static string[] ScanMode = new string[17] { "静态", "1/2扫描", "1/3扫描", "1/4扫描", "1/5扫描", "1/6扫描",
            "1/7扫描", "1/8扫描", "1/9扫描", "1/10扫描", "1/11扫描", "1/12扫描", "1/13扫描", "1/14扫描", "1/15扫描", "1/16扫描", "不支持的扫描方式" };
        private static string[] GrayMode = new string[4] { "低亮", "正常", "高亮", "未知" };

        #endregion;

        #region 属性
        public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBordPropertyFromFile
        {
            // Hands out the result of Clone instead of the field, so the caller receives a
            // separate object rather than the control's own instance.
            get { return (SyveTra.GigabitSystem.Common.ScanBoardProperty)_scanbordProperty.Clone(); }
        }

        public string ParameterFilePath
        {
            get { return this.textBox_ParameterTable.Text; }
            set
            {
                // File.Exists returns false for null, so a null path is rejected here along with
                // empty or missing paths, and the text box keeps its previous text.
                if ((value == "") || (false == System.IO.File.Exists(value)))
                {
                    this.OutputDebugInfoStr(false, "文件路径不存在！");
                    return;
                }
                this.textBox_ParameterTable.Text = value;
                // True selects quiet mode: ParseFileInfo then shows no message box for either
                // success or failure.
                this.ParseFileInfo(true);
            }
        }
        #endregion
   
        #region 成员变量
        /// <summary>
        /// OpenFileDialog filter made of description and pattern pairs separated by bars.
        /// </summary>
        string _parameterTableFilter = "参数表(*.rcfg)|*.rcfg|所有文件(*.*)|*.*";

        /// <summary>
        /// Starts as a default instance so the preview button and the property getter work before
        /// any file loads; each successful parse overwrites it through CopyTo.
        /// </summary>
        SyveTra.GigabitSystem.Common.ScanBoardProperty _scanbordProperty = new SyveTra.GigabitSystem.Common.ScanBoardProperty();
        
        Dictionary<Common.ChipType, ChipInfo> _curChipInfoDict = null;
        /// <summary>
        /// Multiplies into the refresh rate that UpdateDisplayInfo shows.
        /// </summary>
        int _fieldFrequence = 0;

        readonly string CLASS_NAME = "UC_TVCardCapability";
       
        #endregion

        #region 构造函数区
        public UC_TVCardCapability()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="curChipInfoDict"></param>
        public UC_TVCardCapability(Dictionary<Common.ChipType, ChipInfo> curChipInfoDict, int fieldFrequence)
        {
            // InitializeComponent must run first, because the lines below touch the
            // designer-created controls.
            this.InitializeComponent();

            this._curChipInfoDict = curChipInfoDict;
            this._fieldFrequence = fieldFrequence;

            //初始化界面控件的状态
            this.groupBox_ScanBordProperty.Enabled = false;
            this.groupBox_TVCardProperty.Enabled = false;
            // Hides every value and unit label; a later successful parse makes them visible again.
            this.InitDisplayControl(false, false, false);

        }

        #endregion

        // 新增加的函数，用于更新语言信息
        //
        public void UpdateLanguage(string fileName)
        {
            // 静态数组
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
            for (int i = 1; i < ScanMode.Length - 1; ++i)
            {
                // Entry i reads "1/(i+1)" plus the localized suffix, so i = 3 gives "1/4". The
                // loop leaves index 16 untouched.
                ScanMode[i] = "1/" + (i + 1).ToString() + Frm_TVScreenConfig.GetLangControlText("ScanModeType", "扫描");
            }
            // Index 16 keeps the unsupported-mode text, which is localized here.
            ScanMode[16] = Frm_TVScreenConfig.GetLangControlText("ScanModeUnknown", ScanMode[16]);

            GrayMode[0] = Frm_TVScreenConfig.GetLangControlText("GrayModeLowLight", GrayMode[0]);
            GrayMode[1] = Frm_TVScreenConfig.GetLangControlText("GrayModeNormal", GrayMode[1]);
            GrayMode[2] = Frm_TVScreenConfig.GetLangControlText("GrayModeHighLight", GrayMode[2]);
            GrayMode[3] = Frm_TVScreenConfig.GetLangControlText("Unknown", GrayMode[3]);

            return;
        }

        private void UC_TVCardCapability_Load(object sender, EventArgs e)
        {
            }
        
        private void crystalButton_ParameterTable_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns early and leaves the text box and the loaded
            // properties as they were.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = this._parameterTableFilter;
            if (DialogResult.OK != ofd.ShowDialog())
            {
                return;
            }
            // The path has to be in the text box before parsing, because ParseFileInfo reads its
            // file name from there.
            this.textBox_ParameterTable.Text = ofd.FileName;

            // False means the user sees a message box for both success and failure.
            this.ParseFileInfo(false);
        }

        private void crystalButton_PreviewRunLineTable_Click(object sender, EventArgs e)
        {
            // Shows the module properties currently loaded, or the defaults if no file has loaded
            // yet; the using block disposes the modal form once it closes.
            using (Frm_PreviewRunLineTable frm = new Frm_PreviewRunLineTable(this._scanbordProperty.StandardLedModuleProp))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 打印调试信息
        /// </summary>
        /// <param name="info"></param>
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
            string header = "";
            // The header joins the app domain name, the separator, the class name and a marker
            // chosen by severity.
            if (isSeriousError)
            {
                header = System.AppDomain.CurrentDomain.FriendlyName + UC_TVCardCapability.NormalClassNameSeperate + this.CLASS_NAME + UC_TVCardCapability.SeriousErrorBeginStr;
            }
            else
            {
                header = System.AppDomain.CurrentDomain.FriendlyName + UC_TVCardCapability.NormalClassNameSeperate + this.CLASS_NAME + UC_TVCardCapability.NormalInfoBeginStr;
            }
            return;
        }

        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr = ":@@@@@@@@";
        private static string NormalClassNameSeperate = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";

        /// <summary>
        /// Only value and unit labels are toggled, while caption labels stay visible; isVisibleAll
        /// gates every group, so (true, true, false) shows the DCLK labels and hides the GCLK
        /// labels.
        /// </summary>
        private void InitDisplayControl(bool isVisibleAll, bool isVisibleDCLK, bool isVisibleGCLK)
        {
            //3.1彩灯板信息
            this.label_PixelRowsValue.Visible = isVisibleAll;
            this.label_PixelColsValue.Visible = isVisibleAll;
            this.label_DriverTypeValue.Visible = isVisibleAll;
            this.label_OEPolarityValue.Visible = isVisibleAll;
            this.label_DataDirectValue.Visible = isVisibleAll;            
            this.label_ScanModeValue.Visible = isVisibleAll;            
            this.label_DataGroupValue.Visible = isVisibleAll;
            this.label_CascadeTypeValue.Visible = isVisibleAll;

            //3.2 TV卡性能参数相关，供参考
            this.label_GrayValue.Visible = isVisibleAll;
            this.label_RefNumPerVsValue.Visible = isVisibleAll;
            this.label_SubFieldsValue.Visible = isVisibleAll;
            this.label_BlankTimeValue.Visible = isVisibleAll;

            this.label_RefNumPerVsValueUnit.Visible = isVisibleAll;
            this.label_BlankingTimeUnit.Visible = isVisibleAll;
           
            //3.2 DCLK的信息
            if (isVisibleAll && isVisibleDCLK)
            {
                this.label_DclkUnitCycleValue.Visible = isVisibleAll;
                this.label_DclkPhaseValue.Visible = isVisibleAll;
                this.label_DclkHighValue.Visible = isVisibleAll;
                this.label_DCLKRatioUnit.Visible = isVisibleAll;
                this.label_DCLKDutyUnit.Visible = isVisibleAll;
            }
            else
            {
                this.label_DclkUnitCycleValue.Visible = false;
                this.label_DclkPhaseValue.Visible = false;
                this.label_DclkHighValue.Visible = false;
                this.label_DCLKRatioUnit.Visible = false;              
                this.label_DCLKDutyUnit.Visible = false;
            }


            //3.3.4 GCLK的信息
            if (isVisibleAll && isVisibleGCLK)
            {
                this.label_GCLKRateValue.Visible = isVisibleAll;
                this.label_GCLKPhaseVaue.Visible = isVisibleAll;
                this.label_GCLKDutyValue.Visible = isVisibleAll;
                this.label_GCLKRatioUnit.Visible = isVisibleAll;
                this.label_GCLKDutyUnit.Visible = isVisibleAll;
            }
            else
            {
                this.label_GCLKRateValue.Visible = false;
                this.label_GCLKPhaseVaue.Visible = false;
                this.label_GCLKDutyValue.Visible = false;
                this.label_GCLKRatioUnit.Visible = false;
                this.label_GCLKDutyUnit.Visible = false;
            }
          
        }

        /// <summary>
        /// Every value comes from _scanbordProperty, so a file must have been copied in first, and
        /// _curChipInfoDict has to be set for the chip lookup further down.
        /// </summary>
        private void UpdateDisplayInfo()
        {
            //灯板信息需要结合TV卡性能参数进行更新
            SyveTra.GigabitSystem.Common.LEDModuleProperty ledProp = (SyveTra.GigabitSystem.Common.LEDModuleProperty)this._scanbordProperty.StandardLedModuleProp.Clone();
            this.label_PixelRowsValue.Text = ledProp.ModulePixelRows.ToString();
            this.label_PixelColsValue.Text = ledProp.ModulePixelCols.ToString();
            this.label_DriverTypeValue.Text = ledProp.DriverChipType.ToString();
            this.label_OEPolarityValue.Text = OEPolarity[(int)ledProp.OEPolarity].ToString();
            this.label_DataDirectValue.Text = ScanBordDataDirect[(int)ledProp.DataDirectType].ToString();
            // An enum value of 4 gives index 3, which is the 1/4 scan entry.
            this.label_ScanModeValue.Text = ScanMode[(int)ledProp.ScanType - 1].ToString();
            this.label_DataGroupValue.Text = ledProp.DataGroup.ToString();
            this.label_CascadeTypeValue.Text = CascadeDiretion[(int)this._scanbordProperty.ModCascadeType].ToString();

            //TV卡性能参数
            this.label_GrayValue.Text = GrayMode[(int)this._scanbordProperty.GrayMode].ToString() + " " + Math.Pow(2, this._scanbordProperty.GrayDepth).ToString();
            double refreshTime = 0.0;
            // Static scanning skips the SubFields factor: RefNumPerVs 2 at field frequency 60
            // gives 120, while a scanned module with SubFields 3 gives 2 × 60 × 3 = 360.
            if (ledProp.ScanType == ScanType._static)
            {
                refreshTime = this._scanbordProperty.RefNumPerVs * this._fieldFrequence;
            }
            else
            {
              refreshTime= this._scanbordProperty.RefNumPerVs * this._fieldFrequence * this._scanbordProperty.SubFields;
            }
           
            this.label_RefNumPerVsValue.Text =refreshTime.ToString();
            this.label_SubFieldsValue.Text =  this._scanbordProperty.SubFields.ToString();
            // Shown with the ns unit label; 10 blank units per scan with a DCLK unit cycle of 5
            // gives 10 × 5 × 8 = 400.
            this.label_BlankTimeValue.Text = (this._scanbordProperty.BlankUnitNumPerScan * this._scanbordProperty.DclkUnitCycle*8).ToString();

            #region DCLK信息以及GCLK信息
            //获取选中型号芯片的DCLK相关信息
            if (this._curChipInfoDict.ContainsKey(ledProp.DriverChipType))
            {
                //常规芯片
                if (this._curChipInfoDict[ledProp.DriverChipType].IsCommonChip)
                {
                    this.panel_DCLKInfo.Enabled = true;
                    this.panel_GCLKInfo.Enabled = false;

                    // Shown in MHz with one decimal place; a DCLK unit cycle of 5 gives 125 / 5 =
                    // 25.0.
                    this.label_DclkUnitCycleValue.Text = (125.0/this._scanbordProperty.DclkUnitCycle).ToString("f1");
                    this.label_DclkPhaseValue.Text = this._scanbordProperty.DclkPhase.ToString();
                    // The high time as a percentage of the unit cycle; a high time of 2 in a cycle
                    // of 5 gives 40.
                    this.label_DclkHighValue.Text = (this._scanbordProperty.DclkHigh *100/this._scanbordProperty.DclkUnitCycle).ToString();

                    // Blanks the GCLK values, since common chips show only the DCLK panel.
                    this.label_GCLKRateValue.Text = "";
                    this.label_GCLKPhaseVaue.Text = "";
                    this.label_GCLKDutyValue.Text = "";

                    // Makes all general labels and the DCLK labels visible while keeping the GCLK
                    // labels hidden.
                    this.InitDisplayControl(true, true, false);
                }
                //移位芯片
                else
                {
                }               
                //激活控件的可用性
                this.groupBox_ScanBordProperty.Enabled = true;
                this.groupBox_TVCardProperty.Enabled = true;
               
            }
            #endregion      
        }

        /// <summary>
        /// 解析文件信息
        /// </summary>
        private void ParseFileInfo(bool loadConfigFile)
        {
            // The three are declared outside the try so that the finally block can close whichever
            // of them was created.
            XmlSerializer XMLSer = null;
            StreamReader sr = null;
            XmlReader reader = null;

            string loadInfo = "";

            try
            {
                //序列化
                XMLSer = new System.Xml.Serialization.XmlSerializer(typeof(SyveTra.GigabitSystem.Common.ScanBoardProperty));
                sr = new StreamReader(this.textBox_ParameterTable.Text);
                reader = XmlReader.Create(sr);

                // CanDeserialize checks that the root element matches ScanBoardProperty before
                // Deserialize is tried.
                if (false == XMLSer.CanDeserialize(reader))
                {
                    if (loadConfigFile)
                    {
                        return;
                    }
                    loadInfo = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, loadInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                    return;
                }

                SyveTra.GigabitSystem.Common.ScanBoardProperty deSerializeScanBordProperty = (SyveTra.GigabitSystem.Common.ScanBoardProperty)XMLSer.Deserialize(reader);

                // A false result from CopyTo counts as a failed load, and the display is not
                // refreshed.
                if (false == deSerializeScanBordProperty.CopyTo(this._scanbordProperty))
                {
                    if (loadConfigFile)
                    {
                        return;
                    }
                    loadInfo = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                    Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, loadInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                    return;
                }
                // This runs inside the try, so an exception while formatting, such as an enum
                // index outside an array, leads to the failure path even though the copy
                // succeeded.
                this.UpdateDisplayInfo();

                // In quiet mode success returns without a message, just as each failure path does.
                if (loadConfigFile)
                {
                    return;
                }
                loadInfo = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileSuccessed", "从文件加载信息成功!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, loadInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Notice);

                return;

            }
            catch (Exception)
            {
                if (loadConfigFile)
                {
                    return;
                }
                loadInfo = Frm_TVScreenConfig.GetLangControlText("LoadInfoFromFileFailed", "从文件加载信息失败!");
                Nova.Windows.Forms.CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, loadInfo, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);

                return;
            }
            finally
            {
                // The finally block runs on every early return as well, so the stream and the
                // reader are closed on each path.
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                if (reader != null)
                {
                    reader.Close();                  
                }
            }
        }
    }
}
