using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 控制屏接收卡设置UserControl
    /// </summary>
    public partial class UC_LEDScreen_Complex : UserControl, I_UC_LEDScreen
    {
        /// <summary>
        /// 语言与设备名称对应关系表
        /// </summary>
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;
        private static readonly Color UnconfiguredCabinetColor = Color.White;

        /// <summary>
        /// Application-wide message filter that routes arrow keys and Ctrl+wheel to the topology
        /// grid before the focused control sees them. Returning true swallows the message.
        /// </summary>
        private sealed class TopologyArrowKeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x0100;
            private const int WM_SYSKEYDOWN = 0x0104;
            private const int WM_MOUSEWHEEL = 0x020A;

            private readonly UC_LEDScreen_Complex _host;

            public TopologyArrowKeyFilter(UC_LEDScreen_Complex host)
            {
                _host = host;
            }

            public bool PreFilterMessage(ref System.Windows.Forms.Message m)
            {
                // Do nothing until the redesigned layout is applied and the control is shown with
                // a live handle.
                if (_host == null || !_host._redesignApplied || !_host.Visible || !_host.IsHandleCreated)
                    return false;

                var form = _host.FindForm();
                // The filter sees messages for every window in the application, so it acts only
                // while this control's form holds focus.
                if (form == null || !form.ContainsFocus)
                    return false;

                if (m.Msg == WM_MOUSEWHEEL)
                {
                    // A plain wheel is passed on so the grid still scrolls. Only Ctrl+wheel over
                    // the grid zooms.
                    if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != Keys.Control)
                        return false;

                    if (!_host.IsPointerOverTopologyArea())
                        return false;

                    // The wheel delta is the high word of WParam. The short cast keeps its sign,
                    // so 0xFF880000 gives -120, which zooms out by 5.
                    int delta = (short)(((long)m.WParam >> 16) & 0xFFFF);
                    _host.AdjustZoom(delta > 0 ? 5 : -5);
                    return true;
                }

                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                    return false;

                // Strip the modifier bits so Ctrl+Left still matches Keys.Left.
                Keys key = (Keys)(int)m.WParam & Keys.KeyCode;
                switch (key)
                {
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Up:
                    case Keys.Down:
                        break;
                    default:
                        return false;
                }

                // Alt+arrow is left to the system and menus.
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                    return false;

                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl+arrow inside an editable input stays with that input, for example to
                    // move by word.
                    if (_host.IsEditableInputFocused())
                        return false;
                    return _host.TryNudgeSelectedCabinets(key);
                }

                if (!_host.CanHandleTopologyArrowKeys())
                    return false;

                return _host.TryNavigateAndWireAdjacent(key);
            }
        }

        private System.Windows.Forms.Control TryGetTopologyDrawPanel()
        {
            if (dragRectangleGridLayout_Screen == null)
                return null;
            try
            {
                EnsureTopologyDrawPanelField();
                if (_topologyDrawPanelField == null)
                    return null;
                // The panel is read through a cached field handle. Any failure is logged and
                // treated as no panel.
                return _topologyDrawPanelField.GetValue(dragRectangleGridLayout_Screen) as System.Windows.Forms.Control;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Warn("UC_LEDScreen_Complex >> TryGetTopologyDrawPanel >> " + ex);
                return null;
            }
        }

        private Point? TryGetTopologyMouseLogicPoint()
        {
            if (dragRectangleGridLayout_Screen == null)
                return null;
            float len = dragRectangleGridLayout_Screen.LengthForOnePixel;
            // A zero or negative scale would make the division below meaningless.
            if (len <= 0f)
                return null;

            var panel = TryGetTopologyDrawPanel();
            if (panel == null || !panel.IsHandleCreated)
                return null;

            Point client = panel.PointToClient(Cursor.Position);
            if (!panel.ClientRectangle.Contains(client))
                return null;

            // Convert pixels to logical units by truncating. With len 0.5, client X 101 gives 202.
            int lx = (int)(client.X / len);
            int ly = (int)(client.Y / len);
            if (lx < 0) lx = 0;
            if (ly < 0) ly = 0;
            return new Point(lx, ly);
        }

        private bool TryHitTopologyCabinetAtCursor(out int index, out Point pixel)
        {
            index = -1;
            pixel = Point.Empty;
            if (dragRectangleGridLayout_Screen == null)
                return false;

            var panel = TryGetTopologyDrawPanel();
            if (panel == null)
                return false;

            pixel = panel.PointToClient(Cursor.Position);
            if (!panel.ClientRectangle.Contains(pixel))
                return false;

            return dragRectangleGridLayout_Screen.TryGetGridIndexAtPixel(pixel.X, pixel.Y, out index);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release the redesign resources before the designer components.
                DisposeRedesignResources();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_scannerSettingCP = new System.Windows.Forms.GroupBox();
            this.groupBox_Zoom = new System.Windows.Forms.GroupBox();
            this.zoom_count = new System.Windows.Forms.Label();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.dragRectangleGridLayout_Screen = new Nova.Control.DragScreenRectangleGrid();
            this.checkBox_3DEnable = new System.Windows.Forms.CheckBox();
            this.checkBox_Distribute = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_VirtualMode = new System.Windows.Forms.Label();
            this.button_VirtualMode = new System.Windows.Forms.Button();
            this.checkBox_IsUseVirtual = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.lb_ScreenTotalSize = new System.Windows.Forms.Label();
            this.label_flag = new System.Windows.Forms.Label();
            this.numberTextBox_TotalH = new Nova.Control.NumberTextBox();
            this.numberTextBox_TotalW = new Nova.Control.NumberTextBox();
            this.chk_IsEnableSync = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBox_NotShowLine = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox_scannerSettingCP.SuspendLayout();
            this.groupBox_Zoom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_scannerSettingCP
            // 
            this.groupBox_scannerSettingCP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_scannerSettingCP.Controls.Add(this.groupBox_Zoom);
            this.groupBox_scannerSettingCP.Controls.Add(this.dragRectangleGridLayout_Screen);
            this.groupBox_scannerSettingCP.Controls.Add(this.checkBox_3DEnable);
            this.groupBox_scannerSettingCP.Controls.Add(this.checkBox_Distribute);
            this.groupBox_scannerSettingCP.Controls.Add(this.panel1);
            this.groupBox_scannerSettingCP.Location = new System.Drawing.Point(0, 0);
            this.groupBox_scannerSettingCP.Name = "groupBox_scannerSettingCP";
            this.groupBox_scannerSettingCP.Size = new System.Drawing.Size(846, 486);
            this.groupBox_scannerSettingCP.TabIndex = 0;
            this.groupBox_scannerSettingCP.TabStop = false;
            this.groupBox_scannerSettingCP.Text = "接收卡设置";
            // 
            // groupBox_Zoom
            // 
            this.groupBox_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Zoom.Controls.Add(this.zoom_count);
            this.groupBox_Zoom.Controls.Add(this.hScrollBar1);
            this.groupBox_Zoom.Location = new System.Drawing.Point(321, 385);
            this.groupBox_Zoom.Name = "groupBox_Zoom";
            this.groupBox_Zoom.Size = new System.Drawing.Size(169, 36);
            this.groupBox_Zoom.TabIndex = 30;
            this.groupBox_Zoom.TabStop = false;
            this.groupBox_Zoom.Text = "缩放";
            this.groupBox_Zoom.Visible = false;
            // 
            // zoom_count
            // 
            this.zoom_count.AutoSize = true;
            this.zoom_count.Location = new System.Drawing.Point(138, 17);
            this.zoom_count.Name = "zoom_count";
            this.zoom_count.Size = new System.Drawing.Size(11, 12);
            this.zoom_count.TabIndex = 33;
            this.zoom_count.Text = "1";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.Location = new System.Drawing.Point(11, 14);
            this.hScrollBar1.Maximum = 200;
            this.hScrollBar1.Minimum = 10;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(124, 16);
            this.hScrollBar1.TabIndex = 32;
            this.hScrollBar1.Value = 50;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // dragRectangleGridLayout_Screen
            // 
            this.dragRectangleGridLayout_Screen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dragRectangleGridLayout_Screen.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.dragRectangleGridLayout_Screen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dragRectangleGridLayout_Screen.DefaultGridSize = new System.Drawing.Size(100, 100);
            this.dragRectangleGridLayout_Screen.IsPingBossReloadShow = false;
            this.dragRectangleGridLayout_Screen.IsShowRuler = true;
            this.dragRectangleGridLayout_Screen.IsSupportDragItem = true;
            this.dragRectangleGridLayout_Screen.ItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(208)))), ((int)(((byte)(206)))));
            this.dragRectangleGridLayout_Screen.LengthForOnePixel = 1F;
            this.dragRectangleGridLayout_Screen.Location = new System.Drawing.Point(0, 20);
            this.dragRectangleGridLayout_Screen.Name = "dragRectangleGridLayout_Screen";
            this.dragRectangleGridLayout_Screen.SelectedGridIndex = -1;
            this.dragRectangleGridLayout_Screen.Size = new System.Drawing.Size(488, 364);
            this.dragRectangleGridLayout_Screen.TabIndex = 29;
            this.dragRectangleGridLayout_Screen.GridPositonChanged += new Nova.Control.DragRectGridMouseEventHandler(this.dragRectangleGridLayout_Screen_GridPositonChanged);
            // 
            // checkBox_3DEnable
            // 
            this.checkBox_3DEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_3DEnable.AutoEllipsis = true;
            this.checkBox_3DEnable.Location = new System.Drawing.Point(224, 449);
            this.checkBox_3DEnable.Name = "checkBox_3DEnable";
            this.checkBox_3DEnable.Size = new System.Drawing.Size(80, 20);
            this.checkBox_3DEnable.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBox_3DEnable.TabIndex = 27;
            this.checkBox_3DEnable.Text = "启用3D";
            this.checkBox_3DEnable.UseVisualStyleBackColor = true;
            this.checkBox_3DEnable.Visible = false;
            this.checkBox_3DEnable.Click += new System.EventHandler(this.checkBox_3DEnable_Click);
            // 
            // checkBox_Distribute
            // 
            this.checkBox_Distribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Distribute.AutoEllipsis = true;
            this.checkBox_Distribute.Location = new System.Drawing.Point(231, 394);
            this.checkBox_Distribute.Name = "checkBox_Distribute";
            this.checkBox_Distribute.Size = new System.Drawing.Size(87, 20);
            this.checkBox_Distribute.TabIndex = 11;
            this.checkBox_Distribute.Text = "连接分配器";
            this.checkBox_Distribute.UseVisualStyleBackColor = true;
            this.checkBox_Distribute.Visible = false;
            this.checkBox_Distribute.CheckedChanged += new System.EventHandler(this.checkBox_Distribute_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label_VirtualMode);
            this.panel1.Controls.Add(this.button_VirtualMode);
            this.panel1.Controls.Add(this.checkBox_IsUseVirtual);
            this.panel1.Location = new System.Drawing.Point(8, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 30);
            this.panel1.TabIndex = 1;
            this.panel1.Visible = false;
            // 
            // label_VirtualMode
            // 
            this.label_VirtualMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_VirtualMode.AutoEllipsis = true;
            this.label_VirtualMode.Location = new System.Drawing.Point(4, 8);
            this.label_VirtualMode.Name = "label_VirtualMode";
            this.label_VirtualMode.Size = new System.Drawing.Size(64, 19);
            this.label_VirtualMode.TabIndex = 26;
            this.label_VirtualMode.Text = "虚拟模式:";
            this.label_VirtualMode.Visible = false;
            // 
            // button_VirtualMode
            // 
            this.button_VirtualMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_VirtualMode.Location = new System.Drawing.Point(168, 2);
            this.button_VirtualMode.Name = "button_VirtualMode";
            this.button_VirtualMode.Size = new System.Drawing.Size(42, 28);
            this.button_VirtualMode.TabIndex = 1;
            this.button_VirtualMode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.button_VirtualMode.UseVisualStyleBackColor = true;
            this.button_VirtualMode.Visible = false;
            this.button_VirtualMode.Click += new System.EventHandler(this.button_VirtualMode_Click);
            // 
            // checkBox_IsUseVirtual
            // 
            this.checkBox_IsUseVirtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_IsUseVirtual.AutoEllipsis = true;
            this.checkBox_IsUseVirtual.Location = new System.Drawing.Point(74, 5);
            this.checkBox_IsUseVirtual.Name = "checkBox_IsUseVirtual";
            this.checkBox_IsUseVirtual.Size = new System.Drawing.Size(88, 20);
            this.checkBox_IsUseVirtual.TabIndex = 0;
            this.checkBox_IsUseVirtual.Text = "启用";
            this.checkBox_IsUseVirtual.UseVisualStyleBackColor = true;
            this.checkBox_IsUseVirtual.Visible = false;
            this.checkBox_IsUseVirtual.CheckedChanged += new System.EventHandler(this.checkBox_IsUseVirtual_CheckedChanged);
            this.checkBox_IsUseVirtual.Click += new System.EventHandler(this.checkBox_IsUseVirtual_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Add,
            this.ToolStripMenuItem_Edit,
            this.ToolStripMenuItem_Delete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 70);
            // 
            // ToolStripMenuItem_Add
            // 
            this.ToolStripMenuItem_Add.Name = "ToolStripMenuItem_Add";
            this.ToolStripMenuItem_Add.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Add.Text = "添加";
            // 
            // ToolStripMenuItem_Edit
            // 
            this.ToolStripMenuItem_Edit.Name = "ToolStripMenuItem_Edit";
            this.ToolStripMenuItem_Edit.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Edit.Text = "编辑";
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_Delete.Text = "删除";
            // 
            // lb_ScreenTotalSize
            // 
            this.lb_ScreenTotalSize.AutoEllipsis = true;
            this.lb_ScreenTotalSize.Location = new System.Drawing.Point(117, 20);
            this.lb_ScreenTotalSize.Name = "lb_ScreenTotalSize";
            this.lb_ScreenTotalSize.Size = new System.Drawing.Size(84, 20);
            this.lb_ScreenTotalSize.TabIndex = 39;
            this.lb_ScreenTotalSize.Text = "总屏大小";
            this.lb_ScreenTotalSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_ScreenTotalSize.Visible = false;
            // 
            // label_flag
            // 
            this.label_flag.AutoSize = true;
            this.label_flag.Location = new System.Drawing.Point(256, 25);
            this.label_flag.Name = "label_flag";
            this.label_flag.Size = new System.Drawing.Size(11, 12);
            this.label_flag.TabIndex = 38;
            this.label_flag.Text = "x";
            this.label_flag.Visible = false;
            // 
            // numberTextBox_TotalH
            // 
            this.numberTextBox_TotalH.Enabled = false;
            this.numberTextBox_TotalH.IsTrimZeroBefore = true;
            this.numberTextBox_TotalH.Location = new System.Drawing.Point(271, 20);
            this.numberTextBox_TotalH.Name = "numberTextBox_TotalH";
            this.numberTextBox_TotalH.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalH.TabIndex = 37;
            this.numberTextBox_TotalH.Text = "128";
            this.numberTextBox_TotalH.Visible = false;
            this.numberTextBox_TotalH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalH_KeyDown);
            this.numberTextBox_TotalH.Leave += new System.EventHandler(this.numberTextBox_TotalH_Leave);
            // 
            // numberTextBox_TotalW
            // 
            this.numberTextBox_TotalW.Enabled = false;
            this.numberTextBox_TotalW.IsTrimZeroBefore = true;
            this.numberTextBox_TotalW.Location = new System.Drawing.Point(205, 20);
            this.numberTextBox_TotalW.Name = "numberTextBox_TotalW";
            this.numberTextBox_TotalW.Size = new System.Drawing.Size(47, 21);
            this.numberTextBox_TotalW.TabIndex = 36;
            this.numberTextBox_TotalW.Text = "128";
            this.numberTextBox_TotalW.Visible = false;
            this.numberTextBox_TotalW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numberTextBox_TotalW_KeyDown);
            this.numberTextBox_TotalW.Leave += new System.EventHandler(this.numberTextBox_TotalW_Leave);
            // 
            // chk_IsEnableSync
            // 
            this.chk_IsEnableSync.AutoEllipsis = true;
            this.chk_IsEnableSync.Location = new System.Drawing.Point(14, 20);
            this.chk_IsEnableSync.Name = "chk_IsEnableSync";
            this.chk_IsEnableSync.Size = new System.Drawing.Size(97, 20);
            this.chk_IsEnableSync.TabIndex = 35;
            this.chk_IsEnableSync.Text = "启用同步";
            this.chk_IsEnableSync.UseVisualStyleBackColor = true;
            this.chk_IsEnableSync.Visible = false;
            this.chk_IsEnableSync.CheckedChanged += new System.EventHandler(this.chk_IsEnableSync_CheckedChanged);
            // 
            // checkBox_NotShowLine
            // 
            this.checkBox_NotShowLine.AutoEllipsis = true;
            this.checkBox_NotShowLine.Location = new System.Drawing.Point(560, 21);
            this.checkBox_NotShowLine.Name = "checkBox_NotShowLine";
            this.checkBox_NotShowLine.Size = new System.Drawing.Size(97, 20);
            this.checkBox_NotShowLine.TabIndex = MaxDisplayPort;
            this.checkBox_NotShowLine.Text = "隐藏走线";
            this.checkBox_NotShowLine.UseVisualStyleBackColor = true;
            this.checkBox_NotShowLine.Visible = false;
            this.checkBox_NotShowLine.CheckedChanged += new System.EventHandler(this.checkBox_NotShowLine_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoEllipsis = true;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(778, 25);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 65;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "网口带载";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // UC_LEDScreen_Complex
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox_NotShowLine);
            this.Controls.Add(this.lb_ScreenTotalSize);
            this.Controls.Add(this.label_flag);
            this.Controls.Add(this.numberTextBox_TotalH);
            this.Controls.Add(this.numberTextBox_TotalW);
            this.Controls.Add(this.chk_IsEnableSync);
            this.Controls.Add(this.groupBox_scannerSettingCP);
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "UC_LEDScreen_Complex";
            this.Size = new System.Drawing.Size(849, 486);
            this.Load += new System.EventHandler(this.UC_LEDScreen_Complex_Load);
            this.groupBox_scannerSettingCP.ResumeLayout(false);
            this.groupBox_Zoom.ResumeLayout(false);
            this.groupBox_Zoom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private sealed class CabinetClipItem
        {
            public int RelX;
            public int RelY;
            public ushort Width;
            public ushort Height;
        }

        private enum CabinetAlignEdge
        {
            Top = 0,
            Bottom,
            Left,
            Right
        }

        private enum ComplexWirePattern
        {
            HTopLeft = 0,
            HTopRight,
            HBottomLeft,
            HBottomRight,
            VTopLeft,
            VTopRight,
            VBottomLeft,
            VBottomRight
        }

        #endregion
    }
}
