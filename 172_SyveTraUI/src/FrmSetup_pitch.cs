/*
 * Edits the location display settings held in the owner form's LocateInf: the start row and column
 * numbers, the module and scanner line widths, and the font used to draw the numbers. Each change
 * handler writes its control's value straight into LocateInf and then calls DisplayLocation, so
 * the owner redraws at once and every edit takes effect immediately. ReloadLanguage should run
 * before the first Load, because the style list is translated from the table it fills and that
 * list is built only once. Load copies LocateInf into the controls, and those assignments
 * themselves fire the change handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Nova.Resource.Language;

namespace SyveTra.UI
{
	public class FrmSetup_pitch : System.Windows.Forms.Form
	{
        #region 变量        
        private const string STR_FrmSetup_pitch = "FrmSetup_Pitch_String";                      //窗体名称(用于在配置文件中查找窗体标头)

        /// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The owner form whose LocateInf every handler reads and writes; it is set once in the
        /// constructor and used without a null check, so a null owner fails with
        /// NullReferenceException on Load.
        /// </summary>
        private DebugDispForm _debugDispFrm;
        private Hashtable _hashTable = null;                                   //查找表，用于记录配置文件中的语言数据
        /// <summary>
        /// Becomes true after the first Load, so the style list is bound only once and later Loads
        /// only refresh the values.
        /// </summary>
        private bool _isInit = false;
        private GroupBox grp_display;
        private System.Windows.Forms.Label label_StartRowNo;
        private System.Windows.Forms.Label label_StartColNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ScannerlineWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartRowNo;
        private System.Windows.Forms.Label label_ScannerlineWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_StartColNo;
        private System.Windows.Forms.NumericUpDown numericUpDown_ModLineWidth;
        private System.Windows.Forms.Label label_ModLineWidth;
        private GroupBox grp_font;
        private System.Windows.Forms.Label label_fontSize;
        private System.Windows.Forms.NumericUpDown numericUpDown_fontSize;
        private System.Windows.Forms.ComboBox comboBox_fontShape;
        private System.Windows.Forms.Label label_fontShape;
        private Nova.Control.CrystalButton crystalButton_pOk;
        #endregion

        #region 初始化及消除方法
        public FrmSetup_pitch(DebugDispForm disform)
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            this._debugDispFrm = disform;
        }

        /// <summary>
        /// 语言更新
        /// </summary>
        /// <param name="langFileName"></param>
        public void ReloadLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills _hashTable with this form's entries, and GetLanguageInfo looks the style names
            // up in that table.
            MultiLanguageUtils.ReadLanguageResource(langFileName, STR_FrmSetup_pitch, out _hashTable);       //更新配置语言            
        }

        /// <summary>
        /// 事件：加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetup_pitch_Load(object sender, System.EventArgs e)
        {
            // Read before the list is bound, because binding fires SelectedIndexChanged, which
            // replaces the stored font.
            System.Drawing.Font storedFont = this._debugDispFrm.LocateInf.LocateNumberFont;
            if (!_isInit)
            {
                InitComboxDataSource();
                _isInit = true;
                // Binding selects the first item and writes a Regular font; put the stored one back.
                this._debugDispFrm.LocateInf.LocateNumberFont = storedFont;
            }
            // Each assignment fires the matching ValueChanged handler when the value differs, and
            // that handler writes the value back and redraws. A stored value outside the control's
            // Minimum/Maximum raises ArgumentOutOfRangeException, for example a module line width
            // of 11 against the 1–10 range.
            numericUpDown_StartRowNo.Value = this._debugDispFrm.LocateInf.LocateStartRowNo;
            numericUpDown_StartColNo.Value = this._debugDispFrm.LocateInf.LocateStartColNo;
            numericUpDown_ModLineWidth.Value = this._debugDispFrm.LocateInf.ModLineWidth;
            numericUpDown_ScannerlineWidth.Value = this._debugDispFrm.LocateInf.ScannerlineWidth;
            // The item is selected by style value. A combined style such as "Bold, Italic"
            // matches no item and leaves the list without a selection.
            int styleIndex = (int)storedFont.Style;
            comboBox_fontShape.SelectedIndex = styleIndex <= 2 ? styleIndex : -1;
            // Set after the style so that, if the size handler fires, it rebuilds the font with
            // the style just selected.
            numericUpDown_fontSize.Value = (decimal)this._debugDispFrm.LocateInf.LocateNumberFont.Size;
        }

        /// <summary>
        /// 文本框下拉框数据源
        /// </summary>
        private void InitComboxDataSource()
        {
            var shapeCollection = new List<string>();
            #region 文本框下拉框数据源
            // The keys follow the FontStyle values 0, 1 and 2, and the handlers cast the selected
            // index to a style on the strength of that order.
            var temp = new[] { "Regular", "Bold", "Italic" };
            int count = temp.Length;
            for (int i = 0; i < count; i++)
            {
                string complexStr = GetLanguageInfo(temp[i]);
                shapeCollection.Add(complexStr);
            }
            #endregion
            if (shapeCollection != null)
            {
                // If any name has no translation the list is left as it is, holding the English
                // items added in InitializeComponent, so no blank entry appears.
                if (!shapeCollection.Exists(s => s == string.Empty))
                {
                    this.comboBox_fontShape.DataSource = shapeCollection;
                }
            }

        }
        /// <summary>
        /// 根据字段名获取配置在文件中的转换值
        /// </summary>
        /// <param name="mark"></param>
        /// <returns></returns>
        private string GetLanguageInfo(string mark)
        {
            // The key is lower-cased before the lookup, so "Bold" matches only an entry stored as
            // "bold". A missing table or a missing key gives an empty string.
            if (this._hashTable != null && this._hashTable.Contains(mark.ToLower()))
            {
                return ((string)this._hashTable[mark.ToLower()]);
            }
            return "";
        }

        #endregion
        #region 事件        
        /// <summary>
        /// 事件：文本大小值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_fontSize_ValueChanged(object sender, System.EventArgs e)
        {
            int fshape = comboBox_fontShape.SelectedIndex;
            // SelectedIndex is cast straight to FontStyle. This works because Regular, Bold and
            // Italic are 0, 1 and 2. With no selection the current style is kept.
            FontStyle style = fshape < 0 ? this._debugDispFrm.LocateInf.LocateNumberFont.Style : (FontStyle)Enum.ToObject(typeof(FontStyle), fshape);
            // For example, a size of 12 with index 1 selected gives 宋体 at 12pt Bold; the decimal
            // size is cast to float for the Font constructor.
            this._debugDispFrm.LocateInf.LocateNumberFont = new System.Drawing.Font("宋体", (float)this.numericUpDown_fontSize.Value, style);
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：字体形状选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_fontShape_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the current size and swaps only the style. An index of -1 leaves the font
            // unchanged, but the display is still redrawn.
            if (comboBox_fontShape.SelectedIndex == 0)
            {
                this._debugDispFrm.LocateInf.LocateNumberFont = new System.Drawing.Font("宋体", this._debugDispFrm.LocateInf.LocateNumberFont.Size, FontStyle.Regular);
            }
            else if (comboBox_fontShape.SelectedIndex == 1)
            {
                this._debugDispFrm.LocateInf.LocateNumberFont = new System.Drawing.Font("宋体", this._debugDispFrm.LocateInf.LocateNumberFont.Size, FontStyle.Bold);
            }
            else if (comboBox_fontShape.SelectedIndex == 2)
            {
                this._debugDispFrm.LocateInf.LocateNumberFont = new System.Drawing.Font("宋体", this._debugDispFrm.LocateInf.LocateNumberFont.Size, FontStyle.Italic);
            }
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：模组开始行码改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartRowNo_ValueChanged(object sender, System.EventArgs e)
        {
            // Row and column numbers use the default NumericUpDown range of 0–100, because no
            // Minimum or Maximum is set for these controls.
            this._debugDispFrm.LocateInf.LocateStartRowNo = (int)this.numericUpDown_StartRowNo.Value;
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：模组开始列码改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StartColNo_ValueChanged(object sender, System.EventArgs e)
        {
            this._debugDispFrm.LocateInf.LocateStartColNo = (int)this.numericUpDown_StartColNo.Value;
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：模组线宽大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ModLineWidth_ValueChanged(object sender, System.EventArgs e)
        {
            // The control limits this value to 1–10.
            this._debugDispFrm.LocateInf.ModLineWidth = (int)this.numericUpDown_ModLineWidth.Value;
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：扫描板线宽度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_ScannerlineWidth_ValueChanged(object sender, System.EventArgs e)
        {
            // The control has a Minimum of 1 and no Maximum set, so the default upper limit of 100
            // applies.
            this._debugDispFrm.LocateInf.ScannerlineWidth = (int)this.numericUpDown_ScannerlineWidth.Value;
            this._debugDispFrm.DisplayLocation();
        }

        /// <summary>
        /// 事件：单击确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_pOk_Click(object sender, EventArgs e)
        {
            // The handlers have already applied every change, so closing keeps them and nothing is
            // left to save.
            this.Close(); 
        }
		#endregion
        #region 方法
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_display = new System.Windows.Forms.GroupBox();
            this.label_StartRowNo = new System.Windows.Forms.Label();
            this.label_StartColNo = new System.Windows.Forms.Label();
            this.numericUpDown_ScannerlineWidth = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_StartRowNo = new System.Windows.Forms.NumericUpDown();
            this.label_ScannerlineWidth = new System.Windows.Forms.Label();
            this.numericUpDown_StartColNo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ModLineWidth = new System.Windows.Forms.NumericUpDown();
            this.label_ModLineWidth = new System.Windows.Forms.Label();
            this.grp_font = new System.Windows.Forms.GroupBox();
            this.label_fontSize = new System.Windows.Forms.Label();
            this.numericUpDown_fontSize = new System.Windows.Forms.NumericUpDown();
            this.comboBox_fontShape = new System.Windows.Forms.ComboBox();
            this.label_fontShape = new System.Windows.Forms.Label();
            this.crystalButton_pOk = new Nova.Control.CrystalButton();
            this.grp_display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerlineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartRowNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModLineWidth)).BeginInit();
            this.grp_font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_display
            // 
            this.grp_display.BackColor = System.Drawing.Color.Transparent;
            this.grp_display.Controls.Add(this.label_StartRowNo);
            this.grp_display.Controls.Add(this.label_StartColNo);
            this.grp_display.Controls.Add(this.numericUpDown_ScannerlineWidth);
            this.grp_display.Controls.Add(this.numericUpDown_StartRowNo);
            this.grp_display.Controls.Add(this.label_ScannerlineWidth);
            this.grp_display.Controls.Add(this.numericUpDown_StartColNo);
            this.grp_display.Controls.Add(this.numericUpDown_ModLineWidth);
            this.grp_display.Controls.Add(this.label_ModLineWidth);
            this.grp_display.Location = new System.Drawing.Point(13, 70);
            this.grp_display.Margin = new System.Windows.Forms.Padding(4);
            this.grp_display.Name = "grp_display";
            this.grp_display.Padding = new System.Windows.Forms.Padding(4);
            this.grp_display.Size = new System.Drawing.Size(429, 98);
            this.grp_display.TabIndex = 14;
            this.grp_display.TabStop = false;
            // 
            // label_StartRowNo
            // 
            this.label_StartRowNo.BackColor = System.Drawing.Color.Transparent;
            this.label_StartRowNo.Location = new System.Drawing.Point(8, 18);
            this.label_StartRowNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_StartRowNo.Name = "label_StartRowNo";
            this.label_StartRowNo.Size = new System.Drawing.Size(113, 34);
            this.label_StartRowNo.TabIndex = 4;
            this.label_StartRowNo.Text = "行起始数：";
            this.label_StartRowNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_StartColNo
            // 
            this.label_StartColNo.BackColor = System.Drawing.Color.Transparent;
            this.label_StartColNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_StartColNo.Location = new System.Drawing.Point(209, 15);
            this.label_StartColNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_StartColNo.Name = "label_StartColNo";
            this.label_StartColNo.Size = new System.Drawing.Size(115, 34);
            this.label_StartColNo.TabIndex = 5;
            this.label_StartColNo.Text = "列起始数：";
            this.label_StartColNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ScannerlineWidth
            // 
            this.numericUpDown_ScannerlineWidth.Location = new System.Drawing.Point(344, 59);
            this.numericUpDown_ScannerlineWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_ScannerlineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerlineWidth.Name = "numericUpDown_ScannerlineWidth";
            this.numericUpDown_ScannerlineWidth.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_ScannerlineWidth.TabIndex = 11;
            this.numericUpDown_ScannerlineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ScannerlineWidth.ValueChanged += new System.EventHandler(this.numericUpDown_ScannerlineWidth_ValueChanged);
            // 
            // numericUpDown_StartRowNo
            // 
            this.numericUpDown_StartRowNo.Location = new System.Drawing.Point(129, 21);
            this.numericUpDown_StartRowNo.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_StartRowNo.Name = "numericUpDown_StartRowNo";
            this.numericUpDown_StartRowNo.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_StartRowNo.TabIndex = 6;
            this.numericUpDown_StartRowNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_StartRowNo.ValueChanged += new System.EventHandler(this.numericUpDown_StartRowNo_ValueChanged);
            // 
            // label_ScannerlineWidth
            // 
            this.label_ScannerlineWidth.BackColor = System.Drawing.Color.Transparent;
            this.label_ScannerlineWidth.Location = new System.Drawing.Point(209, 58);
            this.label_ScannerlineWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ScannerlineWidth.Name = "label_ScannerlineWidth";
            this.label_ScannerlineWidth.Size = new System.Drawing.Size(115, 30);
            this.label_ScannerlineWidth.TabIndex = 10;
            this.label_ScannerlineWidth.Text = "扫描板线宽：";
            this.label_ScannerlineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_StartColNo
            // 
            this.numericUpDown_StartColNo.Location = new System.Drawing.Point(344, 22);
            this.numericUpDown_StartColNo.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_StartColNo.Name = "numericUpDown_StartColNo";
            this.numericUpDown_StartColNo.Size = new System.Drawing.Size(65, 21);
            this.numericUpDown_StartColNo.TabIndex = 7;
            this.numericUpDown_StartColNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_StartColNo.ValueChanged += new System.EventHandler(this.numericUpDown_StartColNo_ValueChanged);
            // 
            // numericUpDown_ModLineWidth
            // 
            this.numericUpDown_ModLineWidth.Location = new System.Drawing.Point(129, 63);
            this.numericUpDown_ModLineWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_ModLineWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_ModLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModLineWidth.Name = "numericUpDown_ModLineWidth";
            this.numericUpDown_ModLineWidth.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_ModLineWidth.TabIndex = 9;
            this.numericUpDown_ModLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ModLineWidth.ValueChanged += new System.EventHandler(this.numericUpDown_ModLineWidth_ValueChanged);
            // 
            // label_ModLineWidth
            // 
            this.label_ModLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.label_ModLineWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_ModLineWidth.Location = new System.Drawing.Point(8, 52);
            this.label_ModLineWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ModLineWidth.Name = "label_ModLineWidth";
            this.label_ModLineWidth.Size = new System.Drawing.Size(113, 39);
            this.label_ModLineWidth.TabIndex = 8;
            this.label_ModLineWidth.Text = "模块线宽：";
            this.label_ModLineWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grp_font
            // 
            this.grp_font.BackColor = System.Drawing.Color.Transparent;
            this.grp_font.Controls.Add(this.label_fontSize);
            this.grp_font.Controls.Add(this.numericUpDown_fontSize);
            this.grp_font.Controls.Add(this.comboBox_fontShape);
            this.grp_font.Controls.Add(this.label_fontShape);
            this.grp_font.Location = new System.Drawing.Point(13, 12);
            this.grp_font.Margin = new System.Windows.Forms.Padding(4);
            this.grp_font.Name = "grp_font";
            this.grp_font.Padding = new System.Windows.Forms.Padding(4);
            this.grp_font.Size = new System.Drawing.Size(429, 55);
            this.grp_font.TabIndex = 15;
            this.grp_font.TabStop = false;
            this.grp_font.Text = "字体";
            // 
            // label_fontSize
            // 
            this.label_fontSize.AutoEllipsis = true;
            this.label_fontSize.BackColor = System.Drawing.Color.Transparent;
            this.label_fontSize.Location = new System.Drawing.Point(8, 25);
            this.label_fontSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_fontSize.Name = "label_fontSize";
            this.label_fontSize.Size = new System.Drawing.Size(100, 15);
            this.label_fontSize.TabIndex = 0;
            this.label_fontSize.Text = "字体大小：";
            // 
            // numericUpDown_fontSize
            // 
            this.numericUpDown_fontSize.Location = new System.Drawing.Point(129, 20);
            this.numericUpDown_fontSize.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_fontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_fontSize.Name = "numericUpDown_fontSize";
            this.numericUpDown_fontSize.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_fontSize.TabIndex = 1;
            this.numericUpDown_fontSize.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_fontSize.ValueChanged += new System.EventHandler(this.numericUpDown_fontSize_ValueChanged);
            // 
            // comboBox_fontShape
            // 
            this.comboBox_fontShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fontShape.FormattingEnabled = true;
            this.comboBox_fontShape.Items.AddRange(new object[] {
            "Regular",
            "Bold",
            "Italic"});
            this.comboBox_fontShape.Location = new System.Drawing.Point(319, 20);
            this.comboBox_fontShape.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_fontShape.Name = "comboBox_fontShape";
            this.comboBox_fontShape.Size = new System.Drawing.Size(91, 20);
            this.comboBox_fontShape.TabIndex = 2;
            this.comboBox_fontShape.SelectedIndexChanged += new System.EventHandler(this.comboBox_fontShape_SelectedIndexChanged);
            // 
            // label_fontShape
            // 
            this.label_fontShape.AutoEllipsis = true;
            this.label_fontShape.BackColor = System.Drawing.Color.Transparent;
            this.label_fontShape.Location = new System.Drawing.Point(209, 23);
            this.label_fontShape.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_fontShape.Name = "label_fontShape";
            this.label_fontShape.Size = new System.Drawing.Size(89, 15);
            this.label_fontShape.TabIndex = 3;
            this.label_fontShape.Text = "字形：";
            // 
            // crystalButton_pOk
            // 
            this.crystalButton_pOk.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pOk.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_pOk.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pOk.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_pOk.ButtonCornorRadius = 5;
            this.crystalButton_pOk.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pOk.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pOk.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_pOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_pOk.IsButtonFoucs = false;
            this.crystalButton_pOk.Location = new System.Drawing.Point(360, 175);
            this.crystalButton_pOk.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_pOk.Name = "crystalButton_pOk";
            this.crystalButton_pOk.Size = new System.Drawing.Size(76, 40);
            this.crystalButton_pOk.TabIndex = 16;
            this.crystalButton_pOk.Text = "确定";
            this.crystalButton_pOk.Transparency = 50;
            this.crystalButton_pOk.UseVisualStyleBackColor = false;
            this.crystalButton_pOk.Click += new System.EventHandler(this.crystalButton_pOk_Click);
            // 
            // FrmSetup_pitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(456, 220);
            this.Controls.Add(this.crystalButton_pOk);
            this.Controls.Add(this.grp_font);
            this.Controls.Add(this.grp_display);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FrmSetup_pitch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级设置";
            this.Load += new System.EventHandler(this.FrmSetup_pitch_Load);
            this.grp_display.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ScannerlineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartRowNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_StartColNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ModLineWidth)).EndInit();
            this.grp_font.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fontSize)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
