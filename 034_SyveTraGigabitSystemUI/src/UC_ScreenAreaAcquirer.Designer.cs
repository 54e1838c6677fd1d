using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ScreenAreaAcquirer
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_screenArea = new System.Windows.Forms.GroupBox();
            this.panel_store = new System.Windows.Forms.Panel();
            this.uC_TopologySelect_topo = new UC_TopologySelect();
            this.uC_PixelSelect_pixel = new UC_PixelSelect();
            this.uC_NoScreenInfo_noScreen = new UC_NoScreenInfo();
            this.uC_FullScreenSelect_fullScreen = new UC_FullScreenSelect();
            this.panel_displayModeSelect = new System.Windows.Forms.Panel();
            this.checkBox_screenSelect = new System.Windows.Forms.CheckBox();
            this.radioButton_topology = new System.Windows.Forms.RadioButton();
            this.radioButton_pixelArea = new System.Windows.Forms.RadioButton();
            this.radioButton_screen = new System.Windows.Forms.RadioButton();
            this.label_screenSize = new System.Windows.Forms.Label();
            this.groupBox_screenArea.SuspendLayout();
            this.panel_store.SuspendLayout();
            this.panel_displayModeSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_screenArea
            // 
            this.groupBox_screenArea.Controls.Add(this.panel_store);
            this.groupBox_screenArea.Controls.Add(this.panel_displayModeSelect);
            this.groupBox_screenArea.Controls.Add(this.label_screenSize);
            this.groupBox_screenArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_screenArea.Location = new System.Drawing.Point(0, 0);
            this.groupBox_screenArea.Name = "groupBox_screenArea";
            this.groupBox_screenArea.Size = new System.Drawing.Size(669, 479);
            this.groupBox_screenArea.TabIndex = 0;
            this.groupBox_screenArea.TabStop = false;
            // 
            // panel_store
            // 
            this.panel_store.Controls.Add(this.uC_TopologySelect_topo);
            this.panel_store.Controls.Add(this.uC_PixelSelect_pixel);
            this.panel_store.Controls.Add(this.uC_NoScreenInfo_noScreen);
            this.panel_store.Controls.Add(this.uC_FullScreenSelect_fullScreen);
            this.panel_store.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_store.Location = new System.Drawing.Point(3, 96);
            this.panel_store.Name = "panel_store";
            this.panel_store.Size = new System.Drawing.Size(663, 380);
            this.panel_store.TabIndex = 23;
            // 
            // uC_TopologySelect_topo
            // 
            this.uC_TopologySelect_topo.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_TopologySelect_topo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_TopologySelect_topo.HWCardType = NSCardType.eNSCT_BASE;
            this.uC_TopologySelect_topo.IsCtrlUse = true;
            this.uC_TopologySelect_topo.LedDisplayInfo = null;
            this.uC_TopologySelect_topo.Location = new System.Drawing.Point(93, 165);
            this.uC_TopologySelect_topo.Name = "uC_TopologySelect_topo";
            this.uC_TopologySelect_topo.Size = new System.Drawing.Size(211, 203);
            this.uC_TopologySelect_topo.TabIndex = 3;
            this.uC_TopologySelect_topo.DisplayModeChangedEvent += new DisplayModeChangedEventHandler(this.uC_TopologySelect_topo_DisplayModeChangedEvent);
            this.uC_TopologySelect_topo.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(this.uC_TopologySelect_topo_SelSBAreaInfoChangedEvent);
            this.uC_TopologySelect_topo.ModGroupSizeChanged += new ModGroupSizeChangedEventHandler(this.uC_TopologySelect_topo_ModGroupSizeChanged);
            // 
            // uC_PixelSelect_pixel
            // 
            this.uC_PixelSelect_pixel.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_PixelSelect_pixel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_PixelSelect_pixel.LedDisplayInfo = null;
            this.uC_PixelSelect_pixel.Location = new System.Drawing.Point(346, 25);
            this.uC_PixelSelect_pixel.Name = "uC_PixelSelect_pixel";
            this.uC_PixelSelect_pixel.SelectedHeight = 10;
            this.uC_PixelSelect_pixel.SelectedStartX = 0;
            this.uC_PixelSelect_pixel.SelectedStartY = 0;
            this.uC_PixelSelect_pixel.SelectedWidth = 10;
            this.uC_PixelSelect_pixel.Size = new System.Drawing.Size(293, 224);
            this.uC_PixelSelect_pixel.TabIndex = 2;
            this.uC_PixelSelect_pixel.SelSBAreaInfoChangedEvent += new SelSBAreaInfoChangedEventHandler(this.uC_PixelSelect_pixel_SelSBAreaInfoChangedEvent);
            // 
            // uC_NoScreenInfo_noScreen
            // 
            this.uC_NoScreenInfo_noScreen.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_NoScreenInfo_noScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_NoScreenInfo_noScreen.Location = new System.Drawing.Point(185, 48);
            this.uC_NoScreenInfo_noScreen.Name = "uC_NoScreenInfo_noScreen";
            this.uC_NoScreenInfo_noScreen.Size = new System.Drawing.Size(119, 58);
            this.uC_NoScreenInfo_noScreen.TabIndex = 1;
            // 
            // uC_FullScreenSelect_fullScreen
            // 
            this.uC_FullScreenSelect_fullScreen.BackColor = System.Drawing.Color.AliceBlue;
            this.uC_FullScreenSelect_fullScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uC_FullScreenSelect_fullScreen.LedDisplayInfo = null;
            this.uC_FullScreenSelect_fullScreen.Location = new System.Drawing.Point(35, 25);
            this.uC_FullScreenSelect_fullScreen.Name = "uC_FullScreenSelect_fullScreen";
            this.uC_FullScreenSelect_fullScreen.Size = new System.Drawing.Size(132, 101);
            this.uC_FullScreenSelect_fullScreen.TabIndex = 0;
            // 
            // panel_displayModeSelect
            // 
            this.panel_displayModeSelect.AutoScroll = true;
            this.panel_displayModeSelect.Controls.Add(this.checkBox_screenSelect);
            this.panel_displayModeSelect.Controls.Add(this.radioButton_topology);
            this.panel_displayModeSelect.Controls.Add(this.radioButton_pixelArea);
            this.panel_displayModeSelect.Controls.Add(this.radioButton_screen);
            this.panel_displayModeSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_displayModeSelect.Location = new System.Drawing.Point(3, 51);
            this.panel_displayModeSelect.Name = "panel_displayModeSelect";
            this.panel_displayModeSelect.Size = new System.Drawing.Size(663, 45);
            this.panel_displayModeSelect.TabIndex = 0;
            // 
            // checkBox_screenSelect
            // 
            this.checkBox_screenSelect.AutoEllipsis = true;
            this.checkBox_screenSelect.BackColor = System.Drawing.Color.AliceBlue;
            this.checkBox_screenSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_screenSelect.ForeColor = System.Drawing.Color.Green;
            this.checkBox_screenSelect.Location = new System.Drawing.Point(351, 10);
            this.checkBox_screenSelect.Name = "checkBox_screenSelect";
            this.checkBox_screenSelect.Size = new System.Drawing.Size(140, 20);
            this.checkBox_screenSelect.TabIndex = 3;
            this.checkBox_screenSelect.Text = "屏上选择操作区域";
            this.checkBox_screenSelect.UseVisualStyleBackColor = false;
            this.checkBox_screenSelect.Click += new System.EventHandler(this.checkBox_screenSelect_Click);
            // 
            // radioButton_topology
            // 
            this.radioButton_topology.AutoEllipsis = true;
            this.radioButton_topology.Location = new System.Drawing.Point(200, 10);
            this.radioButton_topology.Name = "radioButton_topology";
            this.radioButton_topology.Size = new System.Drawing.Size(150, 20);
            this.radioButton_topology.TabIndex = 2;
            this.radioButton_topology.Text = "按排布图或列表选择";
            this.radioButton_topology.UseVisualStyleBackColor = true;
            this.radioButton_topology.Click += new System.EventHandler(this.radioButton_selectType_Clicked);
            // 
            // radioButton_pixelArea
            // 
            this.radioButton_pixelArea.AutoEllipsis = true;
            this.radioButton_pixelArea.Location = new System.Drawing.Point(84, 10);
            this.radioButton_pixelArea.Name = "radioButton_pixelArea";
            this.radioButton_pixelArea.Size = new System.Drawing.Size(115, 20);
            this.radioButton_pixelArea.TabIndex = 1;
            this.radioButton_pixelArea.Text = "按像素区域选择";
            this.radioButton_pixelArea.UseVisualStyleBackColor = true;
            this.radioButton_pixelArea.Click += new System.EventHandler(this.radioButton_selectType_Clicked);
            // 
            // radioButton_screen
            // 
            this.radioButton_screen.AutoEllipsis = true;
            this.radioButton_screen.Location = new System.Drawing.Point(10, 10);
            this.radioButton_screen.Name = "radioButton_screen";
            this.radioButton_screen.Size = new System.Drawing.Size(68, 20);
            this.radioButton_screen.TabIndex = 0;
            this.radioButton_screen.Text = "全屏";
            this.radioButton_screen.UseVisualStyleBackColor = true;
            this.radioButton_screen.Click += new System.EventHandler(this.radioButton_selectType_Clicked);
            // 
            // label_screenSize
            // 
            this.label_screenSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_screenSize.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_screenSize.Location = new System.Drawing.Point(3, 17);
            this.label_screenSize.Name = "label_screenSize";
            this.label_screenSize.Size = new System.Drawing.Size(663, 34);
            this.label_screenSize.TabIndex = 1;
            this.label_screenSize.Text = "显示屏信息：无";
            // 
            // UC_ScreenAreaAcquirer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_screenArea);
            this.Name = "UC_ScreenAreaAcquirer";
            this.Size = new System.Drawing.Size(669, 479);
            this.Load += new System.EventHandler(this.UC_ScreenAreaAcquirer_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_ScreenAreaAcquirer_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UC_ScreenAreaAcquirer_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UC_ScreenAreaAcquirer_KeyUp);
            this.groupBox_screenArea.ResumeLayout(false);
            this.panel_store.ResumeLayout(false);
            this.panel_displayModeSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_screenArea;
        private System.Windows.Forms.Panel panel_displayModeSelect;
        private System.Windows.Forms.CheckBox checkBox_screenSelect;
        private System.Windows.Forms.RadioButton radioButton_topology;
        private System.Windows.Forms.RadioButton radioButton_pixelArea;
        private System.Windows.Forms.RadioButton radioButton_screen;
        private System.Windows.Forms.Label label_screenSize;
        private System.Windows.Forms.Panel panel_store;
        private UC_TopologySelect uC_TopologySelect_topo;
        private UC_PixelSelect uC_PixelSelect_pixel;
        private UC_NoScreenInfo uC_NoScreenInfo_noScreen;
        private UC_FullScreenSelect uC_FullScreenSelect_fullScreen;
    }
}
