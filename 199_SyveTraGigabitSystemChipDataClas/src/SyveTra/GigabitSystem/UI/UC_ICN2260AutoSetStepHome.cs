/*
 * A Windows Forms setup page for the ICN2260 driver chip. It adds a chip group to the base page
 * where the user edits two scan counts and an extend-mode flag. ExtendUIInit copies the scan
 * board's chip registers into the numeric boxes, and ExtendParam writes them back; the second
 * count sets the extend checkbox through ExtendChange. A button copies a chosen .xlsx file to a
 * fixed name under the common data folder. Tooltip texts come from the base language table, with
 * built-in text when a key is missing.
 */
using Nova.Control;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICN2260芯片应用时的页面显示，主要是对扫描数进行修改
    /// </summary>
    public class UC_ICN2260AutoSetStepHome :UC_AutoSetStepHomeBase
    {
        #region 变量
        /// <summary>
        /// Within this class it is read only in the constructor, to copy IsPWMChip to the base
        /// page.
        /// </summary>
        private ChipICN2260Info _chipInfo = null;
        #endregion

        #region 属性

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType SelectChipType
        {
            // A new ChipType is built with fixed arguments on every read.
            get { return new ChipType(291, false); }
        }
		
		#endregion
		
        /// <summary>
        /// Owns the three ToolTip components, which Dispose releases through this container.
        /// </summary>
        private IContainer components = null;
        private CrystalButton crystalButton_LoadingXMLConfiguration;
        protected GroupBox FrmDriverChipNum_String;
        protected NumericUpDown numericUpDown_ScanNumIC2;
        private NumericUpDown numericUpDown_ScanNumIC1;
        private Label label_SecondChipScan;
        private Label label_FirstChipScan;
        private CheckBox checkBox_extendMode;
        private PictureBox pictureBox_Extend;
        private PictureBox pictureBox_IC2number;
        private PictureBox pictureBox_IC1number;
        private ToolTip toolTip_IC1number;
        private ToolTip toolTip_IC2number;
        private ToolTip toolTip_Extend;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ICN2260AutoSetStepHome()
        {
            // Must run first, because every method below reads or writes the controls it creates.
            InitializeComponent();
			
            _chipInfo = new ChipICN2260Info();
            this.IsPWMChip = _chipInfo.IsPWMChip;
        }
        #endregion

        #region 切换显示最新箱体配置的扩展UI

        /// <summary>
        /// 绑定芯片扩展属性显示
        /// </summary>
        /// <param name="scanBoard">当前屏体</param>
        public override void ExtendUIInit(ScanBoardProperty scanBoard)
        {
            // ChipPropey must be a ChipICN2260RGBVExtendProperty, or the as-cast gives null and
            // the member access throws. A first-chip scan count of 0 is treated as unset, so the
            // whole property is replaced by a new one holding register defaults.
            if ((scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 == 0)
            {
                ChipICN2260RGBVExtendProperty chipProp = new ChipICN2260RGBVExtendProperty();
                chipProp.SetChipRegisterDefaultValue();
                scanBoard.ChipPropey = chipProp;
            }
            // Values are clamped to each box's range, 0 to 48 for both. Setting the second box can
            // raise its ValueChanged event, which runs ExtendChange.
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC1, (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ScanNumIC1);
            SetNumericUpDownControlValue(numericUpDown_ScanNumIC2, (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ScanNumIC2);

            // ValueChanged fires only when the value really changes, so this explicit call is
            // needed. For example, if the box already shows 8 and the register also holds 8, no
            // event fires and the checkbox would otherwise stay stale.
            ExtendChange();
            
            (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ExtendMode = checkBox_extendMode.Checked;
            // Rebuilt on each init so the tooltips follow the current language table.
            ShowToolTip();
        }

        /// <summary>
        /// The checkbox follows the second chip's count: 0 gives unchecked, and any positive value
        /// such as 8 gives checked. A manual toggle is overwritten the next time that count
        /// changes.
        /// </summary>
        private void ExtendChange()
        {
            if (numericUpDown_ScanNumIC2.Value > 0)
            {
                checkBox_extendMode.Checked = true;
            }
            else
            {
                checkBox_extendMode.Checked = false;
            }
        }

        /// <summary>
        /// 获取芯片扩展属性
        /// </summary>
        /// <param name="scanBoard">当前屏体</param>
        public override void ExtendParam(ScanBoardProperty scanBoard)
        {
            (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ScanNumIC1 = (byte)numericUpDown_ScanNumIC1.Value;
            (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ScanNumIC2 = (byte)numericUpDown_ScanNumIC2.Value;
            (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ScanPropertyRegister.ExtendMode = checkBox_extendMode.Checked;
            (scanBoard.ChipPropey as ChipICN2260RGBVExtendProperty).ChannelChoice = (scanBoard.StandardLedModuleProp.ScreenDriveType == ScreenDriveType.Common) ? (byte)2 : (byte)0;
        }
        #endregion


        #region 添加加载寄存器配置文件功能

        /// <summary>
        /// 点击打开寄存器配置文件事件
        /// </summary>
        private void crystalButton_LoadXMConfig_Click(object sender, EventArgs e)
        {
            //创建“打开文件对话框” ,定义“文件类型”及其后缀名。
            using (OpenFileDialog dialogOpen = new OpenFileDialog())
            {
                // Only .xlsx files are listed in the dialog.
                dialogOpen.Filter = "Filter|*.xlsx;";
                //如果打开成功
                if (dialogOpen.ShowDialog() == DialogResult.OK)
                {
                    string filePath = dialogOpen.FileName;
                    // The destination name is fixed, so each load overwrites the previous copy.
                    string xmlPath = ConstValue.COMMONDATA_PATH + "2260s_TTL.xlsx";
                    // The whole file is read into memory and written out. I/O exceptions are not
                    // caught here, so they leave the click handler.
                    byte[] temp = File.ReadAllBytes(filePath);
                    File.WriteAllBytes(xmlPath,temp);
                }
            }
        }

        /// <summary>
        /// 将要设置的数值限制在数值框的上下限之内，再设置为该数值框的值
        /// </summary>
        /// <param name="ctrl">数值控件</param>
        /// <param name="realValue">要设置的数值</param>
        public void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            // Any other control type is ignored without a change.
            if (ctrl is NumericUpDown)
            {
                NumericUpDown objNumericUpDown = (NumericUpDown)ctrl;
                // incrementValue holds the box's Minimum, used as the lower clamp bound. Both
                // bounds are truncated from decimal to int.
                int incrementValue = (int)objNumericUpDown.Minimum;
                int max = (int)objNumericUpDown.Maximum;

                // Example with range 0 to 48: 60 gives 48, -1 gives 0, and 16 stays 16.
                if (realValue < incrementValue)
                {
                    objNumericUpDown.Value = incrementValue;
                }
                else if (realValue > max)
                {
                    objNumericUpDown.Value = max;
                }
                else
                {
                    objNumericUpDown.Value = realValue;
                }

                // Sets the shown text to match the clamped value.
                objNumericUpDown.Text = objNumericUpDown.Value.ToString();
            }
        }


        /// \brief 芯片2扫描数
        /// \note 改变事件
        /// 
        /// \param [in] sender   发生事件的控件
        ///
        /// \param [in] e    事件对应参数
        ///
        private void numericUpDown_ScanNumIC2_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the extend checkbox tied to the second chip's scan count when the user edits
            // it.
            ExtendChange();
        }


        #region 随语言修改控件显示
        /// <summary>
        /// 自定义的提示信息TIP
        /// </summary>
        private void ShowToolTip()
        {
            string toolTip = string.Empty;
            // A false return means the key is missing from the language table, so the built-in
            // text is used instead.
            if (!CustomTransform.GetLanguageString("IC1numberTip", base._hsLangTable, out toolTip))
            {
                toolTip = "第一颗芯片带载的扫描数，若仅一颗驱动芯片驱动行，则该处应与一组数据总扫数相等";
            }
            // Clears every earlier association of this ToolTip before the icon is bound again, so
            // repeated calls don't pile up.
            toolTip_IC1number.RemoveAll();
            toolTip_IC1number.SetToolTip(pictureBox_IC1number, toolTip);

            if (!CustomTransform.GetLanguageString("IC2numberTip", base._hsLangTable, out toolTip))
            {
                toolTip = "第二颗芯片带载的扫描数，若有两颗驱动芯片驱动行，则该处为第二颗驱动芯片带载的扫描数";
            }
            toolTip_IC2number.RemoveAll();
            toolTip_IC2number.SetToolTip(pictureBox_IC2number, toolTip);

            if (!CustomTransform.GetLanguageString("ExtendTip", base._hsLangTable, out toolTip))
            {
                toolTip = "若共有两颗驱动芯片驱动行，建议勾选";
            }
            toolTip_Extend.RemoveAll();
            toolTip_Extend.SetToolTip(pictureBox_Extend, toolTip);
        }
        #endregion

        #endregion

        #region 组件生成代码

        /// <summary>
        /// 清除正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when disposing is true; the base class
            // always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ICN2260AutoSetStepHome));
            crystalButton_LoadingXMLConfiguration = new Nova.Control.CrystalButton();
            FrmDriverChipNum_String = new System.Windows.Forms.GroupBox();
            pictureBox_Extend = new System.Windows.Forms.PictureBox();
            pictureBox_IC2number = new System.Windows.Forms.PictureBox();
            pictureBox_IC1number = new System.Windows.Forms.PictureBox();
            checkBox_extendMode = new System.Windows.Forms.CheckBox();
            numericUpDown_ScanNumIC1 = new System.Windows.Forms.NumericUpDown();
            label_SecondChipScan = new System.Windows.Forms.Label();
            label_FirstChipScan = new System.Windows.Forms.Label();
            numericUpDown_ScanNumIC2 = new System.Windows.Forms.NumericUpDown();
            toolTip_IC1number = new System.Windows.Forms.ToolTip(components);
            toolTip_IC2number = new System.Windows.Forms.ToolTip(components);
            toolTip_Extend = new System.Windows.Forms.ToolTip(components);
            panel_PixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_pixRowsInMod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_pixColsInMod)).BeginInit();
            panel_driverNumPerColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown_driverNumPerColor)).BeginInit();
            groupBox_ModuleInfo.SuspendLayout();
            FrmDriverChipNum_String.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Extend).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IC2number).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IC1number).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_ScanNumIC1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_ScanNumIC2).BeginInit();
            SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            panel_PixelInfo.Size = new System.Drawing.Size(484, 38);
            // 
            // numericUpDown_pixColsInMod
            // 
            numericUpDown_pixColsInMod.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            panel_driverNumPerColor.Location = new System.Drawing.Point(3, 55);
            panel_driverNumPerColor.Size = new System.Drawing.Size(484, 38);
            // 
            // radioButton_abnormalModule
            // 
            radioButton_abnormalModule.TabStop = false;
            // 
            // groupBox_ModuleInfo
            // 
            groupBox_ModuleInfo.Size = new System.Drawing.Size(490, 210);
            // 
            // panel_RemoveChannel
            // 
            panel_RemoveChannel.Location = new System.Drawing.Point(3, 169);
            panel_RemoveChannel.Size = new System.Drawing.Size(484, 38);
            // 
            // crystalButton_LoadingXMLConfiguration
            // 
            crystalButton_LoadingXMLConfiguration.AutoEllipsis = true;
            crystalButton_LoadingXMLConfiguration.BackColor = System.Drawing.Color.DodgerBlue;
            crystalButton_LoadingXMLConfiguration.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            crystalButton_LoadingXMLConfiguration.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            crystalButton_LoadingXMLConfiguration.ButtonClickColor = System.Drawing.Color.Green;
            crystalButton_LoadingXMLConfiguration.ButtonCornorRadius = 5;
            crystalButton_LoadingXMLConfiguration.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            crystalButton_LoadingXMLConfiguration.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            crystalButton_LoadingXMLConfiguration.ForeColor = System.Drawing.Color.Black;
            crystalButton_LoadingXMLConfiguration.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            crystalButton_LoadingXMLConfiguration.IsButtonFoucs = false;
            crystalButton_LoadingXMLConfiguration.Location = new System.Drawing.Point(8, 46);
            crystalButton_LoadingXMLConfiguration.Name = "crystalButton_LoadingXMLConfiguration";
            crystalButton_LoadingXMLConfiguration.Size = new System.Drawing.Size(85, 28);
            crystalButton_LoadingXMLConfiguration.TabIndex = 349;
            crystalButton_LoadingXMLConfiguration.Text = "加载寄存器";
            crystalButton_LoadingXMLConfiguration.Transparency = 50;
            crystalButton_LoadingXMLConfiguration.UseVisualStyleBackColor = false;
            crystalButton_LoadingXMLConfiguration.Click += new EventHandler(crystalButton_LoadXMConfig_Click);
            // 
            // FrmDriverChipNum_String
            // 
            FrmDriverChipNum_String.Controls.Add(pictureBox_Extend);
            FrmDriverChipNum_String.Controls.Add(pictureBox_IC2number);
            FrmDriverChipNum_String.Controls.Add(pictureBox_IC1number);
            FrmDriverChipNum_String.Controls.Add(checkBox_extendMode);
            FrmDriverChipNum_String.Controls.Add(numericUpDown_ScanNumIC1);
            FrmDriverChipNum_String.Controls.Add(label_SecondChipScan);
            FrmDriverChipNum_String.Controls.Add(label_FirstChipScan);
            FrmDriverChipNum_String.Controls.Add(crystalButton_LoadingXMLConfiguration);
            FrmDriverChipNum_String.Controls.Add(numericUpDown_ScanNumIC2);
            FrmDriverChipNum_String.Location = new System.Drawing.Point(7, 286);
            FrmDriverChipNum_String.Name = "FrmDriverChipNum_String";
            FrmDriverChipNum_String.Size = new System.Drawing.Size(496, 91);
            FrmDriverChipNum_String.TabIndex = 12;
            FrmDriverChipNum_String.TabStop = false;
            FrmDriverChipNum_String.Text = "芯片配置";
            // 
            // pictureBox_Extend
            // 
            pictureBox_Extend.Image = (System.Drawing.Image)resources.GetObject("pictureBox_Extend.Image");
            pictureBox_Extend.Location = new System.Drawing.Point(237, 49);
            pictureBox_Extend.Name = "pictureBox_Extend";
            pictureBox_Extend.Size = new System.Drawing.Size(23, 23);
            pictureBox_Extend.TabIndex = 406;
            pictureBox_Extend.TabStop = false;
            // 
            // pictureBox_IC2number
            // 
            pictureBox_IC2number.Image = (System.Drawing.Image)resources.GetObject("pictureBox_IC2number.Image");
            pictureBox_IC2number.Location = new System.Drawing.Point(237, 16);
            pictureBox_IC2number.Name = "pictureBox_IC2number";
            pictureBox_IC2number.Size = new System.Drawing.Size(23, 23);
            pictureBox_IC2number.TabIndex = 405;
            pictureBox_IC2number.TabStop = false;
            // 
            // pictureBox_IC1number
            // 
            pictureBox_IC1number.Image = (System.Drawing.Image)resources.GetObject("pictureBox_IC1number.Image");
            pictureBox_IC1number.Location = new System.Drawing.Point(16, 15);
            pictureBox_IC1number.Name = "pictureBox_IC1number";
            pictureBox_IC1number.Size = new System.Drawing.Size(23, 23);
            pictureBox_IC1number.TabIndex = 405;
            pictureBox_IC1number.TabStop = false;
            // 
            // checkBox_extendMode
            // 
            checkBox_extendMode.AutoEllipsis = true;
            checkBox_extendMode.Location = new System.Drawing.Point(268, 52);
            checkBox_extendMode.Name = "checkBox_extendMode";
            checkBox_extendMode.Size = new System.Drawing.Size(105, 18);
            checkBox_extendMode.TabIndex = 363;
            checkBox_extendMode.Text = "扩展模式";
            checkBox_extendMode.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_ScanNumIC1
            // 
            numericUpDown_ScanNumIC1.Location = new System.Drawing.Point(141, 16);
            numericUpDown_ScanNumIC1.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericUpDown_ScanNumIC1.Name = "numericUpDown_ScanNumIC1";
            numericUpDown_ScanNumIC1.Size = new System.Drawing.Size(77, 21);
            numericUpDown_ScanNumIC1.TabIndex = 362;
            numericUpDown_ScanNumIC1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_SecondChipScan
            // 
            label_SecondChipScan.AutoEllipsis = true;
            label_SecondChipScan.Location = new System.Drawing.Point(266, 20);
            label_SecondChipScan.Name = "label_SecondChipScan";
            label_SecondChipScan.Size = new System.Drawing.Size(81, 18);
            label_SecondChipScan.TabIndex = 361;
            label_SecondChipScan.Text = "芯片2扫描数:";
            // 
            // label_FirstChipScan
            // 
            label_FirstChipScan.AutoEllipsis = true;
            label_FirstChipScan.Location = new System.Drawing.Point(45, 18);
            label_FirstChipScan.Name = "label_FirstChipScan";
            label_FirstChipScan.Size = new System.Drawing.Size(84, 18);
            label_FirstChipScan.TabIndex = 360;
            label_FirstChipScan.Text = "芯片1扫描数:";
            // 
            // numericUpDown_ScanNumIC2
            // 
            numericUpDown_ScanNumIC2.Location = new System.Drawing.Point(353, 18);
            numericUpDown_ScanNumIC2.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            numericUpDown_ScanNumIC2.Name = "numericUpDown_ScanNumIC2";
            numericUpDown_ScanNumIC2.Size = new System.Drawing.Size(79, 21);
            numericUpDown_ScanNumIC2.TabIndex = 14;
            numericUpDown_ScanNumIC2.Value = new decimal(new int[] { 8, 0, 0, 0 });
            numericUpDown_ScanNumIC2.ValueChanged += new EventHandler(numericUpDown_ScanNumIC2_ValueChanged);
            // 
            // toolTip_IC1number
            // 
            toolTip_IC1number.AutoPopDelay = 100000;
            toolTip_IC1number.InitialDelay = 200;
            toolTip_IC1number.IsBalloon = true;
            toolTip_IC1number.ReshowDelay = 100;
            toolTip_IC1number.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip_IC1number.UseAnimation = false;
            toolTip_IC1number.UseFading = false;
            // 
            // toolTip_IC2number
            // 
            toolTip_IC2number.AutoPopDelay = 100000;
            toolTip_IC2number.InitialDelay = 200;
            toolTip_IC2number.IsBalloon = true;
            toolTip_IC2number.ReshowDelay = 100;
            toolTip_IC2number.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip_IC2number.UseAnimation = false;
            toolTip_IC2number.UseFading = false;
            // 
            // toolTip_Extend
            // 
            toolTip_Extend.AutoPopDelay = 100000;
            toolTip_Extend.InitialDelay = 200;
            toolTip_Extend.IsBalloon = true;
            toolTip_Extend.ReshowDelay = 100;
            toolTip_Extend.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            toolTip_Extend.UseAnimation = false;
            toolTip_Extend.UseFading = false;
            // 
            // UC_ICN2260AutoSetStepHome
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.AliceBlue;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Controls.Add(FrmDriverChipNum_String);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "UC_ICN2260AutoSetStepHome";
            Controls.SetChildIndex(groupBox_ModuleInfo, 0);
            Controls.SetChildIndex(groupBox_scanBdWorkMode, 0);
            Controls.SetChildIndex(FrmDriverChipNum_String, 0);
            panel_PixelInfo.ResumeLayout(false);
            panel_PixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixRowsInMod).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_pixColsInMod).EndInit();
            panel_driverNumPerColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numericUpDown_driverNumPerColor).EndInit();
            groupBox_ModuleInfo.ResumeLayout(false);
            FrmDriverChipNum_String.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox_Extend).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IC2number).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_IC1number).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_ScanNumIC1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_ScanNumIC2).EndInit();
            ResumeLayout(false);

        }

        #endregion
		#endregion
    }
}
