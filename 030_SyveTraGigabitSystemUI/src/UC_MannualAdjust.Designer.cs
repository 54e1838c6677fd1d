using System.Windows.Forms;
using Nova.Control;
using Nova.Control.DoubleBufferControl;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MannualAdjust
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MannualAdjust));
            this.label_GammaValue = new System.Windows.Forms.Label();
            this.hScrollBar_GammaValue = new System.Windows.Forms.HScrollBar();
            this.crystalButton_CustomConfig = new Nova.Control.CrystalButton();
            this.radioButton_CustomGammaAdjust = new System.Windows.Forms.RadioButton();
            this.radioButton_CurveAdjust = new System.Windows.Forms.RadioButton();
            this.doubleBufferPanel1 = new Nova.Control.DoubleBufferControl.DoubleBufferPanel();
            this.radioButton_Soft = new System.Windows.Forms.RadioButton();
            this.radioButton_Strengthen = new System.Windows.Forms.RadioButton();
            this.groupBox_BrightAdjust = new System.Windows.Forms.GroupBox();
            this.panel_abl = new System.Windows.Forms.Panel();
            this.label_ablValue = new System.Windows.Forms.Label();
            this.hScrollBar_abl = new System.Windows.Forms.HScrollBar();
            this.checkBox_abl = new System.Windows.Forms.CheckBox();
            this.checkBox_GammaBright = new System.Windows.Forms.CheckBox();
            this.radioButton_contrast1 = new System.Windows.Forms.RadioButton();
            this.radioButton_graylevel1 = new System.Windows.Forms.RadioButton();
            this.pictureBox_ContrastPriorityMode = new System.Windows.Forms.PictureBox();
            this.radioButton_contrast = new System.Windows.Forms.Label();
            this.checkBox_bestterGray = new System.Windows.Forms.CheckBox();
            this.label_curGray = new System.Windows.Forms.Label();
            this.label_curBrightGrayValue = new System.Windows.Forms.Label();
            this.pictureBox_GrayPriorityMode = new System.Windows.Forms.PictureBox();
            this.radioButton_graylevel = new System.Windows.Forms.Label();
            this.label_BrightAdjust = new System.Windows.Forms.Label();
            this.numberTextBox_Bright = new Nova.Control.NumberTextBox();
            this.label_BrightValue = new System.Windows.Forms.Label();
            this.hScrollBar_BrightValue = new System.Windows.Forms.HScrollBar();
            this.groupBox_ColorTemp = new System.Windows.Forms.GroupBox();
            this.button_AddColorTemp = new System.Windows.Forms.Button();
            this.label_ColorTemp = new System.Windows.Forms.Label();
            this.popButtonBoard_LayoutColorTempTable = new Nova.Control.PopButtonBoard();
            this.radioButton_AccurateAdjust = new System.Windows.Forms.RadioButton();
            this.label_High = new System.Windows.Forms.Label();
            this.label_Low = new System.Windows.Forms.Label();
            this.radioButton_RoughlyAdjust = new System.Windows.Forms.RadioButton();
            this.label_K = new System.Windows.Forms.Label();
            this.numberTextBox_ColorTemp = new Nova.Control.NumberTextBox();
            this.label_ColorTem = new System.Windows.Forms.Label();
            this.hScrollBar_ColorTemp = new System.Windows.Forms.HScrollBar();
            this.groupBox_ColorRegion = new System.Windows.Forms.GroupBox();
            this.button_AddColorRegion = new System.Windows.Forms.Button();
            this.popButtonBoard_Original = new Nova.Control.PopButtonBoard();
            this.popButtonBoard_LayoutTable = new Nova.Control.PopButtonBoard();
            this.toolTip_Adjustment = new System.Windows.Forms.ToolTip(this.components);
            this.crystalButton_SaveToHW = new Nova.Control.CrystalButton();
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.toolTip_AccurateAdjust = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_ColorRestore = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_PopButtion = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_AdvanceSetting = new System.Windows.Forms.GroupBox();
            this.button_GammaAdjust = new System.Windows.Forms.Button();
            this.button_FactorySetting = new System.Windows.Forms.Button();
            this.button_ColorTemp = new System.Windows.Forms.Button();
            this.button_BAM = new System.Windows.Forms.Button();
            this.button_ColorGamut = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel_AdvanceSetting = new System.Windows.Forms.Panel();
            this.tabControl_AdvanceSetting = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_Gamma = new System.Windows.Forms.GroupBox();
            this.panel_defineGamma = new System.Windows.Forms.Panel();
            this.panel_tbsGamma = new System.Windows.Forms.Panel();
            this.label_LowGreySlope = new System.Windows.Forms.Label();
            this.hScrollBar_LowGreyPull = new System.Windows.Forms.HScrollBar();
            this.label_LowGreyNum = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox_BAM = new System.Windows.Forms.GroupBox();
            this.textBox_BGain = new System.Windows.Forms.TextBox();
            this.textBox_GGain = new System.Windows.Forms.TextBox();
            this.textBox_RGain = new System.Windows.Forms.TextBox();
            this.checkBox_ReduceTheGrayScaleLoss = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_Gain = new System.Windows.Forms.Label();
            this.label_PixelBrightness = new System.Windows.Forms.Label();
            this.numberTextBox_PixelBrightness = new Nova.Control.NumberTextBox();
            this.hScrollBar_PixelBrightness = new System.Windows.Forms.HScrollBar();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox_FactorySetting = new System.Windows.Forms.GroupBox();
            this.tabControl_GainAndRGBBrightness = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox_RGBBrightness = new System.Windows.Forms.GroupBox();
            this.numberTextBox_RedBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_GreenBright = new Nova.Control.NumberTextBox();
            this.numberTextBox_BlueBright = new Nova.Control.NumberTextBox();
            this.label_BlueBright = new System.Windows.Forms.Label();
            this.label_GreenBright = new System.Windows.Forms.Label();
            this.label_RedBright = new System.Windows.Forms.Label();
            this.checkBox_BrightSynchronous = new System.Windows.Forms.CheckBox();
            this.label_BBright = new System.Windows.Forms.Label();
            this.label_GBright = new System.Windows.Forms.Label();
            this.label_RBight = new System.Windows.Forms.Label();
            this.hScrollBar_BBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GBrightValue = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RBrightValue = new System.Windows.Forms.HScrollBar();
            this.radioButton_AdvanceUI = new System.Windows.Forms.RadioButton();
            this.toolTip_ShowOperate = new System.Windows.Forms.ToolTip(this.components);
            this.label_Advance = new System.Windows.Forms.Label();
            this.pictureBox_AdvanceUI = new System.Windows.Forms.PictureBox();
            this.toolTipGammaLink = new System.Windows.Forms.ToolTip(this.components);
            this.doubleBufferPanel1.SuspendLayout();
            this.groupBox_BrightAdjust.SuspendLayout();
            this.panel_abl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastPriorityMode)).BeginInit();
            this.pictureBox_ContrastPriorityMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GrayPriorityMode)).BeginInit();
            this.pictureBox_GrayPriorityMode.SuspendLayout();
            this.groupBox_ColorTemp.SuspendLayout();
            this.groupBox_ColorRegion.SuspendLayout();
            this.groupBox_AdvanceSetting.SuspendLayout();
            this.panel_AdvanceSetting.SuspendLayout();
            this.tabControl_AdvanceSetting.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_Gamma.SuspendLayout();
            this.panel_defineGamma.SuspendLayout();
            this.panel_tbsGamma.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox_BAM.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox_FactorySetting.SuspendLayout();
            this.tabControl_GainAndRGBBrightness.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox_RGBBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AdvanceUI)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GammaValue
            // 
            this.label_GammaValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GammaValue.AutoEllipsis = true;
            this.label_GammaValue.AutoSize = true;
            this.label_GammaValue.Location = new System.Drawing.Point(504, 26);
            this.label_GammaValue.Name = "label_GammaValue";
            this.label_GammaValue.Size = new System.Drawing.Size(11, 12);
            this.label_GammaValue.TabIndex = 11;
            this.label_GammaValue.Text = "4";
            // 
            // hScrollBar_GammaValue
            // 
            this.hScrollBar_GammaValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GammaValue.LargeChange = 1;
            this.hScrollBar_GammaValue.Location = new System.Drawing.Point(129, 22);
            this.hScrollBar_GammaValue.Maximum = 40;
            this.hScrollBar_GammaValue.Minimum = 10;
            this.hScrollBar_GammaValue.Name = "hScrollBar_GammaValue";
            this.hScrollBar_GammaValue.Size = new System.Drawing.Size(349, 20);
            this.hScrollBar_GammaValue.TabIndex = 2;
            this.hScrollBar_GammaValue.TabStop = true;
            this.hScrollBar_GammaValue.Value = 10;
            this.hScrollBar_GammaValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GammaValue_Scroll);
            // 
            // crystalButton_CustomConfig
            // 
            this.crystalButton_CustomConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_CustomConfig.AutoEllipsis = true;
            this.crystalButton_CustomConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_CustomConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomConfig.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_CustomConfig.ButtonCornorRadius = 3;
            this.crystalButton_CustomConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_CustomConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_CustomConfig.Enabled = false;
            this.crystalButton_CustomConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_CustomConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_CustomConfig.IsButtonFoucs = false;
            this.crystalButton_CustomConfig.Location = new System.Drawing.Point(128, 3);
            this.crystalButton_CustomConfig.Name = "crystalButton_CustomConfig";
            this.crystalButton_CustomConfig.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_CustomConfig.TabIndex = 4;
            this.crystalButton_CustomConfig.Text = "配置";
            this.crystalButton_CustomConfig.Transparency = 50;
            this.crystalButton_CustomConfig.UseVisualStyleBackColor = false;
            this.crystalButton_CustomConfig.Click += new System.EventHandler(this.crystalButton_CustomConfig_Click);
            // 
            // radioButton_CustomGammaAdjust
            // 
            this.radioButton_CustomGammaAdjust.AutoEllipsis = true;
            this.radioButton_CustomGammaAdjust.ForeColor = System.Drawing.Color.Black;
            this.radioButton_CustomGammaAdjust.Location = new System.Drawing.Point(9, 8);
            this.radioButton_CustomGammaAdjust.Name = "radioButton_CustomGammaAdjust";
            this.radioButton_CustomGammaAdjust.Size = new System.Drawing.Size(113, 20);
            this.radioButton_CustomGammaAdjust.TabIndex = 3;
            this.radioButton_CustomGammaAdjust.Text = "自定义Gamma调节";
            this.radioButton_CustomGammaAdjust.UseVisualStyleBackColor = true;
            this.radioButton_CustomGammaAdjust.Click += new System.EventHandler(this.radioButton_CustomGammaAdjust_Click);
            // 
            // radioButton_CurveAdjust
            // 
            this.radioButton_CurveAdjust.AutoEllipsis = true;
            this.radioButton_CurveAdjust.Checked = true;
            this.radioButton_CurveAdjust.ForeColor = System.Drawing.Color.Black;
            this.radioButton_CurveAdjust.Location = new System.Drawing.Point(21, 23);
            this.radioButton_CurveAdjust.Name = "radioButton_CurveAdjust";
            this.radioButton_CurveAdjust.Size = new System.Drawing.Size(89, 20);
            this.radioButton_CurveAdjust.TabIndex = 0;
            this.radioButton_CurveAdjust.TabStop = true;
            this.radioButton_CurveAdjust.Text = "Gamma值调节";
            this.radioButton_CurveAdjust.UseVisualStyleBackColor = true;
            this.radioButton_CurveAdjust.Click += new System.EventHandler(this.radioButton_CurveAdjust_Click);
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Controls.Add(this.radioButton_Soft);
            this.doubleBufferPanel1.Controls.Add(this.radioButton_Strengthen);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(323, 83);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(250, 29);
            this.doubleBufferPanel1.TabIndex = 14;
            this.doubleBufferPanel1.Visible = false;
            // 
            // radioButton_Soft
            // 
            this.radioButton_Soft.AutoEllipsis = true;
            this.radioButton_Soft.Checked = true;
            this.radioButton_Soft.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Soft.Location = new System.Drawing.Point(5, 4);
            this.radioButton_Soft.Name = "radioButton_Soft";
            this.radioButton_Soft.Size = new System.Drawing.Size(115, 20);
            this.radioButton_Soft.TabIndex = 12;
            this.radioButton_Soft.TabStop = true;
            this.radioButton_Soft.Text = "柔和模式";
            this.radioButton_Soft.UseVisualStyleBackColor = true;
            this.radioButton_Soft.Click += new System.EventHandler(this.radioButton_Soft_Click);
            // 
            // radioButton_Strengthen
            // 
            this.radioButton_Strengthen.AutoEllipsis = true;
            this.radioButton_Strengthen.ForeColor = System.Drawing.Color.Black;
            this.radioButton_Strengthen.Location = new System.Drawing.Point(129, 4);
            this.radioButton_Strengthen.Name = "radioButton_Strengthen";
            this.radioButton_Strengthen.Size = new System.Drawing.Size(115, 20);
            this.radioButton_Strengthen.TabIndex = 13;
            this.radioButton_Strengthen.Text = "增强模式";
            this.radioButton_Strengthen.UseVisualStyleBackColor = true;
            this.radioButton_Strengthen.Click += new System.EventHandler(this.radioButton_Strengthen_Click);
            // 
            // groupBox_BrightAdjust
            // 
            this.groupBox_BrightAdjust.Controls.Add(this.panel_abl);
            this.groupBox_BrightAdjust.Controls.Add(this.checkBox_GammaBright);
            this.groupBox_BrightAdjust.Controls.Add(this.radioButton_contrast1);
            this.groupBox_BrightAdjust.Controls.Add(this.radioButton_graylevel1);
            this.groupBox_BrightAdjust.Controls.Add(this.pictureBox_ContrastPriorityMode);
            this.groupBox_BrightAdjust.Controls.Add(this.checkBox_bestterGray);
            this.groupBox_BrightAdjust.Controls.Add(this.label_curGray);
            this.groupBox_BrightAdjust.Controls.Add(this.label_curBrightGrayValue);
            this.groupBox_BrightAdjust.Controls.Add(this.pictureBox_GrayPriorityMode);
            this.groupBox_BrightAdjust.Controls.Add(this.label_BrightAdjust);
            this.groupBox_BrightAdjust.Controls.Add(this.numberTextBox_Bright);
            this.groupBox_BrightAdjust.Controls.Add(this.label_BrightValue);
            this.groupBox_BrightAdjust.Controls.Add(this.hScrollBar_BrightValue);
            this.groupBox_BrightAdjust.ForeColor = System.Drawing.Color.Black;
            this.groupBox_BrightAdjust.Location = new System.Drawing.Point(5, 3);
            this.groupBox_BrightAdjust.Name = "groupBox_BrightAdjust";
            this.groupBox_BrightAdjust.Size = new System.Drawing.Size(594, 209);
            this.groupBox_BrightAdjust.TabIndex = 11;
            this.groupBox_BrightAdjust.TabStop = false;
            this.groupBox_BrightAdjust.Text = "亮度";
            // 
            // panel_abl
            // 
            this.panel_abl.Controls.Add(this.label_ablValue);
            this.panel_abl.Controls.Add(this.hScrollBar_abl);
            this.panel_abl.Controls.Add(this.checkBox_abl);
            this.panel_abl.Location = new System.Drawing.Point(7, 175);
            this.panel_abl.Name = "panel_abl";
            this.panel_abl.Size = new System.Drawing.Size(581, 28);
            this.panel_abl.TabIndex = 17;
            this.panel_abl.Visible = false;
            // 
            // label_ablValue
            // 
            this.label_ablValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ablValue.AutoEllipsis = true;
            this.label_ablValue.AutoSize = true;
            this.label_ablValue.ForeColor = System.Drawing.Color.Black;
            this.label_ablValue.Location = new System.Drawing.Point(479, 7);
            this.label_ablValue.Name = "label_ablValue";
            this.label_ablValue.Size = new System.Drawing.Size(53, 12);
            this.label_ablValue.TabIndex = 18;
            this.label_ablValue.Text = "(100.0%)";
            // 
            // hScrollBar_abl
            // 
            this.hScrollBar_abl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_abl.LargeChange = 1;
            this.hScrollBar_abl.Location = new System.Drawing.Point(117, 4);
            this.hScrollBar_abl.Maximum = 130;
            this.hScrollBar_abl.Minimum = 100;
            this.hScrollBar_abl.Name = "hScrollBar_abl";
            this.hScrollBar_abl.Size = new System.Drawing.Size(349, 20);
            this.hScrollBar_abl.TabIndex = 18;
            this.hScrollBar_abl.TabStop = true;
            this.hScrollBar_abl.Value = 100;
            this.hScrollBar_abl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_abl_Scroll);
            // 
            // checkBox_abl
            // 
            this.checkBox_abl.AutoSize = true;
            this.checkBox_abl.Location = new System.Drawing.Point(25, 6);
            this.checkBox_abl.Name = "checkBox_abl";
            this.checkBox_abl.Size = new System.Drawing.Size(60, 16);
            this.checkBox_abl.TabIndex = 18;
            this.checkBox_abl.Text = "超驱动";
            this.checkBox_abl.UseVisualStyleBackColor = true;
            this.checkBox_abl.CheckedChanged += new System.EventHandler(this.checkBox_abl_CheckedChanged);
            // 
            // checkBox_GammaBright
            // 
            this.checkBox_GammaBright.AutoSize = true;
            this.checkBox_GammaBright.Location = new System.Drawing.Point(28, 44);
            this.checkBox_GammaBright.Name = "checkBox_GammaBright";
            this.checkBox_GammaBright.Size = new System.Drawing.Size(78, 16);
            this.checkBox_GammaBright.TabIndex = 16;
            this.checkBox_GammaBright.Text = "Gamma联动";
            this.checkBox_GammaBright.UseVisualStyleBackColor = true;
            this.checkBox_GammaBright.Visible = false;
            this.checkBox_GammaBright.MouseHover += new System.EventHandler(this.checkBox_GammaBright_MouseHover);
            // 
            // radioButton_contrast1
            // 
            this.radioButton_contrast1.AutoEllipsis = true;
            this.radioButton_contrast1.Checked = true;
            this.radioButton_contrast1.ForeColor = System.Drawing.Color.Black;
            this.radioButton_contrast1.Location = new System.Drawing.Point(397, 180);
            this.radioButton_contrast1.Name = "radioButton_contrast1";
            this.radioButton_contrast1.Size = new System.Drawing.Size(12, 18);
            this.radioButton_contrast1.TabIndex = 12;
            this.radioButton_contrast1.TabStop = true;
            this.radioButton_contrast1.UseVisualStyleBackColor = true;
            this.radioButton_contrast1.Visible = false;
            // 
            // radioButton_graylevel1
            // 
            this.radioButton_graylevel1.AutoEllipsis = true;
            this.radioButton_graylevel1.ForeColor = System.Drawing.Color.Black;
            this.radioButton_graylevel1.Location = new System.Drawing.Point(148, 179);
            this.radioButton_graylevel1.Name = "radioButton_graylevel1";
            this.radioButton_graylevel1.Size = new System.Drawing.Size(14, 18);
            this.radioButton_graylevel1.TabIndex = 13;
            this.radioButton_graylevel1.UseVisualStyleBackColor = true;
            this.radioButton_graylevel1.Visible = false;
            // 
            // pictureBox_ContrastPriorityMode
            // 
            this.pictureBox_ContrastPriorityMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_ContrastPriorityMode.BackgroundImage")));
            this.pictureBox_ContrastPriorityMode.Controls.Add(this.radioButton_contrast);
            this.pictureBox_ContrastPriorityMode.Location = new System.Drawing.Point(313, 64);
            this.pictureBox_ContrastPriorityMode.Name = "pictureBox_ContrastPriorityMode";
            this.pictureBox_ContrastPriorityMode.Size = new System.Drawing.Size(160, 108);
            this.pictureBox_ContrastPriorityMode.TabIndex = 0;
            this.pictureBox_ContrastPriorityMode.TabStop = false;
            this.pictureBox_ContrastPriorityMode.Click += new System.EventHandler(this.radioButton_PriorityMode_Click);
            this.pictureBox_ContrastPriorityMode.MouseEnter += new System.EventHandler(this.pictureBox_ContrastPriorityMode_MouseEnter);
            this.pictureBox_ContrastPriorityMode.MouseLeave += new System.EventHandler(this.pictureBox_ContrastPriorityMode_MouseLeave);
            // 
            // radioButton_contrast
            // 
            this.radioButton_contrast.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_contrast.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_contrast.ForeColor = System.Drawing.Color.White;
            this.radioButton_contrast.Location = new System.Drawing.Point(35, 86);
            this.radioButton_contrast.Name = "radioButton_contrast";
            this.radioButton_contrast.Size = new System.Drawing.Size(90, 18);
            this.radioButton_contrast.TabIndex = 1;
            this.radioButton_contrast.Text = "对比度优先模式";
            // 
            // checkBox_bestterGray
            // 
            this.checkBox_bestterGray.AutoSize = true;
            this.checkBox_bestterGray.Location = new System.Drawing.Point(127, 45);
            this.checkBox_bestterGray.Name = "checkBox_bestterGray";
            this.checkBox_bestterGray.Size = new System.Drawing.Size(96, 16);
            this.checkBox_bestterGray.TabIndex = 14;
            this.checkBox_bestterGray.Text = "减少灰度损失";
            this.checkBox_bestterGray.UseVisualStyleBackColor = true;
            this.checkBox_bestterGray.Visible = false;
            // 
            // label_curGray
            // 
            this.label_curGray.Location = new System.Drawing.Point(271, 45);
            this.label_curGray.Name = "label_curGray";
            this.label_curGray.Size = new System.Drawing.Size(72, 16);
            this.label_curGray.TabIndex = 13;
            this.label_curGray.Text = "灰度比：";
            this.label_curGray.Visible = false;
            // 
            // label_curBrightGrayValue
            // 
            this.label_curBrightGrayValue.AutoSize = true;
            this.label_curBrightGrayValue.Location = new System.Drawing.Point(360, 45);
            this.label_curBrightGrayValue.Name = "label_curBrightGrayValue";
            this.label_curBrightGrayValue.Size = new System.Drawing.Size(23, 12);
            this.label_curBrightGrayValue.TabIndex = 13;
            this.label_curBrightGrayValue.Text = "10%";
            this.label_curBrightGrayValue.Visible = false;
            // 
            // pictureBox_GrayPriorityMode
            // 
            this.pictureBox_GrayPriorityMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_GrayPriorityMode.BackgroundImage")));
            this.pictureBox_GrayPriorityMode.Controls.Add(this.radioButton_graylevel);
            this.pictureBox_GrayPriorityMode.Location = new System.Drawing.Point(126, 63);
            this.pictureBox_GrayPriorityMode.Name = "pictureBox_GrayPriorityMode";
            this.pictureBox_GrayPriorityMode.Size = new System.Drawing.Size(160, 108);
            this.pictureBox_GrayPriorityMode.TabIndex = 0;
            this.pictureBox_GrayPriorityMode.TabStop = false;
            this.pictureBox_GrayPriorityMode.Click += new System.EventHandler(this.radioButton_PriorityMode_Click);
            this.pictureBox_GrayPriorityMode.MouseEnter += new System.EventHandler(this.pictureBox_GrayPriorityMode_MouseEnter);
            this.pictureBox_GrayPriorityMode.MouseLeave += new System.EventHandler(this.pictureBox_GrayPriorityMode_MouseLeave);
            // 
            // radioButton_graylevel
            // 
            this.radioButton_graylevel.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_graylevel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_graylevel.ForeColor = System.Drawing.Color.White;
            this.radioButton_graylevel.Location = new System.Drawing.Point(35, 86);
            this.radioButton_graylevel.Name = "radioButton_graylevel";
            this.radioButton_graylevel.Size = new System.Drawing.Size(90, 18);
            this.radioButton_graylevel.TabIndex = 1;
            this.radioButton_graylevel.Text = "灰度优先模式";
            // 
            // label_BrightAdjust
            // 
            this.label_BrightAdjust.AutoEllipsis = true;
            this.label_BrightAdjust.ForeColor = System.Drawing.Color.Black;
            this.label_BrightAdjust.Location = new System.Drawing.Point(26, 21);
            this.label_BrightAdjust.Name = "label_BrightAdjust";
            this.label_BrightAdjust.Size = new System.Drawing.Size(97, 17);
            this.label_BrightAdjust.TabIndex = 12;
            this.label_BrightAdjust.Text = "亮度值：";
            // 
            // numberTextBox_Bright
            // 
            this.numberTextBox_Bright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_Bright.IsTrimZeroBefore = true;
            this.numberTextBox_Bright.Location = new System.Drawing.Point(488, 18);
            this.numberTextBox_Bright.Name = "numberTextBox_Bright";
            this.numberTextBox_Bright.Size = new System.Drawing.Size(38, 21);
            this.numberTextBox_Bright.TabIndex = 2;
            this.numberTextBox_Bright.Text = "255";
            this.numberTextBox_Bright.EnterKeyDownEvent += new KeyEventHandler(this.numberTextBox_Bright_EnterKeyDownEvent);
            this.numberTextBox_Bright.TextChanged += new System.EventHandler(this.numberTextBox_Bright_TextChanged);
            this.numberTextBox_Bright.Leave += new System.EventHandler(this.numberTextBox_Bright_Leave);
            // 
            // label_BrightValue
            // 
            this.label_BrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BrightValue.AutoEllipsis = true;
            this.label_BrightValue.AutoSize = true;
            this.label_BrightValue.ForeColor = System.Drawing.Color.Black;
            this.label_BrightValue.Location = new System.Drawing.Point(535, 22);
            this.label_BrightValue.Name = "label_BrightValue";
            this.label_BrightValue.Size = new System.Drawing.Size(53, 12);
            this.label_BrightValue.TabIndex = 10;
            this.label_BrightValue.Text = "(100.0%)";
            // 
            // hScrollBar_BrightValue
            // 
            this.hScrollBar_BrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BrightValue.LargeChange = 1;
            this.hScrollBar_BrightValue.Location = new System.Drawing.Point(126, 18);
            this.hScrollBar_BrightValue.Maximum = 255;
            this.hScrollBar_BrightValue.Name = "hScrollBar_BrightValue";
            this.hScrollBar_BrightValue.Size = new System.Drawing.Size(349, 20);
            this.hScrollBar_BrightValue.TabIndex = 1;
            this.hScrollBar_BrightValue.TabStop = true;
            this.hScrollBar_BrightValue.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BrightValue_Scroll);
            // 
            // groupBox_ColorTemp
            // 
            this.groupBox_ColorTemp.Controls.Add(this.button_AddColorTemp);
            this.groupBox_ColorTemp.Controls.Add(this.label_ColorTemp);
            this.groupBox_ColorTemp.Controls.Add(this.popButtonBoard_LayoutColorTempTable);
            this.groupBox_ColorTemp.Controls.Add(this.radioButton_AccurateAdjust);
            this.groupBox_ColorTemp.Controls.Add(this.label_High);
            this.groupBox_ColorTemp.Controls.Add(this.label_Low);
            this.groupBox_ColorTemp.Controls.Add(this.radioButton_RoughlyAdjust);
            this.groupBox_ColorTemp.Controls.Add(this.label_K);
            this.groupBox_ColorTemp.Controls.Add(this.numberTextBox_ColorTemp);
            this.groupBox_ColorTemp.Controls.Add(this.label_ColorTem);
            this.groupBox_ColorTemp.Controls.Add(this.hScrollBar_ColorTemp);
            this.groupBox_ColorTemp.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ColorTemp.Location = new System.Drawing.Point(6, 13);
            this.groupBox_ColorTemp.Name = "groupBox_ColorTemp";
            this.groupBox_ColorTemp.Size = new System.Drawing.Size(579, 141);
            this.groupBox_ColorTemp.TabIndex = 13;
            this.groupBox_ColorTemp.TabStop = false;
            this.groupBox_ColorTemp.Text = "色温";
            // 
            // button_AddColorTemp
            // 
            this.button_AddColorTemp.Location = new System.Drawing.Point(106, 17);
            this.button_AddColorTemp.Name = "button_AddColorTemp";
            this.button_AddColorTemp.Size = new System.Drawing.Size(10, 23);
            this.button_AddColorTemp.TabIndex = 60;
            this.button_AddColorTemp.Text = "增加配置";
            this.button_AddColorTemp.UseVisualStyleBackColor = true;
            this.button_AddColorTemp.Visible = false;
            this.button_AddColorTemp.Click += new System.EventHandler(this.button_AddColorTemp_Click);
            // 
            // label_ColorTemp
            // 
            this.label_ColorTemp.AutoEllipsis = true;
            this.label_ColorTemp.Location = new System.Drawing.Point(126, 102);
            this.label_ColorTemp.Name = "label_ColorTemp";
            this.label_ColorTemp.Size = new System.Drawing.Size(424, 20);
            this.label_ColorTemp.TabIndex = 58;
            this.label_ColorTemp.Text = "请在“工具”->“高级颜色配置”中配置色温表后使用！";
            // 
            // popButtonBoard_LayoutColorTempTable
            // 
            this.popButtonBoard_LayoutColorTempTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.popButtonBoard_LayoutColorTempTable.ButtonInterval = 4;
            this.popButtonBoard_LayoutColorTempTable.Enabled = false;
            this.popButtonBoard_LayoutColorTempTable.Location = new System.Drawing.Point(92, 93);
            this.popButtonBoard_LayoutColorTempTable.Margin = new System.Windows.Forms.Padding(4);
            this.popButtonBoard_LayoutColorTempTable.MultipleGroove = false;
            this.popButtonBoard_LayoutColorTempTable.Name = "popButtonBoard_LayoutColorTempTable";
            this.popButtonBoard_LayoutColorTempTable.PopButtonBorderLineWidth = 4;
            this.popButtonBoard_LayoutColorTempTable.PopButtonDarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButtonBoard_LayoutColorTempTable.PopButtonDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(230)))), ((int)(((byte)(161)))));
            this.popButtonBoard_LayoutColorTempTable.PopButtonLightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButtonBoard_LayoutColorTempTable.PopButtonSize = new System.Drawing.Size(55, 30);
            this.popButtonBoard_LayoutColorTempTable.PopButtonUpBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButtonBoard_LayoutColorTempTable.Size = new System.Drawing.Size(467, 38);
            this.popButtonBoard_LayoutColorTempTable.TabIndex = 53;
            this.popButtonBoard_LayoutColorTempTable.TopBoarder = 2;
            this.popButtonBoard_LayoutColorTempTable.PopButtonClick += new Nova.Control.PopButtonBoard.PopButtonClickEventHandler(this.popButtonBoard_LayoutColorTempTable_PopButtonClick);
            // 
            // radioButton_AccurateAdjust
            // 
            this.radioButton_AccurateAdjust.AutoEllipsis = true;
            this.radioButton_AccurateAdjust.ForeColor = System.Drawing.Color.Black;
            this.radioButton_AccurateAdjust.Location = new System.Drawing.Point(10, 97);
            this.radioButton_AccurateAdjust.Name = "radioButton_AccurateAdjust";
            this.radioButton_AccurateAdjust.Size = new System.Drawing.Size(113, 20);
            this.radioButton_AccurateAdjust.TabIndex = 52;
            this.radioButton_AccurateAdjust.Text = "精确调节";
            this.radioButton_AccurateAdjust.UseVisualStyleBackColor = true;
            this.radioButton_AccurateAdjust.CheckedChanged += new System.EventHandler(this.radioButton_AccurateAdjust_CheckedChanged);
            // 
            // label_High
            // 
            this.label_High.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_High.AutoEllipsis = true;
            this.label_High.ForeColor = System.Drawing.Color.Black;
            this.label_High.Location = new System.Drawing.Point(128, 65);
            this.label_High.Name = "label_High";
            this.label_High.Size = new System.Drawing.Size(140, 20);
            this.label_High.TabIndex = 51;
            this.label_High.Text = "暖色";
            // 
            // label_Low
            // 
            this.label_Low.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Low.AutoEllipsis = true;
            this.label_Low.ForeColor = System.Drawing.Color.Black;
            this.label_Low.Location = new System.Drawing.Point(435, 65);
            this.label_Low.Name = "label_Low";
            this.label_Low.Size = new System.Drawing.Size(140, 20);
            this.label_Low.TabIndex = 50;
            this.label_Low.Text = "冷色";
            // 
            // radioButton_RoughlyAdjust
            // 
            this.radioButton_RoughlyAdjust.AutoEllipsis = true;
            this.radioButton_RoughlyAdjust.Checked = true;
            this.radioButton_RoughlyAdjust.ForeColor = System.Drawing.Color.Black;
            this.radioButton_RoughlyAdjust.Location = new System.Drawing.Point(10, 35);
            this.radioButton_RoughlyAdjust.Name = "radioButton_RoughlyAdjust";
            this.radioButton_RoughlyAdjust.Size = new System.Drawing.Size(113, 20);
            this.radioButton_RoughlyAdjust.TabIndex = 48;
            this.radioButton_RoughlyAdjust.TabStop = true;
            this.radioButton_RoughlyAdjust.Text = "粗略调节";
            this.radioButton_RoughlyAdjust.UseVisualStyleBackColor = true;
            this.radioButton_RoughlyAdjust.CheckedChanged += new System.EventHandler(this.radioButton_RoughlyAdjust_CheckedChanged);
            // 
            // label_K
            // 
            this.label_K.AutoEllipsis = true;
            this.label_K.ForeColor = System.Drawing.Color.Black;
            this.label_K.Location = new System.Drawing.Point(515, 33);
            this.label_K.Name = "label_K";
            this.label_K.Size = new System.Drawing.Size(35, 20);
            this.label_K.TabIndex = 47;
            this.label_K.Text = "K";
            this.label_K.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numberTextBox_ColorTemp
            // 
            this.numberTextBox_ColorTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_ColorTemp.IsTrimZeroBefore = true;
            this.numberTextBox_ColorTemp.Location = new System.Drawing.Point(473, 33);
            this.numberTextBox_ColorTemp.MaxLength = 8;
            this.numberTextBox_ColorTemp.Name = "numberTextBox_ColorTemp";
            this.numberTextBox_ColorTemp.Size = new System.Drawing.Size(38, 21);
            this.numberTextBox_ColorTemp.TabIndex = 44;
            this.numberTextBox_ColorTemp.Text = "6500";
            this.numberTextBox_ColorTemp.EnterKeyDownEvent += new KeyEventHandler(this.numberTextBox_ColorTemp_EnterKeyDownEvent);
            this.numberTextBox_ColorTemp.TextChanged += new System.EventHandler(this.numberTextBox_ColorTemp_TextChanged);
            this.numberTextBox_ColorTemp.Leave += new System.EventHandler(this.numberTextBox_ColorTemp_Leave);
            // 
            // label_ColorTem
            // 
            this.label_ColorTem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ColorTem.AutoEllipsis = true;
            this.label_ColorTem.Location = new System.Drawing.Point(10, 35);
            this.label_ColorTem.Name = "label_ColorTem";
            this.label_ColorTem.Size = new System.Drawing.Size(71, 20);
            this.label_ColorTem.TabIndex = 45;
            this.label_ColorTem.Text = "色温";
            this.label_ColorTem.Visible = false;
            // 
            // hScrollBar_ColorTemp
            // 
            this.hScrollBar_ColorTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_ColorTemp.LargeChange = 100;
            this.hScrollBar_ColorTemp.Location = new System.Drawing.Point(129, 33);
            this.hScrollBar_ColorTemp.Maximum = 9600;
            this.hScrollBar_ColorTemp.Minimum = 1700;
            this.hScrollBar_ColorTemp.Name = "hScrollBar_ColorTemp";
            this.hScrollBar_ColorTemp.Size = new System.Drawing.Size(334, 20);
            this.hScrollBar_ColorTemp.SmallChange = 100;
            this.hScrollBar_ColorTemp.TabIndex = 46;
            this.hScrollBar_ColorTemp.TabStop = true;
            this.hScrollBar_ColorTemp.Value = 6500;
            this.hScrollBar_ColorTemp.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_ColorTemp_Scroll);
            // 
            // groupBox_ColorRegion
            // 
            this.groupBox_ColorRegion.Controls.Add(this.button_AddColorRegion);
            this.groupBox_ColorRegion.Controls.Add(this.popButtonBoard_Original);
            this.groupBox_ColorRegion.Controls.Add(this.popButtonBoard_LayoutTable);
            this.groupBox_ColorRegion.ForeColor = System.Drawing.Color.Black;
            this.groupBox_ColorRegion.Location = new System.Drawing.Point(6, 13);
            this.groupBox_ColorRegion.Name = "groupBox_ColorRegion";
            this.groupBox_ColorRegion.Size = new System.Drawing.Size(579, 141);
            this.groupBox_ColorRegion.TabIndex = 59;
            this.groupBox_ColorRegion.TabStop = false;
            this.groupBox_ColorRegion.Text = "色域";
            // 
            // button_AddColorRegion
            // 
            this.button_AddColorRegion.Location = new System.Drawing.Point(89, 20);
            this.button_AddColorRegion.Name = "button_AddColorRegion";
            this.button_AddColorRegion.Size = new System.Drawing.Size(10, 23);
            this.button_AddColorRegion.TabIndex = 60;
            this.button_AddColorRegion.Text = "增加配置";
            this.button_AddColorRegion.UseVisualStyleBackColor = true;
            this.button_AddColorRegion.Visible = false;
            this.button_AddColorRegion.Click += new System.EventHandler(this.button_AddColorRegion_Click);
            // 
            // popButtonBoard_Original
            // 
            this.popButtonBoard_Original.ButtonInterval = 4;
            this.popButtonBoard_Original.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButtonBoard_Original.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.popButtonBoard_Original.Location = new System.Drawing.Point(16, 41);
            this.popButtonBoard_Original.MultipleGroove = false;
            this.popButtonBoard_Original.Name = "popButtonBoard_Original";
            this.popButtonBoard_Original.PopButtonBorderLineWidth = 4;
            this.popButtonBoard_Original.PopButtonDarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButtonBoard_Original.PopButtonDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(230)))), ((int)(((byte)(161)))));
            this.popButtonBoard_Original.PopButtonLightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButtonBoard_Original.PopButtonSize = new System.Drawing.Size(55, 30);
            this.popButtonBoard_Original.PopButtonUpBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButtonBoard_Original.Size = new System.Drawing.Size(72, 63);
            this.popButtonBoard_Original.TabIndex = 58;
            this.popButtonBoard_Original.TopBoarder = 2;
            this.popButtonBoard_Original.PopButtonClick += new Nova.Control.PopButtonBoard.PopButtonClickEventHandler(this.popButtonBoard_Original_PopButtonClick);
            // 
            // popButtonBoard_LayoutTable
            // 
            this.popButtonBoard_LayoutTable.ButtonInterval = 4;
            this.popButtonBoard_LayoutTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.popButtonBoard_LayoutTable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.popButtonBoard_LayoutTable.Location = new System.Drawing.Point(94, 41);
            this.popButtonBoard_LayoutTable.MultipleGroove = false;
            this.popButtonBoard_LayoutTable.Name = "popButtonBoard_LayoutTable";
            this.popButtonBoard_LayoutTable.PopButtonBorderLineWidth = 4;
            this.popButtonBoard_LayoutTable.PopButtonDarkShadowColor = System.Drawing.SystemColors.ControlDarkDark;
            this.popButtonBoard_LayoutTable.PopButtonDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(230)))), ((int)(((byte)(161)))));
            this.popButtonBoard_LayoutTable.PopButtonLightShadowColor = System.Drawing.SystemColors.ControlLightLight;
            this.popButtonBoard_LayoutTable.PopButtonSize = new System.Drawing.Size(55, 30);
            this.popButtonBoard_LayoutTable.PopButtonUpBackColor = System.Drawing.SystemColors.ButtonFace;
            this.popButtonBoard_LayoutTable.Size = new System.Drawing.Size(432, 94);
            this.popButtonBoard_LayoutTable.TabIndex = 5;
            this.popButtonBoard_LayoutTable.TopBoarder = 2;
            this.popButtonBoard_LayoutTable.PopButtonClick += new Nova.Control.PopButtonBoard.PopButtonClickEventHandler(this.popButtonBoard_LayoutColorRestoreTable_PopButtonClick);
            // 
            // crystalButton_SaveToHW
            // 
            this.crystalButton_SaveToHW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SaveToHW.AutoEllipsis = true;
            this.crystalButton_SaveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToHW.ButtonClickColor = System.Drawing.Color.DarkGreen;
            this.crystalButton_SaveToHW.ButtonCornorRadius = 3;
            this.crystalButton_SaveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveToHW.IsButtonFoucs = false;
            this.crystalButton_SaveToHW.Location = new System.Drawing.Point(498, 455);
            this.crystalButton_SaveToHW.Name = "crystalButton_SaveToHW";
            this.crystalButton_SaveToHW.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_SaveToHW.TabIndex = 14;
            this.crystalButton_SaveToHW.Text = "保存到硬件";
            this.crystalButton_SaveToHW.Transparency = 50;
            this.crystalButton_SaveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_SaveToHW.Click += new System.EventHandler(this.crystalButton_SaveToHW_Click);
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.AutoEllipsis = true;
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Refresh.ButtonCornorRadius = 3;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(380, 455);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(100, 30);
            this.crystalButton_Refresh.TabIndex = 60;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
            // 
            // groupBox_AdvanceSetting
            // 
            this.groupBox_AdvanceSetting.Controls.Add(this.button_GammaAdjust);
            this.groupBox_AdvanceSetting.Controls.Add(this.button_FactorySetting);
            this.groupBox_AdvanceSetting.Controls.Add(this.button_ColorTemp);
            this.groupBox_AdvanceSetting.Controls.Add(this.button_BAM);
            this.groupBox_AdvanceSetting.Controls.Add(this.button_ColorGamut);
            this.groupBox_AdvanceSetting.Controls.Add(this.groupBox1);
            this.groupBox_AdvanceSetting.Controls.Add(this.panel_AdvanceSetting);
            this.groupBox_AdvanceSetting.Location = new System.Drawing.Point(5, 230);
            this.groupBox_AdvanceSetting.Name = "groupBox_AdvanceSetting";
            this.groupBox_AdvanceSetting.Size = new System.Drawing.Size(594, 220);
            this.groupBox_AdvanceSetting.TabIndex = 69;
            this.groupBox_AdvanceSetting.TabStop = false;
            this.groupBox_AdvanceSetting.Text = "高级设置";
            // 
            // button_GammaAdjust
            // 
            this.button_GammaAdjust.AutoEllipsis = true;
            this.button_GammaAdjust.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_GammaAdjust.FlatAppearance.BorderSize = 0;
            this.button_GammaAdjust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_GammaAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_GammaAdjust.Location = new System.Drawing.Point(6, 22);
            this.button_GammaAdjust.Name = "button_GammaAdjust";
            this.button_GammaAdjust.Size = new System.Drawing.Size(92, 26);
            this.button_GammaAdjust.TabIndex = 66;
            this.button_GammaAdjust.Text = "Gamma调节";
            this.button_GammaAdjust.UseVisualStyleBackColor = true;
            this.button_GammaAdjust.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // button_FactorySetting
            // 
            this.button_FactorySetting.AutoEllipsis = true;
            this.button_FactorySetting.Enabled = false;
            this.button_FactorySetting.FlatAppearance.BorderSize = 0;
            this.button_FactorySetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_FactorySetting.Location = new System.Drawing.Point(423, 22);
            this.button_FactorySetting.Name = "button_FactorySetting";
            this.button_FactorySetting.Size = new System.Drawing.Size(86, 26);
            this.button_FactorySetting.TabIndex = 61;
            this.button_FactorySetting.Text = "出厂设置";
            this.button_FactorySetting.UseVisualStyleBackColor = true;
            this.button_FactorySetting.Visible = false;
            this.button_FactorySetting.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // button_ColorTemp
            // 
            this.button_ColorTemp.AutoEllipsis = true;
            this.button_ColorTemp.FlatAppearance.BorderSize = 0;
            this.button_ColorTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColorTemp.Location = new System.Drawing.Point(104, 22);
            this.button_ColorTemp.Name = "button_ColorTemp";
            this.button_ColorTemp.Size = new System.Drawing.Size(84, 26);
            this.button_ColorTemp.TabIndex = 65;
            this.button_ColorTemp.Text = "色温调节";
            this.button_ColorTemp.UseVisualStyleBackColor = true;
            this.button_ColorTemp.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // button_BAM
            // 
            this.button_BAM.AutoEllipsis = true;
            this.button_BAM.Enabled = false;
            this.button_BAM.FlatAppearance.BorderSize = 0;
            this.button_BAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_BAM.Location = new System.Drawing.Point(316, 22);
            this.button_BAM.Name = "button_BAM";
            this.button_BAM.Size = new System.Drawing.Size(93, 26);
            this.button_BAM.TabIndex = 62;
            this.button_BAM.Text = "BAM+";
            this.button_BAM.UseVisualStyleBackColor = true;
            this.button_BAM.Visible = false;
            this.button_BAM.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // button_ColorGamut
            // 
            this.button_ColorGamut.AutoEllipsis = true;
            this.button_ColorGamut.FlatAppearance.BorderSize = 0;
            this.button_ColorGamut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColorGamut.Location = new System.Drawing.Point(207, 22);
            this.button_ColorGamut.Name = "button_ColorGamut";
            this.button_ColorGamut.Size = new System.Drawing.Size(97, 26);
            this.button_ColorGamut.TabIndex = 64;
            this.button_ColorGamut.Text = "色域调节";
            this.button_ColorGamut.UseVisualStyleBackColor = true;
            this.button_ColorGamut.Click += new System.EventHandler(this.button_AdvanceClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(33, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(532, 10);
            this.groupBox1.TabIndex = 67;
            this.groupBox1.TabStop = false;
            // 
            // panel_AdvanceSetting
            // 
            this.panel_AdvanceSetting.Controls.Add(this.tabControl_AdvanceSetting);
            this.panel_AdvanceSetting.Location = new System.Drawing.Point(2, 50);
            this.panel_AdvanceSetting.Name = "panel_AdvanceSetting";
            this.panel_AdvanceSetting.Size = new System.Drawing.Size(589, 158);
            this.panel_AdvanceSetting.TabIndex = 59;
            // 
            // tabControl_AdvanceSetting
            // 
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage1);
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage2);
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage3);
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage4);
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage5);
            this.tabControl_AdvanceSetting.Controls.Add(this.tabPage6);
            this.tabControl_AdvanceSetting.ItemSize = new System.Drawing.Size(1, 20);
            this.tabControl_AdvanceSetting.Location = new System.Drawing.Point(-5, -33);
            this.tabControl_AdvanceSetting.Name = "tabControl_AdvanceSetting";
            this.tabControl_AdvanceSetting.Padding = new System.Drawing.Point(0, 0);
            this.tabControl_AdvanceSetting.SelectedIndex = 0;
            this.tabControl_AdvanceSetting.Size = new System.Drawing.Size(611, 189);
            this.tabControl_AdvanceSetting.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage1.Controls.Add(this.groupBox_Gamma);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(603, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gamma调节";
            // 
            // groupBox_Gamma
            // 
            this.groupBox_Gamma.Controls.Add(this.panel_defineGamma);
            this.groupBox_Gamma.Controls.Add(this.panel_tbsGamma);
            this.groupBox_Gamma.Controls.Add(this.radioButton_CurveAdjust);
            this.groupBox_Gamma.Controls.Add(this.doubleBufferPanel1);
            this.groupBox_Gamma.Controls.Add(this.label_GammaValue);
            this.groupBox_Gamma.Controls.Add(this.hScrollBar_GammaValue);
            this.groupBox_Gamma.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gamma.Location = new System.Drawing.Point(6, 13);
            this.groupBox_Gamma.Name = "groupBox_Gamma";
            this.groupBox_Gamma.Size = new System.Drawing.Size(579, 160);
            this.groupBox_Gamma.TabIndex = 12;
            this.groupBox_Gamma.TabStop = false;
            this.groupBox_Gamma.Text = "对比度";
            // 
            // panel_defineGamma
            // 
            this.panel_defineGamma.Controls.Add(this.radioButton_CustomGammaAdjust);
            this.panel_defineGamma.Controls.Add(this.crystalButton_CustomConfig);
            this.panel_defineGamma.Location = new System.Drawing.Point(12, 111);
            this.panel_defineGamma.Name = "panel_defineGamma";
            this.panel_defineGamma.Size = new System.Drawing.Size(561, 37);
            this.panel_defineGamma.TabIndex = 16;
            // 
            // panel_tbsGamma
            // 
            this.panel_tbsGamma.Controls.Add(this.label_LowGreySlope);
            this.panel_tbsGamma.Controls.Add(this.hScrollBar_LowGreyPull);
            this.panel_tbsGamma.Controls.Add(this.label_LowGreyNum);
            this.panel_tbsGamma.Location = new System.Drawing.Point(21, 53);
            this.panel_tbsGamma.Name = "panel_tbsGamma";
            this.panel_tbsGamma.Size = new System.Drawing.Size(547, 28);
            this.panel_tbsGamma.TabIndex = 15;
            // 
            // label_LowGreySlope
            // 
            this.label_LowGreySlope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_LowGreySlope.AutoEllipsis = true;
            this.label_LowGreySlope.Location = new System.Drawing.Point(6, 6);
            this.label_LowGreySlope.Name = "label_LowGreySlope";
            this.label_LowGreySlope.Size = new System.Drawing.Size(89, 18);
            this.label_LowGreySlope.TabIndex = 23;
            this.label_LowGreySlope.Text = "低灰斜率系数：";
            // 
            // hScrollBar_LowGreyPull
            // 
            this.hScrollBar_LowGreyPull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_LowGreyPull.LargeChange = 1;
            this.hScrollBar_LowGreyPull.Location = new System.Drawing.Point(108, 4);
            this.hScrollBar_LowGreyPull.Maximum = 6;
            this.hScrollBar_LowGreyPull.Name = "hScrollBar_LowGreyPull";
            this.hScrollBar_LowGreyPull.Size = new System.Drawing.Size(138, 20);
            this.hScrollBar_LowGreyPull.TabIndex = 21;
            this.hScrollBar_LowGreyPull.TabStop = true;
            this.hScrollBar_LowGreyPull.Value = 6;
            this.hScrollBar_LowGreyPull.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_LowGreyPull_Scroll);
            // 
            // label_LowGreyNum
            // 
            this.label_LowGreyNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_LowGreyNum.AutoEllipsis = true;
            this.label_LowGreyNum.AutoSize = true;
            this.label_LowGreyNum.Location = new System.Drawing.Point(254, 6);
            this.label_LowGreyNum.Name = "label_LowGreyNum";
            this.label_LowGreyNum.Size = new System.Drawing.Size(29, 12);
            this.label_LowGreyNum.TabIndex = 22;
            this.label_LowGreyNum.Text = "100%";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage2.Controls.Add(this.groupBox_ColorTemp);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(603, 210);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "色温调节";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage3.Controls.Add(this.groupBox_ColorRegion);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(603, 210);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "色域调节";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(603, 210);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "颜色调节";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage5.Controls.Add(this.groupBox_BAM);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(603, 210);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "BAM+";
            // 
            // groupBox_BAM
            // 
            this.groupBox_BAM.Controls.Add(this.textBox_BGain);
            this.groupBox_BAM.Controls.Add(this.textBox_GGain);
            this.groupBox_BAM.Controls.Add(this.textBox_RGain);
            this.groupBox_BAM.Controls.Add(this.checkBox_ReduceTheGrayScaleLoss);
            this.groupBox_BAM.Controls.Add(this.label10);
            this.groupBox_BAM.Controls.Add(this.label9);
            this.groupBox_BAM.Controls.Add(this.label8);
            this.groupBox_BAM.Controls.Add(this.label_Gain);
            this.groupBox_BAM.Controls.Add(this.label_PixelBrightness);
            this.groupBox_BAM.Controls.Add(this.numberTextBox_PixelBrightness);
            this.groupBox_BAM.Controls.Add(this.hScrollBar_PixelBrightness);
            this.groupBox_BAM.Controls.Add(this.label6);
            this.groupBox_BAM.ForeColor = System.Drawing.Color.Black;
            this.groupBox_BAM.Location = new System.Drawing.Point(6, 13);
            this.groupBox_BAM.Name = "groupBox_BAM";
            this.groupBox_BAM.Size = new System.Drawing.Size(579, 141);
            this.groupBox_BAM.TabIndex = 14;
            this.groupBox_BAM.TabStop = false;
            this.groupBox_BAM.Text = "BAM+";
            // 
            // textBox_BGain
            // 
            this.textBox_BGain.Enabled = false;
            this.textBox_BGain.Location = new System.Drawing.Point(397, 79);
            this.textBox_BGain.Name = "textBox_BGain";
            this.textBox_BGain.Size = new System.Drawing.Size(40, 21);
            this.textBox_BGain.TabIndex = 14;
            // 
            // textBox_GGain
            // 
            this.textBox_GGain.Enabled = false;
            this.textBox_GGain.Location = new System.Drawing.Point(271, 79);
            this.textBox_GGain.Name = "textBox_GGain";
            this.textBox_GGain.Size = new System.Drawing.Size(40, 21);
            this.textBox_GGain.TabIndex = 14;
            // 
            // textBox_RGain
            // 
            this.textBox_RGain.Enabled = false;
            this.textBox_RGain.Location = new System.Drawing.Point(145, 79);
            this.textBox_RGain.Name = "textBox_RGain";
            this.textBox_RGain.Size = new System.Drawing.Size(40, 21);
            this.textBox_RGain.TabIndex = 14;
            // 
            // checkBox_ReduceTheGrayScaleLoss
            // 
            this.checkBox_ReduceTheGrayScaleLoss.AutoSize = true;
            this.checkBox_ReduceTheGrayScaleLoss.Location = new System.Drawing.Point(11, 26);
            this.checkBox_ReduceTheGrayScaleLoss.Name = "checkBox_ReduceTheGrayScaleLoss";
            this.checkBox_ReduceTheGrayScaleLoss.Size = new System.Drawing.Size(96, 16);
            this.checkBox_ReduceTheGrayScaleLoss.TabIndex = 13;
            this.checkBox_ReduceTheGrayScaleLoss.Text = "降低灰度损失";
            this.checkBox_ReduceTheGrayScaleLoss.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(374, 83);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 20);
            this.label10.TabIndex = 12;
            this.label10.Text = "B";
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(248, 83);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "G";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(122, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 20);
            this.label8.TabIndex = 12;
            this.label8.Text = "R";
            // 
            // label_Gain
            // 
            this.label_Gain.AutoEllipsis = true;
            this.label_Gain.ForeColor = System.Drawing.Color.Black;
            this.label_Gain.Location = new System.Drawing.Point(9, 81);
            this.label_Gain.Name = "label_Gain";
            this.label_Gain.Size = new System.Drawing.Size(97, 20);
            this.label_Gain.TabIndex = 12;
            this.label_Gain.Text = "芯片电流增益：";
            // 
            // label_PixelBrightness
            // 
            this.label_PixelBrightness.AutoEllipsis = true;
            this.label_PixelBrightness.ForeColor = System.Drawing.Color.Black;
            this.label_PixelBrightness.Location = new System.Drawing.Point(9, 54);
            this.label_PixelBrightness.Name = "label_PixelBrightness";
            this.label_PixelBrightness.Size = new System.Drawing.Size(97, 20);
            this.label_PixelBrightness.TabIndex = 12;
            this.label_PixelBrightness.Text = "像素亮度：";
            // 
            // numberTextBox_PixelBrightness
            // 
            this.numberTextBox_PixelBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_PixelBrightness.IsTrimZeroBefore = true;
            this.numberTextBox_PixelBrightness.Location = new System.Drawing.Point(471, 51);
            this.numberTextBox_PixelBrightness.Name = "numberTextBox_PixelBrightness";
            this.numberTextBox_PixelBrightness.Size = new System.Drawing.Size(38, 21);
            this.numberTextBox_PixelBrightness.TabIndex = 2;
            this.numberTextBox_PixelBrightness.Text = "255";
            // 
            // hScrollBar_PixelBrightness
            // 
            this.hScrollBar_PixelBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_PixelBrightness.LargeChange = 1;
            this.hScrollBar_PixelBrightness.Location = new System.Drawing.Point(109, 51);
            this.hScrollBar_PixelBrightness.Maximum = 255;
            this.hScrollBar_PixelBrightness.Name = "hScrollBar_PixelBrightness";
            this.hScrollBar_PixelBrightness.Size = new System.Drawing.Size(349, 20);
            this.hScrollBar_PixelBrightness.TabIndex = 1;
            this.hScrollBar_PixelBrightness.TabStop = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(518, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "(100.0%)";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage6.Controls.Add(this.groupBox_FactorySetting);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(603, 210);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "出厂设置";
            // 
            // groupBox_FactorySetting
            // 
            this.groupBox_FactorySetting.Controls.Add(this.tabControl_GainAndRGBBrightness);
            this.groupBox_FactorySetting.ForeColor = System.Drawing.Color.Black;
            this.groupBox_FactorySetting.Location = new System.Drawing.Point(6, 3);
            this.groupBox_FactorySetting.Name = "groupBox_FactorySetting";
            this.groupBox_FactorySetting.Size = new System.Drawing.Size(579, 151);
            this.groupBox_FactorySetting.TabIndex = 14;
            this.groupBox_FactorySetting.TabStop = false;
            // 
            // tabControl_GainAndRGBBrightness
            // 
            this.tabControl_GainAndRGBBrightness.Controls.Add(this.tabPage7);
            this.tabControl_GainAndRGBBrightness.Controls.Add(this.tabPage8);
            this.tabControl_GainAndRGBBrightness.Location = new System.Drawing.Point(0, 13);
            this.tabControl_GainAndRGBBrightness.Name = "tabControl_GainAndRGBBrightness";
            this.tabControl_GainAndRGBBrightness.SelectedIndex = 0;
            this.tabControl_GainAndRGBBrightness.Size = new System.Drawing.Size(581, 135);
            this.tabControl_GainAndRGBBrightness.TabIndex = 186;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage7.Controls.Add(this.groupBox_Gain);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(573, 109);
            this.tabPage7.TabIndex = 0;
            this.tabPage7.Text = "电流增益";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label7);
            this.groupBox_Gain.Controls.Add(this.label11);
            this.groupBox_Gain.Controls.Add(this.label12);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.label13);
            this.groupBox_Gain.Controls.Add(this.label14);
            this.groupBox_Gain.Controls.Add(this.label15);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(-4, -2);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(584, 115);
            this.groupBox_Gain.TabIndex = 40;
            this.groupBox_Gain.TabStop = false;
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(450, 152);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 82;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoEllipsis = true;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(544, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 35;
            this.label7.Text = "%";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoEllipsis = true;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(544, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 35;
            this.label11.Text = "%";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoEllipsis = true;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(544, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 35;
            this.label12.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(473, 77);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(473, 48);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(473, 17);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(61, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(32, 157);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(146, 20);
            this.checkBox_GainSynchronous.TabIndex = 10;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(32, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 25);
            this.label13.TabIndex = 11;
            this.label13.Tag = "";
            this.label13.Text = "B";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.LimeGreen;
            this.label14.Location = new System.Drawing.Point(32, 46);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 25);
            this.label14.TabIndex = 10;
            this.label14.Tag = "";
            this.label14.Text = "G";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(32, 15);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 25);
            this.label15.TabIndex = 9;
            this.label15.Tag = "";
            this.label15.Text = "R";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(88, 77);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(88, 48);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(88, 17);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage8.Controls.Add(this.groupBox_RGBBrightness);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(573, 109);
            this.tabPage8.TabIndex = 1;
            this.tabPage8.Text = "RGB亮度";
            // 
            // groupBox_RGBBrightness
            // 
            this.groupBox_RGBBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_RGBBrightness.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.numberTextBox_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GreenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.checkBox_BrightSynchronous);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RBight);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_BBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_GBrightValue);
            this.groupBox_RGBBrightness.Controls.Add(this.hScrollBar_RBrightValue);
            this.groupBox_RGBBrightness.ForeColor = System.Drawing.Color.Black;
            this.groupBox_RGBBrightness.Location = new System.Drawing.Point(-4, -2);
            this.groupBox_RGBBrightness.Name = "groupBox_RGBBrightness";
            this.groupBox_RGBBrightness.Size = new System.Drawing.Size(584, 119);
            this.groupBox_RGBBrightness.TabIndex = 185;
            this.groupBox_RGBBrightness.TabStop = false;
            this.groupBox_RGBBrightness.Visible = false;
            // 
            // numberTextBox_RedBright
            // 
            this.numberTextBox_RedBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_RedBright.IsTrimZeroBefore = true;
            this.numberTextBox_RedBright.Location = new System.Drawing.Point(473, 17);
            this.numberTextBox_RedBright.Name = "numberTextBox_RedBright";
            this.numberTextBox_RedBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_RedBright.TabIndex = 1;
            this.numberTextBox_RedBright.Text = "255";
            // 
            // numberTextBox_GreenBright
            // 
            this.numberTextBox_GreenBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_GreenBright.IsTrimZeroBefore = true;
            this.numberTextBox_GreenBright.Location = new System.Drawing.Point(473, 48);
            this.numberTextBox_GreenBright.Name = "numberTextBox_GreenBright";
            this.numberTextBox_GreenBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_GreenBright.TabIndex = 4;
            this.numberTextBox_GreenBright.Text = "255";
            // 
            // numberTextBox_BlueBright
            // 
            this.numberTextBox_BlueBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberTextBox_BlueBright.IsTrimZeroBefore = true;
            this.numberTextBox_BlueBright.Location = new System.Drawing.Point(473, 77);
            this.numberTextBox_BlueBright.Name = "numberTextBox_BlueBright";
            this.numberTextBox_BlueBright.Size = new System.Drawing.Size(48, 21);
            this.numberTextBox_BlueBright.TabIndex = 7;
            this.numberTextBox_BlueBright.Text = "255";
            // 
            // label_BlueBright
            // 
            this.label_BlueBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BlueBright.AutoEllipsis = true;
            this.label_BlueBright.AutoSize = true;
            this.label_BlueBright.Location = new System.Drawing.Point(525, 81);
            this.label_BlueBright.Name = "label_BlueBright";
            this.label_BlueBright.Size = new System.Drawing.Size(53, 12);
            this.label_BlueBright.TabIndex = 8;
            this.label_BlueBright.Text = "(100.0%)";
            // 
            // label_GreenBright
            // 
            this.label_GreenBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GreenBright.AutoSize = true;
            this.label_GreenBright.Location = new System.Drawing.Point(525, 52);
            this.label_GreenBright.Name = "label_GreenBright";
            this.label_GreenBright.Size = new System.Drawing.Size(53, 12);
            this.label_GreenBright.TabIndex = 5;
            this.label_GreenBright.Text = "(100.0%)";
            // 
            // label_RedBright
            // 
            this.label_RedBright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RedBright.AutoSize = true;
            this.label_RedBright.Location = new System.Drawing.Point(525, 21);
            this.label_RedBright.Name = "label_RedBright";
            this.label_RedBright.Size = new System.Drawing.Size(53, 12);
            this.label_RedBright.TabIndex = 2;
            this.label_RedBright.Text = "(100.0%)";
            // 
            // checkBox_BrightSynchronous
            // 
            this.checkBox_BrightSynchronous.AutoEllipsis = true;
            this.checkBox_BrightSynchronous.Location = new System.Drawing.Point(32, 158);
            this.checkBox_BrightSynchronous.Name = "checkBox_BrightSynchronous";
            this.checkBox_BrightSynchronous.Size = new System.Drawing.Size(167, 20);
            this.checkBox_BrightSynchronous.TabIndex = 30;
            this.checkBox_BrightSynchronous.Text = "同步";
            this.checkBox_BrightSynchronous.UseVisualStyleBackColor = true;
            // 
            // label_BBright
            // 
            this.label_BBright.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BBright.Location = new System.Drawing.Point(32, 75);
            this.label_BBright.Name = "label_BBright";
            this.label_BBright.Size = new System.Drawing.Size(29, 25);
            this.label_BBright.TabIndex = 14;
            this.label_BBright.Tag = "47,28";
            this.label_BBright.Text = "B";
            this.label_BBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GBright
            // 
            this.label_GBright.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GBright.Location = new System.Drawing.Point(32, 46);
            this.label_GBright.Name = "label_GBright";
            this.label_GBright.Size = new System.Drawing.Size(29, 25);
            this.label_GBright.TabIndex = 13;
            this.label_GBright.Tag = "47,28";
            this.label_GBright.Text = "G";
            this.label_GBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RBight
            // 
            this.label_RBight.BackColor = System.Drawing.Color.Red;
            this.label_RBight.Location = new System.Drawing.Point(32, 15);
            this.label_RBight.Name = "label_RBight";
            this.label_RBight.Size = new System.Drawing.Size(29, 25);
            this.label_RBight.TabIndex = 12;
            this.label_RBight.Tag = "47,28";
            this.label_RBight.Text = "R";
            this.label_RBight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BBrightValue
            // 
            this.hScrollBar_BBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BBrightValue.LargeChange = 1;
            this.hScrollBar_BBrightValue.Location = new System.Drawing.Point(88, 77);
            this.hScrollBar_BBrightValue.Maximum = 255;
            this.hScrollBar_BBrightValue.Name = "hScrollBar_BBrightValue";
            this.hScrollBar_BBrightValue.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_BBrightValue.TabIndex = 6;
            this.hScrollBar_BBrightValue.TabStop = true;
            // 
            // hScrollBar_GBrightValue
            // 
            this.hScrollBar_GBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GBrightValue.LargeChange = 1;
            this.hScrollBar_GBrightValue.Location = new System.Drawing.Point(88, 48);
            this.hScrollBar_GBrightValue.Maximum = 255;
            this.hScrollBar_GBrightValue.Name = "hScrollBar_GBrightValue";
            this.hScrollBar_GBrightValue.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_GBrightValue.TabIndex = 3;
            this.hScrollBar_GBrightValue.TabStop = true;
            // 
            // hScrollBar_RBrightValue
            // 
            this.hScrollBar_RBrightValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RBrightValue.LargeChange = 1;
            this.hScrollBar_RBrightValue.Location = new System.Drawing.Point(88, 17);
            this.hScrollBar_RBrightValue.Maximum = 255;
            this.hScrollBar_RBrightValue.Name = "hScrollBar_RBrightValue";
            this.hScrollBar_RBrightValue.Size = new System.Drawing.Size(361, 20);
            this.hScrollBar_RBrightValue.TabIndex = 0;
            this.hScrollBar_RBrightValue.TabStop = true;
            // 
            // radioButton_AdvanceUI
            // 
            this.radioButton_AdvanceUI.AutoSize = true;
            this.radioButton_AdvanceUI.Location = new System.Drawing.Point(839, 484);
            this.radioButton_AdvanceUI.Name = "radioButton_AdvanceUI";
            this.radioButton_AdvanceUI.Size = new System.Drawing.Size(14, 13);
            this.radioButton_AdvanceUI.TabIndex = 71;
            this.radioButton_AdvanceUI.TabStop = true;
            this.radioButton_AdvanceUI.UseVisualStyleBackColor = true;
            // 
            // label_Advance
            // 
            this.label_Advance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Advance.AutoSize = true;
            this.label_Advance.Location = new System.Drawing.Point(275, 241);
            this.label_Advance.Name = "label_Advance";
            this.label_Advance.Size = new System.Drawing.Size(53, 12);
            this.label_Advance.TabIndex = 72;
            this.label_Advance.Text = "高级设置";
            this.label_Advance.Visible = false;
            // 
            // pictureBox_AdvanceUI
            // 
            this.pictureBox_AdvanceUI.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_AdvanceUI.BackgroundImage")));
            this.pictureBox_AdvanceUI.Location = new System.Drawing.Point(289, 217);
            this.pictureBox_AdvanceUI.Name = "pictureBox_AdvanceUI";
            this.pictureBox_AdvanceUI.Size = new System.Drawing.Size(20, 17);
            this.pictureBox_AdvanceUI.TabIndex = 70;
            this.pictureBox_AdvanceUI.TabStop = false;
            this.pictureBox_AdvanceUI.Visible = false;
            this.pictureBox_AdvanceUI.Click += new System.EventHandler(this.pictureBox_AdvanceUI_Click);
            this.pictureBox_AdvanceUI.MouseEnter += new System.EventHandler(this.pictureBox_AdvanceUI_MouseEnter);
            this.pictureBox_AdvanceUI.MouseLeave += new System.EventHandler(this.pictureBox_AdvanceUI_MouseLeave);
            // 
            // UC_MannualAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label_Advance);
            this.Controls.Add(this.radioButton_AdvanceUI);
            this.Controls.Add(this.pictureBox_AdvanceUI);
            this.Controls.Add(this.groupBox_AdvanceSetting);
            this.Controls.Add(this.crystalButton_Refresh);
            this.Controls.Add(this.crystalButton_SaveToHW);
            this.Controls.Add(this.groupBox_BrightAdjust);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_MannualAdjust";
            this.Size = new System.Drawing.Size(602, 497);
            this.Load += new System.EventHandler(this.UC_OneDisPlayAdjust_Load);
            this.doubleBufferPanel1.ResumeLayout(false);
            this.groupBox_BrightAdjust.ResumeLayout(false);
            this.groupBox_BrightAdjust.PerformLayout();
            this.panel_abl.ResumeLayout(false);
            this.panel_abl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ContrastPriorityMode)).EndInit();
            this.pictureBox_ContrastPriorityMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GrayPriorityMode)).EndInit();
            this.pictureBox_GrayPriorityMode.ResumeLayout(false);
            this.groupBox_ColorTemp.ResumeLayout(false);
            this.groupBox_ColorTemp.PerformLayout();
            this.groupBox_ColorRegion.ResumeLayout(false);
            this.groupBox_AdvanceSetting.ResumeLayout(false);
            this.panel_AdvanceSetting.ResumeLayout(false);
            this.tabControl_AdvanceSetting.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_Gamma.ResumeLayout(false);
            this.groupBox_Gamma.PerformLayout();
            this.panel_defineGamma.ResumeLayout(false);
            this.panel_tbsGamma.ResumeLayout(false);
            this.panel_tbsGamma.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox_BAM.ResumeLayout(false);
            this.groupBox_BAM.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox_FactorySetting.ResumeLayout(false);
            this.tabControl_GainAndRGBBrightness.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox_RGBBrightness.ResumeLayout(false);
            this.groupBox_RGBBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AdvanceUI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_GammaValue;
        private System.Windows.Forms.HScrollBar hScrollBar_GammaValue;
        private CrystalButton crystalButton_CustomConfig;
       
        private System.Windows.Forms.RadioButton radioButton_CustomGammaAdjust;
        private System.Windows.Forms.RadioButton radioButton_CurveAdjust;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel1;
        private System.Windows.Forms.RadioButton radioButton_Soft;
        private System.Windows.Forms.RadioButton radioButton_Strengthen;
        private System.Windows.Forms.GroupBox groupBox_BrightAdjust;
        private Panel panel_abl;
        private Label label_ablValue;
        private HScrollBar hScrollBar_abl;
        private CheckBox checkBox_abl;
        private CheckBox checkBox_GammaBright;
        private RadioButton radioButton_contrast1;
        private RadioButton radioButton_graylevel1;
        private PictureBox pictureBox_ContrastPriorityMode;
        private Label radioButton_contrast;
        private CheckBox checkBox_bestterGray;
        private Label label_curGray;
        private Label label_curBrightGrayValue;
        private PictureBox pictureBox_GrayPriorityMode;
        private Label radioButton_graylevel;
        private Label label_BrightAdjust;
        private NumberTextBox numberTextBox_Bright;
        private System.Windows.Forms.Label label_BrightValue;
        private System.Windows.Forms.HScrollBar hScrollBar_BrightValue;
        private System.Windows.Forms.GroupBox groupBox_ColorTemp;
        private System.Windows.Forms.Button button_AddColorTemp;
        private System.Windows.Forms.Label label_ColorTemp;
        private PopButtonBoard popButtonBoard_LayoutColorTempTable;
        private System.Windows.Forms.RadioButton radioButton_AccurateAdjust;
        private System.Windows.Forms.Label label_High;
        private System.Windows.Forms.Label label_Low;
        private System.Windows.Forms.RadioButton radioButton_RoughlyAdjust;
        private System.Windows.Forms.Label label_K;
        private NumberTextBox numberTextBox_ColorTemp;
        private System.Windows.Forms.Label label_ColorTem;
        private System.Windows.Forms.HScrollBar hScrollBar_ColorTemp;
        private System.Windows.Forms.GroupBox groupBox_ColorRegion;
        private System.Windows.Forms.Button button_AddColorRegion;
        private PopButtonBoard popButtonBoard_Original;
        private PopButtonBoard popButtonBoard_LayoutTable;
        private ToolTip toolTip_Adjustment;

        private CrystalButton crystalButton_SaveToHW;
        private CrystalButton crystalButton_Refresh;

        private ToolTip toolTip_AccurateAdjust;
        private ToolTip toolTip_ColorRestore;
        private ToolTip toolTip_PopButtion;

        private GroupBox groupBox_AdvanceSetting;
        private Button button_GammaAdjust;
        private Button button_FactorySetting;
        private Button button_ColorTemp;
        private Button button_BAM;
        private Button button_ColorGamut;
        private GroupBox groupBox1;
        private Panel panel_AdvanceSetting;
        private TabControl tabControl_AdvanceSetting;
        private TabPage tabPage1;
        private GroupBox groupBox_Gamma;
        private Panel panel_defineGamma;
        private Panel panel_tbsGamma;
        private Label label_LowGreySlope;
        private HScrollBar hScrollBar_LowGreyPull;
        private Label label_LowGreyNum;
        
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private GroupBox groupBox_BAM;
        private TextBox textBox_BGain;
        private TextBox textBox_GGain;
        private TextBox textBox_RGain;
        private CheckBox checkBox_ReduceTheGrayScaleLoss;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label_Gain;
        private Label label_PixelBrightness;
        private NumberTextBox numberTextBox_PixelBrightness;
        private HScrollBar hScrollBar_PixelBrightness;
        private Label label6;
        private TabPage tabPage6;
        private GroupBox groupBox_FactorySetting;
        private TabControl tabControl_GainAndRGBBrightness;
        private TabPage tabPage7;
        private GroupBox groupBox_Gain;
        private CrystalButton crystalButton_DefaultCurrent;
        private Label label7;
        private Label label11;
        private Label label12;
        private FloatNumberTextbox floatNumberTextbox_BlueGain;
        private FloatNumberTextbox floatNumberTextbox_GreenGain;
        private FloatNumberTextbox floatNumberTextbox_RedGain;
        private CheckBox checkBox_GainSynchronous;
        private Label label13;
        private Label label14;
        private Label label15;
        private HScrollBar hScrollBar_BGain;
        private HScrollBar hScrollBar_GGain;
        private HScrollBar hScrollBar_RGain;
        private TabPage tabPage8;
        private GroupBox groupBox_RGBBrightness;
        private NumberTextBox numberTextBox_RedBright;
        private NumberTextBox numberTextBox_GreenBright;
        private NumberTextBox numberTextBox_BlueBright;
        private Label label_BlueBright;
        private Label label_GreenBright;
        private Label label_RedBright;
        private CheckBox checkBox_BrightSynchronous;
        private Label label_BBright;
        private Label label_GBright;
        private Label label_RBight;
        private HScrollBar hScrollBar_BBrightValue;
        private HScrollBar hScrollBar_GBrightValue;
        private HScrollBar hScrollBar_RBrightValue;

        private RadioButton radioButton_AdvanceUI;
        private ToolTip toolTip_ShowOperate;

        private Label label_Advance;
        private PictureBox pictureBox_AdvanceUI;

        AutoBrightnessConfig m_AutoBrightConfig = null;
        private ToolTip toolTipGammaLink;
    }
}
