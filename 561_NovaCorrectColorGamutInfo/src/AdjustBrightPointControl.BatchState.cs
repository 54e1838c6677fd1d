/*
 * Holds the state recorded from a previous batch sensor correction so it can be stored and read
 * back. BatchStateData keeps the screen size and origin, the serial port, a screen index, a
 * selected rectangle given by start and size, and a list of GunMeasurementPrecision entries. Each
 * entry pairs a colour label with three float readings. All members are plain get/set wrappers
 * with no validation or logic.
 */
using System;
using System.Xml.Serialization;
using Nova.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    #region 这些类用于记录LCT上一次 传感器校正的状态数据
    /// <summary>
    /// 批量校正状态数据
    /// </summary>
    [Serializable]
    public class BatchStateData
    {
        #region 字段
        /// <summary>
        /// Size and Point are structs, so this field and _allScreenStartPoint are zero-sized at the
        /// origin until set.
        /// </summary>
        private Size _allScreenSize;
        private string _serialPort;
        private int _screenIndex;
        /// <summary>
        /// StartX, StartY, SelectWidth and SelectHeight are stored as given; nothing checks that
        /// they are non-negative or lie inside AllScreenSize.
        /// </summary>
        private int _startX;
        private int _startY;
        private int _selectWidth;
        private int _selectHeight;
        private Point _allScreenStartPoint;
        /// <summary>
        /// Not initialised here, so GunMPrecision is null until a caller assigns a list, and
        /// readers must check before iterating.
        /// </summary>
        private List<GunMeasurementPrecision> _gunMp;

        #endregion
        public Size AllScreenSize
        {
            get { return _allScreenSize; }
            set { _allScreenSize = value; }
        }
        public string SerialPort
        {
            get { return _serialPort; }
            set { _serialPort = value; }
        }
        public int ScreenIndex
        {
            get { return _screenIndex; }
            set { _screenIndex = value; }
        }
        public int StartX
        {
            get { return _startX; }
            set { _startX = value; }
        }
        public int StartY
        {
            get { return _startY; }
            set { _startY = value; }
        }
        public int SelectWidth
        {
            get { return _selectWidth; }
            set { _selectWidth = value; }
        }
        public int SelectHeight
        {
            get { return _selectHeight; }
            set { _selectHeight = value; }
        }
        public Point AllScreenStartPoint
        {
            get { return _allScreenStartPoint; }
            set { _allScreenStartPoint = value; }
        }
        public List<GunMeasurementPrecision> GunMPrecision
        {
            get { return _gunMp; }
            // Stores the caller's list reference itself, so later changes to that list show
            // through this object.
            set { _gunMp = value; }
        }
    }
    /// <summary>
    /// 红绿蓝灰最大等亮度测量值
    /// </summary>
    [Serializable]
    public class GunMeasurementPrecision
    {
        #region 字段
        private float _lum;
        private float _cx;
        private float _cy;
        /// <summary>
        /// Defaults to empty so the parameterless constructor yields a non-null Color, though the
        /// other constructors and the setter still accept null.
        /// </summary>
        private string _color = "";
        #endregion
        /// <summary>
        /// Leaves Lum, Cx and Cy at zero and Color empty.
        /// </summary>
        public GunMeasurementPrecision()
        {
        }
        public GunMeasurementPrecision(string color)
        {
            _color = color;
        }
        public GunMeasurementPrecision(string color, float lum, float cx, float cy)
        {
            _color = color;
            _lum = lum;
            _cx = cx;
            _cy = cy;
        }
        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }
        public float Lum
        {
            get { return _lum; }
            set { _lum = value; }
        }
        public float Cx
        {
            get { return _cx; }
            set { _cx = value; }
        }
        public float Cy
        {
            get { return _cy; }
            set { _cy = value; }
        }
    }
    #endregion
}
