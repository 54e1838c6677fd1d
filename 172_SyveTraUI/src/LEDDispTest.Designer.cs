namespace SyveTra.UI
{
    partial class LEDDispTest
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_test = new System.Windows.Forms.Timer(this.components);
            this.colorDialog_pitch = new System.Windows.Forms.ColorDialog();
            this.openFileDialog_FilePic = new System.Windows.Forms.OpenFileDialog();
            this.timer_moveStart = new System.Windows.Forms.Timer(this.components);
            this.tabPage_testSelf = new System.Windows.Forms.TabPage();
            this.grp_cfig = new System.Windows.Forms.GroupBox();
            this.crystalButton_send = new Nova.Control.CrystalButton();
            this.grp_test = new System.Windows.Forms.GroupBox();
            this.cmb_test = new System.Windows.Forms.ComboBox();
            this.crystalButton_bkScreen = new Nova.Control.CrystalButton();
            this.crystalButton_conmonShow = new Nova.Control.CrystalButton();
            this.crystalButton_lock = new Nova.Control.CrystalButton();
            this.tabPage_About = new System.Windows.Forms.TabPage();
            this.label_phone = new System.Windows.Forms.Label();
            this.label_HelpDetailInfo = new System.Windows.Forms.Label();
            this.label_HelpInfo1 = new System.Windows.Forms.Label();
            this.tab_debug = new SyveTra.UI.NewTabControl();
            this.tabPage_form = new System.Windows.Forms.TabPage();
            this.crystalButton_hide = new Nova.Control.CrystalButton();
            this.crystalButton_show = new Nova.Control.CrystalButton();
            this.numericUpDown_fX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_fWidth = new System.Windows.Forms.NumericUpDown();
            this.lbl_X = new System.Windows.Forms.Label();
            this.numericUpDown_fHeight = new System.Windows.Forms.NumericUpDown();
            this.lbl_Y = new System.Windows.Forms.Label();
            this.lbl_height = new System.Windows.Forms.Label();
            this.numericUpDown_fY = new System.Windows.Forms.NumericUpDown();
            this.lbl_width = new System.Windows.Forms.Label();
            this.hScrollBar_fX = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_fHeight = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_fY = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_fWidth = new System.Windows.Forms.HScrollBar();
            this.tabPage_pureColor = new System.Windows.Forms.TabPage();
            this.groupBox_cline = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_auto = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_manal = new System.Windows.Forms.RadioButton();
            this.panel_pureManual = new System.Windows.Forms.Panel();
            this.hScrollBar_cManal = new System.Windows.Forms.HScrollBar();
            this.label_manalGrey = new System.Windows.Forms.Label();
            this.numericUpDown_cManal = new System.Windows.Forms.NumericUpDown();
            this.panel_pureAuto = new System.Windows.Forms.Panel();
            this.numericUpDown_autoCurGrey = new System.Windows.Forms.NumericUpDown();
            this.lbl_curGrey = new System.Windows.Forms.Label();
            this.pictureBox_cline = new System.Windows.Forms.PictureBox();
            this.hScrollBar_cSpeed = new System.Windows.Forms.HScrollBar();
            this.lbl_speed = new System.Windows.Forms.Label();
            this.cbtn_cPause = new Nova.Control.CrystalButton();
            this.label_cspeed = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton_pureRed = new System.Windows.Forms.RadioButton();
            this.radioButton_purePurple = new System.Windows.Forms.RadioButton();
            this.radioButton_pureCyan = new System.Windows.Forms.RadioButton();
            this.radioButton_pureBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_pureWhite = new System.Windows.Forms.RadioButton();
            this.radioButton_pureYellow = new System.Windows.Forms.RadioButton();
            this.radioButton_pureGreen = new System.Windows.Forms.RadioButton();
            this.tabPage_cline = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.crystalButton_MoveStart = new Nova.Control.CrystalButton();
            this.crystalButton_MoveStop = new Nova.Control.CrystalButton();
            this.label_MoveSpeed = new System.Windows.Forms.Label();
            this.hScrollBar_movingspeed = new System.Windows.Forms.HScrollBar();
            this.label_count = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Gradient = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_GradientLevel = new System.Windows.Forms.RadioButton();
            this.radioButton_GradientVertical = new System.Windows.Forms.RadioButton();
            this.groupBox_GradientDirection = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_GradientDirectionPositive = new System.Windows.Forms.RadioButton();
            this.radioButton_GradientDirectionReverse = new System.Windows.Forms.RadioButton();
            this.groupBox_move = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_MoveDirectionPositive = new System.Windows.Forms.RadioButton();
            this.radioButton_MoveDirectionReverse = new System.Windows.Forms.RadioButton();
            this.groupBox_scale = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Multiple = new System.Windows.Forms.NumericUpDown();
            this.label_Multiple1 = new System.Windows.Forms.Label();
            this.label_Multiple = new System.Windows.Forms.Label();
            this.crystalButton_32 = new Nova.Control.CrystalButton();
            this.crystalButton_64 = new Nova.Control.CrystalButton();
            this.crystalButton_256 = new Nova.Control.CrystalButton();
            this.crystalButton_128 = new Nova.Control.CrystalButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_GrayRed = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayGreen = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayYellow = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayWhite = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayCyan = new System.Windows.Forms.RadioButton();
            this.radioButton_GrayPink = new System.Windows.Forms.RadioButton();
            this.tabPage_grid = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButton_GridPink = new System.Windows.Forms.RadioButton();
            this.radioButton_GridRed = new System.Windows.Forms.RadioButton();
            this.radioButton_GridCyan = new System.Windows.Forms.RadioButton();
            this.radioButton_GridBlue = new System.Windows.Forms.RadioButton();
            this.radioButton_GridWhite = new System.Windows.Forms.RadioButton();
            this.radioButton_GridYellow = new System.Windows.Forms.RadioButton();
            this.radioButton_GridGreen = new System.Windows.Forms.RadioButton();
            this.groupBox_multi = new System.Windows.Forms.GroupBox();
            this.crystalButton_horizonal = new Nova.Control.CrystalButton();
            this.checkBox_multiSelect = new System.Windows.Forms.CheckBox();
            this.crystalButton_rightSlating = new Nova.Control.CrystalButton();
            this.crystalButton_leftSlating = new Nova.Control.CrystalButton();
            this.crystalButton_vertical = new Nova.Control.CrystalButton();
            this.groubox_gridGreySpeed = new System.Windows.Forms.GroupBox();
            this.crystalButton_gSetup = new Nova.Control.CrystalButton();
            this.lbl_gray = new System.Windows.Forms.Label();
            this.pictureBox_grid = new System.Windows.Forms.PictureBox();
            this.crystalButton_gPause = new Nova.Control.CrystalButton();
            this.label_g100 = new System.Windows.Forms.Label();
            this.lbl_gSpeed = new System.Windows.Forms.Label();
            this.label_GridGrey = new System.Windows.Forms.Label();
            this.hScrollBar_gGrey = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_gSpeed = new System.Windows.Forms.HScrollBar();
            this.crystalButton_aging = new Nova.Control.CrystalButton();
            this.crystalButton_mixTest = new Nova.Control.CrystalButton();
            this.tabPage_pitch = new System.Windows.Forms.TabPage();
            this.label_PicHelpName = new System.Windows.Forms.Label();
            this.groupBox_Back = new System.Windows.Forms.GroupBox();
            this.pictureBox_backpic = new System.Windows.Forms.PictureBox();
            this.radioButton_BackPic = new System.Windows.Forms.RadioButton();
            this.radioButton_backcolor = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButton_LR = new System.Windows.Forms.RadioButton();
            this.radioButton_RL = new System.Windows.Forms.RadioButton();
            this.crystalButton_pitch = new Nova.Control.CrystalButton();
            this.crystalButton_pset = new Nova.Control.CrystalButton();
            this.grp_module = new System.Windows.Forms.GroupBox();
            this.lbl_pHeight = new System.Windows.Forms.Label();
            this.lbl_pWidth = new System.Windows.Forms.Label();
            this.numericUpDown_pHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_pWidth = new System.Windows.Forms.NumericUpDown();
            this.grp_scan = new System.Windows.Forms.GroupBox();
            this.numericUpDown_pCols = new System.Windows.Forms.NumericUpDown();
            this.lbl_pCols = new System.Windows.Forms.Label();
            this.numericUpDown_pRows = new System.Windows.Forms.NumericUpDown();
            this.lbl_pRows = new System.Windows.Forms.Label();
            this.grp_color = new System.Windows.Forms.GroupBox();
            this.btn_ScannerLineClr = new System.Windows.Forms.Button();
            this.buttton_fontColor = new System.Windows.Forms.Button();
            this.btn_ModLineClr = new System.Windows.Forms.Button();
            this.lbl_pScanLine = new System.Windows.Forms.Label();
            this.lbl_pModule = new System.Windows.Forms.Label();
            this.lbl_pFont = new System.Windows.Forms.Label();
            this.tabPage_help = new System.Windows.Forms.TabPage();
            this.label_info = new System.Windows.Forms.Label();
            this.tabPage_testSelf.SuspendLayout();
            this.grp_cfig.SuspendLayout();
            this.grp_test.SuspendLayout();
            this.tabPage_About.SuspendLayout();
            this.tab_debug.SuspendLayout();
            this.tabPage_form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fY)).BeginInit();
            this.tabPage_pureColor.SuspendLayout();
            this.groupBox_cline.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_pureManual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cManal)).BeginInit();
            this.panel_pureAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_autoCurGrey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_cline)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabPage_cline.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox_Gradient.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox_GradientDirection.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox_move.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox_scale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multiple)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage_grid.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox_multi.SuspendLayout();
            this.groubox_gridGreySpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_grid)).BeginInit();
            this.tabPage_pitch.SuspendLayout();
            this.groupBox_Back.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_backpic)).BeginInit();
            this.panel6.SuspendLayout();
            this.grp_module.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pWidth)).BeginInit();
            this.grp_scan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pRows)).BeginInit();
            this.grp_color.SuspendLayout();
            this.tabPage_help.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_test
            // 
            this.timer_test.Interval = 250;
            this.timer_test.Tick += new System.EventHandler(this.timer_test_Tick);
            // 
            // openFileDialog_FilePic
            // 
            this.openFileDialog_FilePic.Filter = "|*.bmp||*.jpg||*.";
            // 
            // timer_moveStart
            // 
            this.timer_moveStart.Interval = 10;
            this.timer_moveStart.Tick += new System.EventHandler(this.timer_moveStart_Tick);
            // 
            // tabPage_testSelf
            // 
            this.tabPage_testSelf.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_testSelf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_testSelf.Controls.Add(this.grp_cfig);
            this.tabPage_testSelf.Controls.Add(this.grp_test);
            this.tabPage_testSelf.Controls.Add(this.crystalButton_bkScreen);
            this.tabPage_testSelf.Controls.Add(this.crystalButton_conmonShow);
            this.tabPage_testSelf.Controls.Add(this.crystalButton_lock);
            this.tabPage_testSelf.Location = new System.Drawing.Point(4, 22);
            this.tabPage_testSelf.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_testSelf.Name = "tabPage_testSelf";
            this.tabPage_testSelf.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_testSelf.Size = new System.Drawing.Size(753, 346);
            this.tabPage_testSelf.TabIndex = 5;
            this.tabPage_testSelf.Text = "自测试";
            this.tabPage_testSelf.UseVisualStyleBackColor = true;
            // 
            // grp_cfig
            // 
            this.grp_cfig.Controls.Add(this.crystalButton_send);
            this.grp_cfig.Enabled = false;
            this.grp_cfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_cfig.Location = new System.Drawing.Point(521, 16);
            this.grp_cfig.Margin = new System.Windows.Forms.Padding(4);
            this.grp_cfig.Name = "grp_cfig";
            this.grp_cfig.Padding = new System.Windows.Forms.Padding(4);
            this.grp_cfig.Size = new System.Drawing.Size(221, 92);
            this.grp_cfig.TabIndex = 33;
            this.grp_cfig.TabStop = false;
            this.grp_cfig.Text = "重新配置程序";
            // 
            // crystalButton_send
            // 
            this.crystalButton_send.AutoEllipsis = true;
            this.crystalButton_send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_send.ButtonCornorRadius = 5;
            this.crystalButton_send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_send.IsButtonFoucs = false;
            this.crystalButton_send.Location = new System.Drawing.Point(45, 35);
            this.crystalButton_send.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_send.Name = "crystalButton_send";
            this.crystalButton_send.Size = new System.Drawing.Size(83, 40);
            this.crystalButton_send.TabIndex = 28;
            this.crystalButton_send.Text = "发送";
            this.crystalButton_send.Transparency = 50;
            this.crystalButton_send.UseVisualStyleBackColor = false;
            this.crystalButton_send.Click += new System.EventHandler(this.crystalButton_send_Click);
            // 
            // grp_test
            // 
            this.grp_test.Controls.Add(this.cmb_test);
            this.grp_test.Enabled = false;
            this.grp_test.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_test.Location = new System.Drawing.Point(23, 16);
            this.grp_test.Margin = new System.Windows.Forms.Padding(4);
            this.grp_test.Name = "grp_test";
            this.grp_test.Padding = new System.Windows.Forms.Padding(4);
            this.grp_test.Size = new System.Drawing.Size(491, 58);
            this.grp_test.TabIndex = 32;
            this.grp_test.TabStop = false;
            this.grp_test.Text = "自测试";
            // 
            // cmb_test
            // 
            this.cmb_test.FormattingEnabled = true;
            this.cmb_test.Items.AddRange(new object[] {
            "正常显示",
            "控制器第一测试点",
            "控制器第二测试点",
            "控制器第三测试点",
            "分配器第一测试点",
            "分配器第二测试点",
            "分配器第三测试点"});
            this.cmb_test.Location = new System.Drawing.Point(8, 22);
            this.cmb_test.Margin = new System.Windows.Forms.Padding(4);
            this.cmb_test.Name = "cmb_test";
            this.cmb_test.Size = new System.Drawing.Size(473, 20);
            this.cmb_test.TabIndex = 0;
            this.cmb_test.SelectedIndexChanged += new System.EventHandler(this.cmb_test_SelectedIndexChanged);
            // 
            // crystalButton_bkScreen
            // 
            this.crystalButton_bkScreen.AutoEllipsis = true;
            this.crystalButton_bkScreen.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_bkScreen.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_bkScreen.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_bkScreen.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_bkScreen.ButtonCornorRadius = 5;
            this.crystalButton_bkScreen.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_bkScreen.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_bkScreen.Enabled = false;
            this.crystalButton_bkScreen.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_bkScreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_bkScreen.IsButtonFoucs = false;
            this.crystalButton_bkScreen.Location = new System.Drawing.Point(23, 90);
            this.crystalButton_bkScreen.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_bkScreen.Name = "crystalButton_bkScreen";
            this.crystalButton_bkScreen.Size = new System.Drawing.Size(81, 40);
            this.crystalButton_bkScreen.TabIndex = 31;
            this.crystalButton_bkScreen.Text = "黑屏";
            this.crystalButton_bkScreen.Transparency = 50;
            this.crystalButton_bkScreen.UseVisualStyleBackColor = false;
            this.crystalButton_bkScreen.Click += new System.EventHandler(this.crystalButton_bkScreen_Click);
            // 
            // crystalButton_conmonShow
            // 
            this.crystalButton_conmonShow.AutoEllipsis = true;
            this.crystalButton_conmonShow.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_conmonShow.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_conmonShow.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_conmonShow.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_conmonShow.ButtonCornorRadius = 5;
            this.crystalButton_conmonShow.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_conmonShow.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_conmonShow.Enabled = false;
            this.crystalButton_conmonShow.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_conmonShow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_conmonShow.IsButtonFoucs = false;
            this.crystalButton_conmonShow.Location = new System.Drawing.Point(207, 90);
            this.crystalButton_conmonShow.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_conmonShow.Name = "crystalButton_conmonShow";
            this.crystalButton_conmonShow.Size = new System.Drawing.Size(81, 40);
            this.crystalButton_conmonShow.TabIndex = 29;
            this.crystalButton_conmonShow.Text = "正常显示";
            this.crystalButton_conmonShow.Transparency = 50;
            this.crystalButton_conmonShow.UseVisualStyleBackColor = false;
            this.crystalButton_conmonShow.Click += new System.EventHandler(this.crystalButton_conmonShow_Click);
            // 
            // crystalButton_lock
            // 
            this.crystalButton_lock.AutoEllipsis = true;
            this.crystalButton_lock.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lock.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_lock.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lock.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_lock.ButtonCornorRadius = 5;
            this.crystalButton_lock.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_lock.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_lock.Enabled = false;
            this.crystalButton_lock.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_lock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_lock.IsButtonFoucs = false;
            this.crystalButton_lock.Location = new System.Drawing.Point(115, 90);
            this.crystalButton_lock.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_lock.Name = "crystalButton_lock";
            this.crystalButton_lock.Size = new System.Drawing.Size(81, 40);
            this.crystalButton_lock.TabIndex = 30;
            this.crystalButton_lock.Text = "锁定";
            this.crystalButton_lock.Transparency = 50;
            this.crystalButton_lock.UseVisualStyleBackColor = false;
            this.crystalButton_lock.Click += new System.EventHandler(this.crystalButton_lock_Click);
            // 
            // tabPage_About
            // 
            this.tabPage_About.BackgroundImage = global::SyveTra.UI.Properties.Resources.newLayout;
            this.tabPage_About.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_About.Controls.Add(this.label_phone);
            this.tabPage_About.Controls.Add(this.label_HelpDetailInfo);
            this.tabPage_About.Controls.Add(this.label_HelpInfo1);
            this.tabPage_About.Location = new System.Drawing.Point(4, 22);
            this.tabPage_About.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_About.Name = "tabPage_About";
            this.tabPage_About.Size = new System.Drawing.Size(753, 346);
            this.tabPage_About.TabIndex = 7;
            this.tabPage_About.Tag = "tabPage_About";
            this.tabPage_About.Text = "关于";
            this.tabPage_About.UseVisualStyleBackColor = true;
            // 
            // label_phone
            // 
            this.label_phone.AutoSize = true;
            this.label_phone.Location = new System.Drawing.Point(225, 152);
            this.label_phone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(209, 12);
            this.label_phone.TabIndex = 6;
            this.label_phone.Text = "全国统一技术支持电话：400-000-0000";
            this.label_phone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_HelpDetailInfo
            // 
            this.label_HelpDetailInfo.AutoSize = true;
            this.label_HelpDetailInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_HelpDetailInfo.Location = new System.Drawing.Point(269, 65);
            this.label_HelpDetailInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_HelpDetailInfo.Name = "label_HelpDetailInfo";
            this.label_HelpDetailInfo.Size = new System.Drawing.Size(149, 60);
            this.label_HelpDetailInfo.TabIndex = 5;
            this.label_HelpDetailInfo.Text = "1. LED显示屏控制系统\r\n\r\n2. LED显示屏逐点校正系统\r\n\r\n3. LED显示屏行业应用软件";
            this.label_HelpDetailInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HelpInfo1
            // 
            this.label_HelpInfo1.AutoSize = true;
            this.label_HelpInfo1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_HelpInfo1.Location = new System.Drawing.Point(219, 36);
            this.label_HelpInfo1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_HelpInfo1.Name = "label_HelpInfo1";
            this.label_HelpInfo1.Size = new System.Drawing.Size(234, 14);
            this.label_HelpInfo1.TabIndex = 4;
            this.label_HelpInfo1.Text = "示例科技-LED显示屏专业解决方案";
            this.label_HelpInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tab_debug
            // 
            this.tab_debug.Controls.Add(this.tabPage_form);
            this.tab_debug.Controls.Add(this.tabPage_pureColor);
            this.tab_debug.Controls.Add(this.tabPage_cline);
            this.tab_debug.Controls.Add(this.tabPage_grid);
            this.tab_debug.Controls.Add(this.tabPage_pitch);
            this.tab_debug.Controls.Add(this.tabPage_help);
            this.tab_debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_debug.Location = new System.Drawing.Point(0, 0);
            this.tab_debug.Margin = new System.Windows.Forms.Padding(4);
            this.tab_debug.Name = "tab_debug";
            this.tab_debug.SelectedIndex = 0;
            this.tab_debug.Size = new System.Drawing.Size(761, 372);
            this.tab_debug.TabIndex = 5;
            this.tab_debug.TabStop = false;
            this.tab_debug.SelectedIndexChanged += new System.EventHandler(this.tab_debug_SelectedIndexChanged);
            this.tab_debug.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tab_debug_KeyDown);
            // 
            // tabPage_form
            // 
            this.tabPage_form.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_form.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_form.Controls.Add(this.crystalButton_hide);
            this.tabPage_form.Controls.Add(this.crystalButton_show);
            this.tabPage_form.Controls.Add(this.numericUpDown_fX);
            this.tabPage_form.Controls.Add(this.numericUpDown_fWidth);
            this.tabPage_form.Controls.Add(this.lbl_X);
            this.tabPage_form.Controls.Add(this.numericUpDown_fHeight);
            this.tabPage_form.Controls.Add(this.lbl_Y);
            this.tabPage_form.Controls.Add(this.lbl_height);
            this.tabPage_form.Controls.Add(this.numericUpDown_fY);
            this.tabPage_form.Controls.Add(this.lbl_width);
            this.tabPage_form.Controls.Add(this.hScrollBar_fX);
            this.tabPage_form.Controls.Add(this.hScrollBar_fHeight);
            this.tabPage_form.Controls.Add(this.hScrollBar_fY);
            this.tabPage_form.Controls.Add(this.hScrollBar_fWidth);
            this.tabPage_form.Location = new System.Drawing.Point(4, 22);
            this.tabPage_form.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_form.Name = "tabPage_form";
            this.tabPage_form.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_form.Size = new System.Drawing.Size(753, 346);
            this.tabPage_form.TabIndex = 0;
            this.tabPage_form.Text = "窗口";
            this.tabPage_form.UseVisualStyleBackColor = true;
            // 
            // crystalButton_hide
            // 
            this.crystalButton_hide.AutoEllipsis = true;
            this.crystalButton_hide.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_hide.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_hide.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_hide.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_hide.ButtonCornorRadius = 5;
            this.crystalButton_hide.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_hide.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_hide.Enabled = false;
            this.crystalButton_hide.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_hide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_hide.IsButtonFoucs = false;
            this.crystalButton_hide.Location = new System.Drawing.Point(633, 118);
            this.crystalButton_hide.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_hide.Name = "crystalButton_hide";
            this.crystalButton_hide.Size = new System.Drawing.Size(83, 40);
            this.crystalButton_hide.TabIndex = 22;
            this.crystalButton_hide.Text = "隐藏";
            this.crystalButton_hide.Transparency = 50;
            this.crystalButton_hide.UseVisualStyleBackColor = false;
            this.crystalButton_hide.Click += new System.EventHandler(this.crystalButton_hide_Click);
            // 
            // crystalButton_show
            // 
            this.crystalButton_show.AutoEllipsis = true;
            this.crystalButton_show.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_show.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_show.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_show.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_show.ButtonCornorRadius = 5;
            this.crystalButton_show.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_show.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_show.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_show.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_show.IsButtonFoucs = false;
            this.crystalButton_show.Location = new System.Drawing.Point(529, 118);
            this.crystalButton_show.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_show.Name = "crystalButton_show";
            this.crystalButton_show.Size = new System.Drawing.Size(83, 40);
            this.crystalButton_show.TabIndex = 22;
            this.crystalButton_show.Text = "显示";
            this.crystalButton_show.Transparency = 50;
            this.crystalButton_show.UseVisualStyleBackColor = false;
            this.crystalButton_show.Click += new System.EventHandler(this.crystalButton_show_Click);
            // 
            // numericUpDown_fX
            // 
            this.numericUpDown_fX.Location = new System.Drawing.Point(261, 34);
            this.numericUpDown_fX.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_fX.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_fX.Minimum = new decimal(new int[] {
            4000,
            0,
            0,
            -2147483648});
            this.numericUpDown_fX.Name = "numericUpDown_fX";
            this.numericUpDown_fX.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_fX.TabIndex = 12;
            this.numericUpDown_fX.ValueChanged += new System.EventHandler(this.numericUpDown_fX_ValueChanged);
            // 
            // numericUpDown_fWidth
            // 
            this.numericUpDown_fWidth.Location = new System.Drawing.Point(664, 32);
            this.numericUpDown_fWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_fWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_fWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_fWidth.Name = "numericUpDown_fWidth";
            this.numericUpDown_fWidth.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_fWidth.TabIndex = 19;
            this.numericUpDown_fWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_fWidth.ValueChanged += new System.EventHandler(this.numericUpDown_fWidth_ValueChanged);
            // 
            // lbl_X
            // 
            this.lbl_X.AutoEllipsis = true;
            this.lbl_X.Location = new System.Drawing.Point(17, 40);
            this.lbl_X.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_X.Name = "lbl_X";
            this.lbl_X.Size = new System.Drawing.Size(23, 15);
            this.lbl_X.TabIndex = 9;
            this.lbl_X.Text = "X:";
            // 
            // numericUpDown_fHeight
            // 
            this.numericUpDown_fHeight.Location = new System.Drawing.Point(664, 74);
            this.numericUpDown_fHeight.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_fHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_fHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_fHeight.Name = "numericUpDown_fHeight";
            this.numericUpDown_fHeight.Size = new System.Drawing.Size(63, 21);
            this.numericUpDown_fHeight.TabIndex = 20;
            this.numericUpDown_fHeight.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_fHeight.ValueChanged += new System.EventHandler(this.numericUpDown_fHeight_ValueChanged);
            // 
            // lbl_Y
            // 
            this.lbl_Y.AutoEllipsis = true;
            this.lbl_Y.Location = new System.Drawing.Point(17, 80);
            this.lbl_Y.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Y.Name = "lbl_Y";
            this.lbl_Y.Size = new System.Drawing.Size(23, 15);
            this.lbl_Y.TabIndex = 10;
            this.lbl_Y.Text = "Y:";
            // 
            // lbl_height
            // 
            this.lbl_height.AutoEllipsis = true;
            this.lbl_height.Location = new System.Drawing.Point(343, 78);
            this.lbl_height.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_height.Name = "lbl_height";
            this.lbl_height.Size = new System.Drawing.Size(64, 15);
            this.lbl_height.TabIndex = 17;
            this.lbl_height.Text = "高度：";
            // 
            // numericUpDown_fY
            // 
            this.numericUpDown_fY.Location = new System.Drawing.Point(261, 74);
            this.numericUpDown_fY.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_fY.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_fY.Minimum = new decimal(new int[] {
            4000,
            0,
            0,
            -2147483648});
            this.numericUpDown_fY.Name = "numericUpDown_fY";
            this.numericUpDown_fY.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_fY.TabIndex = 11;
            this.numericUpDown_fY.ValueChanged += new System.EventHandler(this.numericUpDown_fY_ValueChanged);
            // 
            // lbl_width
            // 
            this.lbl_width.AutoEllipsis = true;
            this.lbl_width.Location = new System.Drawing.Point(343, 40);
            this.lbl_width.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_width.Name = "lbl_width";
            this.lbl_width.Size = new System.Drawing.Size(64, 15);
            this.lbl_width.TabIndex = 18;
            this.lbl_width.Text = "宽度：";
            // 
            // hScrollBar_fX
            // 
            this.hScrollBar_fX.LargeChange = 1;
            this.hScrollBar_fX.Location = new System.Drawing.Point(45, 34);
            this.hScrollBar_fX.Maximum = 4000;
            this.hScrollBar_fX.Minimum = -4000;
            this.hScrollBar_fX.Name = "hScrollBar_fX";
            this.hScrollBar_fX.Size = new System.Drawing.Size(195, 20);
            this.hScrollBar_fX.TabIndex = 13;
            this.hScrollBar_fX.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_fX_Scroll);
            // 
            // hScrollBar_fHeight
            // 
            this.hScrollBar_fHeight.LargeChange = 1;
            this.hScrollBar_fHeight.Location = new System.Drawing.Point(411, 74);
            this.hScrollBar_fHeight.Maximum = 10000;
            this.hScrollBar_fHeight.Minimum = 1;
            this.hScrollBar_fHeight.Name = "hScrollBar_fHeight";
            this.hScrollBar_fHeight.Size = new System.Drawing.Size(249, 19);
            this.hScrollBar_fHeight.TabIndex = 15;
            this.hScrollBar_fHeight.Value = 200;
            this.hScrollBar_fHeight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_fHeight_Scroll);
            // 
            // hScrollBar_fY
            // 
            this.hScrollBar_fY.LargeChange = 1;
            this.hScrollBar_fY.Location = new System.Drawing.Point(45, 74);
            this.hScrollBar_fY.Maximum = 4000;
            this.hScrollBar_fY.Minimum = -4000;
            this.hScrollBar_fY.Name = "hScrollBar_fY";
            this.hScrollBar_fY.Size = new System.Drawing.Size(195, 20);
            this.hScrollBar_fY.TabIndex = 14;
            this.hScrollBar_fY.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_fY_Scroll);
            // 
            // hScrollBar_fWidth
            // 
            this.hScrollBar_fWidth.LargeChange = 1;
            this.hScrollBar_fWidth.Location = new System.Drawing.Point(411, 31);
            this.hScrollBar_fWidth.Maximum = 10000;
            this.hScrollBar_fWidth.Minimum = 1;
            this.hScrollBar_fWidth.Name = "hScrollBar_fWidth";
            this.hScrollBar_fWidth.Size = new System.Drawing.Size(249, 19);
            this.hScrollBar_fWidth.TabIndex = 16;
            this.hScrollBar_fWidth.Value = 200;
            this.hScrollBar_fWidth.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_fWidth_Scroll);
            // 
            // tabPage_pureColor
            // 
            this.tabPage_pureColor.BackgroundImage = global::SyveTra.UI.Properties.Resources.newLayout;
            this.tabPage_pureColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_pureColor.Controls.Add(this.groupBox_cline);
            this.tabPage_pureColor.Controls.Add(this.panel2);
            this.tabPage_pureColor.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pureColor.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_pureColor.Name = "tabPage_pureColor";
            this.tabPage_pureColor.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_pureColor.Size = new System.Drawing.Size(753, 346);
            this.tabPage_pureColor.TabIndex = 8;
            this.tabPage_pureColor.Text = "纯色";
            this.tabPage_pureColor.UseVisualStyleBackColor = true;
            // 
            // groupBox_cline
            // 
            this.groupBox_cline.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_cline.Controls.Add(this.panel4);
            this.groupBox_cline.Controls.Add(this.panel3);
            this.groupBox_cline.Controls.Add(this.panel_pureManual);
            this.groupBox_cline.Controls.Add(this.panel_pureAuto);
            this.groupBox_cline.Location = new System.Drawing.Point(15, 72);
            this.groupBox_cline.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_cline.Name = "groupBox_cline";
            this.groupBox_cline.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_cline.Size = new System.Drawing.Size(725, 116);
            this.groupBox_cline.TabIndex = 46;
            this.groupBox_cline.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButton_auto);
            this.panel4.Location = new System.Drawing.Point(8, 70);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(92, 35);
            this.panel4.TabIndex = 32;
            // 
            // radioButton_auto
            // 
            this.radioButton_auto.AutoEllipsis = true;
            this.radioButton_auto.Location = new System.Drawing.Point(8, 9);
            this.radioButton_auto.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_auto.Name = "radioButton_auto";
            this.radioButton_auto.Size = new System.Drawing.Size(80, 20);
            this.radioButton_auto.TabIndex = 30;
            this.radioButton_auto.Text = "自动";
            this.radioButton_auto.UseVisualStyleBackColor = true;
            this.radioButton_auto.CheckedChanged += new System.EventHandler(this.radioButton_auto_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButton_manal);
            this.panel3.Location = new System.Drawing.Point(8, 25);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(92, 35);
            this.panel3.TabIndex = 31;
            // 
            // radioButton_manal
            // 
            this.radioButton_manal.AutoEllipsis = true;
            this.radioButton_manal.Checked = true;
            this.radioButton_manal.Location = new System.Drawing.Point(8, 8);
            this.radioButton_manal.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_manal.Name = "radioButton_manal";
            this.radioButton_manal.Size = new System.Drawing.Size(80, 20);
            this.radioButton_manal.TabIndex = 29;
            this.radioButton_manal.TabStop = true;
            this.radioButton_manal.Text = "手动";
            this.radioButton_manal.UseVisualStyleBackColor = true;
            this.radioButton_manal.CheckedChanged += new System.EventHandler(this.radioButton_manal_CheckedChanged);
            // 
            // panel_pureManual
            // 
            this.panel_pureManual.Controls.Add(this.hScrollBar_cManal);
            this.panel_pureManual.Controls.Add(this.label_manalGrey);
            this.panel_pureManual.Controls.Add(this.numericUpDown_cManal);
            this.panel_pureManual.Location = new System.Drawing.Point(99, 21);
            this.panel_pureManual.Margin = new System.Windows.Forms.Padding(4);
            this.panel_pureManual.Name = "panel_pureManual";
            this.panel_pureManual.Size = new System.Drawing.Size(428, 35);
            this.panel_pureManual.TabIndex = 1;
            // 
            // hScrollBar_cManal
            // 
            this.hScrollBar_cManal.LargeChange = 1;
            this.hScrollBar_cManal.Location = new System.Drawing.Point(99, 10);
            this.hScrollBar_cManal.Maximum = 255;
            this.hScrollBar_cManal.Name = "hScrollBar_cManal";
            this.hScrollBar_cManal.Size = new System.Drawing.Size(193, 16);
            this.hScrollBar_cManal.TabIndex = 1;
            this.hScrollBar_cManal.Value = 255;
            this.hScrollBar_cManal.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_cManal_Scroll);
            // 
            // label_manalGrey
            // 
            this.label_manalGrey.AutoEllipsis = true;
            this.label_manalGrey.Location = new System.Drawing.Point(21, 11);
            this.label_manalGrey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_manalGrey.Name = "label_manalGrey";
            this.label_manalGrey.Size = new System.Drawing.Size(73, 15);
            this.label_manalGrey.TabIndex = 34;
            this.label_manalGrey.Text = "灰度：";
            // 
            // numericUpDown_cManal
            // 
            this.numericUpDown_cManal.Location = new System.Drawing.Point(304, 6);
            this.numericUpDown_cManal.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_cManal.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_cManal.Name = "numericUpDown_cManal";
            this.numericUpDown_cManal.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_cManal.TabIndex = 2;
            this.numericUpDown_cManal.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_cManal.ValueChanged += new System.EventHandler(this.numericUpDown_cManal_ValueChanged);
            // 
            // panel_pureAuto
            // 
            this.panel_pureAuto.Controls.Add(this.numericUpDown_autoCurGrey);
            this.panel_pureAuto.Controls.Add(this.lbl_curGrey);
            this.panel_pureAuto.Controls.Add(this.pictureBox_cline);
            this.panel_pureAuto.Controls.Add(this.hScrollBar_cSpeed);
            this.panel_pureAuto.Controls.Add(this.lbl_speed);
            this.panel_pureAuto.Controls.Add(this.cbtn_cPause);
            this.panel_pureAuto.Controls.Add(this.label_cspeed);
            this.panel_pureAuto.Location = new System.Drawing.Point(97, 62);
            this.panel_pureAuto.Margin = new System.Windows.Forms.Padding(4);
            this.panel_pureAuto.Name = "panel_pureAuto";
            this.panel_pureAuto.Size = new System.Drawing.Size(617, 48);
            this.panel_pureAuto.TabIndex = 0;
            // 
            // numericUpDown_autoCurGrey
            // 
            this.numericUpDown_autoCurGrey.Location = new System.Drawing.Point(439, 13);
            this.numericUpDown_autoCurGrey.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_autoCurGrey.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_autoCurGrey.Name = "numericUpDown_autoCurGrey";
            this.numericUpDown_autoCurGrey.Size = new System.Drawing.Size(55, 21);
            this.numericUpDown_autoCurGrey.TabIndex = 33;
            this.numericUpDown_autoCurGrey.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_autoCurGrey.ValueChanged += new System.EventHandler(this.numericUpDown_autoCurGrey_ValueChanged);
            // 
            // lbl_curGrey
            // 
            this.lbl_curGrey.AutoEllipsis = true;
            this.lbl_curGrey.Location = new System.Drawing.Point(351, 16);
            this.lbl_curGrey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_curGrey.Name = "lbl_curGrey";
            this.lbl_curGrey.Size = new System.Drawing.Size(87, 15);
            this.lbl_curGrey.TabIndex = 3;
            this.lbl_curGrey.Text = "当前灰度：";
            this.lbl_curGrey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox_cline
            // 
            this.pictureBox_cline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_cline.Location = new System.Drawing.Point(497, 11);
            this.pictureBox_cline.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_cline.Name = "pictureBox_cline";
            this.pictureBox_cline.Size = new System.Drawing.Size(27, 25);
            this.pictureBox_cline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_cline.TabIndex = 32;
            this.pictureBox_cline.TabStop = false;
            // 
            // hScrollBar_cSpeed
            // 
            this.hScrollBar_cSpeed.LargeChange = 1;
            this.hScrollBar_cSpeed.Location = new System.Drawing.Point(97, 15);
            this.hScrollBar_cSpeed.Name = "hScrollBar_cSpeed";
            this.hScrollBar_cSpeed.Size = new System.Drawing.Size(193, 16);
            this.hScrollBar_cSpeed.TabIndex = 1;
            this.hScrollBar_cSpeed.Value = 86;
            this.hScrollBar_cSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_cSpeed_Scroll);
            // 
            // lbl_speed
            // 
            this.lbl_speed.AutoEllipsis = true;
            this.lbl_speed.Location = new System.Drawing.Point(20, 19);
            this.lbl_speed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_speed.Name = "lbl_speed";
            this.lbl_speed.Size = new System.Drawing.Size(73, 15);
            this.lbl_speed.TabIndex = 3;
            this.lbl_speed.Text = "速度：";
            // 
            // cbtn_cPause
            // 
            this.cbtn_cPause.AutoEllipsis = true;
            this.cbtn_cPause.BackColor = System.Drawing.Color.DodgerBlue;
            this.cbtn_cPause.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.cbtn_cPause.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.cbtn_cPause.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.cbtn_cPause.ButtonCornorRadius = 5;
            this.cbtn_cPause.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.cbtn_cPause.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.cbtn_cPause.ForeColor = System.Drawing.Color.Black;
            this.cbtn_cPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbtn_cPause.IsButtonFoucs = false;
            this.cbtn_cPause.Location = new System.Drawing.Point(539, 4);
            this.cbtn_cPause.Margin = new System.Windows.Forms.Padding(4);
            this.cbtn_cPause.Name = "cbtn_cPause";
            this.cbtn_cPause.Size = new System.Drawing.Size(72, 40);
            this.cbtn_cPause.TabIndex = 26;
            this.cbtn_cPause.Text = "开始";
            this.cbtn_cPause.Transparency = 50;
            this.cbtn_cPause.UseVisualStyleBackColor = false;
            this.cbtn_cPause.Click += new System.EventHandler(this.crystalButton_cPause_Click);
            // 
            // label_cspeed
            // 
            this.label_cspeed.AutoSize = true;
            this.label_cspeed.Location = new System.Drawing.Point(308, 19);
            this.label_cspeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_cspeed.Name = "label_cspeed";
            this.label_cspeed.Size = new System.Drawing.Size(17, 12);
            this.label_cspeed.TabIndex = 4;
            this.label_cspeed.Text = "86";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton_pureRed);
            this.panel2.Controls.Add(this.radioButton_purePurple);
            this.panel2.Controls.Add(this.radioButton_pureCyan);
            this.panel2.Controls.Add(this.radioButton_pureBlue);
            this.panel2.Controls.Add(this.radioButton_pureWhite);
            this.panel2.Controls.Add(this.radioButton_pureYellow);
            this.panel2.Controls.Add(this.radioButton_pureGreen);
            this.panel2.Location = new System.Drawing.Point(9, 19);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(733, 49);
            this.panel2.TabIndex = 45;
            // 
            // radioButton_pureRed
            // 
            this.radioButton_pureRed.BackColor = System.Drawing.Color.Red;
            this.radioButton_pureRed.Checked = true;
            this.radioButton_pureRed.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.radioButton_pureRed.FlatAppearance.BorderSize = 5;
            this.radioButton_pureRed.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_pureRed.Location = new System.Drawing.Point(27, 8);
            this.radioButton_pureRed.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureRed.Name = "radioButton_pureRed";
            this.radioButton_pureRed.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureRed.TabIndex = 36;
            this.radioButton_pureRed.TabStop = true;
            this.radioButton_pureRed.Text = "红";
            this.radioButton_pureRed.UseVisualStyleBackColor = false;
            this.radioButton_pureRed.Click += new System.EventHandler(this.radioButton_red_Click);
            // 
            // radioButton_purePurple
            // 
            this.radioButton_purePurple.BackColor = System.Drawing.Color.Fuchsia;
            this.radioButton_purePurple.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_purePurple.Location = new System.Drawing.Point(627, 8);
            this.radioButton_purePurple.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_purePurple.Name = "radioButton_purePurple";
            this.radioButton_purePurple.Size = new System.Drawing.Size(79, 35);
            this.radioButton_purePurple.TabIndex = 42;
            this.radioButton_purePurple.Text = "紫";
            this.radioButton_purePurple.UseVisualStyleBackColor = false;
            this.radioButton_purePurple.Click += new System.EventHandler(this.radioButton_purple_Click);
            // 
            // radioButton_pureCyan
            // 
            this.radioButton_pureCyan.BackColor = System.Drawing.Color.Turquoise;
            this.radioButton_pureCyan.Location = new System.Drawing.Point(527, 8);
            this.radioButton_pureCyan.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureCyan.Name = "radioButton_pureCyan";
            this.radioButton_pureCyan.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureCyan.TabIndex = 41;
            this.radioButton_pureCyan.Text = "青";
            this.radioButton_pureCyan.UseVisualStyleBackColor = false;
            this.radioButton_pureCyan.Click += new System.EventHandler(this.radioButton_Turquoise_Click);
            // 
            // radioButton_pureBlue
            // 
            this.radioButton_pureBlue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_pureBlue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_pureBlue.Location = new System.Drawing.Point(227, 8);
            this.radioButton_pureBlue.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureBlue.Name = "radioButton_pureBlue";
            this.radioButton_pureBlue.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureBlue.TabIndex = 38;
            this.radioButton_pureBlue.Text = "蓝";
            this.radioButton_pureBlue.UseVisualStyleBackColor = false;
            this.radioButton_pureBlue.Click += new System.EventHandler(this.radioButton_blue_Click);
            // 
            // radioButton_pureWhite
            // 
            this.radioButton_pureWhite.BackColor = System.Drawing.Color.White;
            this.radioButton_pureWhite.ForeColor = System.Drawing.Color.Black;
            this.radioButton_pureWhite.Location = new System.Drawing.Point(327, 8);
            this.radioButton_pureWhite.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureWhite.Name = "radioButton_pureWhite";
            this.radioButton_pureWhite.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureWhite.TabIndex = 39;
            this.radioButton_pureWhite.Text = "白";
            this.radioButton_pureWhite.UseVisualStyleBackColor = false;
            this.radioButton_pureWhite.Click += new System.EventHandler(this.radioButton_white_Click);
            // 
            // radioButton_pureYellow
            // 
            this.radioButton_pureYellow.BackColor = System.Drawing.Color.Yellow;
            this.radioButton_pureYellow.Location = new System.Drawing.Point(427, 8);
            this.radioButton_pureYellow.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureYellow.Name = "radioButton_pureYellow";
            this.radioButton_pureYellow.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureYellow.TabIndex = 40;
            this.radioButton_pureYellow.Text = "黄";
            this.radioButton_pureYellow.UseVisualStyleBackColor = false;
            this.radioButton_pureYellow.Click += new System.EventHandler(this.radioButton_yellow_Click);
            // 
            // radioButton_pureGreen
            // 
            this.radioButton_pureGreen.BackColor = System.Drawing.Color.ForestGreen;
            this.radioButton_pureGreen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_pureGreen.Location = new System.Drawing.Point(127, 8);
            this.radioButton_pureGreen.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_pureGreen.Name = "radioButton_pureGreen";
            this.radioButton_pureGreen.Size = new System.Drawing.Size(79, 35);
            this.radioButton_pureGreen.TabIndex = 37;
            this.radioButton_pureGreen.Text = "绿";
            this.radioButton_pureGreen.UseVisualStyleBackColor = false;
            this.radioButton_pureGreen.Click += new System.EventHandler(this.radioButton_green_Click);
            // 
            // tabPage_cline
            // 
            this.tabPage_cline.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_cline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_cline.Controls.Add(this.groupBox1);
            this.tabPage_cline.Controls.Add(this.groupBox_scale);
            this.tabPage_cline.Controls.Add(this.panel1);
            this.tabPage_cline.Location = new System.Drawing.Point(4, 22);
            this.tabPage_cline.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_cline.Name = "tabPage_cline";
            this.tabPage_cline.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_cline.Size = new System.Drawing.Size(753, 346);
            this.tabPage_cline.TabIndex = 2;
            this.tabPage_cline.Text = "渐变";
            this.tabPage_cline.UseVisualStyleBackColor = true;
            this.tabPage_cline.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabPage_cline_MouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Location = new System.Drawing.Point(9, 114);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(733, 219);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox_move, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 18);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(725, 197);
            this.tableLayoutPanel2.TabIndex = 34;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_MoveStart, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.crystalButton_MoveStop, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_MoveSpeed, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.hScrollBar_movingspeed, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label_count, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(717, 42);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // crystalButton_MoveStart
            // 
            this.crystalButton_MoveStart.AutoEllipsis = true;
            this.crystalButton_MoveStart.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveStart.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_MoveStart.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveStart.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_MoveStart.ButtonCornorRadius = 5;
            this.crystalButton_MoveStart.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveStart.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveStart.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_MoveStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_MoveStart.IsButtonFoucs = false;
            this.crystalButton_MoveStart.Location = new System.Drawing.Point(627, 4);
            this.crystalButton_MoveStart.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_MoveStart.Name = "crystalButton_MoveStart";
            this.crystalButton_MoveStart.Size = new System.Drawing.Size(59, 34);
            this.crystalButton_MoveStart.TabIndex = 23;
            this.crystalButton_MoveStart.Text = "移动";
            this.crystalButton_MoveStart.Transparency = 50;
            this.crystalButton_MoveStart.UseVisualStyleBackColor = false;
            this.crystalButton_MoveStart.Click += new System.EventHandler(this.crystalButton_MoveStart_Click);
            // 
            // crystalButton_MoveStop
            // 
            this.crystalButton_MoveStop.AutoEllipsis = true;
            this.crystalButton_MoveStop.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveStop.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_MoveStop.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveStop.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_MoveStop.ButtonCornorRadius = 5;
            this.crystalButton_MoveStop.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_MoveStop.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_MoveStop.Enabled = false;
            this.crystalButton_MoveStop.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_MoveStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_MoveStop.IsButtonFoucs = false;
            this.crystalButton_MoveStop.Location = new System.Drawing.Point(560, 4);
            this.crystalButton_MoveStop.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_MoveStop.Name = "crystalButton_MoveStop";
            this.crystalButton_MoveStop.Size = new System.Drawing.Size(59, 34);
            this.crystalButton_MoveStop.TabIndex = 23;
            this.crystalButton_MoveStop.Text = "停止";
            this.crystalButton_MoveStop.Transparency = 50;
            this.crystalButton_MoveStop.UseVisualStyleBackColor = false;
            this.crystalButton_MoveStop.Click += new System.EventHandler(this.crystalButton_MoveStop_Click);
            // 
            // label_MoveSpeed
            // 
            this.label_MoveSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_MoveSpeed.AutoEllipsis = true;
            this.label_MoveSpeed.BackColor = System.Drawing.Color.Transparent;
            this.label_MoveSpeed.Location = new System.Drawing.Point(20, 13);
            this.label_MoveSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MoveSpeed.Name = "label_MoveSpeed";
            this.label_MoveSpeed.Size = new System.Drawing.Size(93, 15);
            this.label_MoveSpeed.TabIndex = 31;
            this.label_MoveSpeed.Text = "移动速度：";
            // 
            // hScrollBar_movingspeed
            // 
            this.hScrollBar_movingspeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_movingspeed.LargeChange = 1;
            this.hScrollBar_movingspeed.Location = new System.Drawing.Point(146, 12);
            this.hScrollBar_movingspeed.Margin = new System.Windows.Forms.Padding(13, 0, 13, 0);
            this.hScrollBar_movingspeed.Minimum = 1;
            this.hScrollBar_movingspeed.Name = "hScrollBar_movingspeed";
            this.hScrollBar_movingspeed.Size = new System.Drawing.Size(344, 17);
            this.hScrollBar_movingspeed.TabIndex = 32;
            this.hScrollBar_movingspeed.Value = 100;
            this.hScrollBar_movingspeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_movingspeed_Scroll);
            // 
            // label_count
            // 
            this.label_count.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_count.AutoEllipsis = true;
            this.label_count.AutoSize = true;
            this.label_count.Location = new System.Drawing.Point(507, 15);
            this.label_count.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_count.Name = "label_count";
            this.label_count.Size = new System.Drawing.Size(23, 12);
            this.label_count.TabIndex = 34;
            this.label_count.Text = "100";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox_Gradient, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox_GradientDirection, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(4, 127);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(717, 66);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // groupBox_Gradient
            // 
            this.groupBox_Gradient.Controls.Add(this.tableLayoutPanel6);
            this.groupBox_Gradient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Gradient.Location = new System.Drawing.Point(4, 4);
            this.groupBox_Gradient.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Gradient.Name = "groupBox_Gradient";
            this.groupBox_Gradient.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Gradient.Size = new System.Drawing.Size(350, 58);
            this.groupBox_Gradient.TabIndex = 0;
            this.groupBox_Gradient.TabStop = false;
            this.groupBox_Gradient.Text = "渐变排序";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.radioButton_GradientLevel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.radioButton_GradientVertical, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(4, 18);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(342, 36);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // radioButton_GradientLevel
            // 
            this.radioButton_GradientLevel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GradientLevel.AutoSize = true;
            this.radioButton_GradientLevel.Checked = true;
            this.radioButton_GradientLevel.Location = new System.Drawing.Point(62, 10);
            this.radioButton_GradientLevel.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GradientLevel.Name = "radioButton_GradientLevel";
            this.radioButton_GradientLevel.Size = new System.Drawing.Size(47, 16);
            this.radioButton_GradientLevel.TabIndex = 0;
            this.radioButton_GradientLevel.TabStop = true;
            this.radioButton_GradientLevel.Text = "水平";
            this.radioButton_GradientLevel.UseVisualStyleBackColor = true;
            this.radioButton_GradientLevel.CheckedChanged += new System.EventHandler(this.radioButton_GradientLevel_CheckedChanged);
            // 
            // radioButton_GradientVertical
            // 
            this.radioButton_GradientVertical.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GradientVertical.AutoSize = true;
            this.radioButton_GradientVertical.Location = new System.Drawing.Point(233, 10);
            this.radioButton_GradientVertical.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GradientVertical.Name = "radioButton_GradientVertical";
            this.radioButton_GradientVertical.Size = new System.Drawing.Size(47, 16);
            this.radioButton_GradientVertical.TabIndex = 0;
            this.radioButton_GradientVertical.Text = "垂直";
            this.radioButton_GradientVertical.UseVisualStyleBackColor = true;
            this.radioButton_GradientVertical.CheckedChanged += new System.EventHandler(this.radioButton_GradientVertical_CheckedChanged);
            // 
            // groupBox_GradientDirection
            // 
            this.groupBox_GradientDirection.Controls.Add(this.tableLayoutPanel7);
            this.groupBox_GradientDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_GradientDirection.Location = new System.Drawing.Point(362, 4);
            this.groupBox_GradientDirection.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_GradientDirection.Name = "groupBox_GradientDirection";
            this.groupBox_GradientDirection.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_GradientDirection.Size = new System.Drawing.Size(351, 58);
            this.groupBox_GradientDirection.TabIndex = 0;
            this.groupBox_GradientDirection.TabStop = false;
            this.groupBox_GradientDirection.Text = "渐变方向";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.radioButton_GradientDirectionPositive, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.radioButton_GradientDirectionReverse, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(4, 18);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(343, 36);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // radioButton_GradientDirectionPositive
            // 
            this.radioButton_GradientDirectionPositive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GradientDirectionPositive.AutoSize = true;
            this.radioButton_GradientDirectionPositive.Checked = true;
            this.radioButton_GradientDirectionPositive.Location = new System.Drawing.Point(62, 10);
            this.radioButton_GradientDirectionPositive.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GradientDirectionPositive.Name = "radioButton_GradientDirectionPositive";
            this.radioButton_GradientDirectionPositive.Size = new System.Drawing.Size(47, 16);
            this.radioButton_GradientDirectionPositive.TabIndex = 0;
            this.radioButton_GradientDirectionPositive.TabStop = true;
            this.radioButton_GradientDirectionPositive.Text = "正向";
            this.radioButton_GradientDirectionPositive.UseVisualStyleBackColor = true;
            this.radioButton_GradientDirectionPositive.CheckedChanged += new System.EventHandler(this.radioButton_GradientDirectionPositive_CheckedChanged);
            // 
            // radioButton_GradientDirectionReverse
            // 
            this.radioButton_GradientDirectionReverse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GradientDirectionReverse.AutoSize = true;
            this.radioButton_GradientDirectionReverse.Location = new System.Drawing.Point(233, 10);
            this.radioButton_GradientDirectionReverse.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GradientDirectionReverse.Name = "radioButton_GradientDirectionReverse";
            this.radioButton_GradientDirectionReverse.Size = new System.Drawing.Size(47, 16);
            this.radioButton_GradientDirectionReverse.TabIndex = 0;
            this.radioButton_GradientDirectionReverse.Text = "反向";
            this.radioButton_GradientDirectionReverse.UseVisualStyleBackColor = true;
            this.radioButton_GradientDirectionReverse.CheckedChanged += new System.EventHandler(this.radioButton_GradientDirectionReverse_CheckedChanged);
            // 
            // groupBox_move
            // 
            this.groupBox_move.Controls.Add(this.tableLayoutPanel5);
            this.groupBox_move.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_move.Location = new System.Drawing.Point(4, 54);
            this.groupBox_move.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_move.Name = "groupBox_move";
            this.groupBox_move.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_move.Size = new System.Drawing.Size(717, 65);
            this.groupBox_move.TabIndex = 1;
            this.groupBox_move.TabStop = false;
            this.groupBox_move.Text = "移动方向";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.radioButton_MoveDirectionPositive, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.radioButton_MoveDirectionReverse, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(4, 18);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(709, 43);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // radioButton_MoveDirectionPositive
            // 
            this.radioButton_MoveDirectionPositive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_MoveDirectionPositive.AutoSize = true;
            this.radioButton_MoveDirectionPositive.Checked = true;
            this.radioButton_MoveDirectionPositive.Location = new System.Drawing.Point(153, 13);
            this.radioButton_MoveDirectionPositive.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_MoveDirectionPositive.Name = "radioButton_MoveDirectionPositive";
            this.radioButton_MoveDirectionPositive.Size = new System.Drawing.Size(47, 16);
            this.radioButton_MoveDirectionPositive.TabIndex = 0;
            this.radioButton_MoveDirectionPositive.TabStop = true;
            this.radioButton_MoveDirectionPositive.Text = "正向";
            this.radioButton_MoveDirectionPositive.UseVisualStyleBackColor = true;
            this.radioButton_MoveDirectionPositive.CheckedChanged += new System.EventHandler(this.radioButton_MoveDirectionPositive_CheckedChanged);
            // 
            // radioButton_MoveDirectionReverse
            // 
            this.radioButton_MoveDirectionReverse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_MoveDirectionReverse.AutoSize = true;
            this.radioButton_MoveDirectionReverse.Location = new System.Drawing.Point(508, 13);
            this.radioButton_MoveDirectionReverse.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_MoveDirectionReverse.Name = "radioButton_MoveDirectionReverse";
            this.radioButton_MoveDirectionReverse.Size = new System.Drawing.Size(47, 16);
            this.radioButton_MoveDirectionReverse.TabIndex = 0;
            this.radioButton_MoveDirectionReverse.Text = "反向";
            this.radioButton_MoveDirectionReverse.UseVisualStyleBackColor = true;
            this.radioButton_MoveDirectionReverse.CheckedChanged += new System.EventHandler(this.radioButton_MoveDirectionReverse_CheckedChanged);
            // 
            // groupBox_scale
            // 
            this.groupBox_scale.Controls.Add(this.numericUpDown_Multiple);
            this.groupBox_scale.Controls.Add(this.label_Multiple1);
            this.groupBox_scale.Controls.Add(this.label_Multiple);
            this.groupBox_scale.Controls.Add(this.crystalButton_32);
            this.groupBox_scale.Controls.Add(this.crystalButton_64);
            this.groupBox_scale.Controls.Add(this.crystalButton_256);
            this.groupBox_scale.Controls.Add(this.crystalButton_128);
            this.groupBox_scale.Location = new System.Drawing.Point(8, 52);
            this.groupBox_scale.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_scale.Name = "groupBox_scale";
            this.groupBox_scale.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_scale.Size = new System.Drawing.Size(735, 60);
            this.groupBox_scale.TabIndex = 45;
            this.groupBox_scale.TabStop = false;
            // 
            // numericUpDown_Multiple
            // 
            this.numericUpDown_Multiple.Location = new System.Drawing.Point(636, 24);
            this.numericUpDown_Multiple.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_Multiple.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Multiple.Name = "numericUpDown_Multiple";
            this.numericUpDown_Multiple.Size = new System.Drawing.Size(45, 21);
            this.numericUpDown_Multiple.TabIndex = 30;
            this.numericUpDown_Multiple.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Multiple.ValueChanged += new System.EventHandler(this.numericUpDown_Multiple_ValueChanged);
            // 
            // label_Multiple1
            // 
            this.label_Multiple1.AutoEllipsis = true;
            this.label_Multiple1.Location = new System.Drawing.Point(689, 28);
            this.label_Multiple1.Name = "label_Multiple1";
            this.label_Multiple1.Size = new System.Drawing.Size(39, 12);
            this.label_Multiple1.TabIndex = 29;
            this.label_Multiple1.Text = "倍";
            // 
            // label_Multiple
            // 
            this.label_Multiple.AutoEllipsis = true;
            this.label_Multiple.Location = new System.Drawing.Point(583, 28);
            this.label_Multiple.Name = "label_Multiple";
            this.label_Multiple.Size = new System.Drawing.Size(47, 12);
            this.label_Multiple.TabIndex = 28;
            this.label_Multiple.Text = "拉伸";
            // 
            // crystalButton_32
            // 
            this.crystalButton_32.AutoEllipsis = true;
            this.crystalButton_32.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_32.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_32.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_32.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_32.ButtonCornorRadius = 5;
            this.crystalButton_32.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_32.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_32.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_32.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_32.IsButtonFoucs = false;
            this.crystalButton_32.Location = new System.Drawing.Point(9, 14);
            this.crystalButton_32.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_32.Name = "crystalButton_32";
            this.crystalButton_32.Size = new System.Drawing.Size(105, 40);
            this.crystalButton_32.TabIndex = 23;
            this.crystalButton_32.Text = "32级";
            this.crystalButton_32.Transparency = 50;
            this.crystalButton_32.UseVisualStyleBackColor = false;
            this.crystalButton_32.Click += new System.EventHandler(this.crystalButton_32_Click);
            // 
            // crystalButton_64
            // 
            this.crystalButton_64.AutoEllipsis = true;
            this.crystalButton_64.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_64.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_64.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_64.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_64.ButtonCornorRadius = 5;
            this.crystalButton_64.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_64.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_64.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_64.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_64.IsButtonFoucs = false;
            this.crystalButton_64.Location = new System.Drawing.Point(151, 14);
            this.crystalButton_64.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_64.Name = "crystalButton_64";
            this.crystalButton_64.Size = new System.Drawing.Size(105, 40);
            this.crystalButton_64.TabIndex = 24;
            this.crystalButton_64.Text = "64级";
            this.crystalButton_64.Transparency = 50;
            this.crystalButton_64.UseVisualStyleBackColor = false;
            this.crystalButton_64.Click += new System.EventHandler(this.crystalButton_64_Click);
            // 
            // crystalButton_256
            // 
            this.crystalButton_256.AutoEllipsis = true;
            this.crystalButton_256.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_256.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_256.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_256.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_256.ButtonCornorRadius = 5;
            this.crystalButton_256.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_256.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_256.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_256.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_256.IsButtonFoucs = false;
            this.crystalButton_256.Location = new System.Drawing.Point(446, 14);
            this.crystalButton_256.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_256.Name = "crystalButton_256";
            this.crystalButton_256.Size = new System.Drawing.Size(105, 40);
            this.crystalButton_256.TabIndex = 26;
            this.crystalButton_256.Text = "256级";
            this.crystalButton_256.Transparency = 50;
            this.crystalButton_256.UseVisualStyleBackColor = false;
            this.crystalButton_256.Click += new System.EventHandler(this.crystalButton_256_Click);
            // 
            // crystalButton_128
            // 
            this.crystalButton_128.AutoEllipsis = true;
            this.crystalButton_128.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_128.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_128.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_128.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_128.ButtonCornorRadius = 5;
            this.crystalButton_128.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_128.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_128.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_128.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_128.IsButtonFoucs = false;
            this.crystalButton_128.Location = new System.Drawing.Point(299, 14);
            this.crystalButton_128.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_128.Name = "crystalButton_128";
            this.crystalButton_128.Size = new System.Drawing.Size(105, 40);
            this.crystalButton_128.TabIndex = 25;
            this.crystalButton_128.Text = "128级";
            this.crystalButton_128.Transparency = 50;
            this.crystalButton_128.UseVisualStyleBackColor = false;
            this.crystalButton_128.Click += new System.EventHandler(this.crystalButton_128_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(9, 9);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 49);
            this.panel1.TabIndex = 44;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayRed, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayGreen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayBlue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayYellow, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayWhite, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayCyan, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton_GrayPink, 6, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(733, 49);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // radioButton_GrayRed
            // 
            this.radioButton_GrayRed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayRed.AutoEllipsis = true;
            this.radioButton_GrayRed.BackColor = System.Drawing.Color.Red;
            this.radioButton_GrayRed.Checked = true;
            this.radioButton_GrayRed.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.radioButton_GrayRed.FlatAppearance.BorderSize = 5;
            this.radioButton_GrayRed.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GrayRed.Location = new System.Drawing.Point(12, 7);
            this.radioButton_GrayRed.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayRed.Name = "radioButton_GrayRed";
            this.radioButton_GrayRed.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayRed.TabIndex = 36;
            this.radioButton_GrayRed.TabStop = true;
            this.radioButton_GrayRed.Text = "红";
            this.radioButton_GrayRed.UseVisualStyleBackColor = false;
            this.radioButton_GrayRed.Click += new System.EventHandler(this.radioButton_red_Click);
            // 
            // radioButton_GrayGreen
            // 
            this.radioButton_GrayGreen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayGreen.AutoEllipsis = true;
            this.radioButton_GrayGreen.BackColor = System.Drawing.Color.ForestGreen;
            this.radioButton_GrayGreen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GrayGreen.Location = new System.Drawing.Point(116, 7);
            this.radioButton_GrayGreen.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayGreen.Name = "radioButton_GrayGreen";
            this.radioButton_GrayGreen.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayGreen.TabIndex = 37;
            this.radioButton_GrayGreen.Text = "绿";
            this.radioButton_GrayGreen.UseVisualStyleBackColor = false;
            this.radioButton_GrayGreen.Click += new System.EventHandler(this.radioButton_green_Click);
            // 
            // radioButton_GrayBlue
            // 
            this.radioButton_GrayBlue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayBlue.AutoEllipsis = true;
            this.radioButton_GrayBlue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_GrayBlue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GrayBlue.Location = new System.Drawing.Point(220, 7);
            this.radioButton_GrayBlue.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayBlue.Name = "radioButton_GrayBlue";
            this.radioButton_GrayBlue.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayBlue.TabIndex = 38;
            this.radioButton_GrayBlue.Text = "蓝";
            this.radioButton_GrayBlue.UseVisualStyleBackColor = false;
            this.radioButton_GrayBlue.Click += new System.EventHandler(this.radioButton_blue_Click);
            // 
            // radioButton_GrayYellow
            // 
            this.radioButton_GrayYellow.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayYellow.AutoEllipsis = true;
            this.radioButton_GrayYellow.BackColor = System.Drawing.Color.Yellow;
            this.radioButton_GrayYellow.Location = new System.Drawing.Point(428, 7);
            this.radioButton_GrayYellow.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayYellow.Name = "radioButton_GrayYellow";
            this.radioButton_GrayYellow.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayYellow.TabIndex = 40;
            this.radioButton_GrayYellow.Text = "黄";
            this.radioButton_GrayYellow.UseVisualStyleBackColor = false;
            this.radioButton_GrayYellow.Click += new System.EventHandler(this.radioButton_yellow_Click);
            // 
            // radioButton_GrayWhite
            // 
            this.radioButton_GrayWhite.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayWhite.AutoEllipsis = true;
            this.radioButton_GrayWhite.BackColor = System.Drawing.Color.White;
            this.radioButton_GrayWhite.ForeColor = System.Drawing.Color.Black;
            this.radioButton_GrayWhite.Location = new System.Drawing.Point(324, 7);
            this.radioButton_GrayWhite.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayWhite.Name = "radioButton_GrayWhite";
            this.radioButton_GrayWhite.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayWhite.TabIndex = 39;
            this.radioButton_GrayWhite.Text = "白";
            this.radioButton_GrayWhite.UseVisualStyleBackColor = false;
            this.radioButton_GrayWhite.Click += new System.EventHandler(this.radioButton_white_Click);
            // 
            // radioButton_GrayCyan
            // 
            this.radioButton_GrayCyan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayCyan.AutoEllipsis = true;
            this.radioButton_GrayCyan.BackColor = System.Drawing.Color.Turquoise;
            this.radioButton_GrayCyan.Location = new System.Drawing.Point(532, 7);
            this.radioButton_GrayCyan.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayCyan.Name = "radioButton_GrayCyan";
            this.radioButton_GrayCyan.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayCyan.TabIndex = 41;
            this.radioButton_GrayCyan.Text = "青";
            this.radioButton_GrayCyan.UseVisualStyleBackColor = false;
            this.radioButton_GrayCyan.Click += new System.EventHandler(this.radioButton_Turquoise_Click);
            // 
            // radioButton_GrayPink
            // 
            this.radioButton_GrayPink.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButton_GrayPink.AutoEllipsis = true;
            this.radioButton_GrayPink.BackColor = System.Drawing.Color.Fuchsia;
            this.radioButton_GrayPink.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GrayPink.Location = new System.Drawing.Point(639, 7);
            this.radioButton_GrayPink.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GrayPink.Name = "radioButton_GrayPink";
            this.radioButton_GrayPink.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GrayPink.TabIndex = 42;
            this.radioButton_GrayPink.Text = "紫";
            this.radioButton_GrayPink.UseVisualStyleBackColor = false;
            this.radioButton_GrayPink.Click += new System.EventHandler(this.radioButton_purple_Click);
            // 
            // tabPage_grid
            // 
            this.tabPage_grid.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_grid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_grid.Controls.Add(this.panel5);
            this.tabPage_grid.Controls.Add(this.groupBox_multi);
            this.tabPage_grid.Controls.Add(this.groubox_gridGreySpeed);
            this.tabPage_grid.Controls.Add(this.crystalButton_aging);
            this.tabPage_grid.Controls.Add(this.crystalButton_mixTest);
            this.tabPage_grid.Location = new System.Drawing.Point(4, 22);
            this.tabPage_grid.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_grid.Name = "tabPage_grid";
            this.tabPage_grid.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_grid.Size = new System.Drawing.Size(753, 346);
            this.tabPage_grid.TabIndex = 3;
            this.tabPage_grid.Text = "网格";
            this.tabPage_grid.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButton_GridPink);
            this.panel5.Controls.Add(this.radioButton_GridRed);
            this.panel5.Controls.Add(this.radioButton_GridCyan);
            this.panel5.Controls.Add(this.radioButton_GridBlue);
            this.panel5.Controls.Add(this.radioButton_GridWhite);
            this.panel5.Controls.Add(this.radioButton_GridYellow);
            this.panel5.Controls.Add(this.radioButton_GridGreen);
            this.panel5.Location = new System.Drawing.Point(9, 10);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(733, 49);
            this.panel5.TabIndex = 46;
            // 
            // radioButton_GridPink
            // 
            this.radioButton_GridPink.AutoEllipsis = true;
            this.radioButton_GridPink.BackColor = System.Drawing.Color.Fuchsia;
            this.radioButton_GridPink.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GridPink.Location = new System.Drawing.Point(627, 8);
            this.radioButton_GridPink.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridPink.Name = "radioButton_GridPink";
            this.radioButton_GridPink.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridPink.TabIndex = 50;
            this.radioButton_GridPink.Text = "紫";
            this.radioButton_GridPink.UseVisualStyleBackColor = false;
            this.radioButton_GridPink.Click += new System.EventHandler(this.radioButton_purple_Click);
            // 
            // radioButton_GridRed
            // 
            this.radioButton_GridRed.AutoEllipsis = true;
            this.radioButton_GridRed.BackColor = System.Drawing.Color.Red;
            this.radioButton_GridRed.Checked = true;
            this.radioButton_GridRed.FlatAppearance.BorderColor = System.Drawing.Color.Navy;
            this.radioButton_GridRed.FlatAppearance.BorderSize = 5;
            this.radioButton_GridRed.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GridRed.Location = new System.Drawing.Point(27, 8);
            this.radioButton_GridRed.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridRed.Name = "radioButton_GridRed";
            this.radioButton_GridRed.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridRed.TabIndex = 44;
            this.radioButton_GridRed.TabStop = true;
            this.radioButton_GridRed.Text = "红";
            this.radioButton_GridRed.UseVisualStyleBackColor = false;
            this.radioButton_GridRed.Click += new System.EventHandler(this.radioButton_red_Click);
            // 
            // radioButton_GridCyan
            // 
            this.radioButton_GridCyan.AutoEllipsis = true;
            this.radioButton_GridCyan.BackColor = System.Drawing.Color.Turquoise;
            this.radioButton_GridCyan.Location = new System.Drawing.Point(527, 8);
            this.radioButton_GridCyan.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridCyan.Name = "radioButton_GridCyan";
            this.radioButton_GridCyan.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridCyan.TabIndex = 49;
            this.radioButton_GridCyan.Text = "青";
            this.radioButton_GridCyan.UseVisualStyleBackColor = false;
            this.radioButton_GridCyan.Click += new System.EventHandler(this.radioButton_Turquoise_Click);
            // 
            // radioButton_GridBlue
            // 
            this.radioButton_GridBlue.AutoEllipsis = true;
            this.radioButton_GridBlue.BackColor = System.Drawing.Color.Blue;
            this.radioButton_GridBlue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GridBlue.Location = new System.Drawing.Point(227, 8);
            this.radioButton_GridBlue.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridBlue.Name = "radioButton_GridBlue";
            this.radioButton_GridBlue.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridBlue.TabIndex = 46;
            this.radioButton_GridBlue.Text = "蓝";
            this.radioButton_GridBlue.UseVisualStyleBackColor = false;
            this.radioButton_GridBlue.Click += new System.EventHandler(this.radioButton_blue_Click);
            // 
            // radioButton_GridWhite
            // 
            this.radioButton_GridWhite.AutoEllipsis = true;
            this.radioButton_GridWhite.BackColor = System.Drawing.Color.White;
            this.radioButton_GridWhite.ForeColor = System.Drawing.Color.Black;
            this.radioButton_GridWhite.Location = new System.Drawing.Point(327, 8);
            this.radioButton_GridWhite.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridWhite.Name = "radioButton_GridWhite";
            this.radioButton_GridWhite.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridWhite.TabIndex = 47;
            this.radioButton_GridWhite.Text = "白";
            this.radioButton_GridWhite.UseVisualStyleBackColor = false;
            this.radioButton_GridWhite.Click += new System.EventHandler(this.radioButton_white_Click);
            // 
            // radioButton_GridYellow
            // 
            this.radioButton_GridYellow.AutoEllipsis = true;
            this.radioButton_GridYellow.BackColor = System.Drawing.Color.Yellow;
            this.radioButton_GridYellow.Location = new System.Drawing.Point(427, 8);
            this.radioButton_GridYellow.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridYellow.Name = "radioButton_GridYellow";
            this.radioButton_GridYellow.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridYellow.TabIndex = 48;
            this.radioButton_GridYellow.Text = "黄";
            this.radioButton_GridYellow.UseVisualStyleBackColor = false;
            this.radioButton_GridYellow.Click += new System.EventHandler(this.radioButton_yellow_Click);
            // 
            // radioButton_GridGreen
            // 
            this.radioButton_GridGreen.AutoEllipsis = true;
            this.radioButton_GridGreen.BackColor = System.Drawing.Color.ForestGreen;
            this.radioButton_GridGreen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.radioButton_GridGreen.Location = new System.Drawing.Point(127, 8);
            this.radioButton_GridGreen.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_GridGreen.Name = "radioButton_GridGreen";
            this.radioButton_GridGreen.Size = new System.Drawing.Size(79, 35);
            this.radioButton_GridGreen.TabIndex = 45;
            this.radioButton_GridGreen.Text = "绿";
            this.radioButton_GridGreen.UseVisualStyleBackColor = false;
            this.radioButton_GridGreen.Click += new System.EventHandler(this.radioButton_green_Click);
            // 
            // groupBox_multi
            // 
            this.groupBox_multi.Controls.Add(this.crystalButton_horizonal);
            this.groupBox_multi.Controls.Add(this.checkBox_multiSelect);
            this.groupBox_multi.Controls.Add(this.crystalButton_rightSlating);
            this.groupBox_multi.Controls.Add(this.crystalButton_leftSlating);
            this.groupBox_multi.Controls.Add(this.crystalButton_vertical);
            this.groupBox_multi.Location = new System.Drawing.Point(13, 56);
            this.groupBox_multi.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_multi.Name = "groupBox_multi";
            this.groupBox_multi.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_multi.Size = new System.Drawing.Size(517, 62);
            this.groupBox_multi.TabIndex = 34;
            this.groupBox_multi.TabStop = false;
            // 
            // crystalButton_horizonal
            // 
            this.crystalButton_horizonal.AutoEllipsis = true;
            this.crystalButton_horizonal.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_horizonal.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_horizonal.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_horizonal.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_horizonal.ButtonCornorRadius = 5;
            this.crystalButton_horizonal.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_horizonal.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_horizonal.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_horizonal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_horizonal.IsButtonFoucs = false;
            this.crystalButton_horizonal.Location = new System.Drawing.Point(9, 14);
            this.crystalButton_horizonal.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_horizonal.Name = "crystalButton_horizonal";
            this.crystalButton_horizonal.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_horizonal.TabIndex = 27;
            this.crystalButton_horizonal.Text = "横";
            this.crystalButton_horizonal.Transparency = 50;
            this.crystalButton_horizonal.UseVisualStyleBackColor = false;
            this.crystalButton_horizonal.Click += new System.EventHandler(this.crystalButton_horizonal_Click);
            // 
            // checkBox_multiSelect
            // 
            this.checkBox_multiSelect.AutoEllipsis = true;
            this.checkBox_multiSelect.Location = new System.Drawing.Point(423, 16);
            this.checkBox_multiSelect.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_multiSelect.Name = "checkBox_multiSelect";
            this.checkBox_multiSelect.Size = new System.Drawing.Size(96, 40);
            this.checkBox_multiSelect.TabIndex = 33;
            this.checkBox_multiSelect.Text = "网格叠加";
            this.checkBox_multiSelect.UseVisualStyleBackColor = true;
            this.checkBox_multiSelect.Click += new System.EventHandler(this.checkBox_multiSelect_Click);
            // 
            // crystalButton_rightSlating
            // 
            this.crystalButton_rightSlating.AutoEllipsis = true;
            this.crystalButton_rightSlating.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_rightSlating.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_rightSlating.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_rightSlating.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_rightSlating.ButtonCornorRadius = 5;
            this.crystalButton_rightSlating.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_rightSlating.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_rightSlating.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_rightSlating.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_rightSlating.IsButtonFoucs = false;
            this.crystalButton_rightSlating.Location = new System.Drawing.Point(321, 14);
            this.crystalButton_rightSlating.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_rightSlating.Name = "crystalButton_rightSlating";
            this.crystalButton_rightSlating.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_rightSlating.TabIndex = 27;
            this.crystalButton_rightSlating.Text = "右斜";
            this.crystalButton_rightSlating.Transparency = 50;
            this.crystalButton_rightSlating.UseVisualStyleBackColor = false;
            this.crystalButton_rightSlating.Click += new System.EventHandler(this.crystalButton_rightSlating_Click);
            // 
            // crystalButton_leftSlating
            // 
            this.crystalButton_leftSlating.AutoEllipsis = true;
            this.crystalButton_leftSlating.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_leftSlating.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_leftSlating.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_leftSlating.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_leftSlating.ButtonCornorRadius = 5;
            this.crystalButton_leftSlating.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_leftSlating.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_leftSlating.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_leftSlating.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_leftSlating.IsButtonFoucs = false;
            this.crystalButton_leftSlating.Location = new System.Drawing.Point(217, 14);
            this.crystalButton_leftSlating.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_leftSlating.Name = "crystalButton_leftSlating";
            this.crystalButton_leftSlating.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_leftSlating.TabIndex = 27;
            this.crystalButton_leftSlating.Text = "左斜";
            this.crystalButton_leftSlating.Transparency = 50;
            this.crystalButton_leftSlating.UseVisualStyleBackColor = false;
            this.crystalButton_leftSlating.Click += new System.EventHandler(this.crystalButton_leftSlating_Click);
            // 
            // crystalButton_vertical
            // 
            this.crystalButton_vertical.AutoEllipsis = true;
            this.crystalButton_vertical.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_vertical.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_vertical.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_vertical.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_vertical.ButtonCornorRadius = 5;
            this.crystalButton_vertical.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_vertical.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_vertical.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_vertical.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_vertical.IsButtonFoucs = false;
            this.crystalButton_vertical.Location = new System.Drawing.Point(113, 14);
            this.crystalButton_vertical.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_vertical.Name = "crystalButton_vertical";
            this.crystalButton_vertical.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_vertical.TabIndex = 27;
            this.crystalButton_vertical.Text = "竖";
            this.crystalButton_vertical.Transparency = 50;
            this.crystalButton_vertical.UseVisualStyleBackColor = false;
            this.crystalButton_vertical.Click += new System.EventHandler(this.crystalButton_vertical_Click);
            // 
            // groubox_gridGreySpeed
            // 
            this.groubox_gridGreySpeed.BackColor = System.Drawing.Color.Transparent;
            this.groubox_gridGreySpeed.Controls.Add(this.crystalButton_gSetup);
            this.groubox_gridGreySpeed.Controls.Add(this.lbl_gray);
            this.groubox_gridGreySpeed.Controls.Add(this.pictureBox_grid);
            this.groubox_gridGreySpeed.Controls.Add(this.crystalButton_gPause);
            this.groubox_gridGreySpeed.Controls.Add(this.label_g100);
            this.groubox_gridGreySpeed.Controls.Add(this.lbl_gSpeed);
            this.groubox_gridGreySpeed.Controls.Add(this.label_GridGrey);
            this.groubox_gridGreySpeed.Controls.Add(this.hScrollBar_gGrey);
            this.groubox_gridGreySpeed.Controls.Add(this.hScrollBar_gSpeed);
            this.groubox_gridGreySpeed.Enabled = false;
            this.groubox_gridGreySpeed.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groubox_gridGreySpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groubox_gridGreySpeed.Location = new System.Drawing.Point(16, 114);
            this.groubox_gridGreySpeed.Margin = new System.Windows.Forms.Padding(4);
            this.groubox_gridGreySpeed.Name = "groubox_gridGreySpeed";
            this.groubox_gridGreySpeed.Padding = new System.Windows.Forms.Padding(4);
            this.groubox_gridGreySpeed.Size = new System.Drawing.Size(725, 82);
            this.groubox_gridGreySpeed.TabIndex = 32;
            this.groubox_gridGreySpeed.TabStop = false;
            // 
            // crystalButton_gSetup
            // 
            this.crystalButton_gSetup.AutoEllipsis = true;
            this.crystalButton_gSetup.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_gSetup.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_gSetup.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_gSetup.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_gSetup.ButtonCornorRadius = 5;
            this.crystalButton_gSetup.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_gSetup.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_gSetup.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_gSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_gSetup.IsButtonFoucs = false;
            this.crystalButton_gSetup.Location = new System.Drawing.Point(560, 34);
            this.crystalButton_gSetup.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_gSetup.Name = "crystalButton_gSetup";
            this.crystalButton_gSetup.Size = new System.Drawing.Size(121, 40);
            this.crystalButton_gSetup.TabIndex = 33;
            this.crystalButton_gSetup.Text = "高级设置";
            this.crystalButton_gSetup.Transparency = 50;
            this.crystalButton_gSetup.UseVisualStyleBackColor = false;
            this.crystalButton_gSetup.Click += new System.EventHandler(this.crystalButton_gSetup_Click);
            // 
            // lbl_gray
            // 
            this.lbl_gray.AutoEllipsis = true;
            this.lbl_gray.BackColor = System.Drawing.Color.Transparent;
            this.lbl_gray.Location = new System.Drawing.Point(12, 18);
            this.lbl_gray.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_gray.Name = "lbl_gray";
            this.lbl_gray.Size = new System.Drawing.Size(73, 15);
            this.lbl_gray.TabIndex = 28;
            this.lbl_gray.Text = "灰度：";
            // 
            // pictureBox_grid
            // 
            this.pictureBox_grid.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_grid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_grid.Location = new System.Drawing.Point(407, 45);
            this.pictureBox_grid.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_grid.Name = "pictureBox_grid";
            this.pictureBox_grid.Size = new System.Drawing.Size(27, 25);
            this.pictureBox_grid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_grid.TabIndex = 31;
            this.pictureBox_grid.TabStop = false;
            // 
            // crystalButton_gPause
            // 
            this.crystalButton_gPause.AutoEllipsis = true;
            this.crystalButton_gPause.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_gPause.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_gPause.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_gPause.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_gPause.ButtonCornorRadius = 5;
            this.crystalButton_gPause.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_gPause.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_gPause.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_gPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_gPause.IsButtonFoucs = false;
            this.crystalButton_gPause.Location = new System.Drawing.Point(449, 34);
            this.crystalButton_gPause.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_gPause.Name = "crystalButton_gPause";
            this.crystalButton_gPause.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_gPause.TabIndex = 27;
            this.crystalButton_gPause.Text = "开始";
            this.crystalButton_gPause.Transparency = 50;
            this.crystalButton_gPause.UseVisualStyleBackColor = false;
            this.crystalButton_gPause.Click += new System.EventHandler(this.crystalButton_gPause_Click);
            // 
            // label_g100
            // 
            this.label_g100.AutoSize = true;
            this.label_g100.Location = new System.Drawing.Point(375, 52);
            this.label_g100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_g100.Name = "label_g100";
            this.label_g100.Size = new System.Drawing.Size(17, 12);
            this.label_g100.TabIndex = 30;
            this.label_g100.Text = "80";
            // 
            // lbl_gSpeed
            // 
            this.lbl_gSpeed.AutoEllipsis = true;
            this.lbl_gSpeed.Location = new System.Drawing.Point(12, 52);
            this.lbl_gSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_gSpeed.Name = "lbl_gSpeed";
            this.lbl_gSpeed.Size = new System.Drawing.Size(73, 15);
            this.lbl_gSpeed.TabIndex = 28;
            this.lbl_gSpeed.Text = "速度：";
            // 
            // label_GridGrey
            // 
            this.label_GridGrey.AutoSize = true;
            this.label_GridGrey.Location = new System.Drawing.Point(372, 19);
            this.label_GridGrey.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_GridGrey.Name = "label_GridGrey";
            this.label_GridGrey.Size = new System.Drawing.Size(23, 12);
            this.label_GridGrey.TabIndex = 30;
            this.label_GridGrey.Text = "255";
            // 
            // hScrollBar_gGrey
            // 
            this.hScrollBar_gGrey.LargeChange = 1;
            this.hScrollBar_gGrey.Location = new System.Drawing.Point(89, 14);
            this.hScrollBar_gGrey.Maximum = 255;
            this.hScrollBar_gGrey.Name = "hScrollBar_gGrey";
            this.hScrollBar_gGrey.Size = new System.Drawing.Size(279, 17);
            this.hScrollBar_gGrey.TabIndex = 29;
            this.hScrollBar_gGrey.Value = 255;
            this.hScrollBar_gGrey.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_gGrey_Scroll);
            // 
            // hScrollBar_gSpeed
            // 
            this.hScrollBar_gSpeed.LargeChange = 1;
            this.hScrollBar_gSpeed.Location = new System.Drawing.Point(89, 49);
            this.hScrollBar_gSpeed.Minimum = 1;
            this.hScrollBar_gSpeed.Name = "hScrollBar_gSpeed";
            this.hScrollBar_gSpeed.Size = new System.Drawing.Size(279, 17);
            this.hScrollBar_gSpeed.TabIndex = 29;
            this.hScrollBar_gSpeed.Value = 80;
            this.hScrollBar_gSpeed.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_gSpeed_Scroll);
            // 
            // crystalButton_aging
            // 
            this.crystalButton_aging.AutoEllipsis = true;
            this.crystalButton_aging.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_aging.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_aging.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_aging.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_aging.ButtonCornorRadius = 5;
            this.crystalButton_aging.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_aging.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_aging.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_aging.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_aging.IsButtonFoucs = false;
            this.crystalButton_aging.Location = new System.Drawing.Point(539, 66);
            this.crystalButton_aging.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_aging.Name = "crystalButton_aging";
            this.crystalButton_aging.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_aging.TabIndex = 27;
            this.crystalButton_aging.Text = "老化";
            this.crystalButton_aging.Transparency = 50;
            this.crystalButton_aging.UseVisualStyleBackColor = false;
            this.crystalButton_aging.Click += new System.EventHandler(this.crystalButton_aging_Click);
            // 
            // crystalButton_mixTest
            // 
            this.crystalButton_mixTest.AutoEllipsis = true;
            this.crystalButton_mixTest.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_mixTest.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_mixTest.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_mixTest.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_mixTest.ButtonCornorRadius = 5;
            this.crystalButton_mixTest.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_mixTest.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_mixTest.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_mixTest.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_mixTest.IsButtonFoucs = false;
            this.crystalButton_mixTest.Location = new System.Drawing.Point(643, 66);
            this.crystalButton_mixTest.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_mixTest.Name = "crystalButton_mixTest";
            this.crystalButton_mixTest.Size = new System.Drawing.Size(96, 40);
            this.crystalButton_mixTest.TabIndex = 27;
            this.crystalButton_mixTest.Text = "混测";
            this.crystalButton_mixTest.Transparency = 50;
            this.crystalButton_mixTest.UseVisualStyleBackColor = false;
            this.crystalButton_mixTest.Click += new System.EventHandler(this.crystalButton_mixTest_Click);
            // 
            // tabPage_pitch
            // 
            this.tabPage_pitch.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_pitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_pitch.Controls.Add(this.label_PicHelpName);
            this.tabPage_pitch.Controls.Add(this.groupBox_Back);
            this.tabPage_pitch.Controls.Add(this.panel6);
            this.tabPage_pitch.Controls.Add(this.crystalButton_pitch);
            this.tabPage_pitch.Controls.Add(this.crystalButton_pset);
            this.tabPage_pitch.Controls.Add(this.grp_module);
            this.tabPage_pitch.Controls.Add(this.grp_scan);
            this.tabPage_pitch.Controls.Add(this.grp_color);
            this.tabPage_pitch.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pitch.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_pitch.Name = "tabPage_pitch";
            this.tabPage_pitch.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_pitch.Size = new System.Drawing.Size(753, 346);
            this.tabPage_pitch.TabIndex = 4;
            this.tabPage_pitch.Text = "定位";
            this.tabPage_pitch.UseVisualStyleBackColor = true;
            // 
            // label_PicHelpName
            // 
            this.label_PicHelpName.AutoSize = true;
            this.label_PicHelpName.Location = new System.Drawing.Point(26, 163);
            this.label_PicHelpName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_PicHelpName.Name = "label_PicHelpName";
            this.label_PicHelpName.Size = new System.Drawing.Size(53, 12);
            this.label_PicHelpName.TabIndex = 32;
            this.label_PicHelpName.Text = "图片文件";
            this.label_PicHelpName.Visible = false;
            // 
            // groupBox_Back
            // 
            this.groupBox_Back.Controls.Add(this.pictureBox_backpic);
            this.groupBox_Back.Controls.Add(this.radioButton_BackPic);
            this.groupBox_Back.Controls.Add(this.radioButton_backcolor);
            this.groupBox_Back.Enabled = false;
            this.groupBox_Back.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Back.Location = new System.Drawing.Point(111, 134);
            this.groupBox_Back.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Back.Name = "groupBox_Back";
            this.groupBox_Back.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Back.Size = new System.Drawing.Size(433, 55);
            this.groupBox_Back.TabIndex = 31;
            this.groupBox_Back.TabStop = false;
            this.groupBox_Back.Text = "背景";
            // 
            // pictureBox_backpic
            // 
            this.pictureBox_backpic.BackColor = System.Drawing.Color.Black;
            this.pictureBox_backpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_backpic.Location = new System.Drawing.Point(334, 14);
            this.pictureBox_backpic.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_backpic.Name = "pictureBox_backpic";
            this.pictureBox_backpic.Size = new System.Drawing.Size(91, 40);
            this.pictureBox_backpic.TabIndex = 3;
            this.pictureBox_backpic.TabStop = false;
            // 
            // radioButton_BackPic
            // 
            this.radioButton_BackPic.AutoEllipsis = true;
            this.radioButton_BackPic.Location = new System.Drawing.Point(213, 25);
            this.radioButton_BackPic.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_BackPic.Name = "radioButton_BackPic";
            this.radioButton_BackPic.Size = new System.Drawing.Size(113, 20);
            this.radioButton_BackPic.TabIndex = 2;
            this.radioButton_BackPic.TabStop = true;
            this.radioButton_BackPic.Text = "背景图";
            this.radioButton_BackPic.UseVisualStyleBackColor = true;
            this.radioButton_BackPic.Click += new System.EventHandler(this.radioButton_BackPic_Click);
            // 
            // radioButton_backcolor
            // 
            this.radioButton_backcolor.AutoEllipsis = true;
            this.radioButton_backcolor.BackColor = System.Drawing.Color.Black;
            this.radioButton_backcolor.Location = new System.Drawing.Point(11, 25);
            this.radioButton_backcolor.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_backcolor.Name = "radioButton_backcolor";
            this.radioButton_backcolor.Size = new System.Drawing.Size(113, 20);
            this.radioButton_backcolor.TabIndex = 2;
            this.radioButton_backcolor.TabStop = true;
            this.radioButton_backcolor.Text = "背景色";
            this.radioButton_backcolor.UseVisualStyleBackColor = false;
            this.radioButton_backcolor.Click += new System.EventHandler(this.radioButton_backcolor_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton_LR);
            this.panel6.Controls.Add(this.radioButton_RL);
            this.panel6.Location = new System.Drawing.Point(579, 137);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(163, 56);
            this.panel6.TabIndex = 30;
            // 
            // radioButton_LR
            // 
            this.radioButton_LR.AutoEllipsis = true;
            this.radioButton_LR.Checked = true;
            this.radioButton_LR.Location = new System.Drawing.Point(4, 4);
            this.radioButton_LR.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_LR.Name = "radioButton_LR";
            this.radioButton_LR.Size = new System.Drawing.Size(140, 21);
            this.radioButton_LR.TabIndex = 3;
            this.radioButton_LR.TabStop = true;
            this.radioButton_LR.Text = "从左到右";
            this.radioButton_LR.UseVisualStyleBackColor = true;
            this.radioButton_LR.Click += new System.EventHandler(this.radioButton_LR_Click);
            // 
            // radioButton_RL
            // 
            this.radioButton_RL.AutoEllipsis = true;
            this.radioButton_RL.Location = new System.Drawing.Point(4, 30);
            this.radioButton_RL.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_RL.Name = "radioButton_RL";
            this.radioButton_RL.Size = new System.Drawing.Size(140, 21);
            this.radioButton_RL.TabIndex = 3;
            this.radioButton_RL.Text = "从右到左";
            this.radioButton_RL.UseVisualStyleBackColor = true;
            this.radioButton_RL.Click += new System.EventHandler(this.radioButton_RL_Click);
            // 
            // crystalButton_pitch
            // 
            this.crystalButton_pitch.AutoEllipsis = true;
            this.crystalButton_pitch.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pitch.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_pitch.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pitch.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_pitch.ButtonCornorRadius = 5;
            this.crystalButton_pitch.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pitch.ButtonSelectedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_pitch.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_pitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_pitch.IsButtonFoucs = false;
            this.crystalButton_pitch.Location = new System.Drawing.Point(4, 32);
            this.crystalButton_pitch.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_pitch.Name = "crystalButton_pitch";
            this.crystalButton_pitch.Size = new System.Drawing.Size(104, 40);
            this.crystalButton_pitch.TabIndex = 28;
            this.crystalButton_pitch.TabStop = false;
            this.crystalButton_pitch.Text = "定位";
            this.crystalButton_pitch.Transparency = 50;
            this.crystalButton_pitch.UseVisualStyleBackColor = false;
            this.crystalButton_pitch.Click += new System.EventHandler(this.crystalButton_pitch_Click);
            // 
            // crystalButton_pset
            // 
            this.crystalButton_pset.AutoEllipsis = true;
            this.crystalButton_pset.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pset.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_pset.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pset.ButtonClickColor = System.Drawing.Color.OrangeRed;
            this.crystalButton_pset.ButtonCornorRadius = 5;
            this.crystalButton_pset.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_pset.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_pset.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_pset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_pset.IsButtonFoucs = false;
            this.crystalButton_pset.Location = new System.Drawing.Point(4, 102);
            this.crystalButton_pset.Margin = new System.Windows.Forms.Padding(4);
            this.crystalButton_pset.Name = "crystalButton_pset";
            this.crystalButton_pset.Size = new System.Drawing.Size(104, 40);
            this.crystalButton_pset.TabIndex = 29;
            this.crystalButton_pset.TabStop = false;
            this.crystalButton_pset.Text = "高级设置";
            this.crystalButton_pset.Transparency = 50;
            this.crystalButton_pset.UseVisualStyleBackColor = false;
            this.crystalButton_pset.Click += new System.EventHandler(this.crystalButton_pset_Click);
            // 
            // grp_module
            // 
            this.grp_module.Controls.Add(this.lbl_pHeight);
            this.grp_module.Controls.Add(this.lbl_pWidth);
            this.grp_module.Controls.Add(this.numericUpDown_pHeight);
            this.grp_module.Controls.Add(this.numericUpDown_pWidth);
            this.grp_module.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_module.Location = new System.Drawing.Point(116, 8);
            this.grp_module.Margin = new System.Windows.Forms.Padding(4);
            this.grp_module.Name = "grp_module";
            this.grp_module.Padding = new System.Windows.Forms.Padding(4);
            this.grp_module.Size = new System.Drawing.Size(295, 65);
            this.grp_module.TabIndex = 0;
            this.grp_module.TabStop = false;
            this.grp_module.Text = "模块";
            // 
            // lbl_pHeight
            // 
            this.lbl_pHeight.AutoEllipsis = true;
            this.lbl_pHeight.Location = new System.Drawing.Point(151, 34);
            this.lbl_pHeight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pHeight.Name = "lbl_pHeight";
            this.lbl_pHeight.Size = new System.Drawing.Size(77, 15);
            this.lbl_pHeight.TabIndex = 0;
            this.lbl_pHeight.Text = "高度：";
            this.lbl_pHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pWidth
            // 
            this.lbl_pWidth.AutoEllipsis = true;
            this.lbl_pWidth.Location = new System.Drawing.Point(8, 35);
            this.lbl_pWidth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pWidth.Name = "lbl_pWidth";
            this.lbl_pWidth.Size = new System.Drawing.Size(75, 15);
            this.lbl_pWidth.TabIndex = 0;
            this.lbl_pWidth.Text = "宽度：";
            this.lbl_pWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_pHeight
            // 
            this.numericUpDown_pHeight.Location = new System.Drawing.Point(229, 31);
            this.numericUpDown_pHeight.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_pHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_pHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pHeight.Name = "numericUpDown_pHeight";
            this.numericUpDown_pHeight.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_pHeight.TabIndex = 3;
            this.numericUpDown_pHeight.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericUpDown_pHeight.ValueChanged += new System.EventHandler(this.numericUpDown_pHeight_ValueChanged);
            // 
            // numericUpDown_pWidth
            // 
            this.numericUpDown_pWidth.Location = new System.Drawing.Point(87, 31);
            this.numericUpDown_pWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_pWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_pWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pWidth.Name = "numericUpDown_pWidth";
            this.numericUpDown_pWidth.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_pWidth.TabIndex = 3;
            this.numericUpDown_pWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_pWidth.ValueChanged += new System.EventHandler(this.numericUpDown_pWidth_ValueChanged);
            // 
            // grp_scan
            // 
            this.grp_scan.Controls.Add(this.numericUpDown_pCols);
            this.grp_scan.Controls.Add(this.lbl_pCols);
            this.grp_scan.Controls.Add(this.numericUpDown_pRows);
            this.grp_scan.Controls.Add(this.lbl_pRows);
            this.grp_scan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_scan.Location = new System.Drawing.Point(420, 8);
            this.grp_scan.Margin = new System.Windows.Forms.Padding(4);
            this.grp_scan.Name = "grp_scan";
            this.grp_scan.Padding = new System.Windows.Forms.Padding(4);
            this.grp_scan.Size = new System.Drawing.Size(323, 65);
            this.grp_scan.TabIndex = 1;
            this.grp_scan.TabStop = false;
            this.grp_scan.Text = "扫描板带载模块";
            // 
            // numericUpDown_pCols
            // 
            this.numericUpDown_pCols.Location = new System.Drawing.Point(93, 31);
            this.numericUpDown_pCols.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_pCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pCols.Name = "numericUpDown_pCols";
            this.numericUpDown_pCols.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_pCols.TabIndex = 3;
            this.numericUpDown_pCols.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_pCols.ValueChanged += new System.EventHandler(this.numericUpDown_pCols_ValueChanged);
            // 
            // lbl_pCols
            // 
            this.lbl_pCols.AutoEllipsis = true;
            this.lbl_pCols.Location = new System.Drawing.Point(8, 34);
            this.lbl_pCols.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pCols.Name = "lbl_pCols";
            this.lbl_pCols.Size = new System.Drawing.Size(80, 15);
            this.lbl_pCols.TabIndex = 0;
            this.lbl_pCols.Text = "列数：";
            this.lbl_pCols.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_pRows
            // 
            this.numericUpDown_pRows.Location = new System.Drawing.Point(244, 31);
            this.numericUpDown_pRows.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDown_pRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_pRows.Name = "numericUpDown_pRows";
            this.numericUpDown_pRows.Size = new System.Drawing.Size(59, 21);
            this.numericUpDown_pRows.TabIndex = 3;
            this.numericUpDown_pRows.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_pRows.ValueChanged += new System.EventHandler(this.numericUpDown_pRows_ValueChanged);
            // 
            // lbl_pRows
            // 
            this.lbl_pRows.AutoEllipsis = true;
            this.lbl_pRows.Location = new System.Drawing.Point(159, 35);
            this.lbl_pRows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pRows.Name = "lbl_pRows";
            this.lbl_pRows.Size = new System.Drawing.Size(80, 15);
            this.lbl_pRows.TabIndex = 0;
            this.lbl_pRows.Text = "行数：";
            this.lbl_pRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grp_color
            // 
            this.grp_color.Controls.Add(this.btn_ScannerLineClr);
            this.grp_color.Controls.Add(this.buttton_fontColor);
            this.grp_color.Controls.Add(this.btn_ModLineClr);
            this.grp_color.Controls.Add(this.lbl_pScanLine);
            this.grp_color.Controls.Add(this.lbl_pModule);
            this.grp_color.Controls.Add(this.lbl_pFont);
            this.grp_color.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_color.Location = new System.Drawing.Point(116, 78);
            this.grp_color.Margin = new System.Windows.Forms.Padding(4);
            this.grp_color.Name = "grp_color";
            this.grp_color.Padding = new System.Windows.Forms.Padding(4);
            this.grp_color.Size = new System.Drawing.Size(626, 51);
            this.grp_color.TabIndex = 2;
            this.grp_color.TabStop = false;
            this.grp_color.Text = "前景色";
            // 
            // btn_ScannerLineClr
            // 
            this.btn_ScannerLineClr.BackColor = System.Drawing.Color.Cyan;
            this.btn_ScannerLineClr.ForeColor = System.Drawing.Color.Black;
            this.btn_ScannerLineClr.Location = new System.Drawing.Point(508, 19);
            this.btn_ScannerLineClr.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ScannerLineClr.Name = "btn_ScannerLineClr";
            this.btn_ScannerLineClr.Size = new System.Drawing.Size(52, 25);
            this.btn_ScannerLineClr.TabIndex = 1;
            this.btn_ScannerLineClr.UseVisualStyleBackColor = false;
            this.btn_ScannerLineClr.Click += new System.EventHandler(this.btn_ScannerLineClr_Click);
            // 
            // buttton_fontColor
            // 
            this.buttton_fontColor.BackColor = System.Drawing.Color.Yellow;
            this.buttton_fontColor.ForeColor = System.Drawing.Color.Black;
            this.buttton_fontColor.Location = new System.Drawing.Point(124, 19);
            this.buttton_fontColor.Margin = new System.Windows.Forms.Padding(4);
            this.buttton_fontColor.Name = "buttton_fontColor";
            this.buttton_fontColor.Size = new System.Drawing.Size(52, 25);
            this.buttton_fontColor.TabIndex = 29;
            this.buttton_fontColor.UseVisualStyleBackColor = false;
            this.buttton_fontColor.Click += new System.EventHandler(this.btn_fontColor_Click);
            // 
            // btn_ModLineClr
            // 
            this.btn_ModLineClr.BackColor = System.Drawing.Color.Red;
            this.btn_ModLineClr.ForeColor = System.Drawing.Color.Yellow;
            this.btn_ModLineClr.Location = new System.Drawing.Point(316, 18);
            this.btn_ModLineClr.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ModLineClr.Name = "btn_ModLineClr";
            this.btn_ModLineClr.Size = new System.Drawing.Size(52, 25);
            this.btn_ModLineClr.TabIndex = 1;
            this.btn_ModLineClr.UseVisualStyleBackColor = false;
            this.btn_ModLineClr.Click += new System.EventHandler(this.btn_ModLineClr_Click);
            // 
            // lbl_pScanLine
            // 
            this.lbl_pScanLine.AutoEllipsis = true;
            this.lbl_pScanLine.Location = new System.Drawing.Point(401, 10);
            this.lbl_pScanLine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pScanLine.Name = "lbl_pScanLine";
            this.lbl_pScanLine.Size = new System.Drawing.Size(107, 40);
            this.lbl_pScanLine.TabIndex = 0;
            this.lbl_pScanLine.Text = "扫描板线：";
            this.lbl_pScanLine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pModule
            // 
            this.lbl_pModule.AutoEllipsis = true;
            this.lbl_pModule.Location = new System.Drawing.Point(205, 10);
            this.lbl_pModule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pModule.Name = "lbl_pModule";
            this.lbl_pModule.Size = new System.Drawing.Size(107, 40);
            this.lbl_pModule.TabIndex = 0;
            this.lbl_pModule.Text = "模块线：";
            this.lbl_pModule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_pFont
            // 
            this.lbl_pFont.AutoEllipsis = true;
            this.lbl_pFont.Location = new System.Drawing.Point(9, 10);
            this.lbl_pFont.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_pFont.Name = "lbl_pFont";
            this.lbl_pFont.Size = new System.Drawing.Size(107, 40);
            this.lbl_pFont.TabIndex = 0;
            this.lbl_pFont.Text = "字体：";
            this.lbl_pFont.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage_help
            // 
            this.tabPage_help.BackgroundImage = global::SyveTra.UI.Properties.Resources.toolBarBack;
            this.tabPage_help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage_help.Controls.Add(this.label_info);
            this.tabPage_help.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_help.Location = new System.Drawing.Point(4, 22);
            this.tabPage_help.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_help.Name = "tabPage_help";
            this.tabPage_help.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_help.Size = new System.Drawing.Size(753, 346);
            this.tabPage_help.TabIndex = 6;
            this.tabPage_help.Text = "帮助";
            this.tabPage_help.UseVisualStyleBackColor = true;
            // 
            // label_info
            // 
            this.label_info.AutoSize = true;
            this.label_info.BackColor = System.Drawing.Color.Transparent;
            this.label_info.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_info.ForeColor = System.Drawing.Color.Black;
            this.label_info.Location = new System.Drawing.Point(8, 16);
            this.label_info.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.label_info.Name = "label_info";
            this.label_info.Size = new System.Drawing.Size(208, 156);
            this.label_info.TabIndex = 4;
            this.label_info.Text = "[Home]:显示/隐藏窗口右下角处提示\r\n[End]:显示/隐藏窗口中心处提示\r\n[PageUp]:功能向下切换\r\n[PageDown]:功能向上切换\r\n[Shift+↑↓←" +
    "→]:窗口大小\r\n[Ctrl+↑↓←→]:窗口位置\r\n[↑↓←→]:灰度调节\r\n[Insert]:自动增加灰度\r\n[Delete]:自动减少灰度\r\n[Shift+H]:显示/隐藏窗口\r\n[Alt" +
    "l+↑↓←→]:光标位置\r\n";
            this.label_info.UseCompatibleTextRendering = true;
            // 
            // LEDDispTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tab_debug);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LEDDispTest";
            this.Size = new System.Drawing.Size(761, 372);
            this.tabPage_testSelf.ResumeLayout(false);
            this.grp_cfig.ResumeLayout(false);
            this.grp_test.ResumeLayout(false);
            this.tabPage_About.ResumeLayout(false);
            this.tabPage_About.PerformLayout();
            this.tab_debug.ResumeLayout(false);
            this.tabPage_form.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fY)).EndInit();
            this.tabPage_pureColor.ResumeLayout(false);
            this.groupBox_cline.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_pureManual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cManal)).EndInit();
            this.panel_pureAuto.ResumeLayout(false);
            this.panel_pureAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_autoCurGrey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_cline)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabPage_cline.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox_Gradient.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBox_GradientDirection.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.groupBox_move.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox_scale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multiple)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPage_grid.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox_multi.ResumeLayout(false);
            this.groubox_gridGreySpeed.ResumeLayout(false);
            this.groubox_gridGreySpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_grid)).EndInit();
            this.tabPage_pitch.ResumeLayout(false);
            this.tabPage_pitch.PerformLayout();
            this.groupBox_Back.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_backpic)).EndInit();
            this.panel6.ResumeLayout(false);
            this.grp_module.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pWidth)).EndInit();
            this.grp_scan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_pRows)).EndInit();
            this.grp_color.ResumeLayout(false);
            this.tabPage_help.ResumeLayout(false);
            this.tabPage_help.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
