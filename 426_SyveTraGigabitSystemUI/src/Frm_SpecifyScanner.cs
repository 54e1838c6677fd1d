/*
 * Dialog that lets the user choose whether scanner data packages go to all receivers or to one
 * addressed by send, port and scanner indexes, and exposes the choice through SendDataType and the
 * zero-based index properties. The Load handler and the all-scanner radio button's handler both
 * set SendDataType and enable the index panel only in specified mode. UpdateLanguage loads the
 * "LoadProgramsForm_String" resource table, fonts and the help-tip lines; those lines are then
 * shown over the info picture on mouse enter or hover. The custom tooltip is created in the
 * constructor and disposed when the form closes.
 */
using Nova.Control;
using Nova.Drawing;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class Frm_SpecifyScanner : Form
    {
        private FontAdjuster _fontAdjuster = new FontAdjuster();

        #region 字段

        private CustomToolTip _showInfo;
        private List<string> _toolTipInfoList;//提示信息

        /// <summary>
        /// Filled by UpdateLanguage; until then GetLanguageInfo returns empty strings.
        /// </summary>
        private System.Collections.Hashtable _langTable;//多语言资源文件

        private System.ComponentModel.IContainer components = null;
        private RadioButton rdt_allScanner;
        private Panel panel_indexSel;
        private NumericUpDown numericUpDown_scannerIndex;
        private Label label_scannerIndexStr;
        private NumericUpDown numericUpDown_portIndex;
        private Label label_portIndexStr;
        private NumericUpDown numericUpDown_sendIndex;
        private Label label_sendIndexStr;
        private RadioButton rdb_specifyScanner;
        private CrystalButton button_cancel;
        private CrystalButton button_ok;
        private Label label_moreInfo;
        private Label label_comomInfo;
        private PictureBox pictureBox_setScanInfo;

        #endregion

        #region 属性

        /// <summary>
        /// Lines shown in the help tip; UpdateLanguage overwrites any value set here.
        /// </summary>
        public List<string> ToolTipInfoList
        {
            get { return _toolTipInfoList; }
            set { _toolTipInfoList = value; }
        }

        /// <summary>
        /// Set by the Load and radio-button handlers, so it reflects the last choice when the
        /// dialog closes.
        /// </summary>
        public ScannerDataPackageSendType SendDataType { get; set; }

        public int SendIndex
        {
            get
            {
                // The up-downs count from 1 and these properties from 0: a send value of 1 gives
                // 0, and 256 gives 255.
                return (int)(numericUpDown_sendIndex.Value - 1);
            }
        }

        public int PortIndex
        {
            get
            {
                return (int)(numericUpDown_portIndex.Value - 1);
            }
        }

        public int ScannerIndex
        {
            get
            {
                // The scanner up-down range 1..65536 maps to 0..65535.
                return (int)(numericUpDown_scannerIndex.Value - 1);
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public Frm_SpecifyScanner()
        {
            InitializeComponent();
            InitToolTip();
        }

        #endregion

        #region 公共函数

        public void UpdateLanguage(string fileName, Font font)
        {
            MultiLanguageUtils.UpdateLanguage(fileName, this);
            //获取对应文字的
            MultiLanguageUtils.ReadLanguageResource(fileName, "LoadProgramsForm_String", out _langTable);
            //设置字体大小
            FontAdjuster.UpdateCtrlFont(this, font);
            _fontAdjuster.Attach(this);

            _showInfo.TipContentFont = font;
            _showInfo.TipTitleFont = font;

            // Built after _langTable is loaded, because every line takes its text from that table.
            _toolTipInfoList = GetSpecifyScannerToolTipShowInfo();
        }

        #endregion

        #region 事件

        #region 提示框

        /// <summary>
        /// 初始化提示框
        /// </summary>
        private void InitToolTip()
        {
            _showInfo = new CustomToolTip();
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        /// <param name="toolTipInfo">提示信息</param>
        public void ShowInfoWithTip(List<string> toolTipInfo)
        {
            _showInfo.SetTipInfo(pictureBox_setScanInfo, toolTipInfo);
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SpecifyScanner_Load(object sender, EventArgs e)
        {
            // The designer sets rdt_allScanner.Checked before attaching CheckedChanged, so the
            // handler never runs for the initial state; this syncs SendDataType and the panel once
            // at load.
            if (rdt_allScanner.Checked)
            {
                SendDataType = ScannerDataPackageSendType.ToAll;
                panel_indexSel.Enabled = false;
            }
            else
            {
                SendDataType = ScannerDataPackageSendType.ToSpecify;
                panel_indexSel.Enabled = true;
            }
        }

        #endregion

        #region 选择发送方式

        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_setScanInfo_MouseHover(object sender, EventArgs e)
        {
            _showInfo.SetTipInfo(pictureBox_setScanInfo, _toolTipInfoList);
        }

        /// <summary>
        /// 发送数据类型修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdt_allScanner_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button has a handler; the two radio buttons share a container, so choosing
            // the other button unchecks this one and still raises this event.
            if (rdt_allScanner.Checked)
            {
                SendDataType = ScannerDataPackageSendType.ToAll;
                panel_indexSel.Enabled = false;
            }
            else
            {
                SendDataType = ScannerDataPackageSendType.ToSpecify;
                panel_indexSel.Enabled = true;
            }
        }

        /// <summary>
        /// 显示提示文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_setScanInfo_MouseEnter(object sender, EventArgs e)
        {
            // MouseEnter and MouseHover both set the same lines, so the tip has its content
            // whichever event arrives first.
            _showInfo.SetTipInfo(pictureBox_setScanInfo, _toolTipInfoList);
        }

        #endregion

        #endregion

        #region 私有函数

        /// <summary>
        /// 获取指定发送方式的提示信息
        /// </summary>
        /// <returns></returns>
        private List<string> GetSpecifyScannerToolTipShowInfo()
        {
            string langInfo;
            string preInfo = null;
            List<string> specifyScannerInfo = new List<string>() { "",
                    "256 -------- 1 ------- 1 ---------- {0}",
                "256 -------- 256 ----- 1 ---------- {0}",
                "256 -------- 256 ----- 65536 -------- {0}",
                "256 -------- 1 ------- 65536 -------- {0}",
                "1 ---------- 1 ------- 65536 -------- {0}",
                "1 ---------- 256 ----- 65536 -------- {0}" };

            // Reads tags ToolTipInfoTag_0 to ToolTipInfoTag_9: tags 0 to 3 build the header row in
            // element 0, and tags 4 to 9 fill the {0} slot of elements 1 to 6 (index minus 3).
            for (int index = 0; index < 10; index++)
            {
                langInfo = GetLanguageInfo(string.Format("ToolTipInfoTag_{0}", index));

                //前4步处理的东西是一样的
                if (index < 4)
                {
                    // preInfo starts null, which concatenates as empty, so after tag 0 it is "T0
                    // ---- " and after tag 3 it holds four labels, each followed by " ---- ".
                    preInfo = string.Format(preInfo + "{0} ---- ", langInfo);
                }
                else
                {
                    // E.g. index 4 writes into element 1, giving "256 -------- 1 ------- 1
                    // ---------- " followed by tag 4's text.
                    specifyScannerInfo[index - 3] = string.Format(specifyScannerInfo[index - 3], langInfo);
                }

                //这个是发送类型
                if (index == 3)
                {
                    // Runs once, after the fourth label has been appended.
                    specifyScannerInfo[0] = preInfo;
                }
            }

            return specifyScannerInfo;

        }

        /// <summary>
        /// 根据对应的Key值获取对应的多语言的值　若没有则直接返回空字符串
        /// </summary>
        /// <param name="mark"></param>
        private string GetLanguageInfo(string mark)
        {
            // Keys are lowercased before lookup, so "ToolTipInfoTag_0" needs the key
            // "tooltipinfotag_0"; a missing key or no table gives an empty string.
            if (_langTable != null && _langTable.Contains(mark.ToLower()))
            {
                return (string)_langTable[mark.ToLower()];
            }
            return "";
        }

        /// <summary>
        /// 窗体关闭,主要检查TOOLTIP控件的释放需要手动进行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_SpecifyScanner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tooltip is created in code and never added to components, so Dispose below would
            // not release it.
            if (!_showInfo.IsDisposed)
                _showInfo.Dispose();
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdt_allScanner = new RadioButton();
            this.panel_indexSel = new Panel();
            this.numericUpDown_scannerIndex = new NumericUpDown();
            this.label_scannerIndexStr = new Label();
            this.numericUpDown_portIndex = new NumericUpDown();
            this.label_portIndexStr = new Label();
            this.numericUpDown_sendIndex = new NumericUpDown();
            this.label_sendIndexStr = new Label();
            this.rdb_specifyScanner = new RadioButton();
            this.button_cancel = new CrystalButton();
            this.button_ok = new CrystalButton();
            this.label_moreInfo = new Label();
            this.label_comomInfo = new Label();
            this.pictureBox_setScanInfo = new PictureBox();
            this.panel_indexSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_portIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_setScanInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // rdt_allScanner
            // 
            this.rdt_allScanner.AutoSize = true;
            this.rdt_allScanner.Checked = true;
            this.rdt_allScanner.Location = new Point(65, 28);
            this.rdt_allScanner.Name = "rdt_allScanner";
            this.rdt_allScanner.Size = new Size(83, 16);
            this.rdt_allScanner.TabIndex = 0;
            this.rdt_allScanner.TabStop = true;
            this.rdt_allScanner.Text = "所有接收卡";
            this.rdt_allScanner.UseVisualStyleBackColor = true;
            this.rdt_allScanner.CheckedChanged += new EventHandler(this.rdt_allScanner_CheckedChanged);
            // 
            // panel_indexSel
            // 
            this.panel_indexSel.Controls.Add(this.numericUpDown_scannerIndex);
            this.panel_indexSel.Controls.Add(this.label_scannerIndexStr);
            this.panel_indexSel.Controls.Add(this.numericUpDown_portIndex);
            this.panel_indexSel.Controls.Add(this.label_portIndexStr);
            this.panel_indexSel.Controls.Add(this.numericUpDown_sendIndex);
            this.panel_indexSel.Controls.Add(this.label_sendIndexStr);
            this.panel_indexSel.Location = new Point(85, 83);
            this.panel_indexSel.Name = "panel_indexSel";
            this.panel_indexSel.Size = new Size(240, 118);
            this.panel_indexSel.TabIndex = 1;
            // 
            // numericUpDown_scannerIndex
            // 
            this.numericUpDown_scannerIndex.Location = new Point(128, 84);
            this.numericUpDown_scannerIndex.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.numericUpDown_scannerIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_scannerIndex.Name = "numericUpDown_scannerIndex";
            this.numericUpDown_scannerIndex.Size = new Size(78, 21);
            this.numericUpDown_scannerIndex.TabIndex = 5;
            this.numericUpDown_scannerIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_scannerIndexStr
            // 
            this.label_scannerIndexStr.Location = new Point(13, 84);
            this.label_scannerIndexStr.Name = "label_scannerIndexStr";
            this.label_scannerIndexStr.Size = new Size(100, 23);
            this.label_scannerIndexStr.TabIndex = 4;
            this.label_scannerIndexStr.Text = "接收卡：";
            this.label_scannerIndexStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_portIndex
            // 
            this.numericUpDown_portIndex.Location = new Point(128, 45);
            this.numericUpDown_portIndex.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_portIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_portIndex.Name = "numericUpDown_portIndex";
            this.numericUpDown_portIndex.Size = new Size(78, 21);
            this.numericUpDown_portIndex.TabIndex = 3;
            this.numericUpDown_portIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_portIndexStr
            // 
            this.label_portIndexStr.Location = new Point(13, 45);
            this.label_portIndexStr.Name = "label_portIndexStr";
            this.label_portIndexStr.Size = new Size(100, 23);
            this.label_portIndexStr.TabIndex = 2;
            this.label_portIndexStr.Text = "网口：";
            this.label_portIndexStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_sendIndex
            // 
            this.numericUpDown_sendIndex.Location = new Point(128, 9);
            this.numericUpDown_sendIndex.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.numericUpDown_sendIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_sendIndex.Name = "numericUpDown_sendIndex";
            this.numericUpDown_sendIndex.Size = new Size(78, 21);
            this.numericUpDown_sendIndex.TabIndex = 1;
            this.numericUpDown_sendIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_sendIndexStr
            // 
            this.label_sendIndexStr.Location = new Point(13, 9);
            this.label_sendIndexStr.Name = "label_sendIndexStr";
            this.label_sendIndexStr.Size = new Size(100, 23);
            this.label_sendIndexStr.TabIndex = 0;
            this.label_sendIndexStr.Text = "发送卡：";
            this.label_sendIndexStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rdb_specifyScanner
            // 
            this.rdb_specifyScanner.AutoSize = true;
            this.rdb_specifyScanner.Location = new Point(65, 61);
            this.rdb_specifyScanner.Name = "rdb_specifyScanner";
            this.rdb_specifyScanner.Size = new Size(83, 16);
            this.rdb_specifyScanner.TabIndex = 2;
            this.rdb_specifyScanner.Text = "指定接收卡";
            this.rdb_specifyScanner.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_cancel.AutoEllipsis = true;
            this.button_cancel.BackColor = Color.DodgerBlue;
            this.button_cancel.BottonActivatedColor = Color.LimeGreen;
            this.button_cancel.ButtonBusyBorderColor = Color.DimGray;
            this.button_cancel.ButtonClickColor = Color.Green;
            this.button_cancel.ButtonCornorRadius = 5;
            this.button_cancel.ButtonFreeBorderColor = Color.DimGray;
            this.button_cancel.ButtonSelectedColor = Color.LimeGreen;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.ForeColor = Color.Black;
            this.button_cancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_cancel.IsButtonFoucs = false;
            this.button_cancel.Location = new Point(208, 215);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(80, 30);
            this.button_cancel.TabIndex = 5;
            this.button_cancel.Text = "取消";
            this.button_cancel.Transparency = 50;
            this.button_cancel.UseVisualStyleBackColor = false;
            // 
            // button_ok
            // 
            this.button_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ok.AutoEllipsis = true;
            this.button_ok.BackColor = Color.DodgerBlue;
            this.button_ok.BottonActivatedColor = Color.LimeGreen;
            this.button_ok.ButtonBusyBorderColor = Color.DimGray;
            this.button_ok.ButtonClickColor = Color.Green;
            this.button_ok.ButtonCornorRadius = 5;
            this.button_ok.ButtonFreeBorderColor = Color.DimGray;
            this.button_ok.ButtonSelectedColor = Color.LimeGreen;
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.ForeColor = Color.Black;
            this.button_ok.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_ok.IsButtonFoucs = false;
            this.button_ok.Location = new Point(104, 215);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(80, 30);
            this.button_ok.TabIndex = 4;
            this.button_ok.Text = "确定";
            this.button_ok.Transparency = 50;
            this.button_ok.UseVisualStyleBackColor = false;
            // 
            // label_moreInfo
            // 
            this.label_moreInfo.AutoEllipsis = true;
            this.label_moreInfo.Location = new Point(35, 281);
            this.label_moreInfo.Name = "label_moreInfo";
            this.label_moreInfo.Size = new Size(317, 12);
            this.label_moreInfo.TabIndex = 8;
            this.label_moreInfo.Text = "广播发送对应数值:发送卡(256);网口(256);接收卡(65536)";
            // 
            // label_comomInfo
            // 
            this.label_comomInfo.AutoEllipsis = true;
            this.label_comomInfo.AutoSize = true;
            this.label_comomInfo.Location = new Point(35, 260);
            this.label_comomInfo.Name = "label_comomInfo";
            this.label_comomInfo.Size = new Size(149, 12);
            this.label_comomInfo.TabIndex = 7;
            this.label_comomInfo.Text = "指定型广播数据操作提示：";
            // 
            // pictureBox_setScanInfo
            // 
            this.pictureBox_setScanInfo.Image = Resources.normal;
            this.pictureBox_setScanInfo.Location = new Point(353, 276);
            this.pictureBox_setScanInfo.Name = "pictureBox_setScanInfo";
            this.pictureBox_setScanInfo.Size = new Size(20, 20);
            this.pictureBox_setScanInfo.TabIndex = 58;
            this.pictureBox_setScanInfo.TabStop = false;
            this.pictureBox_setScanInfo.MouseEnter += new EventHandler(this.pictureBox_setScanInfo_MouseEnter);
            this.pictureBox_setScanInfo.MouseHover += new EventHandler(this.pictureBox_setScanInfo_MouseHover);
            // 
            // Frm_SpecifyScanner
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(397, 312);
            this.Controls.Add(this.pictureBox_setScanInfo);
            this.Controls.Add(this.label_moreInfo);
            this.Controls.Add(this.label_comomInfo);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.rdb_specifyScanner);
            this.Controls.Add(this.panel_indexSel);
            this.Controls.Add(this.rdt_allScanner);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SpecifyScanner";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择发送方式";
            this.FormClosed += new FormClosedEventHandler(this.Frm_SpecifyScanner_FormClosed);
            this.Load += new EventHandler(this.Frm_SpecifyScanner_Load);
            this.panel_indexSel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scannerIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_portIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sendIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_setScanInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 接收卡数据包的发送方式
        /// </summary>
        public enum ScannerDataPackageSendType
        {
            /// <summary>
            /// ToAll and ToSpecify hold 0 and 1, and each alias below shares one of those values,
            /// so an alias compares equal to its partner.
            /// </summary>
            ToAll = 0,
            ToSpecify = 1,
            // second names that the firmware-update assistant (438) uses
            Appoint = ToSpecify,
            Boardcast = ToAll,
        }

    }
}
