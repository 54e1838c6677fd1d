using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq.Expressions;
using Nova.Lct.Framework.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.LctCommon;
using SyveTra.Correction.CorrectionCoefAnalysis;

namespace SyveTra.GigabitSystem.UI
{
    partial class CorrectionGlobal
    {
        /// <summary>
        /// Fills the gray-level header from the first area and adds one entry per area to both
        /// coefficient sets, with null coefficient data. Returns 0 on success, otherwise the
        /// failing result.
        /// </summary>
        public static int GetMultiLayerCorrectionCoefsFromFileNew(string dirPath,
            ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
            ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            // The database stays open for the whole loop. A failure breaks out of the loop, not
            // the method, so the CloseDB after the loop still runs.
            if (IsV4DB)
            {
                CorrectionV4DBOperation.OpenDB(dirPath);
            }


            int result = -1;
            ushort screenStartX = 0;
            ushort screenStartY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenStartX = ledScreenInfo.screen.ScreenX;
                screenStartY = ledScreenInfo.screen.ScreenY;
            }
            // Start is the first area's board position plus its rectangle offset, relative to the
            // screen; the screen start is not added. The list must hold at least one area, each
            // with a rectangle at index 0, or this throws.
            commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;


            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = multiLayerBrightCoef.Width = t.Item1;
            commonCorrectionCoef.Height = multiLayerBrightCoef.Height = t.Item2;

            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();

