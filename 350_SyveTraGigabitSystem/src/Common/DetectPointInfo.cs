namespace SyveTra.GigabitSystem.Common
{
    using System.Drawing;

    /// <summary>
    /// 说明：侦测点故障信息
    /// </summary>
    public class DetectPointInfo
    {

        /// <summary>
        /// 侦测点的坐标
        /// </summary>
        private Point _location;

        /// <summary>
        /// 侦测点的坐标
        /// </summary>
        public Point Location
        {
            // Defaults to (0,0). Point is a value type, so callers get a copy and must assign a
            // whole new point to move it.
            get { return _location; }
            set { _location = value; }
        }


        /// <summary>
        /// 红色点是否故障
        /// </summary>
        private bool _isRedAPointFault;

        /// <summary>
        /// 红色点是否故障
        /// </summary>
        public bool IsRedAPointFault
        {
            get { return _isRedAPointFault; }
            set { _isRedAPointFault = value; }
        }

        /// <summary>
        /// 绿色点是否故障
        /// </summary>
        private bool _isGreenPointFault;

        /// <summary>
        /// 绿色点是否故障
        /// </summary>
        public bool IsGreenPointFault
        {
            get { return _isGreenPointFault; }
            set { _isGreenPointFault = value; }
        }

        /// <summary>
        /// 蓝色点是否故障
        /// </summary>
        private bool _isBluePointFault;

        /// <summary>
        /// 蓝色点是否故障
        /// </summary>

        public bool IsBluePointFault
        {
            get { return _isBluePointFault; }
            set { _isBluePointFault = value; }
        }

        /// <summary>
        /// 第二点B是否故障
        /// </summary>
        private bool _isRedBPointFalut;

        /// <summary>
        /// 第二点B是否故障
        /// </summary>
        public bool IsRedBPointFault
        {
            // Backed by _isRedBPointFalut. All four fault flags start false, meaning no fault
            // until a detection result sets them.
            get { return _isRedBPointFalut; }
            set { _isRedBPointFalut = value; }
        }
    }
}
