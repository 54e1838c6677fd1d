/*
 * Rescales sub-pixel screen-printing parameters for six-light panels in place and returns the same
 * object it was given. The four sealed overrides only log and pass on the work: pattern requests
 * go to SubPixelParameter_DoWork, chessboard requests go to SubPixelChessboard_DoWork. Both
 * workers read the light-point mode from ST_SubPixInfo and send every width, height and offset
 * through GetHeriWidth, GetHeriHight and GetHeroRect. In mode 1 these double widths and raise
 * heights by 3/2 rounded up; in mode 2 they triple heights. The pattern path also remaps the lit
 * point with GetHeroLightPos, using the slot given by GetLightingLoc.
 */
using System;
using System.Drawing;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp
{
    /// <summary>
    /// 6灯像素
    /// </summary>
    class SubSixLightModeImpl : SubLightModeBase
    {
       #region  //////////////*不规则屏*/////////////////
       /// <summary>
       /// 处理信息，不规则屏，六灯逐点打屏模式1，将四灯的信息还原
       /// </summary>
       /// <param name="hWDisplaySubPixelParameter"></param>
       /// <returns></returns>
       public sealed override HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
       {
           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式一信息处理（六灯）");
           // Both modes share one worker; the mode read inside it picks the factors, and any other
           // mode leaves the values unchanged.
           return SubPixelParameter_DoWork(hWDisplaySubPixelParameter);
       }
       /// <summary>
       /// 处理信息，不规则屏，六灯棋盘格打屏模式1，将四灯的信息还原
       /// </summary>
       /// <param name="hWDisplaySubPixelParameter"></param>
       /// <returns></returns>
       public sealed override HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
       {
           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式一信息处理（六灯）");
           // Chessboard counterpart: both modes share SubPixelChessboard_DoWork.
           return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
       }
       /// <summary>
       /// 处理信息，不规则屏，六灯逐点打屏模式2，将四灯的信息还原
       /// </summary>
       /// <param name="hWDisplaySubPixelParameter"></param>
       /// <returns></returns>
       public sealed override HWDisplaySubPixelParameterPattern GetLightMode2Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
       {
           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式二信息处理（六灯）");
           return SubPixelParameter_DoWork(hWDisplaySubPixelParameter);
       }
       /// <summary>
       /// 处理信息，不规则屏，六灯棋盘格打屏模式2，将四灯的信息还原
       /// </summary>
       /// <param name="hWDisplaySubPixelParameter"></param>
       /// <returns></returns>
       public sealed override HWDisplaySubPixelParameterChessboard GetLightMode2Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
       {
           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式二信息处理（六灯）");
           return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
       }
     
       private HWDisplaySubPixelParameterPattern SubPixelParameter_DoWork(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
       {
           SubpixelLightPointMode tempSubpixelLightPoint = hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode;//亚像素模式
           // Returns the first channel with non-zero brightness in R, G, B order. For example, R
           // 0, G 128, B 255 gives G_Lighting, and all zero gives unknow. The result only feeds
           // GetLightingLoc, which picks the slot for the position mapping just below.
           Func<SubLightModeBase.RGBLighting> makeRGBLightingLoc = () =>
           {
               return ((hWDisplaySubPixelParameter.RedBrightValue != 0) ? SubLightModeBase.RGBLighting.R_Lighting :
                       ((hWDisplaySubPixelParameter.GreenBrightValue != 0) ? SubLightModeBase.RGBLighting.G_Lighting : 
                       ((hWDisplaySubPixelParameter.BlueBrightValue != 0) ? SubLightModeBase.RGBLighting.B_Lighting : SubLightModeBase.RGBLighting.unknow)));
           };
           //RGBLighting 可以忽略
           hWDisplaySubPixelParameter.Position = GetHeroLightPos(hWDisplaySubPixelParameter.Position, tempSubpixelLightPoint, GetLightingLoc(makeRGBLightingLoc(), hWDisplaySubPixelParameter.ST_SubPixInfo));
           // X interval follows width scaling: mode 1 turns 3 into 6, mode 2 keeps it.
           hWDisplaySubPixelParameter.IntervalPixelsX = GetHeriWidth(tempSubpixelLightPoint, hWDisplaySubPixelParameter.IntervalPixelsX);
           // Y interval follows height scaling: mode 1 turns 3 into ceil(4.5) = 5, mode 2 turns it
           // into 9.
           hWDisplaySubPixelParameter.IntervalPixelsY = GetHeriHight(tempSubpixelLightPoint, hWDisplaySubPixelParameter.IntervalPixelsY);
           // Origin and size are scaled alike, so the rectangle stays aligned with the mapped
           // position and intervals.
           hWDisplaySubPixelParameter.DisplayRectInfo = GetHeroRect(tempSubpixelLightPoint, hWDisplaySubPixelParameter.DisplayRectInfo);

           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素隔点打屏6灯还原信息完毕（六灯）");
           // The caller's object was changed in place; this is the same instance.
           return hWDisplaySubPixelParameter;
       }

       private HWDisplaySubPixelParameterChessboard SubPixelChessboard_DoWork(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
       {
           SubpixelLightPointMode tempSubpixelLightPoint = hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode;//亚像素模式
           // Start column and row are scaled like lengths, so the area's origin moves with its
           // size.
           SelectArea tempSelectArea = hWDisplaySubPixelParameter.SelectArea;
           tempSelectArea.BegPixelCol = GetHeriWidth(tempSubpixelLightPoint, tempSelectArea.BegPixelCol);
           tempSelectArea.BegPixelRow = GetHeriHight(tempSubpixelLightPoint, tempSelectArea.BegPixelRow);
           tempSelectArea.PixelWidth = GetHeriWidth(tempSubpixelLightPoint, tempSelectArea.PixelWidth);
           tempSelectArea.PixelHeight = GetHeriHight(tempSubpixelLightPoint, tempSelectArea.PixelHeight);
           // Each group is copied to a local, scaled and assigned back. If these members are value
           // types, a property getter returns a copy, so this write-back is what keeps the change.
           hWDisplaySubPixelParameter.SelectArea = tempSelectArea;

           CheckerboardSize tempCheckerboardSize = hWDisplaySubPixelParameter.CheckerboardSize;
           tempCheckerboardSize.Width = GetHeriWidth(tempSubpixelLightPoint, tempCheckerboardSize.Width);
           tempCheckerboardSize.Height = GetHeriHight(tempSubpixelLightPoint, tempCheckerboardSize.Height);
           hWDisplaySubPixelParameter.CheckerboardSize = tempCheckerboardSize;

           // The normal checkerboard area's width and height get the same width and height
           // factors.
           CheckerboardAreaNormal tempCheckerboardAreaNormal = hWDisplaySubPixelParameter.CheckerboardAreaNormal;
           tempCheckerboardAreaNormal.AreaWidth = GetHeriWidth(tempSubpixelLightPoint, tempCheckerboardAreaNormal.AreaWidth);
           tempCheckerboardAreaNormal.AreaHeight = GetHeriHight(tempSubpixelLightPoint, tempCheckerboardAreaNormal.AreaHeight);
           hWDisplaySubPixelParameter.CheckerboardAreaNormal = tempCheckerboardAreaNormal;
           SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏6灯还原信息完毕（六灯）");
           return hWDisplaySubPixelParameter;
       }
       #endregion//#region  //////////////*不规则屏*/////////////////

       /// <summary>
       /// 锁定宽值
       /// </summary>
       /// <param name="lightPointMode"></param>
       /// <param name="heroW"></param>
       /// <returns></returns>
       private int GetHeriWidth(SubpixelLightPointMode lightPointMode, int heroW)
       {
           // Modes other than the two six-light ones return the width unchanged.
           int tempWidth = heroW;
           if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode1)
           {
               // Mode 1 doubles the width: 5 becomes 10.
               tempWidth = heroW * 2;
           }else if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode2)
           {
               // Mode 2 leaves widths as they are; only heights change in this mode.
               tempWidth = heroW;
           }
           return tempWidth;
       }

       /// <summary>
       /// 锁定高值
       /// </summary>
       /// <param name="lightPointMode"></param>
       /// <param name="heroH"></param>
       /// <returns></returns>
       private int GetHeriHight(SubpixelLightPointMode lightPointMode, int heroH)
       {
           int tempHeight = heroH;
           if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode1)
           {
               // Mode 1 multiplies by 3/2 and rounds up: 4 becomes 6, and 5 becomes ceil(7.5) = 8.
               // The product by 3 is taken in int before the division by 2.0.
               tempHeight = Convert.ToInt32(Math.Ceiling(heroH * 3 / 2.0));
           }
           else if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode2)
           {
               // Mode 2 triples the height: 5 becomes 15.
               tempHeight = heroH * 3;
           }
           return tempHeight;
       }

       /// <summary>
       /// 锁定rect
       /// </summary>
       /// <param name="lightPointMode"></param>
       /// <param name="heroRec"></param>
       /// <returns></returns>
       private Rectangle GetHeroRect(SubpixelLightPointMode lightPointMode, Rectangle heroRec)
       {
           Rectangle tempRe = heroRec;
           if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode1)
           {
               // Uses the same factors as GetHeriWidth and GetHeriHight: Rectangle(1, 3, 4, 5)
               // becomes (2, 5, 8, 8).
               tempRe = new Rectangle(
                   heroRec.X * 2,
                    (int)Math.Ceiling(heroRec.Y * 3 / 2.0),
                   heroRec.Width * 2,
                   (int)Math.Ceiling(heroRec.Height * 3 / 2.0));
           }
           else if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode2)
           {
               // Mode 2 keeps X and width and triples Y and height: (1, 3, 4, 5) becomes (1, 9, 4,
               // 15).
               tempRe = new Rectangle(
                   heroRec.X,
                   heroRec.Y * 3,
                   heroRec.Width,
                    heroRec.Height * 3);
           }
           return tempRe;
       }

        #region  //////////////*不规则屏*/////////////////

        #region 处理复合照片的亮点中心坐标
        /// <summary>
        /// 处理亮点中心坐标
         /// 六灯逐点打屏模式1，四灯的信息还原
        /// </summary>
        /// <param name="heroLoc"></param>
        /// <param name="lightPointMode"></param>
        /// <param name="lightingLoc"></param>
        /// <returns></returns>

       private static Point GetHeroLightPos(Point heroLoc, SubpixelLightPointMode lightPointMode, Sub_RGGBLightingLoc lightingLoc)
        {
            // Other modes, and Loc4 in either six-light mode, return the position unchanged.
            Point tempRe = heroLoc;
            //六灯逐点打屏模式1，四灯的信息还原
            if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode1)
            {
                //像素点ROW[1-n] IS 单数
                if (heroLoc.Y % 2 == 0)
                {
                    // Even Y: 3Y/2 is exact and gives the row. Loc1 is at (2X, 3Y/2), Loc2 is one
                    // column right, Loc3 is one row down. For example, (3, 4) gives (6, 6), (7, 6)
                    // and (6, 7).
                    if (lightingLoc == Sub_RGGBLightingLoc.Loc1)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2,
                           (int)Math.Ceiling(heroLoc.Y * 3 / 2.0)
                            );
                    }
                    else if (lightingLoc == Sub_RGGBLightingLoc.Loc2)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2 + 1,
                           (int)Math.Ceiling(heroLoc.Y * 3 / 2.0)
                            );
                    }
                    else if (lightingLoc == Sub_RGGBLightingLoc.Loc3)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2,
                           (int)Math.Ceiling(heroLoc.Y * 3 / 2.0) + 1
                            );
                    }
                }
                else//像素点ROW IS 双数
                {
                    // Odd Y: the base row is ceil(3(Y-1)/2), which is exact because Y-1 is even.
                    // Loc1 is one row below at the right column; Loc2 and Loc3 are two rows below
                    // at the left and right columns. For example, (3, 3) gives (7, 4), (6, 5) and
                    // (7, 5), and Y = 1 gives rows 1 and 2.
                    if (lightingLoc == Sub_RGGBLightingLoc.Loc1)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2 + 1,
                            ((heroLoc.Y == 1) ? 1 : ((int)Math.Ceiling(((heroLoc.Y - 1) * 3 / 2.0))) + 1)
                            );
                    }
                    else if (lightingLoc == Sub_RGGBLightingLoc.Loc2)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2,
                            ((heroLoc.Y == 1) ? 2 : ((int)Math.Ceiling(((heroLoc.Y - 1) * 3 / 2.0))) + 2)
                            );
                    }
                    else if (lightingLoc == Sub_RGGBLightingLoc.Loc3)
                    {
                        tempRe = new Point(
                            heroLoc.X * 2 + 1,
                            ((heroLoc.Y == 1) ? 2 : ((int)Math.Ceiling(((heroLoc.Y - 1) * 3 / 2.0))) + 2)
                            );
                    }
                }

            }//六灯隔点打屏模式１，四灯的信息还原
            else if (lightPointMode == SubpixelLightPointMode.Light_Six_Mode2)
            {
                // Mode 2: Loc1 triples only the row, so (3, 2) gives (3, 6). Loc2 and Loc3 double
                // the column and take rows 3Y+1 and 3Y+2, giving (6, 7) and (6, 8).
                if (lightingLoc == Sub_RGGBLightingLoc.Loc1)
                {
                    tempRe = new Point(
                        heroLoc.X,
                        heroLoc.Y * 3);
                }
                else if (lightingLoc == Sub_RGGBLightingLoc.Loc2)
                {
                    tempRe = new Point(
                        heroLoc.X * 2,
                        heroLoc.Y * 3 + 1
                        );
                }
                else if (lightingLoc == Sub_RGGBLightingLoc.Loc3)
                {
                    tempRe = new Point(
                        heroLoc.X * 2,
                        heroLoc.Y * 3 + 2
                        );
                }
            }
            return tempRe;
        }

        /// <summary>
        /// Ignores both arguments and returns Loc1, so SubPixelParameter_DoWork always takes the
        /// Loc1 branch of GetHeroLightPos.
        /// </summary>
        private Sub_RGGBLightingLoc GetLightingLoc(RGBLighting signColor, ST_SubPixInfo sT_SubPixInfo)
        {
            return Sub_RGGBLightingLoc.Loc1;
        }
 
        #endregion

        #endregion ////////////////*不规则屏*/////////////////

    }
}
