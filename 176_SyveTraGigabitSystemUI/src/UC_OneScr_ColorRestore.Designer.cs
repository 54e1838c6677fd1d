using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
namespace SyveTra.GigabitSystem.UI
{
    partial class UC_OneScr_ColorRestore
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ILEDDisplayInfo _displayInfo = null;
        private string _selectedPortName = "";
        private ILCTServerBaseProxy _serverProxy = null;
        private string _scrName = "";
        private UC_OneScr_ColorRestore_VM _viewModel = null;
        private BindingSource _originalBs = new BindingSource();
        private BindingSource _targetBs = new BindingSource();
        private bool _isResettingUI = false;
        /// <summary>
        /// 当前控件显示信息，由于当前控件集成到包括Matrix中，所以添加该信息
        /// </summary>
        public ILEDDisplayInfo DisplayInfo
        {
            set
            {
                _displayInfo = value;
                _viewModel.DisplayInfo = new System.Collections.Generic.List<ILEDDisplayInfo> { this._displayInfo };
            }
            get
            {
                return _displayInfo;
            }
        }
        /// <summary>
        /// 当前通讯端口
        /// </summary>
        public string SelectedProtName
        {
            set
            {
                _selectedPortName = value;
                _viewModel.SelectedPortName = _selectedPortName;
            }
            get
            {
                return _selectedPortName;
            }
        }

