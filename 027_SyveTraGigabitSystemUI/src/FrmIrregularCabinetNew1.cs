/*
 * Drives part of the irregular cabinet editing form. It fills labels with cabinet and LED module
 * details and reacts to mouse, key and operation events raised by the cabinet construction
 * control. It also copies, pastes, arcs, rotates, aligns and stretches the selected modules.
 * Editing commands run their transform on a background task while the UI thread blocks in a modal
 * progress form; the task closes that form through Invoke, and only then does the UI thread push
 * the results back to the construction control. The mouse-enter flag and the last mouse position,
 * shared by the display-region handlers, decide where a paste lands. Pump settings are unpacked
 * from a flat integer array into lists whose layout depends on the pump model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nova.Control.Button;
using Nova.Control.Grid;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Logic;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.UI.IrregularModule;
using System.Threading.Tasks;
using System.Collections.Concurrent;

using Nova.IO.Port;
namespace SyveTra.GigabitSystem.UI
{
    ///<summary>
    /// 不规则箱体设置界面
    ///</summary>
    public partial class FrmIrregularCabinetNew1 : Form, ILCTFunctionForm
    {
        #region 私有方法

        /// <summary>
        ///【手动HUB映射】 显示箱体信息
        /// </summary>
        private void ShowCabinetInfo()
        {
            // The construction control reports the cabinet under edit; null means nothing is
            // loaded, so every label falls back to the localized "unknown" text.
            IrRegularCabinetProperty cabinetInfo = this.irRegularCabinetConstruction_build.CurCabinetProperty;
            if (cabinetInfo == null)
            {
                string unknowMeg = GetLangControlText("pro_unknown","未知");
                this.label_CabinetSizeValue.Text = unknowMeg;
                this.label_ModuleCntValue.Text = unknowMeg;
                this.label_CahinetPhysicalGroupNum.Text = unknowMeg;
                this.label_CabinetPosition.Text = unknowMeg;
            }
            else
            {
                // Size is shown as columns then rows, e.g. a 64 by 32 cabinet reads "64W×32H".
                this.label_CabinetSizeValue.Text = cabinetInfo.Width.ToString() + "W×" + cabinetInfo.Height.ToString() + "H";
                this.label_ModuleCntValue.Text = cabinetInfo.ModuleListInCabinet.Count.ToString();
                // The physical group count is asked of the construction control, not read from the
                // property object, so it reflects the control's current layout.
                this.label_CahinetPhysicalGroupNum.Text = this.irRegularCabinetConstruction_build.GetCabinetPhysicalGroupNum().ToString();
                // Position comes from the control's effective rectangle, i.e. where the used area
                // starts, shown as "(X,Y)".
                this.label_CabinetPosition.Text ="(" + this.irRegularCabinetConstruction_build.CabinetEffectiveRectangle.X.ToString() + ","
                    + this.irRegularCabinetConstruction_build.CabinetEffectiveRectangle.Y.ToString() + ")";
            }
        }

        /// <summary>
        /// 显示模块信息
        /// </summary>
        private void ShowModuleInfo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> ledModuleInfo)
        {
            // A null or empty selection clears all module labels to the localized "unknown" text
            // rather than leaving stale values.
            if (ledModuleInfo == null || ledModuleInfo.Count == 0)
            {

                string unknowMeg = GetLangControlText("pro_unknown","未知");
                this.lblLEDNameValue.Text = unknowMeg;
                this.lblChipNameValue.Text = unknowMeg;
                this.lblScanCountValue.Text = unknowMeg;
                this.lblLEDVolumeValue.Text = unknowMeg;
                this.lblLEDPointValue.Text = unknowMeg;
            }
            else
            {
                // Only the first module in the list is described, even when several are passed.
                this.lblLEDNameValue.Text = ledModuleInfo[0].ModuleProperty.Name;
                // The chip enum is turned into display text through the shared transform helper
                // using the form's proxy table.
                this.lblChipNameValue.Text = CustomTransform.GetChipTypeToString(ledModuleInfo[0].ModuleProperty.DriverChipType, _hsProxyTable);
                // The scan type is shown as its underlying integer value, not its enum name.
                this.lblScanCountValue.Text = ((int)ledModuleInfo[0].ModuleProperty.ScanType).ToString();
                this.lblLEDVolumeValue.Text = ledModuleInfo[0].ModuleProperty.ModulePixelCols.ToString() +
                    "W×" + ledModuleInfo[0].ModuleProperty.ModulePixelRows.ToString() + "H";
                // Position is the module's cell coordinate inside the cabinet, not a pixel
                // position on the screen.
                this.lblLEDPointValue.Text = "(" + ledModuleInfo[0].XInCabinet.ToString() + ","
                    + ledModuleInfo[0].YInCabinet.ToString() + ")";
            }
        }

        /// <summary>
        /// 【手动HUB映射】 当前的HUB按钮状态
        /// </summary>
        private void UpdatePopButtonState()
        {
            // Walks every HUB button and highlights the one whose caption matches the current HUB;
            // the others get the plain border.
            for (int i = 0; i < this.popButtonBoard_popButtonShow.PopButtonCount; i++)
            {
                PopButton popButton = this.popButtonBoard_popButtonShow.GetPopButton(i);
                // The current HUB index is zero-based while captions are one-based, so index 0
                // matches the button captioned "J1".
                if (popButton.Text.Equals("J" + (_currentSelectedHUB + 1).ToString()))
                {
                    popButton.ButtonBorderStyle = ButtonBorderStyleType.RightButtonBorder;
                }
                else
                {
                    popButton.ButtonBorderStyle = ButtonBorderStyleType.LetfButtonBorder;
                }
            }

        }

        /// <summary>
        ///【手动HUB映射】  全部设置为未选中状态
        /// </summary>
        private void UpdateAllPopButtonUnChecked()
        {
            // Puts every HUB button into the plain border style, so after this no HUB appears
            // selected.
            for (int i = 0; i < this.popButtonBoard_popButtonShow.PopButtonCount; i++)
            {
                PopButton popButton = this.popButtonBoard_popButtonShow.GetPopButton(i);
                popButton.ButtonBorderStyle = ButtonBorderStyleType.LetfButtonBorder;
            }
        }

        /// <summary>
        /// 边界判断，不能超过最大数据组数.//要传过来的箱体信息
        /// </summary>
        private bool DetectCabinetIsValidWhenLoad(IrRegularCabinetProperty cabinetInfo)
        {
            // Returns true when the cabinet may be loaded; a cabinet with no modules passes at
            // once, since there is nothing to check.
            string errorMsg = "";
            if (cabinetInfo == null || cabinetInfo.ModuleListInCabinet == null || cabinetInfo.ModuleListInCabinet.Count <= 0)
            {
                return true;
            }

            if (cabinetInfo != null && cabinetInfo.ModuleListInCabinet != null)
            {
                int maxGroupNum = cabinetInfo.PhysicalDataGroupNum;
                bool isMaxThanMaxGroupNum = false;
                for (int i = 0; i < cabinetInfo.ModuleListInCabinet.Count; i++)
                {
                    // A module without group information rejects the load silently, without a
                    // message box.
                    if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet == null)
                    {
                        return false;
                    }
                    for (int j = 0; j < cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet.Count; j++)
                    {
                        // A group index equal to the cabinet's physical group count is accepted;
                        // only larger ones fail, e.g. with 4 physical groups an index of 5 rejects
                        // the load.
                        if (cabinetInfo.ModuleListInCabinet[i].GroupInfoInCabinet[j].groupIndex > maxGroupNum)
                        {
                            isMaxThanMaxGroupNum = true;
                            // The inner break only leaves the group loop; the flag is checked
                            // again below to leave the module loop too.
                            break;
                        }
                    }
                    if (isMaxThanMaxGroupNum)
                    {
                        break;
                    }
                }
                if (isMaxThanMaxGroupNum)
                {
                    errorMsg = GetLangControlText("CabinetConnectHasProblem","载入的箱体中连接灯板的数据组数大于箱体的数据组数,无法载入信息!");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the multi-line shortcut help shown as a tooltip on the key-tip link, one line per
        /// shortcut pair, with each description localized and a Chinese fallback.
        /// </summary>
        private void showTips()
        {
            System.Text.StringBuilder strTip = new StringBuilder();
            strTip.AppendLine("'Ctrl+C' " + GetLangControlText("toolTip_Copy","复制") + " 'Ctrl+V' " + GetLangControlText("toolTip_Pastte","粘贴"));
            strTip.AppendLine("'Ctrl+A' " + GetLangControlText("toolTip_SelectedAll","全选") + " 'Delete' " + GetLangControlText("toolTip_Delete","删除选中灯板"));
            strTip.AppendLine("'Ctrl+Z' " + GetLangControlText("toolTip_Undo","撤销") + " 'Ctrl+Y' " + GetLangControlText("toolTip_Redo", "重做"));
            strTip.AppendLine(string.Format("'Esc' {0}",GetLangControlText("ExistHubMapping","键退出Hub映射")));
            strTip.AppendLine(string.Format("'A' {0}",GetLangControlText("HubIncreasing","键Hub号+1")));
            strTip.AppendLine(string.Format("'S' {0}",GetLangControlText("HubDecreasing","键Hub号-1")));
            this.toolTip_ShowOperate.SetToolTip(this.linkLabel_KeyTip, strTip.ToString());
        }

        #endregion

        #region 构造不规则箱体事件
        void irRegularCabinetConstruction_build_DisplayRegionMouseEnter(object sender, EventArgs e)
        {

            // Records that the pointer is inside the display region; the paste logic uses this to
            // choose between the mouse cell and a running offset.
            this._isMouseEnterValidErea = true;
            if (this.irRegularCabinetConstruction_build.IsMannulHubMappingMode)
            {
                // In manual HUB mapping mode the cursor becomes a small image with the one-based
                // HUB number, its one-based connection index and an Esc hint, e.g. HUB 0 with
                // connection index 2 reads "J1-3".
                Bitmap bitmap = DrawHelper.Instance.CreateWordImage(this.DefaultCursorImageWidth, this.DefaultCursorImageHeight,
                    SpaceStr + string.Format("J{0}-{1}\r\nEsc", this._currentSelectedHUB + 1, this.GetCurrentHuBConnectedIndex(this._currentSelectedHUB) + 1) + GetLangControlText("Exit","退出"),
                    CursorBackgroundColor,
                    CursorFontColor,
                    CursorFontSize);
                bool isSucceed = CursorHelper.Instance.SetCursor(this, bitmap, new Point(0, 0));
            }

        }
        void irRegularCabinetConstruction_build_DisPlayRegionMouseMove(object sender, MouseEventArgs e)
        {
            // Stores the pointer in the display region's coordinates so a later paste can map it
            // to a cabinet cell.
            this._curMousePos = new Point(e.X, e.Y);
            this.ShowCabinetInfo();
        }
        void irRegularCabinetConstruction_build_DisplayRegionMouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag makes the next paste fall back to the offset-from-copy placement.
            this._isMouseEnterValidErea = false;
            if (this.irRegularCabinetConstruction_build.IsMannulHubMappingMode)
            {
                // Only mapping mode changed the cursor on enter, so only then is it reset here.
                this.Cursor = Cursors.Default;
            }
        }

        //箱体发生变化，同步到模组界面
        void irRegularCabinetConstruction_build_CurrentOperateEvent(SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType curOperateType, IrRegularCabinetProperty cabinetInfo, Size cabinetGridColsandRows)
        {
            // Every operation on the cabinet refreshes the cabinet labels first.
            this.ShowCabinetInfo();
            

            if (curOperateType == SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.OpSelectedMerge)
            {
                // A merge of the selection is followed by a cut of the selected modules.
                this.CutSelectedModule();
            }
            else if (curOperateType == SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.OpModuleAdd || curOperateType == SyveTra.GigabitSystem.Control.IrRegularCabinet.OperateType.OpModuleAddNextRow)
            {
                // After an add operation, an empty cabinet drops the stored shared module
                // communication info, so later adds do not reuse settings from modules that are
                // gone.
                int curMoudleCnt = this.GetCurModuleCnt();
                if (curMoudleCnt <= 0)
                {
                    this._moduleCommInfo.IsHasCommInfo = false;
                }
            }
        }
        void irRegularCabinetConstruction_build_DisPlayRegionKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
           

            // Ctrl+C and Ctrl+V map to copy and paste; Delete reuses the delete button handler
            // with null arguments.
            if (e.Control && e.KeyCode == Keys.C)
            {
                this.CopyModuleInfo();
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                this.PasteModuleInfo();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.crystalButton_deleteSelectedModule_Click(null, null);
            }
        }
        private void CopyModuleInfo()
        {
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleInfoList;
            // A false return from the control ends the copy quietly; only an empty selection gets
            // a message.
            if (!this.irRegularCabinetConstruction_build.GetSelectedModuleInfo(out moduleInfoList))
            {
                return;
            }
            if (moduleInfoList == null || moduleInfoList.Count <= 0)
            {
                string errorMsg = GetLangControlText("PleaseChooseModule","请选中需要复制的灯板!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, errorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Alert);

                return;
            }

            this._copyModuleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            for (int i = 0; i < moduleInfoList.Count; i++)
            {
                // Group connections are cleared on each selected module before it is cloned, so
                // pasted copies start unconnected to any data group.
                moduleInfoList[i].GroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
                // Clones are stored so later edits to the cabinet do not change what will be
                // pasted.
                this._copyModuleList.Add((IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleInfoList[i].Clone());
            }
            // Resetting the offset makes the first paste made outside the display region land one
            // cell right and one cell down from the original.
            this._lastPasteOffset = Point.Empty;
        }

        private void PasteModuleInfo()
        {
            if (this._copyModuleList == null || this._copyModuleList.Count <= 0)
            {
                return;
            }
            int x = 0;
            int y = 0;
            if (this._isMouseEnterValidErea)
            {
                // Inside the display region the paste anchors at the cell under the mouse; if the
                // position maps to no cell the paste is abandoned.
                if (!this.irRegularCabinetConstruction_build.GetRowAndColInCabinet(this._curMousePos.X, this._curMousePos.Y, out x, out y))
                {
                    return;
                }
            }
            else
            {
                // Outside the display region each paste steps one more cell diagonally from the
                // copied position, e.g. the first paste lands at +1,+1 and the second at +2,+2, so
                // repeated pastes do not stack.
                x = this._copyModuleList[0].XInCabinet + (++this._lastPasteOffset.X);
                y = this._copyModuleList[0].YInCabinet + (++this._lastPasteOffset.Y);
            }

            int newModuleCount = 0;
            // The offset is measured from the first copied module, and every copy is shifted by
            // the same amount, which keeps the modules' relative layout.
            int offSetX = x - this._copyModuleList[0].XInCabinet;
            int offSetY = y - this._copyModuleList[0].YInCabinet;
            int curX = 0;
            int curY = 0;
            for (int i = 0; i < this._copyModuleList.Count; i++)
            {
                // The limit is checked against the modules added by this paste only, before each
                // add.
                if (newModuleCount > FrmIrregularCabinetNew1.MaxModuleCnt)
                {
                    //加入所允许的最大的灯板个数(请注意:依据,要与FrmHardDefine中帧参数判断一致,每个灯板默认为4个数据)
                    string moduleOverMaxValueErrorMsg = GetLangControlText("ModuleCntIsNotBeyondMaxValue","箱体中最大灯板个数为:" + FrmIrregularCabinetNew1.MaxModuleCnt.ToString() + ",无法继续添加！");
                    CustomMessageBox.ShowTopMostCustomMessageBox(this, moduleOverMaxValueErrorMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }
                curX = offSetX + this._copyModuleList[i].XInCabinet;
                // Cells shifted past the left or top edge are pinned to 0, e.g. a module at X 2
                // with offset -5 lands at X 0.
                if (curX < 0)
                {
                    curX = 0;
                }
                curY = offSetY + this._copyModuleList[i].YInCabinet;
                if (curY < 0)
                {
                    curY = 0;
                }

                // A failed add stops the paste; modules already added in this call stay in the
                // cabinet.
                if (!this.AddModuleInfo(this._copyModuleList[i], curX, curY, false))
                {
                    //粘贴失败则直接退出
                    return;
                }
                ++newModuleCount;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Builds the form's pump settings from the loaded cabinet only when high load is
        /// supported; otherwise the existing pump settings are left as they are.
        /// </summary>
        private void InitPumpInfo(bool isSupportHighLoad, IrRegularCabinetProperty cabinetInfo)
        {
            try
            {
               
                // The cabinet's pump model decides how the flat pump array is read: Model_2 as
                // triples, Model_1 as pairs.
                PumpModel pumpModel = (PumpModel)cabinetInfo.PumpModel;
                if (isSupportHighLoad)
                {
                    List<int> pumpGroupsLines = new List<int>();
                    List<PumpGroupsLine> moduleInPumpGroupsLines = new List<PumpGroupsLine>();
                    if (pumpModel == Common.PumpModel.Model_2)
                    {
                        moduleInPumpGroupsLines = GetpumpGroupsLines(cabinetInfo);
                    }
                    else if (pumpModel == Common.PumpModel.Model_1)
                    {
                        pumpGroupsLines = GetpumpGroupsLinesByCabinet(cabinetInfo);
                    }
                    else
                    {
                        // Any other model is treated as Model_1 with both pump lists left empty.
                        pumpModel = PumpModel.Model_1;
                    }
                    // The new pump settings always start disabled with empty pump and move tables;
                    // only the line lists and the model come from the cabinet.
                    _cabinetPumpInfo = new IrRegularCabinetPumpProperty()
                    {
                        IsEnable = false,
                        CabinetPumpInfo = new Dictionary<int, Dictionary<int, Dictionary<int, int>>>(),
                        PumpGroupsMoves = new Dictionary<Tuple<int, int>, int>(),
                        pumpGroupsLines = moduleInPumpGroupsLines,
                        pumpLinesByCabinet = pumpGroupsLines,
                        pumpModel = pumpModel
                    };
                }
            }
            catch
            {
                // Any failure, including a null cabinet, leaves a default pump settings object
                // rather than none.
                _cabinetPumpInfo = new IrRegularCabinetPumpProperty();
            }
        }
        private List<PumpGroupsLine> GetpumpGroupsLines(IrRegularCabinetProperty cabinetInfo)
        {
            try
            {
                if (cabinetInfo == null || cabinetInfo.pumpGroupsLines == null || cabinetInfo.pumpGroupsLines.Length == 0)
                    return new List<PumpGroupsLine>();
                List<PumpGroupsLine> tempList = new List<PumpGroupsLine>();
                // The flat array holds group, connect and line in that order per entry; leftover
                // items past the last full triple are ignored, e.g. 7 values give 2 entries.
                for (int i = 0; i < cabinetInfo.pumpGroupsLines.Length / 3; i++)
                {
                    tempList.Add(new PumpGroupsLine
                    {
                        Group = cabinetInfo.pumpGroupsLines[3 * i],
                        Connect = cabinetInfo.pumpGroupsLines[3 * i + 1],
                        Line = cabinetInfo.pumpGroupsLines[3 * i + 2]
                    });
                }
                return tempList;
            }
            catch
            {
                return new List<PumpGroupsLine>();
            }

        }
        private List<int> GetpumpGroupsLinesByCabinet(IrRegularCabinetProperty cabinetInfo)
        {
            try
            {
                if (cabinetInfo == null || cabinetInfo.pumpGroupsLines == null || cabinetInfo.pumpGroupsLines.Length == 0)
                    return new List<int>();
                List<int> tempList = new List<int>();
                // Each pair packs one value as high part and low part, e.g. values 1 and 2 give (1
                // << 8) + 2 = 258; an odd trailing item is ignored.
                for (int i = 0; i < cabinetInfo.pumpGroupsLines.Length / 2; i++)
                { 
                    tempList.Add((cabinetInfo.pumpGroupsLines[2 * i] << 8) + cabinetInfo.pumpGroupsLines[2 * i + 1]);
                }
                return tempList;
            }
            catch
            {
                return new List<int>();
            }
        }


        /// <summary>
        /// 初始化压力进度条窗体
        /// </summary>
        ///<param name="msg">提示消息</param>
        protected virtual void ShowProcessForm(string msg,bool isShowCancelButton)
        {
            // Calls from a worker thread are marshalled to the UI thread, which then blocks in the
            // modal dialog.
            if (this.InvokeRequired == true)
            {
                //子线程执行当前函数
                ShowProcessFormDele showProcessFormDele = new ShowProcessFormDele(this.ShowProcessForm);
                this.Invoke(showProcessFormDele, new object[] { msg ,isShowCancelButton});
            }
            else
            {
                // When the form is hidden no progress dialog is shown, so the call returns at once
                // instead of waiting for the worker.
                if (this.Visible == true)
                {
                    // Any previous progress form still alive is disposed, and a fresh one is
                    // created for each call.
                    if (_processForm == null || _processForm.IsDisposed == true)
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }

                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    // ShowDialog blocks the UI thread until CloseProcessForm closes this form,
                    // which is what makes callers wait for their background task.
                    _processForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 关闭进度条窗体
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            //子线程执行当前函数
            if (InvokeRequired == true)
            {
                // The worker threads call this, so closing is marshalled to the UI thread; this
                // works while the UI thread is in ShowDialog because the modal loop keeps pumping
                // messages.
                CloseProcessFormDele closeProcessFormDele = new CloseProcessFormDele(this.CloseProcessForm);
                this.Invoke(closeProcessFormDele);
            }
            else
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    // Closing ends the pending ShowDialog in ShowProcessForm; disposing keeps a
                    // later check from treating this form as live.
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
        }

        /// <summary>
        /// 重置进度条窗体提示文本
        /// </summary>
        protected virtual void ResetProcessFormText(string msg)
        {
            //子线程执行当前函数
            if (InvokeRequired == true)
            {
                // Text updates from worker threads are marshalled like the other progress calls;
                // nothing happens if no live progress form exists.
                ResetProcessFormTextDele resetProcessFormTextDele = new ResetProcessFormTextDele(this.ResetProcessFormText);
                this.Invoke(resetProcessFormTextDele, new object[] { msg });
            }
            else
            {
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.ProcessText = msg;
                }
            }

        }

        /// <summary>
        /// Returns the inclusive bounding box of the points, e.g. points (2,3) and (5,7) give X 2,
        /// Y 3, width 4, height 5.
        /// </summary>
        public static Rectangle GetRectangle(List<Point> potLst)
        {
            int left = int.MaxValue;
            int right = int.MinValue;
            int top = int.MaxValue;
            int bottom = int.MinValue;
            foreach (var item in potLst)
            {
                // Points with -1 in either coordinate do not count toward the box.
                if (item.X == -1 || item.Y == -1)
                {
                    continue;
                }
                right = Math.Max(right, item.X);
                left = Math.Min(left, item.X);
                bottom = Math.Max(bottom, item.Y);
                top = Math.Min(top, item.Y);
            }
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }
        #endregion

        private void crystalButton_ToSector_Click(object sender, EventArgs e)
        {
            

            //选中的模组
            IrRegularCabinetProperty.ModuleInIrRegularCabinet module;
            // The arc centre distance must be positive before any conversion is tried.
            if (this.numericUpDown_Sector.Value <= 0)
            {
                //弧形请输入弧心距。
                string msg = GetLangControlText("EnterArcCenterDistanceTip", "请输入弧心距。");
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                numericUpDown_Sector.Focus();
                return;
            }
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<Rectangle> modulePosition;
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);
            // Arc conversion works on exactly one module; no selection and multiple selections get
            // the same message.
            if (moduleList == null || moduleList.Count == 0 || moduleList.Count > 1)
            {
                string msg = GetLangControlText("SelectSingleModuleOperaTip", "请选择单个模组操作。");
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);

                return;
            }
            int SectorValue = (int)this.numericUpDown_Sector.Value;
            module = moduleList[0];
            // A module already converted to an arc is left unchanged.
            if (module.IsSector == true)
            {
                return;
            }
            // The conversion runs on a worker while the modal progress form below blocks the UI
            // thread; the worker closes it when done.
            Task.Factory.StartNew(() =>
            {

                // The module is turned into vectors, their effective points are taken, and the
                // points are moved onto the arc with the given centre distance.
                var vectors = ModulePixelTransform.ModuleToVector(module);
                var vectorsIns = vectors;
                List<PointF> OriginalPoint = new List<PointF>();
                OriginalPoint = ModulePixelTransform.GetEffectPoint(vectorsIns);
                List<Point> transFormPotins = new List<Point>();
                if (!ModulePixelTransform.GetRadianPointList(vectorsIns, OriginalPoint, transFormPotins, SectorValue, module))
                {
                    // On failure the progress form is closed first so the UI thread is free to run
                    // the error message sent through Invoke.
                    this.CloseProcessForm();
                    string msg = GetLangControlText("ConvertFailed", "转换失败,请检查输入参数。");
                    this.Invoke(new Action(() =>
                        {
                            CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                        }));
                    return;
                }
                module.IsSector = true;
                //计算新的横纵坐标和长宽
                Rectangle mouleReg = GetRectangle(transFormPotins);
                // Irregular points with a negative coordinate are kept aside and passed on when
                // the point array is rebuilt.
                List<IrregularPointInfo> IrregularPointList = module.ModuleProperty.IrregularPointInfoArray.ToList().FindAll(p => p.PointX < 0 || p.PointY < 0);
                //调整不规则数组
                IrregularPointInfo[] IrregularPointArray = ModulePixelTransform.ListVectorToModulePoint(vectorsIns, new Point { X = mouleReg.X, Y = mouleReg.Y }, IrregularPointList);
                module.ModuleProperty.IrregularPointInfoArray = IrregularPointArray;
                // The bounding box of the arc points becomes the module's new pixel size and its
                // new position in the cabinet.
                module.ModuleProperty.ModulePixelCols = mouleReg.Width;
                module.ModuleProperty.ModulePixelRows = mouleReg.Height;
                module.PixelColInCabinet = mouleReg.Width;
                module.PixelRowInCabinet = mouleReg.Height;
                // The selected module object itself is changed in place, so the update below sees
                // these values.
                module.XInCabinet = mouleReg.X;
                module.YInCabinet = mouleReg.Y;
                this.CloseProcessForm();


            });
            string IsEditTip = GetLangControlText("IsEditSelectedModule", "模组转换中,请稍后...");
            // Blocks until the worker closes the progress form, so the update below runs after the
            // conversion.
            this.ShowProcessForm(IsEditTip, false);

            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(module);
        }

        private void crystalButton_SectorRotate_Click(object sender, EventArgs e)
        {
            //选中的模组
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> selectedModule;
            IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegular;
            List<Rectangle> modulePosition;
            Point rotatePoint;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInIrRegularCabinets;
            Rectangle rec;
            //按照方向线旋转模组

            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out selectedModule, out modulePosition);
            // An empty selection returns without a message; the next check then only shows its
            // message for multiple selections.
            if (selectedModule == null || selectedModule.Count == 0)
            {
                return;
            }
            if (selectedModule == null || selectedModule.Count == 0 || selectedModule.Count > 1)
            {
                string msg = GetLangControlText("SelectSingleModuleOperaTip", "请选择单个模组操作。");
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                return;
            }
            // Rotation about the arc centre needs the arc conversion done first, since that is
            // what makes the module an arc.
            if (selectedModule[0].IsSector == false)
            {
                string msg = GetLangControlText("ArcTransformSelectedModuleFirst", "请首先对选中模组进行弧形转换。");
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK);
                return;
            }
            //向心线旋转度数
            double radian;
            radian = (double)this.numericUpDown_ModuleArcRotate.Value;

            // The rotation works on a clone, and the worker puts its result back into the same
            // variable, which the update after the dialog reads.
            moduleInIrRegular = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)selectedModule[0].Clone();
            //获取弧形灯板的矩形框
            rec = ModulePixelTransform.GetRectangleSelectedModule(modulePosition);
            moduleListInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();

            // The module's arc point is used as the centre of rotation.
            rotatePoint = selectedModule[0].SectorPoint;

            Task.Factory.StartNew(() =>
            {

                // The rotated module is placed in a one-item list because the coordinate fix-up
                // works on lists.
                moduleInIrRegular = ModulePixelTransform.ModuleRotate(modulePosition[0], rotatePoint, moduleInIrRegular, radian);
                moduleListInIrRegularCabinets.Add(moduleInIrRegular);
                ModulePixelTransform.ModifyModulesCorrdinate(ref moduleListInIrRegularCabinets, rec);
                this.CloseProcessForm();

            });
            string IsEditTip = GetLangControlText("IsEditSelectedModule", "模组旋转中,请稍后...");
            // Blocks until the worker closes the progress form, so the update below sees the
            // rotated clone.
            this.ShowProcessForm(IsEditTip, false);

            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleInIrRegular);
        }


#region 自定义方法

        /// <summary>
        /// 灯板四种对齐方式
        /// </summary>
        private void ScatterSelectedModule(ModuleAlignStyle alignStyle)
        {
            // Aligns each selected module to the chosen style; the selection itself is left
            // untouched and the aligned clones replace it through the construction control.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInIrRegularCabinets;
            List<Rectangle> modulePosition;
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);
            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }
            Rectangle rec = ModulePixelTransform.GetRectangleSelectedModule(modulePosition);
            moduleListInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            // The worker fills the shared result list; it is read only after the modal progress
            // form closes, so the UI thread never reads it while it is being filled.
            Task.Factory.StartNew(() =>
            {
                //遍历选中的灯板来对齐
                for (int i = 0; i < moduleList.Count; i++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinets;
                    moduleInIrRegularCabinets = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleList[i].Clone();
                    moduleInIrRegularCabinets = ModulePixelTransform.ModuleAlign(moduleInIrRegularCabinets, alignStyle);
                    moduleListInIrRegularCabinets.Add(moduleInIrRegularCabinets);
                }
                this.CloseProcessForm();
            });
            string IsEditTip = GetLangControlText("IsEditSelectedModule", "模组转换中,请稍后...");
            this.ShowProcessForm(IsEditTip, false);
            // Runs after the dialog returns, i.e. after the worker has filled the list and closed
            // the progress form.
            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleListInIrRegularCabinets);
        }

        /// <summary>
        /// 拉伸灯板
        /// </summary>
        private void StrentchSelectedModule(ModuleStrentchInfo moduleStrentchInfo)
        {
            // Stretches each selected module by the given settings, using the same clone,
            // transform on a worker, wait on the modal form, then update sequence as alignment.
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleList;
            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInIrRegularCabinets;
            List<Rectangle> modulePosition;
            this.irRegularCabinetConstruction_build.GetSelectedModuleInfoList(out moduleList, out modulePosition);

            if (moduleList == null || moduleList.Count == 0)
            {
                return;
            }
            Rectangle rec = ModulePixelTransform.GetRectangleSelectedModule(modulePosition);
            moduleListInIrRegularCabinets = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
            Task.Factory.StartNew(() =>
            {
                //遍历选中的灯板来拉伸
                for (int i = 0; i < moduleList.Count; i++)
                {
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinets;
                    // Working on clones keeps the cabinet's modules unchanged until the update
                    // call replaces them.
                    moduleInIrRegularCabinets = (IrRegularCabinetProperty.ModuleInIrRegularCabinet)moduleList[i].Clone();

                    //拉伸灯板
                    moduleInIrRegularCabinets = ModulePixelTransform.ModuleStrentchNew(moduleInIrRegularCabinets, moduleStrentchInfo);

                    moduleListInIrRegularCabinets.Add(moduleInIrRegularCabinets);
                }
                this.CloseProcessForm();
            });
            string IsEditTip = GetLangControlText("IsEditSelectedModule", "模组转换中,请稍后...");
            this.ShowProcessForm(IsEditTip, false);
            // The stretched clones replace the selection only after the worker has closed the
            // progress form.
            this.irRegularCabinetConstruction_build.UpdateModuleInfoInCabinet(moduleListInIrRegularCabinets);
        }

        /// <summary>
        /// Update DataGroup Mode
        /// </summary>
        private void UpdateDataGroupMode(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty == null)
            {
                return;
            }
            // Fixed drive means parallel driving with module extension turned off; any other drive
            // type counts as serial and allows extension.
            if (moduleProperty.ScreenDriveType == ScreenDriveType.Fix)
            {
                this.chkModuleExtend.Enabled = false;
                this.label_DataGroupDriverType.Text = GetLangControlText("ConcurrentDriver", "并行驱动");
            }
            else
            {
                this.chkModuleExtend.Enabled = true;
                this.label_DataGroupDriverType.Text = GetLangControlText("SerialDriver", "串行驱动");
            }
            // The drive type is stored for later use by other parts of the form.
            _screenDriveType = moduleProperty.ScreenDriveType;
        }
#endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
