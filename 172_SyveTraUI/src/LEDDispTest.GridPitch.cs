/*
 * Handles the grid, pitch, color-control, pure-color and tab-switching parts of the LED display
 * test control, turning button, scroll-bar and tab events into state changes and redraws on the
 * shared _debugDispFrm. Grid tests keep their mode in _gridTestType, four line-enable flags and
 * the bit mask GridMultipleInfo. DrawGridPic starts timer_test, and each dynamic redraw through
 * drawPreciseGrid moves _firstLineStartPos forward by one. _curState records which tab's mode is
 * active and, through InitColorRadioButton, decides which control groups are enabled. Pitch
 * handlers write settings into _debugDispFrm.LocateInf and call DisplayLocation, while the
 * color-control handlers send one command to every chip listed in _serverCtrl.RealtimeLedInfo.
 */
using Nova.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LCT.Common;
using SyveTra.Framework.COMMON;
using SyveTra.UI.NovaTestDataService;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Nova.Windows.Forms;

namespace SyveTra.UI
{
    public partial class LEDDispTest : UserControl
    {
        #region GirdTest Button Click
        /// <summary>
        /// Starts the mixed grid test from _mixTestList: clears all overlay flags, rebuilds the
        /// GridMultipleInfo mask and the ARGB color list, then hands off to DrawGridPic.
        /// _mixTestList[0] is read before the null/empty check further down, so the list is
        /// expected to hold at least one item here.
        /// </summary>
        private void crystalButton_mixTest_Click(object sender, EventArgs e)
        {
            // Brings _curState in line with the selected tab before the grid state is applied.
            SetCurState();
            GridOverlayManager(GridTestType.DisMixTest);
            _mixAgingType = _mixTestList[0];
            _timerTick = 0;
            checkBox_multiSelect.Checked = false;
            // GridMultipleInfo is a bit mask of line directions: horizontal 1, vertical 2, left
            // slant 4, right slant 8. For a list holding HorizontalLine and LeftSlanting the steps
            // below give 1 + 4 = 5. It starts at 0, so the plain assignment for horizontal and the
            // later additions agree.
            GridMultipleInfo = 0;
            if (_mixTestList.Contains(MixAgingType.HorizontalLine))
            {
                GridMultipleInfo = 1;
            }
            if (_mixTestList.Contains(MixAgingType.VerticalLine))
            {
                GridMultipleInfo += 2;
            }
            if (_mixTestList.Contains(MixAgingType.LeftSlanting))
            {
                GridMultipleInfo += 4;
            }
            if (_mixTestList.Contains(MixAgingType.RightSlanting))
            {
                GridMultipleInfo += 8;
            }
            // mixTestList holds the colors to cycle as ARGB ints. Their order is fixed by the
            // checks below (red, green, blue, white, yellow, turquoise, purple), not by the order
            // of _mixTestList.
            mixTestList.Clear();
            if (_mixTestList != null && _mixTestList.Count > 0)
            {
                if (_mixTestList.Contains(MixAgingType.Red))//如果包含红色
                {
                    mixTestList.Add(Color.Red.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.Green))//如果包含绿色
                {
                    mixTestList.Add(Color.Green.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.Blue))//如果包含蓝色
                {
                    mixTestList.Add(Color.Blue.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.White))//如果包含白色
                {
                    mixTestList.Add(Color.White.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.Yellow))//如果包含黄色
                {
                    mixTestList.Add(Color.Yellow.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.Turquoise))//如果包含青色
                {
                    mixTestList.Add(Color.Turquoise.ToArgb());
                }
                if (_mixTestList.Contains(MixAgingType.Purple))//如果包含紫红色
                {
                    mixTestList.Add(Color.Purple.ToArgb());
                }
            }
            // Clears the overlay mode. DrawGridPic then enables timer_test, so the mix test
            // animates.
            isMultiple = false;
            DrawGridPic(GridTestType.DisMixTest);
            _bAutoChangeGridGrey = false;
        }
        /// <summary>
        /// Starts the aging test with a fixed red, green, blue, white color cycle and an empty line
        /// mask, independent of _mixTestList. The overlay flags are cleared the same way as for the
        /// mix test.
        /// </summary>
        private void crystalButton_aging_Click(object sender, EventArgs e)
        {
            SetCurState();
            GridOverlayManager(GridTestType.DisMixTest);
            _mixAgingType = MixAgingType.Red;
            _timerTick = 0;
            GridMultipleInfo = 0;
            mixTestList.Clear();
            mixTestList.Add(Color.Red.ToArgb());
            mixTestList.Add(Color.Green.ToArgb());
            mixTestList.Add(Color.Blue.ToArgb());
            mixTestList.Add(Color.White.ToArgb());
            isMultiple = false;
            // Unlike the mix test, _gridTestType becomes DisAgingTest, so drawPreciseGrid routes
            // every frame to DisAgingTest.
            DrawGridPic(GridTestType.DisAgingTest);
            _bAutoChangeGridGrey = false;
            checkBox_multiSelect.Checked = false;
        }

