/*
 * Defines the data objects passed around the hardware point-detection workflow. Four EventArgs
 * subclasses carry the outcome of each stage: a board detection command being sent, one scan board
 * starting, one scan board finishing with its error points, and the whole run finishing with
 * totals. RectAllErrorPointInfo holds the per-colour lists of failed LED coordinates that the
 * analysis classes build for one board. The event-argument types expose values only through
 * getters filled by their constructors, so each instance keeps the values it was built with. Two
 * configuration classes add the target screen, device number and scan board properties for the
 * asynchronous and smart-mode paths.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    #region 发出完检测一个扫描板指令的事件参数类
    /// <summary>
    /// 发出完检测一个扫描板指令的事件参数类
    /// </summary>
    public class StartDetectScanBdEventArgs : EventArgs
    {
        /// <summary>
        /// Starts as true, but the only constructor always overwrites it with its argument.
        /// </summary>
        private bool _isSuccessful = true;
        private DetectErrResultNotify _hwErrNotify = null;

        /// <summary>
        /// 扫描板检测是否成功标志
        /// </summary>
        public bool IsSuccessful
        {
            get { return _isSuccessful; }
        }

        /// <summary>
        /// Error notification handed in by the constructor; it is returned as given, so listeners
        /// must allow for null.
        /// </summary>
        public DetectErrResultNotify HWErrNotify
        {
            get { return _hwErrNotify; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isSuccessful">扫描板检测是否成功标志</param>
        public StartDetectScanBdEventArgs(bool isSuccessful, DetectErrResultNotify hwErrorResulNotify)
        {
            _isSuccessful = isSuccessful;
            _hwErrNotify = hwErrorResulNotify;
        }
    }
    #endregion

    #region 完成检测一个灯板的事件参数类
    /// <summary>
    /// 完成检测一个灯板的事件参数类
    /// </summary>
    public class CompletedDetectOneScanBdEventArgs : EventArgs
    {
        /// <summary>
        /// All five fields are assigned once in the constructor and only read afterwards.
        /// </summary>
        private bool _isDetectedSuccessful = false;
        private RectAllErrorPointInfo _errorPointInfo = null;
        private ScanBoardRegionInfo _scanBdInfo = null;
        private ScanBoardProperty _scanBdProp = null;
        /// <summary>
        /// Filled by the constructor's last argument; it can be null even when detection succeeded.
        /// </summary>
        private DetectErrResultNotify _hwErrorNotify = null;

        /// <summary>
        /// 是否检测成功
        /// </summary>
        public bool IsDetectedSuccessful
        {
            get { return _isDetectedSuccessful; }
        }

        /// <summary>
        /// 错点矩形信息
        /// </summary>
        public RectAllErrorPointInfo ErrorPointInfo
        {
            get { return _errorPointInfo; }
        }

        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBdInfo
        {
            get { return _scanBdInfo; }
        }

        /// <summary>
        /// 扫描板属性信息
        /// </summary>
        public ScanBoardProperty ScanBdProp
        {
            get { return _scanBdProp; }
        }

        /// <summary>
        /// 当检测完成后，充检测工具输出的硬件错误通知
        /// </summary>
        public DetectErrResultNotify HWErrorNotify
        {
            get { return _hwErrorNotify; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isDetectedSuccessful">是否检测成功标志</param>
        /// <param name="scanBdInfo">扫描板信息</param>
        /// <param name="errorPointInfo">错误点矩形信息</param>
        /// <param name="scanBdProp">扫描板属性信息（计算优化后的）</param>
        public CompletedDetectOneScanBdEventArgs(bool isDetectedSuccessful,
            ScanBoardRegionInfo scanBdInfo, RectAllErrorPointInfo errorPointInfo, ScanBoardProperty scanBdProp, DetectErrResultNotify hwErrorNotify)
        {
            // The arguments are stored as references, so the objects behind them are shared with
            // the code that raised the event.
            _isDetectedSuccessful = isDetectedSuccessful;
            _scanBdInfo = scanBdInfo;
            _errorPointInfo = errorPointInfo;
            _scanBdProp = scanBdProp;
            _hwErrorNotify = hwErrorNotify;
        }

    }
    #endregion

    #region 开始检测一个灯板的事件参数类
    /// <summary>
    /// 开始检测一个灯板的事件参数类
    /// </summary>
    public class BeginDetectOneScanBdEventArgs : EventArgs
    {
        private ScanBoardRegionInfo _scanBdInfo = null;

        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBdInfo
        {
            get { return _scanBdInfo; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="scanBdInfo">扫描板信息</param>
        public BeginDetectOneScanBdEventArgs(ScanBoardRegionInfo scanBdInfo)
        {
            _scanBdInfo = scanBdInfo;
        }

    }
    #endregion

    #region 全部检测完成的事件参数类
    /// <summary>
    /// 全部检测完成的事件参数类
    /// </summary>
    public class CompletedDetectAllScanBdEventArgs : EventArgs
    {
        /// <summary>
        /// Stored exactly as passed; no relation between the total and the success count is checked
        /// here.
        /// </summary>
        private int _totalDetectCount = 0;
        private int _succeedCount = 0;

        /// <summary>
        /// 总检测次数
        /// </summary>
        public int TotalDetectCount
        {
            get
            {
                return _totalDetectCount;
            }
        }

        /// <summary>
        /// 检测成功次数
        /// </summary>
        public int SucceedCount
        {
            get
            {
                return _succeedCount;
            }
        }



        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="totalDetectCount">总检测次数</param>
        /// <param name="succeedCount">检测成功次数</param>
        public CompletedDetectAllScanBdEventArgs(int totalDetectCount, int succeedCount)
        {
            _totalDetectCount = totalDetectCount;
            _succeedCount = succeedCount;
        }
    }
    #endregion

    #region 错误点信息类
    /// <summary>
    /// 错误点信息类
    /// </summary>
    [Serializable]
    public class RectAllErrorPointInfo
    {
        /// <summary>
        /// Set only by the constructor; the red-B list is filled by the analysis classes only when
        /// red-B support is on.
        /// </summary>
        private bool _isSupportRedB = false;
        private int _pixelCount = 0;
        private List<Point> _errorRedAPointList = null;
        private List<Point> _errorGreenPointList = null;
        private List<Point> _errorBluePointList = null;
        private List<Point> _errorRedBPointList = null;

        /// <summary>
        /// 是否支持红B标准模组
        /// </summary>
        public bool IsSupportRedB => _isSupportRedB;

        /// <summary>
        /// 红色A点错误点个数
        /// </summary>
        public int ErrorRedAPointCount
        {
            get
            {
                // A null list is treated as empty, so a board without a given colour reports 0
                // instead of throwing.
                if (_errorRedAPointList == null)
                {
                    return 0;
                }
                else
                    return _errorRedAPointList.Count;
            }
        }

        /// <summary>
        /// 绿色错误点个数
        /// </summary>
        public int ErrorGreenPointCount
        {
            get
            {
                if (_errorGreenPointList == null)
                {
                    return 0;
                }
                else
                    return _errorGreenPointList.Count;
            }
        }

        /// <summary>
        /// 蓝色B点错误点
        /// </summary>
        public int ErrorBluePointCount
        {
            get
            {
                if (_errorBluePointList == null)
                {
                    return 0;
                }
                else
                    return _errorBluePointList.Count;
            }
        }

        /// <summary>
        /// 超标支持红色点
        /// </summary>
        public int ErrorRedBPointCount
        {
            // Same null-as-zero rule as the other counts; this keeps TotalErrorPointCount safe to
            // read when this list was never built.
            get
            {
                if (_errorRedBPointList == null)
                {
                    return 0;
                }
                else
                {
                    return _errorRedBPointList.Count;
                }
            }
        }

        /// <summary>
        /// 像素点个数
        /// </summary>
        public int PixelCount
        {
            get
            {
                // Board width times height as computed by the analysis code, for example 64 x 32
                // gives 2048; it is not derived from the lists.
                return _pixelCount;
            }
        }

        /// <summary>
        /// 红色A点错误点列表
        /// </summary>
        public List<Point> ErrorRedAPointList
        {
            get
            {
                // The list object passed to the constructor is returned directly, so changes made
                // through it show up in every count.
                return _errorRedAPointList;
            }
        }

        /// <summary>
        /// 绿色点错误点列表
        /// </summary>
        public List<Point> ErrorGreenPointList
        {
            get
            {
                return _errorGreenPointList;
            }
        }

        /// <summary>
        /// 蓝色B点错误点列表
        /// </summary>
        public List<Point> ErrorBluePointList
        {
            get
            {
                return _errorBluePointList;
            }
        }

        /// <summary>
        /// 支持红色错误点列表
        /// </summary>
        public List<Point> ErrorRedBPointList
        {
            get
            {
                return _errorRedBPointList;
            }
        }

        /// <summary>
        /// Sums the four colour counts. One coordinate that failed in two colours appears in two
        /// lists and is counted twice.
        /// </summary>
        public int TotalErrorPointCount
        {
            get
            {
                // Each term goes through its null-safe count property, so a null list adds 0.
                return ErrorRedAPointCount + ErrorGreenPointCount + ErrorBluePointCount + ErrorRedBPointCount;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="errorRedAPointList">红色错误点集合</param>
        /// <param name="errorGreenPointList">绿色错误点集合</param>
        /// <param name="errorBluePointList">蓝色错误点集合</param>
        /// <param name="errorRedBPointList">红B错误点集合</param>
        /// <param name="pixelCount">像素点个数</param>
        /// <param name="isSupportRedB">是否支持红B标准模组</param>
        public RectAllErrorPointInfo(List<Point> errorRedAPointList, List<Point> errorGreenPointList, List<Point> errorBluePointList,
            List<Point> errorRedBPointList, int pixelCount, bool isSupportRedB)
        {
            // Lists are kept as passed without copying, which is why the count properties can see
            // later additions by the caller.
            _errorRedAPointList = errorRedAPointList;
            _errorGreenPointList = errorGreenPointList;
            _errorBluePointList = errorBluePointList;
            _errorRedBPointList = errorRedBPointList;
            _pixelCount = pixelCount;
            _isSupportRedB = isSupportRedB;
        }
    }
    #endregion

    #region 异步检测配置参数类
    /// <summary>
    /// 异步检测配置参数类
    /// </summary>
    public class AsyncDetectConfigParams : DetectConfigParams
    {
        /// <summary>
        /// 检测的屏名称
        /// </summary>
        public string ScreenName { get; set; }
        /// <summary>
        /// 控制卡设备号
        /// </summary>
        public int ScreenNumber { get; set; }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBProperty { get; set; }

        /// <summary>
        /// Every property keeps its default until the caller sets it, so ScanBProperty stays null
        /// until then.
        /// </summary>
        public AsyncDetectConfigParams()
        {
        }
    }
    #endregion

    #region 智能模式箭头转弯配置参数扩展类
    /// <summary>
    /// Carries the scan board property of the first row for the smart-mode detection path.
    /// </summary>
    public class DetectConfigExtend
    {
        /// <summary>
        /// Null until a caller sets FristScanBoardProperty; nothing here fills it in.
        /// </summary>
        private ScanBoardProperty _fristScanBoardProperty = null;

        /// <summary>
        /// 行射中流程第一行的扫描卡属性
        /// </summary>
        public ScanBoardProperty FristScanBoardProperty
        {
            get { return _fristScanBoardProperty; }
            set { _fristScanBoardProperty = value; }
        }

        public DetectConfigExtend()
        {
        }
    }
    #endregion
}
