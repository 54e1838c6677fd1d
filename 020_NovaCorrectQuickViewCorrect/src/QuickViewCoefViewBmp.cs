/*
 * Turns one area's correction coefficients into a screen-sized preview image. Both public methods
 * run the same steps. Each checks the coefficient count and fills a 24-bit pixel buffer. When
 * correction is enabled, the buffer gets reverse-gamma lookups of the coefficients; when it is
 * off, it gets full-intensity channels. The buffer is copied into a bitmap padded to a width
 * divisible by four, which is then drawn onto a black canvas at the area's offset within the
 * screen. The intermediate bitmap and Graphics are disposed, and the returned canvas belongs to
 * the caller.
 */
using Nova.Correct.QuickViewCorrectCommon;
using System;
using System.Runtime.InteropServices;

namespace Nova.Correct.QuickViewCorrect
{
    /// <summary>
    /// 根据系数文件生成系数图片
    /// </summary>
    public class QuickViewCoefViewBmp
    {
        /// <summary>
        /// 根据快显校正系数数据及信息组装生成Bitmap图像，存在补齐像素点
        /// </summary>
        /// <param name="quickViewCorrectXMLFile">快显校正XML文件信息</param>
        /// <param name="coef">校正系数数据</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap FactoryQuickViewBitmapOld(QuickViewCorrectXMLFile quickViewCorrectXMLFile, ushort[] coef)
        {
            // Bounds are inclusive, so StartCol 3 and EndCol 12 give 10 columns.
            int cols = quickViewCorrectXMLFile.EndCol - quickViewCorrectXMLFile.StartCol + 1;
            int rows = quickViewCorrectXMLFile.EndRow - quickViewCorrectXMLFile.StartRow + 1;
            
            // The null return comes before any bitmap is created, so there is nothing to dispose;
            // callers must handle null.
            if (coef == null || coef.Length != cols * rows * 9)
                return null;
            // Coefficient-derived values are looked up by key in this table below, and any value
            // with no key is written as 255, full intensity.
            System.Collections.Generic.Dictionary<int, int> gammatableData=GammaTable.ReverseGamma(2.2f, 2457, 255); //读取图片反伽玛数据
            //bmp 补齐4的整数倍
            int Bmp_width = cols % 4 == 0 ? cols : 4 - cols % 4 + cols;

            System.Drawing.Bitmap Bmp = new System.Drawing.Bitmap(Bmp_width, rows);
            //定义byte数组的大小
            byte[] dataArray = new byte[rows * Bmp_width * 3];
            //将数据放置在image中
            System.Drawing.Imaging.BitmapData bmpData = Bmp.LockBits(new System.Drawing.Rectangle(0, 0, Bmp_width, rows), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            
            // Operation types other than these two leave the buffer all zero, which gives a black
            // area.
            switch (quickViewCorrectXMLFile.QuickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.ViewAreaCoef:
                case QuickViewCorrectOperType.ViewScreenCoef:
                    int indexBmp = 0;
                    int indexCoef = 0;

                    int val = 0;
                    int colorIndex = 0;
                    bool isWhite = false;
                    // A ColorType outside 1–4 leaves colorIndex 0 and isWhite false, which is
                    // handled the same as red.
                    switch (quickViewCorrectXMLFile.ColorType)
                    {
                        case 1://R
                            colorIndex = 0;
                            break;
                        case 2://G
                            colorIndex = 1;
                            break;
                        case 3://B
                            colorIndex = 2;
                            break;
                        case 4://W
                            colorIndex = 3;
                            isWhite = true;
                            break;
                        default:
                            break;
                    }

                    // With mutiply at 1 the products equal the raw coefficients; the int cast
                    // truncates any fraction.
                    float mutiply = 1;
                    //校正开关
                    if (quickViewCorrectXMLFile.IsEnableCorrect)
                    {
                        if (isWhite)
                        {
                            //白色
                            for (int i = 0; i < rows; i++)
                            {
                                for (int j = 0; j < cols; j++)
                                {
                                    // The pixel index uses the padded width while the coefficient
                                    // index uses the real column count; with 10 columns padded to
                                    // 12, point (1, 2) gives pixel byte (1*12+2)*3 = 42 and
                                    // coefficient (1*10+2)*9 = 108.
                                    indexBmp = (i * Bmp_width + j) * 3;
                                    indexCoef = (i * cols + j) * 9;

                                    // For white, the blue byte comes from the sum of values 6–8,
                                    // green from values 3–5 and red from values 0–2 of the point's
                                    // nine.
                                    val = (int)(coef[indexCoef + 6] * mutiply + coef[indexCoef + 7] * mutiply + coef[indexCoef + 8] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp] = 255;
                                    }

                                    val = (int)(coef[indexCoef + 3] * mutiply + coef[indexCoef + 4] * mutiply + coef[indexCoef + 5] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 1] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 1] = 255;
                                    }

                                    val = (int)(coef[indexCoef] * mutiply + coef[indexCoef + 1] * mutiply + coef[indexCoef + 2] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 2] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 2] = 255;
                                    }
                                }
                            }
                        }
                        else//单色通道校正
                        {
                            for (int i = 0; i < rows; i++)
                            {
                                for (int j = 0; j < cols; j++)
                                {
                                    indexBmp = (i * Bmp_width + j) * 3;
                                    indexCoef = (i * cols + j) * 9;

                                    // For one colour, colorIndex picks one value in each group of
                                    // three; for G (index 1) blue takes value 7, green value 4 and
                                    // red value 1.
                                    val = (int)(coef[indexCoef + 6 + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp] = 255;
                                    }

                                    val = (int)(coef[indexCoef + 3 + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 1] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 1] = 255;
                                    }

                                    val = (int)(coef[indexCoef + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 2] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 2] = 255;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // With correction off, no coefficients or lookups are used, only fixed
                        // full intensity.
                        for (int i = 0; i < rows; i++)
                        {
                            for (int j = 0; j < cols; j++)
                            {
                                indexBmp = (i * Bmp_width + j) * 3;
                                indexCoef = (i * cols + j) * 9;
                                if (isWhite)
                                {
                                    dataArray[indexBmp] = 255;
                                    dataArray[indexBmp + 1] = 255;
                                    dataArray[indexBmp + 2] = 255;
                                }
                                else
                                {
                                    // Because bytes are stored blue, green, red, +2 - colorIndex
                                    // selects red for R, green for G and blue for B.
                                    dataArray[indexBmp + 2 - colorIndex] = 255;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // Marshal.Copy overwrites the whole locked region, and UnlockBits commits it to the
            // bitmap.
            IntPtr ptr = bmpData.Scan0;
            Marshal.Copy(dataArray, 0, ptr, rows * Bmp_width * 3);
            Bmp.UnlockBits(bmpData);

            // The canvas spans the full screen bounds, inclusive, not just the area.
            int tCols = quickViewCorrectXMLFile.EndScreenCol - quickViewCorrectXMLFile.StartScreenCol + 1;
            int tRows = quickViewCorrectXMLFile.EndScreenRow - quickViewCorrectXMLFile.StartScreenRow + 1;
            System.Drawing.Bitmap Bmp1 = new System.Drawing.Bitmap(tCols, tRows);
            System.Drawing.Graphics gt = System.Drawing.Graphics.FromImage(Bmp1);
            gt.FillRectangle(System.Drawing.Brushes.Black, new System.Drawing.Rectangle(0, 0, tCols, tRows));//对背景颜色进行赋值 把一张bitmap放置在另外一张bitmap上面
            // The area is drawn at its StartCol and StartRow, taken relative to the screen's start
            // column and row. The padding columns are drawn as well and, being black, blend into
            // the background. gt is disposed after drawing.
            gt.DrawImage(Bmp, quickViewCorrectXMLFile.StartCol - quickViewCorrectXMLFile.StartScreenCol, quickViewCorrectXMLFile.StartRow - quickViewCorrectXMLFile.StartScreenRow);
            gt.Dispose();

            // Only the padded intermediate is disposed; Bmp1 is returned and the caller must
            // dispose it.
            Bmp.Dispose();

            return Bmp1;
        }


        /// <summary>
        /// 根据快显校正系数数据及信息组装生成Bitmap图像
        /// </summary>
        /// <param name="quickViewCorrectXMLFile">快显校正XML文件信息</param>
        /// <param name="coef">校正系数数据</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap FactoryQuickViewBitmap(QuickViewCorrectXMLFile quickViewCorrectXMLFile, ushort[] coef)
        {
            // The area width and height come from inclusive bounds, so equal start and end give 1.
            int cols = quickViewCorrectXMLFile.EndCol - quickViewCorrectXMLFile.StartCol + 1;
            int rows = quickViewCorrectXMLFile.EndRow - quickViewCorrectXMLFile.StartRow + 1;

            // The count must be exactly nine values per area point, or null is returned before any
            // GDI+ object exists.
            if (coef == null || coef.Length != cols * rows * 9)
                return null;
            // Lookup misses below fall back to 255, so values not present as keys in this table
            // show as full intensity.
            System.Collections.Generic.Dictionary<int, int> gammatableData = GammaTable.ReverseGamma(2.2f, 2457, 255); //读取图片反伽玛数据
            //bmp 补齐4的整数倍
            int Bmp_width = cols % 4 == 0 ? cols : 4 - cols % 4 + cols;

            System.Drawing.Bitmap Bmp = new System.Drawing.Bitmap(Bmp_width, rows);
            //定义byte数组的大小
            byte[] dataArray = new byte[rows * Bmp_width * 3];
            //将数据放置在image中
            System.Drawing.Imaging.BitmapData bmpData = Bmp.LockBits(new System.Drawing.Rectangle(0, 0, Bmp_width, rows), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // Any other operation type skips filling, and the area is drawn as black.
            switch (quickViewCorrectXMLFile.QuickViewCorrectOperType)
            {
                case QuickViewCorrectOperType.ViewAreaCoef:
                case QuickViewCorrectOperType.ViewScreenCoef:
                    int indexBmp = 0;
                    int indexCoef = 0;

                    int val = 0;
                    int colorIndex = 0;
                    bool isWhite = false;
                    // Only 4 sets isWhite; unknown values fall through with colorIndex 0, the red
                    // behaviour.
                    switch (quickViewCorrectXMLFile.ColorType)
                    {
                        case 1://R
                            colorIndex = 0;
                            break;
                        case 2://G
                            colorIndex = 1;
                            break;
                        case 3://B
                            colorIndex = 2;
                            break;
                        case 4://W
                            colorIndex = 3;
                            isWhite = true;
                            break;
                        default:
                            break;
                    }

                    float mutiply = 1;
                    //校正开关
                    if (quickViewCorrectXMLFile.IsEnableCorrect)
                    {
                        if (isWhite)
                        {
                            //白色
                            for (int i = 0; i < rows; i++)
                            {
                                for (int j = 0; j < cols; j++)
                                {
                                    // Row i starts at i × Bmp_width × 3 in the buffer but at i ×
                                    // cols × 9 in the coefficients, so padding bytes are skipped
                                    // and never read from coef.
                                    indexBmp = (i * Bmp_width + j) * 3;
                                    indexCoef = (i * cols + j) * 9;

                                    // The summed value can exceed any single coefficient; any sum
                                    // without a table key becomes 255.
                                    val = (int)(coef[indexCoef + 6] * mutiply + coef[indexCoef + 7] * mutiply + coef[indexCoef + 8] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp] = 255;
                                    }

                                    val = (int)(coef[indexCoef + 3] * mutiply + coef[indexCoef + 4] * mutiply + coef[indexCoef + 5] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 1] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 1] = 255;
                                    }

                                    val = (int)(coef[indexCoef] * mutiply + coef[indexCoef + 1] * mutiply + coef[indexCoef + 2] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 2] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 2] = 255;
                                    }
                                }
                            }
                        }
                        else//单色通道校正
                        {
                            for (int i = 0; i < rows; i++)
                            {
                                for (int j = 0; j < cols; j++)
                                {
                                    indexBmp = (i * Bmp_width + j) * 3;
                                    indexCoef = (i * cols + j) * 9;

                                    // Blue, green and red read offsets 6, 3 and 0 plus colorIndex;
                                    // for B (index 2) these are values 8, 5 and 2.
                                    val = (int)(coef[indexCoef + 6 + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp] = 255;
                                    }

                                    val = (int)(coef[indexCoef + 3 + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 1] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 1] = 255;
                                    }

                                    val = (int)(coef[indexCoef + colorIndex] * mutiply);
                                    if (gammatableData.ContainsKey(val))
                                    {
                                        dataArray[indexBmp + 2] = (byte)gammatableData[val];
                                    }
                                    else
                                    {
                                        dataArray[indexBmp + 2] = 255;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // Correction disabled writes solid colour, ignoring the coefficient
                        // contents though their count was still checked.
                        for (int i = 0; i < rows; i++)
                        {
                            for (int j = 0; j < cols; j++)
                            {
                                indexBmp = (i * Bmp_width + j) * 3;
                                indexCoef = (i * cols + j) * 9;
                                if (isWhite)
                                {
                                    dataArray[indexBmp] = 255;
                                    dataArray[indexBmp + 1] = 255;
                                    dataArray[indexBmp + 2] = 255;
                                }
                                else
                                {
                                    // Only one channel byte is set, so R gives pure red, G pure
                                    // green and B pure blue.
                                    dataArray[indexBmp + 2 - colorIndex] = 255;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // The buffer length equals rows × stride here only because of the width padding, so
            // the copy fills every locked row.
            IntPtr ptr = bmpData.Scan0;
            Marshal.Copy(dataArray, 0, ptr, rows * Bmp_width * 3);
            Bmp.UnlockBits(bmpData);

            // The screen size is taken from the screen bounds, so the area must fit inside them to
            // appear fully.
            int tCols = quickViewCorrectXMLFile.EndScreenCol - quickViewCorrectXMLFile.StartScreenCol + 1;
            int tRows = quickViewCorrectXMLFile.EndScreenRow - quickViewCorrectXMLFile.StartScreenRow + 1;
            System.Drawing.Bitmap Bmp1 = new System.Drawing.Bitmap(tCols, tRows);
            System.Drawing.Graphics gt = System.Drawing.Graphics.FromImage(Bmp1);
            gt.FillRectangle(System.Drawing.Brushes.Black, new System.Drawing.Rectangle(0, 0, tCols, tRows));//对背景颜色进行赋值 把一张bitmap放置在另外一张bitmap上面
            // The padded image is drawn at the area's start position relative to the screen's
            // start on the black screen-sized canvas, and the temporary bitmap is then disposed.
            gt.DrawImage(Bmp, quickViewCorrectXMLFile.StartCol - quickViewCorrectXMLFile.StartScreenCol, quickViewCorrectXMLFile.StartRow - quickViewCorrectXMLFile.StartScreenRow);
            gt.Dispose();

            // After drawing, the padded bitmap is no longer needed; the caller owns and disposes
            // the returned Bmp1.
            Bmp.Dispose();

            return Bmp1;
        }



    }
}
