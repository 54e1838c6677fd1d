/*
 * A mutable bag of everything a location-point handler works with. It holds dark-image data, the
 * LED zone, camera info, configuration, an LED matcher, current LED image info, viewing-angle
 * info, the current colour, the columns and rows to confirm, step parameters and the step type. No
 * constructor sets anything, so every property starts at its type default, except PointType, which
 * begins at SelfContinue. Both the raiser and the handlers read and overwrite the properties
 * freely.
 */
using System;
using Nova.Correct.LEDMatch;

namespace Nova.Correct.Application
{
    //用于获取定位点事件
    public class LocationPointRectEventArgs : EventArgs
    {

        /// <summary>
        /// 点的有效区域类型
        /// </summary>
        private CorrectSelfType pointType = CorrectSelfType.SelfContinue;


        /// <summary>
        /// 点的有效区域类型
        /// </summary>
        public CorrectSelfType PointType
        {
            // Defaults to SelfContinue, so it only changes if a handler assigns another value.
            get { return pointType; }
            set { pointType = value; }
        }

        /// <summary>
        /// 暗图像数据信息
        /// </summary>
        private ImageDataInfo _imagedataInfo;

        /// <summary>
        /// 暗图像数据信息
        /// </summary>
        public ImageDataInfo ImagedataInfo
        {
            get { return _imagedataInfo; }
            set { _imagedataInfo = value; }
        }

        /// <summary>
        /// Led区域信息
        /// </summary>
        private LedZoneInfo _ledZoneInfo;

        /// <summary>
        /// Led区域信息
        /// </summary>
        public LedZoneInfo LedZoneInfo
        {
            // Holds whatever LedZoneInfo reference is assigned, without cloning it. The raiser and
            // the handler therefore work on the same object.
            get { return _ledZoneInfo; }
            set { _ledZoneInfo = value; }
        }

        /// <summary>
        /// 相机参数
        /// </summary>
        private CameraCtrl.ICameraInfo _cameraInfo;

        /// <summary>
        /// 相机参数
        /// </summary>
        public CameraCtrl.ICameraInfo CameraInfo
        {
            get { return _cameraInfo; }
            set { _cameraInfo = value; }
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        private ConfigInfo _configInfo;

        /// <summary>
        /// 配置信息
        /// </summary>
        public ConfigInfo ConfigInfo
        {
            get { return _configInfo; }
            set { _configInfo = value; }
        }

        /// <summary>
        /// Null until assigned, like every other reference-typed field here.
        /// </summary>
        private LedMatcher matcher;

        /// <summary>
        /// LED匹配器
        /// </summary>
        public LedMatcher Matcher
        {
            get { return matcher; }
            set { matcher = value; }
        }

        /// <summary>
        /// 当前Led图像信息
        /// </summary>
        private LedImageInfo _currentLedInfo;

        /// <summary>
        /// 当前Led图像信息
        /// </summary>
        public LedImageInfo CurrentLedInfo
        {
            get { return _currentLedInfo; }
            set { _currentLedInfo = value; }
        }

        /// <summary>
        /// 可视角区域信息
        /// </summary>
        private VisualAngleInfo _visualAngleInfo;

        /// <summary>
        /// 可视角区域信息
        /// </summary>
        public VisualAngleInfo VisualAngleInfo
        {
            get { return _visualAngleInfo; }
            set { _visualAngleInfo = value; }
        }

        /// <summary>
        /// 当前颜色类型
        /// </summary>
        private Nova.Correct.Base.LEDColorType _currentColor;

        /// <summary>
        ///  当前颜色类型
        /// </summary>
        public Nova.Correct.Base.LEDColorType CurrentColor
        {
            get { return _currentColor; }
            set { _currentColor = value; }
        }

        /// <summary>
        /// 需要确认列数
        /// </summary>
        private int _needCols;

        /// <summary>
        /// 需要确认列数
        /// </summary>
        public int NeedCols
        {
            // NeedCols and NeedRows start at 0 and accept any int. Nothing in this class ties them
            // to the zone's pixel or module counts.
            get { return _needCols; }
            set { _needCols = value; }
        }

        /// <summary>
        /// 需要确认行数
        /// </summary>
        private int _needRows;

        /// <summary>
        /// 需要确认行数
        /// </summary>
        public int NeedRows
        {
            get { return _needRows; }
            set { _needRows = value; }
        }

        private StepParamValue _stepParamValue;

        /// <summary>
        /// 步骤参数
        /// </summary>
        public StepParamValue StepParamValue
        {
            get { return _stepParamValue; }
            set { _stepParamValue = value; }
        }

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until StepsType is set.
        /// </summary>
        private StepsType _stepsType ;

        /// <summary>
        /// 校正步骤
        /// </summary>
        public StepsType StepsType
        {
            get { return _stepsType; }
            set { _stepsType = value; }
        }
    }
}
