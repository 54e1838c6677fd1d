/*
 * Converts sub-pixel screen-test parameters given in per-light coordinates into stored coordinates
 * for three-light panels, for both single-point pattern tests and chessboard tests. The mode-one
 * and mode-two overrides only log and call the same two workers, which branch on the parameter's
 * own SubpixelLightPointMode, not on which override was called. Light_Three_Mode1 doubles
 * horizontal values, Light_Three_Mode2 doubles vertical values, and any other mode leaves values
 * as they are. Pattern tests also get a position offset chosen from the lit color, the layout and
 * the row or column parity.
 */
using SyveTra.CorrectionProtocol;
using Novc.Platform.DAL.Player.Access;
using SyveTra.GigabitSystem.Log;
using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI.SubpixelScreenPrinting.SubModeImp
{
    /// <summary>
    /// 三灯亚模式类
    /// </summary>
    class SubThreeLightModeImpl : SubLightModeBase
    {
        #region 亚像素逐点打屏模式一、二
        /// <summary>
        /// 亚像素逐点打屏模式一信息处理（三灯）
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">原逐点打屏参数</param>
        /// <returns>处理后的逐点打屏参数</returns>
        public sealed override HWDisplaySubPixelParameterPattern GetLightMode1Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            // Logs, then hands off to the shared pattern worker; GetLightMode2Info does the same,
            // so the scaling axis comes from the parameter's mode field.
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式一信息处理（三灯）");
            return SubPixelParameter_DoWork(hWDisplaySubPixelParameter); ;
        }

        /// <summary>
        /// 亚像素棋盘格打屏模式一信息处理（三灯)
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">原棋盘格打屏参数</param>
        /// <returns>处理后的棋盘格打屏参数</returns>
        public sealed override HWDisplaySubPixelParameterChessboard GetLightMode1Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            // Chessboard counterpart: logs and delegates to the shared chessboard worker.
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式一信息处理（三灯）");
            return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
        }
        /// <summary>
        /// 亚像素打屏模式二信息处理
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">原逐点打屏参数</param>
        /// <returns>处理后的逐点打屏参数</returns>
        public sealed override HWDisplaySubPixelParameterPattern GetLightMode2Info(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素逐点打屏模式二信息处理（三灯）");
            // Same worker as mode one; a parameter whose mode field says Light_Three_Mode1 is
            // still scaled horizontally here.
            return SubPixelParameter_DoWork(hWDisplaySubPixelParameter);
        }

        /// <summary>
        /// 亚像素棋盘格打屏模式二信息处理
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">原亚像素棋盘格打屏参数</param>
        /// <returns>处理后的亚像素棋盘格打屏参数</returns>
        public sealed override HWDisplaySubPixelParameterChessboard GetLightMode2Info(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏模式二信息处理（三灯）");
            return SubPixelChessboard_DoWork(hWDisplaySubPixelParameter);
        }
        #endregion
        /// <summary>
        /// 处理 亚像素逐点打屏参数
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">亚像素逐点打屏参数</param>
        /// <returns>处理后 亚像素逐点打屏参数</returns>
        private HWDisplaySubPixelParameterPattern SubPixelParameter_DoWork(HWDisplaySubPixelParameterPattern hWDisplaySubPixelParameter)
        {
            //亚像素逐点打屏/棋盘格，灯点参数保存
            SubpixelLightPointMode lightPointMode = hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode;
            //亚像素布局参数
            SubpixelLightPointLayout lightPointLayout = hWDisplaySubPixelParameter.ST_SubPixInfo.LightPointLayout;
            // Picks the lit color from the first non-zero brightness in red, green, blue order;
            // for example red 0, green 128, blue 255 gives G_Lighting, and all zero gives unknow,
            // which makes GetHeroLightLoc return false. The position is then mapped with that
            // lone-light flag, and the intervals and display rectangle are scaled on the axis the
            // mode selects.
            Func<RGBLighting> computerColor = () => hWDisplaySubPixelParameter.RedBrightValue != 0 ? RGBLighting.R_Lighting 
                                                                          : hWDisplaySubPixelParameter.GreenBrightValue != 0 ? RGBLighting.G_Lighting 
                                                                          : hWDisplaySubPixelParameter.BlueBrightValue != 0 ? RGBLighting.B_Lighting : RGBLighting.unknow;
            //计算亚像素单点打屏位置（X、Y坐标）
            hWDisplaySubPixelParameter.Position = GetHeroLightPos(hWDisplaySubPixelParameter.Position, GetHeroLightLoc(lightPointLayout, computerColor(), lightPointMode), lightPointMode);

            //计算亚像素 打屏间隔宽度
            hWDisplaySubPixelParameter.IntervalPixelsX = GetHeriWidth(lightPointMode, hWDisplaySubPixelParameter.IntervalPixelsX);
            //计算亚像素 打屏间隔高度
            hWDisplaySubPixelParameter.IntervalPixelsY = GetHeriHight(lightPointMode, hWDisplaySubPixelParameter.IntervalPixelsY);

            //计算亚像素 单点打屏的矩形框
            hWDisplaySubPixelParameter.DisplayRectInfo = GetHeroRect(lightPointMode, hWDisplaySubPixelParameter.DisplayRectInfo);
            // Position, IntervalPixelsX, IntervalPixelsY and DisplayRectInfo are now in stored
            // coordinates; the parameter's other fields are left untouched.
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素隔点打屏3灯还原信息完毕（三灯）");
            return hWDisplaySubPixelParameter;
        }

        /// <summary>
        /// 处理 亚像素棋盘格打屏参数
        /// </summary>
        /// <param name="hWDisplaySubPixelParameter">亚像素棋盘格打屏参数</param>
        /// <returns>处理后 亚像素棋盘格打屏参数</returns>
        private HWDisplaySubPixelParameterChessboard SubPixelChessboard_DoWork(HWDisplaySubPixelParameterChessboard hWDisplaySubPixelParameter)
        {
            //亚像素棋盘格打屏，灯点参数保存            
            SubpixelLightPointMode lightPointMode = hWDisplaySubPixelParameter.ST_SubPixInfo.SubpixelLightPointMode;
            // Each group is read into a local, changed and assigned back, so the update is kept
            // even when the property returns a struct copy. With Light_Three_Mode1, BegPixelCol 10
            // and PixelWidth 4 become 20 and 8 while the row values stay the same.
            SelectArea selectArea = hWDisplaySubPixelParameter.SelectArea;
            selectArea.BegPixelCol = GetHeriWidth(lightPointMode, selectArea.BegPixelCol);
            selectArea.BegPixelRow = GetHeriHight(lightPointMode, selectArea.BegPixelRow);
            selectArea.PixelWidth = GetHeriWidth(lightPointMode, selectArea.PixelWidth);
            selectArea.PixelHeight = GetHeriHight(lightPointMode, selectArea.PixelHeight);
            hWDisplaySubPixelParameter.SelectArea = selectArea;

            // The checkerboard cell size is scaled on the same axis as the select area, so cells
            // keep their proportion to it.
            CheckerboardSize dpi = hWDisplaySubPixelParameter.CheckerboardSize;
            dpi.Width = GetHeriWidth(lightPointMode, dpi.Width);
            dpi.Height = GetHeriHight(lightPointMode, dpi.Height);
            hWDisplaySubPixelParameter.CheckerboardSize = dpi;
            // The normal area's width and height follow the same rule; unlike the pattern worker,
            // no color-based position offset is applied here.
            CheckerboardAreaNormal an = hWDisplaySubPixelParameter.CheckerboardAreaNormal;
            an.AreaWidth = GetHeriWidth(lightPointMode, an.AreaWidth);
            an.AreaHeight = GetHeriHight(lightPointMode, an.AreaHeight);
            hWDisplaySubPixelParameter.CheckerboardAreaNormal = an;
            SystemLogCtrl.Info(@"SubpixelScreenPrinting.SubModeImp》》》亚像素棋盘格打屏3灯还原信息完毕（三灯）");
            return hWDisplaySubPixelParameter;
        }

        /// <summary>
        /// 计算亚像素选中区域打屏存储宽度
        /// </summary>
        /// <param name="lightPointMode">当前打屏亚像素模式</param>
        /// <param name="heroW">亚像素选中区域打屏还原宽度</param>
        /// <returns>亚像素选中区域打屏实际宽度</returns>
        private int GetHeriWidth(SubpixelLightPointMode lightPointMode, int heroW)
        {
            // Only Light_Three_Mode1 doubles the value, so 16 becomes 32; Light_Three_Mode2 and
            // any other mode return it unchanged.
            int GetHeriW = heroW;
            if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)
            {
                GetHeriW = heroW * 2;
            }
            else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)
            {
                GetHeriW = heroW;
            }
            return GetHeriW;
        }

        /// <summary>
        /// 计算亚像素选中区域打屏存储高度
        /// </summary>
        /// <param name="lightPointMode"> 当前打屏亚像素模式</param>
        /// <param name="heroH">独立灯点显示的高度</param>
        /// <returns>亚像素选中区域打屏实际高度</returns>
        private int GetHeriHight(SubpixelLightPointMode lightPointMode, int heroH)
        {
            // Mirror of GetHeriWidth: only Light_Three_Mode2 doubles, so a height of 16 becomes
            // 32, and every other mode returns it unchanged.
            int GetHeriH = heroH;
            if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)
            {
                GetHeriH = heroH;
            }
            else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)
            {
                GetHeriH = heroH * 2;
            }
            return GetHeriH;
        }

        /// <summary>
        /// 获取亚像素打屏矩形框
        /// </summary>
        /// <param name="lightPointMode">当前打屏亚像素模式</param>
        /// <param name="heroRec">独立灯点显示的矩形框</param>
        /// <returns> 亚像素实际打屏矩形框</returns>
        private Rectangle GetHeroRect(SubpixelLightPointMode lightPointMode, Rectangle heroRec)
        {
            // Doubles origin and size on one axis only; with Light_Three_Mode1, (X 3, Y 5, W 4, H
            // 6) becomes (6, 5, 8, 6), with Light_Three_Mode2 it becomes (3, 10, 4, 12), and other
            // modes return it unchanged.
            Rectangle GetHeriRec = heroRec;
            if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)
            {
                GetHeriRec = new Rectangle(heroRec.X * 2, heroRec.Y, heroRec.Width * 2, heroRec.Height);
            }
            else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)
            {
                GetHeriRec = new Rectangle(heroRec.X, heroRec.Y * 2, heroRec.Width, heroRec.Height * 2);
            }
            return GetHeriRec;
        }

        //获取独立亚像素点位置
        //参数：heroLoc:原位置，
        //      is_Lonely:区分该灯是否为独点灯,
        //      lightPointMode：亚像素打屏模式
        private Point GetHeroLightPos(Point heroLoc, bool is_Lonely, SubpixelLightPointMode lightPointMode)
        {
            // Each per-light coordinate on the doubled axis maps to a pair of stored cells, 2n and
            // 2n+1; which one the lone light takes flips with the parity of the other axis, and
            // the non-lone light takes the other cell. Modes other than the two three-light ones
            // return the input.
            Point heroLightPos = heroLoc;
            if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)
            {
                // Mode one: on even rows the lone light goes to 2X+1, so (3, 4) becomes (7, 4); on
                // odd rows it goes to 2X, so (3, 5) becomes (6, 5).
                if (heroLoc.Y % 2 == 0)
                {
                    heroLightPos =
                        is_Lonely
                            ? new Point(heroLoc.X * 2 + 1, heroLoc.Y)
                            : new Point(heroLoc.X * 2, heroLoc.Y);
                }
                else
                {
                    heroLightPos =
                        is_Lonely
                            ? new Point(heroLoc.X * 2, heroLoc.Y)
                            : new Point(heroLoc.X * 2 + 1, heroLoc.Y);
                }
            }
            else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)
            {
                // Mode two, keyed on column parity: on even columns the lone light goes to 2Y, so
                // (4, 3) becomes (4, 6); on odd columns it goes to 2Y+1, so (5, 3) becomes (5, 7).
                if (heroLoc.X % 2 == 0)
                {
                    heroLightPos =
                        is_Lonely
                            ? new Point(heroLoc.X, heroLoc.Y * 2)
                            : new Point(heroLoc.X, heroLoc.Y * 2 + 1);
                }
                else
                {
                    heroLightPos =
                        is_Lonely
                            ? new Point(heroLoc.X, heroLoc.Y * 2 + 1)
                            : new Point(heroLoc.X, heroLoc.Y * 2);
                }
            }
            return heroLightPos;
        }
        /// <summary>
        /// 判断灯的位置
        /// </summary>
        /// <param name="lightPointLayout">灯点布局</param>
        /// <param name="signColor">灯的颜色</param>
        /// <param name="lightPointMode">打屏模式</param>
        /// <returns>该灯是否为独点灯</returns>
        private bool GetHeroLightLoc(SubpixelLightPointLayout lightPointLayout, RGBLighting signColor, SubpixelLightPointMode lightPointMode)
        {
            // A lookup of which layouts make the given color the lone light in each mode; every
            // case not listed returns false, which GetHeroLightPos treats as the non-lone cell.
            RGBLighting colorType = signColor;
            if (colorType == RGBLighting.R_Lighting)///红灯的情况
            {
                if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)//水平亚像素点
                {
                    // Red in mode one: true for layoutGRBR and layoutGBRB.
                    if (lightPointLayout == SubpixelLightPointLayout.layoutGRBR ||
                        lightPointLayout == SubpixelLightPointLayout.layoutGBRB )
                    {
                        return true;
                    }

                    return false;
                }
                else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)//垂直亚像素点
                {
                    // Red in mode two: true for layoutRGBR and layoutRBGB.
                    if (lightPointLayout == SubpixelLightPointLayout.layoutRGBR || //red
                        lightPointLayout == SubpixelLightPointLayout.layoutRBGB )
                    {
                        return true;
                    }

                    return false;
                }
            }
            else if (colorType == RGBLighting.G_Lighting)///绿灯的情况
            {
                if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)//水平亚像素点
                {
                    // Green: layoutBGRG and layoutRGBR in mode one; layoutGRBR and GRBG in mode
                    // two.
                    if (lightPointLayout == SubpixelLightPointLayout.layoutBGRG ||
                        lightPointLayout == SubpixelLightPointLayout.layoutRGBR)
                    {
                        return true;
                    }

                    return false;
                }
                else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)//垂直亚像素点
                {
                    if (lightPointLayout == SubpixelLightPointLayout.layoutGRBR ||
                        lightPointLayout == SubpixelLightPointLayout.GRBG)
                    {
                        return true;
                    }

                    return false;
                }
            }
            else if (colorType == RGBLighting.B_Lighting)///蓝灯的情况
            {
                if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode1)//水平亚像素点
                {
                    // Blue: layoutRBGB and GRBG in mode one; layoutBGRG and layoutGBRB in mode
                    // two.
                    if (lightPointLayout == SubpixelLightPointLayout.layoutRBGB ||
                        lightPointLayout == SubpixelLightPointLayout.GRBG)
                    {
                        return true;
                    }

                    return false;
                }
                else if (lightPointMode == SubpixelLightPointMode.Light_Three_Mode2)//垂直亚像素点
                {
                    if (lightPointLayout == SubpixelLightPointLayout.layoutBGRG ||
                        lightPointLayout == SubpixelLightPointLayout.layoutGBRB)
                    {
                        return true;
                    }

                    return false;
                }
            }
            // Reached for the unknow color or for a mode other than the two three-light modes; the
            // pattern position then takes the non-lone cell.
            return false;
        }        
    }
}
