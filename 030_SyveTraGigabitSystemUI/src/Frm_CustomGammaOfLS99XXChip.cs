/*
 * Dialog for building a gamma lookup table for scan boards whose driver chip is LS9929, LS9926 or
 * LS9930. The user can either generate the table from curve parameters (start value, step, maximum
 * brightness, gamma) or edit, reorder, save and load the table values directly. On load, the
 * chip-specific data in the ScanBoardProperty is cloned into the matching calculator, the
 * calculator's results are copied back, and the numeric controls, scroll bar, grid and curve view
 * are filled while _isIntialUI stops the change handlers from recalculating. After that, each
 * parameter change runs CreateGammaTable, which feeds the control values to the calculator, stores
 * its byte table in _gammaTable and refreshes the grid and curve. The send button copies
 * _gammaTable and the calculator data back into the ScanBoardProperty and raises
 * SendGammaTableToHardwareEvent, so the hardware write is left to subscribers.
 */
extern alias UI275;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.GammaAdjust;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System.IO;
using System.Diagnostics;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9930Caculater;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自定义Gamma
    /// </summary>
    public partial class Frm_CustomGammaOfLS99XXChip : Form
    {
        #region 成员变量与属性

        /// <summary>
        /// Separators of the .gamdat text format written by crystalButton_SaveAsFile_Click and
        /// split by crystalButton_LoadFromFile_Click: '*' ends the gamma value, '#' ends each of
        /// the four range numbers, and ',' separates the table entries. For example,
        /// "28*0#255#0#65535#0,1,2" splits on '*' into "28" and the rest, then on '#' into five
        /// parts, the fifth holding the table.
        /// </summary>
        private static char GAMMADIVIDE = '*';
        private static char GAMMARANGEDIVIDE = '#';
        private static char GAMMATABLEDIVIDE = ',';

        /// <summary>
        /// Largest X index for each table width; GetGammaTableData adds 1 to get the array length,
        /// so a 12-bit mode gives 4096 entries, 10-bit gives 1024 and any other mode gives 256.
        /// </summary>
        static readonly int Max_12Bit_X = 4095;
        static readonly int Max_10Bit_X = 1023;
        static readonly int Max_8Bit_X = 255;

        /// <summary>
        /// The four-argument constructor also assigns tB16Bit, and only the HDEnableType setter
        /// changes it; with tB16Bit, GetGammaTableData falls to the 256-entry branch.
        /// </summary>
        private HDEnableMode _hdEnableType = HDEnableMode.tB16Bit;

        /// <summary>
        /// The constructor replaces this default, and IntialUIShow creates a fresh one when it
        /// finds null, passing that fact on to the calculators as isNull.
        /// </summary>
        private ScanBoardProperty _scanBoardProp = new ScanBoardProperty();

        /// <summary>
        /// 获取设置扫描板gamma表
        /// </summary>
        public byte[] GammaTable
        {
            // Each read rebuilds _gammaTable from the grid's current values through
            // CorrectionGlobal.GetGammaTable, so edits typed into the grid reach the field only
            // through this getter; the caller gets a copy, and changing it leaves the form
            // unaffected.
            get
            {
                this._gammaTable = CorrectionGlobal.GetGammaTable(this.gammaDataGridView_GammaTable.GetAllValue());
                return (byte[])this._gammaTable.Clone();
            }
            set
            {
                // Stores a copy, so a null value throws on Clone. The grid is not refreshed here,
                // and IntialUIShow later replaces _gammaTable with RedGammaTable, so a value set
                // before Load is overwritten.
                this._gammaTable = (byte[])value.Clone();
            }
        }

        /// <summary>
        /// Gamma表
        /// </summary>
        private byte[] _gammaTable = new byte[512];

        /// <summary>
        /// 获取设置Gamma值
        /// </summary>
        public byte GammaValue
        {
            get
            {
                return this._gammaValue;
            }
            set
            {
                // Only 10 to 40 is accepted, the scroll bar's range, where the value is tenths of
                // the gamma; anything else becomes 28. For example, 22 stays 22 and is shown as
                // "2.2", while 50 becomes 28 and is shown as "2.8".
                if (value > 40 || value < 10)
                {
                    this._gammaValue = 28;
                }
                else
                {
                    this._gammaValue = value;
                }
                
                // Safe to assign because the value is now inside the bar's Minimum 10 and Maximum
                // 40; setting a ScrollBar.Value outside its range throws
                // ArgumentOutOfRangeException.
                this.hScrollBar_gama.Value = this._gammaValue;
                this.label_gama.Text =  (this.hScrollBar_gama.Value / 10f).ToString();
            }
        }

        /// <summary>
        /// Gamma值
        /// </summary>
        private byte _gammaValue = 28;

        /// <summary>
        /// 获取设置HD使能类型
        /// </summary>
        public HDEnableMode HDEnableType
        {
            get
            {
                return this._hdEnableType;
            }
            set
            {
                // Changing this after Load alters the length of the array GetGammaTableData builds
                // at the next curve redraw.
                this._hdEnableType = value;
            }
        }
     
        /// <summary>
        /// 获取设置扫描板基本属性
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            get
            {
                return this._scanBoardProp;
            }
            set
            {
                // Replacing the property after Load does not refresh the controls; that happens
                // only when IntialUIShow runs again.
                this._scanBoardProp = value;
            }
        }

        /// <summary>
        /// 伽玛起辉值（亮度）
        /// </summary>
        private int numericUpDown_MinGammaValue
        {   get
            {
                // The cast truncates the decimal; the designer leaves DecimalPlaces at its
                // default, so the control holds whole numbers.
                return (int)this.numericUpDown_MinGamma.Value;
            }
            set
            {
                // Clamped because assigning NumericUpDown.Value outside Minimum..Maximum throws.
                // For example, a stored start value of 0 becomes 1, the designer minimum. Any
                // assignment that changes the value raises ValueChanged, which is why IntialUIShow
                // raises _isIntialUI before writing here.
                if (value < this.numericUpDown_MinGamma.Minimum)
                {
                    this.numericUpDown_MinGamma.Value = this.numericUpDown_MinGamma.Minimum;
                }
                else if (value > this.numericUpDown_MinGamma.Maximum)
                {
                    this.numericUpDown_MinGamma.Value = this.numericUpDown_MinGamma.Maximum;
                }
                else
                {
                    this.numericUpDown_MinGamma.Value = value;
                }
            }
        }

        /// <summary>
        /// 伽玛步长（亮度）
        /// </summary>
        private int numericUpDown_GammaStepValue
        {
            get
            {
                return (int)this.numericUpDown_GammaStep.Value;
            }
            set
            {
                // Same clamping for the step control, whose designer range is 1 to 255; a stored
                // shift of 300 would show as 255.
                if (value < this.numericUpDown_GammaStep.Minimum)
                {
                    this.numericUpDown_GammaStep.Value = this.numericUpDown_GammaStep.Minimum;
                }
                else if (value > this.numericUpDown_GammaStep.Maximum)
                {
                    this.numericUpDown_GammaStep.Value = this.numericUpDown_GammaStep.Maximum;
                }
                else
                {
                    this.numericUpDown_GammaStep.Value = value;
                }
            }
        }

        /// <summary>
        /// 最大亮度值（亮度）
        /// </summary>
        private int numericUpDown_maxBrightValue
        {
            get
            {
                return (int)this.numericUpDown_maxBright.Value;
            }
            set
            {
                // The max-brightness control sets no range in the designer, so the NumericUpDown
                // defaults of 0 to 100 apply, matching the "%" label beside it; for example, 120
                // would be clamped to 100.
                if (value < this.numericUpDown_maxBright.Minimum)
                {
                    this.numericUpDown_maxBright.Value = this.numericUpDown_maxBright.Minimum;
                }
                else if (value > this.numericUpDown_maxBright.Maximum)
                {
                    this.numericUpDown_maxBright.Value = this.numericUpDown_maxBright.Maximum;
                }
                else
                {
                    this.numericUpDown_maxBright.Value = value;
                }
            }
        }

        /// <summary>
        /// True only while IntialUIShow fills the controls; the ValueChanged and Scroll handlers
        /// return early while it is set, so programmatic filling does not trigger CreateGammaTable.
        /// </summary>
        private bool _isIntialUI = false;
        /// <summary>
        /// Holds the last chosen path; both the save and the load handlers write it.
        /// </summary>
        private string _saveGammaDataPath = "";
        /// <summary>
        /// Both dialogs are kept for the life of the form, and their filter and extension are
        /// reassigned on each click.
        /// </summary>
        private OpenFileDialog _openFileDialog = new OpenFileDialog();
        private SaveFileDialog _saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// 默认为6统调[Gamma_A]用，12统调时，使用Gamma_B
        /// </summary>
        private CustomGammaMode CurGammaMode  
        {
            get { return this._curGammaMode; }
            set { this._curGammaMode = value; }
        }
        private CustomGammaMode _curGammaMode = CustomGammaMode.GammaA;

        /// <summary>
        /// Passed to the port-status and scan-board readers in GetScanBoardInfoFromHardWare; it
        /// stays null with the parameterless constructor.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// When this is null, or its LedInfoDic is null, GetScanBoardInfoFromHardWare returns
        /// without reading.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
      
        private string _customConfigName = ConstValue.CONFIG_FOLDER + "LastCoustomGamma.bin";

        #endregion

        #region 构造函数

        /// <summary>
        /// One calculator per chip family. IntialUIShow replaces the matching one with a fresh
        /// instance, and CreateGammaTable and crystalButton_OK_Click keep working on that same
        /// instance, so parameters pushed by one call remain for the next.
        /// </summary>
        LS9929SpecialParamterCaculate _ls9929Special = new LS9929SpecialParamterCaculate();
        LS9926SpecialParamterCaculate _ls9926Special = new LS9926SpecialParamterCaculate();
        LS9930SpecialParamterCaculate _ls9930Special = new LS9930SpecialParamterCaculate();
        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_CustomGammaOfLS99XXChip()
        {
            // With this constructor the scan board stays at its default, and the proxy and display
            // info stay null.
            InitializeComponent();
        }

        /// <summary>
        /// hdEnable is accepted but the field is set to tB16Bit below; scanBoard may be null, which
        /// IntialUIShow tolerates.
        /// </summary>
        public Frm_CustomGammaOfLS99XXChip(ScanBoardProperty scanBoard, PhysicalDisplayInfo physicalInfo, ILCTServerBaseProxy serverProxy, HDEnableMode hdEnable)
        {
            InitializeComponent();
            this._scanBoardProp = scanBoard;
            this._physicalDisplayInfo = physicalInfo;
            // 设置gamma表位数
            this._hdEnableType = HDEnableMode.tB16Bit;
            this._serverProxy = serverProxy;
        }

        #endregion

        #region 事件
        /// <summary>
        /// 发送Gamma表到硬件Event
        /// </summary>
        public event EventHandler SendGammaTableToHardwareEvent = null;

        #endregion
        #region 界面更新

        /// <summary>
        /// 窗体装载，读取Gamma表数据
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void Frm_CustomGammaOfLS99XXChip_Load(object sender, EventArgs e)
        {
            // Fills the controls first. The three text assignments after UpdateLanguage run last,
            // so those values are the ones finally shown on the two buttons and the title bar.
            this.IntialUIShow();
            this.UpdateLanguage(FrmMain_DisplayAdjustment.LanFileName);
            FrmMain_DisplayAdjustment.AdjusterFontObj.Attach(this);
            this.crystalButton_OK.Text = UI275::SyveTra.GigabitSystem.UI.StaticValue.AddSchedualOrCustomAdjust.CustomGammaAdjustText[0];
            this.crystalButton_Cancel.Text = UI275::SyveTra.GigabitSystem.UI.StaticValue.AddSchedualOrCustomAdjust.CustomGammaAdjustText[1];
            this.Text = UI275::SyveTra.GigabitSystem.UI.StaticValue.AddSchedualOrCustomAdjust.CustomGammaAdjustText[2];
        }

        //更新语言
        public void UpdateLanguage(string fileName)
        {
            MultiLanguageUtils.UpdateLanguage(fileName, this);
        }

        /// <summary>
        /// 初始化界面显示
        /// </summary>
        private void IntialUIShow()
        {
            // Runs only on the UI thread; from any other thread it re-enters itself through
            // Invoke.
            if (!this.InvokeRequired)
            {
                // 设置初始化标志
                this._isIntialUI = true;

                bool isNull = false;
                if (this._scanBoardProp == null)
                {
                    this._scanBoardProp = new ScanBoardProperty();
                    isNull = true;
                }

                #region 控件初始化赋值

                // Only the three chip types below are handled; for any other chip the numeric
                // controls and scroll bar keep their designer values, and only the grid and curve
                // are filled.
                if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {// 管理9929
                    this._ls9929Special = new LS9929SpecialParamterCaculate();
                    // The calculator works on a clone, and its results reach the scan board only
                    // through CopyTo below. The steps run in a fixed order: read parameters
                    // (isNull signals a freshly created board), recompute the custom gamma, update
                    // parameters, then copy back.
                    this._ls9929Special.ls9929Data = (LS9929Data)this._scanBoardProp.LS9929Data.Clone();

                    DecodeType decType = this._scanBoardProp.StandardLedModuleProp.DecType;
                    this._ls9929Special.ReadParamaters(isNull, decType);
                    this._ls9929Special.UpdateCustomGamma(true);
                    this._ls9929Special.UpdateParamaters(false);
                    this._ls9929Special.ls9929Data.CopyTo(this._scanBoardProp.LS9929Data);

                    this.numericUpDown_MinGammaValue = this._scanBoardProp.LS9929Data.GammaStartValue;
                    this.numericUpDown_GammaStepValue = this._scanBoardProp.LS9929Data.GammaShift;
                    this.numericUpDown_maxBrightValue = this._scanBoardProp.LS9929Data.MaxBrightness;
                    // The stored gamma is a float gamma; multiplying by 10 gives the scroll-bar
                    // units. For example, 2.8 becomes 28. Convert.ToByte rounds to the nearest
                    // integer and throws OverflowException past 255, and the GammaValue setter
                    // then maps anything outside 10..40 to 28.
                    this.GammaValue = Convert.ToByte(_scanBoardProp.LS9929Data.GammaValue * 10);

                }
                else if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {// 管理9926
                    this._ls9926Special = new LS9926SpecialParamterCaculate();
                    // Same sequence as the LS9929 branch, applied to the LS9926 data.
                    this._ls9926Special.ls9926Data = (LS9926Data)this._scanBoardProp.LS9926Data.Clone();

                    DecodeType decType = this._scanBoardProp.StandardLedModuleProp.DecType;
                    this._ls9926Special.ReadParamaters(isNull, decType);
                    this._ls9926Special.UpdateCustomGamma(true);
                    this._ls9926Special.UpdateParamaters(false);
                    this._ls9926Special.ls9926Data.CopyTo(this._scanBoardProp.LS9926Data);

                    this.numericUpDown_MinGammaValue = this._scanBoardProp.LS9926Data.GammaStartValue;
                    this.numericUpDown_GammaStepValue = this._scanBoardProp.LS9926Data.GammaShift;
                    this.numericUpDown_maxBrightValue = this._scanBoardProp.LS9926Data.MaxBrightness;
                    this.GammaValue = Convert.ToByte(this._scanBoardProp.LS9926Data.GammaValue * 10);
                }
                else if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {// 高迅9930
                    this._ls9930Special = new LS9930SpecialParamterCaculate();
                    // Same sequence as the LS9929 branch, applied to the LS9930 data.
                    this._ls9930Special.ls9930Data = (LS9930Data)this._scanBoardProp.LS9930Data.Clone();

                    DecodeType decType = this._scanBoardProp.StandardLedModuleProp.DecType;
                    this._ls9930Special.ReadParamaters(isNull, decType);
                    this._ls9930Special.UpdateCustomGamma(true);
                    this._ls9930Special.UpdateParamaters(false);
                    this._ls9930Special.ls9930Data.CopyTo(this._scanBoardProp.LS9930Data);

                    this.numericUpDown_MinGammaValue = this._scanBoardProp.LS9930Data.GammaStartValue;
                    this.numericUpDown_GammaStepValue = this._scanBoardProp.LS9930Data.GammaShift;
                    this.numericUpDown_maxBrightValue = this._scanBoardProp.LS9930Data.MaxBrightness;
                    this.GammaValue = Convert.ToByte(this._scanBoardProp.LS9930Data.GammaValue * 10);
                }
                
                
                #endregion

                // 控件初始化赋值
                this._gammaTable = this._scanBoardProp.RedGammaTable;
                // The grid and curve start from RedGammaTable, whatever the chip branch computed;
                // _gammaTable now refers to the same array as RedGammaTable instead of a copy.
                // GammaCommon converts the byte table into one integer per row.
                int[] gammaArray = new SyveTra.Common.Gamma.GammaCommon().GetArrayFromGammaTable(this._gammaTable);
                this.gammaDataGridView_GammaTable.SetAllValue(gammaArray);
                // Redraws the curve from the grid rows just set; it must follow SetAllValue
                // because it reads the rows.
                this.SetGammaTableLine();

                // 设置初始化标志
                this._isIntialUI = false;
            }
            else
            {
                // Blocks the calling thread until the UI thread has finished initialising.
                this.Invoke(new MethodInvoker(() =>
                {
                       this.IntialUIShow();
                 }));
            }
        }

        #endregion

        #region gamma表操作

        /// <summary>
        /// 控制器向上移动一步按钮点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_MoveUp_Click(object sender, EventArgs e)
        {
            // The grid performs the move; the curve is then redrawn, since it mirrors the grid
            // rows.
            this.gammaDataGridView_GammaTable.MoveUp();
            this.SetGammaTableLine(); 
        }

        /// <summary>
        /// 控制器向下移动一步按钮按下
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_MoveDown_Click(object sender, EventArgs e)
        {
            this.gammaDataGridView_GammaTable.MoveDown();
            this.SetGammaTableLine();
        }

        /// <summary>
        /// 保存Gamma表数据，本地文件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_SaveAsFile_Click(object sender, EventArgs e)
        {
            // The filter and extension are set on every click, so the dialog always offers
            // .gamdat.
            this._saveFileDialog.Filter = "TXT files (*.gamdat)|*.gamdat";
            this._saveFileDialog.DefaultExt = ".gamdat";
            if (this._saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this._saveGammaDataPath = this._saveFileDialog.FileName;
                // Removes any earlier file at the chosen path before the trace listener writes to
                // it, so the file holds only this save.
                File.Delete(this._saveGammaDataPath);
                TextWriterTraceListener writer = new TextWriterTraceListener(this._saveGammaDataPath, "GammaValueFile");
                writer.Flush();
                string showMessage = "";
                try
                {
                    // 文件数据格式：Gamma值+"*"+起始坐标x+"#"+结束坐标x+"#"+起始坐标y+"#"+结束坐标y+"#"+Gamma表数据（以“,”分隔）
                    // 获取Gamma表数据
                    int[] controlPointGammatable = this.gammaDataGridView_GammaTable.GetAllValue();
                    // The scroll-bar gamma in tenths, e.g. "28*" for gamma 2.8.
                    writer.Write(this._gammaValue.ToString() + GAMMADIVIDE);

                    // The X range is always written as 0 and 255. The Y defaults are used only
                    // when the grid returns null; otherwise Y is the first and last table entry.
                    int x1 = 0;
                    int x2 = 255;
                    int y1 = 0;
                    int y2 = 65535;
                    if (controlPointGammatable != null)
                    {
                        // An empty, non-null array makes this index throw; the catch below then
                        // reports a failed save.
                        y1 = controlPointGammatable[0];
                        y2 = controlPointGammatable[controlPointGammatable.Length - 1];
                    }
                    writer.Write(x1.ToString() + GAMMARANGEDIVIDE);
                    writer.Write(x2.ToString() + GAMMARANGEDIVIDE);
                    writer.Write(y1.ToString() + GAMMARANGEDIVIDE);
                    writer.Write(y2.ToString() + GAMMARANGEDIVIDE);

                    if (controlPointGammatable != null)
                    {
                        // Writes every entry except the last followed by a comma, then the last
                        // one alone, so there is no trailing separator. For example, a three-row
                        // table 0,10,20 gives "28*0#255#0#20#0,10,20".
                        for (int i = 0; i < controlPointGammatable.Length - 1; i++)
                        {
                            writer.Write(controlPointGammatable[i].ToString() + GAMMATABLEDIVIDE);
                        }
                        writer.Write(controlPointGammatable[controlPointGammatable.Length - 1].ToString());
                    }
                    writer.Flush();
                    writer.Close();

                    // The localized text is looked up by key, with the Chinese string used as the
                    // fallback.
                    showMessage = FrmMain_DisplayAdjustment.GetLangControlText("SaveGammaSuccessed", "Gamma表保存成功!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                }
                catch
                {
                    showMessage = FrmMain_DisplayAdjustment.GetLangControlText("SaveGammaFailed", "Gamma表保存失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    // The catch also closes the writer, so the file handle is released on failure
                    // too.
                    writer.Flush();
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Gamma表本地文件加载按钮点击
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_LoadFromFile_Click(object sender, EventArgs e)
        {
            this._openFileDialog.Filter = "TXT files (*.gamdat)|*.gamdat";
            this._openFileDialog.DefaultExt = ".gamdat";

            if (this._openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this._saveGammaDataPath = this._openFileDialog.FileName;
                string showMessage = "";
                try
                {
                    // Trims NUL characters from both ends before parsing the text.
                    string source = File.ReadAllText(this._saveGammaDataPath).Trim('\0');
                    string[] sourceParts = source.Split(GAMMADIVIDE);
                    byte gammaValue = 0;
                    // A gamma that is not a byte, such as "300" or "abc", takes the else branch
                    // and shows the parse-failure message. A file with no '*' makes sourceParts[1]
                    // throw, which the outer catch reports the same way.
                    if (Byte.TryParse(sourceParts[0], out gammaValue))
                    {
                        string[] gammaRanges = sourceParts[1].Trim('\0').Split(GAMMARANGEDIVIDE);
                        // With the expected five '#' parts this array holds the four range numbers
                        // x1, x2, y1 and y2. They are only checked to be integers; nothing else
                        // below uses them.
                        int[] gammaRangeList = new int[gammaRanges.Length - 1];

                        for (int i = 0; i < gammaRanges.Length - 1; i++)
                        {
                            if (!int.TryParse(gammaRanges[i], out gammaRangeList[i]))
                            {
                                showMessage = FrmMain_DisplayAdjustment.GetLangControlText("ParseGammaTableFailed", "Gamma解析失败!");
                                CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                                return;
                            }
                        }

                        // The fifth '#' part holds the comma-separated table; a file with fewer
                        // parts throws here and is reported by the catch.
                        string[] gammaTableValue = gammaRanges[4].Trim('\0').Split(GAMMATABLEDIVIDE);
                        int[] controlPointGammatable = new int[gammaTableValue.Length];
                        // Every entry must parse as an int, so a trailing comma, which yields an
                        // empty last entry, fails the whole load and leaves the current table
                        // untouched.
                        for (int i = 0; i < gammaTableValue.Length; i++)
                        {
                            if (!int.TryParse(gammaTableValue[i], out controlPointGammatable[i]))
                            {
                                showMessage = FrmMain_DisplayAdjustment.GetLangControlText("ParseGammaTableFailed", "Gamma解析失败!");
                                CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                                return;
                            }
                        }
                        // 协同窗体GammaValue更新
                        if (this.hScrollBar_gama.Minimum > gammaValue || gammaValue > this.hScrollBar_gama.Maximum)
                        {
                            this.hScrollBar_gama.Value = 28;

                        }
                        else
                        {
                            this.hScrollBar_gama.Value = gammaValue;
                        }
                        // Taken back from the bar, so the field and the scroll bar always agree.
                        this._gammaValue = (byte)this.hScrollBar_gama.Value;
                        this.label_gama.Text = (this._gammaValue / 10f).ToString();

                        // The loaded values replace the table directly; the numeric curve
                        // parameters are left as they were, so changing any of them afterwards
                        // regenerates the table and discards the loaded one.
                        this._gammaTable = CorrectionGlobal.GetGammaTable(controlPointGammatable);
                        this.gammaDataGridView_GammaTable.SetAllValue(controlPointGammatable);
                        this.SetGammaTableLine();

                        showMessage = FrmMain_DisplayAdjustment.GetLangControlText("LoadGammaSuccessed", "Gamma载入成功!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    }
                    else
                    {
                        showMessage = FrmMain_DisplayAdjustment.GetLangControlText("ParseGammaTableFailed", "Gamma解析失败!");
                        CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                    }
                }
                catch
                {
                    showMessage = FrmMain_DisplayAdjustment.GetLangControlText("ParseGammaTableFailed", "Gamma解析失败!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, showMessage, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }

        }

        #endregion

        /// <summary>
        /// 设置Gamma表曲线
        /// </summary>
        private void SetGammaTableLine()
        {
            // The curve control is always set to this adjust type, whatever the chip type of the
            // scan board.
            this.gammaAdjustControl_gama.AdjustType = GammaAdjustType.LS9921_8Bit;

            // The curve is drawn from the grid rows, not from _gammaTable.
            this.gammaAdjustControl_gama.GammaTableList = this.GetGammaTableData();
        }

        /// <summary>
        /// 获取Gamma表数据
        /// </summary>
        /// <returns>Gamma表数据</returns>
        private int[] GetGammaTableData()
        {
            // Length depends on the HD mode: 4096 for 12-bit, 1024 for 10-bit, 256 otherwise.
            // Entries with no matching grid row stay 0.
            int[] gammaTableData = null;
            if (this._hdEnableType == HDEnableMode.tB12Bit)
            {
                gammaTableData = new int[Max_12Bit_X + 1];
            }
            else if (this._hdEnableType == HDEnableMode.tB10Bit)
            {
                gammaTableData = new int[Max_10Bit_X + 1];
            }
            else
            {
                gammaTableData = new int[Max_8Bit_X + 1];
            }

            if (this.gammaDataGridView_GammaTable != null)
            {
                // 控制点Gamma值列表
                int rowCounts = this.gammaDataGridView_GammaTable.Rows.Count;
                // The grid row count must not exceed the array length, or the index throws. Each
                // first-column cell must hold text that int.Parse accepts; a null or non-numeric
                // cell throws, and nothing here catches it.
                for (int index = 0; index < rowCounts; index++)
                {
                    // 控制点Gamma坐标值
                    gammaTableData[index] = int.Parse(this.gammaDataGridView_GammaTable.Rows[index].Cells[0].Value.ToString()); //控制点表数据
                }
            }
            return gammaTableData;
        }



        /// <summary>
        /// 获取Gamma表数据最值
        /// </summary>
        /// <param name="numeric">控件</param>
        /// <param name="value">值</param>
        /// <param name="isMax">是否为最大值</param>
        /// <returns>Gamma表数据值</returns>
        private int GetGammaRangeValue(NumericUpDown numeric, int value, bool isMax)
        {
            int iValue = value;
            // An out-of-range value is replaced by a bound chosen by isMax rather than by the
            // nearer bound. For example, with a 1..255 control, 300 gives 1 when isMax is false,
            // and 0 gives 255 when isMax is true. Values inside the range are returned unchanged.
            if (value < numeric.Minimum || value > numeric.Maximum)
            {
                if (isMax)
                {
                    iValue = (int)numeric.Maximum;
                }
                else
                {
                    iValue = (int)numeric.Minimum;
                }
            }
            return iValue;
        }

        /// <summary>
        /// 发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread; other threads are routed back through Invoke below with the
            // same sender and arguments.
            if (!this.InvokeRequired)
            {
                if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
                {// 管理9929
                    // Recalculates the custom gamma in the calculator, then overwrites the
                    // calculator's table with _gammaTable. That field holds the table from the
                    // last curve calculation, file load or GammaTable read, and it is the table
                    // written into both the chip data and RedGammaTable.
                    this._ls9929Special.UpdateCustomGamma(true);
                    this._ls9929Special.UpdateParamaters(false);
                    this._ls9929Special.ls9929Data.GameTable = this._gammaTable;
                    this._ls9929Special.ls9929Data.CopyTo(this._scanBoardProp.LS9929Data);
                    // The same array reference is stored in RedGammaTable, so RedGammaTable and
                    // _gammaTable now share one array.
                    this._scanBoardProp.RedGammaTable = this._gammaTable;
                }
                else if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
                {// 管理9926
                    this._ls9926Special.UpdateCustomGamma(true);
                    this._ls9926Special.UpdateParamaters(false);
                    this._ls9926Special.ls9926Data.GameTable = this._gammaTable;
                    this._ls9926Special.ls9926Data.CopyTo(this._scanBoardProp.LS9926Data);
                    this._scanBoardProp.RedGammaTable = this._gammaTable;
                }
                else if (this._scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
                {// 高迅9930
                    this._ls9930Special.UpdateCustomGamma(true);
                    this._ls9930Special.UpdateParamaters(false);
                    this._ls9930Special.ls9930Data.GameTable = this._gammaTable;
                    this._ls9930Special.ls9930Data.CopyTo(this._scanBoardProp.LS9930Data);
                    this._scanBoardProp.RedGammaTable = this._gammaTable;
                }        
                //三列表数据发送
                if (null != this.SendGammaTableToHardwareEvent)
                {
                    this.SendGammaTableToHardwareEvent(null, null); //调用事件，然后主窗体中写方法
                }                  
            }
            else
            {
                EventHandler ctrlClick = new EventHandler(crystalButton_OK_Click);
                this.Invoke(ctrlClick, new object[] { sender, e });
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {

            // Setting DialogResult ends a modal ShowDialog with Cancel; Close also covers a
            // modeless display.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region 自定义Gamma计算

        /// <summary>
        /// 伽玛起辉值Value值改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void numericUpDown_MinGamma_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while IntialUIShow is writing the control; otherwise every change
            // regenerates the whole table.
            if (this._isIntialUI)
                return;

            this.CreateGammaTable(this._scanBoardProp);
        }

        /// <summary>
        /// 伽玛步长Value值改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void numericUpDown_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (this._isIntialUI)
                return;

            // Regenerates the table from all four current parameters, not only the step.
            this.CreateGammaTable(this._scanBoardProp);
        }

        /// <summary>
        /// 最大亮度Value值改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void numericUpDown_maxBright_ValueChanged(object sender, EventArgs e)
        {
            if (this._isIntialUI)
                return;

            // Regenerates the table with the new brightness percentage as a scale factor on the
            // calculator's maximum value.
            this.CreateGammaTable(this._scanBoardProp);
        }

        /// <summary>
        /// gamma滚动条改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void hScrollBar_gama_Scroll(object sender, ScrollEventArgs e)
        {
            if (this._isIntialUI) return;

            // The label follows the bar live while it is dragged, e.g. 31 shows "3.1".
            this.label_gama.Text = (this.hScrollBar_gama.Value / 10f).ToString();
            if (e != null)
            {
                // The table is recomputed only when scrolling ends, so a drag causes one
                // calculation rather than one per intermediate value. A null e skips both the
                // update and the calculation.
                if (e.Type == ScrollEventType.EndScroll)
                {
                    // The gamma field changes only here, not on each intermediate scroll position.
                    this._gammaValue = (byte)this.hScrollBar_gama.Value;
                    this.CreateGammaTable(this._scanBoardProp);
                }
            }
        }

        /// <summary>
        /// 生成自定义gamma表
        /// </summary>
        /// <param name="scanBoardProp">扫描板基础数据</param>
        private void CreateGammaTable(ScanBoardProperty scanBoardProp)
        {
            // Chooses the calculator by chip type; any other chip type leaves the table and grid
            // unchanged.
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
            {// 管理9929/管理9928*2
                // The four control values are pushed into the calculator first, so its data
                // already holds the start value, shift and brightness that GetGamaTable then reads
                // back. The gamma is converted from tenths, e.g. 28 to 2.8.
                this._ls9929Special.UpdateGammaStartValue(this.numericUpDown_MinGammaValue);
                this._ls9929Special.UpdateGammaLengthValue(this.numericUpDown_GammaStepValue);
                this._ls9929Special.UpdateMaxBright(this.numericUpDown_maxBrightValue);
                this._ls9929Special.UpdateGammaPara(this._gammaValue / 10f);

                //计算出报文gamma表
                this._ls9929Special.GetGamaTable(
                                                this._gammaValue / 10f,
                                                this._ls9929Special.ls9929Data.GammaStartValue,
                                                this._ls9929Special.ls9929Data.GammaShift,
                                                (int)(this._ls9929Special.ls9929Data.GammaMaxValue * (this._ls9929Special.ls9929Data.MaxBrightness / 100f)));

                // The calculator's output replaces the form's table, and the grid and curve are
                // rebuilt from it. Any grid edits not yet read through GammaTable are discarded.
                this._gammaTable = this._ls9929Special.ls9929Data.GameTable;

                int[] gammaArray = new SyveTra.Common.Gamma.GammaCommon().GetArrayFromGammaTable(this._gammaTable);
                this.gammaDataGridView_GammaTable.SetAllValue(gammaArray);
                this.SetGammaTableLine();
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926)
            {// 管理9926/管理9921/管恒2648/管恒2688/管恒5608
                // Same parameter push as the LS9929 branch. The last argument of GetGamaTable
                // scales GammaMaxValue by the brightness percentage; for example, a GammaMaxValue
                // of 65535 at 80 % gives (int)(65535 × 0.8) = 52428.
                this._ls9926Special.UpdateGammaStartValue(this.numericUpDown_MinGammaValue);
                this._ls9926Special.UpdateGammaLengthValue(this.numericUpDown_GammaStepValue);
                this._ls9926Special.UpdateMaxBright(this.numericUpDown_maxBrightValue);
                this._ls9926Special.UpdateGammaPara(this._gammaValue / 10f);

                this._ls9926Special.GetGamaTable(
                                                this._gammaValue / 10f,
                                                this._ls9926Special.ls9926Data.GammaStartValue,
                                                this._ls9926Special.ls9926Data.GammaShift,
                                                (int)(this._ls9926Special.ls9926Data.GammaMaxValue * (this._ls9926Special.ls9926Data.MaxBrightness / 100f)));

                // The LS9926 result becomes the current table, and the grid and curve are rebuilt
                // from it.
                this._gammaTable = this._ls9926Special.ls9926Data.GameTable;

                int[] gammaArray = new SyveTra.Common.Gamma.GammaCommon().GetArrayFromGammaTable(this._gammaTable);
                this.gammaDataGridView_GammaTable.SetAllValue(gammaArray);
                this.SetGammaTableLine();
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {// 管理9715/高迅9930/管理9718/光普芯6538/光普芯6548//迅瞳5023
                // Same parameter push as the other branches, applied to the LS9930 calculator.
                this._ls9930Special.UpdateGammaStartValue(this.numericUpDown_MinGammaValue);
                this._ls9930Special.UpdateGammaLengthValue(this.numericUpDown_GammaStepValue);
                this._ls9930Special.UpdateMaxBright(this.numericUpDown_maxBrightValue);
                this._ls9930Special.UpdateGammaPara(this._gammaValue / 10f);

                this._ls9930Special.GetGamaTable(
                                                this._gammaValue,
                                                this._ls9930Special.ls9930Data.GammaStartValue,
                                                this._ls9930Special.ls9930Data.GammaShift,
                                                (int)(this._ls9930Special.ls9930Data.GammaMaxValue * (this._ls9930Special.ls9930Data.MaxBrightness / 100f)));

                // The LS9930 result becomes the current table, and the grid and curve are rebuilt
                // from it.
                this._gammaTable = this._ls9930Special.ls9930Data.GameTable;

                int[] gammaArray = new SyveTra.Common.Gamma.GammaCommon().GetArrayFromGammaTable(this._gammaTable);
                this.gammaDataGridView_GammaTable.SetAllValue(gammaArray);
                this.SetGammaTableLine();
            }
        }
        #endregion

        /// <summary>
        /// 从硬件读取屏基础数据
        /// </summary>
        private void GetScanBoardInfoFromHardWare()
        {
            // Must start on the UI thread; other threads re-enter through Invoke.
            if (!this.InvokeRequired)
            {
                if (this._physicalDisplayInfo == null || this._physicalDisplayInfo.LedInfoDic == null)
                {
                    return;
                }

                // The port-status request hands its result to the callback; readRes is not checked
                // afterwards.
                var senderPortLinkAccessor = new SenderPortLinkStatusAccessor(this._serverProxy);
                bool readRes = senderPortLinkAccessor.GetScreenSenderPortStatus(this._physicalDisplayInfo.LedInfoDic, (senderPortStatusList) =>
                {
                    Action a = () =>
                    {
                        ScanBoardPosition scanBoardInfo = new ScanBoardPosition();
                        string portName;
                        // Picks the first port reporting a link, or the first sender's port name
                        // when none does, and reads scan board 0 through it.
                        if (this.FindFirstLinkedPort(senderPortStatusList, out scanBoardInfo, out portName))
                        {
                            var reader = new HWConfigAccessor.ScannerPropertyReader(this._serverProxy, portName);

                            // On a successful read the whole UI is re-initialised. IntialUIShow
                            // marshals itself onto the UI thread, so this callback may run on any
                            // thread.
                            reader.ReadScanBdInfo(scanBoardInfo, (info) =>
                            {
                                if (info.ReadRes == ReadConfigRes.Succeed)
                                {
                                    this.IntialUIShow();
                                }
                            });
                        }
                    };
                    // The action is run immediately on the callback's thread rather than through
                    // Invoke.
                    a();
                });
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.GetScanBoardInfoFromHardWare();
                }));
            }
        }

        /// <summary>
        /// 寻找第一个可用端口
        /// </summary>
        private bool FindFirstLinkedPort(List<SenderPortStatus> sendPortStatus, out ScanBoardPosition scanBoardInfo, out string portName)
        {
            // The out values are assigned first because C# requires every out parameter to be set
            // before any return.
            scanBoardInfo = new ScanBoardPosition();
            portName = "";
            // No status list, or an empty one, is the only case that returns false.
            if (sendPortStatus == null || sendPortStatus.Count == 0)
            {
                return false;
            }
            bool hasLink = false;
            // Senders are checked in list order and ports in LinkList order, so the lowest linked
            // port of the earliest sender wins, with the scan-board index fixed at 0.
            foreach (var info in sendPortStatus)
            {
                for (int i = 0; i < info.LinkList.Count; i++)
                {
                    if (info.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = info.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        portName = info.Com;
                        hasLink = true;
                        return true;
                    }
                }
            }
            if (!hasLink)
            {
                // When no port reports a link, the result is still true, with the first entry's
                // Com and a default-constructed position.
                portName = sendPortStatus[0].Com;
            }
            return true;
        }
        #region 异步回调

        /// <summary>
        /// Delegate signature taking a CompletedReadScanBdPropInfo; nothing else in this class
        /// refers to it.
        /// </summary>
        private delegate void CompletedReadScanBdPropertyResultHandler(CompletedReadScanBdPropInfo info);

        #endregion

    }
}
