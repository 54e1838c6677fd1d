using SyveTra.CorrectionProtocol;
using System.Drawing;

namespace Nova.Correct.Application
{
    /// <summary>
    /// An analysis payload that does not inherit EventArgs, so it cannot be used with
    /// EventHandler&lt;T&gt;. The statistics default to 0 until they are set.
    /// </summary>
    public class SingleColorAnalysisResultEventArgs
    {
        /// <summary>
        /// 最小值
        /// </summary>
        private double min = 0;
        /// <summary>
        ///最大值 
        /// </summary>
        private double max = 0;
        /// <summary>
        /// 平均值
        /// </summary>
        private double avg = 0;
        /// <summary>
        /// 均匀度
        /// </summary>
        private double uniformity = 0;
        /// <summary>
        /// 方差
        /// </summary>
        private double medium = 0;
        private CaptureParam _captureParam;
        /// <summary>
        /// The bitmap is handed over by reference and never disposed here; disposing it is left to
        /// whoever owns it.
        /// </summary>
        private Bitmap histBmp;
        private uint _errType;
        private bool _isAddCapture = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="errType">错误码</param>
        /// <param name="captureParam">当前控制的采集参数</param>
        public SingleColorAnalysisResultEventArgs(uint errType, CaptureParam captureParam)
        {
            _errType = errType;

            _captureParam = captureParam;
        }

        /// <summary>
        /// 用于标识采集次数
        /// </summary>
        public CaptureParam CaptureParam
        {
            get { return _captureParam; }
            set { _captureParam = value; }
        }

        /// <summary>
        /// 错误码
        /// </summary>
        public uint ErrType
        {
            get { return _errType; }
        }

        /// <summary>
        /// 是否为增多一次采集
        /// </summary>
        public bool IsAddCapture
        {
            get { return _isAddCapture; }
            set { _isAddCapture = value; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public double Min
        {
            get
            {
                return min;
            }
            set
            {
                min = value;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public double Max
        {
            get
            {
                return max;
            }
            set
            {
                max = value;
            }
        }

        /// <summary>
        /// 平均值
        /// </summary>
        public double Avg
        {
            get
            {
                return avg;
            }
            set
            {
                avg = value;
            }
        }

        /// <summary>
        /// 均匀度
        /// </summary>
        public double Uniformity
        {
            get
            {
                return uniformity;
            }
            set
            {
                uniformity = value;
            }
        }

        /// <summary>
        /// 方差
        /// </summary>
        public double Medium
        {
            get
            {
                return medium;
            }
            set
            {
                medium = value;
            }
        }

        public Bitmap HistBmp
        {
            get
            {
                return histBmp;
            }
            set
            {
                histBmp = value;
            }
        }
    }
}
