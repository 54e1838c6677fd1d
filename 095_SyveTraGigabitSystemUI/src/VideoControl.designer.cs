namespace SyveTra.GigabitSystem.UI
{
    partial class VideoControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip_VideoDisplay = new System.Windows.Forms.StatusStrip();
            this.panel_InputVideoSource = new System.Windows.Forms.Panel();
            this.panel_Source = new System.Windows.Forms.Panel();
            this.lb_InputVideoSource = new System.Windows.Forms.Label();
            this.panel_Display = new System.Windows.Forms.Panel();
            this._uC_JointPic = new SyveTra.GigabitSystem.UI.UC_InputPic();
            this._uC_InputPic = new SyveTra.GigabitSystem.UI.UC_InputPic();
            this._uC_CutMove = new SyveTra.GigabitSystem.UI.UC_CutMove();
            this._uC_PicZoomMove = new SyveTra.GigabitSystem.UI.UC_PicZoomMove();
            this.panel_SourceSelect = new System.Windows.Forms.Panel();
            this.crystalButton_HWRefresh = new Nova.Control.CrystalButton();
            this.lb_SelectScreen = new System.Windows.Forms.Label();
            this.cmb_SelectScreen = new Nova.Control.ComboBoxWithTooltip();
            this.panel_VideoSetting = new System.Windows.Forms.Panel();
            this.tabControl_VideoSetting = new System.Windows.Forms.TabControl();
            this.tabp_InputSet = new System.Windows.Forms.TabPage();
            this.uC_SelectRectInputCut = new SyveTra.GigabitSystem.UI.UC_SelectRect();
            this.bindingSource_UIControl = new System.Windows.Forms.BindingSource(this.components);
            this.chk_FullZoom = new System.Windows.Forms.CheckBox();
            this.chk_IsEnable = new System.Windows.Forms.CheckBox();
            this.gb_InputDPI = new System.Windows.Forms.GroupBox();
            this.lb_Hz = new System.Windows.Forms.Label();
            this.lb_FreqValue = new System.Windows.Forms.Label();
            this.lb_Freq = new System.Windows.Forms.Label();
            this.lb_InputHeightValue = new System.Windows.Forms.Label();
            this.lb_x = new System.Windows.Forms.Label();
            this.lb_InputWidthValue = new System.Windows.Forms.Label();
            this.tabp_OutputSet = new System.Windows.Forms.TabPage();
            this.uC_SelectRectOutput = new SyveTra.GigabitSystem.UI.UC_SelectRect();
            this.tabp_JointSet = new System.Windows.Forms.TabPage();
            this.label_JointExplain = new System.Windows.Forms.Label();
            this.crystalButton_AutoJoint = new Nova.Control.CrystalButton();
            this.panel_Joint = new System.Windows.Forms.Panel();
            this.uC_SelectRectJoint = new SyveTra.GigabitSystem.UI.UC_SelectRect();
            this.num_JointSumHeight = new System.Windows.Forms.NumericUpDown();
            this.num_JointSumWidth = new System.Windows.Forms.NumericUpDown();
            this.lb_JointSumHeight = new System.Windows.Forms.Label();
            this.lb_JointSumWidth = new System.Windows.Forms.Label();
            this.chk_IsJoint = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel_AreaLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel_InputVideoSource.SuspendLayout();
            this.panel_Display.SuspendLayout();
            this.panel_SourceSelect.SuspendLayout();
            this.panel_VideoSetting.SuspendLayout();
            this.tabControl_VideoSetting.SuspendLayout();
            this.tabp_InputSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_UIControl)).BeginInit();
            this.gb_InputDPI.SuspendLayout();
            this.tabp_OutputSet.SuspendLayout();
            this.tabp_JointSet.SuspendLayout();
            this.panel_Joint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_JointSumHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_JointSumWidth)).BeginInit();
            this.tableLayoutPanel_AreaLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip_VideoDisplay
            // 
            this.statusStrip_VideoDisplay.Location = new System.Drawing.Point(0, 590);
            this.statusStrip_VideoDisplay.Name = "statusStrip_VideoDisplay";
            this.statusStrip_VideoDisplay.Size = new System.Drawing.Size(1160, 22);
            this.statusStrip_VideoDisplay.TabIndex = 5;
            this.statusStrip_VideoDisplay.Text = "statusStrip1";
            // 
            // panel_InputVideoSource
            // 
            this.tableLayoutPanel_AreaLayout.SetColumnSpan(this.panel_InputVideoSource, 3);
            this.panel_InputVideoSource.Controls.Add(this.panel_Source);
            this.panel_InputVideoSource.Controls.Add(this.lb_InputVideoSource);
            this.panel_InputVideoSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_InputVideoSource.Location = new System.Drawing.Point(2, 48);
            this.panel_InputVideoSource.Margin = new System.Windows.Forms.Padding(0);
            this.panel_InputVideoSource.Name = "panel_InputVideoSource";
            this.panel_InputVideoSource.Size = new System.Drawing.Size(1156, 72);
            this.panel_InputVideoSource.TabIndex = 6;
            // 
            // panel_Source
            // 
            this.panel_Source.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panel_Source.Location = new System.Drawing.Point(115, 3);
            this.panel_Source.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Source.Name = "panel_Source";
            this.panel_Source.Size = new System.Drawing.Size(1037, 68);
            this.panel_Source.TabIndex = 9;
            // 
            // lb_InputVideoSource
            // 
            this.lb_InputVideoSource.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_InputVideoSource.AutoEllipsis = true;
            this.lb_InputVideoSource.Location = new System.Drawing.Point(13, 25);
            this.lb_InputVideoSource.Name = "lb_InputVideoSource";
            this.lb_InputVideoSource.Size = new System.Drawing.Size(95, 20);
            this.lb_InputVideoSource.TabIndex = 0;
            this.lb_InputVideoSource.Text = "源选择:";
            this.lb_InputVideoSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_Display
            // 
            this.panel_Display.BackColor = System.Drawing.Color.Black;
            this.panel_Display.Controls.Add(this._uC_JointPic);
            this.panel_Display.Controls.Add(this._uC_InputPic);
            this.panel_Display.Controls.Add(this._uC_CutMove);
            this.panel_Display.Controls.Add(this._uC_PicZoomMove);
            this.panel_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Display.Location = new System.Drawing.Point(7, 127);
            this.panel_Display.Margin = new System.Windows.Forms.Padding(5);
            this.panel_Display.Name = "panel_Display";
            this.panel_Display.Size = new System.Drawing.Size(920, 456);
            this.panel_Display.TabIndex = 2;
            this.panel_Display.SizeChanged += new System.EventHandler(this.panel_Display_SizeChanged);
            // 
            // _uC_JointPic
            // 
            this._uC_JointPic.BaseMap = null;
            this._uC_JointPic.CanReset = true;
            this._uC_JointPic.DisplaySource = "";
            this._uC_JointPic.InputSize = new System.Drawing.Size(0, 0);
            this._uC_JointPic.IsSupportCut = false;
            this._uC_JointPic.Location = new System.Drawing.Point(9, 182);
            this._uC_JointPic.MinSize = new System.Drawing.Size(0, 0);
            this._uC_JointPic.Name = "_uC_JointPic";
            this._uC_JointPic.Size = new System.Drawing.Size(150, 94);
            this._uC_JointPic.TabIndex = 4;
            // 
            // _uC_InputPic
            // 
            this._uC_InputPic.BaseMap = null;
            this._uC_InputPic.CanReset = true;
            this._uC_InputPic.DisplaySource = "";
            this._uC_InputPic.InputSize = new System.Drawing.Size(0, 0);
            this._uC_InputPic.IsSupportCut = false;
            this._uC_InputPic.Location = new System.Drawing.Point(9, 7);
            this._uC_InputPic.MinSize = new System.Drawing.Size(0, 0);
            this._uC_InputPic.Name = "_uC_InputPic";
            this._uC_InputPic.Size = new System.Drawing.Size(150, 94);
            this._uC_InputPic.TabIndex = 3;
            // 
            // _uC_CutMove
            // 
            this._uC_CutMove.BackColor = System.Drawing.Color.Transparent;
            this._uC_CutMove.BitImage = null;
            this._uC_CutMove.IsScreenHeightBig = false;
            this._uC_CutMove.IsScreenWidthBig = false;
            this._uC_CutMove.Location = new System.Drawing.Point(197, 7);
            this._uC_CutMove.Name = "_uC_CutMove";
            this._uC_CutMove.ScreenMapSize = new System.Drawing.Size(0, 0);
            this._uC_CutMove.ScreenRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this._uC_CutMove.Size = new System.Drawing.Size(114, 112);
            this._uC_CutMove.TabIndex = 2;
            // 
            // _uC_PicZoomMove
            // 
            this._uC_PicZoomMove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._uC_PicZoomMove.IsChanged = true;
            this._uC_PicZoomMove.Location = new System.Drawing.Point(0, 0);
            this._uC_PicZoomMove.MinSize = new System.Drawing.Size(0, 0);
            this._uC_PicZoomMove.Name = "_uC_PicZoomMove";
            this._uC_PicZoomMove.OriginalMap = null;
            this._uC_PicZoomMove.PanelSize = new System.Drawing.Size(0, 0);
            this._uC_PicZoomMove.ScreenRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            this._uC_PicZoomMove.Size = new System.Drawing.Size(150, 150);
            this._uC_PicZoomMove.TabIndex = 1;
            // 
            // panel_SourceSelect
            // 
            this.tableLayoutPanel_AreaLayout.SetColumnSpan(this.panel_SourceSelect, 3);
            this.panel_SourceSelect.Controls.Add(this.crystalButton_HWRefresh);
            this.panel_SourceSelect.Controls.Add(this.lb_SelectScreen);
            this.panel_SourceSelect.Controls.Add(this.cmb_SelectScreen);
            this.panel_SourceSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_SourceSelect.Location = new System.Drawing.Point(2, 2);
            this.panel_SourceSelect.Margin = new System.Windows.Forms.Padding(0);
            this.panel_SourceSelect.Name = "panel_SourceSelect";
            this.panel_SourceSelect.Size = new System.Drawing.Size(1156, 44);
            this.panel_SourceSelect.TabIndex = 3;
            // 
            // crystalButton_HWRefresh
            // 
            this.crystalButton_HWRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_HWRefresh.AutoEllipsis = true;
            this.crystalButton_HWRefresh.BackColor = System.Drawing.Color.AliceBlue;
            this.crystalButton_HWRefresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_HWRefresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_HWRefresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_HWRefresh.ButtonCornorRadius = 5;
            this.crystalButton_HWRefresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_HWRefresh.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_HWRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_HWRefresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_HWRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_HWRefresh.IsButtonFoucs = false;
            this.crystalButton_HWRefresh.Location = new System.Drawing.Point(1042, 7);
            this.crystalButton_HWRefresh.Name = "crystalButton_HWRefresh";
            this.crystalButton_HWRefresh.Size = new System.Drawing.Size(92, 28);
            this.crystalButton_HWRefresh.TabIndex = 2;
            this.crystalButton_HWRefresh.Text = "从硬件读取";
            this.crystalButton_HWRefresh.Transparency = 50;
            this.crystalButton_HWRefresh.UseVisualStyleBackColor = false;
            this.crystalButton_HWRefresh.Click += new System.EventHandler(this.crystalButton_HWRefresh_Click);
            // 
            // lb_SelectScreen
            // 
            this.lb_SelectScreen.AutoEllipsis = true;
            this.lb_SelectScreen.Location = new System.Drawing.Point(13, 11);
            this.lb_SelectScreen.Name = "lb_SelectScreen";
            this.lb_SelectScreen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_SelectScreen.Size = new System.Drawing.Size(95, 20);
            this.lb_SelectScreen.TabIndex = 1;
            this.lb_SelectScreen.Text = "选择屏体:";
            this.lb_SelectScreen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmb_SelectScreen
            // 
            this.cmb_SelectScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelectScreen.FormattingEnabled = true;
            this.cmb_SelectScreen.Location = new System.Drawing.Point(115, 11);
            this.cmb_SelectScreen.Name = "cmb_SelectScreen";
            this.cmb_SelectScreen.Size = new System.Drawing.Size(222, 20);
            this.cmb_SelectScreen.TabIndex = 0;
            this.cmb_SelectScreen.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectScreen_SelectedIndexChanged);
            // 
            // panel_VideoSetting
            // 
            this.tableLayoutPanel_AreaLayout.SetColumnSpan(this.panel_VideoSetting, 2);
            this.panel_VideoSetting.Controls.Add(this.tabControl_VideoSetting);
            this.panel_VideoSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_VideoSetting.Location = new System.Drawing.Point(934, 122);
            this.panel_VideoSetting.Margin = new System.Windows.Forms.Padding(0);
            this.panel_VideoSetting.Name = "panel_VideoSetting";
            this.panel_VideoSetting.Size = new System.Drawing.Size(224, 466);
            this.panel_VideoSetting.TabIndex = 5;
            // 
            // tabControl_VideoSetting
            // 
            this.tabControl_VideoSetting.Controls.Add(this.tabp_InputSet);
            this.tabControl_VideoSetting.Controls.Add(this.tabp_OutputSet);
            this.tabControl_VideoSetting.Controls.Add(this.tabp_JointSet);
            this.tabControl_VideoSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_VideoSetting.Location = new System.Drawing.Point(0, 0);
            this.tabControl_VideoSetting.Multiline = true;
            this.tabControl_VideoSetting.Name = "tabControl_VideoSetting";
            this.tabControl_VideoSetting.SelectedIndex = 0;
            this.tabControl_VideoSetting.Size = new System.Drawing.Size(224, 466);
            this.tabControl_VideoSetting.TabIndex = 0;
            this.tabControl_VideoSetting.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabp_InputSet
            // 
            this.tabp_InputSet.BackColor = System.Drawing.Color.AliceBlue;
            this.tabp_InputSet.Controls.Add(this.uC_SelectRectInputCut);
            this.tabp_InputSet.Controls.Add(this.chk_FullZoom);
            this.tabp_InputSet.Controls.Add(this.chk_IsEnable);
            this.tabp_InputSet.Controls.Add(this.gb_InputDPI);
            this.tabp_InputSet.Location = new System.Drawing.Point(4, 22);
            this.tabp_InputSet.Name = "tabp_InputSet";
            this.tabp_InputSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_InputSet.Size = new System.Drawing.Size(216, 440);
            this.tabp_InputSet.TabIndex = 0;
            this.tabp_InputSet.Text = "输入设置";
            // 
            // uC_SelectRectInputCut
            // 
            this.uC_SelectRectInputCut.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsInputCutEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uC_SelectRectInputCut.Location = new System.Drawing.Point(6, 178);
            this.uC_SelectRectInputCut.MaxAreaHW = new System.Drawing.Size(3840, 1920);
            this.uC_SelectRectInputCut.MinAreaHW = new System.Drawing.Size(128, 64);
            this.uC_SelectRectInputCut.Name = "uC_SelectRectInputCut";
            this.uC_SelectRectInputCut.Size = new System.Drawing.Size(189, 159);
            this.uC_SelectRectInputCut.TabIndex = 3;
            // 
            // bindingSource_UIControl
            // 
            this.bindingSource_UIControl.DataSource = typeof(SyveTra.GigabitSystem.UI.UIControlInfo);
            // 
            // chk_FullZoom
            // 
            this.chk_FullZoom.AutoEllipsis = true;
            this.chk_FullZoom.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_UIControl, "IsFullScalingChecked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_FullZoom.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsFullScalingEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_FullZoom.Location = new System.Drawing.Point(14, 150);
            this.chk_FullZoom.Name = "chk_FullZoom";
            this.chk_FullZoom.Size = new System.Drawing.Size(120, 20);
            this.chk_FullZoom.TabIndex = 2;
            this.chk_FullZoom.Text = "全屏缩放";
            this.chk_FullZoom.UseVisualStyleBackColor = true;
            this.chk_FullZoom.CheckedChanged += new System.EventHandler(this.chk_FullZoom_CheckedChanged);
            // 
            // chk_IsEnable
            // 
            this.chk_IsEnable.AutoEllipsis = true;
            this.chk_IsEnable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_UIControl, "IsScalingChecked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IsEnable.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsScalingEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IsEnable.Location = new System.Drawing.Point(14, 123);
            this.chk_IsEnable.Name = "chk_IsEnable";
            this.chk_IsEnable.Size = new System.Drawing.Size(120, 20);
            this.chk_IsEnable.TabIndex = 2;
            this.chk_IsEnable.Text = "启用缩放";
            this.chk_IsEnable.UseVisualStyleBackColor = true;
            this.chk_IsEnable.CheckedChanged += new System.EventHandler(this.chk_IsEnable_CheckedChanged);
            // 
            // gb_InputDPI
            // 
            this.gb_InputDPI.Controls.Add(this.lb_Hz);
            this.gb_InputDPI.Controls.Add(this.lb_FreqValue);
            this.gb_InputDPI.Controls.Add(this.lb_Freq);
            this.gb_InputDPI.Controls.Add(this.lb_InputHeightValue);
            this.gb_InputDPI.Controls.Add(this.lb_x);
            this.gb_InputDPI.Controls.Add(this.lb_InputWidthValue);
            this.gb_InputDPI.Location = new System.Drawing.Point(6, 16);
            this.gb_InputDPI.Name = "gb_InputDPI";
            this.gb_InputDPI.Size = new System.Drawing.Size(191, 95);
            this.gb_InputDPI.TabIndex = 0;
            this.gb_InputDPI.TabStop = false;
            this.gb_InputDPI.Text = "输入分辨率";
            // 
            // lb_Hz
            // 
            this.lb_Hz.AutoSize = true;
            this.lb_Hz.Location = new System.Drawing.Point(121, 61);
            this.lb_Hz.Name = "lb_Hz";
            this.lb_Hz.Size = new System.Drawing.Size(17, 12);
            this.lb_Hz.TabIndex = 6;
            this.lb_Hz.Text = "Hz";
            // 
            // lb_FreqValue
            // 
            this.lb_FreqValue.AutoSize = true;
            this.lb_FreqValue.Location = new System.Drawing.Point(92, 61);
            this.lb_FreqValue.Name = "lb_FreqValue";
            this.lb_FreqValue.Size = new System.Drawing.Size(17, 12);
            this.lb_FreqValue.TabIndex = 5;
            this.lb_FreqValue.Text = "60";
            // 
            // lb_Freq
            // 
            this.lb_Freq.AutoEllipsis = true;
            this.lb_Freq.Location = new System.Drawing.Point(16, 61);
            this.lb_Freq.Name = "lb_Freq";
            this.lb_Freq.Size = new System.Drawing.Size(70, 20);
            this.lb_Freq.TabIndex = 4;
            this.lb_Freq.Text = "刷新率:";
            // 
            // lb_InputHeightValue
            // 
            this.lb_InputHeightValue.Location = new System.Drawing.Point(93, 30);
            this.lb_InputHeightValue.Name = "lb_InputHeightValue";
            this.lb_InputHeightValue.Size = new System.Drawing.Size(51, 21);
            this.lb_InputHeightValue.TabIndex = 2;
            this.lb_InputHeightValue.Text = "1080";
            // 
            // lb_x
            // 
            this.lb_x.AutoSize = true;
            this.lb_x.Location = new System.Drawing.Point(76, 30);
            this.lb_x.Name = "lb_x";
            this.lb_x.Size = new System.Drawing.Size(11, 12);
            this.lb_x.TabIndex = 1;
            this.lb_x.Text = "x";
            // 
            // lb_InputWidthValue
            // 
            this.lb_InputWidthValue.Location = new System.Drawing.Point(19, 30);
            this.lb_InputWidthValue.Name = "lb_InputWidthValue";
            this.lb_InputWidthValue.Size = new System.Drawing.Size(51, 21);
            this.lb_InputWidthValue.TabIndex = 0;
            this.lb_InputWidthValue.Text = "1920";
            this.lb_InputWidthValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabp_OutputSet
            // 
            this.tabp_OutputSet.BackColor = System.Drawing.Color.AliceBlue;
            this.tabp_OutputSet.Controls.Add(this.uC_SelectRectOutput);
            this.tabp_OutputSet.Location = new System.Drawing.Point(4, 22);
            this.tabp_OutputSet.Name = "tabp_OutputSet";
            this.tabp_OutputSet.Size = new System.Drawing.Size(216, 440);
            this.tabp_OutputSet.TabIndex = 3;
            this.tabp_OutputSet.Text = "输出设置";
            // 
            // uC_SelectRectOutput
            // 
            this.uC_SelectRectOutput.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsOutputEnable", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.uC_SelectRectOutput.Location = new System.Drawing.Point(10, 15);
            this.uC_SelectRectOutput.MaxAreaHW = new System.Drawing.Size(3840, 1920);
            this.uC_SelectRectOutput.MinAreaHW = new System.Drawing.Size(128, 64);
            this.uC_SelectRectOutput.Name = "uC_SelectRectOutput";
            this.uC_SelectRectOutput.Size = new System.Drawing.Size(189, 159);
            this.uC_SelectRectOutput.TabIndex = 0;
            // 
            // tabp_JointSet
            // 
            this.tabp_JointSet.BackColor = System.Drawing.Color.AliceBlue;
            this.tabp_JointSet.Controls.Add(this.label_JointExplain);
            this.tabp_JointSet.Controls.Add(this.crystalButton_AutoJoint);
            this.tabp_JointSet.Controls.Add(this.panel_Joint);
            this.tabp_JointSet.Controls.Add(this.chk_IsJoint);
            this.tabp_JointSet.Location = new System.Drawing.Point(4, 22);
            this.tabp_JointSet.Name = "tabp_JointSet";
            this.tabp_JointSet.Size = new System.Drawing.Size(216, 440);
            this.tabp_JointSet.TabIndex = 2;
            this.tabp_JointSet.Text = "拼接管理";
            // 
            // label_JointExplain
            // 
            this.label_JointExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left));
            this.label_JointExplain.AutoEllipsis = true;
            this.label_JointExplain.Location = new System.Drawing.Point(5, 340);
            this.label_JointExplain.Name = "label_JointExplain";
            this.label_JointExplain.Size = new System.Drawing.Size(190, 94);
            this.label_JointExplain.TabIndex = 4;
            this.label_JointExplain.Text = "说明:屏控制多台设备时拼接强制开启，以满足画面连续。";
            // 
            // crystalButton_AutoJoint
            // 
            this.crystalButton_AutoJoint.AutoEllipsis = true;
            this.crystalButton_AutoJoint.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_AutoJoint.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoJoint.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoJoint.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_AutoJoint.ButtonCornorRadius = 5;
            this.crystalButton_AutoJoint.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_AutoJoint.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_AutoJoint.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsJointChecked", true));
            this.crystalButton_AutoJoint.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_AutoJoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_AutoJoint.IsButtonFoucs = false;
            this.crystalButton_AutoJoint.Location = new System.Drawing.Point(18, 45);
            this.crystalButton_AutoJoint.Name = "crystalButton_AutoJoint";
            this.crystalButton_AutoJoint.Size = new System.Drawing.Size(127, 28);
            this.crystalButton_AutoJoint.TabIndex = 3;
            this.crystalButton_AutoJoint.Text = "点对点自动配置";
            this.crystalButton_AutoJoint.Transparency = 50;
            this.crystalButton_AutoJoint.UseVisualStyleBackColor = false;
            this.crystalButton_AutoJoint.Click += new System.EventHandler(this.crystalButton_AutoJoint_Click);
            // 
            // panel_Joint
            // 
            this.panel_Joint.Controls.Add(this.uC_SelectRectJoint);
            this.panel_Joint.Controls.Add(this.num_JointSumHeight);
            this.panel_Joint.Controls.Add(this.num_JointSumWidth);
            this.panel_Joint.Controls.Add(this.lb_JointSumHeight);
            this.panel_Joint.Controls.Add(this.lb_JointSumWidth);
            this.panel_Joint.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsJointCutEnable", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.panel_Joint.Enabled = false;
            this.panel_Joint.Location = new System.Drawing.Point(5, 91);
            this.panel_Joint.Name = "panel_Joint";
            this.panel_Joint.Size = new System.Drawing.Size(193, 229);
            this.panel_Joint.TabIndex = 1;
            // 
            // uC_SelectRectJoint
            // 
            this.uC_SelectRectJoint.Location = new System.Drawing.Point(3, 66);
            this.uC_SelectRectJoint.MaxAreaHW = new System.Drawing.Size(3840, 1920);
            this.uC_SelectRectJoint.MinAreaHW = new System.Drawing.Size(128, 64);
            this.uC_SelectRectJoint.Name = "uC_SelectRectJoint";
            this.uC_SelectRectJoint.Size = new System.Drawing.Size(187, 159);
            this.uC_SelectRectJoint.TabIndex = 6;
            // 
            // num_JointSumHeight
            // 
            this.num_JointSumHeight.Location = new System.Drawing.Point(124, 36);
            this.num_JointSumHeight.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.num_JointSumHeight.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.num_JointSumHeight.Name = "num_JointSumHeight";
            this.num_JointSumHeight.Size = new System.Drawing.Size(51, 21);
            this.num_JointSumHeight.TabIndex = 4;
            this.num_JointSumHeight.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            this.num_JointSumHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_JointSum_KeyDown);
            this.num_JointSumHeight.Leave += new System.EventHandler(this.num_JointSum_Leave);
            this.num_JointSumHeight.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // num_JointSumWidth
            // 
            this.num_JointSumWidth.Location = new System.Drawing.Point(124, 11);
            this.num_JointSumWidth.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.num_JointSumWidth.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.num_JointSumWidth.Name = "num_JointSumWidth";
            this.num_JointSumWidth.Size = new System.Drawing.Size(51, 21);
            this.num_JointSumWidth.TabIndex = 5;
            this.num_JointSumWidth.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.num_JointSumWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_JointSum_KeyDown);
            this.num_JointSumWidth.Leave += new System.EventHandler(this.num_JointSum_Leave);
            this.num_JointSumWidth.Validated += new System.EventHandler(this.NumericUpDown_IsNull_Validated);
            // 
            // lb_JointSumHeight
            // 
            this.lb_JointSumHeight.AutoEllipsis = true;
            this.lb_JointSumHeight.Location = new System.Drawing.Point(12, 38);
            this.lb_JointSumHeight.Name = "lb_JointSumHeight";
            this.lb_JointSumHeight.Size = new System.Drawing.Size(100, 20);
            this.lb_JointSumHeight.TabIndex = 2;
            this.lb_JointSumHeight.Text = "垂直总点数:";
            // 
            // lb_JointSumWidth
            // 
            this.lb_JointSumWidth.AutoEllipsis = true;
            this.lb_JointSumWidth.Location = new System.Drawing.Point(12, 13);
            this.lb_JointSumWidth.Name = "lb_JointSumWidth";
            this.lb_JointSumWidth.Size = new System.Drawing.Size(100, 20);
            this.lb_JointSumWidth.TabIndex = 3;
            this.lb_JointSumWidth.Text = "水平总点数:";
            // 
            // chk_IsJoint
            // 
            this.chk_IsJoint.AutoEllipsis = true;
            this.chk_IsJoint.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource_UIControl, "IsJointChecked", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IsJoint.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource_UIControl, "IsJointEnable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chk_IsJoint.Location = new System.Drawing.Point(21, 14);
            this.chk_IsJoint.Name = "chk_IsJoint";
            this.chk_IsJoint.Size = new System.Drawing.Size(120, 20);
            this.chk_IsJoint.TabIndex = 0;
            this.chk_IsJoint.Text = "拼接开启";
            this.chk_IsJoint.UseVisualStyleBackColor = true;
            this.chk_IsJoint.CheckedChanged += new System.EventHandler(this.chk_IsJoint_CheckedChanged);
            // 
            // tableLayoutPanel_AreaLayout
            // 
            this.tableLayoutPanel_AreaLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel_AreaLayout.ColumnCount = 3;
            this.tableLayoutPanel_AreaLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AreaLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel_AreaLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel_AreaLayout.Controls.Add(this.panel_VideoSetting, 1, 2);
            this.tableLayoutPanel_AreaLayout.Controls.Add(this.panel_SourceSelect, 0, 0);
            this.tableLayoutPanel_AreaLayout.Controls.Add(this.panel_Display, 0, 2);
            this.tableLayoutPanel_AreaLayout.Controls.Add(this.panel_InputVideoSource, 0, 1);
            this.tableLayoutPanel_AreaLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_AreaLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_AreaLayout.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_AreaLayout.Name = "tableLayoutPanel_AreaLayout";
            this.tableLayoutPanel_AreaLayout.RowCount = 3;
            this.tableLayoutPanel_AreaLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel_AreaLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel_AreaLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_AreaLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_AreaLayout.Size = new System.Drawing.Size(1160, 590);
            this.tableLayoutPanel_AreaLayout.TabIndex = 4;
            // 
            // VideoControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1160, 612);
            this.Controls.Add(this.tableLayoutPanel_AreaLayout);
            this.Controls.Add(this.statusStrip_VideoDisplay);
            this.Name = "VideoControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "视频控制";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form2_Load);
            this.panel_InputVideoSource.ResumeLayout(false);
            this.panel_Display.ResumeLayout(false);
            this.panel_SourceSelect.ResumeLayout(false);
            this.panel_VideoSetting.ResumeLayout(false);
            this.tabControl_VideoSetting.ResumeLayout(false);
            this.tabp_InputSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_UIControl)).EndInit();
            this.gb_InputDPI.ResumeLayout(false);
            this.gb_InputDPI.PerformLayout();
            this.tabp_OutputSet.ResumeLayout(false);
            this.tabp_JointSet.ResumeLayout(false);
            this.panel_Joint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_JointSumHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_JointSumWidth)).EndInit();
            this.tableLayoutPanel_AreaLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.StatusStrip statusStrip_VideoDisplay;
        private System.Windows.Forms.Panel panel_InputVideoSource;
        private System.Windows.Forms.Label lb_InputVideoSource;
        private System.Windows.Forms.Panel panel_Display;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_AreaLayout;
        private System.Windows.Forms.Panel panel_VideoSetting;
        private System.Windows.Forms.TabControl tabControl_VideoSetting;
        private System.Windows.Forms.TabPage tabp_InputSet;
        private System.Windows.Forms.TabPage tabp_JointSet;
        private System.Windows.Forms.Panel panel_Joint;
        private System.Windows.Forms.CheckBox chk_IsEnable;
        private System.Windows.Forms.NumericUpDown num_JointSumHeight;
        private System.Windows.Forms.NumericUpDown num_JointSumWidth;
        private System.Windows.Forms.Label lb_JointSumHeight;
        private System.Windows.Forms.Label lb_JointSumWidth;
        private System.Windows.Forms.CheckBox chk_IsJoint;
        private System.Windows.Forms.GroupBox gb_InputDPI;
        private System.Windows.Forms.Label lb_InputHeightValue;
        private System.Windows.Forms.Label lb_x;
        private System.Windows.Forms.Label lb_InputWidthValue;
        private System.Windows.Forms.Label lb_FreqValue;
        private System.Windows.Forms.Label lb_Freq;
        private System.Windows.Forms.CheckBox chk_FullZoom;
        private System.Windows.Forms.Label lb_Hz;
        private System.Windows.Forms.TabPage tabp_OutputSet;
        private UC_SelectRect uC_SelectRectOutput;
        private UC_SelectRect uC_SelectRectJoint;
        private System.Windows.Forms.BindingSource bindingSource_UIControl;
        private System.Windows.Forms.Panel panel_SourceSelect;
        private System.Windows.Forms.Label lb_SelectScreen;
        private Nova.Control.ComboBoxWithTooltip cmb_SelectScreen;
        private UC_InputPic _uC_InputPic;
        private UC_CutMove _uC_CutMove;
        private UC_PicZoomMove _uC_PicZoomMove;
        private Nova.Control.CrystalButton crystalButton_HWRefresh;
        private Nova.Control.CrystalButton crystalButton_AutoJoint;
        private System.Windows.Forms.Label label_JointExplain;
        private UC_InputPic _uC_JointPic;
        private UC_SelectRect uC_SelectRectInputCut;
        private System.Windows.Forms.Panel panel_Source;
    }
}
