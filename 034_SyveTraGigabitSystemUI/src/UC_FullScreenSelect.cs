/*
 * Reports a whole LED screen as selected: rather than letting the user pick areas, it lists every
 * scan board of the configured display with its full extent marked. One overload of
 * GetAllSBSelectedAreaInfo walks each screen in the physical display's combined screen list and
 * groups its boards per screen. The other overload walks the single display held in
 * LedDisplayInfo. Each board gets one rectangle covering the whole board and an offset relative to
 * the screen's top-left corner. Callers must set PhysicalDisplayInfo or LedDisplayInfo before
 * calling; otherwise the methods return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FullScreenSelect : UserControl,ISbSelected
    {
        /// <summary>
        /// Read by the list overload and the coordinate method; while it is null both return false.
        /// </summary>
        private ILEDDisplayInfo _ledDisplayInfo = null;
        /// <summary>
        /// Read only by the dictionary overload, which returns false while it is null.
        /// </summary>
        private PhysicalDisplayInfo _physicalDisplayInfo = null;
        /// <summary>
        /// Starts as byte.MaxValue (255) cast to the enum; nothing in this class reads it apart
        /// from the property getter.
        /// </summary>
        protected ScreenOperationMode _screenOperationMode = (ScreenOperationMode)byte.MaxValue;

        [Browsable(false)]
        public ILEDDisplayInfo LedDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        [Browsable(false)]
        public PhysicalDisplayInfo PhysicalDisplayInfo
        {
            get { return _physicalDisplayInfo; }
            set { _physicalDisplayInfo = value; }
        }

        public ScreenOperationMode ScreenOperationMode
        {
            get { return _screenOperationMode; }
            set { _screenOperationMode = value; }
        }
        public UC_FullScreenSelect()
        {
            InitializeComponent();
        }
        /// <summary>
        ///获取SelectedAreaInfo
        /// </summary>
        public bool GetAllSBSelectedAreaInfo(out Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>> sbSelectedAreaInfoList)
        {
            // The out value is set to null before the check, so on a false return the caller gets
            // null rather than an empty dictionary.
            sbSelectedAreaInfoList = null;
            if (_physicalDisplayInfo == null)
            {
                return false;
            }
            sbSelectedAreaInfoList = new Dictionary<LedScreenInfo, List<ScanBoardSelectedAreaInfo>>();

            // Screens are visited in list order, and each contributes at most one dictionary
            // entry.
            foreach (OneScreenInfoOfSupperDisplay  screenInfo in _physicalDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
            {
                int index = screenInfo.ScreenIndex;
                // CurConfigLedInfoIndexDic and LedInfoDic are indexed by the same port name, and
                // the position of ScreenIndex in the first list selects the display in the second.
                // The port name must be a key in both, and the index must be present, or the
                // lookup throws instead of returning false.
                int tmpIndex = _physicalDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(a => a == index);
                var ledDisplayInfo = _physicalDisplayInfo.LedInfoDic[screenInfo.CommPortName][tmpIndex];
                // Board offsets below are board X/Y minus this position. For example, a board at
                // (320,128) on a screen at (64,0) gets offset (256,128).
                Point screenPosition = ledDisplayInfo.GetScreenPosition();
                // Each pass creates a new key object, so whether the merge branch further down is
                // ever reached depends on how LedScreenInfo compares for equality.
                LedScreenInfo key = new LedScreenInfo() { screen = screenInfo, lEDDisplayInfo = ledDisplayInfo };
                List<ScanBoardSelectedAreaInfo> itemList = new List<ScanBoardSelectedAreaInfo>();
                // A display type that matches none of the three branches leaves itemList empty,
                // and the screen is skipped by the count check below.
                if (ledDisplayInfo.Type == LEDDisplyType.COMPLEX)
                {
                    ComplexLEDDisplayInfo complexLEDDisplayInfo = ledDisplayInfo as ComplexLEDDisplayInfo;
                    // Complex displays keep an explicit board list, so its length is the board
                    // count.
                    int i = 0,
                        ScanBoardRegionInfoListCount = complexLEDDisplayInfo.ScanBoardRegionInfoList.Count;
                    for (; i < ScanBoardRegionInfoListCount; ++i)
                    {
                        ScanBoardRegionInfo scanBoardRegionInfo = complexLEDDisplayInfo.ScanBoardRegionInfoList[i];
                        List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                        // The rectangle is in board-local coordinates and spans the whole board; a
                        // 128x64 board gives Rectangle(0,0,128,64).
                        rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                        ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                        itemList.Add(scanBoardSelectedAreaInfo);
                    }
                }
                else if (ledDisplayInfo.Type == LEDDisplyType.UNIFORM)
                {
                    StandardLEDDisplayInfo standardLEDDisplayInfo = ledDisplayInfo as StandardLEDDisplayInfo;
                    int i = 0,
                        scanbdCount = standardLEDDisplayInfo.ScanBoardCols * standardLEDDisplayInfo.ScanBoardRows;
                    for (; i < scanbdCount; ++i)
                    {
                        ScanBoardRegionInfo scanBoardRegionInfo = standardLEDDisplayInfo[i];
                        List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                        rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                        ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                        itemList.Add(scanBoardSelectedAreaInfo);
                    }
                }
                else if (ledDisplayInfo.Type == LEDDisplyType.LAMP)
                {
                    SimpleLEDDisplayInfo simpleLEDDisplayInfo = ledDisplayInfo as SimpleLEDDisplayInfo;
                    int i = 0,
                        scanBdCount = simpleLEDDisplayInfo.ScanBdCols * simpleLEDDisplayInfo.ScanBdRows;
                    for (; i < scanBdCount; ++i)
                    {
                        ScanBoardRegionInfo scanBoardRegionInfo = simpleLEDDisplayInfo[i];
                        List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                        rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                        ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                        itemList.Add(scanBoardSelectedAreaInfo);
                    }
                }
                // itemList is never null here, so only the count matters and screens with no
                // boards are left out.
                if (itemList != null && itemList.Count > 0)
                {
                    if (!sbSelectedAreaInfoList.ContainsKey(key))
                    {
                        sbSelectedAreaInfoList.Add(key, itemList);
                    }
                    else
                    {
                        sbSelectedAreaInfoList[key].AddRange(itemList);
                    }
                }
            }
            // Returns true even when no screen produced any boards, in which case the dictionary
            // is empty.
            return true;
        }

        public bool GetAllSBSelectedAreaInfo(out List<ScanBoardSelectedAreaInfo> sbSelectedAreaInfoList)
        {
            // As in the other overload, callers get null on false and a new list on true.
            sbSelectedAreaInfoList = null;
            if (_ledDisplayInfo == null)
            {
                return false;
            }
            sbSelectedAreaInfoList = new List<ScanBoardSelectedAreaInfo>();

            // All boards in this overload share one screen origin, taken once before the type
            // branches.
            Point screenPosition = _ledDisplayInfo.GetScreenPosition();

            //1.异形
            if (_ledDisplayInfo.Type == LEDDisplyType.COMPLEX)
            {
                ComplexLEDDisplayInfo complexLEDDisplayInfo = _ledDisplayInfo as ComplexLEDDisplayInfo;
                int i = 0,
                    ScanBoardRegionInfoListCount = complexLEDDisplayInfo.ScanBoardRegionInfoList.Count;
                for (; i < ScanBoardRegionInfoListCount; ++i)
                {
                    ScanBoardRegionInfo scanBoardRegionInfo = complexLEDDisplayInfo.ScanBoardRegionInfoList[i];
                    List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                    rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                    ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                    sbSelectedAreaInfoList.Add(scanBoardSelectedAreaInfo);
                }
            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.UNIFORM)
            {
                StandardLEDDisplayInfo standardLEDDisplayInfo = _ledDisplayInfo as StandardLEDDisplayInfo;
                int i = 0,
                    count = standardLEDDisplayInfo.ScanBoardCols * standardLEDDisplayInfo.ScanBoardRows;
                for (; i < count; ++i)
                {
                    var info = standardLEDDisplayInfo[i];
                    // Boards whose SenderIndex is 255 are left out of this overload only; the
                    // per-screen overload includes them.
                    if (info.SenderIndex == 255) continue;
                    ScanBoardRegionInfo scanBoardRegionInfo = info;
                    List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                    rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                    ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                    sbSelectedAreaInfoList.Add(scanBoardSelectedAreaInfo);
                }
            }
            else if (_ledDisplayInfo.Type == LEDDisplyType.LAMP)
            {
                SimpleLEDDisplayInfo simpleLEDDisplayInfo = _ledDisplayInfo as SimpleLEDDisplayInfo;
                // Lamp boards are enumerated in grid order by column-times-rows, with no filter on
                // SenderIndex.
                int i = 0,
                    scanBdCount = simpleLEDDisplayInfo.ScanBdCols * simpleLEDDisplayInfo.ScanBdRows;
                for (; i < scanBdCount; ++i)
                {
                    ScanBoardRegionInfo scanBoardRegionInfo = simpleLEDDisplayInfo[i];
                    List<System.Drawing.Rectangle> rectangleList = new List<Rectangle>();
                    rectangleList.Add(new Rectangle(0, 0, scanBoardRegionInfo.Width, scanBoardRegionInfo.Height));
                    ScanBoardSelectedAreaInfo scanBoardSelectedAreaInfo = new ScanBoardSelectedAreaInfo(scanBoardRegionInfo, rectangleList, new Point(scanBoardRegionInfo.X - screenPosition.X, scanBoardRegionInfo.Y - screenPosition.Y));
                    sbSelectedAreaInfoList.Add(scanBoardSelectedAreaInfo);
                }
            }
            // True with an empty list is possible when the type matches no branch or every uniform
            // board was skipped.
            return true;
        }

        /// <summary>
        /// Gives the whole screen's bounding box instead of per-board areas. On false, both outputs
        /// stay at their zero defaults.
        /// </summary>
        public bool GetAllSBSelectedAreaCoordinate(out Point selectPoint, out Size selectSize)
        {
            selectPoint = new Point();
            selectSize = new Size();
            if (_ledDisplayInfo == null)
            {
                return false;
            }
          
            selectPoint = _ledDisplayInfo.GetScreenPosition();
            selectSize = _ledDisplayInfo.GetScreenSize();
            
            return true;
        }
    }
}
