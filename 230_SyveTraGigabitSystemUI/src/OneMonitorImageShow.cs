/*
 * Draws a preview bitmap of one physical display for image monitoring. RefleshImage walks every
 * scan board in LedInfoDic and fills a per-LED byte array according to the port's show mode: a
 * gray level, one primary color chosen by _curStartIndex, or values loaded from an image file.
 * Each array is turned into a bitmap, scaled into one overall bitmap, and handed to
 * _mornitorImageShowEvent. SetMonitorConfirgInfo and SetDisplayInfo must be called first.
 */
using System;
using System.Drawing;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 画面图片显示模块；
    /// </summary>
    public partial class OneMonitorImageShow
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OneMonitorImageShow()
        {
        }

        public void SetMonitorConfirgInfo(OneDisplayImageMonitoringConfigInfo configInfo)
        {
            // A null config is ignored, and the previous one is kept.
            if (configInfo==null)
            {
                return;
            }
            _oneDisplayImageMonitoringConfigInfo = configInfo;
        }

        public void SetDisplayInfo(PhysicalDisplayInfo physicalInfo)
        {
            if (physicalInfo == null)
            {
                return;
            }

            // A new display restarts the color cycle at red (index 0).
            _curStartIndex = 0;
            _physcalDisplayInfo = physicalInfo;
        }

        /// <summary>
        /// 刷新图片
        /// </summary>
        public void RefleshImage(bool isFullScreen)
        {
            // Nothing is drawn without display info, or while monitoring is switched off in the
            // config.
            if (_physcalDisplayInfo == null || (_oneDisplayImageMonitoringConfigInfo != null && !_oneDisplayImageMonitoringConfigInfo.IsMornitoring))
            {
                return;
            }

            // The output size is the cell size multiplied by the standard width and height for the
            // chosen mode: a 4 × 3 cell with big standard sizes 160 × 120 gives 640 × 360.
            if (isFullScreen)
            {
                _curImageWidth = _cellImageWidth * _oneDisplayImageMonitoringConfigInfo.BigImageStandardWidth;
                _curImageHeight = _cellImageHeight * _oneDisplayImageMonitoringConfigInfo.BigImageStandardHeight;

            }
            else
            {

                _curImageWidth = _cellImageWidth * _oneDisplayImageMonitoringConfigInfo.SmallImageStandardWidth;
                _curImageHeight = _cellImageHeight * _oneDisplayImageMonitoringConfigInfo.SmallImageStandardHeight;
            }

            Bitmap bitMap = new Bitmap(_curImageWidth, _curImageHeight);
            Graphics g = Graphics.FromImage(bitMap);
            // The whole canvas starts gray, so areas not covered by any scan board stay gray.
            using (SolidBrush grayBrush = new SolidBrush(System.Drawing.Color.Gray))
            {
                g.FillRectangle(grayBrush, 0, 0, bitMap.Width, bitMap.Height);
            }

            for (int i = 0; i < _physcalDisplayInfo.LedInfoDic.Keys.Count; i++)
            {
                foreach (string commPortStr in _physcalDisplayInfo.LedInfoDic.Keys)
                {
                    if (_physcalDisplayInfo.LedInfoDic[commPortStr] == null)
                    {
                        continue;
                    }

                    for (int j = 0; j < _physcalDisplayInfo.LedInfoDic[commPortStr].Count; j++)
                    {
                        // sbinfo is a live reference into the display info, which matters for the
                        // gamma write-back below.
                        ILEDDisplayInfo sbinfo = _physcalDisplayInfo.LedInfoDic[commPortStr][j];
                        // Scan boards with a zero layout width or height are skipped; the array
                        // length is the product of the two.
                        if (sbinfo.ScanBoardLayoutWidth == 0 || sbinfo.ScanBoardLayoutHeight == 0)
                        {
                            continue;
                        }

                        // Each scan board gets a new zeroed array, so patterns that write only
                        // some entries leave the rest dark.
                        byte[] colorArray = new byte[sbinfo.ScanBoardLayoutWidth * sbinfo.ScanBoardLayoutHeight];
                        // Each comm port has its own show mode and image path; a port without
                        // monitoring info is skipped.
                        _curPortConfigInfo = _oneDisplayImageMonitoringConfigInfo.FindImageMonnitoringInfo(commPortStr);
                        if (_curPortConfigInfo == null)
                        {
                            continue;
                        }
                        int edgeWidthNum = 0;
                        int edgeHeightNum = 0;
                        // The edge counts depend on board type; only edgeWidthNum is passed to
                        // GetAdjuestImage.
                        GetEdgeNumValue(sbinfo, ref edgeWidthNum, ref edgeHeightNum);

                        switch (_curPortConfigInfo.CurImageShowMode)
                        {
                            case ImageShowType.GRAY:
                                GetGrayMonitorImage(sbinfo, ref colorArray, (byte)_oneDisplayImageMonitoringConfigInfo.GrayValue);
                                break;
                            // In RED_GREEN_BLUE mode, _curStartIndex values 0, 1 and 2 pick red,
                            // green and blue; any other value leaves the array all zero.
                            case ImageShowType.RED_GREEN_BLUE:
                                if (_curStartIndex == 0)
                                {
                                    GetRedMonitorImage(sbinfo, ref colorArray);
                                }
                                else if (_curStartIndex == 1)
                                {
                                    GetGreenMonitorImage(sbinfo, ref colorArray);
                                }
                                else if (_curStartIndex == 2)
                                {
                                    GetBlueMonitorImage(sbinfo, ref colorArray);
                                }

                                break;
                            // The array is replaced with values read from the port's image file at
                            // layout size.
                            case ImageShowType.IMAGE_FILE:
                                GetOwnGrabMonitorImage(_curPortConfigInfo.BrowseImagePath,
                                    sbinfo.ScanBoardLayoutWidth, sbinfo.ScanBoardLayoutHeight, ref colorArray);
                                break;


                        }

                        // A gamma of 0 is written back as 1.0 on the LED info object itself, so
                        // the change outlasts this refresh.
                        if (sbinfo.ScanBoardGammaVlaue == 0)
                        {
                            sbinfo.ScanBoardGammaVlaue = 1.0f;
                        }

                        // GetAdjuestImage turns the byte array into the scan board bitmap, using
                        // the board's gamma, color order, edge width and lines per frame.
                        _curSbBitMap = BrightnessAndGrayConvert.GetAdjuestImage(colorArray, sbinfo.ScanWidth, sbinfo.ScanHeight,
                            sbinfo.ScanBoardGammaVlaue, 0x00, 0x00, sbinfo.LedColorOrderType, edgeWidthNum, (int)sbinfo.LinePreFrame);


                        int x = sbinfo.X;
                        int y = sbinfo.Y;
                        int scanBoardWidth = (int)sbinfo.ScanWidth;
                        int scanBoardHeight = (int)sbinfo.ScanHeight;

                        // Position and size are scaled from physical pixels to output pixels,
                        // multiplying before dividing to keep integer precision: X = 256 on a
                        // 1024-wide display drawn 640 wide gives 256 * 640 / 1024 = 160.
                        x = x * _curImageWidth / (int)_physcalDisplayInfo.PhysicalWidth;
                        y = y * _curImageHeight / (int)_physcalDisplayInfo.PhysicalHeight;

                        scanBoardWidth = scanBoardWidth * _curImageWidth / (int)_physcalDisplayInfo.PhysicalWidth;
                        scanBoardHeight = scanBoardHeight * _curImageHeight / (int)_physcalDisplayInfo.PhysicalHeight;

                        // The full ScanWidth × ScanHeight source is stretched into the scaled
                        // rectangle.
                        g.DrawImage(_curSbBitMap, new System.Drawing.Rectangle(x, y, scanBoardWidth, scanBoardHeight),
                            0, 0, (int)sbinfo.ScanWidth, (int)sbinfo.ScanHeight, System.Drawing.GraphicsUnit.Pixel);
                    }

                }
            }

            // Only the Graphics object is disposed here; the bitmap goes to the event handler
            // undisposed and is dropped if there is no subscriber.
            g.Dispose();

            if (_mornitorImageShowEvent != null)
            {
                _mornitorImageShowEvent(bitMap);
            }
      
        }

        /// <summary>
        /// 刷新红灯图片
        /// </summary>
        public void RefleshRedImage(bool isFullScreen)
        {
            // Runs the same monitoring check as RefleshImage before changing _curStartIndex, so a
            // disabled monitor leaves the selected color unchanged.
            if (_oneDisplayImageMonitoringConfigInfo != null && !_oneDisplayImageMonitoringConfigInfo.IsMornitoring)
            {
                return;
            }

            _curStartIndex = 0;
            RefleshImage(isFullScreen);
        }

        /// <summary>
        /// 刷新绿灯图片
        /// </summary>
        public void RefleshGreenImage(bool isFullScreen)
        {
            // Selects green (1) for RED_GREEN_BLUE mode, then redraws.
            if (_oneDisplayImageMonitoringConfigInfo != null && !_oneDisplayImageMonitoringConfigInfo.IsMornitoring)
            {
                return;
            }

            _curStartIndex = 1;
            RefleshImage(isFullScreen);
        }

        /// <summary>
        /// 刷新蓝灯图片
        /// </summary>
        public void RefleshBlueImage(bool isFullScreen)
        {
            // Selects blue (2) for RED_GREEN_BLUE mode, then redraws.
            if (_oneDisplayImageMonitoringConfigInfo != null && !_oneDisplayImageMonitoringConfigInfo.IsMornitoring)
            {
                return;
            }
            _curStartIndex = 2;
            RefleshImage(isFullScreen);
        }

        #region private

        /// <summary>
        /// Sets the edge counts by board type. The first list of types, and any unlisted type, get
        /// 2 and 2. zhguolisifei gets 0 and 0 only with LED order ORDER_DCBA. tenOvertwelve gets 0
        /// and 2. twelveOverfour gets 1 and the lines per frame. The last group gets 0 and the
        /// lines per frame; sanyisiping is in that group only with 2, 4 or 8 lines per frame.
        /// </summary>
        private void GetEdgeNumValue(
          ILEDDisplayInfo sbinfo,
          ref int edgeWidthNum,
          ref int edgeHeightNum
          )
        {
            if (sbinfo.BoardType == ScanBoardType.baoxiangshi
                        || sbinfo.BoardType == ScanBoardType.qzspeical
                        || sbinfo.BoardType == ScanBoardType.nationstar_six
                        || sbinfo.BoardType == ScanBoardType.color20
                        || sbinfo.BoardType == ScanBoardType.huada
                        || sbinfo.BoardType == ScanBoardType.huadaRevered
                        || sbinfo.BoardType == ScanBoardType.tlcnormal
                        || sbinfo.BoardType == ScanBoardType.tlcspecial
                        || sbinfo.BoardType == ScanBoardType.zslt
                        )
            {
                edgeWidthNum = 2;
                edgeHeightNum = 2;
            }
            else if (sbinfo.BoardType == ScanBoardType.zhguolisifei)
            {
                if (sbinfo.LedOrderType == ConstValue.ORDER_DCBA)
                {
                     edgeWidthNum = 0;
                     edgeHeightNum = 0;
                }
                else
                {
                        edgeWidthNum = 2;
                        edgeHeightNum = 2;     
                }

            }
            else if (sbinfo.BoardType == ScanBoardType.tenOvertwelve)
            {
                edgeWidthNum = 0;
                edgeHeightNum = 2;
            }
            else if (sbinfo.BoardType == ScanBoardType.twelveOverfour)
            {
                edgeWidthNum = 1;
                edgeHeightNum = sbinfo.LinePreFrame;
            }
            else if (sbinfo.BoardType == ScanBoardType.chuantongbaoxiang
                || sbinfo.BoardType == ScanBoardType.quanlipuhong
                || sbinfo.BoardType == ScanBoardType.nationstar_six
                || sbinfo.BoardType == ScanBoardType.fypansheng
                || (sbinfo.BoardType == ScanBoardType.sanyisiping && (sbinfo.LinePreFrame == 2 || sbinfo.LinePreFrame == 4 || sbinfo.LinePreFrame == 8)))
            {
                edgeWidthNum = 0;
                edgeHeightNum = sbinfo.LinePreFrame;
            }
            else
            {
                edgeWidthNum = 2;
                edgeHeightNum = 2;
            }

        }

        /// <summary>
        /// Replaces colorArray with a new row-major array of imageWidth × imageHeight, where row r,
        /// column c is at imageWidth * r + c: with width 4, row 2, column 1 is index 9. If
        /// GetUsrColorInfo fails, the array stays all zero. Convert.ToByte throws OverflowException
        /// for values outside 0–255.
        /// </summary>
        private void GetOwnGrabMonitorImage(string imagePath, int imageWidth, int imageHeight, ref byte[] colorArray)
        {
            UsrCreatExcelFileColorValue ucfColor = new UsrCreatExcelFileColorValue();
            Int64[,] result = new Int64[imageHeight, imageWidth];
            colorArray = new byte[imageWidth * imageHeight];

            int height = 0;
            int width = 0;
            bool ret = ucfColor.GetUsrColorInfo(imagePath, imageWidth, imageHeight, ref result);
            if (ret)
            {
                for (height = 0; height < imageHeight; height++)
                {
                    for (width = 0; width < imageWidth; width++)
                    {
                        colorArray[imageWidth * height + width] = Convert.ToByte(result[height, width]);
                    }
                }
            }
        }

        /// <summary>
        /// Fills colorArray with a repeating pattern for red: lit entries get aveValue and all
        /// others get 0, and a red position of OTHER gives an all-zero array. The period and offset
        /// depend on the color point count and the red position. Each test ((i + 1) - k) % m == 0
        /// means i + 1 is congruent to k mod m; the remainder is zero even when the left side is
        /// negative.
        /// </summary>
        private void GetRedMonitorImage(ILEDDisplayInfo sbinfo, ref byte[] colorArray)
        {
            if (colorArray == null)
            {
                return;
            }

            if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.OTHER)
            {
                for (int i = 0; i < colorArray.Length; i++)
                {
                    colorArray[i] = 0x00;
                }
                return;
            }

            int aveValue = 0;
            // aveValue is halved on boards with two red points.
            if (BoardColorFunction.GetBoardRedNum(sbinfo.BoardType) == 2)
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.RedValue)
                    / 2;
            }
            else
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.RedValue);
            }

            // Boards with 4 color points use tests on periods 2, 4 and 8; other boards combine
            // multiples of 3 with periods 4 and 8.
            if (BoardColorFunction.GetBoardColorPointNum(sbinfo.BoardType) == 4)
            {
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERLEFT)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            colorArray[i] = 0;
                        }
                        else
                        {
                            if (((i + 1) - 2) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0;
                            }

                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERRIGHT)
                {

                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 3) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWNLEFT)
                {
                    // Even i + 1 is lit when congruent to 6 mod 8, and odd i + 1 when congruent to
                    // 1 mod 8: the lit indices are 0, 5, 8, 13, 16, 21, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 6) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 1) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWRIGHT)
                {
                    // Lit indices are 4, 7, 12, 15, …: odd i + 1 congruent to 5 mod 8, and even i
                    // + 1 divisible by 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 8) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 5) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }

            }
            else
            {
                // Three-point layouts: every i + 1 divisible by 3 is dark, and the rest are lit
                // when i + 1 is congruent to 3 mod 4, giving indices 6, 10, 18, 22, 30, …
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTUPPER)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 3) % 4 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTUPPER)
                {
                    // Lit only where i + 1 is a multiple of 3 and congruent to 3 mod 4, that is 3
                    // mod 12: indices 2, 14, 26, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 7) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTDOWN)
                {
                    // Lit where i + 1 is not a multiple of 3 and is congruent to 4 mod 8: indices
                    // 3, 19, 27, 43, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 12) % 8 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTDOWN)
                {
                    // Lit where i + 1 is a multiple of 3 and congruent to 7 mod 8: indices 14, 38,
                    // 62, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 15) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Uses the same scheme as GetRedMonitorImage, but with the green position, GreenValue and
        /// GetBoardGreenNum.
        /// </summary>
        private void GetGreenMonitorImage(ILEDDisplayInfo sbinfo, ref byte[] colorArray)
        {
            if (colorArray == null)
            {
                return;
            }

            // OTHER means green has no position on this board, so the array is cleared and no
            // pattern is drawn.
            if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.OTHER)
            {
                for (int i = 0; i < colorArray.Length; i++)
                {
                    colorArray[i] = 0x00;
                }
                return;
            }

            int aveValue = 0;
            if (BoardColorFunction.GetBoardGreenNum(sbinfo.BoardType) == 2)
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.GreenValue) / 2;
            }
            else
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.GreenValue);
            }

            // Four-point boards use periods 2, 4 and 8; other boards combine multiples of 3 with
            // periods 4 and 8.
            if (BoardColorFunction.GetBoardColorPointNum(sbinfo.BoardType) == 4)
            {
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERLEFT)
                {
                    // Net result: indices 0, 2, 4, … get aveValue, and odd indices get 0.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 3) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0;
                            }

                        }
                        else
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERRIGHT)
                {

                    // Lit at every even index, plus indices where i + 1 is divisible by 4: 0, 2,
                    // 3, 4, 6, 7, 8, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 4) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWNLEFT)
                {
                    // Lit indices are 1, 6, 9, 14, …: even i + 1 congruent to 2 mod 8, and odd i +
                    // 1 congruent to 7 mod 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 2) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 7) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWRIGHT)
                {
                    // Lit indices are 2, 3, 10, 11, …: odd i + 1 congruent to 3 mod 8, and even i
                    // + 1 congruent to 4 mod 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 4) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 3) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }

            }
            else
            {
                // Lit where i + 1 is not a multiple of 3 and is congruent to 1 mod 4: indices 0,
                // 4, 12, 16, 24, 28, …
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTUPPER)
                {
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 1) % 4 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTUPPER)
                {
                    // Lit where i + 1 is a multiple of 12: indices 11, 23, 35, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 8) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTDOWN)
                {
                    // Lit where i + 1 is not a multiple of 3 and is congruent to 5 mod 8: indices
                    // 4, 12, 28, 36, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 13) % 8 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.GREEN, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTDOWN)
                {
                    // Lit where i + 1 is a multiple of 24: indices 23, 47, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 16) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Uses the same scheme for blue; the blue point count is not read directly but derived as
        /// color points minus red points minus green points.
        /// </summary>
        private void GetBlueMonitorImage(ILEDDisplayInfo sbinfo, ref byte[] colorArray)
        {
            if (colorArray == null)
            {
                return;
            }

            // OTHER means blue has no position on this board, so the array is cleared and no
            // pattern is drawn.
            if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.OTHER)
            {
                for (int i = 0; i < colorArray.Length; i++)
                {
                    colorArray[i] = 0x00;
                }
                return;
            }

            int aveValue = 0;
            // For example, 4 points with 1 red and 1 green leaves 2 blue, so aveValue is halved.
            if (BoardColorFunction.GetBoardColorPointNum(sbinfo.BoardType) - BoardColorFunction.GetBoardRedNum(sbinfo.BoardType)
                - BoardColorFunction.GetBoardGreenNum(sbinfo.BoardType) == 2)
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.BlueValue) / 2;
            }
            else
            {
                aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.BlueValue);
            }

            if (BoardColorFunction.GetBoardColorPointNum(sbinfo.BoardType) == 4)
            {
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERLEFT)
                {
                    // Lit indices are 0, 3, 4, 7, 8, 11, …: odd i + 1 congruent to 1 mod 4, and
                    // even i + 1 divisible by 4.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 4) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0;
                            }

                        }
                        else
                        {
                            if (((i + 1) - 1) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }

                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERRIGHT)
                {

                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else
                        {
                            if (((i + 1) - 2) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWNLEFT)
                {
                    // Lit indices are 3, 4, 11, 12, …: even i + 1 congruent to 4 mod 8, and odd i
                    // + 1 congruent to 5 mod 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 4) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 5) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWRIGHT)
                {
                    // Lit indices are 5, 6, 13, 14, …: even i + 1 congruent to 6 mod 8, and odd i
                    // + 1 congruent to 7 mod 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 2 == 0)
                        {
                            if (((i + 1) - 6) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            if (((i + 1) - 7) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                    }
                }

            }
            else
            {
                if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTUPPER)
                {
                    // Lit where i + 1 is not a multiple of 3 and is congruent to 2 mod 4: indices
                    // 1, 9, 13, 21, 25, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 2) % 4 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTUPPER)
                {
                    // Lit where i + 1 is a multiple of 3 and congruent to 1 mod 4, that is 9 mod
                    // 12: indices 8, 20, 32, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 9) % 4 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTDOWN)
                {
                    // Lit where i + 1 is not a multiple of 3 and is congruent to 6 mod 8: indices
                    // 13, 21, 37, 45, …
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            colorArray[i] = 0x00;
                        }
                        else if (((i + 1) - 14) % 8 == 0)
                        {
                            colorArray[i] = (byte)aveValue;
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }
                else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.BLUE, sbinfo.LedOrderType.ToString()) == ColorCombinationType.RIGHTDOWN)
                {
                    // Lit every 24 entries starting at 8.
                    for (int i = 0; i < colorArray.Length; i++)
                    {
                        if ((i + 1) % 3 == 0)
                        {
                            if (((i + 1) - 17) % 8 == 0)
                            {
                                colorArray[i] = (byte)aveValue;
                            }
                            else
                            {
                                colorArray[i] = 0x00;
                            }
                        }
                        else
                        {
                            colorArray[i] = 0x00;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Builds the gray test pattern. qzspeical boards get value in every entry. zhongshiekunjia
        /// and pansheng get the 8-bit form of RedValue at even indices. Other boards use the red
        /// position to choose which entries receive value. Entries that are not written keep their
        /// contents, which are zero in the array RefleshImage creates.
        /// </summary>
        private void GetGrayMonitorImage(ILEDDisplayInfo sbinfo, ref byte[] colorArray, byte value)
        {
            if (colorArray == null)
            {
                return;
            }

            if (sbinfo.BoardType == ScanBoardType.qzspeical)
            {
                for (int i = 0; i < colorArray.Length; i++)
                {
                    colorArray[i] = value;
                }

            }
            else if (sbinfo.BoardType == ScanBoardType.zhongshiekunjia || sbinfo.BoardType == ScanBoardType.pansheng)
            {
                // The level here comes from RedValue, not from the value argument; odd entries are
                // left as they were.
                int aveValue = GrayLightConvert.Convert100PercentLightValueTo8Bit(_oneDisplayImageMonitoringConfigInfo.RedValue);
                for (int i = 0; i < colorArray.Length; i++)
                {
                    if ((i & 0x01) == 0x00)
                    {
                        colorArray[i] = (byte)aveValue;
                    }
                }
            }
            else
            {
                for (int i = 0; i < colorArray.Length; i++)
                {
                    // The point count and the red position are looked up again for every entry.
                    if (BoardColorFunction.GetBoardColorPointNum(sbinfo.BoardType) == 4)
                    {
                        // Four-point board with red at UPPERLEFT: even indices get value, and odd
                        // ones get 0.
                        if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.UPPERLEFT)
                        {
                            if ((i + 1) % 2 == 0)
                            {
                                colorArray[i] = 0;
                            }
                            else
                            {
                                colorArray[i] = value;

                            }
                        }
                        else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.DOWNLEFT)
                        {

                            // Same indices as red DOWNLEFT: 0, 5, 8, 13, …
                            if ((i + 1) % 2 == 0)
                            {
                                if (((i + 1) - 6) % 8 == 0)
                                {
                                    colorArray[i] = value;
                                }
                                else
                                {
                                    colorArray[i] = 0;
                                }
                            }
                            else
                            {
                                if (((i + 1) - 1) % 8 == 0)
                                {
                                    colorArray[i] = value;
                                }
                                else
                                {
                                    colorArray[i] = 0;
                                }

                            }
                        }
                    }
                    else
                    {
                        // Three-point board with red at LEFTUPPER: every entry gets value except
                        // where i + 1 is a multiple of 3, so indices 0, 1, 3, 4, 6, 7, … are lit.
                        if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTUPPER)
                        {
                            if ((i + 1) % 3 == 0)
                            {
                                colorArray[i] = 0;
                            }
                            else
                            {
                                colorArray[i] = value;

                            }
                        }
                        else if (BoardColorFunction.FindCombinationColorPosition(sbinfo.BoardType, ConstValue.RED, sbinfo.LedOrderType.ToString()) == ColorCombinationType.LEFTDOWN)
                        {

                            // Same indices as red LEFTDOWN: 3, 19, 27, 43, …
                            if ((i + 1) % 3 == 0)
                            {
                                colorArray[i] = 0;
                            }
                            else if (((i + 1) - 12) % 8 == 0)
                            {
                                colorArray[i] = value;
                            }
                            else
                            {
                                colorArray[i] = 0;

                            }
                        }
                    }
                }
            }

        }
        #endregion
      
    }
}
