/*
 * A WinForms control that lets the user pick an area of one cabinet on a grid, where each cell is
 * either a module or a single pixel. The two numeric boxes set the module size, and
 * ChangeDisplayMode works out the grid's column and row counts from the cabinet size in
 * _scanBoardRegionInfo and the current mode. Selections made on the screen view are passed on
 * through SelectedRegionsChangedEvent as grid-index rectangles. GetSelectRegions instead turns the
 * current selection into pixel rectangles, shrinking the last module column and row to the part of
 * the cabinet that is left. In module mode, ScanBoardInfo must be set before GetSelectRegions is
 * called, because that path reads the cabinet size.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Control.ScreenViewLib;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_ModulePixelSelect : UserControl
    {
        public event SelectedRegionsChangedEventHandler SelectedRegionsChangedEvent;
        public event EventHandler ExitEvent;
        public event DisplayModeChangedEventHandler DisplayModeChangedEvent;

        private void OnDisplayModeChanged(object sender, DisplayModeChangedEventArgs e)
        {
            if (DisplayModeChangedEvent != null)
            {
                DisplayModeChangedEvent(sender, e);
            }
        }

        public event ModGroupSizeChangedEventHandler ModGroupSizeChanged;

        private void OnModuleGroupSizeChanged(object sender, ModGroupSizeChangedEventArgs e)
        {
            if (ModGroupSizeChanged != null)
            {
                ModGroupSizeChanged(sender, e);
            }
        }

        private ScanBoardRegionInfo _scanBoardRegionInfo = null;

        [Browsable(false)]
        public ScanBoardRegionInfo ScanBoardInfo
        {
            get
            {
                return _scanBoardRegionInfo;
            }
            set
            {
                // A null value is ignored, so the previous cabinet info and grid stay in place.
                if (value == null)
                {
                    // 传入无效参数，保存原值
                    return;
                }

                _scanBoardRegionInfo = value;

                // Rebuilds the grid right away for the current mode, so the column and row counts
                // match the new cabinet.
                ChangeDisplayMode(_curDisplayMode, new Size(value.Width, value.Height));
            }
        }

        /// <summary>
        /// The module size fields start from these values, but InitialCtrl replaces them with the
        /// numeric boxes' values (16 x 16 in the designer).
        /// </summary>
        private int _modulesWidth = 16;

        private int _modulesHeight = 8;

        /// <summary>
        /// Cell size in the screen view when each cell is a module; _pixelDisplayWidth is the cell
        /// size in pixel mode.
        /// </summary>
        private int _modulesDisplayWidth = 64;

        private int _pixelDisplayWidth = 20;

        /// <summary>
        /// Module columns and rows in the cabinet, rounded up. They are set only by module-mode
        /// ChangeDisplayMode and read by GetSelectRegions and GetRightBottomModSize.
        /// </summary>
        private int _modColsInCabinet = 1;

        private int _modRowsInCabinet = 1;

        private DisplayMode _curDisplayMode = DisplayMode.Module;

        public Size ModuleSize
        {
            get
            {
                return new Size(_modulesWidth, _modulesHeight);
            }
            // Only stores the size; it does not update the numeric boxes, the group size or the
            // grid.
            set
            {
                _modulesWidth = value.Width;
                _modulesHeight = value.Height;
            }
        }

        protected ScreenOperationMode _screenOperationMode = ScreenOperationMode.None;

        public UC_ModulePixelSelect()
        {
            InitializeComponent();
            InitialCtrl();
        }

        /// <summary>
        /// Only stores the info; the grid is not sized until ScanBoardInfo is set or the mode or
        /// module size changes.
        /// </summary>
        public UC_ModulePixelSelect(ScanBoardRegionInfo scanBoardRegionInfo)
        {
            InitializeComponent();
            _scanBoardRegionInfo = scanBoardRegionInfo;
            InitialCtrl();
        }

        public ScreenOperationMode ScreenOperationMode
        {
            get
            {
                return _screenOperationMode;
            }
            set
            {
                _screenOperationMode = value;
            }
        }

        public void SetScreenOperationMode(ScreenOperationMode screenOperationMode)
        {
            _screenOperationMode = screenOperationMode;
        }

        /// <summary>
        /// Copies the numeric boxes into the module size fields so they match what the user sees,
        /// then sizes the view's module groups to match.
        /// </summary>
        private void InitialCtrl()
        {
            _modulesWidth = (int)numericUpDown_modulesWidth.Value;
            _modulesHeight = (int)numericUpDown_modulesHeight.Value;

            screenView_pixel.ModuleGroupColor = Color.White;
            screenView_pixel.ModuleGroupSize = new Size(_modulesWidth, _modulesHeight);
        }

        /// <summary>
        /// Returns an empty list when nothing is selected or the view reports failure; otherwise it
        /// returns one rectangle in cabinet pixels.
        /// </summary>
        public void GetSelectRegions(out List<Rectangle> regionList)
        {
            regionList = new List<Rectangle>();
            int startC, stopC, startR, stopR;
            bool success = screenView_pixel.GetSelectedRegion(out startC, out stopC, out startR, out stopR);

            // A start index of -1 means there is no selection.
            if (startC == -1 || startR == -1)
                return;

            if (success)
            {
                if (_curDisplayMode == DisplayMode.Pixel)
                {
                    // Stop indices are inclusive, so a selection from column 3 to 5 gives a width
                    // of 3.
                    Rectangle rect = new Rectangle(startC, startR, stopC - startC + 1, stopR - startR + 1);
                    regionList.Add(rect);
                }
                else
                {
                    // Example: a cabinet 100 wide with 16-pixel modules has 7 columns. Selecting
                    // columns 5 to 6 gives originX 80 and width 16 + 4 = 20, since the last column
                    // is only 100 - 96 = 4 wide.
                    int originX = startC * _modulesWidth;
                    int originY = startR * _modulesHeight;

                    int width = (stopC - startC) * _modulesWidth;
                    int height = (stopR - startR) * _modulesHeight;

                    if (stopC == _modColsInCabinet - 1)
                    {
                        width += GetRightBottomModSize().Width;
                    }
                    else
                    {
                        width += _modulesWidth;
                    }

                    if (stopR == _modRowsInCabinet - 1)
                    {
                        height += GetRightBottomModSize().Height;
                    }
                    else
                    {
                        height += _modulesHeight;
                    }

                    Rectangle rect = new Rectangle(originX, originY, width, height);
                    regionList.Add(rect);
                }
            }
        }

        public void UpdateLanguage(System.Collections.Hashtable hsTable, System.Collections.Hashtable proxyTable)
        {
            string str = string.Empty;
            // Falls back to the built-in text when the key is missing from the table.
            if (!CustomTransform.GetLanguageString("RowIndexName", hsTable, out str))
            {
                str = "行号";
            }
            // Set on the ScreenView type, not on this instance, so the header text is shared by
            // all ScreenView instances.
            ScreenView.RowText = str;

            if (!CustomTransform.GetLanguageString("ColIndexName", hsTable, out str))
            {
                str = "列号";
            }
            ScreenView.ColumnText = str;
        }

        /// <summary>
        /// Setting Checked in code does not raise the radio buttons' Click handler, so
        /// DisplayModeChangedEvent is not raised here. The grid is built from the cabinetSize
        /// argument, not from _scanBoardRegionInfo.
        /// </summary>
        public void SetDisplayMode(DisplayMode displayMode, Size cabinetSize)
        {
            if (displayMode == DisplayMode.Module)
            {
                radioButton_modeModules.Checked = true;
                _curDisplayMode = DisplayMode.Module;
                screenView_pixel.IsDrawModuleGroupLine = false;
            }
            else
            {
                radioButton_modePixels.Checked = true;
                _curDisplayMode = DisplayMode.Pixel;
                // Pixel mode draws module group lines so module borders stay visible among the
                // single-pixel cells.
                screenView_pixel.IsDrawModuleGroupLine = true;
            }

            ChangeDisplayMode(_curDisplayMode, cabinetSize);
        }

        /// <summary>
        /// Works only in module mode. It selects the one module that contains the rectangle's
        /// centre. Example: rect (20,4,16,8) with 16 x 16 modules has its centre at (28,8), which
        /// gives column 1 and row 0.
        /// </summary>
        public void SetModulesSelected(Rectangle rect)
        {
            if (_curDisplayMode == DisplayMode.Module)
            {
                int startC = (rect.X + rect.Width / 2) / _modulesWidth;
                int startR = (rect.Y + rect.Height / 2) / _modulesHeight;

                int stopC = 1;
                int stopR = 1;

                Rectangle rectModules = new Rectangle(startC, startR, stopC, stopR);
                
                // The inclusive stop index equals the start index, so exactly one cell is
                // selected.
                screenView_pixel.SetSelectedRegion(rectModules.X, rectModules.Width + rectModules.X - 1, rectModules.Y, rectModules.Y + rectModules.Height - 1);
            }
        }

        public void EnablePixelMode(bool enable)
        {
            if (!enable)
            {
                // Checking the radio in code does not run the Click handler, so _curDisplayMode
                // and the grid are left as they were.
                radioButton_modeModules.Checked = true;
                radioButton_modePixels.Enabled = false;
            }
            else
            {
                radioButton_modePixels.Enabled = true;
            }
        }

        public void EnableMultMod(bool enable)
        {
            screenView_pixel.IsMultipleSelect = enable;
        }

        /// <summary>
        /// Size of the last module column and row. It needs _scanBoardRegionInfo to be non-null and
        /// the counts from module-mode ChangeDisplayMode.
        /// </summary>
        private Size GetRightBottomModSize()
        {
            int width = _scanBoardRegionInfo.Width - (_modColsInCabinet - 1) * _modulesWidth;

            int height = _scanBoardRegionInfo.Height - (_modRowsInCabinet - 1) * _modulesHeight;

            return new Size(width, height);
        }

        private void SetScreenViewGroupSize(int width, int height)
        {
            screenView_pixel.ModuleGroupSize = new Size(width, height);
        }

        private void ChangeDisplayMode(DisplayMode displayMode, Size cabinetSize)
        {
            int width = cabinetSize.Width;
            int height = cabinetSize.Height;

            if (displayMode == DisplayMode.Module)
            {
                // Ceiling division: a width of 100 with 16-pixel modules gives 6 full columns plus
                // 1 partial column, so 7.
                _modColsInCabinet = width / _modulesWidth;
                if (width % _modulesWidth != 0)
                {
                    _modColsInCabinet++;
                }
                _modRowsInCabinet = height / _modulesHeight;
                if (height % _modulesHeight != 0)
                {
                    _modRowsInCabinet++;
                }

                screenView_pixel.ModuleSize = _modulesDisplayWidth;
                screenView_pixel.SetColumnAndRow(_modColsInCabinet, _modRowsInCabinet);
            }
            else
            {
                screenView_pixel.ModuleSize = _pixelDisplayWidth;
                // In pixel mode there is one cell per cabinet pixel.
                screenView_pixel.SetColumnAndRow(cabinetSize.Width, cabinetSize.Height);
            }
        }

        private void UC_ModulePixelSelect_Load(object sender, EventArgs e)
        {
        }

        private void screenView_pixel_SelectedRegionChanged(object sender, RegionInfo args)
        {
            List<Rectangle> selectedRegions = new List<Rectangle>();
            // Turns the inclusive start and stop indices into a rectangle of grid cells. Unlike
            // GetSelectRegions, module-mode values are not scaled to pixels here.
            Rectangle rect = new Rectangle(args.StartColumnIndex, args.StartRowIndex, args.StopColumnIndex - args.StartColumnIndex + 1, args.StopRowIndex - args.StartRowIndex + 1);
            selectedRegions.Add(rect);

            OnSelectedRegionsChangedEvent(this, new SelectedRegionsChangedEventArgs(selectedRegions));
        }

        private void OnSelectedRegionsChangedEvent(object sender, SelectedRegionsChangedEventArgs args)
        {
            if (SelectedRegionsChangedEvent != null)
            {
                SelectedRegionsChangedEvent(sender, args);
            }
        }

        private void OnExitEvent(object sender, EventArgs e)
        {
            if (ExitEvent != null)
            {
                // The sender passed on is always this control, whatever argument was given.
                ExitEvent(this, e);
            }
        }

        private void crystalButton_exit_Click(object sender, EventArgs e)
        {
            OnExitEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Wired to the Click event of both radio buttons. The mode event is raised even without
        /// cabinet info; only the grid rebuild needs it.
        /// </summary>
        private void radioButton_displayMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_modeModules.Checked)
            {
                _curDisplayMode = DisplayMode.Module;
                screenView_pixel.IsDrawModuleGroupLine = false;
                OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(DisplayMode.Module));
            }
            else
            {
                _curDisplayMode = DisplayMode.Pixel;
                screenView_pixel.IsDrawModuleGroupLine = true;
                OnDisplayModeChanged(this, new DisplayModeChangedEventArgs(DisplayMode.Pixel));
            }

            if (_scanBoardRegionInfo == null)
            {
                // 当前没有显示屏信息，则下面不执行操作
                return;
            }

            ChangeDisplayMode(_curDisplayMode, new Size(_scanBoardRegionInfo.Width, _scanBoardRegionInfo.Height));
        }

        /// <summary>
        /// Shared by both numeric boxes. The group size and ModGroupSizeChanged are updated even
        /// before any cabinet info exists.
        /// </summary>
        private void numericUpDown_modulesSize_ValueChanged(object sender, EventArgs e)
        {
            _modulesWidth = (int)numericUpDown_modulesWidth.Value;
            _modulesHeight = (int)numericUpDown_modulesHeight.Value;

            SetScreenViewGroupSize(_modulesWidth, _modulesHeight);
            OnModuleGroupSizeChanged(this, new ModGroupSizeChangedEventArgs(new Size(_modulesWidth, _modulesHeight)));

            if (_scanBoardRegionInfo == null)
            {
                return;
            }

            ChangeDisplayMode(_curDisplayMode, new Size(_scanBoardRegionInfo.Width, _scanBoardRegionInfo.Height));
        }

        /// <summary>
        /// 设置模组大小（宽、高），经数值框生效
        /// </summary>
        public void SetModuleValue(int width, int height)
        {
            // NumericUpDown.Value throws if set outside Minimum to Maximum, so the value is
            // clamped to 1..512 first. A changed value then runs
            // numericUpDown_modulesSize_ValueChanged.
            numericUpDown_modulesWidth.Value = Math.Max(numericUpDown_modulesWidth.Minimum, Math.Min(numericUpDown_modulesWidth.Maximum, width));
            numericUpDown_modulesHeight.Value = Math.Max(numericUpDown_modulesHeight.Minimum, Math.Min(numericUpDown_modulesHeight.Maximum, height));
        }

        /// <summary>
        /// 锁定或开放模组大小的设置
        /// </summary>
        public void ModuleUISetting(bool isEnable)
        {
            numericUpDown_modulesWidth.Enabled = isEnable;
            numericUpDown_modulesHeight.Enabled = isEnable;
        }
    }
}
