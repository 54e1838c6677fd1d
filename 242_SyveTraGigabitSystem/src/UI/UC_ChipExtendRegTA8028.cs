/*
 * A user control that shows ten chip register bytes as two-digit hex text, in five rows of high
 * and low byte boxes, and reads them back. UpdataRegValue spreads a byte array over the boxes and
 * can be called from any thread. GetRegValue parses the boxes back into a new array using the same
 * index layout. The shared Validating handler guards the first three rows: it rejects bad input,
 * resets the box to "00" and keeps focus there. Its error text comes from the table that
 * UpdateLanguage loads.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{

    public class UC_ChipExtendRegTA8028 : UserControl, ILCTFunctionForm
    {
        /// <summary>
        /// Backing field for RegName; setting the property also runs InitUI, which clears the group
        /// box caption.
        /// </summary>
        private string _regName;
        [System.ComponentModel.Browsable(true)]
        public string RegName
        {
            get
            {
                return _regName;
            }
            set
            {
                _regName = value;
                this.InitUI();
            }
        }

        /// <summary>
        /// Filled by UpdateLanguage and read by the Validating handler for its error text; when the
        /// lookup fails, the handler uses built-in Chinese text.
        /// </summary>
        private Hashtable _languageTable;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_resgs;
        private TextBox textBox_greenHighReg;
        private TextBox textBox_blueLowReg;
        private Label label_lowByte;
        private TextBox textBox_greenLowReg;
        private Label label_hightByte;
        private TextBox textBox_redHighReg;
        private Label label_threes;
        private TextBox textBox_redLowReg;
        private Label label_twos;
        private Label label_ones;
        private TextBox textBox_blueHighReg;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label_fours;
        private TextBox textBox_fourthHigh;
        private TextBox textBox_fourthLow;
        private TextBox textBox_fourH;
        private TextBox textBox_fourL;
        private Label label_fives;

        public UC_ChipExtendRegTA8028()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新寄存器显示数据
        /// </summary>
        public void UpdataRegValue(byte[] grgbRegdata)
        {
            // Fewer than ten bytes leaves every box unchanged, since indices up to 9 are read
            // below.
            if (grgbRegdata == null || grgbRegdata.Length < 10)
            {
                return;
            }
            // Invoke blocks until the assignments have run on the control's own thread; both
            // branches must keep the same index-to-box mapping.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Layout: row 1 uses bytes 2/3, row 2 uses 0/1, row 3 uses 6/7, row 4 uses 4/5
                    // and row 5 uses 8/9, with the low byte always at the even index. For example,
                    // {0x10,0x20,...} shows 10 as row 2 low and 20 as row 2 high.
                    textBox_redLowReg.Text = grgbRegdata[2].ToString("X2");
                    textBox_redHighReg.Text = grgbRegdata[3].ToString("X2");

                    textBox_greenLowReg.Text = grgbRegdata[0].ToString("X2");
                    textBox_greenHighReg.Text = grgbRegdata[1].ToString("X2");

                    textBox_blueLowReg.Text = grgbRegdata[6].ToString("X2");
                    textBox_blueHighReg.Text = grgbRegdata[7].ToString("X2");

                    textBox_fourthLow.Text = grgbRegdata[4].ToString("X2");
                    textBox_fourthHigh.Text = grgbRegdata[5].ToString("X2");

                    textBox_fourL.Text = grgbRegdata[8].ToString("X2");
                    textBox_fourH.Text = grgbRegdata[9].ToString("X2");
                }));
            }
            else
            {
                textBox_redLowReg.Text = grgbRegdata[2].ToString("X2");
                textBox_redHighReg.Text = grgbRegdata[3].ToString("X2");

                textBox_greenLowReg.Text = grgbRegdata[0].ToString("X2");
                textBox_greenHighReg.Text = grgbRegdata[1].ToString("X2");

                textBox_blueLowReg.Text = grgbRegdata[6].ToString("X2");
                textBox_blueHighReg.Text = grgbRegdata[7].ToString("X2");

                textBox_fourthLow.Text = grgbRegdata[4].ToString("X2");
                textBox_fourthHigh.Text = grgbRegdata[5].ToString("X2");

                textBox_fourL.Text = grgbRegdata[8].ToString("X2");
                textBox_fourH.Text = grgbRegdata[9].ToString("X2");
            }
        }// UpdataRegValue

        /// <summary>
        /// Inverse of UpdataRegValue with the same index layout. Convert.ToByte throws if any box's
        /// text cannot be parsed as a base-16 byte, so callers get either all ten bytes or an
        /// exception.
        /// </summary>
        public byte[] GetRegValue()
        {
            byte[] grgbRegdata = { 0,0, Convert.ToByte(textBox_redLowReg.Text, 16), Convert.ToByte(textBox_redHighReg.Text, 16),
                                     0 ,0  ,0,0,0,0};

            grgbRegdata[0]= Convert.ToByte(textBox_greenLowReg.Text, 16);
            grgbRegdata[1]= Convert.ToByte(textBox_greenHighReg.Text, 16);


            grgbRegdata[6]= Convert.ToByte(textBox_blueLowReg.Text, 16);
            grgbRegdata[7]= Convert.ToByte(textBox_blueHighReg.Text, 16);

            grgbRegdata[4]= Convert.ToByte(textBox_fourthLow.Text, 16);
            grgbRegdata[5]= Convert.ToByte(textBox_fourthHigh.Text, 16);

            grgbRegdata[8]= Convert.ToByte(textBox_fourL.Text, 16);
            grgbRegdata[9]= Convert.ToByte(textBox_fourH.Text, 16);
            return grgbRegdata;
        }

        private void InitUI()
        {
            // Marshals the caption change onto the UI thread, because RegName can be set from any
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.groupBox_resgs.Text = "";
                }));
            }
            else
            {
                this.groupBox_resgs.Text = "";
            }
        } // InitUI

        /// <summary>
        /// 更新语言
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Loads the "Form_LEDScreenConfig_String" section into _languageTable, the table the
            // Validating handler uses for "InputDataFormat".
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Form_LEDScreenConfig_String", out _languageTable);

            return true;
        }

        /// <summary>
        /// 更新字体
        /// </summary>
        public bool UpdateFont(Font windowFont)
        {
            // Returns false and leaves the fonts as they are.
            return false;
        }

        /// <summary>
        /// Wired to the Validating event of the first three rows only. More than two characters,
        /// such as "100", is rejected before parsing. Otherwise Convert.ToByte checks that the text
        /// is hex, so "1G" throws and lands in the catch. Both failure paths show the message, set
        /// the text to "00" and set e.Cancel so focus stays in the box.
        /// </summary>
        private void textBox_redHighReg_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txt = (TextBox)sender;

                string strErrMsg = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _languageTable, out strErrMsg))
                {
                    strErrMsg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }

                try
                {
                    if (txt.Text.Length > 2)
                    {
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strErrMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                        // 错误同时，退出，并赋默认值
                        txt.Text = (0).ToString("x2");
                        e.Cancel = true;
                    }
                    else
                    {
                        var iRegAddr = Convert.ToByte(txt.Text, 16);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();

                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strErrMsg, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Information);
                    // 错误同时，退出，并赋默认值
                    txt.Text = (0).ToString("x2");
                    e.Cancel = true;
                }
            }
        } // textBox_redHighReg_Validating

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3-column, 8-row table. Row 0 holds the high and low byte headers, rows 1–3, 5
        /// and 7 hold register label, high box and low box, and rows 4 and 6 are empty spacers.
        /// Register 5's boxes are disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_resgs = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.textBox_fourthHigh = new TextBox();
            this.textBox_blueLowReg = new TextBox();
            this.textBox_greenHighReg = new TextBox();
            this.textBox_blueHighReg = new TextBox();
            this.textBox_greenLowReg = new TextBox();
            this.label_hightByte = new Label();
            this.label_lowByte = new Label();
            this.label_ones = new Label();
            this.textBox_redLowReg = new TextBox();
            this.textBox_redHighReg = new TextBox();
            this.label_twos = new Label();
            this.label_threes = new Label();
            this.textBox_fourthLow = new TextBox();
            this.textBox_fourH = new TextBox();
            this.textBox_fourL = new TextBox();
            this.label_fours = new Label();
            this.label_fives = new Label();
            this.groupBox_resgs.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_resgs
            // 
            this.groupBox_resgs.AutoSize = true;
            this.groupBox_resgs.Controls.Add(this.tableLayoutPanel1);
            this.groupBox_resgs.Dock = DockStyle.Fill;
            this.groupBox_resgs.Location = new Point(0, 0);
            this.groupBox_resgs.Name = "groupBox_resgs";
            this.groupBox_resgs.Size = new Size(273, 154);
            this.groupBox_resgs.TabIndex = 8;
            this.groupBox_resgs.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.textBox_fourthHigh, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBox_blueLowReg, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_greenHighReg, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox_blueHighReg, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_greenLowReg, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_hightByte, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_lowByte, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_ones, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox_redLowReg, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox_redHighReg, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_twos, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_threes, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox_fourthLow, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBox_fourH, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBox_fourL, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.label_fours, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label_fives, 0, 7);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(267, 134);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // textBox_fourthHigh
            // 
            this.textBox_fourthHigh.Location = new Point(68, 77);
            this.textBox_fourthHigh.Name = "textBox_fourthHigh";
            this.textBox_fourthHigh.Size = new Size(65, 21);
            this.textBox_fourthHigh.TabIndex = 9;
            // 
            // textBox_blueLowReg
            // 
            this.textBox_blueLowReg.Location = new Point(169, 59);
            this.textBox_blueLowReg.Name = "textBox_blueLowReg";
            this.textBox_blueLowReg.Size = new Size(65, 21);
            this.textBox_blueLowReg.TabIndex = 6;
            this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_greenHighReg
            // 
            this.textBox_greenHighReg.Location = new Point(68, 46);
            this.textBox_greenHighReg.Name = "textBox_greenHighReg";
            this.textBox_greenHighReg.Size = new Size(66, 21);
            this.textBox_greenHighReg.TabIndex = 3;
            this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_blueHighReg
            // 
            this.textBox_blueHighReg.Location = new Point(68, 59);
            this.textBox_blueHighReg.Name = "textBox_blueHighReg";
            this.textBox_blueHighReg.Size = new Size(67, 21);
            this.textBox_blueHighReg.TabIndex = 5;
            this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_greenLowReg
            // 
            this.textBox_greenLowReg.Location = new Point(169, 46);
            this.textBox_greenLowReg.Name = "textBox_greenLowReg";
            this.textBox_greenLowReg.Size = new Size(66, 21);
            this.textBox_greenLowReg.TabIndex = 4;
            this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_hightByte
            // 
            this.label_hightByte.AutoEllipsis = true;
            this.label_hightByte.Location = new Point(68, 0);
            this.label_hightByte.Name = "label_hightByte";
            this.label_hightByte.Size = new Size(77, 20);
            this.label_hightByte.TabIndex = 4;
            this.label_hightByte.Text = "高字节(Hex)";
            // 
            // label_lowByte
            // 
            this.label_lowByte.AutoEllipsis = true;
            this.label_lowByte.Location = new Point(169, 0);
            this.label_lowByte.Name = "label_lowByte";
            this.label_lowByte.Size = new Size(77, 20);
            this.label_lowByte.TabIndex = 5;
            this.label_lowByte.Text = "低字节(Hex)";
            // 
            // label_ones
            // 
            this.label_ones.Anchor = AnchorStyles.Left;
            this.label_ones.AutoEllipsis = true;
            this.label_ones.Location = new Point(3, 30);
            this.label_ones.Name = "label_ones";
            this.label_ones.Size = new Size(59, 13);
            this.label_ones.TabIndex = 1;
            this.label_ones.Text = "寄存器1：";
            // 
            // textBox_redLowReg
            // 
            this.textBox_redLowReg.Location = new Point(169, 33);
            this.textBox_redLowReg.Name = "textBox_redLowReg";
            this.textBox_redLowReg.Size = new Size(66, 21);
            this.textBox_redLowReg.TabIndex = 2;
            this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // textBox_redHighReg
            // 
            this.textBox_redHighReg.Location = new Point(68, 33);
            this.textBox_redHighReg.Name = "textBox_redHighReg";
            this.textBox_redHighReg.Size = new Size(66, 21);
            this.textBox_redHighReg.TabIndex = 1;
            this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_redHighReg_Validating);
            // 
            // label_twos
            // 
            this.label_twos.Anchor = AnchorStyles.Left;
            this.label_twos.AutoEllipsis = true;
            this.label_twos.Location = new Point(3, 43);
            this.label_twos.Name = "label_twos";
            this.label_twos.Size = new Size(59, 13);
            this.label_twos.TabIndex = 2;
            this.label_twos.Text = "寄存器2：";
            // 
            // label_threes
            // 
            this.label_threes.Anchor = AnchorStyles.Left;
            this.label_threes.AutoEllipsis = true;
            this.label_threes.Location = new Point(3, 56);
            this.label_threes.Name = "label_threes";
            this.label_threes.Size = new Size(59, 13);
            this.label_threes.TabIndex = 3;
            this.label_threes.Text = "寄存器3：";
            // 
            // textBox_fourthLow
            // 
            this.textBox_fourthLow.Location = new Point(169, 77);
            this.textBox_fourthLow.Name = "textBox_fourthLow";
            this.textBox_fourthLow.Size = new Size(67, 21);
            this.textBox_fourthLow.TabIndex = 8;
            // 
            // textBox_fourH
            // 
            this.textBox_fourH.Enabled = false;
            this.textBox_fourH.Location = new Point(68, 109);
            this.textBox_fourH.Name = "textBox_fourH";
            this.textBox_fourH.Size = new Size(67, 21);
            this.textBox_fourH.TabIndex = 11;
            // 
            // textBox_fourL
            // 
            this.textBox_fourL.Enabled = false;
            this.textBox_fourL.Location = new Point(169, 109);
            this.textBox_fourL.Name = "textBox_fourL";
            this.textBox_fourL.Size = new Size(65, 21);
            this.textBox_fourL.TabIndex = 12;
            // 
            // label_fours
            // 
            this.label_fours.Anchor = AnchorStyles.Left;
            this.label_fours.AutoEllipsis = true;
            this.label_fours.Location = new Point(3, 80);
            this.label_fours.Name = "label_fours";
            this.label_fours.Size = new Size(59, 20);
            this.label_fours.TabIndex = 7;
            this.label_fours.Text = "寄存器4：";
            // 
            // label_fives
            // 
            this.label_fives.Anchor = AnchorStyles.Left;
            this.label_fives.AutoEllipsis = true;
            this.label_fives.Location = new Point(3, 114);
            this.label_fives.Name = "label_fives";
            this.label_fives.Size = new Size(59, 20);
            this.label_fives.TabIndex = 10;
            this.label_fives.Text = "寄存器5：";
            // 
            // UC_ChipExtendRegTA8028
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_resgs);
            this.Name = "UC_ChipExtendRegTA8028";
            this.Size = new Size(273, 154);
            this.groupBox_resgs.ResumeLayout(false);
            this.groupBox_resgs.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    } // UC_ChipExtendRegTA8028
}
