/*
 * Handles mouse, keyboard, paint and context-menu input for a grid control that edits modules laid
 * out inside a cabinet. Mouse move shows a tooltip with the start cell of the module under the
 * cursor. While the left button is held, mouse move either drags the selected modules or grows a
 * selection box, and mouse up finishes the gesture, records moves in the history and raises
 * CurrentOperateEvent. Shared fields such as _leftMouseOperation, _isLeftMouseUp and the
 * down/current cabinet cells carry the gesture from one handler to the next, and mouse up clears
 * them. Menu items only forward rotate, mirror, move and cut requests through the control's
 * events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;

namespace SyveTra.GigabitSystem.Control
{
    public partial class IrRegularCabinetConstruction_NewVersion : Nova.Control.Grid.BasicGrid
    {
        private void IrregularCabinetConstruction_DisPlayRegionMouseMove(object sender, MouseEventArgs e)
        {
            // A static cabinet is display-only, so every editing handler returns at once.
            if (_isStaticCabinet)
            {
                return;
            }


            #region 跟随鼠标显示模组位置
            // GetDisplayRegion supplies the first visible row and column and their pixel origin,
            // which the tooltip uses to turn cabinet cells into control pixels.
            int startRow, endRow, startCol, endCol;
            float startX, startY, endX, endY;
            if (_curCabinetProperty != null && _curCabinetProperty.ModuleListInCabinet != null
                && _curCabinetProperty.ModuleListInCabinet.Count > 0 && GetDisplayRegion(out startRow, out startCol, out endRow, out endCol, out startX, out startY, out endX, out endY))
            {
                int colInCab;
                int rowInCab;
                // The live cursor position is read here instead of e, then checked against the
                // full grid area of ModuleWidth * _gridCols by ModuleHeight * _gridRows pixels.
                var point = this.PointToClient(System.Windows.Forms.Control.MousePosition);
                if (point.X >= 0 && point.Y >= 0 && point.X <= ModuleWidth * _gridCols && point.Y <= ModuleHeight * _gridRows &&
                    GetRowAndColInCabinet(point.X, point.Y, out colInCab, out rowInCab))
                {
                    // Pairs each module with its list index and its cell rectangle, then keeps
                    // those containing the hovered cell; a module at X 4 with PixelColInCabinet 8
                    // covers columns 4 to 11.
                    var validSelectedModule = _curCabinetProperty.ModuleListInCabinet.Select((IrRegularCabinetProperty.ModuleInIrRegularCabinet item, int indexer) =>
                    {
                        return new { Index = indexer, Rect = new Rectangle(item.XInCabinet, item.YInCabinet, item.PixelColInCabinet, item.PixelRowInCabinet) };
                    }).Where(item => item.Rect.Contains(new Point(colInCab, rowInCab)));
                    // If modules overlap, the first one in list order supplies the tooltip.
                    if (validSelectedModule.Count() > 0)
                    {
                        var xIndex = validSelectedModule.First().Index;
                        // Worked example: XInCabinet 10, startCol 4, ModuleWidth 5 and startX 2.5
                        // give (10 - 4) * 5 + 2 = 32, because the cast truncates startX.
                        int x = ((_curCabinetProperty.ModuleListInCabinet[xIndex].XInCabinet - startCol) * ModuleWidth + (int)startX);
                        int y = (_curCabinetProperty.ModuleListInCabinet[xIndex].YInCabinet - startRow) * ModuleHeight + (int)startY;

                        string displayMessage = "("
                                + _curCabinetProperty.ModuleListInCabinet[xIndex].XInCabinet.ToString() + ","
                                + _curCabinetProperty.ModuleListInCabinet[xIndex].YInCabinet.ToString() + ")";

                        toolTip_ModuleStartPosition.Show(displayMessage, this, x, y);
                    }
                    else
                    {
                        toolTip_ModuleStartPosition.Hide(this);
                    }
                }
            }
            #endregion

            // _isLeftMouseUp is false while a press is active; mouse up sets it back to true.
            if (!_isLeftMouseUp)
            {
                if (_leftMouseOperation == MouseOperationType.SelectedModule || _leftMouseOperation == MouseOperationType.MoveModule)
                {
                    int colInCab;
                    int rowInCab;
                    // A pointer outside the cabinet ends the handler early, so the stored pixel
                    // position below is not updated.
                    if (GetRowAndColInCabinet(e.X, e.Y, out colInCab, out rowInCab))
                    {
                        if (GetNewInfoLeftMouseMove(e.X, e.Y, colInCab, rowInCab, _lastSelectedMouseCol, _lastSelectedMouseRow))
                        {
                            Cursor.Current = Cursors.Hand;
                            // The mode only becomes MoveModule once the cursor reaches a different
                            // cell, so a click without movement stays a selection and mouse up
                            // records no history.
                            if (colInCab != _lastSelectedMouseCol || rowInCab != _lastSelectedMouseRow)
                            {
                                _leftMouseOperation = MouseOperationType.MoveModule;
                            }
                            if (CurrentOperateEvent != null)
                            {
                                CurrentOperateEvent(IrRegularCabinet.OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                            }

                            // The current cell becomes the reference cell for the next move event.
                            GetRowAndColInCabinet(e.X, e.Y, out _lastSelectedMouseCol, out _lastSelectedMouseRow);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else if (_leftMouseOperation == MouseOperationType.ChooseBox)
                {
                    // Refresh repaints at once so the selection box follows the cursor.
                    GetChooseBoxInfo(e.X, e.Y);
                    this.Refresh();

                }
            }

            // Keeps the last pixel position seen during any move that was not rejected above.
            _mouseMovePixelX = e.X;
            _mouseMovePixelY = e.Y;

        }


        private void IrregularCabinetConstruction_DisPlayRegionMouseUp(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            Cursor.Current = Cursors.Default;
            // Setting this before Refresh stops ExPainted from drawing the selection box again.
            _isLeftMouseUp = true;

            if (_leftMouseOperation == MouseOperationType.ChooseBox)
            {
                // The box spans the press cell to the current cell; listeners are only told when
                // GetChooseModuleList returns true.
                if (GetChooseModuleList(_mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet))
                {
                    if (SelectedModuleChangedEvent != null)
                    {
                        List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModuleList = null;
                        GetSelectedModuleInfoList(out selectedModuleList);
                        SelectedModuleChangedEvent(selectedModuleList);
                    }
                }
            }

            // Stores the moved modules keyed by list index for undo; the selected indices must be
            // distinct, because ToDictionary throws on a duplicate key.
            if (_leftMouseOperation == MouseOperationType.MoveModule)
            {
                //添加到历史堆栈中
                _stateRecorder.PushNewState(
                    _selectedModuleIndexList.ToDictionary(item => item, item => _curCabinetProperty.ModuleListInCabinet[item]));
            }
            // A finished drag reports the final rectangle as MoveModule, and a DoubleConnect
            // gesture is reported as ConnectModule.
            if (CurrentOperateEvent != null)
            {
                if (_leftMouseOperation == MouseOperationType.MoveModule)
                {
                    CurrentOperateEvent(IrRegularCabinet.OperateType.MoveModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
                else if (_leftMouseOperation == MouseOperationType.DoubleConnect)
                {
                    CurrentOperateEvent(IrRegularCabinet.OperateType.ConnectModule, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
                }
            }

            toolTip_CabinetSize.Hide(this);
            this.Refresh();


            // The reset comes after the events and the repaint, which still read the gesture
            // state, so the next press starts from None and zeroed cells.
            _leftMouseOperation = MouseOperationType.None;
            _mouseDownColInCabinet = 0;
            _mouseDownRowInCabinet = 0;
            _mouseCurColInCabinet = 0;
            _mouseCurRowInCabinet = 0;
        }

        private void IrregularCabinetConstruction_ExPainted(object sender, PaintEventArgs e)
        {
            // Modules are painted first, connection lines over them, and the selection box last so
            // it stays on top.
            DrawModuleInCabinet(e.Graphics);
            if (_connectionLineVisible)
            {
                DrawLines(e.Graphics);
            }
            if ( !_isStaticCabinet && !_isLeftMouseUp)
            {
                DrawBoxChooseField(e.Graphics, _mouseDownColInCabinet, _mouseDownRowInCabinet, _mouseCurColInCabinet, _mouseCurRowInCabinet);
            }
        }

        #region 控件响应函数
        private void IrRegularCabinetConstruction_DrawRegionMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {


            }
        }


        private void IrRegularCabinetConstruction_DisPlayRegionKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_isStaticCabinet)
            {
                return;
            }
            // Ctrl+A replaces the selection with every index from 0 to Count - 1.
            if (e.Control && e.KeyCode == Keys.A)
            {
                _selectedModuleIndexList.Clear();
                for (int i = 0; i < _curCabinetProperty.ModuleListInCabinet.Count; i++)
                {
                    _selectedModuleIndexList.Add(i);
                }
                if (SelectedModuleChangedEvent != null)
                {
                    List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModuleList2 = null;
                    GetSelectedModuleInfoList(out selectedModuleList2);
                    SelectedModuleChangedEvent(selectedModuleList2);
                }

            }
            else if (e.Control)
            {
                // Any other Ctrl combination switches to Ctrl selection mode, and the key-up
                // handler clears it again.
                _leftMouseOperation = MouseOperationType.CtrlKeySelectedModule;
            }
            else if (e.KeyCode == Keys.Left)
            {
                KeyMoveModule(keyType.Left);
            }
            else if (e.KeyCode == Keys.Right)
            {
                KeyMoveModule(keyType.Right);
            }
            else if (e.KeyCode == Keys.Up)
            {
                KeyMoveModule(keyType.Up);
            }
            else if (e.KeyCode == Keys.Down)
            {
                KeyMoveModule(keyType.Down);
            }
            // Every key press repaints, including keys that changed nothing.
            this.Refresh();
        }

        private void IrRegularCabinetConstruction_DisPlayRegionKeyUp(object sender, KeyEventArgs e)
        {
            // Any key release resets the mode, not only Ctrl.
            _leftMouseOperation = MouseOperationType.None;
        }
        /// <summary>
        ///     重写方法，屏蔽控件对方向键的处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Masking with Keys.KeyCode drops modifiers, so Shift or Ctrl with an arrow is also
            // swallowed here and the arrows reach only the key-down handler.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void IrRegularCabinetConstruction_DisplayRegionMouseLeave(object sender, EventArgs e)
        {
            toolTip_CabinetSize.Hide(this);
            toolTip_ModuleStartPosition.Hide(this);
        }



        private void ToolStripMenuItem_DeleteModule_Click(object sender, EventArgs e)
        {
            // Deleting with an empty selection does nothing.
            if (_selectedModuleIndexList == null || _selectedModuleIndexList.Count == 0)
            {
                return;
            }
            DeleteSelectedModule();
        }

        private void ToolStripMenuItem_ClearModuleConnection_Click(object sender, EventArgs e)
        {
            ClearSelectedModuleConnection();
        }

        private void ToolStripMenuItem_CutModule_Click(object sender, EventArgs e)
        {
            if (CurrentOperateEvent != null)
            {
                // Cutting only reports the selected modules' rectangle and grid size; listeners do
                // the actual work.
                CurrentOperateEvent(IrRegularCabinet.OperateType.CutModuel, GetMaoduleRectInCabinet(), new Size(_gridCols, _gridRows));
            }
        }


        private void ToolStripMenuItem_DeleteAllModule_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem_ClearAllConnection_Click(object sender, EventArgs e)
        {
            ClearAllConnection();
        }





        /// <summary>
        /// Rotation angles are sent in clockwise degrees.
        /// </summary>
        private void ToolStripMenuItem_clockwise90_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.RotateModuel, 90);
            }
        }

        private void ToolStripMenuItem_clockwise180_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.RotateModuel, 180);
            }
        }

        private void ToolStripMenuItem_anticlockwise90_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                // Anticlockwise 90° is sent as the equivalent 270° clockwise.
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.RotateModuel, 270);
            }
        }

        private void ToolStripMenuItem_anticlockwise180_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                // Anticlockwise 180° sends the same 180 as the clockwise item.
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.RotateModuel, 180);
            }
        }

        private void ToolStripMenuItem_UpToButtomMirror_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                // The second argument picks the mirror axis: 90 for top-to-bottom, 0 for
                // left-to-right.
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.MirrorModuel, 90);
            }
        }

        private void ToolStripMenuItem_LeftToRightMirror_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.MirrorModuel, 0);
            }
        }

        private void ToolStripMenuItem_MoveModule_Click(object sender, EventArgs e)
        {
            if (SelectedModuleEditEvent != null)
            {
                // The angle argument is unused for a move request and is passed as 0.
                SelectedModuleEditEvent(IrRegularCabinet.OperateType.MoveModule, 0);
            }
        }





        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns both tooltips and the context menu, so disposing it releases them.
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
            this.toolTip_ModuleStartPosition = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip_CabinetSize = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_CutModule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Rotate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_clockwise90 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_clockwise180 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_anticlockwise90 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_anticlockwise180 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Mirror = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_UpToButtomMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_LeftToRightMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_MoveModule = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_ClearModuleConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_DeleteSelectedModule = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_CutModule,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_Rotate,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_Mirror,
            this.toolStripSeparator3,
            this.ToolStripMenuItem_MoveModule,
            this.toolStripSeparator4,
            this.ToolStripMenuItem_ClearModuleConnection,
            this.toolStripSeparator5,
            this.ToolStripMenuItem_DeleteSelectedModule});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 166);
            // 
            // ToolStripMenuItem_CutModule
            // 
            this.ToolStripMenuItem_CutModule.Name = "ToolStripMenuItem_CutModule";
            this.ToolStripMenuItem_CutModule.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_CutModule.Text = "裁剪";
            this.ToolStripMenuItem_CutModule.Click += new System.EventHandler(this.ToolStripMenuItem_CutModule_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_Rotate
            // 
            this.ToolStripMenuItem_Rotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_clockwise90,
            this.ToolStripMenuItem_clockwise180,
            this.ToolStripMenuItem_anticlockwise90,
            this.ToolStripMenuItem_anticlockwise180});
            this.ToolStripMenuItem_Rotate.Name = "ToolStripMenuItem_Rotate";
            this.ToolStripMenuItem_Rotate.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Rotate.Text = "模组旋转";
            // 
            // ToolStripMenuItem_clockwise90
            // 
            this.ToolStripMenuItem_clockwise90.Name = "ToolStripMenuItem_clockwise90";
            this.ToolStripMenuItem_clockwise90.Size = new System.Drawing.Size(138, 22);
            this.ToolStripMenuItem_clockwise90.Text = "顺时针90°";
            this.ToolStripMenuItem_clockwise90.Click += new System.EventHandler(this.ToolStripMenuItem_clockwise90_Click);
            // 
            // ToolStripMenuItem_clockwise180
            // 
            this.ToolStripMenuItem_clockwise180.Name = "ToolStripMenuItem_clockwise180";
            this.ToolStripMenuItem_clockwise180.Size = new System.Drawing.Size(138, 22);
            this.ToolStripMenuItem_clockwise180.Text = "顺时针180°";
            this.ToolStripMenuItem_clockwise180.Click += new System.EventHandler(this.ToolStripMenuItem_clockwise180_Click);
            // 
            // ToolStripMenuItem_anticlockwise90
            // 
            this.ToolStripMenuItem_anticlockwise90.Name = "ToolStripMenuItem_anticlockwise90";
            this.ToolStripMenuItem_anticlockwise90.Size = new System.Drawing.Size(138, 22);
            this.ToolStripMenuItem_anticlockwise90.Text = "逆时针90°";
            this.ToolStripMenuItem_anticlockwise90.Click += new System.EventHandler(this.ToolStripMenuItem_anticlockwise90_Click);
            // 
            // ToolStripMenuItem_anticlockwise180
            // 
            this.ToolStripMenuItem_anticlockwise180.Name = "ToolStripMenuItem_anticlockwise180";
            this.ToolStripMenuItem_anticlockwise180.Size = new System.Drawing.Size(138, 22);
            this.ToolStripMenuItem_anticlockwise180.Text = "逆时针180°";
            this.ToolStripMenuItem_anticlockwise180.Click += new System.EventHandler(this.ToolStripMenuItem_anticlockwise180_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_Mirror
            // 
            this.ToolStripMenuItem_Mirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_UpToButtomMirror,
            this.ToolStripMenuItem_LeftToRightMirror});
            this.ToolStripMenuItem_Mirror.Name = "ToolStripMenuItem_Mirror";
            this.ToolStripMenuItem_Mirror.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_Mirror.Text = "模组镜像";
            // 
            // ToolStripMenuItem_UpToButtomMirror
            // 
            this.ToolStripMenuItem_UpToButtomMirror.Name = "ToolStripMenuItem_UpToButtomMirror";
            this.ToolStripMenuItem_UpToButtomMirror.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_UpToButtomMirror.Text = "上下镜像";
            this.ToolStripMenuItem_UpToButtomMirror.Click += new System.EventHandler(this.ToolStripMenuItem_UpToButtomMirror_Click);
            // 
            // ToolStripMenuItem_LeftToRightMirror
            // 
            this.ToolStripMenuItem_LeftToRightMirror.Name = "ToolStripMenuItem_LeftToRightMirror";
            this.ToolStripMenuItem_LeftToRightMirror.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_LeftToRightMirror.Text = "左右镜像";
            this.ToolStripMenuItem_LeftToRightMirror.Click += new System.EventHandler(this.ToolStripMenuItem_LeftToRightMirror_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_MoveModule
            // 
            this.ToolStripMenuItem_MoveModule.Name = "ToolStripMenuItem_MoveModule";
            this.ToolStripMenuItem_MoveModule.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_MoveModule.Text = "移动模组";
            this.ToolStripMenuItem_MoveModule.Click += new System.EventHandler(this.ToolStripMenuItem_MoveModule_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_ClearModuleConnection
            // 
            this.ToolStripMenuItem_ClearModuleConnection.Name = "ToolStripMenuItem_ClearModuleConnection";
            this.ToolStripMenuItem_ClearModuleConnection.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_ClearModuleConnection.Text = "清除序号";
            this.ToolStripMenuItem_ClearModuleConnection.Click += new System.EventHandler(this.ToolStripMenuItem_ClearModuleConnection_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(121, 6);
            // 
            // ToolStripMenuItem_DeleteSelectedModule
            // 
            this.ToolStripMenuItem_DeleteSelectedModule.Name = "ToolStripMenuItem_DeleteSelectedModule";
            this.ToolStripMenuItem_DeleteSelectedModule.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_DeleteSelectedModule.Text = "删除模组";
            this.ToolStripMenuItem_DeleteSelectedModule.Click += new System.EventHandler(this.ToolStripMenuItem_DeleteModule_Click);
            // 
            // IrRegularCabinetConstruction_NewVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ModuleHeight = 5;
            this.ModuleWidth = 5;
            this.MouseWheelUnitPixels = 5;
            this.Name = "IrRegularCabinetConstruction_NewVersion";
            this.ExPainted += new System.Windows.Forms.PaintEventHandler(this.IrregularCabinetConstruction_ExPainted);
            this.DisPlayRegionMouseDown += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseDown);
            this.DisPlayRegionMouseMove += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseMove);
            this.DisPlayRegionMouseUp += new System.Windows.Forms.MouseEventHandler(this.IrregularCabinetConstruction_DisPlayRegionMouseUp);
            this.DisPlayRegionKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.IrRegularCabinetConstruction_DisPlayRegionKeyDown);
            this.DisPlayRegionKeyUp += new System.Windows.Forms.KeyEventHandler(this.IrRegularCabinetConstruction_DisPlayRegionKeyUp);
            this.DrawRegionMouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.IrRegularCabinetConstruction_DrawRegionMouseDoubleClick);
            this.DisplayRegionMouseLeave += new System.EventHandler(this.IrRegularCabinetConstruction_DisplayRegionMouseLeave);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
