/*
 * Reports the progress of a step: step, state, screen view info, LED colour and a string index. A
 * second constructor also carries the filter-wheel type for the single-colour correction screen.
 * Every value except CurrentIndex can be replaced after construction through its setter.
 */
using System;
using SyveTra.CorrectionProtocol;
using Nova.Correct.Base;

namespace Nova.Correct.Application
{
    public class ProcessStepInfoEventArgs:EventArgs
    {
        /// <summary>
        /// 滤色片轮类型。枚举类型。红、绿的滤色片，或者是无色
        /// 用于单色校正界面获取滤色片类型
        /// </summary>
        private FilterWheelType _filterWheelType;

        /// <summary>
        /// Set by both constructors and replaceable through ScreenViewInfo.
        /// </summary>
        private ScreenViewInfo _screenViewInfo;

        /// <summary>
        /// 当前索引
        /// </summary>
        private string _currentIndex;

        /// <summary>
        /// 获取lED颜色类型
        /// </summary>
        public LEDColorType LedColorType
        {
            get 
            {
                return _ledColorType;
            }
            set
            {
                _ledColorType = value;
            }
        }
       private LEDColorType _ledColorType;

        /// <summary>
        /// 获取屏体显示信息
        /// </summary>
       public ScreenViewInfo ScreenViewInfo
        {
            get 
            {
                return _screenViewInfo;
            }
            set
            {
                _screenViewInfo = value;
            }
        }

        /// <summary>
        /// 获取进度类型
        /// </summary>
        public ProcessStep ProcessStep
        {
            get 
            {
                return _processStep;
            }
            set
            {
                _processStep = value;
            }
        }
        private ProcessStep _processStep;

        /// <summary>
        /// 获取进度状态
        /// </summary>
        public ProcessState ProcessState
        {
            get 
            {
                return _processState;
            }
            set
            {
                _processState = value;
            }
        }
        private ProcessState _processState;

        /// <summary>
        /// 用于初始化采集
        /// </summary>
        /// <param name="processStep">过程步骤</param>
        /// <param name="processState">过程状态</param>
        /// <param name="screenViewInfo">屏幕显示</param>
        /// <param name="ledColorType">LED颜色类型</param>
        /// <param name="currentIndex">当前索引</param>
        public ProcessStepInfoEventArgs(ProcessStep processStep, ProcessState processState, ScreenViewInfo screenViewInfo, LEDColorType ledColorType, string currentIndex)
        {
            // This constructor never assigns _filterWheelType. FilterWheelType therefore returns
            // the enum's zero value until a caller sets it.
            _processStep = processStep;
            _processState = processState;
            _screenViewInfo = screenViewInfo;
            _ledColorType = ledColorType;
            _currentIndex = currentIndex;
        }

        /// <summary>
        /// 用于单色校正界面
        /// </summary>
        /// <param name="processStep">过程步骤</param>
        /// <param name="processState">过程状态</param>
        /// <param name="screenViewInfo">屏幕显示</param>
        /// <param name="ledColorType">LED颜色类型</param>
        /// <param name="filterWheelType">滤色片类型</param>
        /// <param name="currentIndex">当前索引</param>
       public ProcessStepInfoEventArgs(ProcessStep processStep, ProcessState processState,
            ScreenViewInfo screenViewInfo,
            LEDColorType ledColorType, FilterWheelType filterWheelType, string currentIndex)
        {
            // Same as the first constructor, plus the filter-wheel type. The screen uses this
            // value to know which filter is in place.
            _processStep = processStep;
            _processState = processState;
            _screenViewInfo = screenViewInfo;
            _ledColorType = ledColorType;
            _filterWheelType = filterWheelType;
            _currentIndex = currentIndex;
        }

        /// <summary>
        /// 获取滤色片类型
        /// </summary>
        public FilterWheelType FilterWheelType
        {
            get 
            {
                // The filter type can also be replaced after construction, whichever constructor
                // was used.
                return this._filterWheelType ;
            }
            set
            {
                this._filterWheelType = value;
            }
        }

        /// <summary>
        /// 获取当前索引
        /// </summary>
        public string CurrentIndex
        {
            get
            {
                // CurrentIndex has no setter; only the constructors set it. It is kept as the
                // string passed, null included.
                return this._currentIndex;
            }
        }
    }
}
