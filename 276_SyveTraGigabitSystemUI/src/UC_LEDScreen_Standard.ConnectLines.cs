using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Standard : UserControl, I_UC_LEDScreen
    {
        #region Private Methods

        /// <summary>
        /// 绘制扫描板之间的连接线
        /// </summary>
        /// <returns></returns>
        private bool UpdateConnectLine(Graphics graphics)
        {
        
            // Groups the grid cells by sender and port key; each list is sorted by ConnectIndex
            // below, so a line is drawn from each card to the next one in cabling order.
            Dictionary<string, List<ScanBoardRegionLocation>> allScanerInfoDict;
            FindAllScanerInfoList(out allScanerInfoDict);
            if (allScanerInfoDict != null)
            {
                int count = 0;
                int senderIndex = 0;
                int portIndex = 0;

                int markSize = 16;
                int colWidth = 0;
                int rowHeight = 0;
                int rowHeadWidth = 0;
                int colHeadHeight = 0;
                Point interPoint = new Point(0, 0);

                foreach (var key in allScanerInfoDict.Keys)
                {
                    ParseSenderPort(key, out senderIndex, out portIndex);
                    // Key "0-0" holds cells that have no sender or port assigned, so no cabling
                    // line is drawn for them.
                    if (key == GetSenderPortStr(0, 0))
                    {
                        continue;
                    }
                    // Cells whose sender is 255 are the blank cells set by SetScannerControlInfo;
                    // they belong to no cable chain and are not drawn.
                    if (senderIndex == 255 || portIndex == 255)
                    {
                        continue;
                    }
                    // A single card has no neighbour to connect to; the loop below also needs at
                    // least two entries, because it draws count - 1 segments.
                    if (allScanerInfoDict[key].Count == 1)
                    {
                        continue;
                    }
                    // Lists are built in grid scan order (column first, then row), so they must be
                    // sorted by ConnectIndex before consecutive entries form the cable path.
                    allScanerInfoDict[key].Sort(delegate(ScanBoardRegionLocation first, ScanBoardRegionLocation second)
                    {
                        return first.sacnBoInfo.ConnectIndex < second.sacnBoInfo.ConnectIndex ? -1 : first.sacnBoInfo.ConnectIndex > second.sacnBoInfo.ConnectIndex ? 1 : 0;
                    });
                    Color clr = Color.Black;
                    // The colour depends only on portIndex modulo 4, so ports 1 and 5 share the
                    // same colour. The result lies in 0..3, so ports 4, 8 and so on give 0 and
                    // are drawn in cyan.
                    int tempPortIndex = portIndex % 4;
                    switch (tempPortIndex)
                    {
                        case 1:
                            clr = Color.FromArgb(58, 179, 0);
                            break;
                        case 2:
                            clr = Color.Yellow;
                            break;
                        case 3:
                            clr = Color.Blue;
                            break;
                        case 0:
                            clr = Color.Cyan;
                            break;
                        default:
                            clr = Color.Black;
                            break;
                    }

                    // The using block disposes the pen, and the finally block below disposes it
                    // again; Dispose may be called more than once.
                    using (Pen pen = new Pen(clr, 3))
                    {
                        try
                        {                          
                            count = allScanerInfoDict[key].Count;
                            // Header sizes are read on each pass so that lines can be clipped to
                            // the cell area and kept off the row and column headers.
                            colHeadHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;
                            rowHeadWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;

                            // Segment i joins card i to card i + 1. The start mark is drawn when i
                            // is 0 and the end mark when i is count - 2.
                            for (int i = 0; i < count - 1; i++)
                            {
                                Rectangle currRect = scannerDataGridView_scannerCollection.GetCellDisplayRectangle(allScanerInfoDict[key][i].colIndex, allScanerInfoDict[key][i].rowIndex, false);
                                Rectangle nextRect = scannerDataGridView_scannerCollection.GetCellDisplayRectangle(allScanerInfoDict[key][i + 1].colIndex, allScanerInfoDict[key][i + 1].rowIndex, false);
                                int currX;
                                int currY;
                                int nextX;
                                int nextY;
                                // A display rectangle with X or Y equal to 0 is treated as "cell
                                // scrolled out of view". In that case its centre is computed from
                                // the grid index, the column width and the scroll offset rather
                                // than taken from the rectangle.
                                if ((currRect.X == 0) || (currRect.Y == 0))
                                {
                                    // When both cells are off screen, the centres are computed but
                                    // the segment is skipped by the continue, so nothing is drawn
                                    // for it.
                                    if ((nextRect.X == 0) || (nextRect.Y == 0))
                                    {
                                        colWidth = scannerDataGridView_scannerCollection.Columns[allScanerInfoDict[key][i].colIndex].Width;
                                        rowHeight = scannerDataGridView_scannerCollection.Rows[allScanerInfoDict[key][i].rowIndex].Height;
                                        // Example: colIndex 2, width 40, scroll 30, row header 50
                                        // gives 3*40 - 30 - 20 + 50 = 120. This assumes every
                                        // column has the width of this cell's column.
                                        currX = (allScanerInfoDict[key][i].colIndex + 1) * colWidth -
                                                    scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value - (colWidth / 2) + rowHeadWidth;
                                        currY = (allScanerInfoDict[key][i].rowIndex + 1) * rowHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value -
                                                    (rowHeight / 2) + colHeadHeight;
                                        colWidth = scannerDataGridView_scannerCollection.Columns[allScanerInfoDict[key][i + 1].colIndex].Width;
                                        rowHeight = scannerDataGridView_scannerCollection.Rows[allScanerInfoDict[key][i + 1].rowIndex].Height;
                                        nextX = (allScanerInfoDict[key][i + 1].colIndex + 1) * colWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value
                                                    - (colWidth / 2) + rowHeadWidth;
                                        nextY = (allScanerInfoDict[key][i + 1].rowIndex + 1) * rowHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value
                                                    - (rowHeight / 2) + colHeadHeight;
                                        continue;
                                    }
                                }

                                // Only the current cell is hidden. When both cells share a column
                                // or a row, the hidden end copies the visible end's X or Y so the
                                // line stays straight.
                                if (((currRect.X == 0) || (currRect.Y == 0)) && (nextRect.X != 0) && (nextRect.Y != 0))
                                {
                                    nextX = nextRect.X + nextRect.Width / 2;
                                    nextY = nextRect.Y + nextRect.Height / 2;
                                    colWidth = scannerDataGridView_scannerCollection.Columns[allScanerInfoDict[key][i].colIndex].Width;
                                    rowHeight = scannerDataGridView_scannerCollection.Rows[allScanerInfoDict[key][i].rowIndex].Height;
                                    if (allScanerInfoDict[key][i].colIndex == allScanerInfoDict[key][i + 1].colIndex)
                                    {
                                        currX = nextX;
                                    }
                                    else
                                    {
                                        currX = (allScanerInfoDict[key][i].colIndex + 1) * colWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value
                                                    - (colWidth / 2) + rowHeadWidth;
                                    }

                                    if (allScanerInfoDict[key][i].rowIndex == allScanerInfoDict[key][i + 1].rowIndex)
                                    {
                                        currY = nextY;
                                    }
                                    else
                                    {
                                        currY = (allScanerInfoDict[key][i].rowIndex + 1) * rowHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value
                                                    - (rowHeight / 2) + colHeadHeight;
                                    }
                                }
                                else if (((nextRect.X == 0) || (nextRect.Y == 0)) && (currRect.X != 0) && (currRect.Y != 0))
                                {
                                    currX = currRect.X + currRect.Width / 2;
                                    currY = currRect.Y + currRect.Height / 2;
                                    colWidth = scannerDataGridView_scannerCollection.Columns[allScanerInfoDict[key][i + 1].colIndex].Width;
                                    rowHeight = scannerDataGridView_scannerCollection.Rows[allScanerInfoDict[key][i + 1].rowIndex].Height;
                                    if (allScanerInfoDict[key][i + 1].colIndex == allScanerInfoDict[key][i].colIndex)
                                    {
                                        nextX = currX;
                                    }
                                    else
                                    {
                                        nextX = (allScanerInfoDict[key][i + 1].colIndex + 1) * colWidth - scannerDataGridView_scannerCollection.HorizontalScrollBarEx.Value
                                                    - (colWidth / 2) + rowHeadWidth;
                                    }

                                    if (allScanerInfoDict[key][i + 1].rowIndex == allScanerInfoDict[key][i].rowIndex)
                                    {
                                        nextY = currY;
                                    }
                                    else
                                    {
                                        nextY = (allScanerInfoDict[key][i + 1].rowIndex + 1) * rowHeight - scannerDataGridView_scannerCollection.VerticalScrollBarEx.Value
                                                    - (rowHeight / 2) + colHeadHeight;
                                    }
                                }
                                else
                                {
                                    // Both cells are visible, so the line runs centre to centre
                                    // from the display rectangles.
                                    currX = currRect.X + currRect.Width / 2;
                                    currY = currRect.Y + currRect.Height / 2;
                                    nextX = nextRect.X + nextRect.Width / 2;
                                    nextY = nextRect.Y + nextRect.Height / 2;
                                }

                                // A hidden end may lie under the headers. Its point is moved to
                                // where the line crosses the column-header bottom or the
                                // row-header right edge. The end that moves depends on direction:
                                // it is the one at the smaller Y or X.
                                if ((nextRect.X == 0) || (nextRect.Y == 0) || (currRect.X == 0) || (currRect.Y == 0))
                                {
                                    // The column header is checked first. The row-header check
                                    // then works on the points as already moved.
                                    if (GetLineIntersectionOfColHead(new Point(currX, currY), new Point(nextX, nextY), ref interPoint))
                                    {
                                        if (currY > nextY)
                                        {
                                            if ((nextRect.X == 0) || (nextRect.Y == 0))
                                            {
                                                nextX = interPoint.X;
                                                nextY = interPoint.Y;
                                            }
                                        }
                                        else
                                        {
                                            if ((currRect.X == 0) || (currRect.Y == 0))
                                            {
                                                currX = interPoint.X;
                                                currY = interPoint.Y;
                                            }
                                        }
                                    }

                                    // interPoint is shared across segments and calls, but it is
                                    // only read when the intersection function returns true and
                                    // has just written it.
                                    if (GetLineIntersectionOfRowHead(new Point(currX, currY), new Point(nextX, nextY), ref interPoint))
                                    {
                                        if (currX > nextX)
                                        {
                                            if ((nextRect.X == 0) || (nextRect.Y == 0))
                                            {
                                                nextX = interPoint.X;
                                                nextY = interPoint.Y;
                                            }
                                        }
                                        else
                                        {
                                            if ((currRect.X == 0) || (currRect.Y == 0))
                                            {
                                                currX = interPoint.X;
                                                currY = interPoint.Y;
                                            }
                                        }
                                    }
                                }

                                // A segment is drawn only when both ends lie right of the row
                                // header and below the column header; otherwise it would be
                                // painted over the headers.
                                if ((currX >= rowHeadWidth) && (currY >= colHeadHeight) && (nextX >= rowHeadWidth) && (nextY >= colHeadHeight))
                                {
                                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    graphics.DrawLine(pen, currX, currY, nextX, nextY);
                                    colWidth = scannerDataGridView_scannerCollection.Columns[allScanerInfoDict[key][i].colIndex].Width;
                                    rowHeight = scannerDataGridView_scannerCollection.Rows[allScanerInfoDict[key][i].rowIndex].Height;
                                    // The arrow sits at the midpoint of the segment. The cell size
                                    // passed here is from the current cell.
                                    DrawArrowsForConnectLine(graphics, new Point(currX, currY), new Point(nextX, nextY), rowHeight, colWidth, clr);
                                }

                                //绘制开始的提示
                                if (0 == i)
                                {
                                    using (SolidBrush brush = new SolidBrush(Color.GreenYellow))
                                    {
                                        // The start mark is drawn only when the first card is
                                        // visible. It is centred in the cell and is markSize (16)
                                        // pixels across.
                                        if ((currRect.X != 0) && (currRect.Y != 0))
                                        {
                                            RectangleF rectangle = new RectangleF(currRect.X + currRect.Width / 2 - markSize / 2, currRect.Y + currRect.Height / 2 - markSize / 2, markSize, markSize);
                                            graphics.FillEllipse(brush, rectangle);
                                            DrawString(graphics, rectangle, "S", Color.Magenta);
                                        }
                                    }
                                }

                                //绘制结束的提示
                                if (i == (count - 2))
                                {
                                    using (SolidBrush brush = new SolidBrush(Color.Magenta))
                                    {
                                        // The end mark is drawn on the last card (i + 1 when i is
                                        // count - 2), and only if that card is visible.
                                        if ((nextRect.X != 0) && (nextRect.Y != 0))
                                        {
                                            RectangleF rectangle = new RectangleF(nextRect.X + nextRect.Width / 2 - markSize / 2, nextRect.Y + nextRect.Height / 2 - markSize / 2, markSize, markSize);
                                            graphics.FillEllipse(brush, rectangle);
                                            DrawString(graphics, rectangle, "E", Color.GreenYellow);
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (pen != null)
                            {
                                pen.Dispose();
                            }
                        }
                        
                    }
                }
            }
            // This always returns true, even when there is nothing to draw.
            return true;
        }
        /// <summary>
        /// 获取连接线与列头的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfColHead(Point p1, Point p2, ref Point intersection)
        {
            // Tests whether segment p1-p2 crosses the horizontal line y = colHeadHeight, within
            // the grid width, and returns that crossing point.
            int rowHeadWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;
            int colHeadHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;
            int colHeadRight = scannerDataGridView_scannerCollection.Width;

            // A horizontal segment is never used for the column header; the row-header check
            // handles that case.
            if (p1.Y == p2.Y)
            {
                // No intersection.
                return false;
            }

            // Both ends are below the header bottom, so the segment does not reach the header.
            if (p1.Y > colHeadHeight && p2.Y > colHeadHeight)
            {
                // No intersection.
                return false;
            }

            // A vertical line crosses the header bottom at its own X. Only the right edge of the
            // grid is checked here.
            if (p1.X == p2.X)
            {
                // Intersection when p1.x = C, p2.x = C.
                if (p2.X > colHeadRight)
                {
                    return false;
                }

                intersection = new Point(p1.X, colHeadHeight);
                return true;
            }

            // This solves the line through p1 and p2 for X at y = colHeadHeight. Example: p1
            // (100,0), p2 (200,100) at y=20 gives (20*(-100) - 100*100 + 0)/(-100) = 120. Integer
            // division truncates.
            int num = (colHeadHeight * (p1.X - p2.X) - p1.X * p2.Y + p1.Y * p2.X) / (p1.Y - p2.Y);
            if ((num > colHeadRight) || (num < rowHeadWidth))
            {
                return false;
            }
            intersection = new Point(num, colHeadHeight);

            // Get the intersection point.
            return true;
        }

        /// <summary>
        /// 获取连接线与行头的交点
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="intersection"></param>
        /// <returns></returns>
        private bool GetLineIntersectionOfRowHead(Point p1, Point p2, ref Point intersection)
        {
            // Tests whether segment p1-p2 crosses the vertical line x = rowHeadWidth, within the
            // grid height, and returns that crossing point.
            int rowHeadWidth = scannerDataGridView_scannerCollection.RowHeadersWidth;
            int colHeadHeight = scannerDataGridView_scannerCollection.ColumnHeadersHeight;
            int colHeadBottom = scannerDataGridView_scannerCollection.Height;

            if (p1.X == p2.X)
            {
                // No intersection.
                return false;
            }

            // Both ends are right of the row header, so the segment does not reach it.
            if (p1.X > rowHeadWidth && p2.X > rowHeadWidth)
            {
                // No intersection.
                return false;
            }

            if (p1.Y == p2.Y)
            {
                // Intersection when p1.y = C, p2.y = C.
                if (p2.Y > colHeadBottom)
                {
                    return false;
                }

                intersection = new Point(rowHeadWidth, p1.Y);
                return true;
            }

            // This solves for Y at x = rowHeadWidth. Example: p1 (0,100), p2 (100,200) at x=20
            // gives (20*(-100) + 0 - 100*100)/(-100) = 120.
            int num = (rowHeadWidth * (p1.Y - p2.Y) + p1.X * p2.Y - p1.Y * p2.X) / (p1.X - p2.X);
            if ((num > colHeadBottom) || (num < colHeadHeight))
            {
                return false;
            }
            intersection = new Point(rowHeadWidth, num);

            // Get the intersection point.
            return true;
        }

        /// <summary>
        /// 绘制连接线的文字
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="rectangleF"></param>
        /// <param name="str"></param>
        /// <param name="clr"></param>
        private void DrawString(Graphics graphics, RectangleF rectangleF, string str ,Color clr)
        {

            // Draws a single centred letter ("S" or "E") inside the mark. The font, brush and
            // format are created on every call and disposed here.
            using (Font font1 = new Font("宋体", 13, FontStyle.Bold))
            {
                using (SolidBrush brush = new SolidBrush(clr))
                {
                    using (StringFormat sformat = new StringFormat())
                    {
                        sformat.Alignment = StringAlignment.Center;
                        sformat.LineAlignment = StringAlignment.Center;
                        graphics.DrawString(str, font1, brush, rectangleF, sformat);
                    }
                }
            }
        }
        /// <summary>
        /// 绘制箭头
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="cellHeight"></param>
        /// <param name="cellWidth"></param>
        /// <param name="clr"></param>
#if UC_LEDSCREEN_STANDARD_COPY // repeats members that UC_LEDScreen_Standard.cs holds fuller
        private bool DrawArrowsForConnectLine(Graphics graphics, Point p1, Point p2, int cellHeight, int cellWidth, Color clr)
        {
            Point[] poionts = new Point[3];
            int offset = 10;
            Size arrSize = new Size(10, 10);
            Point center;
            // myPath1 and myMatrix1 are disposed together with the brush when drawing ends.
            using (GraphicsPath myPath1 = new GraphicsPath())
            using (Matrix myMatrix1 = new Matrix())
            using (SolidBrush myBrush1 = new SolidBrush(Color.Tomato))
            {
                // theta is the absolute slope angle in degrees. For a vertical segment the
                // division gives infinity, and Atan of that is 90 degrees.
                double theta = Math.Atan((double)(p2.Y - p1.Y) / (double)(p2.X - p1.X)) * 180 / Math.PI;
                theta = Math.Abs(theta);
                double currTheta = 0;
                // The arrow triangle points up (toward -Y) before rotation. currTheta turns it
                // toward p2 using GDI+ angles, where a positive angle is clockwise because Y grows
                // downward. Example: a line going right gives theta 0, and +90 points the arrow
                // right.
                if (p2.Y >= p1.Y && p2.X >= p1.X)
                {
                    currTheta = theta + 90;
                }
                else if (p2.Y >= p1.Y && p2.X < p1.X)
                {
                    currTheta = -(theta + 90);
                }
                else if (p2.Y < p1.Y && p2.X >= p1.X)
                {
                    currTheta = 90 - theta;
                }
                else if (p2.Y < p1.Y && p2.X < p1.X)
                {
                    currTheta = -(90 - theta);
                }

                // For axis-aligned lines the arrow is moved back from the midpoint by offset (10
                // px) against the direction of travel. Diagonal lines use the exact midpoint.
                if (p1.X == p2.X)
                {
                    if (p1.Y > p2.Y)
                    {
                        center = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 + offset);
                    }
                    else if (p1.Y < p2.Y)
                    {
                        center = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2 - offset);

                    }
                    else
                    {
                        // p1 equals p2, so there is no direction and no arrow is drawn.
                        return false;
                    }
                }
                else if (p1.Y == p2.Y)
                {
                    if (p1.X > p2.X)
                    {
                        center = new Point((p1.X + p2.X) / 2 + offset, (p1.Y + p2.Y) / 2);
                    }
                    else if (p1.X < p2.X)
                    {
                        center = new Point((p1.X + p2.X) / 2 - offset, (p1.Y + p2.Y) / 2);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    center = new Point((p1.X + p2.X) / 2, (p1.Y + p2.Y) / 2);
                }
               

                // The triangle is 10x10, with its tip 10 px above center and its base ends 5 px
                // left and right. The rotation below is about center.
                poionts[0].X = center.X;
                poionts[0].Y = center.Y - arrSize.Height;
                poionts[1].X = center.X - arrSize.Width / 2;
                poionts[1].Y = center.Y;
                poionts[2].X = center.X + arrSize.Width / 2;
                poionts[2].Y = center.Y;


                myPath1.AddPolygon(poionts);

                // 变换矩阵

                PointF ptF1 = new PointF((float)center.X, (float)center.Y);
                myMatrix1.RotateAt((float)currTheta, ptF1);
                myPath1.Transform(myMatrix1);
                graphics.FillPath(myBrush1, myPath1);
            }
            return true;
        }
        /// <summary>
        /// 根据senderIndex和port查找多个点屏信息列表
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="scanerInfoList"></param>
        /// <returns></returns>
        private bool FindScanerInfoBySenderAndPortList(int senderIndex, int portIndex, out Dictionary<string, ScanBoardRegionInfo> scanerInfoList)
        {
            // Scans every cell and collects those wired to this sender and port, keyed "col-row".
            // This always returns true, and an empty map means no match.
            scanerInfoList = new Dictionary<string, ScanBoardRegionInfo>();
            int colCount = scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = scannerDataGridView_scannerCollection.RowCount;
            ScanBoardRegionInfo info;
            for (int col = 0; col < colCount; col++)
            {
                for (int row = 0; row < rowCount; row++)
                {
                    info = new ScanBoardRegionInfo();
                    if (scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info))
                    {
                        if (info == null)
                        {
                            continue;
                        }
                        if (info.SenderIndex == senderIndex && info.PortIndex == portIndex)
                        { 
                            scanerInfoList.Add( GetColRowStr(col, row), info);
                        }
                    }
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// 根据senderIndex和port查找连接序号最大的点屏信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="maxScanerIndexInfo"></param>
        /// <returns></returns>
        private bool FindMaxScanerConnectIndexBySenderAndPort(int senderIndex, int portIndex, out ScanBoardRegionInfo maxScanerIndexInfo, out string colRow)
        {
            // This returns false when no cell matches. Ties go to the cell seen last in scan
            // order, because the comparison uses <=.
            maxScanerIndexInfo = new ScanBoardRegionInfo();
            // colRow stays "0-0" only when the method returns false.
            colRow = "0-0";
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            if (scanerInfoList == null || scanerInfoList.Count == 0)
            {
                return false;
            }

            foreach (var key in scanerInfoList.Keys)
            {
                if (maxScanerIndexInfo.ConnectIndex <= scanerInfoList[key].ConnectIndex)
                {
                    maxScanerIndexInfo = scanerInfoList[key];
                    colRow = key;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据senderIndex和port查找连接序号最小的点屏信息
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="minScanerIndexInfo"></param>
        /// <returns></returns>
#if UC_LEDSCREEN_STANDARD_COPY // repeats members that UC_LEDScreen_Standard.cs holds fuller
        private bool FindMixScanerConnectIndexBySenderAndPort(int senderIndex, int portIndex, out ScanBoardRegionInfo minScanerIndexInfo, out string colRow)
        {
            // The first match is taken as the starting minimum, and colRow is set with it.
            minScanerIndexInfo = new ScanBoardRegionInfo();
            colRow = "0-0";
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            if (scanerInfoList == null || scanerInfoList.Count == 0)
            {
                return false;
            }
            bool isFirst = true;
            foreach (var key in scanerInfoList.Keys)
            {
                if (isFirst)
                {
                    isFirst = false;
                    minScanerIndexInfo = scanerInfoList[key];
                    colRow = key;
                }                
                else if (minScanerIndexInfo.ConnectIndex >= scanerInfoList[key].ConnectIndex)
                {
                    minScanerIndexInfo = scanerInfoList[key];
                    colRow = key;
                }
            }
            return true;
        }
#endif

        /// <summary>
        /// 撤销添加的最后一个点屏
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        private bool RevocationPreviousOperating(int senderIndex, int portIndex)
        {
            // Undoes the card with the highest ConnectIndex on this sender and port by zeroing it
            // back to the unassigned "0-0" colour key.
            ScanBoardRegionInfo maxInfo;
            string row_col;
            int col, row;
            if (FindMaxScanerConnectIndexBySenderAndPort(senderIndex, portIndex, out maxInfo, out row_col))
            {
                ParseColRow(row_col, out col, out row);
                maxInfo.Width = 0;
                maxInfo.Height = 0;
                maxInfo.ConnectIndex = 0;
                maxInfo.SenderIndex = 0;
                maxInfo.PortIndex = 0;
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, "0-0", maxInfo);
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 撤销某个发送卡某个网口的所有点屏
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        private bool RevocationAllOperatingByPortAndSenderIndex(int senderIndex, int portIndex, int startRemoveConnectIndex)
        {
            // Clears every card on this sender and port whose ConnectIndex is at least
            // startRemoveConnectIndex, so passing 1 clears all of them. Later cards are not
            // renumbered.
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            ScanBoardRegionInfo info = null;
            int col, row;
            foreach (var key in scanerInfoList.Keys)
            { 
                ParseColRow(key, out col, out row);
                 info = scanerInfoList[key];
                if(info != null && info.ConnectIndex >= startRemoveConnectIndex)
                { 
                    info.Width = 0;
                    info.Height = 0;
                    info.ConnectIndex = 0;
                    info.PortIndex = 0;
                    info.SenderIndex = 0;
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, "0-0", info);
                }
            }
            return true;
        }

        /// <summary>
        /// 撤销所有的操作
        /// </summary>
        /// <returns></returns>
        public bool ClearAllOperating()
        {
            // Writes one shared zeroed info object into every cell. Its ConnectIndex is left at
            // the constructor default.
            int colCount = scannerDataGridView_scannerCollection.ColumnCount;
            int rowCount = scannerDataGridView_scannerCollection.RowCount;
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            info.Width = 0;
            info.Height = 0;
            info.PortIndex = 0;
            info.SenderIndex = 0;
            for (int col = 0; col < colCount; col++)
            {
                for (int row = 0; row < rowCount; row++)
                {
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, "0-0", info);
                }
            }

            if (scannerDataGridView_scannerCollection.SelectedCells.Count > 0)
            {
                scannerDataGridView_scannerCollection.SelectedCells[0].Selected = false;
            }

            // The sign map is cleared as well, so that no marks outlive the cleared grid.
            _signScanBoardRegionInfoMap.Clear();
            return true;
        }

        /// <summary>
        /// 更新同一个发送卡同一个端口其他的扫描板序号
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        private bool UpdateScanerIndex(int senderIndex, int portIndex, int startIndex)
        {
            // Closes the gap left by a removed card: every card after startIndex moves down by
            // one. Example: when card 3 of 1..5 is removed, 4 and 5 become 3 and 4.
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            ScanBoardRegionInfo info = null;
            int col, row;
            foreach (var key in scanerInfoList.Keys)
            { 
                info = scanerInfoList[key];
                if (info != null && info.ConnectIndex > startIndex)
                {
                    info.ConnectIndex--;
                    ParseColRow(key, out col, out row);
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
                }
            }
            return true;
        }
        /// <summary>
        /// 起始序号变更 - 处理结果：加上变化值
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <param name="changeValue"></param>
        /// <returns></returns>
        private bool ScanerStartIndexChange(int senderIndex, int portIndex, int changeValue)
        {
            // Shifts all numbered cards (ConnectIndex > 0) by changeValue. The ushort cast wraps
            // when the result falls below 0 or goes above 65535.
            Dictionary<string, ScanBoardRegionInfo> scanerInfoList;
            if (!FindScanerInfoBySenderAndPortList(senderIndex, portIndex, out scanerInfoList))
            {
                return false;
            }
            ScanBoardRegionInfo info = null;
            int col, row;
            foreach (var key in scanerInfoList.Keys)
            { 
                info = scanerInfoList[key];
                if (info != null && info.ConnectIndex > 0)
                {
                    info.ConnectIndex = (ushort)(info.ConnectIndex + changeValue);
                    ParseColRow(key, out col, out row);
                    scannerDataGridView_scannerCollection.SetScannerRegionInfo(col, row, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
                }
            }
            return true;
        }

        /// <summary>
        ///  字符串 "2-2" 解析为行列
        /// </summary>
        /// <param name="info"></param>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool ParseColRow(string info, out int col, out int row)
        {
            col = 0;
            row = 0;
            // Input must be exactly "col-row". A negative number adds a '-', which gives three
            // parts and fails. On failure both outputs stay 0.
            string[] keys = info.Split('-');
            if (keys.Length == 2)
            {
                try
                {
                    col = int.Parse(keys[0]);
                    row = int.Parse(keys[1]);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///  行列转换到字符串 "2-2"
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetColRowStr(int col, int row)
        {
            // This is the key format read back by ParseColRow.
            return (col + "-" + row);
        }

        /// <summary>
        /// 发送卡与网口合并 字符串 2-2 20200304  解决换行覆盖出错问题
        /// </summary>
        private string GetSenderPortStr(int sender, int port)
        {
            // The same "a-b" shape is used for the sender and port grouping keys; ParseSenderPort
            // reads it back.
            return (sender + "-" + port);
        }

        /// <summary>
        /// 解析发送卡与网口字符串 "2-2"
        /// </summary>
        /// <param name="info"></param>
        /// <param name="sender"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private bool ParseSenderPort(string info, out int sender, out int port)
        {
            sender = 0;
            port = 0;
            // This returns false on a malformed key and leaves 0/0. The caller in
            // UpdateConnectLine ignores the result.
            string[] keys = info.Split('-');
            if (keys.Length == 2)
            {
                try
                {
                    sender = int.Parse(keys[0]);
                    port = int.Parse(keys[1]);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取UI操作指南
        /// 点击光标移动的时候，绘制操作指南
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        private void UpdateDisplay(int col, int row)
        {
            // A cell that already holds a card shows its settings. Otherwise the "empty" checkbox
            // marks the cell blank, or a new card is placed with the current width and height.
            ScanBoardRegionInfo info = new ScanBoardRegionInfo();
            scannerDataGridView_scannerCollection.GetScannerRegionInfo(col, row, ref info);
            if (scannerDataGridView_scannerCollection.IsGridHasRegionInfo(col, row))
            {
                SetRegionInfoShowToPanel(info);
                return;
            }
            else if (checkBox_IsNull.Checked)
            {
                SetScannerControlInfo(false, true);
                return;
            }

            string strTip = "";
            ushort width;
            ushort height;
            ObtainWAndH((ushort)numericUpDown_scannerWidth.Value, (ushort)numericUpDown_scannerHeight.Value, out width, out height);
            // A new card is placed only if its pixel area (width times height, after ObtainWAndH)
            // is within MaxValue.MAX_SCANNER_AREA.
            if (width * height > MaxValue.MAX_SCANNER_AREA)
            {
                if (!CustomTransform.GetLanguageString("ScanerSumPixOverFlow", _hsLangTable, out strTip))
                {
                    strTip = "接收卡的总像素点超出了最大带载，请重新核实!";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else
            {
                SetScannerControlInfo(false);
            }
        }

        //将选择的控件信息显示到界面
        private void SetRegionInfoShowToPanel(ScanBoardRegionInfo info)
        {
             // Sender 255 marks a blank cell. Blank or default cells only tick the "empty" box and
             // keep the DVI index if it is set.
             if (info.SenderIndex != 255 && !CustomTransform.IsDefaultScanRegion(info))
            {
                _selectSenderIndex = info.SenderIndex;
                //先隐藏多余的端口
                if (PortDic != null && PortDic.Count > 0)
                {
                    // PortDic is keyed by the zero-based sender index, while _selectSenderIndex is
                    // one-based.
                    if (PortDic.ContainsKey(_selectSenderIndex - 1))
                    {
                        HidePortPopButton(PortDic[_selectSenderIndex - 1]);
                        ResetSenderPortPopButtonState(PortDic[_selectSenderIndex - 1]);
                    }
                }
                _selectedPortIndex = info.PortIndex;
                _selectedDVIIndex = info.DVIIndex;
                // A DVI index of 255 is read as 1.
                if (_selectedDVIIndex == 255)
                {
                    _selectedDVIIndex = 1;                // 兼容以前的协议错误
                }

                //更改控件的状态
                SetSenderPopButtionStyle(_selectSenderIndex);
                SetPortPopButtonStyle(_selectedPortIndex);   //显示端口
                SetDVIPopButtonStyle(_selectedDVIIndex);     //显示
                checkBox_IsNull.Checked = false;
            }
            else
            {
                checkBox_IsNull.Checked = true;
                if (info.DVIIndex != 255)
                {
                    _selectedDVIIndex = info.DVIIndex;
                    SetDVIPopButtonStyle(_selectedDVIIndex);
                }
            }
            numericUpDown_scannerWidth.Value = info.Width;
            numericUpDown_scannerHeight.Value = info.Height;
        }
        /// <summary>
        /// 设置点屏控件的信息
        /// </summary>
        /// <param name="isReset">true 清除所选点屏</param>
        /// <param name="isSetBlank">true 将所选点屏设为空白</param>
        private void SetScannerControlInfo(bool isReset, bool isSetBlank=false)
        {
            //初始化赋值
            ushort width = (ushort)numericUpDown_scannerWidth.Value;
            ushort height = (ushort)numericUpDown_scannerHeight.Value;
            int index = 0;

            // Zero width or height is rejected unless the cell is being set blank.
            if(width == 0 || height ==0)
            {
                if (!isSetBlank)
                {
                    return;
                }
            }            

            int selectedCount = scannerDataGridView_scannerCollection.GetCellCount(DataGridViewElementStates.Selected);
            if (selectedCount > 0)
            {
                // The last entry in SelectedCells is used as the target cell.
                int selectedColIndex = scannerDataGridView_scannerCollection.SelectedCells[selectedCount - 1].ColumnIndex;
                int selectedRowIndex = scannerDataGridView_scannerCollection.SelectedCells[selectedCount - 1].RowIndex;
                ScanBoardRegionInfo info = new ScanBoardRegionInfo();
                string tempStr = "";

                bool hasData = false;
                if (scannerDataGridView_scannerCollection.IsGridHasRegionInfo(selectedColIndex, selectedRowIndex))
                {
                    scannerDataGridView_scannerCollection.GetScannerRegionInfo(selectedColIndex, selectedRowIndex, ref info);
                    if (isSetBlank || isReset)
                    {
                        // Clearing or blanking an existing card first closes its numbering gap on
                        // the old sender and port.
                        UpdateScanerIndex(info.SenderIndex, info.PortIndex, info.ConnectIndex); //小于等于 - 1
                    }
                    hasData = true;
                }                

                //新绘制一个点屏
                if ((!hasData && !isSetBlank) || (hasData && (info.SenderIndex == 255)))
                {

                    // The next number follows the highest ConnectIndex already on this port. If
                    // the port has no cards, it continues from _maxConnectIndex only when
                    // _minConnectIndex for the port is 1, and otherwise starts at 1.
                    if (FindMaxScanerConnectIndexBySenderAndPort(_selectSenderIndex, _selectedPortIndex, out info, out tempStr) && info != null)
                    {
                        index = info.ConnectIndex;
                    }
                    else
                    {
                        var key = GetSenderPortStr(_selectSenderIndex, _selectedPortIndex);
                        if (_minConnectIndex.ContainsKey(key))
                        {
                            if (_minConnectIndex[key] != 1)
                            {
                                index = 0;
                            }
                            else
                            {
                                if (_maxConnectIndex.ContainsKey(key))
                                {
                                    index = (ushort)_maxConnectIndex[key];
                                }
                                else
                                {
                                    index = 0;
                                }
                            }
                        }
                        else
                        {
                            index = 0;
                        }
                    }
                    // info can only be null if the lookup above replaced it, and in that case
                    // nothing is changed.
                    if (info != null)
                    {
                        index += 1;
                        info.SenderIndex = (byte)_selectSenderIndex;
                        info.PortIndex = (byte)_selectedPortIndex;
                        info.DVIIndex = (byte)_selectedDVIIndex;
                        info.ConnectIndex = (ushort)index;
                    }
                    else
                    {
                        return;
                    }
                }

                if (isReset)
                {
                    info.SenderIndex = 0;
                    info.PortIndex = 0;
                    info.ConnectIndex = 0;
                    width = 0;
                    height = 0;
                }else if (isSetBlank)
                {
                    // A blank cell is stored as sender 255, port 1 and index 1. Those values make
                    // UpdateConnectLine skip it.
                    info.SenderIndex = 255;
                    info.PortIndex = 1;
                    info.DVIIndex = (byte)_selectedDVIIndex;
                    info.ConnectIndex = 1;
                }

                info.Width = width;
                info.Height = height;
                //冗余设备的点屏不可编辑
                if (CheckScrReduInfoConflict((byte)(info.SenderIndex - 1), (byte)(info.PortIndex - 1)))
                {
                    // Ports used as a redundancy slave cannot be edited, and the grid is left
                    // unchanged.
                    return;
                }
                scannerDataGridView_scannerCollection.SetScannerRegionInfo(selectedColIndex, selectedRowIndex, GetScannerClrKey(info.SenderIndex, info.PortIndex), info);
            }
        }

        /// <summary>
        /// 检查网口是否被作为冗余网口
        /// </summary>
        /// <param name="senderIndex"></param>
        /// <param name="portIndex"></param>
        /// <returns></returns>
        private bool CheckScrReduInfoConflict(byte senderIndex, byte portIndex)
        {
            SenderRedundancyInfo temp;
            if (CommonCaculator.CheckNetPortForScrCfg(senderIndex, portIndex, SenderReduInfoList, out temp) !=
                 CommonCaculator.ScrNetPortValidType.Valid)
            {     
                string strSenderIdx = "";
                if (!CustomTransform.GetLanguageString("SenderIndex", _hsLangTable, out strSenderIdx))
                {
                    strSenderIdx = "发送卡";
                }
                string strNetPortIdx = "";
                if (!CustomTransform.GetLanguageString("NetPortIndex", _hsLangTable, out strNetPortIdx))
                {
                    strNetPortIdx = "网口";
                }
                string strReduConflict = "";
                if (!CustomTransform.GetLanguageString("DevUsedAsSlaveDev", _hsLangTable, out strReduConflict))
                {
                    strReduConflict = "已经被配置作为冗余设备的从设备！";
                }
                // The message shows one-based numbers, adding 1 back to the zero-based arguments.
                var tempTip = strSenderIdx + ": " + (senderIndex + 1) + ", " +
                                strNetPortIdx + ": " + (portIndex + 1) +
                                " " + strReduConflict;
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                        tempTip, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return true;
            }
            return false;
        }

        #endregion Private Methods
    }
}