        /// <summary>
        /// Records the grid type and starts the animated grid. timer_test is enabled before
        /// GridGreyChange, so that call only refreshes the grey label and color info and skips its
        /// static draw. The display form is shown only when no configuration is being loaded.
        /// </summary>
        private void DrawGridPic(GridTestType gridType)
        {
            //自动测试按钮变色
            IsAutoChange();
            SetCurState(CurStateType.Grid);
            _gridTestType = gridType;
            groubox_gridGreySpeed.Enabled = true;
            // StateType[1] is the pause button text used while the grid runs. GridEnabled switches
            // it to StateType[0] when the grid is stopped.
            this.crystalButton_gPause.Text = StateType[1];
            _isRunGrid = true;
            timer_test.Enabled = true;

            GridGreyChange();
            AdjustTimerTestSpeed();
            if (!_bLoadConfigInfo)
            {
                ShowDebugDisFrm();
            }
        }
        /// <summary>
        /// Same sequence as DrawGridPic(GridTestType) but keeps the current _gridTestType. The grid
        /// tab switch uses it to resume the grid.
        /// </summary>
        private void DrawGridPic()
        {
            IsAutoChange();
            SetCurState(CurStateType.Grid);
            groubox_gridGreySpeed.Enabled = true;
            this.crystalButton_gPause.Text = StateType[1];
            _isRunGrid = true;
            timer_test.Enabled = true;

            GridGreyChange();
            AdjustTimerTestSpeed();
            if (!_bLoadConfigInfo)
            {
                ShowDebugDisFrm();
            }
        }

