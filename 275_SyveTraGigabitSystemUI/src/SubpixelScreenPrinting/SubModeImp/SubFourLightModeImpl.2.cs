/*
 * Converts sub-pixel screen-printing parameters given in whole-pixel units into coordinates on a
 * grid where each pixel is a 2x2 cell of four lights. Dot-pattern requests pick the lit colour
 * from the brightness values, map that colour and the panel's light layout to one of the four cell
 * slots, and move the position into that slot. Intervals and the display rectangle are doubled.
 * Chessboard requests double the selection area, square size and area size. The light-mode-2 entry
 * points throw NotSupportedException, so callers must use light mode 1 for this four-light mode.
 */
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp
{
    /// <summary>
    /// Four-light variant of SubLightModeBase; it keeps no state, and each call edits the parameter
    /// it receives and hands it back.
    /// </summary>
    internal class SubFourLightModeImpl : SubLightModeBase
    {
        /// <summary>
        /// Logs the request, then converts the dot-pattern parameter in place and returns it.
        /// </summary>
        public sealed override HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式信息处理（四灯）");
            return SubPixelParameter_DoWork(hWDisplaySubPixelParameter);
        }
        /// <summary>
        /// Logs the request, then doubles every chessboard dimension and returns the parameter.
        /// </summary>
        public sealed override HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式信息处理（四灯）");
            return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
        }
        /// <summary>
        /// Light mode 2 is refused for both parameter kinds, so any caller reaching these overloads
        /// gets an exception rather than a converted result.
        /// </summary>
        public sealed override HWDisplaySubPixelParameterPattern GetLightMode2Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            throw new NotSupportedException();
        }

        public sealed override HWDisplaySubPixelParameterChessboard GetLightMode2Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Order matters only for the position: the colour and layout must be read before Position
        /// is rewritten, while the interval and rectangle scaling are independent of colour.
        /// </summary>
        private HWDisplaySubPixelParameterPattern SubPixelParameter_DoWork(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            // Red takes priority over green, and green over blue, so a parameter with both red and
            // green set is treated as red; all three at zero gives unknow, which GetLightingLoc
            // leaves at Loc1.
            Func<RGBLighting> colorSign = () =>
            {
                return hWDisplaySubPixelParameter.RedBrightValue != 0 ? RGBLighting.R_Lighting
                    : hWDisplaySubPixelParameter.GreenBrightValue != 0 ? RGBLighting.G_Lighting
                    : hWDisplaySubPixelParameter.BlueBrightValue != 0 ? RGBLighting.B_Lighting : RGBLighting.unknow;
            };
            // Position becomes the top-left light of the pixel's 2x2 cell plus the slot offset,
            // e.g. pixel (3,5) with Loc2 becomes (7,10).
            hWDisplaySubPixelParameter.Position = GetHeroLightPos(hWDisplaySubPixelParameter.Position, GetLightingLoc(colorSign(), hWDisplaySubPixelParameter.ST_SubPixInfo));
            // Spacing between lit points doubles in both axes because each pixel spans two lights
            // per axis, e.g. an X interval of 4 becomes 8.
            hWDisplaySubPixelParameter.IntervalPixelsX = GetHeriWidth(hWDisplaySubPixelParameter.IntervalPixelsX);
            hWDisplaySubPixelParameter.IntervalPixelsY = GetHeriHight(hWDisplaySubPixelParameter.IntervalPixelsY);
            // Every rectangle field is doubled, e.g. (1,2,10,20) becomes (2,4,20,40).
            hWDisplaySubPixelParameter.DisplayRectInfo = GetHeroRect(hWDisplaySubPixelParameter.DisplayRectInfo);
            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素隔点打屏4灯还原信息（四灯）完毕");
            return hWDisplaySubPixelParameter;
        }
        private HWDisplaySubPixelParameterChessboard SubPixelChessboard_DoWork(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            // Each nested value is copied to a local, scaled, then assigned back, so the change
            // reaches the parameter even when the property returns a copy.
            var select = hWDisplaySubPixelParameter.SelectArea;
            select.BegPixelCol = GetHeriWidth(select.BegPixelCol);
            select.BegPixelRow = GetHeriHight(select.BegPixelRow);
            select.PixelWidth = GetHeriWidth(select.PixelWidth);
            select.PixelHeight = GetHeriHight(select.PixelHeight);
            hWDisplaySubPixelParameter.SelectArea = select;

            // The checkerboard square size is doubled per axis, e.g. 5x3 pixels becomes 10x6
            // lights.
            var seezq = hWDisplaySubPixelParameter.CheckerboardSize;
            seezq.Width = GetHeriWidth(seezq.Width);
            seezq.Height = GetHeriHight(seezq.Height);
            hWDisplaySubPixelParameter.CheckerboardSize = seezq;

            // Only the area's width and height are scaled here; any other members of this value
            // are written back unchanged.
            var cen = hWDisplaySubPixelParameter.CheckerboardAreaNormal;
            cen.AreaWidth = GetHeriWidth(cen.AreaWidth);
            cen.AreaHeight = GetHeriHight(cen.AreaHeight);
            hWDisplaySubPixelParameter.CheckerboardAreaNormal = cen;

            SystemLogCtrl.Info("SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏4灯还原信息（四灯）完毕");
            return hWDisplaySubPixelParameter;
        }
        /// <summary>
        /// 亚像素间隔点宽度获取（会打乱范围）
        /// </summary>
        private int GetHeriWidth(int heroW)
        {
            // Doubles a horizontal pixel count into light units, e.g. column 7 becomes 14; the
            // vertical helper does the same for rows.
            return heroW * 2;
        }
        /// <summary>
        ///亚像素间隔点高度获取（会打乱范围）
        /// </summary>
        private int GetHeriHight(int heroH)
        {
            return heroH * 2;
        }
        /// <summary>
        /// 亚像素点显示区域（会打乱范围）
        /// </summary>
        private Rectangle GetHeroRect(Rectangle heroRec)
        {
            // Origin and size are both doubled, so the rectangle starts on the top-left light of
            // its first pixel and covers whole 2x2 cells.
            return new Rectangle(heroRec.X * 2, heroRec.Y * 2, heroRec.Width * 2, heroRec.Height * 2);
        }
        /// <summary>
        /// 获取正确的点亮坐标
        /// </summary>
        private Point GetHeroLightPos(Point heroLoc,Sub_RGGBLightingLoc signLoc)
        {
            // Starting from the unscaled input means a slot value outside Loc1 to Loc4 would
            // return the position unchanged; GetLightingLoc only returns those four.
            Point test = heroLoc;
            switch (signLoc)
            {
                case Sub_RGGBLightingLoc.Loc1:
                    test = new Point(heroLoc.X * 2, heroLoc.Y * 2);
                    break;
                case Sub_RGGBLightingLoc.Loc2:
                    // Slots follow a row-major 2x2 order: Loc1 adds (0,0), Loc2 (1,0), Loc3 (0,1),
                    // Loc4 (1,1). For example, pixel (3,5) at Loc4 becomes (7,11).
                    test = new Point(heroLoc.X * 2 + 1, heroLoc.Y * 2);
                    break;
                case Sub_RGGBLightingLoc.Loc3:
                    test = new Point(heroLoc.X * 2, heroLoc.Y * 2 + 1);
                    break;
                case Sub_RGGBLightingLoc.Loc4:
                    test = new Point(heroLoc.X * 2 + 1, heroLoc.Y * 2 + 1);
                    break;
            }
            return test;
        }
        /// <summary>
        /// Chooses the slot of the lit colour within the 2x2 cell, reading the layout name row by
        /// row as Loc1, Loc2, Loc3, Loc4; green has two slots, and SubPixLightLoc En_Loc1 selects
        /// the first of them.
        /// </summary>
        private Sub_RGGBLightingLoc GetLightingLoc(RGBLighting signColor,ST_SubPixInfo sT_SubPixInfo)
        {
            // Loc1 is returned for an unknown colour or a layout not handled below.
            Sub_RGGBLightingLoc lightingLoc = Sub_RGGBLightingLoc.Loc1;
            if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.RGGB)
            {
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc1;
                        break;
                    case RGBLighting.G_Lighting:
                        // In RGGB, green sits at Loc2 and Loc3, so En_Loc1 picks Loc2 and any
                        // other setting picks Loc3.
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc1)
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc2;
                        }
                        else
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc3;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc4;
                        break;
                    default:
                        break;
                }
            }else if(sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.BGGR)
            {
                // BGGR mirrors RGGB: red and blue swap corners while the green slots stay Loc2 and
                // Loc3.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc4;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc1)
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc2;
                        }
                        else
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc3;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc1;
                        break;
                    default:
                        break;
                }
            } else if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.GRBG)
            {
                // In GRBG, green occupies the diagonal Loc1 and Loc4, with red at Loc2 and blue at
                // Loc3.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc3;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc1)
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc1;
                        }
                        else
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc4;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc2;
                        break;
                    default:
                        break;
                }
            } else if (sT_SubPixInfo.LightPointLayout == SubpixelLightPointLayout.GBRG)
            {
                // GBRG keeps GRBG's green diagonal but swaps red and blue, placing blue at Loc2
                // and red at Loc3.
                switch (signColor)
                {
                    case RGBLighting.R_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc2;
                        break;
                    case RGBLighting.G_Lighting:
                        if (sT_SubPixInfo.SubPixLightLoc == SubPixLightLoc.En_Loc1)
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc1;
                        }
                        else
                        {
                            lightingLoc = Sub_RGGBLightingLoc.Loc4;
                        }
                        break;
                    case RGBLighting.B_Lighting:
                        lightingLoc = Sub_RGGBLightingLoc.Loc3;
                        break;
                    default:
                        break;
                }
            }
            return lightingLoc;
        }
    }
}
