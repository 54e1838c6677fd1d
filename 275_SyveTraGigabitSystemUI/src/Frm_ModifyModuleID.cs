/*
 * Dialog that lets the user pick an ID string for one module from a supplied list, and shows the
 * module's location and size in disabled numeric boxes. The caller sets IDSource and ModuleIDInfo
 * before showing it. Load binds the list, preselects the current ID and fills the numeric boxes.
 * OK trims the combo text, rejects empty input with a localized warning, and otherwise writes the
 * ID back into ModuleIDInfo, marks it selected and closes with DialogResult.OK. Key presses of the
 * characters in UnormalChars are swallowed in the ID box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 匹配灯板ID窗体
    /// </summary>
    public class Frm_ModifyModuleID : Form,ILCTFunctionForm
    {
        /// <summary>
        /// 取消对话框按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_cancel;
        /// <summary>
        /// 确定对话框按钮
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_ok;

        /// <summary>
        /// 灯板ID为空的时候软件提示信息
        /// </summary>
        private string strHasNullID = "";


        #region 设计器变量

        /// <summary>  
        /// 灯板信息  
        /// </summary>  
        private GroupBox groupBox_MrvIDInfo;

        /// <summary>
        /// 灯板ID说明
        /// </summary>
        private Label label_MrvIDInfoTitle;

        /// <summary>
        /// 像素区域选择面板
        /// </summary>
        private Panel panel_pixelAreaSelect;

        /// <summary>
        /// 设置灯板ID
        /// </summary>
        private Label label_MrvID;

        /// <summary>
        /// 区域高度标签
        /// </summary>
        private Label label_areaHeightSc;

        /// <summary>
        /// 区域宽度输入框
        /// </summary>
        private NumericUpDown numericUpDown_areaWidth;

        /// <summary>
        /// 区域宽度标签
        /// </summary>
        private Label label_areaWidthSc;

        /// <summary>
        /// 垂直位置输入框
        /// </summary>
        private NumericUpDown numericUpDown_areaY;

        /// <summary>
        /// 起始行号标签
        /// </summary>
        private Label label_startRowNumSc;

        /// <summary>
        /// 水平位置输入框
        /// </summary>
        private NumericUpDown numericUpDown_areaX;

        /// <summary>
        /// 起始列号标签
        /// </summary>
        private Label label_startColNumSc;

        /// <summary>
        /// 区域高度输入框
        /// </summary>
        private NumericUpDown numericUpDown_areaHeight;

        /// <summary>
        /// 灯板ID下拉框
        /// </summary>
        private ComboBox comboBox_modulId;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm_ModifyModuleID()
        {
            // Builds the controls and wires the OK, Cancel, Load, TextChanged and combo KeyPress
            // handlers.
            InitializeComponent();
        }

        /// <summary>
        /// 模组ID 获取设置值
        /// </summary>
        public ModuleIDInfoSetting ModuleIDInfo { get; set; }

        /// <summary>
        /// 下拉框的值
        /// </summary>
        public List<string> IDSource { get; set; }

        /// <summary>
        /// 实现不能输入的字符
        /// </summary>
        char[] UnormalChars = new char[] { '/', ':', '*', '?', '"', '<', '>', '\\', '|', '\'', '@' };

        /// <summary>
        /// Same filter as comboBox_modulId_KeyPress.
        /// </summary>
        private void textBox_MrvID_KeyPress(object sender, KeyPressEventArgs e)
        {
            for (int iLoop = 0; iLoop < UnormalChars.Length; iLoop++)
            {
                if (e.KeyChar == UnormalChars[iLoop])
                {
                    e.Handled = true;

                    return;
                }
            }
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // Looks up the warning text in Frm_CorrectionConfig.HsLangTable on each click; when
            // the lookup reports failure, the built-in Chinese text is used instead.
            if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("strHasNullID", Frm_CorrectionConfig.HsLangTable,
                out strHasNullID))
            {
                strHasNullID = "灯板ID不能为空";
            }
            // Trimming first means an ID made only of spaces counts as empty; DialogResult is not
            // set on this path, so the dialog stays open.
            if (string.IsNullOrEmpty(comboBox_modulId.Text.Trim()))
            {
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strHasNullID, "",
                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                // Stores the trimmed text, so surrounding spaces never reach ModuleIDInfo;
                // requires ModuleIDInfo to be non-null here.
                ModuleIDInfo.ModuleID = comboBox_modulId.Text.Trim();
                ModuleIDInfo.IsSelect = true;
                // Setting DialogResult closes the dialog and hands OK back to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult is also Cancel in InitializeComponent, so either way
            // the dialog closes with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void Frm_ModifyCabinetID_Load(object sender, EventArgs e)
        {
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            
            // Cleared while no DataSource is bound yet; after binding, the list shows the items of
            // IDSource.
            comboBox_modulId.Items.Clear();

            comboBox_modulId.DataSource = IDSource;

            // Without ModuleIDInfo nothing is preselected, and the numeric boxes keep their
            // designer values: X 0, Y 0, width 10, height 10.
            if (ModuleIDInfo == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(ModuleIDInfo.ModuleID))
            {
                // Preselects only when the current ID is in the bound list; otherwise the combo
                // keeps its default selection. The index check falls back to 0 if IndexOf returns
                // -1.
                if (comboBox_modulId.Items.Count >0 &&
                    comboBox_modulId.Items.Contains(ModuleIDInfo.ModuleID))
                {
                    int itemIndex = comboBox_modulId.Items.IndexOf(ModuleIDInfo.ModuleID);

                    comboBox_modulId.SelectedIndex = itemIndex >= 0 ? itemIndex : 0;
                }

            }
                // NumericUpDown throws when given a value outside 0 to 65535, so location and size
                // must fit that range.
                numericUpDown_areaX.Value = ModuleIDInfo.LocationInScreen.X;
                numericUpDown_areaY.Value = ModuleIDInfo.LocationInScreen.Y;
                numericUpDown_areaWidth.Value = ModuleIDInfo.ModuleWith;
                numericUpDown_areaHeight.Value = ModuleIDInfo.ModuleHeight;
        }


        #region ILCTFunction接口

        /// <summary>
        /// Reattaches the shared font adjuster; windowFont is not read, and true is always
        /// returned.
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            return true;
        }

        /// <summary>
        /// Reloads control texts from the language file; proxyLangName is not read, and true is
        /// always returned.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #endregion

        /// <summary>
        /// Marks the key handled when it matches any character in UnormalChars, so it never reaches
        /// the text; e.g. ':' is dropped while 'A' passes.
        /// </summary>
        private void comboBox_modulId_KeyPress(object sender, KeyPressEventArgs e)
        {
            for (int iLoop = 0; iLoop < UnormalChars.Length; iLoop++)
            {
                if (e.KeyChar == UnormalChars[iLoop])
                {
                    e.Handled = true;

                    return;
                }
            }
        }

        /// <summary>
        /// Fires when the form's own Text changes, and resets the combo background to the window
        /// color.
        /// </summary>
        private void Frm_ModifyModuleID_TextChanged(object sender, EventArgs e)
        {
            comboBox_modulId.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Disposes the designer container if present, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the four numeric boxes are disabled with a maximum of 65535, and the
        /// Cancel button carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.groupBox_MrvIDInfo = new System.Windows.Forms.GroupBox();
            this.panel_pixelAreaSelect = new System.Windows.Forms.Panel();
            this.comboBox_modulId = new System.Windows.Forms.ComboBox();
            this.label_MrvID = new System.Windows.Forms.Label();
            this.numericUpDown_areaHeight = new System.Windows.Forms.NumericUpDown();
            this.label_areaHeightSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaWidth = new System.Windows.Forms.NumericUpDown();
            this.label_areaWidthSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaY = new System.Windows.Forms.NumericUpDown();
            this.label_startRowNumSc = new System.Windows.Forms.Label();
            this.numericUpDown_areaX = new System.Windows.Forms.NumericUpDown();
            this.label_startColNumSc = new System.Windows.Forms.Label();
            this.label_MrvIDInfoTitle = new System.Windows.Forms.Label();
            this.groupBox_MrvIDInfo.SuspendLayout();
            this.panel_pixelAreaSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).BeginInit();
            this.SuspendLayout();
            //
            // crystalButton_cancel
            //
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 5;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(188, 352);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_cancel.TabIndex = 4;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            //
            // crystalButton_ok
            //
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 5;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(69, 352);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(80, 30);
            this.crystalButton_ok.TabIndex = 3;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            //
            // groupBox_MrvIDInfo
            //
            this.groupBox_MrvIDInfo.Controls.Add(this.panel_pixelAreaSelect);
            this.groupBox_MrvIDInfo.Controls.Add(this.label_MrvIDInfoTitle);
            this.groupBox_MrvIDInfo.Location = new System.Drawing.Point(13, 25);
            this.groupBox_MrvIDInfo.Name = "groupBox_MrvIDInfo";
            this.groupBox_MrvIDInfo.Size = new System.Drawing.Size(316, 302);
            this.groupBox_MrvIDInfo.TabIndex = 5;
            this.groupBox_MrvIDInfo.TabStop = false;
            this.groupBox_MrvIDInfo.Text = "灯板信息";
            //
            // panel_pixelAreaSelect
            //
            this.panel_pixelAreaSelect.Controls.Add(this.comboBox_modulId);
            this.panel_pixelAreaSelect.Controls.Add(this.label_MrvID);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaHeight);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaHeightSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaWidth);
            this.panel_pixelAreaSelect.Controls.Add(this.label_areaWidthSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaY);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startRowNumSc);
            this.panel_pixelAreaSelect.Controls.Add(this.numericUpDown_areaX);
            this.panel_pixelAreaSelect.Controls.Add(this.label_startColNumSc);
            this.panel_pixelAreaSelect.Location = new System.Drawing.Point(41, 71);
            this.panel_pixelAreaSelect.Name = "panel_pixelAreaSelect";
            this.panel_pixelAreaSelect.Size = new System.Drawing.Size(234, 207);
            this.panel_pixelAreaSelect.TabIndex = 7;
            //
            // comboBox_modulId
            //
            this.comboBox_modulId.FormattingEnabled = true;
            this.comboBox_modulId.Location = new System.Drawing.Point(127, 167);
            this.comboBox_modulId.Name = "comboBox_modulId";
            this.comboBox_modulId.Size = new System.Drawing.Size(95, 20);
            this.comboBox_modulId.TabIndex = 10;
            this.comboBox_modulId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_modulId_KeyPress);
            //
            // label_MrvID
            //
            this.label_MrvID.AutoEllipsis = true;
            this.label_MrvID.Location = new System.Drawing.Point(13, 170);
            this.label_MrvID.Name = "label_MrvID";
            this.label_MrvID.Size = new System.Drawing.Size(108, 20);
            this.label_MrvID.TabIndex = 8;
            this.label_MrvID.Text = "灯板ID：";
            //
            // numericUpDown_areaHeight
            //
            this.numericUpDown_areaHeight.Enabled = false;
            this.numericUpDown_areaHeight.Location = new System.Drawing.Point(127, 128);
            this.numericUpDown_areaHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaHeight.Name = "numericUpDown_areaHeight";
            this.numericUpDown_areaHeight.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaHeight.TabIndex = 7;
            this.numericUpDown_areaHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // label_areaHeightSc
            //
            this.label_areaHeightSc.AutoEllipsis = true;
            this.label_areaHeightSc.Location = new System.Drawing.Point(13, 133);
            this.label_areaHeightSc.Name = "label_areaHeightSc";
            this.label_areaHeightSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaHeightSc.TabIndex = 6;
            this.label_areaHeightSc.Text = "区域高度：";
            //
            // numericUpDown_areaWidth
            //
            this.numericUpDown_areaWidth.Enabled = false;
            this.numericUpDown_areaWidth.Location = new System.Drawing.Point(127, 91);
            this.numericUpDown_areaWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaWidth.Name = "numericUpDown_areaWidth";
            this.numericUpDown_areaWidth.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaWidth.TabIndex = 5;
            this.numericUpDown_areaWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // label_areaWidthSc
            //
            this.label_areaWidthSc.AutoEllipsis = true;
            this.label_areaWidthSc.Location = new System.Drawing.Point(13, 96);
            this.label_areaWidthSc.Name = "label_areaWidthSc";
            this.label_areaWidthSc.Size = new System.Drawing.Size(108, 20);
            this.label_areaWidthSc.TabIndex = 4;
            this.label_areaWidthSc.Text = "区域宽度：";
            //
            // numericUpDown_areaY
            //
            this.numericUpDown_areaY.Enabled = false;
            this.numericUpDown_areaY.Location = new System.Drawing.Point(127, 54);
            this.numericUpDown_areaY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaY.Name = "numericUpDown_areaY";
            this.numericUpDown_areaY.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaY.TabIndex = 3;
            //
            // label_startRowNumSc
            //
            this.label_startRowNumSc.AutoEllipsis = true;
            this.label_startRowNumSc.Location = new System.Drawing.Point(13, 59);
            this.label_startRowNumSc.Name = "label_startRowNumSc";
            this.label_startRowNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startRowNumSc.TabIndex = 2;
            this.label_startRowNumSc.Text = "起始像素行号：";
            //
            // numericUpDown_areaX
            //
            this.numericUpDown_areaX.Enabled = false;
            this.numericUpDown_areaX.Location = new System.Drawing.Point(127, 17);
            this.numericUpDown_areaX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_areaX.Name = "numericUpDown_areaX";
            this.numericUpDown_areaX.Size = new System.Drawing.Size(95, 21);
            this.numericUpDown_areaX.TabIndex = 1;
            //
            // label_startColNumSc
            //
            this.label_startColNumSc.AutoEllipsis = true;
            this.label_startColNumSc.Location = new System.Drawing.Point(13, 22);
            this.label_startColNumSc.Name = "label_startColNumSc";
            this.label_startColNumSc.Size = new System.Drawing.Size(108, 20);
            this.label_startColNumSc.TabIndex = 0;
            this.label_startColNumSc.Text = "起始像素列号：";
            //
            // label_MrvIDInfoTitle
            //
            this.label_MrvIDInfoTitle.ForeColor = System.Drawing.Color.Red;
            this.label_MrvIDInfoTitle.Location = new System.Drawing.Point(19, 17);
            this.label_MrvIDInfoTitle.Name = "label_MrvIDInfoTitle";
            this.label_MrvIDInfoTitle.Size = new System.Drawing.Size(291, 42);
            this.label_MrvIDInfoTitle.TabIndex = 0;
            this.label_MrvIDInfoTitle.Text = "注：灯板ID更改只更改软件界面显示，用于匹配校正系数上传，不会更改硬件存的灯板ID";
            this.label_MrvIDInfoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Frm_ModifyModuleID
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(346, 395);
            this.Controls.Add(this.groupBox_MrvIDInfo);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ModifyModuleID";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "匹配灯板ID";
            this.Load += new System.EventHandler(this.Frm_ModifyCabinetID_Load);
            this.TextChanged += new System.EventHandler(this.Frm_ModifyModuleID_TextChanged);
            this.groupBox_MrvIDInfo.ResumeLayout(false);
            this.panel_pixelAreaSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_areaX)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer component container; nothing here assigns it, so Dispose skips it.
        /// </summary>
        private IContainer components = null;
    }
}
