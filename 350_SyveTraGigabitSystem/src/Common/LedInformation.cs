/*
 * Plain data records about display hardware. They hold per-key hardware summaries with two
 * completion results, per-point fault flags for four colour channels, and the area a sender covers
 * with its scanner regions. The types only store values; nothing here checks them or links them to
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    // 硬件基本信息录入
    #region 基本硬件信息
    [Serializable]
    public class AllCOMHWBaseInfo
    {
        /// <summary>
        /// The dictionary starts empty rather than null, so callers can add entries at once; the
        /// setter replaces the whole dictionary.
        /// </summary>
        private SerializableDictionary<string, OneCOMHWBaseInfo> _allInfoDict = new SerializableDictionary<string, OneCOMHWBaseInfo>();
        public SerializableDictionary<string, OneCOMHWBaseInfo> AllInfoDict
        {
            get { return _allInfoDict; }
            set { _allInfoDict = value; }
        }
    }

    [Serializable]
    public class OneCOMHWBaseInfo
    {
        /// <summary>
        /// Both result fields start as OK, so a new record reports success until something sets
        /// otherwise.
        /// </summary>
        private CommonInfoCompeleteResult _displayResult = CommonInfoCompeleteResult.OK;
        public CommonInfoCompeleteResult DisplayResult
        {
            get { return _displayResult; }
            set { _displayResult = value; }
        }

        private CommonInfoCompeleteResult _reduResult = CommonInfoCompeleteResult.OK;
        public CommonInfoCompeleteResult ReduResult
        {
            get { return _reduResult; }
            set { _reduResult = value;}
        }

        /// <summary>
        /// This list, the DVI port info and the redundancy list below all start null, so readers
        /// must check before using them; FirstSenderSN starts as an empty string instead.
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList = null;
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
            set { _ledDisplayInfoList = value; }
        }

        private GraphicsDVIPortInfo _graphicsDviInfo = null;
        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get { return _graphicsDviInfo; }
            set { _graphicsDviInfo = value; }
        }

        private List<SenderRedundancyInfo> _reduInfoList = null;
        public List<SenderRedundancyInfo> ReduInfoList
        {
            get { return _reduInfoList; }
            set { _reduInfoList = value; }
        }

        private string _firstSenderSN = "";
        public string FirstSenderSN
        {
            get { return _firstSenderSN; }
            set { _firstSenderSN = value; }
        }
    }
    #endregion

    public class DetectPointInfo
    {
        /// <summary>
        /// Each flag marks one channel at the point as faulty, and all of them start false. Red has
        /// two separate flags, A and B.
        /// </summary>
        private bool _isRedAPointFault = false;
        private bool _isGreenPointFault = false;
        private bool _isBluePointFault = false;
        private bool _isRedBPointFalut = false;

        private Point _location;
        public Point Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public bool IsRedAPointFault
        {
            get { return _isRedAPointFault; }
            set { _isRedAPointFault = value; }
        }

        public bool IsGreenPointFault
        {
            get { return _isGreenPointFault; }
            set { _isGreenPointFault = value; }
        }

        public bool IsBluePointFault
        {
            get { return _isBluePointFault; }
            set { _isBluePointFault = value; }
        }

        public bool IsRedBPointFault
        {
            get { return _isRedBPointFalut; }
            set { _isRedBPointFalut = value; }
        }
    }

    #region 发送卡的面积信息
    public class SenderAreaInformation
    {
        public byte SenderIndex
        {
            get;
            set;
        }

        public Rectangle SenderArea
        {
            get;
            set;
        }

        public Point ScreenOffset
        {
            get;
            set;
        }

        /// <summary>
        /// This auto-property has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<ScanBoardRegionInfo> ScannerRegionList//此发送卡带载的所有扫描板区域信息
        {
            get;
            set;
        }
    }
    #endregion
}
