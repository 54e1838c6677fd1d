/*
 * Holds the display state of one module rectangle in the topology view. That state is its current
 * position and size, the initial position and size kept apart from them, and the module's
 * readings: voltage, temperature, work time, production batch and lamp status, each paired with
 * its own visibility flag. Current geometry, readings, flags and the overall alarm level are set
 * through SetProperty. The Init values, the per-reading alarm levels and the bus serial numbers
 * are plain auto-properties. Two computed strings format the initial origin and extent for
 * display.
 */
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.View.Utilities.ViewMode;


namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_ModuleRectViewModel : ViewModelBase
    {
        #region 属性
        /// <summary>
        /// The current geometry fields start at 0, so a new instance is a zero-sized rectangle at
        /// the origin until RectLeft, RectTop, RectWidth and RectHeight are assigned.
        /// </summary>
        private double _rectHeight = 0;
        /// <summary>
        /// 区域的高度
        /// </summary>
        public double RectHeight
        {
            get { return _rectHeight; }
            // The compiler does not check the literal name passed to SetProperty, so when renaming
            // this or any property below, update the string as well or the two fall out of step.
            set { SetProperty(ref _rectHeight, value, "RectHeight"); }
        }


        /// <summary>
        /// 初始化高度
        /// </summary>
        public double InitHeight
        {
            // InitHeight and InitWidth are auto-properties with public setters, stored apart from
            // RectHeight and RectWidth, so changing one pair never updates the other.
            get;
            set;
        }

        public string SmartModuleStartDescription
        {
            get
            {
                // Reads InitLeft and InitTop, not RectLeft and RectTop: InitLeft 0 and InitTop 128
                // give "(0,128)" however the rectangle is later moved. The getter computes the
                // string on each read and is never passed to SetProperty.
                return string.Format("({0},{1})", InitLeft, InitTop);
            }
        }

        public string SmartModuleRangeDescription
        {
            get
            {
                // InitWidth 256 and InitHeight 128 give "(256,128)". string.Format without a
                // provider uses the current culture, so fractional doubles may print with a comma
                // decimal separator inside the parentheses.
                return string.Format("({0},{1})", InitWidth, InitHeight);
            }
        }


        private double _rectWidth = 0;
        /// <summary>
        /// 区域的宽度
        /// </summary>
        public double RectWidth
        {
            get { return _rectWidth; }
            set { SetProperty(ref _rectWidth, value, "RectWidth"); }
        }

        /// <summary>
        /// 初始化宽度
        /// </summary>
        public double InitWidth
        {
            get;
            set;
        }


        private double _rectLeft = 0;
        /// <summary>
        /// 区域的左边距
        /// </summary>
        public double RectLeft
        {
            get { return _rectLeft; }
            set { SetProperty(ref _rectLeft, value, "RectLeft"); }
        }

        /// <summary>
        /// 初始化左边距
        /// </summary>
        public double InitLeft
        {
            // Unlike InitWidth and InitHeight, InitLeft and InitTop can be set only from within
            // this assembly.
            get;
            internal set;
        }

        private double _rectTop = 0;
        /// <summary>
        /// 区域的上边距
        /// </summary>
        public double RectTop
        {
            get { return _rectTop; }
            set { SetProperty(ref _rectTop, value, "RectTop"); }
        }
        /// <summary>
        /// 初始化上边距
        /// </summary>
        public double InitTop
        {
            get;
            internal set;
        }

        /// <summary>
        /// The overall module level goes through SetProperty, while ModVoltageAlarm, ModTempAlarm,
        /// ModWindingAlarm and LamptStatusAlarm below are plain auto-properties; nothing in this
        /// class derives this level from them.
        /// </summary>
        private AlarmLevel _modAlarmLevel;
        /// <summary>
        /// 模组的报警状态
        /// </summary>
        public AlarmLevel ModAlarmLevel
        {
            get { return _modAlarmLevel; }
            set { SetProperty(ref _modAlarmLevel, value, "ModAlarmLevel"); }
        }
        /// <summary>
        /// 模组电压
        /// </summary>
        string _modVoltage;
        /// <summary>
        /// 模组电压
        /// </summary>
        public string ModVoltage
        {
            get { return _modVoltage; }
            set { SetProperty(ref _modVoltage, value, "ModVoltage"); }
        }


        bool _voltageVisible;
        /// <summary>
        /// Each visibility flag is independent of its reading: setting ModVoltage, or any other
        /// reading, leaves its flag unchanged, so both are set to show a value.
        /// </summary>
        public bool VoltageVisible
        {
            get { return _voltageVisible; }
            set { SetProperty(ref _voltageVisible, value, "VoltageVisible"); }
        }
        /// <summary>
        /// 模组温度
        /// </summary>
        string _modTempurature;
        /// <summary>
        /// 模组温度
        /// </summary>
        public string ModTempurature
        {
            get { return _modTempurature; }
            set { SetProperty(ref _modTempurature, value, "ModTempurature"); }
        }

        bool _tempuratureVisible;
        public bool TempuratureVisible
        {
            get { return _tempuratureVisible; }
            set { SetProperty(ref _tempuratureVisible, value, "TempuratureVisible"); }
        }


        /// <summary>
        /// 模组工作时间
        /// </summary>
        public string _workTime;
        /// <summary>
        /// 模组工作时间
        /// </summary>
        public string WorkTime
        {
            get { return _workTime; }
            set { SetProperty(ref _workTime, value, "WorkTime"); }
        }

        bool _workTimeVisible;
        public bool WorkTimeVisible
        {
            get { return _workTimeVisible; }
            set { SetProperty(ref _workTimeVisible, value, "WorkTimeVisible"); }
        }


        /// <summary>
        /// 模组出厂批次可见性
        /// </summary>
        public bool _modWindingVisible;

        /// <summary>
        /// 模组出厂批次可见性
        /// </summary>
        public bool ModWindingVisible
        {
            get { return _modWindingVisible; }
            set { SetProperty(ref _modWindingVisible, value, "ModWindingVisible"); }
        }


        /// <summary>
        /// 模组出厂批次
        /// </summary>
        public string _modWinding;

        /// <summary>
        /// 模组出厂批次
        /// </summary>
        public string ModWinding
        {
            get { return _modWinding; }
            set { SetProperty(ref _modWinding, value, "ModWinding"); }
        }


        private string _modWindingDescription;
        /// <summary>
        /// 模组出厂批次说明描述
        /// </summary>
        public string ModWindingDescription
        {
            get { return _modWindingDescription; }
            set { SetProperty(ref _modWindingDescription, value, "ModWindingDescription"); }
        }


        /// <summary>
        /// 模组的电压报警状态
        /// </summary>
        public AlarmLevel ModVoltageAlarm { get; internal set; }
        /// <summary>
        /// 模组的温度报警状态
        /// </summary>
        public AlarmLevel ModTempAlarm { get; internal set; }
        /// <summary>
        /// 模组的出厂批次报警状态
        /// </summary>
        public AlarmLevel ModWindingAlarm { get; internal set; }

        private bool _lamptStatusVisible = false;
        /// <summary>
        /// 模组的灯珠状态可见性
        /// </summary>
        public bool LamptStatusVisible
        {
            get { return _lamptStatusVisible; }
            set { SetProperty(ref _lamptStatusVisible, value, "LamptStatusVisible"); }
        }

        /// <summary>
        /// 模组的灯珠状态报警状态
        /// </summary>
        public AlarmLevel LamptStatusAlarm { get; internal set; }

        /// <summary>
        /// Like the other readings, the lamp status is kept as a preformatted string that this
        /// class neither parses nor checks.
        /// </summary>
        private string _lamptStatus;
        /// <summary>
        /// 模组的灯珠状态
        /// </summary>
        public string LamptStatus
        {
            get { return _lamptStatus; }
            set { SetProperty(ref _lamptStatus, value, "LamptStatus"); }
        }

        /// <summary>
        /// 模组在本总线上的序号
        /// </summary>
        public int SerialNumOfThisBus { get; internal set; }

        /// <summary>
        /// 模组在本总线上的闪烁序号
        /// </summary>
        public int FlashSerialNumOnThisBus { get; internal set; }



        #endregion
    }
}