        /// <summary>
        /// 和服务端的通讯代理类
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
                _viewModel.ServerProxy = _serverProxy;
            }
            get
            {
                return _serverProxy;
            }
        }

        public string ScrName
        {
            set
            {
                _scrName = value;
            }
            get
            {
                return _scrName;
            }
        }
        /// <summary>
        /// 通信信息事件
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;

        private void NotifyCommunicateMsg(object sender, OutPutCommunicateInfoEventArgs args)
        {
            if (VMCommunicateMsgEvent != null)
            {
                VMCommunicateMsgEvent(sender, args);
            }
        }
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_RGBCIEType = new System.Windows.Forms.Panel();
            this.rb_Custom = new System.Windows.Forms.RadioButton();
            this.rb_NTSC = new System.Windows.Forms.RadioButton();
            this.rb_PAL = new System.Windows.Forms.RadioButton();
            this.groupPanel_target = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tb_tg_white_lum = new System.Windows.Forms.TextBox();
            this.targetWhiteBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_tg_white_cy = new System.Windows.Forms.TextBox();
            this.tb_tg_white_cx = new System.Windows.Forms.TextBox();
            this.label_targetWhite = new System.Windows.Forms.Label();
            this.tb_tg_blue_lum = new System.Windows.Forms.TextBox();
            this.targetBlueBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_tg_blue_cy = new System.Windows.Forms.TextBox();
            this.tb_tg_blue_cx = new System.Windows.Forms.TextBox();
            this.tb_tg_green_lum = new System.Windows.Forms.TextBox();
            this.targetGreenBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_tg_green_cy = new System.Windows.Forms.TextBox();
            this.tb_tg_green_cx = new System.Windows.Forms.TextBox();
            this.tb_tg_red_lum = new System.Windows.Forms.TextBox();
            this.targetRedBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_tg_red_cy = new System.Windows.Forms.TextBox();
            this.tb_tg_red_cx = new System.Windows.Forms.TextBox();
            this.label_target_lum = new System.Windows.Forms.Label();
            this.label_target_Cy = new System.Windows.Forms.Label();
            this.label_target_Cx = new System.Windows.Forms.Label();
            this.label_targetBlue = new System.Windows.Forms.Label();
            this.label_targetGreen = new System.Windows.Forms.Label();
            this.label_targetRed = new System.Windows.Forms.Label();
            this.groupPanel_original = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tb_or_white_lum = new System.Windows.Forms.TextBox();
            this.originalWhiteBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_or_white_cy = new System.Windows.Forms.TextBox();
            this.tb_or_white_cx = new System.Windows.Forms.TextBox();
            this.label_originalWhite = new System.Windows.Forms.Label();
            this.tb_or_blue_lum = new System.Windows.Forms.TextBox();
            this.originalBlueBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_or_blue_cy = new System.Windows.Forms.TextBox();
            this.tb_or_blue_cx = new System.Windows.Forms.TextBox();
            this.tb_or_green_lum = new System.Windows.Forms.TextBox();
            this.originalGreenBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_or_green_cy = new System.Windows.Forms.TextBox();
            this.tb_or_green_cx = new System.Windows.Forms.TextBox();
            this.tb_or_red_lum = new System.Windows.Forms.TextBox();
            this.originalRedBs = new System.Windows.Forms.BindingSource(this.components);
            this.tb_or_red_cy = new System.Windows.Forms.TextBox();
            this.tb_or_red_cx = new System.Windows.Forms.TextBox();
            this.label_original_lum = new System.Windows.Forms.Label();
            this.label_original_cy = new System.Windows.Forms.Label();
            this.label_original_cx = new System.Windows.Forms.Label();
            this.label_originalBlue = new System.Windows.Forms.Label();
            this.label_originalGreen = new System.Windows.Forms.Label();
            this.label_originalRed = new System.Windows.Forms.Label();
            this.panel_operation = new System.Windows.Forms.Panel();
            this.panel_hwOperation = new System.Windows.Forms.Panel();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.checkBox_enableColorRestore = new System.Windows.Forms.CheckBox();
            this.crystalButton_send = new Nova.Control.CrystalButton();
            this.crystalButton_refresh = new Nova.Control.CrystalButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.colorGamut_colorAdjust = new Nova.Control.ColorGamut.ColorGamut();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_RGBCIEType.SuspendLayout();
            this.groupPanel_target.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetWhiteBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetBlueBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetGreenBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetRedBs)).BeginInit();
            this.groupPanel_original.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).BeginInit();
            this.panel_operation.SuspendLayout();
            this.panel_hwOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Controls.Add(this.panel_RGBCIEType, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.groupPanel_target, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupPanel_original, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_operation, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.colorGamut_colorAdjust, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(918, 549);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_RGBCIEType
            // 
            this.panel_RGBCIEType.Controls.Add(this.rb_Custom);
            this.panel_RGBCIEType.Controls.Add(this.rb_NTSC);
            this.panel_RGBCIEType.Controls.Add(this.rb_PAL);
            this.panel_RGBCIEType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_RGBCIEType.Location = new System.Drawing.Point(569, 401);
            this.panel_RGBCIEType.Name = "panel_RGBCIEType";
            this.panel_RGBCIEType.Size = new System.Drawing.Size(346, 34);
            this.panel_RGBCIEType.TabIndex = 10;
            // 
            // rb_Custom
            // 
            this.rb_Custom.AutoSize = true;
            this.rb_Custom.Location = new System.Drawing.Point(214, 9);
            this.rb_Custom.Name = "rb_Custom";
            this.rb_Custom.Size = new System.Drawing.Size(59, 16);
            this.rb_Custom.TabIndex = 26;
            this.rb_Custom.Text = "Custom";
            this.rb_Custom.UseVisualStyleBackColor = true;
            this.rb_Custom.Click += new System.EventHandler(this.rb_ColorRestoreType_Click);
            // 
            // rb_NTSC
            // 
            this.rb_NTSC.AutoSize = true;
            this.rb_NTSC.Location = new System.Drawing.Point(112, 9);
            this.rb_NTSC.Name = "rb_NTSC";
            this.rb_NTSC.Size = new System.Drawing.Size(47, 16);
            this.rb_NTSC.TabIndex = 25;
            this.rb_NTSC.Text = "NTSC";
            this.rb_NTSC.UseVisualStyleBackColor = true;
            this.rb_NTSC.Click += new System.EventHandler(this.rb_ColorRestoreType_Click);
            // 
            // rb_PAL
            // 
            this.rb_PAL.AutoSize = true;
            this.rb_PAL.Checked = true;
            this.rb_PAL.Location = new System.Drawing.Point(16, 9);
            this.rb_PAL.Name = "rb_PAL";
            this.rb_PAL.Size = new System.Drawing.Size(41, 16);
            this.rb_PAL.TabIndex = 24;
            this.rb_PAL.TabStop = true;
            this.rb_PAL.Text = "PAL";
            this.rb_PAL.UseVisualStyleBackColor = true;
            this.rb_PAL.Click += new System.EventHandler(this.rb_ColorRestoreType_Click);
            // 
            // groupPanel_target
            // 
            this.groupPanel_target.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel_target.Style.BackColorGradientAngle = 90;
            this.groupPanel_target.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel_target.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_target.Style.BorderBottomWidth = 1;
            this.groupPanel_target.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_target.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_target.Style.BorderLeftWidth = 1;
            this.groupPanel_target.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_target.Style.BorderRightWidth = 1;
            this.groupPanel_target.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_target.Style.BorderTopWidth = 1;
            this.groupPanel_target.Style.CornerDiameter = 4;
            this.groupPanel_target.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_target.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_target.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel_target.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_target.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_target.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_target.Controls.Add(this.tb_tg_white_lum);
            this.groupPanel_target.Controls.Add(this.tb_tg_white_cy);
            this.groupPanel_target.Controls.Add(this.tb_tg_white_cx);
            this.groupPanel_target.Controls.Add(this.label_targetWhite);
            this.groupPanel_target.Controls.Add(this.tb_tg_blue_lum);
            this.groupPanel_target.Controls.Add(this.tb_tg_blue_cy);
            this.groupPanel_target.Controls.Add(this.tb_tg_blue_cx);
            this.groupPanel_target.Controls.Add(this.tb_tg_green_lum);
            this.groupPanel_target.Controls.Add(this.tb_tg_green_cy);
            this.groupPanel_target.Controls.Add(this.tb_tg_green_cx);
            this.groupPanel_target.Controls.Add(this.tb_tg_red_lum);
            this.groupPanel_target.Controls.Add(this.tb_tg_red_cy);
            this.groupPanel_target.Controls.Add(this.tb_tg_red_cx);
            this.groupPanel_target.Controls.Add(this.label_target_lum);
            this.groupPanel_target.Controls.Add(this.label_target_Cy);
            this.groupPanel_target.Controls.Add(this.label_target_Cx);
            this.groupPanel_target.Controls.Add(this.label_targetBlue);
            this.groupPanel_target.Controls.Add(this.label_targetGreen);
            this.groupPanel_target.Controls.Add(this.label_targetRed);
            this.groupPanel_target.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel_target.Location = new System.Drawing.Point(569, 227);
            this.groupPanel_target.Name = "groupPanel_target";
            this.groupPanel_target.Size = new System.Drawing.Size(346, 168);
            this.groupPanel_target.TabIndex = 9;
            this.groupPanel_target.Text = "目标色域";
            // 
            // tb_tg_white_lum
            // 
            this.tb_tg_white_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetWhiteBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_white_lum.Enabled = false;
            this.tb_tg_white_lum.Location = new System.Drawing.Point(251, 115);
            this.tb_tg_white_lum.Name = "tb_tg_white_lum";
            this.tb_tg_white_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_white_lum.TabIndex = 23;
            // 
            // targetWhiteBs
            // 
            this.targetWhiteBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_tg_white_cy
            // 
            this.tb_tg_white_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetWhiteBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_white_cy.Location = new System.Drawing.Point(167, 115);
            this.tb_tg_white_cy.Name = "tb_tg_white_cy";
            this.tb_tg_white_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_white_cy.TabIndex = 22;
            // 
            // tb_tg_white_cx
            // 
            this.tb_tg_white_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetWhiteBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_white_cx.Location = new System.Drawing.Point(85, 115);
            this.tb_tg_white_cx.Name = "tb_tg_white_cx";
            this.tb_tg_white_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_white_cx.TabIndex = 21;
            // 
            // label_targetWhite
            // 
            this.label_targetWhite.AutoSize = true;
            this.label_targetWhite.BackColor = System.Drawing.Color.Transparent;
            this.label_targetWhite.Location = new System.Drawing.Point(26, 121);
            this.label_targetWhite.Name = "label_targetWhite";
            this.label_targetWhite.Size = new System.Drawing.Size(29, 12);
            this.label_targetWhite.TabIndex = 30;
            this.label_targetWhite.Text = "白：";
            // 
            // tb_tg_blue_lum
            // 
            this.tb_tg_blue_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetBlueBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_blue_lum.Enabled = false;
            this.tb_tg_blue_lum.Location = new System.Drawing.Point(251, 87);
            this.tb_tg_blue_lum.Name = "tb_tg_blue_lum";
            this.tb_tg_blue_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_blue_lum.TabIndex = 20;
            // 
            // targetBlueBs
            // 
            this.targetBlueBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_tg_blue_cy
            // 
            this.tb_tg_blue_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetBlueBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_blue_cy.Location = new System.Drawing.Point(167, 87);
            this.tb_tg_blue_cy.Name = "tb_tg_blue_cy";
            this.tb_tg_blue_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_blue_cy.TabIndex = 19;
            // 
            // tb_tg_blue_cx
            // 
            this.tb_tg_blue_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetBlueBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_blue_cx.Location = new System.Drawing.Point(85, 87);
            this.tb_tg_blue_cx.Name = "tb_tg_blue_cx";
            this.tb_tg_blue_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_blue_cx.TabIndex = 18;
            // 
            // tb_tg_green_lum
            // 
            this.tb_tg_green_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetGreenBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_green_lum.Enabled = false;
            this.tb_tg_green_lum.Location = new System.Drawing.Point(251, 59);
            this.tb_tg_green_lum.Name = "tb_tg_green_lum";
            this.tb_tg_green_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_green_lum.TabIndex = 17;
            // 
            // targetGreenBs
            // 
            this.targetGreenBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_tg_green_cy
            // 
            this.tb_tg_green_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetGreenBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_green_cy.Location = new System.Drawing.Point(167, 59);
            this.tb_tg_green_cy.Name = "tb_tg_green_cy";
            this.tb_tg_green_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_green_cy.TabIndex = 16;
            // 
            // tb_tg_green_cx
            // 
            this.tb_tg_green_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetGreenBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_green_cx.Location = new System.Drawing.Point(85, 59);
            this.tb_tg_green_cx.Name = "tb_tg_green_cx";
            this.tb_tg_green_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_green_cx.TabIndex = 15;
            // 
            // tb_tg_red_lum
            // 
            this.tb_tg_red_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetRedBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_red_lum.Enabled = false;
            this.tb_tg_red_lum.Location = new System.Drawing.Point(251, 31);
            this.tb_tg_red_lum.Name = "tb_tg_red_lum";
            this.tb_tg_red_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_red_lum.TabIndex = 14;
            // 
            // targetRedBs
            // 
            this.targetRedBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_tg_red_cy
            // 
            this.tb_tg_red_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetRedBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_red_cy.Location = new System.Drawing.Point(167, 31);
            this.tb_tg_red_cy.Name = "tb_tg_red_cy";
            this.tb_tg_red_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_red_cy.TabIndex = 13;
            // 
            // tb_tg_red_cx
            // 
            this.tb_tg_red_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.targetRedBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_tg_red_cx.Location = new System.Drawing.Point(85, 31);
            this.tb_tg_red_cx.Name = "tb_tg_red_cx";
            this.tb_tg_red_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_tg_red_cx.TabIndex = 12;
            // 
            // label_target_lum
            // 
            this.label_target_lum.AutoSize = true;
            this.label_target_lum.BackColor = System.Drawing.Color.Transparent;
            this.label_target_lum.Location = new System.Drawing.Point(258, 13);
            this.label_target_lum.Name = "label_target_lum";
            this.label_target_lum.Size = new System.Drawing.Size(23, 12);
            this.label_target_lum.TabIndex = 20;
            this.label_target_lum.Text = "Lum";
            // 
            // label_target_Cy
            // 
            this.label_target_Cy.AutoSize = true;
            this.label_target_Cy.BackColor = System.Drawing.Color.Transparent;
            this.label_target_Cy.Location = new System.Drawing.Point(178, 13);
            this.label_target_Cy.Name = "label_target_Cy";
            this.label_target_Cy.Size = new System.Drawing.Size(17, 12);
            this.label_target_Cy.TabIndex = 19;
            this.label_target_Cy.Text = "Cy";
            // 
            // label_target_Cx
            // 
            this.label_target_Cx.AutoSize = true;
            this.label_target_Cx.BackColor = System.Drawing.Color.Transparent;
            this.label_target_Cx.Location = new System.Drawing.Point(98, 13);
            this.label_target_Cx.Name = "label_target_Cx";
            this.label_target_Cx.Size = new System.Drawing.Size(17, 12);
            this.label_target_Cx.TabIndex = 18;
            this.label_target_Cx.Text = "Cx";
            // 
            // label_targetBlue
            // 
            this.label_targetBlue.AutoSize = true;
            this.label_targetBlue.BackColor = System.Drawing.Color.Transparent;
            this.label_targetBlue.Location = new System.Drawing.Point(26, 93);
            this.label_targetBlue.Name = "label_targetBlue";
            this.label_targetBlue.Size = new System.Drawing.Size(29, 12);
            this.label_targetBlue.TabIndex = 17;
            this.label_targetBlue.Text = "蓝：";
            // 
            // label_targetGreen
            // 
            this.label_targetGreen.AutoSize = true;
            this.label_targetGreen.BackColor = System.Drawing.Color.Transparent;
            this.label_targetGreen.Location = new System.Drawing.Point(26, 65);
            this.label_targetGreen.Name = "label_targetGreen";
            this.label_targetGreen.Size = new System.Drawing.Size(29, 12);
            this.label_targetGreen.TabIndex = 16;
            this.label_targetGreen.Text = "绿：";
            // 
            // label_targetRed
            // 
            this.label_targetRed.AutoSize = true;
            this.label_targetRed.BackColor = System.Drawing.Color.Transparent;
            this.label_targetRed.Location = new System.Drawing.Point(26, 37);
            this.label_targetRed.Name = "label_targetRed";
            this.label_targetRed.Size = new System.Drawing.Size(29, 12);
            this.label_targetRed.TabIndex = 15;
            this.label_targetRed.Text = "红：";
            // 
            // groupPanel_original
            // 
            this.groupPanel_original.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel_original.Style.BackColorGradientAngle = 90;
            this.groupPanel_original.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel_original.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_original.Style.BorderBottomWidth = 1;
            this.groupPanel_original.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_original.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_original.Style.BorderLeftWidth = 1;
            this.groupPanel_original.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_original.Style.BorderRightWidth = 1;
            this.groupPanel_original.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_original.Style.BorderTopWidth = 1;
            this.groupPanel_original.Style.CornerDiameter = 4;
            this.groupPanel_original.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_original.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_original.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel_original.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_original.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_original.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_original.Controls.Add(this.tb_or_white_lum);
            this.groupPanel_original.Controls.Add(this.tb_or_white_cy);
            this.groupPanel_original.Controls.Add(this.tb_or_white_cx);
            this.groupPanel_original.Controls.Add(this.label_originalWhite);
            this.groupPanel_original.Controls.Add(this.tb_or_blue_lum);
            this.groupPanel_original.Controls.Add(this.tb_or_blue_cy);
            this.groupPanel_original.Controls.Add(this.tb_or_blue_cx);
            this.groupPanel_original.Controls.Add(this.tb_or_green_lum);
            this.groupPanel_original.Controls.Add(this.tb_or_green_cy);
            this.groupPanel_original.Controls.Add(this.tb_or_green_cx);
            this.groupPanel_original.Controls.Add(this.tb_or_red_lum);
            this.groupPanel_original.Controls.Add(this.tb_or_red_cy);
            this.groupPanel_original.Controls.Add(this.tb_or_red_cx);
            this.groupPanel_original.Controls.Add(this.label_original_lum);
            this.groupPanel_original.Controls.Add(this.label_original_cy);
            this.groupPanel_original.Controls.Add(this.label_original_cx);
            this.groupPanel_original.Controls.Add(this.label_originalBlue);
            this.groupPanel_original.Controls.Add(this.label_originalGreen);
            this.groupPanel_original.Controls.Add(this.label_originalRed);
            this.groupPanel_original.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel_original.Location = new System.Drawing.Point(569, 33);
            this.groupPanel_original.Name = "groupPanel_original";
            this.groupPanel_original.Size = new System.Drawing.Size(346, 168);
            this.groupPanel_original.TabIndex = 4;
            this.groupPanel_original.Text = "原始色域";
            // 
            // tb_or_white_lum
            // 
            this.tb_or_white_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalWhiteBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_white_lum.Enabled = false;
            this.tb_or_white_lum.Location = new System.Drawing.Point(258, 113);
            this.tb_or_white_lum.Name = "tb_or_white_lum";
            this.tb_or_white_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_or_white_lum.TabIndex = 11;
            // 
            // originalWhiteBs
            // 
            this.originalWhiteBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_or_white_cy
            // 
            this.tb_or_white_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalWhiteBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_white_cy.Enabled = false;
            this.tb_or_white_cy.Location = new System.Drawing.Point(174, 113);
            this.tb_or_white_cy.Name = "tb_or_white_cy";
            this.tb_or_white_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_or_white_cy.TabIndex = 10;
            // 
            // tb_or_white_cx
            // 
            this.tb_or_white_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalWhiteBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_white_cx.Enabled = false;
            this.tb_or_white_cx.Location = new System.Drawing.Point(92, 113);
            this.tb_or_white_cx.Name = "tb_or_white_cx";
            this.tb_or_white_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_or_white_cx.TabIndex = 9;
            // 
            // label_originalWhite
            // 
            this.label_originalWhite.AutoSize = true;
            this.label_originalWhite.BackColor = System.Drawing.Color.Transparent;
            this.label_originalWhite.Location = new System.Drawing.Point(33, 119);
            this.label_originalWhite.Name = "label_originalWhite";
            this.label_originalWhite.Size = new System.Drawing.Size(29, 12);
            this.label_originalWhite.TabIndex = 15;
            this.label_originalWhite.Text = "白：";
            // 
            // tb_or_blue_lum
            // 
            this.tb_or_blue_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalBlueBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_blue_lum.Location = new System.Drawing.Point(258, 85);
            this.tb_or_blue_lum.Name = "tb_or_blue_lum";
            this.tb_or_blue_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_or_blue_lum.TabIndex = 8;
            // 
            // originalBlueBs
            // 
            this.originalBlueBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_or_blue_cy
            // 
            this.tb_or_blue_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalBlueBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_blue_cy.Location = new System.Drawing.Point(174, 85);
            this.tb_or_blue_cy.Name = "tb_or_blue_cy";
            this.tb_or_blue_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_or_blue_cy.TabIndex = 7;
            // 
            // tb_or_blue_cx
            // 
            this.tb_or_blue_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalBlueBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_blue_cx.Location = new System.Drawing.Point(92, 85);
            this.tb_or_blue_cx.Name = "tb_or_blue_cx";
            this.tb_or_blue_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_or_blue_cx.TabIndex = 6;
            // 
            // tb_or_green_lum
            // 
            this.tb_or_green_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalGreenBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_green_lum.Location = new System.Drawing.Point(258, 57);
            this.tb_or_green_lum.Name = "tb_or_green_lum";
            this.tb_or_green_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_or_green_lum.TabIndex = 5;
            // 
            // originalGreenBs
            // 
            this.originalGreenBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_or_green_cy
            // 
            this.tb_or_green_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalGreenBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_green_cy.Location = new System.Drawing.Point(174, 57);
            this.tb_or_green_cy.Name = "tb_or_green_cy";
            this.tb_or_green_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_or_green_cy.TabIndex = 4;
            // 
            // tb_or_green_cx
            // 
            this.tb_or_green_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalGreenBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_green_cx.Location = new System.Drawing.Point(92, 57);
            this.tb_or_green_cx.Name = "tb_or_green_cx";
            this.tb_or_green_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_or_green_cx.TabIndex = 3;
            // 
            // tb_or_red_lum
            // 
            this.tb_or_red_lum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalRedBs, "Y", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_red_lum.Location = new System.Drawing.Point(258, 29);
            this.tb_or_red_lum.Name = "tb_or_red_lum";
            this.tb_or_red_lum.Size = new System.Drawing.Size(64, 21);
            this.tb_or_red_lum.TabIndex = 2;
            // 
            // originalRedBs
            // 
            this.originalRedBs.DataSource = typeof(SyveTra.GigabitSystem.Common.CIEValue);
            // 
            // tb_or_red_cy
            // 
            this.tb_or_red_cy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalRedBs, "Cy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_red_cy.Location = new System.Drawing.Point(174, 29);
            this.tb_or_red_cy.Name = "tb_or_red_cy";
            this.tb_or_red_cy.Size = new System.Drawing.Size(64, 21);
            this.tb_or_red_cy.TabIndex = 1;
            // 
            // tb_or_red_cx
            // 
            this.tb_or_red_cx.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.originalRedBs, "Cx", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
            this.tb_or_red_cx.Location = new System.Drawing.Point(92, 29);
            this.tb_or_red_cx.Name = "tb_or_red_cx";
            this.tb_or_red_cx.Size = new System.Drawing.Size(64, 21);
            this.tb_or_red_cx.TabIndex = 0;
            // 
            // label_original_lum
            // 
            this.label_original_lum.AutoSize = true;
            this.label_original_lum.BackColor = System.Drawing.Color.Transparent;
            this.label_original_lum.Location = new System.Drawing.Point(265, 9);
            this.label_original_lum.Name = "label_original_lum";
            this.label_original_lum.Size = new System.Drawing.Size(23, 12);
            this.label_original_lum.TabIndex = 5;
            this.label_original_lum.Text = "Lum";
            // 
            // label_original_cy
            // 
            this.label_original_cy.AutoSize = true;
            this.label_original_cy.BackColor = System.Drawing.Color.Transparent;
            this.label_original_cy.Location = new System.Drawing.Point(185, 9);
            this.label_original_cy.Name = "label_original_cy";
            this.label_original_cy.Size = new System.Drawing.Size(17, 12);
            this.label_original_cy.TabIndex = 4;
            this.label_original_cy.Text = "Cy";
            // 
            // label_original_cx
            // 
            this.label_original_cx.AutoSize = true;
            this.label_original_cx.BackColor = System.Drawing.Color.Transparent;
            this.label_original_cx.Location = new System.Drawing.Point(105, 9);
            this.label_original_cx.Name = "label_original_cx";
            this.label_original_cx.Size = new System.Drawing.Size(17, 12);
            this.label_original_cx.TabIndex = 3;
            this.label_original_cx.Text = "Cx";
            // 
            // label_originalBlue
            // 
            this.label_originalBlue.AutoSize = true;
            this.label_originalBlue.BackColor = System.Drawing.Color.Transparent;
            this.label_originalBlue.Location = new System.Drawing.Point(33, 91);
            this.label_originalBlue.Name = "label_originalBlue";
            this.label_originalBlue.Size = new System.Drawing.Size(29, 12);
            this.label_originalBlue.TabIndex = 2;
            this.label_originalBlue.Text = "蓝：";
            // 
            // label_originalGreen
            // 
            this.label_originalGreen.AutoSize = true;
            this.label_originalGreen.BackColor = System.Drawing.Color.Transparent;
            this.label_originalGreen.Location = new System.Drawing.Point(33, 63);
            this.label_originalGreen.Name = "label_originalGreen";
            this.label_originalGreen.Size = new System.Drawing.Size(29, 12);
            this.label_originalGreen.TabIndex = 1;
            this.label_originalGreen.Text = "绿：";
            // 
            // label_originalRed
            // 
            this.label_originalRed.AutoSize = true;
            this.label_originalRed.BackColor = System.Drawing.Color.Transparent;
            this.label_originalRed.Location = new System.Drawing.Point(33, 35);
            this.label_originalRed.Name = "label_originalRed";
            this.label_originalRed.Size = new System.Drawing.Size(29, 12);
            this.label_originalRed.TabIndex = 0;
            this.label_originalRed.Text = "红：";
            // 
            // panel_operation
            // 
            this.panel_operation.Controls.Add(this.panel_hwOperation);
            this.panel_operation.Controls.Add(this.crystalButton_refresh);
            this.panel_operation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_operation.Location = new System.Drawing.Point(569, 441);
            this.panel_operation.Name = "panel_operation";
            this.panel_operation.Size = new System.Drawing.Size(346, 105);
            this.panel_operation.TabIndex = 7;
            // 
            // panel_hwOperation
            // 
            this.panel_hwOperation.Controls.Add(this.crystalButton_saveToHW);
            this.panel_hwOperation.Controls.Add(this.checkBox_enableColorRestore);
            this.panel_hwOperation.Controls.Add(this.crystalButton_send);
            this.panel_hwOperation.Location = new System.Drawing.Point(3, 2);
            this.panel_hwOperation.Name = "panel_hwOperation";
            this.panel_hwOperation.Size = new System.Drawing.Size(200, 100);
            this.panel_hwOperation.TabIndex = 12;
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_saveToHW.AutoEllipsis = true;
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 5;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(105, 56);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_saveToHW.TabIndex = 29;
            this.crystalButton_saveToHW.Text = "保存到硬件";
            this.crystalButton_saveToHW.Transparency = ((byte)(50));
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // checkBox_enableColorRestore
            // 
            this.checkBox_enableColorRestore.AutoSize = true;
            this.checkBox_enableColorRestore.Location = new System.Drawing.Point(8, 17);
            this.checkBox_enableColorRestore.Name = "checkBox_enableColorRestore";
            this.checkBox_enableColorRestore.Size = new System.Drawing.Size(96, 16);
            this.checkBox_enableColorRestore.TabIndex = 27;
            this.checkBox_enableColorRestore.Text = "启用色彩还原";
            this.checkBox_enableColorRestore.UseVisualStyleBackColor = true;
            // 
            // crystalButton_send
            // 
            this.crystalButton_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_send.AutoEllipsis = true;
            this.crystalButton_send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_send.ButtonCornorRadius = 5;
            this.crystalButton_send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_send.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_send.IsButtonFoucs = false;
            this.crystalButton_send.Location = new System.Drawing.Point(8, 56);
            this.crystalButton_send.Name = "crystalButton_send";
            this.crystalButton_send.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_send.TabIndex = 28;
            this.crystalButton_send.Text = "发送";
            this.crystalButton_send.Transparency = ((byte)(50));
            this.crystalButton_send.UseVisualStyleBackColor = false;
            this.crystalButton_send.Click += new System.EventHandler(this.crystalButton_send_Click);
            // 
            // crystalButton_refresh
            // 
            this.crystalButton_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_refresh.AutoEllipsis = true;
            this.crystalButton_refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_refresh.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_refresh.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refresh.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_refresh.ButtonCornorRadius = 5;
            this.crystalButton_refresh.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_refresh.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_refresh.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_refresh.IsButtonFoucs = false;
            this.crystalButton_refresh.Location = new System.Drawing.Point(250, 58);
            this.crystalButton_refresh.Name = "crystalButton_refresh";
            this.crystalButton_refresh.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_refresh.TabIndex = 30;
            this.crystalButton_refresh.Text = "刷新";
            this.crystalButton_refresh.Transparency = ((byte)(50));
            this.crystalButton_refresh.UseVisualStyleBackColor = false;
            this.crystalButton_refresh.Click += new System.EventHandler(this.crystalButton_refresh_Click);
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(912, 24);
            this.panel3.TabIndex = 8;
            // 
            // colorGamut_colorAdjust
            // 
            this.colorGamut_colorAdjust.DragType = Nova.Control.ColorGamut.ColorGamut.ControlDragType.None;
            this.colorGamut_colorAdjust.IsDrawColorTempertureValue = true;
            this.colorGamut_colorAdjust.Location = new System.Drawing.Point(3, 33);
            this.colorGamut_colorAdjust.MouserHoverColor = System.Drawing.Color.White;
            this.colorGamut_colorAdjust.Name = "colorGamut_colorAdjust";
            this.tableLayoutPanel1.SetRowSpan(this.colorGamut_colorAdjust, 5);
            this.colorGamut_colorAdjust.Size = new System.Drawing.Size(512, 513);
            this.colorGamut_colorAdjust.TabIndex = 11;
            this.colorGamut_colorAdjust.TriangleObjecIinitializedEvent += new Nova.Control.ColorGamut.ColorGamut.TriangleObjecIinitializedEventHandler(this.colorGamut_colorAdjust_TriangleObjecIinitializedEvent);
            this.colorGamut_colorAdjust.TargetInfoChangedEvent += new Nova.Control.ColorGamut.ColorGamut.TargetInfoChangedEventHandler(this.colorGamut_colorAdjust_TargeInfoChangedEvent);
            // 
            // UC_OneScr_ColorRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UC_OneScr_ColorRestore";
            this.Size = new System.Drawing.Size(918, 549);
            this.Load += new System.EventHandler(this.UC_OneScr_ColorRestore_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_RGBCIEType.ResumeLayout(false);
            this.panel_RGBCIEType.PerformLayout();
            this.groupPanel_target.ResumeLayout(false);
            this.groupPanel_target.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetWhiteBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetBlueBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetGreenBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetRedBs)).EndInit();
            this.groupPanel_original.ResumeLayout(false);
            this.groupPanel_original.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalWhiteBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalBlueBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalGreenBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalRedBs)).EndInit();
            this.panel_operation.ResumeLayout(false);
            this.panel_hwOperation.ResumeLayout(false);
            this.panel_hwOperation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_original;
        private System.Windows.Forms.Panel panel_operation;
        private Nova.Control.CrystalButton crystalButton_refresh;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_target;
        private System.Windows.Forms.Panel panel_RGBCIEType;
        private System.Windows.Forms.RadioButton rb_Custom;
        private System.Windows.Forms.RadioButton rb_NTSC;
        private System.Windows.Forms.RadioButton rb_PAL;
        private Nova.Control.ColorGamut.ColorGamut colorGamut_colorAdjust;
        private System.Windows.Forms.Panel panel_hwOperation;
        private Nova.Control.CrystalButton crystalButton_saveToHW;
        private System.Windows.Forms.CheckBox checkBox_enableColorRestore;
        private Nova.Control.CrystalButton crystalButton_send;
        private System.Windows.Forms.Label label_original_lum;
        private System.Windows.Forms.Label label_original_cy;
        private System.Windows.Forms.Label label_original_cx;
        private System.Windows.Forms.Label label_originalBlue;
        private System.Windows.Forms.Label label_originalGreen;
        private System.Windows.Forms.Label label_originalRed;
        private System.Windows.Forms.TextBox tb_or_blue_lum;
        private System.Windows.Forms.TextBox tb_or_blue_cy;
        private System.Windows.Forms.TextBox tb_or_blue_cx;
        private System.Windows.Forms.TextBox tb_or_green_lum;
        private System.Windows.Forms.TextBox tb_or_green_cy;
        private System.Windows.Forms.TextBox tb_or_green_cx;
        private System.Windows.Forms.TextBox tb_or_red_lum;
        private System.Windows.Forms.TextBox tb_or_red_cy;
        private System.Windows.Forms.TextBox tb_or_red_cx;
        private System.Windows.Forms.TextBox tb_tg_blue_lum;
        private System.Windows.Forms.TextBox tb_tg_blue_cy;
        private System.Windows.Forms.TextBox tb_tg_blue_cx;
        private System.Windows.Forms.TextBox tb_tg_green_lum;
        private System.Windows.Forms.TextBox tb_tg_green_cy;
        private System.Windows.Forms.TextBox tb_tg_green_cx;
        private System.Windows.Forms.TextBox tb_tg_red_lum;
        private System.Windows.Forms.TextBox tb_tg_red_cy;
        private System.Windows.Forms.TextBox tb_tg_red_cx;
        private System.Windows.Forms.Label label_target_lum;
        private System.Windows.Forms.Label label_target_Cy;
        private System.Windows.Forms.Label label_target_Cx;
        private System.Windows.Forms.Label label_targetBlue;
        private System.Windows.Forms.Label label_targetGreen;
        private System.Windows.Forms.Label label_targetRed;
        private System.Windows.Forms.TextBox tb_tg_white_lum;
        private System.Windows.Forms.TextBox tb_tg_white_cy;
        private System.Windows.Forms.TextBox tb_tg_white_cx;
        private System.Windows.Forms.Label label_targetWhite;
        private System.Windows.Forms.TextBox tb_or_white_lum;
        private System.Windows.Forms.TextBox tb_or_white_cy;
        private System.Windows.Forms.TextBox tb_or_white_cx;
        private System.Windows.Forms.Label label_originalWhite;
        private System.Windows.Forms.BindingSource originalBlueBs;
        private System.Windows.Forms.BindingSource originalGreenBs;
        private System.Windows.Forms.BindingSource originalRedBs;
        private System.Windows.Forms.BindingSource targetRedBs;
        private System.Windows.Forms.BindingSource targetGreenBs;
        private System.Windows.Forms.BindingSource originalWhiteBs;
        private System.Windows.Forms.BindingSource targetWhiteBs;
        private System.Windows.Forms.BindingSource targetBlueBs;
    }
}
