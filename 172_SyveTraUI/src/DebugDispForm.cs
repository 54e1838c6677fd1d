/*
 * Shows LED test patterns in a borderless, topmost, double-buffered window that the user can drag,
 * resize and switch to full screen. The patterns are horizontal or vertical color ramps, a solid
 * gray level, grid and oblique lines, and a numbered map of module and scanner blocks. Each
 * Display/MultiplyGrid call renders a fresh Bitmap and hands it to UseNewCtrlBkgImg, which makes
 * it the BackgroundImage and disposes the old one. That raises BackgroundImageChanged, which
 * rewrites and recenters the overlay labels from _currentColor and the cursor text. Mouse handlers
 * share the drag flags, and key presses go to the owning LEDDispTest. DisplayLocation and closing
 * the form report to the test data service.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyveTra.UI.NovaTestDataService;
using Nova.Lct.Framework.Common.Log;
using Nova.Resource.Language;
using Newtonsoft.Json;

namespace SyveTra.UI
{
    /// <summary>
    /// The generated patterns depend on shared fields set beforehand: _dispColor picks the
    /// channels, _lineColor (from SetColorScale) colors grid lines, and _gridInf and _locateInf
    /// hold geometry.
    /// </summary>
    public class DebugDispForm : Form
    {
        /// <summary>
        /// Pattern builders read the color only when they run, so setting it does not regenerate
        /// the current image. Invalidate only repaints what is already there.
        /// </summary>
        public DispColorType DispColor
        {
            get
            {
                return this._dispColor;
            }
            set
            {
                this._dispColor = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Grid settings read by MultiplyGrid and its line helpers. lineInterval must be nonzero
        /// because the helpers divide and take modulo by it.
        /// </summary>
        public GridInfo GridInf
        {
            get
            {
                return this._gridInf;
            }
            set
            {
                this._gridInf = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Location map settings read by DisplayLocation. The module and scanner dimensions are
        /// multiplied into block sizes that DisplayLocation divides by, so they must be positive.
        /// </summary>
        public LocationInfo LocateInf
        {
            get
            {
                return this._locateInf;
            }
            set
            {
                this._locateInf = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Raised on size change, location change and double-click, not only on mouse movement. A
        /// MouseEventArgs is passed only from the double-click path.
        /// </summary>
        public event DebugFrmEventHandler FrmMouseMove;

        /// <summary>
        /// Raised by the Hide menu item with no null check, so a handler must be attached before
        /// that item can be used.
        /// </summary>
        public event DebugFrmEventHandler FrmVisibleChanged;

        /// <summary>
        /// Raised when entering full screen, carrying the screen-sized Size that was just applied.
        /// </summary>
        public event SetMaxSizeEventHandler SetMaxSizeEvent;

        private void OnSetMaxSizeEvent(object sender, RealMaxSizeEventArgs Args)
        {
            if (this.SetMaxSizeEvent != null)
            {
                this.SetMaxSizeEvent(sender, Args);
            }
        }

        /// <summary>
        /// The ledDispTest instance receives every KeyDown of this form. The tooltip title set here
        /// is a default that ReloadLanguage may replace. FormClosing is hooked here rather than in
        /// InitializeComponent so the service is told the test screen ended.
        /// </summary>
        public DebugDispForm(LEDDispTest ledDispTest)
        {
            this.InitializeComponent();
            this._toolTip_info.ToolTipTitle = "窗口信息：";
            this._toolTip_info.ToolTipIcon = ToolTipIcon.Info;
            this._ledDispTest = ledDispTest;
            base.FormClosing += new FormClosingEventHandler(this.DebugDispForm_FormClosing);
        }

        /// <summary>
        /// Only records the flag. Setting it to true without a prior double-click makes the next
        /// double-click restore the default 200x200 bounds at (0,0) held in _originalLoc.
        /// </summary>
        public bool ISFullScreenState
        {
            get
            {
                return this._bFullScreenState;
            }
            set
            {
                this._bFullScreenState = value;
            }
        }

        /// <summary>
        /// Translates the form's controls and then loads the message table used for color and scale
        /// names. Until this runs, _hsLangTable is null and those names fall back to the enum
        /// identifiers.
        /// </summary>
        public void ReloadLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmTest_CustomMsg_String", out this._hsLangTable);
            string title = "";
            // The tooltip title changes only when the key exists. Otherwise the constructor's
            // default stays.
            if (this.GetLanguageString("toolTip_FromInfo", this._hsLangTable, out title))
            {
                this._toolTip_info.ToolTipTitle = title;
            }
        }

        /// <summary>
        /// Looks up keyStr lowercased, so the table's keys must be lowercase. A null table or a
        /// missing key returns false with an empty string.
        /// </summary>
        private bool GetLanguageString(string keyStr, Hashtable hsTable, out string strInfo)
        {
            strInfo = string.Empty;
            if (hsTable != null && hsTable.Contains(keyStr.ToLower()))
            {
                strInfo = (string)hsTable[keyStr.ToLower()];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rounds the form width up to a whole number of ramp periods. step is 2 to the power of
        /// the enum's numeric value, and period = 256/step is the number of columns before the byte
        /// level wraps. For example, a numeric value of 2 gives step 4 and period 64, and a width
        /// of 100 becomes 128. The width is unchanged when it is already a multiple.
        /// </summary>
        public int GetMoveWidth(ColorGradualType colorGradualType)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            int width = base.Width;
            int period = 256 / step;
            int remainder = width % period;
            if (remainder != 0)
            {
                width = period * (width / period + 1);
            }
            return width;
        }

        /// <summary>
        /// Same rounding as GetMoveWidth, applied to the height for the vertical ramp.
        /// </summary>
        public int GetMoveHeight(ColorGradualType colorGradualType)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            int height = base.Height;
            int period = 256 / step;
            int remainder = height % period;
            if (remainder != 0)
            {
                height = period * (height / period + 1);
            }
            return height;
        }

        /// <summary>
        /// Builds a horizontal ramp in a buffer whose width is padded to whole periods, so that
        /// shifting by xoffset wraps cleanly. It then optionally widens each level N times, crops
        /// the result to the form size and sets it as background. Always returns true.
        /// </summary>
        public bool DisplayGradualColorLevel(ColorGradualType colorGradualType, int xoffset, GradientDirection gdir, int N = 1)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            int width = base.Width;
            int height = base.Height;
            int period = 256 / step;
            // Padding to a multiple of period makes the wrapped seam land on a level boundary.
            // Without it, a shifted ramp would show a jump partway through a period.
            int remainder = width % period;
            if (remainder != 0)
            {
                width = period * (width / period + 1);
            }
            // Pixels are stored as 32bppArgb, whose in-memory byte order is blue, green, red,
            // alpha. The switch below writes the level into those slots.
            byte[] pixels = new byte[width * height * 4];
            int index;
            Bitmap bitmap;
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    // The level is computed from col but written at targetCol, so the whole ramp
                    // moves right by xoffset and wraps within the padded width.
                    int targetCol = (col + xoffset) % width;
                    index = (row * width + targetCol) * 4;
                    // The byte cast keeps only the low 8 bits, so levels repeat every period
                    // columns. With step 4, column 70 gives 280, which becomes 24. Reverse
                    // subtracts from 255 before the cast, giving a falling ramp.
                    byte level = gdir == GradientDirection.Reverse ? (byte)(255 - col * step) : (byte)(col * step);
                    // A _dispColor not listed here leaves the pixel all zero, including alpha, so
                    // it is fully transparent.
                    switch (this._dispColor)
                    {
                        case DispColorType.Red:
                            pixels[index] = 0;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Green:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Blue:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.White:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Yellow:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Turquoise:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Purple:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                    }
                }
            }
            // The label suffix is set here so the overlay shows the color and scale name once the
            // background changes.
            this._currentColor = this.GetDispColorTypeString(this._dispColor) + ":" + this.GetDisplayGradualColorString(colorGradualType);
            bitmap = DebugDispForm.ToBitmap(pixels, width, height);
            // Stretching repeats each source pixel N times across the row. source restarts at 0 on
            // every row and reads from the buffer's first row, which is valid because every row of
            // a horizontal ramp is identical. N must be nonzero for the modulo.
            if (N != 1)
            {
                byte[] stretched = new byte[pixels.Length];
                int source = 0;
                for (int row = 0; row < height; row++)
                {
                    source = 0;
                    for (int col = 0; col < width; col++)
                    {
                        index = (row * width + col) * 4;
                        stretched[index] = pixels[source];
                        stretched[index + 1] = pixels[source + 1];
                        stretched[index + 2] = pixels[source + 2];
                        stretched[index + 3] = pixels[source + 3];
                        if ((col + 1) % N == 0)
                        {
                            source += 4;
                            // Wraps to the start once the whole buffer has been consumed, so large
                            // N values still fill every column.
                            if (source >= pixels.Length)
                            {
                                source = 0;
                            }
                        }
                    }
                }
                bitmap.Dispose();
                bitmap = DebugDispForm.ToBitmap(stretched, width, height);
            }
            // The padded bitmap is at least as wide as the form, so cropping takes its top-left
            // form-sized region. The intermediate bitmap is disposed because only the crop is
            // kept.
            Bitmap cropped = this.InterceptBitmap(bitmap, base.Width, base.Height);
            bitmap.Dispose();
            this.UseNewCtrlBkgImg(this, cropped);
            return true;
        }

        /// <summary>
        /// Vertical counterpart of DisplayGradualColorLevel. The height is padded to whole periods,
        /// the ramp is shifted down by yoffset with wrap, rows are optionally repeated N times, and
        /// the result is cropped only when padding occurred.
        /// </summary>
        public bool DisplayGradualColorVertical(ColorGradualType colorGradualType, int yoffset, GradientDirection gdir, int N = 1)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            int width = base.Width;
            int height = base.Height;
            int period = 256 / step;
            int remainder = height % period;
            if (remainder != 0)
            {
                height = period * (height / period + 1);
            }
            byte[] pixels = new byte[width * height * 4];
            int index;
            Bitmap bitmap;
            for (int row = 0; row < height; row++)
            {
                // Each row has a single level, so the level is computed once per row and the row
                // is placed at targetRow.
                int targetRow = (row + yoffset) % height;
                byte level = gdir == GradientDirection.Reverse ? (byte)(255 - row * step) : (byte)(row * step);
                for (int col = 0; col < width; col++)
                {
                    index = (targetRow * width + col) * 4;
                    switch (this._dispColor)
                    {
                        case DispColorType.Red:
                            pixels[index] = 0;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Green:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Blue:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.White:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Yellow:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Turquoise:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Purple:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                    }
                }
            }
            this._currentColor = this.GetDispColorTypeString(this._dispColor) + ":" + this.GetDisplayGradualColorString(colorGradualType);
            bitmap = DebugDispForm.ToBitmap(pixels, width, height);
            // On rows where (row+1)%N == 0, source advances across a whole source row, copying it.
            // On the other rows source stays put and the entire row takes one pixel, the first of
            // the next source row. With N=2, output rows 0 and 1 both show source row 0, and rows
            // 2 and 3 show source row 1. This works because each ramp row is uniform.
            if (N != 1)
            {
                byte[] stretched = new byte[pixels.Length];
                int source = 0;
                for (int row = 0; row < height; row++)
                {
                    for (int col = 0; col < width; col++)
                    {
                        index = (row * width + col) * 4;
                        stretched[index] = pixels[source];
                        stretched[index + 1] = pixels[source + 1];
                        stretched[index + 2] = pixels[source + 2];
                        stretched[index + 3] = pixels[source + 3];
                        if ((row + 1) % N == 0)
                        {
                            source += 4;
                            if (source >= pixels.Length)
                            {
                                source = 0;
                            }
                        }
                    }
                }
                bitmap.Dispose();
                bitmap = DebugDispForm.ToBitmap(stretched, width, height);
            }
            // With no remainder the padded height equals the form height, so the bitmap is already
            // the right size and is used without cropping.
            if (remainder != 0)
            {
                Bitmap cropped = this.InterceptBitmap(bitmap, base.Width, base.Height);
                bitmap.Dispose();
                this.UseNewCtrlBkgImg(this, cropped);
            }
            else
            {
                this.UseNewCtrlBkgImg(this, bitmap);
            }
            return true;
        }

        /// <summary>
        /// Copies the top-left width-by-height region of src into a new bitmap and traces how long
        /// that took. The caller still owns src and disposes it. A region larger than src leaves
        /// the uncovered pixels transparent.
        /// </summary>
        private Bitmap InterceptBitmap(Bitmap src, int width, int height)
        {
            DateTime start = DateTime.Now;
            Bitmap result = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(result);
            Rectangle sourceRect = new Rectangle(0, 0, width, height);
            graphics.DrawImage(src, 0, 0, sourceRect, GraphicsUnit.Pixel);
            graphics.Dispose();
            TimeSpan elapsed = DateTime.Now.Subtract(start);
            Trace.WriteLine(string.Format("InterceptBitmap:DateTime总共花费{0}ms.", elapsed.TotalMilliseconds));
            return result;
        }

        /// <summary>
        /// Simplest horizontal ramp: no padding, offset or stretching, with the level wrapping
        /// every 256/step columns. A call with only a ColorGradualType binds to this overload
        /// rather than the one with the optional Multiple, because C# prefers the candidate that
        /// needs no default arguments.
        /// </summary>
        public bool DisplayGradualColor(ColorGradualType colorGradualType)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            int width = base.Width;
            int height = base.Height;
            byte[] pixels = new byte[width * height * 4];
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    int index = (row * width + col) * 4;
                    byte level = (byte)(col * step);
                    switch (this._dispColor)
                    {
                        case DispColorType.Red:
                            pixels[index] = 0;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Green:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Blue:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.White:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Yellow:
                            pixels[index] = 0;
                            pixels[index + 1] = level;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Turquoise:
                            pixels[index] = level;
                            pixels[index + 1] = level;
                            pixels[index + 2] = 0;
                            pixels[index + 3] = 255;
                            break;
                        case DispColorType.Purple:
                            pixels[index] = level;
                            pixels[index + 1] = 0;
                            pixels[index + 2] = level;
                            pixels[index + 3] = 255;
                            break;
                    }
                }
            }
            this._currentColor = this.GetDispColorTypeString(this._dispColor) + ":" + this.GetDisplayGradualColorString(colorGradualType);
            this.UseNewCtrlBkgImg(this, DebugDispForm.ToBitmap(pixels, width, height));
            return true;
        }

        /// <summary>
        /// Fills every row from a precomputed 256-entry strip, repeating each strip entry Multiple
        /// times across the row. With Multiple = 2, columns 0 and 1 take entry 0 and columns 2 and
        /// 3 take entry 1. Multiple must be nonzero for the modulo.
        /// </summary>
        public bool DisplayGradualColor(ColorGradualType colorGradualType, int Multiple = 1)
        {
            int width = base.Width;
            int height = base.Height;
            byte[] pixels = new byte[width * height * 4];
            byte[] baseData = this.GetColorBaseData(colorGradualType);
            int index = 0;
            int source = 0;
            for (int row = 0; row < height; row++)
            {
                // Each row restarts at the strip's first entry, so all rows are identical.
                source = 0;
                for (int col = 0; col < width; col++)
                {
                    index = (row * width + col) * 4;
                    pixels[index] = baseData[source];
                    pixels[index + 1] = baseData[source + 1];
                    pixels[index + 2] = baseData[source + 2];
                    pixels[index + 3] = baseData[source + 3];
                    if ((col + 1) % Multiple == 0)
                    {
                        source += 4;
                        // After 256 entries the strip repeats, so forms wider than 256 times
                        // Multiple keep cycling the ramp.
                        if (source >= baseData.Length)
                        {
                            source = 0;
                        }
                    }
                }
            }
            this._currentColor = this.GetDispColorTypeString(this._dispColor) + ":" + this.GetDisplayGradualColorString(colorGradualType);
            this.UseNewCtrlBkgImg(this, DebugDispForm.ToBitmap(pixels, width, height));
            return true;
        }

        /// <summary>
        /// Builds one 256-pixel strip (1024 bytes, BGRA) of levels i*step for the current color.
        /// Because of the byte cast, step 4 yields 0,4,...,252 four times over, so the strip
        /// repeats period-long ramps.
        /// </summary>
        private byte[] GetColorBaseData(ColorGradualType colorGradualType)
        {
            int step = (int)Math.Pow(2.0, (double)colorGradualType);
            byte[] data = new byte[1024];
            for (int i = 0; i < 256; i++)
            {
                int index = i * 4;
                byte level = (byte)(i * step);
                switch (this._dispColor)
                {
                    case DispColorType.Red:
                        data[index] = 0;
                        data[index + 1] = 0;
                        data[index + 2] = level;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.Green:
                        data[index] = 0;
                        data[index + 1] = level;
                        data[index + 2] = 0;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.Blue:
                        data[index] = level;
                        data[index + 1] = 0;
                        data[index + 2] = 0;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.White:
                        data[index] = level;
                        data[index + 1] = level;
                        data[index + 2] = level;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.Yellow:
                        data[index] = 0;
                        data[index + 1] = level;
                        data[index + 2] = level;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.Turquoise:
                        data[index] = level;
                        data[index + 1] = level;
                        data[index + 2] = 0;
                        data[index + 3] = 255;
                        break;
                    case DispColorType.Purple:
                        data[index] = level;
                        data[index + 1] = 0;
                        data[index + 2] = level;
                        data[index + 3] = 255;
                        break;
                }
            }
            return data;
        }

        /// <summary>
        /// The new image is assigned before the old one is disposed, so the control never points at
        /// a disposed image while it repaints. The assignment raises BackgroundImageChanged, which
        /// refreshes the overlay labels. The control takes ownership of newBmp.
        /// </summary>
        private void UseNewCtrlBkgImg(Control ctrl, Bitmap newBmp)
        {
            Image oldImage = null;
            if (ctrl.BackgroundImage != null)
            {
                oldImage = ctrl.BackgroundImage;
            }
            ctrl.BackgroundImage = newBmp;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
        }

        /// <summary>
        /// Turns a gray level into _lineColor for the current color; SetColorScale itself draws
        /// nothing. The color is used by DisplaySpecificColorScale and the grid drawers. scale must
        /// be 0 to 255, or Color.FromArgb throws. A color outside the switch keeps the previous
        /// _lineColor, but the label text still updates.
        /// </summary>
        public void SetColorScale(int scale)
        {
            switch (this._dispColor)
            {
                case DispColorType.Red:
                    this._lineColor = Color.FromArgb(scale, 0, 0);
                    break;
                case DispColorType.Green:
                    this._lineColor = Color.FromArgb(0, scale, 0);
                    break;
                case DispColorType.Blue:
                    this._lineColor = Color.FromArgb(0, 0, scale);
                    break;
                case DispColorType.White:
                    this._lineColor = Color.FromArgb(scale, scale, scale);
                    break;
                case DispColorType.Yellow:
                    this._lineColor = Color.FromArgb(scale, scale, 0);
                    break;
                case DispColorType.Turquoise:
                    this._lineColor = Color.FromArgb(0, scale, scale);
                    break;
                case DispColorType.Purple:
                    this._lineColor = Color.FromArgb(scale, 0, scale);
                    break;
            }
            this._currentColor = this.GetDispColorTypeString(this._dispColor) + ":" + scale.ToString();
        }

        /// <summary>
        /// Sets the level and fills the whole window with it. The order matters because the fill
        /// reads the _lineColor just computed.
        /// </summary>
        public bool DisplaySpecificColorScale(int scale)
        {
            this.SetColorScale(scale);
            this.DisplayGradeScaleColor(this._lineColor);
            return true;
        }

        /// <summary>
        /// Fills the background with the grid's bkColor, then draws the requested line families in
        /// _lineColor, all shifted by firstLineStartPos. Later families draw over earlier ones.
        /// Always returns true.
        /// </summary>
        public bool MultiplyGrid(bool bHorizontal, bool bVertical, bool bLeftSlope, bool bRightSlope, int firstLineStartPos)
        {
            Bitmap bitmap = new Bitmap(base.Width, base.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            SolidBrush brush = new SolidBrush(this._gridInf.bkColor);
            graphics.FillRectangle(brush, 0, 0, base.Width, base.Height);
            if (bHorizontal)
            {
                this.DrawHorizontalLines(firstLineStartPos, graphics);
            }
            if (bVertical)
            {
                this.DrawVerticalLines(firstLineStartPos, graphics);
            }
            if (bLeftSlope)
            {
                this.DrawLeftOblique(firstLineStartPos, graphics);
            }
            if (bRightSlope)
            {
                this.DrawRightOblique(firstLineStartPos, graphics);
            }
            this.UseNewCtrlBkgImg(this, bitmap);
            graphics.Dispose();
            brush.Dispose();
            return true;
        }

        /// <summary>
        /// Draws lines lineInterval apart, covering 0 to Height, shifted by firstLinePos with wrap.
        /// The modulus is the smallest multiple of the interval above Height, so spacing survives
        /// the wrap. With Height 100, interval 30 and offset 50, the modulus is 120 and the lines
        /// fall at 50, 80, 110 and 20. Drawing errors for a line are ignored and the loop
        /// continues.
        /// </summary>
        private void DrawHorizontalLines(int firstLinePos, Graphics imageGraphics)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            Pen pen = new Pen(this._lineColor, _gridInf.lineWidth);
            int interval = this._gridInf.lineInterval;
            for (int i = 0; i * interval <= base.Height; i++)
            {
                int y = (i * interval + firstLinePos) % ((base.Height / interval + 1) * interval);
                start.X = 0;
                start.Y = y;
                end.X = base.Width;
                end.Y = y;
                try
                {
                    imageGraphics.DrawLine(pen, start, end);
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Vertical counterpart of DrawHorizontalLines, wrapping x over the smallest interval
        /// multiple above Width.
        /// </summary>
        private void DrawVerticalLines(int firstLinePos, Graphics imageGraphics)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            Pen pen = new Pen(this._lineColor, _gridInf.lineWidth);
            int interval = this._gridInf.lineInterval;
            for (int i = 0; i * interval <= base.Width; i++)
            {
                int x = (i * interval + firstLinePos) % ((base.Width / interval + 1) * interval);
                start.X = x;
                start.Y = 0;
                end.X = x;
                end.Y = base.Height;
                try
                {
                    imageGraphics.DrawLine(pen, start, end);
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws 45-degree lines rising from the bottom-left, from (x, Height-1) to (x+Height-1,
        /// 0). Thickness comes from drawing lineWidth one-pixel lines side by side rather than from
        /// a wide pen.
        /// </summary>
        private void DrawLeftOblique(int firstLinePos, Graphics imageGraphics)
        {
            Pen pen = new Pen(this._lineColor, 1f);
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            int width = base.Width;
            int height = base.Height;
            int interval = (int)Math.Round((double)this._gridInf.lineInterval, MidpointRounding.AwayFromZero);
            // span covers every start x from -Height to Width, rounded to whole intervals, so an
            // offset wraps without breaking the spacing. With Width 100, Height 50 and interval
            // 40, span is 160. An offset of 100 places lines at 50, 90, -30 and 10.
            int span = ((width + height) / interval + 1) * interval;
            for (int pos = -height; pos <= width; pos += interval)
            {
                // Starts left of 0 are kept because a diagonal that begins off-screen still
                // crosses the visible area.
                start.X = (pos + firstLinePos + height) % span - height;
                start.Y = height - 1;
                end.X = start.X + height - 1;
                end.Y = 0;
                try
                {
                    for (int i = 0; i < this._gridInf.lineWidth; i++)
                    {
                        imageGraphics.DrawLine(pen, start, end);
                        start.X++;
                        end.X++;
                    }
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Mirror of DrawLeftOblique with lines falling from (x, 0) to (x+Height-1, Height-1),
        /// using the same start positions and wrap.
        /// </summary>
        private void DrawRightOblique(int firstLinePos, Graphics imageGraphics)
        {
            Pen pen = new Pen(this._lineColor, 1f);
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            int width = base.Width;
            int height = base.Height;
            int interval = (int)Math.Round((double)this._gridInf.lineInterval, MidpointRounding.AwayFromZero);
            int span = ((width + height) / interval + 1) * interval;
            for (int pos = -height; pos <= width; pos += interval)
            {
                start.X = (pos + firstLinePos + height) % span - height;
                start.Y = 0;
                end.X = start.X + height - 1;
                end.Y = height - 1;
                try
                {
                    for (int i = 0; i < this._gridInf.lineWidth; i++)
                    {
                        imageGraphics.DrawLine(pen, start, end);
                        start.X++;
                        end.X++;
                    }
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Replaces the cached location background with the image in fileName. The old image is
        /// disposed first, so if opening or decoding fails, _locatImg stays null. The decoded image
        /// is copied into a new Bitmap because GDI+ needs the source stream for an image's
        /// lifetime, and the stream is closed here.
        /// </summary>
        public void UpdateLocateImg(string fileName)
        {
            if (this._locatImg != null)
            {
                this._locatImg.Dispose();
                this._locatImg = null;
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                using (Image image = Image.FromStream(stream))
                {
                    this._locatImg = new Bitmap(image);
                }
            }
        }

        /// <summary>
        /// Renders the location map. It clears to the background color, optionally stretches the
        /// cached image over it, draws module lines, then draws scanner-block lines on top. Each
        /// scanner block is then labeled with its row and column number. The settings are reported
        /// to the test data service.
        /// </summary>
        public bool DisplayLocation()
        {
            this._currentColor = string.Empty;
            Graphics graphics = base.CreateGraphics();
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            Bitmap bitmap = new Bitmap(base.Width, base.Height);
            graphics.Dispose();
            graphics = Graphics.FromImage(bitmap);
            graphics.Clear(this._locateInf.BkColor);
            Brush brush = new SolidBrush(this._locateInf.LocateNumberColor);
            Font font = this._locateInf.LocateNumberFont;
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            // With IsBitmap set but no image loaded, DrawBkgImg draws nothing and the plain
            // background remains.
            if (this._locateInf.IsBitmap)
            {
                this.DrawBkgImg(graphics, bitmap.Width, bitmap.Height, this._locatImg);
            }
            Rectangle rect;
            switch (this._locateInf.LocateNumOrder)
            {
                case LocateOrder.LeftToRight:
                    {
                        // Module lines are drawn before scanner lines so the coarser scanner
                        // boundaries overlay them wherever the two coincide.
                        this.DrawlocatesetHorizontalLines(this._locateInf.ModPixelRows, this._locateInf.ModLineClr, this._locateInf.ModLineWidth, graphics);
                        this.DrawVerticalLinesLtoR(this._locateInf.ModPixelCols, this._locateInf.ModLineClr, this._locateInf.ModLineWidth, graphics);
                        this.DrawlocatesetHorizontalLines(this._locateInf.ModPixelRows * this._locateInf.ModRowInScanner, this._locateInf.ScannerLineClr, this._locateInf.ScannerlineWidth, graphics);
                        this.DrawVerticalLinesLtoR(this._locateInf.ModPixelCols * this._locateInf.ModColsInScanner, this._locateInf.ScannerLineClr, this._locateInf.ScannerlineWidth, graphics);
                        int scannerWidth = this._locateInf.ModPixelCols * this._locateInf.ModColsInScanner;
                        int scannerHeight = this._locateInf.ModPixelRows * this._locateInf.ModRowInScanner;
                        int row = 0;
                        int rowNo = this._locateInf.LocateStartRowNo;
                        // The inclusive bound visits one extra row and column to label partial
                        // blocks at the edges. When the size is an exact multiple, that extra
                        // block has zero width or height and is skipped below.
                        while (row <= base.Height / scannerHeight)
                        {
                            int col = 0;
                            int colNo = this._locateInf.LocateStartColNo;
                            while (col <= base.Width / scannerWidth)
                            {
                                int x = col * scannerWidth;
                                int y = row * scannerHeight;
                                // The branches size the block as a clipped right-edge block, a
                                // clipped bottom-edge block, the clipped corner block, or a full
                                // block. Each label is centered in whatever is visible.
                                if (base.Width - x <= scannerWidth && base.Height > (row + 1) * scannerHeight)
                                {
                                    rect = new Rectangle(x, y, base.Width - x, scannerHeight);
                                }
                                else if (base.Height - y <= scannerHeight && base.Width > (col + 1) * scannerWidth)
                                {
                                    rect = new Rectangle(x, y, scannerWidth, base.Height - y);
                                }
                                else if (base.Width - x <= scannerWidth && base.Height - y <= scannerHeight)
                                {
                                    rect = new Rectangle(x, y, base.Width - x, base.Height - y);
                                }
                                else
                                {
                                    rect = new Rectangle(x, y, scannerWidth, scannerHeight);
                                }
                                if (rect.Width != 0 && rect.Height != 0)
                                {
                                    // The label is the row number and column number, each
                                    // zero-padded to two digits. Start numbers 1 and 1 give
                                    // "0101", then "0102" to its right.
                                    graphics.DrawString(rowNo.ToString("D2") + colNo.ToString("D2"), font, brush, rect, format);
                                }
                                col++;
                                colNo++;
                            }
                            row++;
                            rowNo++;
                        }
                        break;
                    }
                // Same grid, but columns are laid out from the right edge. Block col sits at x =
                // Width-(col+1)*scannerWidth, and any leftover partial column is placed at x = 0.
                case LocateOrder.RightToLeft:
                    {
                        this.DrawlocatesetHorizontalLines(this._locateInf.ModPixelRows, this._locateInf.ModLineClr, this._locateInf.ModLineWidth, graphics);
                        this.DrawVerticalLinesRtoL(this._locateInf.ModPixelCols, this._locateInf.ModLineClr, this._locateInf.ModLineWidth, graphics);
                        this.DrawlocatesetHorizontalLines(this._locateInf.ModPixelRows * this._locateInf.ModRowInScanner, this._locateInf.ScannerLineClr, this._locateInf.ScannerlineWidth, graphics);
                        this.DrawVerticalLinesRtoL(this._locateInf.ModPixelCols * this._locateInf.ModColsInScanner, this._locateInf.ScannerLineClr, this._locateInf.ScannerlineWidth, graphics);
                        int scannerWidth = this._locateInf.ModPixelCols * this._locateInf.ModColsInScanner;
                        int scannerHeight = this._locateInf.ModPixelRows * this._locateInf.ModRowInScanner;
                        int row = 0;
                        int rowNo = this._locateInf.LocateStartRowNo;
                        while (row <= base.Height / scannerHeight)
                        {
                            int col = 0;
                            int colNo = this._locateInf.LocateStartColNo;
                            while (col <= base.Width / scannerWidth)
                            {
                                int x = col * scannerWidth;
                                int y = row * scannerHeight;
                                if (base.Width - x <= scannerWidth && base.Height > (row + 1) * scannerHeight)
                                {
                                    rect = new Rectangle(0, y, base.Width - x, scannerHeight);
                                }
                                else if (base.Height - y <= scannerHeight && base.Width > (col + 1) * scannerWidth)
                                {
                                    rect = new Rectangle(base.Width - (col + 1) * scannerWidth, y, scannerWidth, base.Height - y);
                                }
                                else if (base.Width - x <= scannerWidth && base.Height - y <= scannerHeight)
                                {
                                    rect = new Rectangle(0, y, base.Width - x, base.Height - y);
                                }
                                else
                                {
                                    rect = new Rectangle(base.Width - (col + 1) * scannerWidth, y, scannerWidth, scannerHeight);
                                }
                                if (rect.Width != 0 && rect.Height != 0)
                                {
                                    graphics.DrawString(rowNo.ToString("D2") + colNo.ToString("D2"), font, brush, rect, format);
                                }
                                col++;
                                colNo++;
                            }
                            row++;
                            rowNo++;
                        }
                        break;
                    }
            }
            this.UseNewCtrlBkgImg(this, bitmap);
            graphics.Dispose();
            brush.Dispose();
            format.Dispose();
            // These settings mirror what was just drawn. Direction is 0 for left-to-right and 1
            // otherwise, BgType is 1 when a background image is used, and FontSize drops the
            // fraction of the font size.
            TestLocationInfo info = new TestLocationInfo();
            info.BgColor = this._locateInf.BkColor;
            info.ModWidth = this._locateInf.ModPixelCols;
            info.ModHeight = this._locateInf.ModPixelRows;
            info.ModColInScanner = this._locateInf.ModColsInScanner;
            info.ModRowInScanner = this._locateInf.ModRowInScanner;
            info.ModLineWidth = this._locateInf.ModLineWidth;
            info.ScannerLineWidth = this._locateInf.ScannerlineWidth;
            info.ModLineColor = this._locateInf.ModLineClr;
            info.ScannerLineColor = this._locateInf.ScannerLineClr;
            info.FontColor = this._locateInf.LocateNumberColor;
            info.FontSize = (int)this._locateInf.LocateNumberFont.Size;
            info.StartRowNo = this._locateInf.LocateStartRowNo;
            info.StartColNo = this._locateInf.LocateStartColNo;
            info.BgType = this._locateInf.IsBitmap ? 1 : 0;
            info.BgImageUrl = this._locateInf.LocateBKGImageFileName;
            if (this._locateInf.LocateNumOrder == LocateOrder.LeftToRight)
            {
                info.Direction = 0;
            }
            else
            {
                info.Direction = 1;
            }
            // Logging and service errors are swallowed so the map still shows when the service is
            // unreachable.
            try
            {
                PrintLog.LogInfo("LEDDispTest >> 绘制定位图 >> " + JsonConvert.SerializeObject(info));
                using (NovaTestDataserviceClient novaTestDataserviceClient = new NovaTestDataserviceClient())
                {
                    novaTestDataserviceClient.SetLocationInfo(info);
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Flips the centered label that shows cursor position and color name.
        /// </summary>
        public void MouseLableVisibleSwitchover()
        {
            this.label_mouseLction.Visible = !this.label_mouseLction.Visible;
        }

        /// <summary>
        /// Flips the bottom-right key-help label.
        /// </summary>
        public void ShortKeyLableVisibleSwitchover()
        {
            this.label_shortKeyInfo.Visible = !this.label_shortKeyInfo.Visible;
        }

        public void IsShowInfoLabel(bool IsShowMouseLableb, bool bShowShortKeyLable)
        {
            this.label_mouseLction.Visible = IsShowMouseLableb;
            this.label_shortKeyInfo.Visible = bShowShortKeyLable;
        }

        public bool IsShortKeyLabelVisible()
        {
            return this.label_shortKeyInfo.Visible;
        }

        public bool IsMouseLabelVisible()
        {
            return this.label_mouseLction.Visible;
        }

        /// <summary>
        /// Caps manual resizing and sets the size used when entering full screen. It defaults to
        /// the primary screen's bounds.
        /// </summary>
        public void SetMaxScreenSize(Size maxScreenSize)
        {
            this._screenSize = maxScreenSize;
        }

        /// <summary>
        /// Builds a form-sized bitmap of one solid color and uses it as the background.
        /// </summary>
        private void DisplayGradeScaleColor(Color color)
        {
            Bitmap bitmap = new Bitmap(base.Width, base.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.Clear(color);
            this.UseNewCtrlBkgImg(this, bitmap);
            graphics.Dispose();
        }

        /// <summary>
        /// Copies a top-down BGRA buffer into a new 32bppArgb bitmap in one block. This relies on
        /// the stride being exactly width*4, which holds for 32 bits per pixel. sourceData must
        /// hold at least width*heigh*4 bytes.
        /// </summary>
        private static Bitmap ToBitmap(byte[] sourceData, int width, int heigh)
        {
            Bitmap bitmap = new Bitmap(width, heigh, PixelFormat.Format32bppArgb);
            BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, heigh), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr scan0 = bitmapData.Scan0;
            Marshal.Copy(sourceData, 0, scan0, sourceData.Length);
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }

        /// <summary>
        /// Draws horizontal lines at every multiple of height from 0 through the form height.
        /// height must be positive, or the loop condition never becomes false.
        /// </summary>
        private void DrawlocatesetHorizontalLines(int height, Color color, int linewidth, Graphics _image)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            Pen pen = new Pen(color, linewidth);
            for (int i = 0; i * height <= base.Height; i++)
            {
                start.X = 0;
                start.Y = i * height;
                end.X = base.Width;
                end.Y = i * height;
                try
                {
                    _image.DrawLine(pen, start, end);
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws vertical lines at multiples of width measured from the left edge, through the form
        /// width.
        /// </summary>
        private void DrawVerticalLinesLtoR(int width, Color color, int linewidth, Graphics _image)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            Pen pen = new Pen(color, linewidth);
            for (int i = 0; i * width <= base.Width; i++)
            {
                start.X = i * width;
                start.Y = 0;
                end.X = i * width;
                end.Y = base.Height;
                try
                {
                    _image.DrawLine(pen, start, end);
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Draws vertical lines measured from the right edge, at x = Width, Width-width, and so on,
        /// so right-to-left maps align with blocks counted from the right.
        /// </summary>
        private void DrawVerticalLinesRtoL(int width, Color color, int linewidth, Graphics _image)
        {
            Point start = new Point(0, 0);
            Point end = new Point(0, 0);
            Pen pen = new Pen(color, linewidth);
            for (int i = 0; i * width <= base.Width; i++)
            {
                start.X = base.Width - i * width;
                start.Y = 0;
                end.X = base.Width - i * width;
                end.Y = base.Height;
                try
                {
                    _image.DrawLine(pen, start, end);
                }
                catch (Exception)
                {
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Stretches the whole source image over the destination size. A null image draws nothing.
        /// </summary>
        private void DrawBkgImg(Graphics g, int destWidth, int destHeight, Image sourceImage)
        {
            if (sourceImage == null)
            {
                return;
            }
            g.DrawImage(sourceImage, new Rectangle(0, 0, destWidth, destHeight), new Rectangle(0, 0, sourceImage.Width, sourceImage.Height), GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Returns the localized name of the color from the language table, or the enum identifier
        /// when the table lacks the key or is not loaded.
        /// </summary>
        private string GetDispColorTypeString(DispColorType color)
        {
            string text = "";
            bool found = false;
            switch (color)
            {
                case DispColorType.Blue:
                    found = this.GetLanguageString("radioButton_GridBlue", this._hsLangTable, out text);
                    break;
                case DispColorType.Green:
                    found = this.GetLanguageString("radioButton_GridGreen", this._hsLangTable, out text);
                    break;
                case DispColorType.Purple:
                    found = this.GetLanguageString("radioButton_GridPink", this._hsLangTable, out text);
                    break;
                case DispColorType.Red:
                    found = this.GetLanguageString("radioButton_GridRed", this._hsLangTable, out text);
                    break;
                case DispColorType.Turquoise:
                    found = this.GetLanguageString("radioButton_GridCyan", this._hsLangTable, out text);
                    break;
                case DispColorType.White:
                    found = this.GetLanguageString("radioButton_GridWhite", this._hsLangTable, out text);
                    break;
                case DispColorType.Yellow:
                    found = this.GetLanguageString("radioButton_GridYellow", this._hsLangTable, out text);
                    break;
            }
            if (!found)
            {
                text = color.ToString();
            }
            return text;
        }

        /// <summary>
        /// Returns the localized name of the scale step, or the enum identifier when the name is
        /// missing or the value is not listed.
        /// </summary>
        private string GetDisplayGradualColorString(ColorGradualType colorGradualType)
        {
            bool found = false;
            string text = "";
            switch (colorGradualType)
            {
                case ColorGradualType.Scale32:
                    found = this.GetLanguageString("crystalButton_32", this._hsLangTable, out text);
                    break;
                case ColorGradualType.Scale64:
                    found = this.GetLanguageString("crystalButton_64", this._hsLangTable, out text);
                    break;
                case ColorGradualType.Scale128:
                    found = this.GetLanguageString("crystalButton_128", this._hsLangTable, out text);
                    break;
                case ColorGradualType.Scale256:
                    found = this.GetLanguageString("crystalButton_256", this._hsLangTable, out text);
                    break;
            }
            if (!found)
            {
                text = colorGradualType.ToString();
            }
            return text;
        }

        /// <summary>
        /// Hides the form as it loads, so it stays hidden until the owner sets it visible.
        /// </summary>
        private void DebugDispForm_Load(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Key handling, including the shortcuts listed in the help label, belongs to the owning
        /// LEDDispTest.
        /// </summary>
        private void DebugDispForm_KeyDown(object sender, KeyEventArgs e)
        {
            this._ledDispTest.Response(sender, e);
        }

        /// <summary>
        /// Shows position and size in a tooltip at the form's bottom-right for 2000 ms. It shows
        /// only while the form is visible, so hidden-state moves show no tooltip.
        /// </summary>
        private void DebugDispForm_Move(object sender, EventArgs e)
        {
            string text = string.Concat(new string[]
            {
                "(X,Y):(",
                base.Left.ToString(),
                ",",
                base.Top.ToString(),
                ")\r(W,H):(",
                base.Width.ToString(),
                ",",
                base.Height.ToString(),
                ")"
            });
            if (base.Visible)
            {
                this._toolTip_info.Show(text, this, new Point(base.Width, base.Height), 2000);
            }
        }

        /// <summary>
        /// Picks the drag mode from the cursor shape that MouseMove set for the spot under the
        /// pointer, so MouseMove must have run first. The cross cursor starts a window move and
        /// turns the cursor into a hand.
        /// </summary>
        private void DebugDispForm_MouseDown(object sender, MouseEventArgs e)
        {
            this._startPoint = new Point(e.X, e.Y);
            if (e.Button == MouseButtons.Left && base.Cursor == Cursors.SizeWE)
            {
                this._bDragX = true;
                return;
            }
            if (e.Button == MouseButtons.Left && base.Cursor == Cursors.SizeNS)
            {
                this._bDragY = true;
                return;
            }
            if (e.Button == MouseButtons.Left && base.Cursor == Cursors.SizeNWSE)
            {
                this._bDragXY = true;
                return;
            }
            if (e.Button == MouseButtons.Left && base.Cursor == Cursors.Cross)
            {
                base.Cursor = Cursors.Hand;
                this._bMoving = true;
            }
        }

        /// <summary>
        /// Handles the form's cursor feedback, resizing and moving. It refreshes the coordinate
        /// label, sets the cursor from a 5-pixel band along the right and bottom edges, then
        /// applies whichever drag mode is active. Errors are shown in a message box.
        /// </summary>
        private void DebugDispForm_MouseMove(object sender, MouseEventArgs e)
        {
            this._bCursorOverFrm = true;
            this._cursorLocation = "(" + e.X.ToString() + "," + e.Y.ToString() + ")";
            this.DebugDispForm_BackgroundImageChanged(sender, null);
            try
            {
                // With Width 300 and Height 200, X at least 295 with Y at most 195 gives the
                // horizontal resize cursor. Both coordinates beyond the band give the corner
                // cursor.
                if (e.X >= base.Width - 5 && e.Y <= base.Height - 5)
                {
                    base.Cursor = Cursors.SizeWE;
                }
                else if (e.Y >= base.Height - 5 && e.X <= base.Width - 5)
                {
                    base.Cursor = Cursors.SizeNS;
                }
                else if (e.X > base.Width - 5 && e.Y > base.Height - 5)
                {
                    base.Cursor = Cursors.SizeNWSE;
                }
                else if (this._bMoving)
                {
                    base.Cursor = Cursors.Hand;
                }
                else
                {
                    base.Cursor = Cursors.Cross;
                }
                // Drag modes end whenever the left button is not held, which covers a button
                // released outside the window.
                if (e.Button != MouseButtons.Left)
                {
                    this._bDragX = false;
                    this._bDragY = false;
                    this._bDragXY = false;
                    this._bMoving = false;
                }
                // Client coordinates start at the form's left and top edges, so the cursor's X or
                // Y becomes the new width or height. A size beyond _screenSize is ignored rather
                // than clamped.
                if (this._bDragX)
                {
                    if (e.X <= this._screenSize.Width)
                    {
                        base.Width = e.X;
                    }
                }
                else if (this._bDragY)
                {
                    if (e.Y <= this._screenSize.Height)
                    {
                        base.Height = e.Y;
                    }
                }
                else if (this._bDragXY)
                {
                    if (e.X <= this._screenSize.Width && e.Y <= this._screenSize.Height)
                    {
                        base.Width = e.X;
                        base.Height = e.Y;
                    }
                }
                else if (this._bMoving)
                {
                    // The form moves with the cursor, so the pointer stays near _startPoint in
                    // client coordinates and each event applies only the incremental delta.
                    base.Left += e.X - this._startPoint.X;
                    base.Top += e.Y - this._startPoint.Y;
                }
                base.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does for the key-help label what DebugDispForm_MouseMove does for the form, using
        /// coordinates relative to the label. The label is anchored to the bottom-right, so its
        /// right and bottom edges match the form's.
        /// </summary>
        private void label_info_MouseMove(object sender, MouseEventArgs e)
        {
            this._bCursorOverFrm = true;
            // The label-relative point is converted to form coordinates by adding the label's
            // location.
            this._cursorLocation = "(" + (e.Location.X + this.label_shortKeyInfo.Location.X).ToString() + "," + (e.Location.Y + this.label_shortKeyInfo.Location.Y).ToString() + ")";
            this.DebugDispForm_BackgroundImageChanged(sender, null);
            try
            {
                if (e.X >= this.label_shortKeyInfo.Width - 5 && e.Y <= this.label_shortKeyInfo.Height - 5)
                {
                    base.Cursor = Cursors.SizeWE;
                }
                else if (e.Y >= this.label_shortKeyInfo.Height - 5 && e.X <= this.label_shortKeyInfo.Width - 5)
                {
                    base.Cursor = Cursors.SizeNS;
                }
                else if (e.X > this.label_shortKeyInfo.Width - 5 && e.Y > this.label_shortKeyInfo.Height - 5)
                {
                    base.Cursor = Cursors.SizeNWSE;
                }
                else
                {
                    base.Cursor = Cursors.Cross;
                }
                if (this._bDragX)
                {
                    // The overshoot past the label's right edge is added to the width. The bound
                    // is the same as requiring the new width to stay at most the screen width.
                    if (e.X <= this._screenSize.Width + this.label_shortKeyInfo.Width - base.Width)
                    {
                        base.Width += e.X - this.label_shortKeyInfo.Width;
                    }
                }
                else if (this._bDragY)
                {
                    if (e.Y <= this._screenSize.Height + this.label_shortKeyInfo.Height - base.Height)
                    {
                        base.Height += e.Y - this.label_shortKeyInfo.Height;
                    }
                }
                else if (this._bDragXY)
                {
                    if (e.X <= this._screenSize.Width + this.label_shortKeyInfo.Width - base.Width && e.Y <= this._screenSize.Height + this.label_shortKeyInfo.Height - base.Height)
                    {
                        base.Width += e.X - this.label_shortKeyInfo.Width;
                        base.Height += e.Y - this.label_shortKeyInfo.Height;
                    }
                }
                else if (this._bMoving)
                {
                    base.Left += e.X - this._startPoint.X;
                    base.Top += e.Y - this._startPoint.Y;
                }
                base.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Over the centered label only moving is possible. The cursor is forced to a cross and any
        /// active move continues.
        /// </summary>
        private void label_mouseLction_MouseMove(object sender, MouseEventArgs e)
        {
            this._bCursorOverFrm = true;
            this._cursorLocation = "(" + (e.Location.X + this.label_mouseLction.Location.X).ToString() + "," + (e.Location.Y + this.label_mouseLction.Location.Y).ToString() + ")";
            this.DebugDispForm_BackgroundImageChanged(sender, null);
            base.Cursor = Cursors.Cross;
            if (this._bMoving)
            {
                base.Left += e.X - this._startPoint.X;
                base.Top += e.Y - this._startPoint.Y;
            }
            base.Refresh();
        }

        /// <summary>
        /// Toggles full screen. Entering saves the current bounds, fills _screenSize from (0,0) and
        /// raises SetMaxSizeEvent. Leaving restores the saved bounds. In both cases FrmMouseMove is
        /// raised and the form repainted.
        /// </summary>
        private void DebugDispForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!this._bFullScreenState)
            {
                this._originalLoc = new Rectangle(base.Left, base.Top, base.Size.Width, base.Size.Height);
                base.Location = new Point(0, 0);
                base.Width = this._screenSize.Width;
                base.Height = this._screenSize.Height;
                this._bFullScreenState = true;
                Size maxScreenSize = new Size(base.Width, base.Height);
                // maxScreenSize is a struct copied into the event args, so the reassignment below
                // reapplies the size read before the event. Any size change a handler made to the
                // form is overwritten.
                this.OnSetMaxSizeEvent(this, new RealMaxSizeEventArgs(maxScreenSize));
                base.Width = maxScreenSize.Width;
                base.Height = maxScreenSize.Height;
            }
            else
            {
                base.Left = this._originalLoc.X;
                base.Top = this._originalLoc.Y;
                base.Width = this._originalLoc.Width;
                base.Height = this._originalLoc.Height;
                this._bFullScreenState = false;
            }
            if (this.FrmMouseMove != null)
            {
                this.FrmMouseMove(sender, e);
            }
            base.Refresh();
        }

        /// <summary>
        /// Once the pointer leaves, the center label drops the coordinates and shows only the color
        /// text.
        /// </summary>
        private void DebugDispForm_MouseLeave(object sender, EventArgs e)
        {
            this._bCursorOverFrm = false;
            this.DebugDispForm_BackgroundImageChanged(sender, e);
        }

        /// <summary>
        /// Releasing the button ends every drag mode, whichever one was active.
        /// </summary>
        private void DebugDispForm_MouseUp(object sender, MouseEventArgs e)
        {
            this._bDragX = false;
            this._bDragY = false;
            this._bDragXY = false;
            this._bMoving = false;
        }

        /// <summary>
        /// Builds the center label text from the color name, with cursor coordinates in front while
        /// the pointer is over the form. It then recenters that label and pins the help label to
        /// the bottom-right. The mouse handlers call this directly with null args.
        /// </summary>
        private void DebugDispForm_BackgroundImageChanged(object sender, EventArgs e)
        {
            if (!this._bCursorOverFrm)
            {
                this.label_mouseLction.Text = this._currentColor;
            }
            else
            {
                this.label_mouseLction.Text = this._cursorLocation + this._currentColor;
            }
            this.label_mouseLction.Location = new Point((base.Width - this.label_mouseLction.Width) / 2, (base.Height - this.label_mouseLction.Height) / 2);
            this.label_shortKeyInfo.Location = new Point(base.Width - this.label_shortKeyInfo.Size.Width, base.Height - this.label_shortKeyInfo.Size.Height);
            base.Refresh();
        }

        /// <summary>
        /// Notifies listeners and keeps both labels in place after a resize.
        /// </summary>
        private void DebugDispForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.FrmMouseMove != null)
            {
                this.FrmMouseMove(sender, e);
            }
            this.label_mouseLction.Location = new Point((base.Width - this.label_mouseLction.Width) / 2, (base.Height - this.label_mouseLction.Height) / 2);
            this.label_shortKeyInfo.Location = new Point(base.Width - this.label_shortKeyInfo.Size.Width, base.Height - this.label_shortKeyInfo.Size.Height);
        }

        private void DebugDispForm_LocationChanged(object sender, EventArgs e)
        {
            if (this.FrmMouseMove != null)
            {
                this.FrmMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Hides the window and informs the owner so it can update its own state.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Visible = false;
            this.FrmVisibleChanged(sender, e);
        }

        /// <summary>
        /// Tells the test data service the screen test ended. Service errors are ignored so the
        /// form still closes.
        /// </summary>
        private void DebugDispForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                using (NovaTestDataserviceClient novaTestDataserviceClient = new NovaTestDataserviceClient())
                {
                    novaTestDataserviceClient.EndTestScreen();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer components, which include the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the Hide context menu and the two transparent overlay labels, and wires all form
        /// events. Both labels forward mouse down, up and double-click to the form's handlers, so
        /// dragging and the full-screen toggle work over them too. The form is borderless, topmost,
        /// kept out of the taskbar and manually positioned, and the help label starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip_screenOperate = new ContextMenuStrip(this.components);
            this.hideToolStripMenuItem = new ToolStripMenuItem();
            this.label_mouseLction = new Label();
            this.label_shortKeyInfo = new Label();
            this.contextMenuStrip_screenOperate.SuspendLayout();
            base.SuspendLayout();
            this.contextMenuStrip_screenOperate.Items.AddRange(new ToolStripItem[]
            {
                this.hideToolStripMenuItem
            });
            this.contextMenuStrip_screenOperate.Name = "contextMenuStrip_screenOperate";
            this.contextMenuStrip_screenOperate.Size = new Size(104, 26);
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new Size(103, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new EventHandler(this.hideToolStripMenuItem_Click);
            this.label_mouseLction.AutoSize = true;
            this.label_mouseLction.BackColor = Color.Transparent;
            this.label_mouseLction.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_mouseLction.ForeColor = Color.White;
            this.label_mouseLction.Location = new Point(20, 76);
            this.label_mouseLction.Name = "label_mouseLction";
            this.label_mouseLction.Size = new Size(0, 12);
            this.label_mouseLction.TabIndex = 2;
            this.label_mouseLction.TextAlign = ContentAlignment.MiddleCenter;
            this.label_mouseLction.MouseDoubleClick += new MouseEventHandler(this.DebugDispForm_MouseDoubleClick);
            this.label_mouseLction.MouseDown += new MouseEventHandler(this.DebugDispForm_MouseDown);
            this.label_mouseLction.MouseMove += new MouseEventHandler(this.label_mouseLction_MouseMove);
            this.label_mouseLction.MouseUp += new MouseEventHandler(this.DebugDispForm_MouseUp);
            this.label_shortKeyInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_shortKeyInfo.AutoSize = true;
            this.label_shortKeyInfo.BackColor = Color.Transparent;
            this.label_shortKeyInfo.Font = new Font("宋体", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label_shortKeyInfo.ForeColor = Color.White;
            this.label_shortKeyInfo.Location = new Point(-1, 7);
            this.label_shortKeyInfo.Margin = new Padding(3, 0, 0, 0);
            this.label_shortKeyInfo.Name = "label_shortKeyInfo";
            this.label_shortKeyInfo.Size = new Size(226, 168);
            this.label_shortKeyInfo.TabIndex = 3;
            this.label_shortKeyInfo.Text = "[Home]:显示/隐藏窗口右下角处提示\r\n[End]:显示/隐藏窗口中心处提示\r\n[Space]:功能自动切换\r\n[PageUp]:功能向下切换\r\n[PageDown]:功能向上切换\r\n[Shift+↑↓←→]:窗口大小\r\n[Ctrl+↑↓←→]:窗口位置\r\n[↑↓←→]:灰度调节\r\n[Insert]:自动增加灰度\r\n[Delete]:自动减少灰度\r\n[Shift+H]:显示/隐藏窗口";
            this.label_shortKeyInfo.UseCompatibleTextRendering = true;
            this.label_shortKeyInfo.Visible = false;
            this.label_shortKeyInfo.MouseDoubleClick += new MouseEventHandler(this.DebugDispForm_MouseDoubleClick);
            this.label_shortKeyInfo.MouseDown += new MouseEventHandler(this.DebugDispForm_MouseDown);
            this.label_shortKeyInfo.MouseLeave += new EventHandler(this.DebugDispForm_MouseLeave);
            this.label_shortKeyInfo.MouseMove += new MouseEventHandler(this.label_info_MouseMove);
            this.label_shortKeyInfo.MouseUp += new MouseEventHandler(this.DebugDispForm_MouseUp);
            this.label_shortKeyInfo.Move += new EventHandler(this.DebugDispForm_Move);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 128, 255);
            base.ClientSize = new Size(150, 160);
            this.ContextMenuStrip = this.contextMenuStrip_screenOperate;
            base.Controls.Add(this.label_mouseLction);
            base.Controls.Add(this.label_shortKeyInfo);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(1, 1);
            base.Name = "DebugDispForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.TopMost = true;
            base.Load += new EventHandler(this.DebugDispForm_Load);
            this.BackgroundImageChanged += new EventHandler(this.DebugDispForm_BackgroundImageChanged);
            base.LocationChanged += new EventHandler(this.DebugDispForm_LocationChanged);
            base.SizeChanged += new EventHandler(this.DebugDispForm_SizeChanged);
            base.KeyDown += new KeyEventHandler(this.DebugDispForm_KeyDown);
            base.MouseDoubleClick += new MouseEventHandler(this.DebugDispForm_MouseDoubleClick);
            base.MouseDown += new MouseEventHandler(this.DebugDispForm_MouseDown);
            base.MouseLeave += new EventHandler(this.DebugDispForm_MouseLeave);
            base.MouseMove += new MouseEventHandler(this.DebugDispForm_MouseMove);
            base.MouseUp += new MouseEventHandler(this.DebugDispForm_MouseUp);
            base.Move += new EventHandler(this.DebugDispForm_Move);
            this.contextMenuStrip_screenOperate.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private Label label_mouseLction;

        private Label label_shortKeyInfo;

        /// <summary>
        /// Receives every key press for this window.
        /// </summary>
        private LEDDispTest _ledDispTest;

        private GridInfo _gridInf = new GridInfo();

        private LocationInfo _locateInf = new LocationInfo();

        /// <summary>
        /// Starts at the enum's default value until DispColor is set.
        /// </summary>
        private DispColorType _dispColor;

        /// <summary>
        /// Color name and scale appended to the center label, set by each pattern builder and
        /// cleared by DisplayLocation.
        /// </summary>
        private string _currentColor = string.Empty;

        /// <summary>
        /// Line and solid-fill color, updated by SetColorScale.
        /// </summary>
        private Color _lineColor = Color.Red;

        /// <summary>
        /// Last cursor position text in form coordinates, shown while _bCursorOverFrm is true.
        /// </summary>
        private string _cursorLocation = string.Empty;

        /// <summary>
        /// Client point where the last button press happened, used as the reference for window-move
        /// deltas.
        /// </summary>
        private Point _startPoint;

        /// <summary>
        /// Vertical-resize mode, set by MouseDown on the vertical resize cursor and cleared on
        /// release.
        /// </summary>
        private bool _bDragY;

        private bool _bDragX;

        private bool _bDragXY;

        /// <summary>
        /// Window-move mode, started by pressing on the cross cursor.
        /// </summary>
        private bool _bMoving;

        /// <summary>
        /// Chooses whether the center label includes cursor coordinates.
        /// </summary>
        private bool _bCursorOverFrm;

        private bool _bFullScreenState;

        private Hashtable _hsLangTable;

        private BitMapInfo tempBitMapInfo;

        /// <summary>
        /// Bounds restored when leaving full screen. The default applies only if full screen was
        /// entered without a double-click.
        /// </summary>
        private Rectangle _originalLoc = new Rectangle(0, 0, 200, 200);

        /// <summary>
        /// Background for the location map, owned and disposed by this form through
        /// UpdateLocateImg.
        /// </summary>
        private Image _locatImg;

        /// <summary>
        /// Size limit for manual resizing and the size used for full screen.
        /// </summary>
        private Size _screenSize = Screen.PrimaryScreen.Bounds.Size;

        /// <summary>
        /// Tooltip that shows position and size when the form moves.
        /// </summary>
        private ToolTip _toolTip_info = new ToolTip();

        private IContainer components;

        private ContextMenuStrip contextMenuStrip_screenOperate;

        private ToolStripMenuItem hideToolStripMenuItem;
    }
}
