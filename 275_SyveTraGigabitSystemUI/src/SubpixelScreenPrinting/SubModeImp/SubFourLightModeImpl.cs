/*
 * Converts sub-pixel screen-printing parameters for the four-light sub mode into full-resolution
 * coordinates by doubling every coordinate, size and interval. Each public override logs and hands
 * off to a private worker for its pattern kind. For point-by-point patterns, the worker also picks
 * which of the four lights in a 2x2 cell is lit, using the nonzero colour brightness and the
 * layout settings, and adds a 0 or 1 offset to the doubled position. Chessboard patterns only have
 * their area and cell sizes scaled. Both workers change the properties of the passed parameter
 * object and return that same object.
 */
using System;
using System.Drawing;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp
{
    /// <summary>
    /// 子模式为4个灯情况下的子像素坐标还原
    /// </summary>
    class SubFourLightModeImpl : SubLightModeBase
    {
        /// <summary>
        /// Point-by-point overload: the worker rewrites Position, both intervals and
        /// DisplayRectInfo on the given object and returns it.
        /// </summary>
        public override HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式信息处理（四灯）");
            return SubPixelParameter_DoWork(hWDisplaySubPixelParameter);
        }

        /// <summary>
        /// Chessboard overload: only the select area, the checkerboard size and the normal-area
        /// size are scaled, and no light offset is added.
        /// </summary>
        public override HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式信息处理（四灯）");
            return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
        }

        #region DoWork方法集
        /// <summary>
        /// 子模式为4个灯时，逐点打屏的子坐标映射坐标点
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter"></param>
        /// <returns></returns>
        private HWDisplaySubPixelParameterPattern SubPixelParameter_DoWork(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            // Picks the lit colour by fixed priority: red, then green, then blue. A parameter with
            // both red and green nonzero counts as red. With all three at zero it yields
            // GLLighting, which no case in GetLightingLoc names, so the default Loc1 is used and
            // the position is simply doubled.
            Func<RGBLighting> colorLight = () =>
            {
                RGBLighting ret = RGBLighting.GLLighting;
                if (hWDisplaySubPixelParameter.RedBrightValue != 0)
                    return RGBLighting.R_Lighting;
                if (hWDisplaySubPixelParameter.GreenBrightValue != 0)
                    return RGBLighting.G_Lighting;
                if (hWDisplaySubPixelParameter.BlueBrightValue != 0)
                    return RGBLighting.B_Lighting;
                return ret;
            };
         

            //获取亮点坐标
            hWDisplaySubPixelParameter.Position = GetHeroLightPos(hWDisplaySubPixelParameter.Position, GetLightingLoc(colorLight(), hWDisplaySubPixelParameter.ST_SubPixInfo));
            //间隔行数
            hWDisplaySubPixelParameter.IntervalPixelsX = (GetHeriWidth(hWDisplaySubPixelParameter.IntervalPixelsX));
            // Intervals are doubled like every other length, so 3 becomes 6. Because an even step
            // keeps the same 0 or 1 offset, each next lit point lands on the same light of its 2x2
            // cell.
            hWDisplaySubPixelParameter.IntervalPixelsY = (GetHeriHight(hWDisplaySubPixelParameter.IntervalPixelsY));
            //有效区域范围
            hWDisplaySubPixelParameter.DisplayRectInfo = (GetHeroRect(hWDisplaySubPixelParameter.DisplayRectInfo));
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素隔点打屏4灯还原信息（四灯）完毕");
            return hWDisplaySubPixelParameter;
        }

        /// <summary>
        /// 子模式为4个灯时，棋盘格打屏的子坐标映射坐标点
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter"></param>
        /// <returns></returns>
        private HWDisplaySubPixelParameterChessboard SubPixelChessboard_DoWork(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            // The area is read into a local, scaled and written back at the end, so the scaled
            // values reach the parameter whether the property hands out a copy or a reference.
            var selectArea =  hWDisplaySubPixelParameter.SelectArea;
            // Start column and row scale like widths: BegPixelCol 10 becomes 20 and PixelWidth 64
            // becomes 128.
            selectArea.BegPixelCol = GetHeriWidth(selectArea.BegPixelCol);
            selectArea.BegPixelRow = GetHeriHight(selectArea.BegPixelRow);
            selectArea.PixelWidth = GetHeriWidth(selectArea.PixelWidth);
            selectArea.PixelHeight = GetHeriHight(selectArea.PixelHeight);
            hWDisplaySubPixelParameter.SelectArea = selectArea;          
            

            //间隔行数(检测区域)
            var checkboardSize = hWDisplaySubPixelParameter.CheckerboardSize;
            checkboardSize.Width = GetHeriWidth(checkboardSize.Width);
            checkboardSize.Height = GetHeriHight(checkboardSize.Height);
            hWDisplaySubPixelParameter.CheckerboardSize = checkboardSize;

            var checkboardAreaNormal = hWDisplaySubPixelParameter.CheckerboardAreaNormal;
            checkboardAreaNormal.AreaWidth = GetHeriWidth(checkboardAreaNormal.AreaWidth);
            checkboardAreaNormal.AreaHeight = GetHeriHight(checkboardAreaNormal.AreaHeight);
            hWDisplaySubPixelParameter.CheckerboardAreaNormal = checkboardAreaNormal;

            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏4灯还原信息（四灯）完毕");
            return hWDisplaySubPixelParameter;
        }

        #endregion
   

        #region 子模式灯亮信息转HeroLED屏信息
        /// <summary>
        /// Every length maps to twice as many units in the four-light layout, so 100 becomes 200.
        /// Used for widths, column starts and X intervals.
        /// </summary>
        private int GetHeriWidth(int heroW)
        {
            return heroW * 2;
        }
        /// <summary>
        /// Height counterpart with the same arithmetic, used for row starts, heights and Y
        /// intervals.
        /// </summary>
        private int GetHeriHight(int heroH)
        {
            return heroH * 2;
        }

        /// <summary>
        /// 扫描板的最大Rect转还原的
        /// </summary>
        /// <param name="heroRec"></param>
        /// <returns></returns>
        private Rectangle GetHeroRect(Rectangle heroRec)
        {
            // All four fields are doubled with no light offset: (3, 4, 10, 5) becomes (6, 8, 20,
            // 10).
            return new Rectangle(heroRec.X*2,heroRec.Y*2,heroRec.Width*2,heroRec.Height*2);
        }

        /// <summary>
        /// 获取亮灯点的坐标
        /// </summary>
        /// <param name="heroLoc"></param>
        /// <param name="signLoc"></param>
        /// <returns></returns>
        private Point GetHeroLightPos(Point heroLoc, Sub_RGGBLightingLoc signLoc)
        {
            // Starts from the unscaled point, which is returned unchanged if signLoc is none of
            // the four cases. For (5, 7): Loc1 gives (10, 14), Loc2 gives (11, 14), Loc3 gives
            // (10, 15) and Loc4 gives (11, 15).
            Point retLoc = heroLoc;
            switch (signLoc)
            {
                case Sub_RGGBLightingLoc.Loc1:
                    retLoc = new Point(heroLoc.X * 2, heroLoc.Y * 2);
                    break;
                case Sub_RGGBLightingLoc.Loc2:
                    retLoc = new Point(heroLoc.X * 2 + 1, heroLoc.Y * 2);
                    break;
                case Sub_RGGBLightingLoc.Loc3:
                    retLoc = new Point(heroLoc.X * 2, heroLoc.Y * 2 + 1);
                    break;
                case Sub_RGGBLightingLoc.Loc4:
                    retLoc = new Point(heroLoc.X * 2 + 1, heroLoc.Y * 2 + 1);
                    break;
            }
            return retLoc;
        }

        /// <summary>
        /// 获取亮灯的LED灯位置（四灯）
        /// </summary>
        /// <param name="signColor"></param>
        /// <param name="sT_SubPixInfo"></param>
        /// <returns></returns>
        private Sub_RGGBLightingLoc GetLightingLoc(RGBLighting signColor, ST_SubPixInfo sT_SubPixInfo)
        {
            // Loc1 is kept when the layout is none of the four checked below or the colour is not
            // R, G or B.
            Sub_RGGBLightingLoc retLoc = Sub_RGGBLightingLoc.Loc1;
            // RGGB: red goes to Loc1 and blue to Loc4. Green goes to Loc2 when SubPixLightLoc is
            // En_Loc2, otherwise to Loc3.
            if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.RGGB)
            {
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc1;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc2)
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc2;
                        }
                        else
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc3;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc4;
                        break;
                }
            }
            else if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.BGGR)//RGRB
            {
                // BGGR: red and blue swap corners compared with RGGB (red Loc4, blue Loc1), and
                // green keeps the Loc2/Loc3 choice.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc4;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc2)
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc2;
                        }
                        else
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc3;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc1;
                        break;
                }
            }
            else if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.GBRG)//GBGR
            {
                // GBRG: red goes to Loc3 and blue to Loc2. Green uses the other diagonal: Loc1 for
                // En_Loc2, otherwise Loc4.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc3;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc2)
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc1;
                        }
                        else
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc4;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc2;
                        break;
                }
            }
            else if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.GRBG)//BGBR
            {
                // GRBG: red goes to Loc2 and blue to Loc3. Green uses Loc1 for En_Loc2, otherwise
                // Loc4.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc2;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc2)
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc1;
                        }
                        else
                        {
                            retLoc = Sub_RGGBLightingLoc.Loc4;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        retLoc = Sub_RGGBLightingLoc.Loc3;
                        break;
                }
            }
            return retLoc;
        }

    }
    #endregion

}
