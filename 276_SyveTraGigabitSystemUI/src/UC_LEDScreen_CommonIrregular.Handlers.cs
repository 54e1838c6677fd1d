using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Helper;
using SyveTra.GigabitSystem.Log;
using Nova.ComplexControl;
using Nova.Control;
using Nova.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Nova.Lct.Framework.Common;
using System.Threading.Tasks;
namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_CommonIrregular : UC_ScreenConfigBase, I_UC_LEDScreen
    {
#if UC_LEDSCREEN_COMMONIRREGULAR_COPY // repeats members that UC_LECD_Screen_Fiterul.Designer.Fin.cs holds fuller
        private static Hashtable _hsLangTable;
#endif

        #region 加载
        /// <summary>
        /// 加载UC_LEDScreen_Complex
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_LEDScreen_Complex_Load(object sender, EventArgs e)
        {
            InitControls();
            //初始化界面信息
            InitFormControl();

            checkBox_Distribute.Checked = IsDistribute;

            // Cell validation is detached at load, so grid edits reach CellValueChanged without
            // this handler running.
            dataGridView_scanBdInfo.CellValidating -= this.dataGridView_scanBdInfo_CellValidating;

            this.MouseWheel += HScrollBar_zoom_MouseWheel;
            // Key handlers go on the parent form because the user control itself does not receive
            // keys when a child has focus; if there is no form yet, the shortcuts are not wired.
            Form form = this.FindForm();
            if (form != null)
            {
                form.KeyDown += UC_LEDScreen_Complex_KeyDown;
                form.KeyUp += UC_LEDScreen_Complex_KeyUp;
            }

            // The refresh interval defaults to 3000 when the setting is absent; a non-numeric
            // value makes int.Parse throw during load.
            var refreshIntervalStr = ConfigurationManager.AppSettings["AutoRefreshScanerInterval"];
            RefreshInterval = string.IsNullOrEmpty(refreshIntervalStr) ? 3000 : int.Parse(refreshIntervalStr);
        }

        private void HScrollBar_zoom_MouseWheel(object sender, MouseEventArgs e)
        {
        }
        private void UC_LEDScreen_Complex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                button_esc_Click(null, null);
            }

            // A and S only change the cursor while the control is in isReLine mode.
            if (e.KeyCode == Keys.A)
            {
                if (isReLine)
                {
                    SetCursor(true);
                }
            }
            if (e.KeyCode == Keys.S)
            {
                if (isReLine)
                {
                    SetCursor(false);
                }
            }
        }

        private void UC_LEDScreen_Complex_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion
        //屏幕模式3D
        private void checkBox_3DEnable_Click(object sender, EventArgs e)
        {
            if (this.checkBox_3DEnable.Checked)
            {
                // 168 marks 3D as on and 0 as off in the screen adjust parameters.
                _ledDisplayInfo.ScrAdjustParams.ThreeD = 168;//选中3D模式
            }
            else
            {
                _ledDisplayInfo.ScrAdjustParams.ThreeD = 0;//取消3D模式
            }
        }

        #region 视频输出分辨率
        //视频输出宽 鼠标按下
        private void numberTextBox_TotalW_MouseDown(object sender, MouseEventArgs e)
        {
            NumberTextBox_Total_Validating(this.numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }
        //视频输出宽 回车
        private void numberTextBox_TotalW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(this.numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
            }
        }
        //视频输出宽 失去焦点
        private void numberTextBox_TotalW_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(this.numberTextBox_TotalW, _defalutVideoTotalScreenWidth);
        }

        //视频输出高 回车
        private void numberTextBox_TotalH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                NumberTextBox_Total_Validating(this.numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
            }
        }
        //视频输出高 失去焦点
        private void numberTextBox_TotalH_Leave(object sender, EventArgs e)
        {
            NumberTextBox_Total_Validating(this.numberTextBox_TotalH, _defalutVideoTotalScreenHeight);
        }

        void NumberTextBox_Total_Validating(NumberTextBox number, int defaultValue)
        {
            // An empty box is reset to the default before range checking.
            if (string.IsNullOrEmpty(number.Text) || number.Text == "")
            {
                number.Text = defaultValue.ToString();
            }

            int fieldValue = 0;

            if (Int32.TryParse(number.Text, out fieldValue))
            {
                // The video output size is held within 128 to 24576; for example 100 becomes 128
                // and 30000 becomes 24576. Text that does not parse is left unchanged.
                if (fieldValue < 128)
                {
                    number.Text = "128";
                    fieldValue = 128;
                }
                else if (fieldValue > 24576)
                {
                    number.Text = "24576";
                    fieldValue = 24576;
                }
                return;
            }
        }

        //同步检查
        private void chk_IsEnableSync_CheckedChanged(object sender, EventArgs e)
        {
            // The output width and height can only be edited while sync is enabled.
            numberTextBox_TotalW.Enabled = this.chk_IsEnableSync.Checked;
            numberTextBox_TotalH.Enabled = this.chk_IsEnableSync.Checked;
        }

        #endregion 视频输出分辨率
        #region 接收卡设置
        private void dataGridView_scanBdInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells carry negative indexes and are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                UInt16 tempValue = 0;
                byte tempValue8 = 0;
                // Columns 0 and 1 hold byte values for sender and port; the other columns are cast
                // to UInt16, so a cell holding another type throws here.
                if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
                {
                    tempValue8 = (byte)this.dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;
                }
                else
                {
                    tempValue = (UInt16)this.dataGridView_scanBdInfo[e.ColumnIndex, e.RowIndex].Value;
                }
                // The edited row is taken from the binding source's current item, which assumes it
                // matches e.RowIndex.
                ScanBoardRegionInfo sBdInfo = (ScanBoardRegionInfo)_dgvSource.Current;
                if (e.ColumnIndex == 0)
                {
                    sBdInfo.SenderIndex = tempValue8;

                }
                else if (e.ColumnIndex == 1)
                {
                    sBdInfo.PortIndex = tempValue8;
                }

                if (e.ColumnIndex == 2)
                {
                    sBdInfo.ConnectIndex = tempValue;

                }
                else if (e.ColumnIndex == 3)
                {
                    sBdInfo.X = tempValue;
                }
                else if (e.ColumnIndex == 4)
                {
                    sBdInfo.Y = tempValue;

                }
                else if (e.ColumnIndex == 5)
                {
                    sBdInfo.Width = tempValue;

                }
                else if (e.ColumnIndex == 6)
                {
                    sBdInfo.Height = tempValue;
                }

                // The list is re-sorted after each edit, then the grid position is located again
                // for the edited cabinet.
                SortTempList();
                this.GetGridViewPosition(sBdInfo);
            }
        }
        #endregion

        //不规则机型扫描板盖章
        private void button_Sign_Click(object sender, EventArgs e)
        {
        }

        //不规则机型盖章选择状态栏
        private void comboBox_tag_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_tag.SelectedIndex == 0)
            {
                button_Sign.BackgroundImage = Properties.Resources.Redtag;
            }
            else if (comboBox_tag.SelectedIndex == 1)
            {
                button_Sign.BackgroundImage = Properties.Resources.Greentag;
            }
            else if (comboBox_tag.SelectedIndex == 2)
            {
                button_Sign.BackgroundImage = Properties.Resources.Bluetag;
            }
        }

        //不规则机型扫描板不显示线状态栏显示
        private void checkBox_NotShowLine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_NotShowLine.Checked)
            {
                dragRectangleGridLayout_Screen.IsConnectLine = false;
            }
            else
            {
                dragRectangleGridLayout_Screen.IsConnectLine = true;
            }
            dragRectangleGridLayout_Screen.InvallidateDraw(false);
        }

        private void dataGridView_scanBdInfo_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridSlectChangeEventHandle(null, null);
        }
        private void InitControls()
        {
            if (m_alienScreen)
            {
                this.cmbTransform.SelectedIndex = (int)TransformType.RightTransform;
                this.cmbMirror.SelectedIndex = (int)MirrorType.RightLeftMirror;
                this.rdoTransform.Checked = true;
                this.chkLine.Checked = true;
                this.chkBorder.Checked = true;
                this.checkBox_Str.Checked = true;

                // 300 on the zoom bar gives 3.0 length per pixel, as the scale is the bar value
                // divided by 100.
                this.hScrollBar1.Value = 300;
                dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100f;
                dragRectangleGridLayout_Screen?.InitBackGround();
            }

        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            int handleIndex = 0;
            try
            {
                if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count <= 0) return;

                string cmbTransFormIndex = cmbTransform.SelectedIndex.ToString();
                int cmbMirrorIndex = cmbMirror.SelectedIndex;

                // The transform runs off the UI thread while the progress form is shown; the
                // selection count was checked above, so pointCenter always has a value here.
                Task myTask = new Task(() =>
                {
                    Point? pointCenter = GetCenterPointByList();
                    int backupCenterX =pointCenter.Value.X;
                    int backupCenterY =pointCenter.Value.Y;

                    // XMin and YMin are reset to double.MaxValue so the first pass can record the
                    // smallest bounds; if they stay at MaxValue, no shift is applied below.
                    PixelTransform.GetInstance.XMin = double.MaxValue;
                    PixelTransform.GetInstance.YMin = double.MaxValue;

                    string strMessage = "";
                    if (!CustomTransform.GetLanguageString("TrunOrMirrorCalculateMessage", _hsLangTable, out strMessage))
                    {
                        strMessage = "正在计算第{0}个箱体边界值...";
                    }

                    // First pass only computes bounds for each selected cabinet; the untouched
                    // clone is stored once per Id, so repeated rotations still restore to the
                    // first saved state.
                    foreach (var tempGridInfo in dragRectangleGridLayout_Screen.CurSelectedGridInfoList)
                    {
                        ResetProcessFormText(string.Format(strMessage, ++handleIndex));

                        // Only the first clone per Id is kept, so Recover returns to the shape
                        // before any rotate or mirror, not the previous step.
                        if (!sourceDragRectGridInfoDict.ContainsKey(tempGridInfo.Id))
                        {
                            sourceDragRectGridInfoDict.Add(tempGridInfo.Id,tempGridInfo.Clone() as Nova.ComplexControl.DragRectGridInfo);
                        }

                        if (rdoTransform.Checked)//旋转
                        {
                            double angle;
                            if (double.TryParse(txtAngle.Text, out angle))
                            {
                                TransformType tt = CommonHelper.GetEnum<TransformType>(cmbTransFormIndex);
                                // Counter-clockwise is expressed as a clockwise turn by 360 minus
                                // the angle, e.g. 90 becomes 270.
                                angle = tt.Equals(TransformType.RightTransform) ? angle : 360 - angle;

                                // If the angle text does not parse, the cabinet is skipped
                                // silently in both passes.
                                PixelTransform.GetInstance.CalculateTranformNegative(tempGridInfo, tt, angle, pointCenter, false);
                            }
                        }
                        if (rdoMirror.Checked)//镜像
                        {
                            int mirrorTypeIndex = cmbMirrorIndex;
                            MirrorType mType = MirrorType.RightLeftMirror;
                            switch (mirrorTypeIndex)
                            {
                                case (int)MirrorType.RightLeftMirror:
                                    mType = MirrorType.RightLeftMirror;
                                    break;
                                case (int)MirrorType.UpDownMirror:
                                    mType = MirrorType.UpDownMirror;
                                    break;
                                default: break;
                            }

                            PixelTransform.GetInstance.CalculateMirrorNegative(tempGridInfo, mType, pointCenter, false);
                        }
                    }

                    // Shift the selection left and up by the computed minimum before the real
                    // transform, and shift it back afterwards with the same backed-up center.
                    if(PixelTransform.GetInstance.XMin != double.MaxValue || PixelTransform.GetInstance.YMin != double.MaxValue)//向左、上 移
                    {
                        foreach (var tempGridInfo in dragRectangleGridLayout_Screen.CurSelectedGridInfoList)
                        {
                            PixelTransform.GetInstance.MoveXYValue(tempGridInfo,backupCenterX,backupCenterY);
                        }
                    }

                    //执行其他
                    pointCenter = GetCenterPointByList();
                    strMessage = "";
                    if (!CustomTransform.GetLanguageString("TrunOrMirrorHandleMessage", _hsLangTable, out strMessage))
                    {
                        strMessage = "正在处理第{0}个箱体...";
                    }
                    // The counter restarts so the progress text and any error message refer to the
                    // cabinet index within the second pass.
                    handleIndex = 0;

                    for (var i = 0; i < dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count; i++)
                    {
                        Nova.ComplexControl.DragRectGridInfo tempGridInfo = dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i];
                        ResetProcessFormText(string.Format(strMessage, ++handleIndex));

                        if (rdoTransform.Checked)//旋转
                        {
                            double angle;
                            if (double.TryParse(txtAngle.Text, out angle))
                            {
                                TransformType tt = CommonHelper.GetEnum<TransformType>(cmbTransFormIndex);
                                angle = tt.Equals(TransformType.RightTransform) ? angle : 360 - angle;

                                PixelTransform.GetInstance.TransformAngle(tempGridInfo, tt, angle, pointCenter, false);
                            }
                        }
                        if (rdoMirror.Checked)//镜像
                        {
                            int mirrorTypeIndex = cmbMirrorIndex;
                            MirrorType mType = MirrorType.RightLeftMirror;
                            switch (mirrorTypeIndex)
                            {
                                case (int)MirrorType.RightLeftMirror:
                                    mType = MirrorType.RightLeftMirror;
                                    break;
                                case (int)MirrorType.UpDownMirror:
                                    mType = MirrorType.UpDownMirror;
                                    break;
                                default: break;
                            }

                            PixelTransform.GetInstance.MirrorTransform(tempGridInfo, mType, pointCenter, false);
                        }

                        // Writes the item back into the list slot after it has been transformed in
                        // place.
                        dragRectangleGridLayout_Screen.CurSelectedGridInfoList[i] = tempGridInfo;
                    }

                    // Undo the earlier left and up shift, using the center saved before the first
                    // pass.
                    if(PixelTransform.GetInstance.XMin != double.MaxValue || PixelTransform.GetInstance.YMin != double.MaxValue)//向右、下 移
                    {
                        foreach (var tempGridInfo in dragRectangleGridLayout_Screen.CurSelectedGridInfoList)
                        {
                            PixelTransform.GetInstance.ResumeXYValue(tempGridInfo,backupCenterX,backupCenterY);
                        }
                    }

                    dragRectangleGridLayout_Screen.InvallidateDraw(true);
                    CloseProcessForm();
                    return;

                });

                // Runs only when the task faults; it closes the progress form and reports, on the
                // UI thread, the cabinet number being handled when the failure happened.
                myTask.ContinueWith((p)=> {
                    CloseProcessForm();
                    string message = "";
                    if (!CustomTransform.GetLanguageString("TrunOrMirrorStartMessage", _hsLangTable, out message))
                    {
                        message="处理第{0}个箱体时发生异常，异常内容:";
                    }

                    this.Invoke(new Action(
                        () => {
                            // handleIndex is shared with the task, so it holds the count reached
                            // by whichever pass threw.
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm,string.Format(message,handleIndex) + p.Exception.InnerException.Message);
                            SystemLogCtrl.Info(string.Format("处理第{0}个箱体时发生异常，异常内容:", handleIndex) + p.Exception.InnerException.Message+(p.Exception.InnerException?.ToString()??""));
                        })
                    );
                }, TaskContinuationOptions.OnlyOnFaulted);
                // The task is started before the progress form is shown, so the form opens while
                // the work is already running.
                myTask.Start();

                string title = "";
                if (!CustomTransform.GetLanguageString("TrunOrMirrorStartMessage", _hsLangTable, out title))
                {
                    title="正在处理中...";
                }

                // The task closes this form itself on success and through the continuation on
                // failure.
                ShowProcessForm(title, false);
            }
            catch (Exception ex)
            {
                CloseProcessForm();
                // Rethrowing with throw ex resets the stack trace to this method.
                throw ex;
            }
        }

        private void button_Recover_Click(object sender, EventArgs e)
        {
            if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count <= 0) return;
                
            // Only cabinets saved by a previous rotate or mirror are restored; others are left as
            // they are. Region position is not restored, only its size, vectors and coordinate
            // text.
            foreach (var tempGridInfo in dragRectangleGridLayout_Screen.CurSelectedGridInfoList)
            {
                if (sourceDragRectGridInfoDict.ContainsKey(tempGridInfo.Id))
                {
                    Nova.ComplexControl.DragRectGridInfo dragRectGridInfo = sourceDragRectGridInfoDict[tempGridInfo.Id];
                    tempGridInfo.Region.Width=dragRectGridInfo.Region.Width;
                    tempGridInfo.Region.Height=dragRectGridInfo.Region.Height;
                    tempGridInfo.ScreenVectorList = dragRectGridInfo.ScreenVectorList;
                    tempGridInfo.CoordinateForCabinetJsonStr =dragRectGridInfo.CoordinateForCabinetJsonStr;
                }
            }

            dragRectangleGridLayout_Screen.InvallidateDraw(false);
        }

        /// <summary>
        /// Returns null when nothing is selected. A single sector uses the middle of its region,
        /// e.g. X 100 and width 50 give 125.
        /// </summary>
        Point? GetCenterPointByList()
        {
            if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList == null || dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count <= 0)
            {
                return default(Point?);
            }
            else
            {
                if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count == 1 && dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0].IsSector)
                {
                    int center_X = dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0].Region.X + (dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0].Region.Width / 2);
                    int center_Y = dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0].Region.Y + (dragRectangleGridLayout_Screen.CurSelectedGridInfoList[0].Region.Height / 2);

                    return new Point(center_X, center_Y);
                }
                else
                {
                    List<int> listX1 = new List<int>();
                    List<int> listX2 = new List<int>();
                    List<int> listY1 = new List<int>();
                    List<int> listY2 = new List<int>();

                    foreach (var tempVgrid in dragRectangleGridLayout_Screen.CurSelectedGridInfoList)
                    {
                        listX1.Add(tempVgrid.Region.X);
                        listX2.Add(tempVgrid.Region.X + tempVgrid.Region.Width);
                        listY1.Add(tempVgrid.Region.Y);
                        listY2.Add(tempVgrid.Region.Y + tempVgrid.Region.Height);
                    }

                    listX1.Sort();
                    listX2.Sort();
                    listY1.Sort();
                    listY2.Sort();

                    // For several cabinets the point is the largest right edge and the largest
                    // bottom edge, not the midpoint; the left and top lists are filled and sorted
                    // but not read.
                    int rectangle_X = listX2[listX2.Count - 1];
                    int rectangle_Y = listY2[listY2.Count - 1];

                    return new Point(rectangle_X, rectangle_Y);
                }
            }
        }
        #region 计算异形

        private void chkLocation_CheckedChanged(object sender, EventArgs e)
        {
            this.dragRectangleGridLayout_Screen.IsShowLocation = this.chkLocation.Checked;
           this.dragRectangleGridLayout_Screen.InvallidateDraw(false);
        }

        private void checkBox_Str_CheckedChanged(object sender, EventArgs e)
        {
            this.dragRectangleGridLayout_Screen.IsShowStr = this.checkBox_Str.Checked;
            this.dragRectangleGridLayout_Screen.InvallidateDraw(false);
        }
        private void chkBorder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBorder.Checked)
            {
                dragRectangleGridLayout_Screen.SelectedStyle.BackColor = Color.Cyan;
                dragRectangleGridLayout_Screen.SelectedStyle.BoardWidth = 1;
                dragRectangleGridLayout_Screen.SelectedStyle.BoardColor = Color.Blue;

                dragRectangleGridLayout_Screen.FocusStyle.BackColor = Color.Gold;
                dragRectangleGridLayout_Screen.FocusStyle.BoardWidth = 1;
                dragRectangleGridLayout_Screen.FocusStyle.BoardColor = Color.DarkGreen;

                dragRectangleGridLayout_Screen.NormalStyle.BackColor = Color.Wheat;
                dragRectangleGridLayout_Screen.NormalStyle.BoardWidth = 1;
                dragRectangleGridLayout_Screen.NormalStyle.BoardColor =Color.White;

                dragRectangleGridLayout_Screen.ItemBackColor = Color.FromArgb(255, 208, 206);

                foreach (var item in this.dragRectangleGridLayout_Screen.CurGridInfoList)
                {
                    item.BackgroundColor = Color.Red;
                }
            }
            else
            {
                dragRectangleGridLayout_Screen.SelectedStyle.BackColor = Color.Transparent;
                dragRectangleGridLayout_Screen.SelectedStyle.BoardWidth = 0;
                dragRectangleGridLayout_Screen.SelectedStyle.BoardColor = Color.Transparent;

                dragRectangleGridLayout_Screen.FocusStyle.BackColor = Color.Transparent;
                dragRectangleGridLayout_Screen.FocusStyle.BoardWidth = 0;
                dragRectangleGridLayout_Screen.FocusStyle.BoardColor = Color.Transparent;

                dragRectangleGridLayout_Screen.NormalStyle.BackColor = Color.Transparent;
                dragRectangleGridLayout_Screen.NormalStyle.BoardWidth = 0;
                dragRectangleGridLayout_Screen.NormalStyle.BoardColor = Color.Transparent;

                dragRectangleGridLayout_Screen.ItemBackColor = Color.Transparent;
                foreach (var item in this.dragRectangleGridLayout_Screen.CurGridInfoList)
                {
                    item.BackgroundColor = Color.Transparent;
                }
            }

            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw(false);
            }
        }

        private void chkLine_CheckedChanged(object sender, EventArgs e)
        {
            dragRectangleGridLayout_Screen.IsConnectLine = chkLine.Checked;

            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                dragRectangleGridLayout_Screen.InvallidateDraw(false);
            }
        }

        /// <summary>
        /// 放大工具栏按钮，箱体放大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBig_Click(object sender, EventArgs e)
        {
            // Zoom steps by BIG_MULTIPLE and is clamped to the bar's maximum; e.g. 300 becomes 3
            // in the zoom label.
            this.hScrollBar1.Value = hScrollBar1.Value + BIG_MULTIPLE >= hScrollBar1.Maximum ? hScrollBar1.Maximum : hScrollBar1.Value + BIG_MULTIPLE;
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100f;
            zoom_count.Text = (hScrollBar1.Value / 100f).ToString();
            dragRectangleGridLayout_Screen.OffsetValue = hScrollBar1.Value;
        }
        /// <summary>
        /// 放小工具栏按钮，箱体放小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSmall_Click(object sender, EventArgs e)
        {
            // Zoom out is clamped to the bar's minimum in the same way.
            this.hScrollBar1.Value = hScrollBar1.Value - BIG_MULTIPLE <= hScrollBar1.Minimum ? hScrollBar1.Minimum : hScrollBar1.Value - BIG_MULTIPLE;
            dragRectangleGridLayout_Screen.LengthForOnePixel = hScrollBar1.Value / 100f;
            zoom_count.Text = (hScrollBar1.Value / 100f).ToString();
            dragRectangleGridLayout_Screen.OffsetValue = hScrollBar1.Value;
        }
        /// <summary>
        /// 工具栏减号按钮点击事件，删除选中箱体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSub_Click(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("tsbSub_Click start: " + CommonHelper.GetCurrentProcessMemory());
            if (dragRectangleGridLayout_Screen.CurGridInfoList == null || dragRectangleGridLayout_Screen.CurGridInfoList.Count <= 0)
            {
                SystemLogCtrl.Info("无箱体");
                return;
            }
            if (dragRectangleGridLayout_Screen.CurSelectedGridInfoList == null || dragRectangleGridLayout_Screen.CurSelectedGridInfoList.Count <= 0)
            {
                SystemLogCtrl.Info("无选中箱体");
                return;
            }

            // The selected list is passed by reference, so the removal call may replace it; the
            // LED info is updated only on success.
            if (dragRectangleGridLayout_Screen.RemoveGridInfoList(ref dragRectangleGridLayout_Screen.CurSelectedGridInfoList))
            {

                dragRectangleGridLayout_Screen.InvallidateDraw(true);
                UpdateValueToLedInfo();

            }
            else
            {
                SystemLogCtrl.Info("删除箱体失败");
            }
            SystemLogCtrl.Info("tsbSub_Click end: " + CommonHelper.GetCurrentProcessMemory());
        }

        /// <summary>
        /// 工具栏加号按钮点击事件，打开界面，添加一个箱体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            SystemLogCtrl.Info("tsbAdd_Click start: " + CommonHelper.GetCurrentProcessMemory());
            ScanBoardRegionInfo sBdInfo = new ScanBoardRegionInfo();
            SystemLogCtrl.Info("tsbAdd_Click start 2: " + CommonHelper.GetCurrentProcessMemory());
            // A new cabinet continues from the last one: same sender and port, next connect index,
            // placed diagonally past its bottom-right corner with the same size. The ushort casts
            // wrap if the sum exceeds 65535.
            if (dragRectangleGridLayout_Screen.CurGridInfoList != null && dragRectangleGridLayout_Screen.CurGridInfoList.Count > 0)
            {
                int curGridCount = dragRectangleGridLayout_Screen.CurGridInfoList.Count;
                Nova.ComplexControl.DragRectGridInfo lastGridInfo = dragRectangleGridLayout_Screen.CurGridInfoList[curGridCount - 1];
                sBdInfo.SenderIndex = lastGridInfo.SenderIndex;

                sBdInfo.PortIndex = lastGridInfo.PortIndex;

                sBdInfo.ConnectIndex = (ushort)(lastGridInfo.ConnectIndex + 1);
                sBdInfo.X = (ushort)(lastGridInfo.Region.X + lastGridInfo.Region.Width);
                sBdInfo.Y = (ushort)(lastGridInfo.Region.Y + lastGridInfo.Region.Height);
                sBdInfo.Width = (ushort)(lastGridInfo.Region.Width);
                sBdInfo.Height = (ushort)(lastGridInfo.Region.Height);
            }
            else
            {
                // With no cabinets, 255 is used for sender, port and connect index, and a 200 by
                // 200 cabinet at the origin.
                sBdInfo.SenderIndex = 255;
                sBdInfo.PortIndex = 255;
                sBdInfo.ConnectIndex = 255;
                sBdInfo.X = 0;
                sBdInfo.Y = 0;
                sBdInfo.Width = 200;
                sBdInfo.Height = 200;
            }

            frmSetting = new Frm_ComplexSetting_CommonIrregular(sBdInfo, Frm_ComplexSetting_CommonIrregular.ComplexSettingType.Add,-1, this.SenderProp.LoadSelect);
            frmSetting.ModelId = _hwDeviceType.GetHashCode();
            frmSetting.ComplexSettingCompelete += FrmSetting_ComplexSettingCompelete;
            frmSetting.ShowDialog();
            // The handler is detached after the modal dialog closes so repeated adds do not stack
            // subscriptions on the form.
            frmSetting.ComplexSettingCompelete -= new Frm_ComplexSetting_CommonIrregular.ComplexSettingCompleteEventHandler(FrmSetting_ComplexSettingCompelete);
            frmSetting.Dispose();
            SystemLogCtrl.Info("tsbAdd_Click start 3: " + CommonHelper.GetCurrentProcessMemory());
        }
        #endregion

    }
}