            // With regional upload the offset is the first area's absolute position, so file reads
            // are made relative to the selection. For example, screen start 100, board at 64 and
            // rect at 8 give an offset of 172. The first area then reads at x 0, and a board at
            // 128 with its rect at 0 reads at 56. Without regional upload the offset is zero and
            // reads use absolute screen coordinates (172 for that first area).
            Point screenOffset = IsRegionalUpload
                ? new Point(screenStartX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X,
                    screenStartY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y)
                : new Point(0, 0);
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selArea = selectScanbdAreaInfos[i];
                // Gray-level layer data is read once, from the first area, and shared by the whole
                // selection. The coefficient arrays read here are discarded, so every entry below
                // carries geometry with null data.
                if (i == 0)
                {
                    int[] grayScaleList;
                    byte[] grayIntervalList;
                    if (IsV4DB)
                    {
                        int[] dynamicGrayScaleList;
                        byte[] dynamicGrayIntervalList;
                        int trueLayerCount;
                        // The dynamic gray lists are not used by this method.
                        result = CorrectionV4DBOperation.GetLayerInterval(CurrentScreenOrCabID, out grayScaleList, out grayIntervalList,
                            out dynamicGrayScaleList, out dynamicGrayIntervalList, out trueLayerCount) ? 0 : -1;
                    }
                    else
                    {
                        byte[] mutiCoef;
                        short[] bright;

                        result = new MultiLayerCorrectionFileOperate.CoefFileOperate()
                        .ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, screenStartX + selArea.SelectedSbPosInScreen.X + selArea.SelectedRectInSB[0].X - screenOffset.X,
                               screenStartY + selArea.SelectedSbPosInScreen.Y + selArea.SelectedRectInSB[0].Y - screenOffset.Y,
                               selArea.SelectedRectInSB[0].Width, selArea.SelectedRectInSB[0].Height,
                               out grayScaleList, out grayIntervalList, out mutiCoef, out bright);
                    }
                    // result is set only for the first area, so it alone decides the return value.
                    // A failed first read stops the loop before any area is added.
                    if (result != 0)
                    {
                        break;
                    }
                    multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader
                    {
                        GrayScaleList = Array.ConvertAll(grayScaleList, CommonHelper.IntSwitchToUint),
                        GrayIntervalList = grayIntervalList,
                    };
                }
                // Only the first rectangle of each area is used.
                var mtLayerCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, null, null);
                multiLayerBrightCoef.Coefs.Add(mtLayerCoef);

                var cmCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, null, null);
                commonCorrectionCoef.Coefs.Add(cmCoef);
            }
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;

            if (IsV4DB)
            {
                CorrectionV4DBOperation.CloseDB();
            }

            return result;
        }

        /// <summary>
        /// Fills the dynamic header from the V4 database for CurrentScreenOrCabID; the coefficient
        /// entries carry geometry only. Returns 0 or -1.
        /// </summary>
        public static int GetDynamicCorrectionCoefsFromFileNew(string dirPath,
            ref DynamicAreaCoefFileHeader dynamicAreaCoefFileHeader,
            ref DynamicCorrectionCoef dynamicCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            int result = -1;
            commonCorrectionCoef.StartX = dynamicCoef.StartX =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = dynamicCoef.StartY =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;
            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = dynamicCoef.Width = t.Item1;
            commonCorrectionCoef.Height = dynamicCoef.Height = t.Item2;

            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            dynamicCoef.Coefs = new List<SelectedAreaCoefs>();

            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selArea = selectScanbdAreaInfos[i];
                if (i == 0)
                {
                    int[] grayScaleListMultiLayer = null;
                    byte[] grayIntervalListMultiLayer = null;

                    int[] grayScaleListDynamic = null;
                    byte[] grayIntervalListDynamic = null;

                    int trueLayerCount = 0;
                    CommonDBInfo entityLayer = null;
                    if (IsV4DB)
                    {
                        CorrectionV4DBOperation.OpenDB(dirPath);
                        // GetDBInfo runs only when GetLayerInterval succeeds, because &&
                        // short-circuits.
                        result = CorrectionV4DBOperation.GetLayerInterval(CurrentScreenOrCabID,
                               out grayScaleListMultiLayer, out grayIntervalListMultiLayer,
                               out grayScaleListDynamic, out grayIntervalListDynamic,
                               out trueLayerCount) && CorrectionV4DBOperation.GetDBInfo(out entityLayer, CurrentScreenOrCabID) ? 0 : -1;
                    }
                    else
                    {
                        // Without the V4 database there is no source for dynamic data, so this
                        // method always returns -1 in that case.
                        result = -1;
                    }

                    // Accept only a successful read that has a DB record and a layer count from 0
                    // to 3, because that count is cast straight to CorrectionColorMode below. Any
                    // other case leaves the header as passed in and the coefficient lists empty,
                    // and returns -1.
                    if (!(entityLayer != null && trueLayerCount <= 3 && trueLayerCount >= 0 && result == 0))
                    {
                        result = -1;
                        break;
                    }
                    dynamicAreaCoefFileHeader = new DynamicAreaCoefFileHeader
                    {
                        MultiLayerNumber = entityLayer.LayerIntervalLen,
                        DynamicNumber = entityLayer.SelfLayerIntervalLen,
                        GrayScaleListMultiLayer = grayScaleListMultiLayer == null ? null : Array.ConvertAll(grayScaleListMultiLayer, CommonHelper.IntSwitchToUint),//灰度区间列表
                        GrayIntervalListMultiLayer = grayIntervalListMultiLayer,

                        GrayScaleListDynamic = grayScaleListDynamic == null ? null : Array.ConvertAll(grayScaleListDynamic, CommonHelper.IntSwitchToUint),//灰度区间列表
                        GrayIntervalListDynamic = grayIntervalListDynamic,
                        DynamicCorrectionColorMode = (CorrectionColorMode)trueLayerCount,
                    };
                }

                var dyCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, null, null);
                dynamicCoef.Coefs.Add(dyCoef);

                var cmCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, null, null);
                commonCorrectionCoef.Coefs.Add(cmCoef);
            }

            commonCorrectionCoef.LedScreenInfo = dynamicCoef.LedScreenInfo = ledScreenInfo;

            if (IsV4DB)
            {
                CorrectionV4DBOperation.CloseDB();
            }
            return result;
        }

        /// <summary>
        /// Reads each board's coefficients from the cabinet database selected by its MrvID. Unlike
        /// the file readers, it does not set StartX, StartY, Width or Height.
        /// </summary>
        public static bool GetMultiLayerCorrectionCoefsForCabinet(Dictionary<string, string> cabinetNamePathDic,
            ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
            ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            bool readSucceed = false;
            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();
            var tmpFileName = String.Empty;
            var lastTempFileName = String.Empty;
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var sb = selectScanbdAreaInfos[i].ScanBoardInfo;
                if (String.IsNullOrEmpty(tmpFileName))
                {
                    //第一次读取bin文件时必将切换tempFileName
                    lastTempFileName = tmpFileName;
                }
                // Every board's MrvID must be a key in cabinetNamePathDic, otherwise the indexer
                // throws KeyNotFoundException.
                tmpFileName = cabinetNamePathDic[sb.MrvID];
                if (i == 0)
                {
                    // The first area always opens its cabinet database. Later areas close it and
                    // reopen when tmpFileName differs from lastTempFileName.
                    CorrectionV4DBOperation.OpenDB(tmpFileName);
                }
                else
                {
                    if (!tmpFileName.Equals(lastTempFileName))
                    {
                        //读取数据库过程中不能进行打开/关闭数据库操作，否则会导致HOLD
                        CorrectionV4DBOperation.CloseDB();
                        CorrectionV4DBOperation.OpenDB(tmpFileName);
                    }
                }
                var selArea = selectScanbdAreaInfos[i];
                if (i == 0)
                {
                    int[] trueGrayScaleList;
                    byte[] trueGrayIntervalList;
                    int[] grayScaleList;
                    byte[] grayIntervalList;
                    int trueLayerCount;
                    // The layer header is taken from the first cabinet only and applied to the
                    // whole selection.
                    readSucceed = CorrectionV4DBOperation.GetLayerInterval(sb.MrvID, out grayScaleList,
                        out grayIntervalList, out trueGrayScaleList, out trueGrayIntervalList, out trueLayerCount);
                    // Each failure path closes the database before breaking, because nothing after
                    // the loop closes it. Areas added earlier stay in the Coefs lists.
                    if (!readSucceed)
                    {
                        CorrectionV4DBOperation.CloseDB();
                        break;
                    }

                    multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader
                    {
                        GrayScaleList = Array.ConvertAll(grayScaleList, CommonHelper.IntSwitchToUint),
                        GrayIntervalList = grayIntervalList,
                    };
                }

                ushort[] mutiCoef;

                // Reads start at the cabinet's origin (0, 0). Only the rectangle's size is used
                // here, not its X or Y inside the board.
                readSucceed = CorrectionV4DBOperation.ReadCoefs(sb.MrvID, CoefType2.MultiLayerBrightCorrection, 0, 0, selArea.SelectedRectInSB[0].Width,
                    selArea.SelectedRectInSB[0].Height, out mutiCoef);
                if (!readSucceed)
                {
                    CorrectionV4DBOperation.CloseDB();
                    break;
                }

                ushort[] bright;

                readSucceed = CorrectionV4DBOperation.ReadCoefs(sb.MrvID, CoefType2.CommonCorrection, 0, 0, selArea.SelectedRectInSB[0].Width,
                    selArea.SelectedRectInSB[0].Height, out bright);
                if (!readSucceed)
                {
                    CorrectionV4DBOperation.CloseDB();
                    break;
                }

                // Multi-layer coefficients go to multiLayerBrightCoef and plain brightness to
                // commonCorrectionCoef, one entry each per area, in the same order.
                var mtLayerCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, mutiCoef, null);
                multiLayerBrightCoef.Coefs.Add(mtLayerCoef);

                var cmCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, bright, null);
                commonCorrectionCoef.Coefs.Add(cmCoef);

                // On success the database is closed after the last area. With an empty list
                // nothing is opened, and false is returned.
                if (i == selectScanbdAreaInfos.Count - 1)
                {
                    CorrectionV4DBOperation.CloseDB();
                }
            }
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;

            return readSucceed;
        }

        /// <summary>
        /// Reads gray info and coefficients for every area from the file, and builds the header
        /// from the first area. Stops at the first nonzero result, which is returned.
        /// </summary>
        public static int GetMultiLayerCorrectionCoefsFromFile(string dirPath,
            ref MultiLayerAreaCoefFileHeader multiLayerAreaCoefFileHeader,
            ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            
            int result = -1;
            ushort screenStartX = 0;
            ushort screenStartY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenStartX = ledScreenInfo.screen.ScreenX;
                screenStartY = ledScreenInfo.screen.ScreenY;
            }
            commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = multiLayerBrightCoef.Width = t.Item1;
            commonCorrectionCoef.Height = multiLayerBrightCoef.Height = t.Item2;

            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();

            Point screenOffset = IsRegionalUpload
                ? new Point(screenStartX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X,
                    screenStartY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y)
                : new Point(0, 0);
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selArea = selectScanbdAreaInfos[i];
                int[] grayScaleList;
                byte[] grayIntervalList;
                byte[] mutiCoef;
                short[] bright;

                result = new MultiLayerCorrectionFileOperate.CoefFileOperate()
                    .ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, screenStartX + selArea.SelectedSbPosInScreen.X + selArea.SelectedRectInSB[0].X - screenOffset.X,
                        screenStartY + selArea.SelectedSbPosInScreen.Y + selArea.SelectedRectInSB[0].Y - screenOffset.Y,
                        selArea.SelectedRectInSB[0].Width, selArea.SelectedRectInSB[0].Height,
                        out grayScaleList, out grayIntervalList, out mutiCoef, out bright);
                if (result != 0)
                {
                    break;
                }
                if (i == 0)
                {
                    multiLayerAreaCoefFileHeader = new MultiLayerAreaCoefFileHeader
                    {
                        GrayScaleList = Array.ConvertAll(grayScaleList, CommonHelper.IntSwitchToUint),
                        GrayIntervalList = grayIntervalList,
                    };
                }

                // Null arrays stay null. Otherwise the byte data is turned into ushort values, and
                // the signed brightness is switched to ushort below.
                var mtLayerCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, mutiCoef == null ? null : CommonHelper.ByteArrayToUshortArray(mutiCoef), null);
                multiLayerBrightCoef.Coefs.Add(mtLayerCoef);

                var cmCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, bright == null ? null : Array.ConvertAll(bright, CommonHelper.ShortSwitchToUshort), null);
                commonCorrectionCoef.Coefs.Add(cmCoef);
            }
            // LedScreenInfo is assigned even when the loop stopped on a failed read.
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;
            return result;
        }

        /// <summary>
        /// Same as the overload above, but with no header output; the gray info read from the file
        /// is dropped.
        /// </summary>
        public static int GetMultiLayerCorrectionCoefsFromFile(string dirPath,
            ref MultiLayerBrightCorrectionCoef multiLayerBrightCoef,
            ref CommonCorrectionCoef commonCorrectionCoef,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo = null)
        {
            int result = -1;
            ushort screenStartX = 0;
            ushort screenStartY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenStartX = ledScreenInfo.screen.ScreenX;
                screenStartY = ledScreenInfo.screen.ScreenY;
            }
            commonCorrectionCoef.StartX = multiLayerBrightCoef.StartX =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrectionCoef.StartY = multiLayerBrightCoef.StartY =
                selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrectionCoef.Width = multiLayerBrightCoef.Width = t.Item1;
            commonCorrectionCoef.Height = multiLayerBrightCoef.Height = t.Item2;

            commonCorrectionCoef.Coefs = new List<SelectedAreaCoefs>();
            multiLayerBrightCoef.Coefs = new List<SelectedAreaCoefs>();

            Point screenOffset = IsRegionalUpload
                ? new Point(screenStartX + selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X,
                    screenStartY + selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y)
                : new Point(0, 0);
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var selArea = selectScanbdAreaInfos[i];
                int[] grayScaleList;
                byte[] grayIntervalList;
                byte[] mutiCoef;
                short[] bright;

                result = new MultiLayerCorrectionFileOperate.CoefFileOperate()
                    .ReadMultiLayerGrayInfoAndCoefsFromFile(dirPath, screenStartX + selArea.SelectedSbPosInScreen.X + selArea.SelectedRectInSB[0].X - screenOffset.X,
                        screenStartY + selArea.SelectedSbPosInScreen.Y + selArea.SelectedRectInSB[0].Y - screenOffset.Y,
                        selArea.SelectedRectInSB[0].Width, selArea.SelectedRectInSB[0].Height,
                        out grayScaleList, out grayIntervalList, out mutiCoef, out bright);
                if (result != 0)
                {
                    break;
                }

                var mtLayerCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, mutiCoef == null ? null : CommonHelper.ByteArrayToUshortArray(mutiCoef), null);
                multiLayerBrightCoef.Coefs.Add(mtLayerCoef);

                var cmCoef = new SelectedAreaCoefs(selArea.ScanBoardInfo, selArea.SelectedRectInSB[0],
                    selArea.SelectedSbPosInScreen, bright == null ? null : Array.ConvertAll(bright, CommonHelper.ShortSwitchToUshort), null);
                commonCorrectionCoef.Coefs.Add(cmCoef);
            }
            commonCorrectionCoef.LedScreenInfo = multiLayerBrightCoef.LedScreenInfo = ledScreenInfo;
            return result;
        }

        /// <summary>
        /// Builds a BaseCoef of coefType by reading each area through readAreaCoefFromFile.
        /// </summary>
