/*
 * Draws a simulated layout of the screen's scan boards into a bitmap, shows it in pictureBox1, and
 * toggles highlighted corner and edge segments of each board. DrawTopographyGraph sorts the boards
 * row by row and paints each one from a byte buffer with an outer frame, corner blocks and edge
 * bands, then labels it. It records each board's eight segments in _scanBoardGridInfoBase and
 * copies them into _scanBoardGridInfo when the picture size is reset. ZoomInOutScanBoardGridInfo
 * scales those copies in place by zoomL. DrawSelectedBorder paints one segment yellow and adds a
 * coefficient, or restores its grid colour and removes matching entries from _coefficientsInfo.
 */
namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// 快速调整线单元
    /// </summary>
    public partial class Form_AdjustLines : Form, ILCTFunctionForm
    {
        #region private


        /// <summary>
        /// 选中的指示点绘制
        /// </summary>
        private void DrawSelectedBorder(RectangleEX rect, int gray, SelectBorderType type, ScanBoardRegionInfo scanBoard)
        {
            // Toggles one segment. A selected segment gets its grid colour back and loses its
            // coefficient entries; an unselected one turns yellow and gains an entry. Right and
            // Bottom are inclusive, so Left 1 and Right 12 give a width of 12 pixels.
            int width = rect.Right - rect.Left + 1;
            int height = rect.Bottom - rect.Top + 1;
            // IsSelect is flipped in both branches, so two calls on the same rectangle bring back
            // the starting look.
            if (rect.IsSelect)
            {
                //设置是否选中
                rect.IsSelect = false;
                // Corners get back rgbValus row 1 and straight edges get row 2, the same rows
                // DrawTopographyGraph painted them with. Index 2 is passed as red and index 0 as
                // blue, matching the blue, green, red byte order that method wrote.
                switch (type)
                {
                    case SelectBorderType.LeftTopPoint:
                        // The outer loop walks rows and the inner loop walks columns, so
                        // SetPixel(y, x) passes the column first, as Bitmap.SetPixel expects.
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[1, 2], (int)rgbValus[1, 1], (int)rgbValus[1, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.TopBorder:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[2, 2], (int)rgbValus[2, 1], (int)rgbValus[2, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.RightTopPoint:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[1, 2], (int)rgbValus[1, 1], (int)rgbValus[1, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.LeftBorder:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[2, 2], (int)rgbValus[2, 1], (int)rgbValus[2, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.RightBorder:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[2, 2], (int)rgbValus[2, 1], (int)rgbValus[2, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.LeftBottomPoint:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[1, 2], (int)rgbValus[1, 1], (int)rgbValus[1, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.BottomBorder:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[2, 2], (int)rgbValus[2, 1], (int)rgbValus[2, 0]));
                            }
                        }
                        break;
                    case SelectBorderType.RightBottomPoint:
                        for (int x = rect.Top; x < rect.Top + height; x++)
                        {
                            for (int y = rect.Left; y < rect.Left + width; y++)
                            {
                                _bmp.SetPixel(y, x, Color.FromArgb((int)rgbValus[1, 2], (int)rgbValus[1, 1], (int)rgbValus[1, 0]));
                            }
                        }
                        break;
                }


                // The segment is turned into a rectangle and matched against entries only when
                // coefficients exist; with a null or empty list nothing else changes.
                if (null != _coefficientsInfo && _coefficientsInfo.Count != 0)
                {
                    // When baseTarget has an entry for this board, offsets are measured from that
                    // mapped region; otherwise the board is its own reference and the offsets
                    // below start at zero.
                    ScanBoardRegionInfo tempScanBoard = scanBoard;
                    if (baseTarget.ContainsKey(scanBoard))
                    {
                        tempScanBoard = baseTarget[scanBoard];
                    }

                    // Builds the segment in pixels relative to tempScanBoard. Corners are single
                    // pixels, and edges run between the corners, leaving out both corner pixels.
                    Rectangle RectangleInfo = new Rectangle();
                    switch (type)
                    {
                        // The left column is scanBoard.X - tempScanBoard.X and the right column
                        // adds Width - 1; rows work the same way with Y and Height.
                        case SelectBorderType.LeftTopPoint:
                            RectangleInfo.X = scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = 1;
                            break;
                        // For a 64-pixel-wide board at X 128 with tempScanBoard at X 0, the right
                        // column is 63 + 128 - 0 = 191.
                        case SelectBorderType.RightTopPoint:
                            RectangleInfo.X = scanBoard.Width - 1 + scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = 1;
                            break;
                        case SelectBorderType.LeftBottomPoint:
                            RectangleInfo.X = scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Height - 1 + scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = 1;
                            break;
                        case SelectBorderType.RightBottomPoint:
                            RectangleInfo.X = scanBoard.Width - 1 + scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Height - 1 + scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = 1;
                            break;
                        // Width - 2 skips both corner pixels, so a 64-wide board at X 128 over a
                        // base at X 0 gives X 129 and Width 62.
                        case SelectBorderType.TopBorder:
                            RectangleInfo.X = 1 + scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = scanBoard.Width - 2;
                            break;
                        case SelectBorderType.BottomBorder:
                            RectangleInfo.X = 1 + scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = scanBoard.Height - 1 + scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = 1;
                            RectangleInfo.Width = scanBoard.Width - 2;
                            break;
                        case SelectBorderType.LeftBorder:
                            RectangleInfo.X = scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = 1 + scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = scanBoard.Height - 2;
                            RectangleInfo.Width = 1;
                            break;
                        case SelectBorderType.RightBorder:
                            RectangleInfo.X = scanBoard.Width - 1 + scanBoard.X - tempScanBoard.X;
                            RectangleInfo.Y = 1 + scanBoard.Y - tempScanBoard.Y;
                            RectangleInfo.Height = scanBoard.Height - 2;
                            RectangleInfo.Width = 1;
                            break;
                    }

                    // An entry is removed only when the region, all four rectangle sides and the
                    // segment type all match.
                    for (int i = 0; i < this._coefficientsInfo.Count; i++)
                    {
                        if (CompareScanBoardRegionInfo(tempScanBoard, _coefficientsInfo[i].ScanBoardInfo) && RectangleInfo.Left == _coefficientsInfo[i].RectangleInfo.Left && RectangleInfo.Right == _coefficientsInfo[i].RectangleInfo.Right && RectangleInfo.Top == _coefficientsInfo[i].RectangleInfo.Top && RectangleInfo.Bottom == _coefficientsInfo[i].RectangleInfo.Bottom && _coefficientsInfo[i].Type == type)
                        {
                            _coefficientsInfo.Remove(_coefficientsInfo[i]);
                        }
                    }
                }
            }
            else
            {
                //设置是否选中
                rect.IsSelect = true;
                // Selecting paints the whole segment rectangle yellow over its grid colour.
                for (int x = rect.Top; x < rect.Top + height; x++)
                {
                    for (int y = rect.Left; y < rect.Left + width; y++)
                    {
                        _bmp.SetPixel(y, x, Color.Yellow);
                    }
                }

                //获取校正系数
                AddCoefficient(scanBoard, type, false, null);
            }

            // The same _bmp is assigned again and refreshed so the changed pixels show at once.
            pictureBox1.Image = _bmp;
            pictureBox1.Refresh();
        }
        /// <summary>
        /// 相邻箱体顺序排序
        /// </summary>
        private void SortScanBord(List<ScanBoardRegionInfo> _list)
        {
            // Sorts in place by Y and then by X, both ascending, so boards run row by row from the
            // top left. Boards at (0,64), (64,0) and (0,0) end up as (0,0), (64,0), (0,64), and
            // DrawTopographyGraph labels them 1, 2 and 3.
            _list.Sort(delegate(ScanBoardRegionInfo first, ScanBoardRegionInfo second)
            {
                if (first.Y > second.Y)
                {
                    return 1;
                }
                else if (first.Y < second.Y)
                {
                    return -1;
                }
                else

                {
                    if (first.X > second.X)
                    {
                        return 1;
                    }
                    else if (first.X < second.X)
                    {
                        return -1;
                    }
                    else
                    {
                        // Equal positions compare as 0, and List.Sort is unstable, so such
                        // duplicates keep no defined order.
                        return 0;
                    }
                }
            });
        }

        /// <summary>
        /// 更新语种
        /// </summary>
        private void UpdateLanguage()
        {
            // With no table loaded, the texts and the combo box stay as they are.
            if (_hashtable != null)
            {
                // Keys are looked up in lower case; a missing key leaves the current text
                // unchanged.
                if (_hashtable.Contains("str_SaveOK".ToLower()))
                {
                    str_SaveOK = (string)_hashtable["str_SaveOK".ToLower()];
                }
                if (_hashtable.Contains("str_Title".ToLower()))
                {
                    str_Title = (string)_hashtable["str_Title".ToLower()];
                }
                if (_hashtable.Contains("str_SaveFalied".ToLower()))
                {
                    str_SaveFalied = (string)_hashtable["str_SaveFalied".ToLower()];
                }
                if (_hashtable.Contains("str_RecoveryOK".ToLower()))
                {
                    str_RecoveryOK = (string)_hashtable["str_RecoveryOK".ToLower()];
                }
                if (_hashtable.Contains("str_RecoveryFalied".ToLower()))
                {
                    str_RecoveryFalied = (string)_hashtable["str_RecoveryFalied".ToLower()];
                }
                if (_hashtable.Contains("str_tipInfo".ToLower()))
                {
                    str_tipInfo = (string)_hashtable["str_tipInfo".ToLower()];
                }
                if (_hashtable.Contains("str_SaveToFlash".ToLower()))
                {
                    str_SaveToFlash = (string)_hashtable["str_SaveToFlash".ToLower()];
                }
                if (_hashtable.Contains("str_SaveToFactory".ToLower()))
                {
                    str_SaveToFactory = (string)_hashtable["str_SaveToFactory".ToLower()];
                }
                if (_hashtable.Contains("str_SaveToMerchant".ToLower()))
                {
                    str_SaveToMerchant = (string)_hashtable["str_SaveToMerchant".ToLower()];
                }
                if (_hashtable.Contains("str_SaveToUser".ToLower()))
                {
                    str_SaveToUser = (string)_hashtable["str_SaveToUser".ToLower()];
                }
                if (_hashtable.Contains("str_NoPort".ToLower()))
                {
                    str_NoPort = (string)_hashtable["str_NoPort".ToLower()];
                }
                if (_hashtable.Contains("str_AddScreenFailed".ToLower()))
                {
                    str_AddScreenFailed = (string)_hashtable["str_AddScreenFailed".ToLower()];
                }
                if (_hashtable.Contains("str_InvalidScreen".ToLower()))
                {
                    str_InvalidScreen = (string)_hashtable["str_InvalidScreen".ToLower()];
                }
                if (_hashtable.Contains("str_LockGraphic".ToLower()))
                {
                    str_LockGraphic = (string)_hashtable["str_LockGraphic".ToLower()];
                }
                if (_hashtable.Contains("str_PortNoScreen".ToLower()))
                {
                    str_PortNoScreen = (string)_hashtable["str_PortNoScreen".ToLower()];
                }
                if (_hashtable.Contains("str_NoCoef".ToLower()))
                {
                    str_NoCoef = (string)_hashtable["str_NoCoef".ToLower()];
                }
                if (_hashtable.Contains("str_MainScreen".ToLower()))
                {
                    str_MainScreen = (string)_hashtable["str_MainScreen".ToLower()];
                }
                if (_hashtable.Contains("str_ExtendScreen".ToLower()))
                {
                    str_ExtendScreen = (string)_hashtable["str_ExtendScreen".ToLower()];
                }
                if (_hashtable.Contains("str_GammaFaild".ToLower()))
                {
                    str_GammaFaild = (string)_hashtable["str_GammaFaild".ToLower()];
                }
                if (_hashtable.Contains("str_SetModuleSize".ToLower()))
                {
                    str_SetModuleSize = (string)_hashtable["str_SetModuleSize".ToLower()];
                }
                if (_hashtable.Contains("str_ModuleSizeError".ToLower()))
                {
                    str_ModuleSizeError = (string)_hashtable["str_ModuleSizeError".ToLower()];
                }

                // The combo box items are rebuilt in the new language and the saved index is put
                // back, so the chosen mode survives the change. Item 0 is the main-screen text and
                // item 1 the extended-screen text.
                int index = comboBox_Mode.SelectedIndex;
                comboBox_Mode.Items.Clear();
                comboBox_Mode.Items.Add(str_MainScreen);
                comboBox_Mode.Items.Add(str_ExtendScreen);
                comboBox_Mode.SelectedIndex = index;
            }
        }

        /// <summary>
        /// 绘制具有特征的地形图
        /// </summary>
        /// <param name="isSetpicsize">是否设置截图的大小</param>
        private void DrawTopographyGraph(InputScreenInfo info, bool isSetpicsize)
        {
            // A null or empty board list, like a zero screen size below, shows the invalid-screen
            // message and returns before the bitmap or the segment lists are replaced.
            if (info.ScanBoardInfoList == null)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            if (info.ScanBoardInfoList.Count == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // Sorting first fixes the order used for the labels and for ScanBoardGridInfo.Num.
            SortScanBord(info.ScanBoardInfoList);

            //清空位图
            bmpWidth = info.ScreenSize.Width;
            bmpHeight = info.ScreenSize.Height;
            // picsize, which DisplaySimulate uses as the picture box size, follows the screen size
            // only when asked; otherwise the box keeps its earlier size.
            if (isSetpicsize)
            {
                picsize.Width = bmpWidth;
                picsize.Height = bmpHeight;
            }

            //创建空位图，用于画图
            if (bmpHeight == 0 || bmpWidth == 0)
            {
                CustomMessageBox.ShowTopMostCustomMessageBox(this, str_InvalidScreen, str_Title, MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // A zeroed buffer is copied into the new canvas so that drawing starts from zero
            // bytes.
            byte[] bitmapData = new byte[bmpHeight * bmpWidth * 3];
            // The picture box shows the old bitmap until DisplaySimulate, so it is freed after that.
            Bitmap oldBmp = this._bmp;
            this._bmp = null;
            // The new canvas replaces _bmp before any drawing, while oldBmp still holds the bitmap
            // being shown.
            this._bmp = new Bitmap(bmpWidth, bmpHeight);
            BitmapData bmpData = this._bmp.LockBits(new Rectangle(0, 0, bmpWidth, bmpHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            IntPtr pNative = bmpData.Scan0;
            Marshal.Copy(bitmapData, 0, pNative, bmpHeight * bmpWidth * 3);
            this._bmp.UnlockBits(bmpData);
            //用于Bitmap的绘图函数
            Graphics gg;
            // All boards are drawn onto the canvas through this one Graphics object, which is
            // disposed at the end.
            gg = Graphics.FromImage(this._bmp);
            // One font serves every card's number label.
            Font font = new Font("宋体", 8);
            //数组的填充
            //第3列填充
            _scanBoardGridInfoBase = null;
            // The base segment list is rebuilt from scratch on every draw, with one entry per
            // board in sorted order.
            _scanBoardGridInfoBase = new List<ScanBoardGridInfo>();
            int numValue = 0;
            //循环遍历每一个箱体
            for (int j = 0; j < info.ScanBoardInfoList.Count; j++)
            {
                try
                {
                    // The counter rises before any drawing, so a board that throws still uses up
                    // its number and later labels keep matching list position.
                    numValue += 1;
                    int eachWidth = info.ScanBoardInfoList[j].Width;           //箱体宽度
                    int eachHeight = info.ScanBoardInfoList[j].Height;          //箱体高度
                    // Each board is first built as a packed buffer of 3 bytes per pixel, with rows
                    // of eachWidth * 3 bytes.
                    byte[] bitmapData1 = new byte[eachWidth * eachHeight * 3];   //箱体对应的数组

                    // Each drawing step has its own try, so an index error in one step is traced
                    // and the next steps still run.
                    try
                    {
                        //箱体的第3列填充
                        for (int ii = 0; ii < eachWidth * eachHeight; ii++)
                        {
                            // Byte 0 of each pixel takes index 0 and byte 2 takes index 2, which
                            // in the 24bpp blue, green, red layout makes index 0 the blue channel.
                            // Row 3 is the interior colour.
                            bitmapData1[ii * 3] = (byte)rgbValus[3, 0];
                            bitmapData1[ii * 3 + 1] = (byte)rgbValus[3, 1];
                            bitmapData1[ii * 3 + 2] = (byte)rgbValus[3, 2];
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }


                    // Band thickness shrinks for small boards. A 40 by 48 board fails the 32 test
                    // but passes the 64 test and gets 8. A 10 by 100 board first gets 6, then 1
                    // from the 12 test, which is checked last and overrides.
                    int gridWidth = 12; //表格宽度
                    if (eachWidth <= 32 || eachHeight <= 32)
                    {
                        gridWidth = 6;
                    }
                    else if (eachWidth <= 64 || eachHeight <= 64)
                    {
                        gridWidth = 8;
                    }
                    if (eachWidth <= 12 || eachHeight <= 12)
                    {
                        gridWidth = 1;
                    }

                    int pointHeiWidth = 1;              //圆点的宽度

                    ScanBoardGridInfo eachInfo = new ScanBoardGridInfo();
                    eachInfo.Num = numValue;
                    // ww and hh are the board's offsets from the screen's top left, so the segment
                    // rectangles are in canvas pixels, the same space DrawSelectedBorder paints
                    // in.
                    int ww = info.ScanBoardInfoList[j].X - info.ScreenPosition.X;       //起始Left
                    int hh = info.ScanBoardInfoList[j].Y - info.ScreenPosition.Y;       //起始Top

                    // The first two arguments are built from hh, the board's top, and the last two
                    // from ww, its left. On a 64-wide board at ww 0 with gridWidth 8, the
                    // horizontal values give 1 to 8 and 55 to 62 for the corners and 9 to 54 for
                    // the top edge.
                    eachInfo.LeftTopPoint = new RectangleEX(hh + pointHeiWidth, hh + gridWidth, ww + pointHeiWidth, ww + gridWidth, false);
                    eachInfo.TopBorder = new RectangleEX(hh + pointHeiWidth, hh + gridWidth, ww + gridWidth + 1, ww + eachWidth - gridWidth - 2, false);
                    eachInfo.RightTopPoint = new RectangleEX(hh + pointHeiWidth, hh + gridWidth, ww + eachWidth - gridWidth - 1, ww + eachWidth - pointHeiWidth - 1, false);

                    // Side edges run from row gridWidth + 1 to eachHeight - gridWidth - 2, between
                    // the top and bottom corners.
                    eachInfo.LeftBorder = new RectangleEX(hh + gridWidth + 1, hh + eachHeight - gridWidth - 2, ww + pointHeiWidth, ww + gridWidth, false);
                    eachInfo.RightBorder = new RectangleEX(hh + gridWidth + 1, hh + eachHeight - gridWidth - 2, ww + eachWidth - gridWidth - 1, ww + eachWidth - pointHeiWidth - 1, false);

                    // Bottom segments span eachHeight - gridWidth - 1 to eachHeight - 2, so a
                    // 64-high board with gridWidth 8 gives 55 to 62.
                    eachInfo.LeftBottomPoint = new RectangleEX(hh + eachHeight - gridWidth - 1, hh + eachHeight - 2, ww + 1, ww + gridWidth, false);
                    eachInfo.BottomBorder = new RectangleEX(hh + eachHeight - gridWidth - 1, hh + eachHeight - pointHeiWidth - 1, ww + gridWidth + 1, ww + eachWidth - gridWidth - 2, false);
                    eachInfo.RightBottomPoint = new RectangleEX(hh + eachHeight - gridWidth - 1, hh + eachHeight - pointHeiWidth - 1, ww + eachWidth - gridWidth - 1, ww + eachWidth - pointHeiWidth - 1, false);

                    // Entries are added in sorted order, so index i matches the i-th sorted board
                    // as long as no board throws before this point.
                    _scanBoardGridInfoBase.Add(eachInfo);

                    //画箱体外层边线
                    try
                    {
                        //箱体第1、4行
                        for (int ii = 0; ii < eachWidth; ii++)
                        {
                            // Rows 0 and eachHeight - 1 get the frame colour, rgbValus row 0.
                            // index is a pixel number, and times 3 gives its first byte.
                            bitmapData1[ii * 3] = (byte)rgbValus[0, 0];
                            bitmapData1[ii * 3 + 1] = (byte)rgbValus[0, 1];
                            bitmapData1[ii * 3 + 2] = (byte)rgbValus[0, 2];

                            // (eachHeight - 1) * eachWidth + ii is pixel ii of the last row; for a
                            // 64 by 64 board, ii 0 gives pixel 4032, which starts at byte 12096.
                            int index = (eachHeight - 1) * eachWidth + ii;
                            bitmapData1[index * 3] = (byte)rgbValus[0, 0];
                            bitmapData1[index * 3 + 1] = (byte)rgbValus[0, 1];
                            bitmapData1[index * 3 + 2] = (byte)rgbValus[0, 2];
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }
                    //箱体1、4列
                    try
                    {
                        // Columns 0 and eachWidth - 1 of every row get the same colour, which
                        // finishes a one-pixel frame.
                        for (int ii = 0; ii < eachHeight; ii++)
                        {
                            int index = ii * eachWidth;
                            bitmapData1[index * 3] = (byte)rgbValus[0, 0];
                            bitmapData1[index * 3 + 1] = (byte)rgbValus[0, 1];
                            bitmapData1[index * 3 + 2] = (byte)rgbValus[0, 2];
                            index = ii * eachWidth + eachWidth - 1;
                            bitmapData1[index * 3] = (byte)rgbValus[0, 0];
                            bitmapData1[index * 3 + 1] = (byte)rgbValus[0, 1];
                            bitmapData1[index * 3 + 2] = (byte)rgbValus[0, 2];
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }



                    //表格，左上角区域
                    try
                    {
                        // Rows 1 to gridWidth - 1 form the top band. The corner blocks use
                        // rgbValus row 1 and the columns between them use row 2. With width 64 and
                        // gridWidth 8, the corners cover columns 1 to 7 and 56 to 62, and the
                        // middle covers 8 to 55.
                        for (int jj = 1; jj < gridWidth; jj++)
                        {
                            for (int ii = 1; ii < gridWidth; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[1, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[1, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[1, 2];
                            }
                            for (int ii = eachWidth - gridWidth; ii < eachWidth - 1; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[1, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[1, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[1, 2];
                            }
                            //表格顶部区域
                            for (int ii = gridWidth; ii < eachWidth - gridWidth; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[2, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[2, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[2, 2];
                            }
                            Debug.WriteLine("DrawTopographyGraph:" + jj.ToString());
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }
                    //表格，左下角区域
                    try
                    {
                        // The bottom band mirrors the top one, on rows eachHeight - gridWidth to
                        // eachHeight - 2.
                        for (int jj = eachHeight - gridWidth; jj < eachHeight - 1; jj++)
                        {
                            for (int ii = 1; ii < gridWidth; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[1, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[1, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[1, 2];
                            }
                            for (int ii = eachWidth - gridWidth; ii < eachWidth - 1; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[1, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[1, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[1, 2];
                            }
                            //表格底部区域
                            for (int ii = gridWidth; ii < eachWidth - gridWidth; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[2, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[2, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[2, 2];
                            }
                            Debug.WriteLine("DrawTopographyGraph:" + jj.ToString());
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }
                    //表格中间区域：左，右
                    try
                    {
                        // Rows between the bands get only the left and right strips in the row 2
                        // colour, so the interior keeps the row 3 fill.
                        for (int jj = gridWidth; jj < eachHeight - gridWidth; jj++)
                        {
                            for (int ii = 1; ii < gridWidth; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[2, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[2, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[2, 2];
                            }
                            for (int ii = eachWidth - gridWidth; ii < eachWidth - 1; ii++)
                            {
                                int index = jj * eachWidth + ii;
                                bitmapData1[index * 3] = (byte)rgbValus[2, 0];
                                bitmapData1[index * 3 + 1] = (byte)rgbValus[2, 1];
                                bitmapData1[index * 3 + 2] = (byte)rgbValus[2, 2];
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                    }

                    //4字节对齐
                    byte[] eachbitmapData = null;
                    // GDI+ starts each 24bpp row on a 4-byte boundary. When eachWidth * 3 is
                    // already a multiple of 4, the packed buffer has that layout and is copied
                    // whole.
                    if (eachWidth * 3 % 4 == 0)
                    {
                        eachbitmapData = new byte[bitmapData1.Length];
                        bitmapData1.CopyTo(eachbitmapData, 0);
                    }
                    else
                    {
                        // Otherwise each row is padded: eachWidth 10 gives 30 bytes, and (30 / 4 +
                        // 1) * 4 = 32 bytes per row, with the 2 extra bytes left at zero.
                        int width = (eachWidth * 3 / 4 + 1) * 4;
                        int height = eachHeight;
                        eachbitmapData = new byte[width * height];
                        // Rows are copied one by one from the packed stride of eachWidth * 3 bytes
                        // to the padded stride.
                        for (int i = 0; i < height; i++)
                        {
                            for (int ii = 0; ii < eachWidth * 3; ii++)
                            {
                                eachbitmapData[i * width + ii] = bitmapData1[i * eachWidth * 3 + ii];
                            }
                        }
                    }
                    bitmapData1 = null;
                    //绘制每一个箱体
                    Bitmap eachbmp = new Bitmap(eachWidth, eachHeight);
                    bmpData = eachbmp.LockBits(new Rectangle(0, 0, eachWidth, eachHeight), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
                    pNative = bmpData.Scan0;
                    Marshal.Copy(eachbitmapData, 0, pNative, eachbitmapData.Length);
                    eachbmp.UnlockBits(bmpData);

                    //画图
                    gg.DrawImage(eachbmp, info.ScanBoardInfoList[j].X - info.ScreenPosition.X, info.ScanBoardInfoList[j].Y - info.ScreenPosition.Y, eachWidth, eachHeight);

                    // Only the pen's red colour is used, for the label brush below.
                    Pen p = new Pen(Color.Red);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    p.DashPattern = new float[] { 1, 1 };

                    string str = numValue.ToString();

                    // A text stored in numberDic for this board replaces its sequence number.
                    if (numberDic.ContainsKey(info.ScanBoardInfoList[j]))
                    {
                        str = numberDic[info.ScanBoardInfoList[j]];
                    }
                    Size stringSize = TextRenderer.MeasureText(str, font);
                    // The label is centred on the board. A board at canvas X 64 that is 64 wide,
                    // with text 14 pixels wide, puts the text at 64 + 32 - 7 = 89.
                    double width1 = info.ScanBoardInfoList[j].X - info.ScreenPosition.X + info.ScanBoardInfoList[j].Width / 2.0 - stringSize.Width / 2.0;
                    double height1 = info.ScanBoardInfoList[j].Y - info.ScreenPosition.Y + info.ScanBoardInfoList[j].Height / 2.0 - stringSize.Height / 2.0;
                    using (SolidBrush brush = new SolidBrush(p.Color))
                    {
                        gg.DrawString(str, font, brush, (float)width1, (float)height1);
                    }
                    // The per-board pen and bitmap are disposed on each pass; only the shared font
                    // and the Graphics object outlive the loop.
                    p.Dispose();
                    eachbmp.Dispose();
                    eachbmp = null;


                    eachInfo = null;
                    bitmapData1 = null;
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine(ex.Message + ":" + ex.StackTrace);
                }
            }

            // Only a size reset rebuilds _scanBoardGridInfo. It is built from clones, so later
            // zooming, which changes it in place, leaves the base list at canvas scale.
            if (isSetpicsize)
            {
                _scanBoardGridInfo = null;
                _scanBoardGridInfo = new List<ScanBoardGridInfo>();

                for (int i = 0; i < _scanBoardGridInfoBase.Count; i++)
                {
                    _scanBoardGridInfo.Add(_scanBoardGridInfoBase[i].Clone());
                }
            }

            DisplaySimulate();
            if (oldBmp != null)
            {
                oldBmp.Dispose();
            }
            font.Dispose();
            gg.Dispose();
            gg = null;
            bitmapData = null;
            // Forces a collection so the per-board buffers and bitmaps released above are
            // reclaimed now.
            GC.Collect();
        }

        /// <summary>
        /// 显示仿真图片
        /// </summary>
        private void DisplaySimulate()
        {
            // Does nothing while no bitmap exists. Otherwise it sizes pictureBox1 to picsize,
            // which is kept apart from the bitmap size, and shows _bmp.
            if (_bmp != null)
            {
                pictureBox1.Size = picsize;//设置pictureBox1控件的大小
                pictureBox1.Image = _bmp;
                pictureBox1.Refresh();
                //  pictureBox1显示仿真图 
            }
        }

        /// <summary>
        /// 缩放因子_scanBoardGridInfo
        /// </summary>
        private void ZoomInOutScanBoardGridInfo()
        {
            // A null or empty list leaves nothing to scale.
            if (_scanBoardGridInfo == null)
            {
                return;
            }
            if (_scanBoardGridInfo.Count == 0)
            {
                return;
            }

            // Every side of all eight segments is multiplied by zoomL and rounded in place, so
            // each call scales the current values again: zoomL 2 applied twice turns 3 into 12.
            // Math.Round sends halves to the even number, so with zoomL 0.5 a Left of 9 becomes
            // 4.5 and then 4.
            for (int i = 0; i < _scanBoardGridInfo.Count; i++)
            {
                _scanBoardGridInfo[i].LeftTopPoint.Left = (int)Math.Round(_scanBoardGridInfo[i].LeftTopPoint.Left * zoomL);
                _scanBoardGridInfo[i].LeftTopPoint.Right = (int)Math.Round(_scanBoardGridInfo[i].LeftTopPoint.Right * zoomL);
                _scanBoardGridInfo[i].LeftTopPoint.Top = (int)Math.Round(_scanBoardGridInfo[i].LeftTopPoint.Top * zoomL);
                _scanBoardGridInfo[i].LeftTopPoint.Bottom = (int)Math.Round(_scanBoardGridInfo[i].LeftTopPoint.Bottom * zoomL);

                _scanBoardGridInfo[i].TopBorder.Left = (int)Math.Round(_scanBoardGridInfo[i].TopBorder.Left * zoomL);
                _scanBoardGridInfo[i].TopBorder.Right = (int)Math.Round(_scanBoardGridInfo[i].TopBorder.Right * zoomL);
                _scanBoardGridInfo[i].TopBorder.Top = (int)Math.Round(_scanBoardGridInfo[i].TopBorder.Top * zoomL);
                _scanBoardGridInfo[i].TopBorder.Bottom = (int)Math.Round(_scanBoardGridInfo[i].TopBorder.Bottom * zoomL);

                _scanBoardGridInfo[i].RightTopPoint.Left = (int)Math.Round(_scanBoardGridInfo[i].RightTopPoint.Left * zoomL);
                _scanBoardGridInfo[i].RightTopPoint.Right = (int)Math.Round(_scanBoardGridInfo[i].RightTopPoint.Right * zoomL);
                _scanBoardGridInfo[i].RightTopPoint.Top = (int)Math.Round(_scanBoardGridInfo[i].RightTopPoint.Top * zoomL);
                _scanBoardGridInfo[i].RightTopPoint.Bottom = (int)Math.Round(_scanBoardGridInfo[i].RightTopPoint.Bottom * zoomL);

                _scanBoardGridInfo[i].LeftBorder.Left = (int)Math.Round(_scanBoardGridInfo[i].LeftBorder.Left * zoomL);
                _scanBoardGridInfo[i].LeftBorder.Right = (int)Math.Round(_scanBoardGridInfo[i].LeftBorder.Right * zoomL);
                _scanBoardGridInfo[i].LeftBorder.Top = (int)Math.Round(_scanBoardGridInfo[i].LeftBorder.Top * zoomL);
                _scanBoardGridInfo[i].LeftBorder.Bottom = (int)Math.Round(_scanBoardGridInfo[i].LeftBorder.Bottom * zoomL);

                _scanBoardGridInfo[i].RightBorder.Left = (int)Math.Round(_scanBoardGridInfo[i].RightBorder.Left * zoomL);
                _scanBoardGridInfo[i].RightBorder.Right = (int)Math.Round(_scanBoardGridInfo[i].RightBorder.Right * zoomL);
                _scanBoardGridInfo[i].RightBorder.Top = (int)Math.Round(_scanBoardGridInfo[i].RightBorder.Top * zoomL);
                _scanBoardGridInfo[i].RightBorder.Bottom = (int)Math.Round(_scanBoardGridInfo[i].RightBorder.Bottom * zoomL);

                _scanBoardGridInfo[i].LeftBottomPoint.Left = (int)Math.Round(_scanBoardGridInfo[i].LeftBottomPoint.Left * zoomL);
                _scanBoardGridInfo[i].LeftBottomPoint.Right = (int)Math.Round(_scanBoardGridInfo[i].LeftBottomPoint.Right * zoomL);
                _scanBoardGridInfo[i].LeftBottomPoint.Top = (int)Math.Round(_scanBoardGridInfo[i].LeftBottomPoint.Top * zoomL);
                _scanBoardGridInfo[i].LeftBottomPoint.Bottom = (int)Math.Round(_scanBoardGridInfo[i].LeftBottomPoint.Bottom * zoomL);

                _scanBoardGridInfo[i].BottomBorder.Left = (int)Math.Round(_scanBoardGridInfo[i].BottomBorder.Left * zoomL);
                _scanBoardGridInfo[i].BottomBorder.Right = (int)Math.Round(_scanBoardGridInfo[i].BottomBorder.Right * zoomL);
                _scanBoardGridInfo[i].BottomBorder.Top = (int)Math.Round(_scanBoardGridInfo[i].BottomBorder.Top * zoomL);
                _scanBoardGridInfo[i].BottomBorder.Bottom = (int)Math.Round(_scanBoardGridInfo[i].BottomBorder.Bottom * zoomL);

                _scanBoardGridInfo[i].RightBottomPoint.Left = (int)Math.Round(_scanBoardGridInfo[i].RightBottomPoint.Left * zoomL);
                _scanBoardGridInfo[i].RightBottomPoint.Right = (int)Math.Round(_scanBoardGridInfo[i].RightBottomPoint.Right * zoomL);
                _scanBoardGridInfo[i].RightBottomPoint.Top = (int)Math.Round(_scanBoardGridInfo[i].RightBottomPoint.Top * zoomL);
                _scanBoardGridInfo[i].RightBottomPoint.Bottom = (int)Math.Round(_scanBoardGridInfo[i].RightBottomPoint.Bottom * zoomL);
            }
        }

        #endregion
    }
}