        /// <summary>
        /// Toggles overlay of several line directions. The click is ignored for the mix and aging
        /// tests and outside grid state. Checking adds the current single direction to the enabled
        /// flags, and unchecking falls back to one direction. isMultiple is set in both cases.
        /// </summary>
        private void checkBox_multiSelect_Click(object sender, EventArgs e)
        {
            if (_gridTestType == GridTestType.DisMixTest || _gridTestType == GridTestType.DisAgingTest || _curState != CurStateType.Grid)
            {
                return;
            }
            if (checkBox_multiSelect.Checked)
            {
                switch (_gridTestType)
                {
                    case GridTestType.HorizontalLine:
                        _bHorizontalGridEnable = true;
                        break;
                    case GridTestType.VerticalLine:
                        _bVerticalGridEnable = true;
                        break;
                    case GridTestType.LeftSlopeLine:
                        _bLeftSlopeGridEnable = true;
                        break;
                    case GridTestType.RightSlopeLine:
                        _bRightSlopeGridEnable = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Unchecking picks one enabled direction, clears all flags, and sets the mask to
                // that one bit. For example, with vertical and right slope enabled this gives
                // VerticalLine and GridMultipleInfo = 2.
                _gridTestType = GetCurLineState();
                GridOverlayManager(_gridTestType);
                SetMultipleInfo(_gridTestType);
            }
            //启用叠加
            isMultiple = true;
            SetGridColorInfo();
        }
        /// <summary>
        /// Sets GridMultipleInfo to the single bit for one line direction, using the same 1/2/4/8
        /// values as the mix test. The mix, aging and any other type leave the mask unchanged.
        /// </summary>
        private void SetMultipleInfo(GridTestType sigleGrid)
        {
            switch (sigleGrid)
            {
                case GridTestType.HorizontalLine:
                    GridMultipleInfo = 1;
                    break;
                case GridTestType.VerticalLine:
                    GridMultipleInfo = 2;
                    break;
                case GridTestType.LeftSlopeLine:
                    GridMultipleInfo = 4;
                    break;
                case GridTestType.RightSlopeLine:
                    GridMultipleInfo = 8;
                    break;
                case GridTestType.DisMixTest:
                    break;
                case GridTestType.DisAgingTest:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns the highest-priority enabled direction. Later checks overwrite earlier ones, so
        /// horizontal wins over vertical, vertical over left slope, and left over right. With no
        /// flag set it returns HorizontalLine.
        /// </summary>
        private GridTestType GetCurLineState()
        {
            GridTestType sigleGrid = GridTestType.HorizontalLine;
            if (_bRightSlopeGridEnable)
            {
                sigleGrid = GridTestType.RightSlopeLine;
            }
            if (_bLeftSlopeGridEnable)
            {
                sigleGrid = GridTestType.LeftSlopeLine;
            }
            if (_bVerticalGridEnable)
            {
                sigleGrid = GridTestType.VerticalLine;
            }
            if (_bHorizontalGridEnable)
            {
                sigleGrid = GridTestType.HorizontalLine;
            }
            return sigleGrid;
        }

        /// <summary>
        /// Resets all four line-enable flags. Each case also writes false, so after the call every
        /// flag is false whatever type is passed.
        /// </summary>
        private void GridOverlayManager(GridTestType sigleGrid)
        {
            _bHorizontalGridEnable = false;
            _bVerticalGridEnable = false;
            _bLeftSlopeGridEnable = false;
            _bRightSlopeGridEnable = false;
            switch (sigleGrid)
            {
                case GridTestType.HorizontalLine:
                    _bHorizontalGridEnable = false;
                    break;
                case GridTestType.VerticalLine:
                    _bVerticalGridEnable = false;
                    break;
                case GridTestType.LeftSlopeLine:
                    _bLeftSlopeGridEnable = false;
                    break;
                case GridTestType.RightSlopeLine:
                    _bRightSlopeGridEnable = false;
                    break;
                case GridTestType.DisMixTest:
                    break;
                case GridTestType.DisAgingTest:
                    break;
                default:
                    break;
            }
        }

        private void hScrollBar_gGrey_Scroll(object sender, ScrollEventArgs e)
        {
            GridGreyChange();
        }
        /// <summary>
        /// Shows the grey value. Only while timer_test is stopped does it push the selected color
        /// and grey scale to the display form and draw a static grid without moving it. While the
        /// timer runs, GridRunning reads the scroll bar value on each frame instead.
        /// </summary>
        private void GridGreyChange()
        {
            this.label_GridGrey.Text = hScrollBar_gGrey.Value.ToString();
            if (!timer_test.Enabled)
            {
                this._debugDispFrm.DispColor = _selectColor;
                this._debugDispFrm.SetColorScale(hScrollBar_gGrey.Value);
                drawPreciseGrid(false);
            }
            SetGridColorInfo();
        }
        private void hScrollBar_gSpeed_Scroll(object sender, ScrollEventArgs e)
        {
            AdjustTimerTestSpeed();
            SetGridColorInfo();

        }
        /// <summary>
        /// Draws one animated frame. It swaps the indicator image between green1 and grey1 on
        /// alternate calls, reapplies the grey scale, and moves the grid one position through
        /// drawPreciseGrid(true).
        /// </summary>
        private void GridRunning()
        {
            Image image = null;
            if (_bShining)
            {
                image = SyveTra.UI.Properties.Resources.green1;
            }
            else
            {
                image = SyveTra.UI.Properties.Resources.grey1;
            }
            UseNewPixBoxForeImg(pictureBox_grid, image);
            _bShining = !_bShining;
            this._debugDispFrm.SetColorScale(this.hScrollBar_gGrey.Value);
            drawPreciseGrid(true);
        }
        /// <summary>
        /// Replaces the PictureBox image and disposes the previous one only after the new one is
        /// assigned, so the control never shows an image that has already been disposed.
        /// </summary>
        private void UseNewPixBoxForeImg(PictureBox picBox, System.Drawing.Image newBmp)
        {
            System.Drawing.Image preFore = null;
            if (picBox.Image != null)
            {
                preFore = picBox.Image;
            }
            picBox.Image = newBmp;
            if (preFore != null)
            {
                preFore.Dispose();
            }
        }

        /// <summary>
        /// Draws the grid on the display form. A dynamic call first increments _firstLineStartPos,
        /// so successive frames shift the lines by one step: from a start of 0 the frames draw at
        /// 1, then 2, and so on. A static call redraws at the current offset.
        /// </summary>
        private void drawPreciseGrid(bool bDynamicGrid)
        {
            if (bDynamicGrid)
            {
                this._firstLineStartPos++;
            }
            // Mix and aging tests draw their own patterns and return before the line-direction
            // logic.
            if (_gridTestType == GridTestType.DisMixTest)
            {
                DisMixTest(_firstLineStartPos, bDynamicGrid);
                return;
            }
            if (_gridTestType == GridTestType.DisAgingTest)
            {
                DisAgingTest(bDynamicGrid);
                return;
            }
            // With multi-select the four enable flags are passed as they stand. Otherwise exactly
            // one direction is drawn from _gridTestType, and any other type draws nothing.
            if (checkBox_multiSelect.Checked)
            {
                this._debugDispFrm.MultiplyGrid(this._bHorizontalGridEnable,
                  this._bVerticalGridEnable, this._bLeftSlopeGridEnable, this._bRightSlopeGridEnable, this._firstLineStartPos);
            }
            else
            {
                switch (this._gridTestType)
                {
                    case GridTestType.HorizontalLine:
                        this._debugDispFrm.MultiplyGrid(true, false, false, false, this._firstLineStartPos);
                        break;
                    case GridTestType.VerticalLine:
                        this._debugDispFrm.MultiplyGrid(false, true, false, false, this._firstLineStartPos);
                        break;
                    case GridTestType.LeftSlopeLine:
                        this._debugDispFrm.MultiplyGrid(false, false, true, false, this._firstLineStartPos);
                        break;
                    case GridTestType.RightSlopeLine:
                        this._debugDispFrm.MultiplyGrid(false, false, false, true, this._firstLineStartPos);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        #region GridControl
        private void crystalButton_gPause_Click(object sender, EventArgs e)
        {
            HandleGridPause();
        }

        /// <summary>
        /// Flips timer_test, then GridEnabled applies the new state to _isRunGrid and the pause
        /// button text.
        /// </summary>
        private void HandleGridPause()
        {
            this.timer_test.Enabled = !timer_test.Enabled;
            GridEnabled(timer_test.Enabled);
            SetGridColorInfo();
        }
        /// <summary>
        /// Opens the mix-test setup dialog with a copy of _mixTestList, so the stored list changes
        /// only if the dialog returns OK.
        /// </summary>
        private void crystalButton_gSetup_Click(object sender, EventArgs e)
        {
            // The display form is taken out of topmost so the modal dialog can appear above it.
            // Topmost is restored at the end.
            this._debugDispFrm.TopMost = false;
            FrmSetup_grid setupDialog = new FrmSetup_grid(this._debugDispFrm);

            List<MixAgingType> selectItemList = new List<MixAgingType>();
            for (int i = 0; i < _mixTestList.Count; i++)
            {
                selectItemList.Add(_mixTestList[i]);
            }
            setupDialog.MixTestList = selectItemList;
            setupDialog.ReloadLanguage(_langFileName);
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(setupDialog, this.Font);
            DialogResult result = setupDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                //先停止渲染
                crystalButton_gPause_Click(null, null);
                // The list is replaced between two pause-button toggles. Each toggle flips
                // timer_test, so the second one restores the running state that existed before.
                // Afterwards _configInf.MixTestList refers to the same list object as
                // _mixTestList.
                _mixTestList.Clear();
                for (int i = 0; i < setupDialog.MixTestList.Count; i++)
                {
                    _mixTestList.Add(setupDialog.MixTestList[i]);
                }
                _configInf.MixTestList = _mixTestList;
                //继续渲染
                crystalButton_gPause_Click(null, null);
            }
            // When the grid is stopped in grid state, the static image is redrawn with the current
            // selected color, because no timer frame will do it.
            if (!this.timer_test.Enabled && _curState == CurStateType.Grid)
            {
                this.redrawStaticBmp(_selectColor);//还能调色用该方法
            }
            this._debugDispFrm.TopMost = true;
        }
        #endregion
        #region Pitch Setting

        /// <summary>
        /// Switches to pitch mode, turns off automatic grid grey change and shows the display form.
        /// </summary>
        private void crystalButton_pitch_Click(object sender, EventArgs e)
        {
            PreparePitch();
            _bAutoChangeGridGrey = false;
            ShowDebugDisFrm();//将位置窗口窗口加载出来
        }
        /// <summary>
        /// Keeps _isRunGrid, timer_test and the pause button text in step: StateType[1] while
        /// running and StateType[0] when stopped.
        /// </summary>
        private void GridEnabled(bool IsGridRun)
        {
            _isRunGrid = IsGridRun;
            this.timer_test.Enabled = IsGridRun;
            if (IsGridRun)
            {
                this.crystalButton_gPause.Text = StateType[1];
            }
            else
            {
                this.crystalButton_gPause.Text = StateType[0];
            }
        }

        /// <summary>
        /// Enters pitch mode. It stops the grid animation, enables every pitch control group, and
        /// draws the location layout on the display form.
        /// </summary>
        private void PreparePitch()
        {
            SetCurState(CurStateType.Pitch);//每次切换到pitch界面成为当前状态
            IsAutoChange();
            this.GridEnabled(false);
            grp_module.Enabled = true;
            grp_scan.Enabled = true;
            grp_color.Enabled = true;
            this.radioButton_LR.Enabled = true;
            this.radioButton_RL.Enabled = true;
            this.crystalButton_pset.Enabled = true;
            this.groupBox_Back.Enabled = true;
            this._debugDispFrm.DisplayLocation();
        }
        /// <summary>
        /// Each module and scanner size field writes its value into LocateInf. The layout is then
        /// redrawn unless configuration is loading.
        /// </summary>
        private void numericUpDown_pWidth_ValueChanged(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.ModPixelCols = (int)numericUpDown_pWidth.Value;
            IfShowLocationPic();
        }

        private void numericUpDown_pHeight_ValueChanged(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.ModPixelRows = (int)numericUpDown_pHeight.Value;
            IfShowLocationPic();
        }

        private void numericUpDown_pRows_ValueChanged(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.ModRowInScanner = (int)numericUpDown_pRows.Value;
            IfShowLocationPic();
        }

        private void numericUpDown_pCols_ValueChanged(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.ModColsInScanner = (int)numericUpDown_pCols.Value;
            IfShowLocationPic();
        }
        /// <summary>
        /// Skips the redraw while _bLoadConfigInfo is set, so filling the controls from saved
        /// settings does not repeatedly redraw or show the display form.
        /// </summary>
        private void IfShowLocationPic()
        {
            if (!_bLoadConfigInfo)
            {
                this._debugDispFrm.DisplayLocation();
                ShowDebugDisFrm();
            }
        }
        /// <summary>
        /// Each color button follows the same pattern. It drops topmost and asks for a color. On OK
        /// it stores the color in LocateInf, shows it on the button and redraws. Topmost is then
        /// restored.
        /// </summary>
        private void btn_ScannerLineClr_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.TopMost = false;
            if (this.colorDialog_pitch.ShowDialog(this) == DialogResult.OK)
            {
                this._debugDispFrm.LocateInf.ScannerLineClr = this.colorDialog_pitch.Color;
                btn_ScannerLineClr.BackColor = this.colorDialog_pitch.Color;
                this._debugDispFrm.DisplayLocation();
            }
            this._debugDispFrm.TopMost = true;
        }

        private void btn_fontColor_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.TopMost = false;
            if (this.colorDialog_pitch.ShowDialog(this) == DialogResult.OK)
            {
                this._debugDispFrm.LocateInf.LocateNumberColor = this.colorDialog_pitch.Color;
                buttton_fontColor.BackColor = this.colorDialog_pitch.Color;
                this._debugDispFrm.DisplayLocation();
            }
            this._debugDispFrm.TopMost = true;
        }

        private void btn_ModLineClr_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.TopMost = false;
            if (this.colorDialog_pitch.ShowDialog(this) == DialogResult.OK)
            {
                this._debugDispFrm.LocateInf.ModLineClr = this.colorDialog_pitch.Color;
                btn_ModLineClr.BackColor = this.colorDialog_pitch.Color;
                this._debugDispFrm.DisplayLocation();
            }
            this._debugDispFrm.TopMost = true;
        }

        /// <summary>
        /// Selects a solid background. The color is applied even if the dialog is cancelled, using
        /// the button's current BackColor.
        /// </summary>
        private void radioButton_backcolor_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.TopMost = false;

            this._debugDispFrm.LocateInf.IsBitmap = false;

            if (this.colorDialog_pitch.ShowDialog(this) == DialogResult.OK)
            {
                this.radioButton_backcolor.BackColor = this.colorDialog_pitch.Color;
            }

            this._debugDispFrm.LocateInf.BkColor = this.radioButton_backcolor.BackColor;
            this._debugDispFrm.DisplayLocation();

            this._debugDispFrm.TopMost = true;
        }

        /// <summary>
        /// Selects a picture background and keeps one copy of the image file under
        /// ExternalImageFilePath. A newly picked file is copied there after the old file and the
        /// folder's contents are removed. On cancel the saved file is reused, or a default picture
        /// or a 32×32 black image is created instead.
        /// </summary>
        private void radioButton_BackPic_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.TopMost = false;

            this._debugDispFrm.LocateInf.IsBitmap = true;
            this.openFileDialog_FilePic.Filter = this.label_PicHelpName.Text + "(*.jpg;*.jpeg;*.bmp;*.png)|*.jpg;*.jpeg;*.bmp;*.png";
            string targetImgex = string.Empty;
            // The current background is kept here and disposed only after the new one has been
            // assigned.
            System.Drawing.Image temp = null;
            temp = this.pictureBox_backpic.BackgroundImage;
            System.Drawing.Image tempImage = null;
            try
            {
                if (this.openFileDialog_FilePic.ShowDialog(this) == DialogResult.OK)//修改图片
                {
                    // The picked file is read into memory before anything is deleted. A file
                    // picked from inside ExternalImageFilePath therefore keeps its bytes even
                    // though the folder is emptied next.
                    byte[] pickedImgBytes = File.ReadAllBytes(this.openFileDialog_FilePic.FileName);
                    var preImgFileName = this._debugDispFrm.LocateInf.LocateBKGImageFileName;
                    if (File.Exists(preImgFileName))
                    {
                        File.Delete(preImgFileName);
                    }

                    //清空整个目录下的内容
                    if (!Directory.Exists(ExternalImageFilePath))
                    {
                        Directory.CreateDirectory(ExternalImageFilePath);
                    }
                    else
                    {
                        var filelist = Directory.GetFiles(ExternalImageFilePath);
                        foreach (var file in filelist)
                        {
                            File.Delete(file);
                        }
                    }

                    // The path is built by plain concatenation, so ExternalImageFilePath must end
                    // with a directory separator.
                    targetImgex = ExternalImageFilePath + Path.GetFileName(this.openFileDialog_FilePic.FileName);//修改name
                    File.WriteAllBytes(targetImgex, pickedImgBytes);
                    // The image is decoded from the copy just written, not from the picked file.
                    using (FileStream fs = new FileStream(targetImgex, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        tempImage = Image.FromStream(fs);
                    }
                }
                else//不修改图片
                {
                    // On cancel, the saved file is reused when it exists. Otherwise the bundled
                    // ToolBackPicture.jpg in the Resources folder beside the executable is copied,
                    // or a black image is generated if that is missing too.
                    if (!File.Exists(this._debugDispFrm.LocateInf.LocateBKGImageFileName))
                    {
                        if (!Directory.Exists(ExternalImageFilePath))
                        {
                            Directory.CreateDirectory(ExternalImageFilePath);
                        }
                        if (File.Exists(Application.StartupPath + @"\Resources\ToolBackPicture.jpg"))
                        {
                            targetImgex = ExternalImageFilePath + "ToolBackPicture.jpg";
                            File.Copy(Application.StartupPath + @"\Resources\ToolBackPicture.jpg", targetImgex, true);
                            using (FileStream fs = new FileStream(targetImgex, FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                tempImage = Image.FromStream(fs);
                            }
                        }
                        else
                        {
                            //创建一个黑色界面
                            #region 创建bmp图片，并保存以免图片文件不存在
                            Graphics g = this.CreateGraphics();
                            tempImage = new System.Drawing.Bitmap(32, 32);
                            g.Dispose();
                            g = System.Drawing.Graphics.FromImage(tempImage);
                            g.Clear(System.Drawing.Color.Black);
                            g.DrawImage(tempImage, new System.Drawing.Rectangle(0, 0, 32, 32),
                                 new System.Drawing.Rectangle(0, 0, 32, 32), System.Drawing.GraphicsUnit.Pixel);
                            g.Dispose();
                            targetImgex = ExternalImageFilePath + "ToolBackPicture.jpg";
                            tempImage.Save(targetImgex);
                            #endregion
                        }
                    }
                    else//用原有图片
                    {
                        targetImgex = this._debugDispFrm.LocateInf.LocateBKGImageFileName;
                        using (FileStream fs = new FileStream(this._debugDispFrm.LocateInf.LocateBKGImageFileName, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            tempImage = Image.FromStream(fs);
                        }
                    }
                }
            }
            catch
            {
                //创建一个黑色界面
                #region 创建bmp图片，并保存以免图片文件不存在
                Graphics g = this.CreateGraphics();
                // Any exception while reading, deleting, copying or loading ends here. The
                // background is then replaced with a generated 32×32 black image saved under the
                // default name.
                tempImage = new System.Drawing.Bitmap(32, 32);
                g.Dispose();
                g = System.Drawing.Graphics.FromImage(tempImage);
                g.Clear(System.Drawing.Color.Black);
                g.DrawImage(tempImage, new System.Drawing.Rectangle(0, 0, 32, 32),
                     new System.Drawing.Rectangle(0, 0, 32, 32), System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
                targetImgex = ExternalImageFilePath + "ToolBackPicture.jpg";
                tempImage.Save(targetImgex);

                #endregion
            }
            // The PictureBox gets a clone so that tempImage can be disposed below. The previous
            // background is disposed after the new one is assigned.
            this.pictureBox_backpic.BackgroundImage = (System.Drawing.Image)tempImage.Clone();
            if (temp != null)
            {
                temp.Dispose();
            }
            // The display form receives the saved path, loads the image from it and redraws the
            // layout.
            this._debugDispFrm.LocateInf.LocateBKGImageFileName = targetImgex;
            this._debugDispFrm.UpdateLocateImg(targetImgex);
            this._debugDispFrm.DisplayLocation();

            tempImage.Dispose();
            this._debugDispFrm.TopMost = true;
        }

        /// <summary>
        /// LR and RL set the numbering order for the location layout and redraw it unless
        /// configuration is loading.
        /// </summary>
        private void radioButton_LR_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.LocateNumOrder = LocateOrder.LeftToRight;
            IfShowLocationPic();
        }

        private void radioButton_RL_Click(object sender, EventArgs e)
        {
            this._debugDispFrm.LocateInf.LocateNumOrder = LocateOrder.RightToLeft;
            IfShowLocationPic();
        }
        /// <summary>
        /// 暂时没有发送；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_pset_Click(object sender, EventArgs e)
        {
            // The pitch setup form is created once and reused on later clicks. Font and language
            // are reapplied each time before it is shown modally.
            this._debugDispFrm.TopMost = false;
            if (_frmSetup_pitch == null)
            {
                _frmSetup_pitch = new FrmSetup_pitch(this._debugDispFrm);
            }
            Nova.Drawing.FontAdjuster.UpdateCtrlFont(_frmSetup_pitch, this.Font);
            _frmSetup_pitch.ReloadLanguage(_langFileName);
            _frmSetup_pitch.ShowDialog(this);
            this._debugDispFrm.TopMost = true;
        }
        #endregion
        #region Color Setting
        /// <summary>
        /// Maps the combo index to a SelfTest value and sends it to each chip address in the first
        /// ChipCount entries of ChipInfoList. Nothing is sent when there is no server control or no
        /// LED info.
        /// </summary>
        private void cmb_test_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == _serverCtrl)
            {
                return;
            }
            var li = _serverCtrl.RealtimeLedInfo;
            if (null == li)
            {
                return;
            }
            // Index 0, and any index outside 1 to 9, keep this default. For example, index 3
            // selects SelfTest.队形列灰.
            SelfTest selfTest = SelfTest.武松何;
            int index = this.cmb_test.SelectedIndex;
            switch (index)
            {
                case 1:
                    selfTest = SelfTest.队形桶灰;
                    break;
                case 2:
                    selfTest = SelfTest.队形行黑;
                    break;
                case 3:
                    selfTest = SelfTest.队形列灰;
                    break;
                case 4:
                    selfTest = SelfTest.队形角黑;
                    break;
                case 5:
                    selfTest = SelfTest.队形何;
                    break;
                case 6:
                    selfTest = SelfTest.横向何;
                    break;
                case 7:
                    selfTest = SelfTest.纵向何;
                    break;
                case 8:
                    selfTest = SelfTest.菱形何;
                    break;
                case 9:
                    selfTest = SelfTest.动态方窗;
                    break;
            }
            for (int i = 0; i < li.ChipCount; i++)
            {
                _serverCtrl.SetSelfTest(li.ChipInfoList[i].addr, selfTest);
            }
        }

        /// <summary>
        /// Sends CtrlMode.黑屏 to every chip. The lock and show handlers below differ only in the
        /// mode they send.
        /// </summary>
        private void crystalButton_bkScreen_Click(object sender, EventArgs e)
        {
            if (null == _serverCtrl)
            {
                return;
            }
            var li = _serverCtrl.RealtimeLedInfo;
            if (null == li)
            {
                return;
            }
            for (int i = 0; i < li.ChipCount; i++)
            {
                _serverCtrl.SetCtl(li.ChipInfoList[i].addr, CtrlMode.黑屏);
            }
        }

        private void crystalButton_lock_Click(object sender, EventArgs e)
        {
            if (null == _serverCtrl)
            {
                return;
            }
            var li = _serverCtrl.RealtimeLedInfo;
            if (null == li)
            {
                return;
            }
            for (int i = 0; i < li.ChipCount; i++)
            {
                _serverCtrl.SetCtl(li.ChipInfoList[i].addr, CtrlMode.冻结);
            }
        }

        private void crystalButton_conmonShow_Click(object sender, EventArgs e)
        {
            if (null == _serverCtrl)
            {
                return;
            }
            var li = _serverCtrl.RealtimeLedInfo;
            if (null == li)
            {
                return;
            }
            for (int i = 0; i < li.ChipCount; i++)
            {
                _serverCtrl.SetCtl(li.ChipInfoList[i].addr, CtrlMode.显示页);
            }
        }

        /// <summary>
        /// Sends three reconfiguration requests to each chip, in the order shown.
        /// </summary>
        private void crystalButton_send_Click(object sender, EventArgs e)
        {
            if (null == _serverCtrl)
            {
                return;
            }
            var li = _serverCtrl.RealtimeLedInfo;
            if (null == li)
            {
                return;
            }
            for (int i = 0; i < li.ChipCount; i++)
            {
                _serverCtrl.SetReconfig(li.ChipInfoList[i].addr, Reconfig.请求发送显示参数);
                _serverCtrl.SetReconfig(li.ChipInfoList[i].addr, Reconfig.请求发送黑场参数);
                _serverCtrl.SetReconfig(li.ChipInfoList[i].addr, Reconfig.请求发送寄存器配置参数);
            }
        }
        #endregion
        #region Gray Signal Line
        private void tabPage_cline_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void panel_cline_MouseClick(object sender, MouseEventArgs e)
        {
        }

        #endregion
        #region Pure Color
        /// <summary>
        /// Manual pure-color mode. It unchecks auto and calls auto's handler directly, draws the
        /// chosen grey level, and sends the settings asynchronously unless configuration is
        /// loading. The two handlers call each other only from their checked branch, and by then
        /// the other button is unchecked, so the calls stop after one round.
        /// </summary>
        private void radioButton_manal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_manal.Checked)
            {
                SetCurState(CurStateType.Pure);
                radioButton_auto.Checked = false;
                // Called explicitly because CheckedChanged is raised only when the value changes.
                // This runs the auto-off branch even when auto was already unchecked.
                radioButton_auto_CheckedChanged(null, null);
                this.panel_pureManual.Enabled = true;
                this._debugDispFrm.DispColor = _selectColor;
                this._debugDispFrm.DisplaySpecificColorScale(this.hScrollBar_cManal.Value);
                TestSolidColorInfo testSolidColorInfo = new TestSolidColorInfo();
                testSolidColorInfo.Color = GetSelectColorScale();
                testSolidColorInfo.Auto = false;
                testSolidColorInfo.GrayScale = this.hScrollBar_cManal.Value;
                testSolidColorInfo.AutoSpeed = this.hScrollBar_cSpeed.Value;
                if (!_bLoadConfigInfo)
                {
                    SetAsynColorinfo(testSolidColorInfo);
                }
            }
            else
            {
                // When manual mode is turned off, Auto is still sent as false, with the grey level
                // taken from _autoGreyScale instead of the manual scroll bar.
                this.panel_pureManual.Enabled = false;
                TestSolidColorInfo testSolidColorInfo = new TestSolidColorInfo();
                testSolidColorInfo.Color = GetSelectColorScale();
                testSolidColorInfo.Auto = false;
                testSolidColorInfo.GrayScale = this._autoGreyScale;
                testSolidColorInfo.AutoSpeed = this.hScrollBar_cSpeed.Value;
                if (!_bLoadConfigInfo)
                {
                    SetAsynColorinfo(testSolidColorInfo);
                }
            }
        }