#if CORRECTIONGLOBAL_COPY // repeats members that CorrectionGlobal.AreaCoefFiles.cs holds fuller
        internal static BaseCoef GetCoefsFromAreaFile(string filePath,
            CoefType2 coefType,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo, CorrectionDelegate.ReadAreaCoefFromFile readAreaCoefFromFile)
        {
            ushort screenStartX = 0;
            ushort screenStartY = 0;
            if (ledScreenInfo != null && ledScreenInfo.screen != null)
            {
                screenStartX = ledScreenInfo.screen.ScreenX;
                screenStartY = ledScreenInfo.screen.ScreenY;
            }
            var commonCorrection = new BaseCoef(coefType);
            commonCorrection.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrection.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrection.Width = t.Item1;
            commonCorrection.Height = t.Item2;

            commonCorrection.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var item = selectScanbdAreaInfos[i];
                ushort[] bright = null;
                // Coordinates include the screen start, so the file is addressed by absolute
                // screen position; no regional offset is subtracted.
                readAreaCoefFromFile.Invoke(filePath,
                    screenStartX + item.SelectedSbPosInScreen.X + item.SelectedRectInSB[0].X,
                    screenStartY + item.SelectedSbPosInScreen.Y + item.SelectedRectInSB[0].Y,
                    item.SelectedRectInSB[0].Width, item.SelectedRectInSB[0].Height, out bright);
                var second = new SelectedAreaCoefs(item.ScanBoardInfo, item.SelectedRectInSB[0],
                    item.SelectedSbPosInScreen, bright, null);
                commonCorrection.Coefs.Add(second);
            }
            commonCorrection.LedScreenInfo = ledScreenInfo;
            return commonCorrection;
        }

        /// <summary>
        /// Builds a BaseCoef holding geometry only; every entry's coefficient array is null.
        /// </summary>
        internal static BaseCoef GetCoefsFromAreaFileNew( CoefType2 coefType,
            List<ScanBoardSelectedAreaInfo> selectScanbdAreaInfos, LedScreenInfo ledScreenInfo)
        {
           
            var commonCorrection = new BaseCoef(coefType);
            commonCorrection.StartX = selectScanbdAreaInfos[0].SelectedSbPosInScreen.X + selectScanbdAreaInfos[0].SelectedRectInSB[0].X;
            commonCorrection.StartY = selectScanbdAreaInfos[0].SelectedSbPosInScreen.Y + selectScanbdAreaInfos[0].SelectedRectInSB[0].Y;

            var t = GetSelectAreaWidthAndHeight(selectScanbdAreaInfos);
            commonCorrection.Width = t.Item1;
            commonCorrection.Height = t.Item2;

            commonCorrection.Coefs = new List<SelectedAreaCoefs>();
            for (int i = 0; i < selectScanbdAreaInfos.Count; i++)
            {
                var second = new SelectedAreaCoefs(selectScanbdAreaInfos[i].ScanBoardInfo,
                    selectScanbdAreaInfos[i].SelectedRectInSB[0],
                    selectScanbdAreaInfos[i].SelectedSbPosInScreen, null, null);
                commonCorrection.Coefs.Add(second);
            }
            commonCorrection.LedScreenInfo = ledScreenInfo;
            return commonCorrection;
        }
#endif
    }
}