        /// <summary>
        /// Sets the mode and then refreshes the color buttons for it.
        /// </summary>
        private void SetCurState(CurStateType state)
        {
            _curState = state;
            InitColorRadioButton();
        }

        /// <summary>
        /// Auto pure-color mode. It unchecks manual and runs its off branch, redraws the
        /// background, sets the change speed, and stops timer_test before HandleClinePause.
        /// </summary>
        private void radioButton_auto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_auto.Checked)
            {
                SetCurState(CurStateType.Pure);
                radioButton_manal.Checked = false;
                radioButton_manal_CheckedChanged(null, null);
                this.redrawStaticBmp(_selectColor);//刷新背景颜色
                AdjustTimerTestSpeed();//设置渐变速度
                this.panel_pureAuto.Enabled = true;
                timer_test.Enabled = false;
                HandleClinePause();
            }
            else//radioButton_manal上线事件处理
            {
                // Leaving auto mode resets the pause text and _isRunGray. timer_test is stopped
                // only outside grid state, so a running grid animation keeps going.
                this.panel_pureAuto.Enabled = false;
                this.cbtn_cPause.Text = StateType[0];
                _isRunGray = false;
                if (this._curState != CurStateType.Grid)
                {
                    timer_test.Enabled = false;//非网格时取消自动渐变
                }
            }
        }
        #endregion
        #region Tab Switch
        /// <summary>
        /// On a tab change, the color-line tab stops timer_test, lets timer_moveStart follow
        /// whether crystalButton_MoveStop is enabled, and raises OnMaxSize. Other tabs raise
        /// OnMiniSize and stop timer_moveStart, except tabPage_form. Each known tab then applies
        /// its button mode.
        /// </summary>
        private void tab_debug_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_debug.SelectedTab.Name == "tabPage_cline")
            {
                timer_moveStart.Enabled = this.crystalButton_MoveStop.Enabled;
                this.timer_test.Enabled = false;
                this.cbtn_cPause.Text = StateType[0];
                _isRunGray = false;
                if (null != OnMaxSize)
                {
                    OnMaxSize(this, new EventArgs());//界面放大
                }
            }
            else
            {
                if (tab_debug.SelectedTab.Name != "tabPage_form")
                {
                    timer_moveStart.Enabled = false;
                }
                if (null != OnMiniSize)
                {
                    OnMiniSize(this, new EventArgs());//界面缩小
                }
            }
            string tabName = (sender as TabControl).SelectedTab.Name;
            switch (tabName)
            {
                case "tabPage_pureColor":
                    InitColorRadioButton(CurStateType.Pure);
                    hScrollBar_cManalEnable();
                    break;
                case "tabPage_cline":
                    InitColorRadioButton(CurStateType.Gradual);
                    break;
                case "tabPage_grid":
                    InitColorRadioButton(CurStateType.Grid);
                    break;
                case "tabPage_pitch":
                    InitColorRadioButton(CurStateType.Pitch);
                    break;
                default:
                    break;
            }

            string str = (sender as TabControl).SelectedTab.Name;
            if (str == "tabPage_grid")
            {
                // Entering the grid tab waits about 50 ms (10 × 5 ms) on a pool thread, then posts
                // DrawGridPic to the UI thread with BeginInvoke. The tab switch itself is not
                // blocked.
                Task.Factory.StartNew(() =>
                {
                    int timeCount = 10;
                    while (timeCount > 0)
                    {
                        timeCount--;
                        Thread.Sleep(5);
                    }
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            DrawGridPic();
                        }));
                        return;
                    }
                    // Reached only when the task body already runs on the UI thread. It then
                    // invokes the button handler for the highest enabled direction.
                    if (this._bHorizontalGridEnable)
                    {
                        crystalButton_horizonal_Click(sender, e);
                    }
                    else if (this._bVerticalGridEnable)
                    {
                        crystalButton_vertical_Click(sender, e);
                    }
                    else if (this._bLeftSlopeGridEnable)
                    {
                        crystalButton_leftSlating_Click(sender, e);
                    }
                    else if (this._bRightSlopeGridEnable)
                    {
                        crystalButton_rightSlating_Click(sender, e);
                    }
                });
            }
        }
        /// <summary>
        /// Acts only when manual mode is checked, enabling the manual panel and disabling the auto
        /// panel.
        /// </summary>
        private void hScrollBar_cManalEnable()
        {
            if (this.radioButton_manal.Checked)//当radioButton_manal启用时，radioButton_manal_CheckedChanged事件会再执行一次
            {
                this.panel_pureManual.Enabled = this.radioButton_manal.Checked;
                this.panel_pureAuto.Enabled = !this.radioButton_manal.Checked;
            }
        }

        /// <summary>
        /// Derives _curState from the selected tab. Entering pure-color state from another state
        /// stops timer_test if it is running and forces manual mode. Setting Checked raises
        /// radioButton_manal_CheckedChanged only when the value actually changes.
        /// </summary>
        private void SetCurState()
        {
            string tabName = tab_debug.SelectedTab.Name;
            switch (tabName)
            {
                case "tabPage_pureColor":
                    if (_curState != CurStateType.Pure)
                    {
                        _curState = CurStateType.Pure;
                        if (this.timer_test.Enabled)//如果当前在渐变界面点击了颜色控制里除这三项外的按钮时
                        {
                            this.timer_test.Enabled = false;
                            this.radioButton_manal.Checked = true;
                            _isRunGray = false;
                        }
                        else
                        {
                            this.radioButton_manal.Checked = true;
                        }
                    }
                    break;
                case "tabPage_cline":
                    _curState = CurStateType.Gradual;
                    break;
                case "tabPage_grid":
                    _curState = CurStateType.Grid;
                    break;
                case "tabPage_pitch":
                    _curState = CurStateType.Pitch;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Enables the color buttons of one mode and disables the other two, while pitch mode
        /// prepares the pitch page instead. Afterwards the pitch controls are disabled for every
        /// non-pitch mode, and the grid speed group for every non-grid mode.
        /// </summary>
        private void InitColorRadioButton(CurStateType curState)
        {

            switch (curState)
            {
                case CurStateType.Pure:
                    EnallePureColorButton(true);
                    EnalleGradualColorButton(false);
                    EnalleGridColorButton(false);
                    break;
                case CurStateType.Gradual:
                    EnalleGradualColorButton(true);
                    EnallePureColorButton(false);
                    EnalleGridColorButton(false);
                    break;
                case CurStateType.Grid:
                    EnalleGridColorButton(true);
                    EnallePureColorButton(false);
                    EnalleGradualColorButton(false);
                    break;
                case CurStateType.Pitch:
                    PreparePitch();
                    _bAutoChangeGridGrey = false;//网格取消自动变暗
                    ShowDebugDisFrm();//用来修改背景颜色，位置窗口的背景颜色以当前的背景颜色显示
                    break;
                default:
                    break;
            }
            if (curState != CurStateType.Pitch)
            {
                this.crystalButton_pset.Enabled = false;
                this.grp_module.Enabled = false;
                this.grp_scan.Enabled = false;
                this.grp_color.Enabled = false;
                this.groupBox_Back.Enabled = false;
                this.radioButton_LR.Enabled = false;
                this.radioButton_RL.Enabled = false;
            }
            if (curState != CurStateType.Grid)
            {
                this.groubox_gridGreySpeed.Enabled = false;
            }
        }

        /// <summary>
        /// Left, Right and Home are marked handled so these keys are consumed here rather than
        /// passed to the tab control's default key handling.
        /// </summary>
        private void tab_debug_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Home)
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Sets _gradientType to 1 on every change and sets the positive direction only when
        /// checked. The solid color info is sent both when the button becomes checked and when it
        /// becomes unchecked.
        /// </summary>
        private void radioButton_MoveDirectionPositive_CheckedChanged(object sender, EventArgs e)
        {
            _gradientType = 1;
            if (radioButton_MoveDirectionPositive.Checked)
            {
                MoveDirection = MoveDirection.Positive;
            }
            SetAsynSolidColorInfo();
        }
    }
}
