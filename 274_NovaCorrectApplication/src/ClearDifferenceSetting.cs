
/*
 * Holds the settings for difference compensation. These are a coefficient matrix, an on/off flag
 * for using it, an auto-generation flag with a repeat count, per-channel luminance ratios and
 * per-channel x and y chromaticity ratios. All values are plain fields behind get/set properties
 * with no validation, so ranges are enforced, if at all, by whatever reads them. Defaults are
 * chosen so that a fresh instance does not apply compensation and does not auto-generate.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 消除差异设置
    /// </summary>
    public class ClearDifferenceSetting
    {
        /// <summary>
        /// Null until assigned. Its length is not checked here, so a caller sets it as a flat array
        /// of whatever size the consumer expects.
        /// </summary>
        private double[] _resultDifferenceMatrix;//系数差异补偿矩阵

        /// <summary>
        /// 系数差异补偿系数矩阵
        /// </summary>
        public double[] ResultDifferenceMatrix
        {
            get { return _resultDifferenceMatrix; }
            set { _resultDifferenceMatrix = value; }
        }

        /// <summary>
        /// Off by default, so a new instance carries the matrix without the flag requesting its
        /// use.
        /// </summary>
        private bool _isUseDifferenceCoef = false;  //是否使用差异补偿
        /// <summary>
        /// 是否使用差异补偿系数
        /// </summary>
        public bool IsUseDifferenceCoef
        {
            get { return _isUseDifferenceCoef; }
            set { _isUseDifferenceCoef = value; }
        }
        private bool _isAutoProcess = false;//伴着矫正自动生成色品差异补偿矩阵
        /// <summary>
        /// 伴着矫正自动生成色品差异补偿矩阵
        /// </summary>
        public bool IsAutoProcess
        {
            get { return _isAutoProcess; }
            set { _isAutoProcess = value; }
        }
        /// <summary>
        /// Defaults to 3. The setter accepts any int, including 0 or negative values.
        /// </summary>
        private int _autoClearTimes = 3;//默认处理3次
        /// <summary>
        /// 处理次数
        /// </summary>
        public int AutoClearTimes
        {
            get { return _autoClearTimes; }
            set { _autoClearTimes = value; }
        }

        /// <summary>
        /// Each channel's luminance ratio defaults to 1, so a fresh instance scales nothing.
        /// </summary>
        private double _redLumRatio = 1;//亮度显示比例
        /// <summary>
        /// 红色亮度差异处理比例
        /// </summary>
        public double RedLumRatio
        {
            get { return _redLumRatio; }
            set { _redLumRatio = value; }
        }
        private double _greenLumRatio = 1;//亮度显示比例
        /// <summary>
        /// 绿色亮度差异处理比例
        /// </summary>
        public double GreenLumRatio
        {
            get { return _greenLumRatio; }
            set { _greenLumRatio = value; }
        }
        private double _blueLumRatio = 1;//亮度显示比例
        /// <summary>
        /// 蓝色亮度差异处理比例
        /// </summary>
        public double BlueLumRatio
        {
            get { return _blueLumRatio; }
            set { _blueLumRatio = value; }
        }


        /// <summary>
        /// Each channel's x ratio defaults to 0.001, three orders of magnitude below the luminance
        /// default of 1.
        /// </summary>
        private double _redCxRatio = 0.001;
        /// <summary>
        /// 红色x色坐标差异处理比例
        /// </summary>
        public double RedCxRatio
        {
            get { return _redCxRatio; }
            set { _redCxRatio = value; }
        }
        private double _greenCxRatio = 0.001;
        /// <summary>
        /// 绿色x色坐标差异处理比例
        /// </summary>
        public double GreenCxRatio
        {
            get { return _greenCxRatio; }
            set { _greenCxRatio = value; }
        }
        private double _blueCxRatio = 0.001;
        /// <summary>
        /// 蓝色x色坐标差异处理比例
        /// </summary>
        public double BlueCxRatio
        {
            get { return _blueCxRatio; }
            set { _blueCxRatio = value; }
        } 


        /// <summary>
        /// The y ratios share the 0.001 default of the x ratios, so x and y start equal for every
        /// channel.
        /// </summary>
        private double _redCyRatio = 0.001;
        /// <summary>
        /// 红色y色坐标差异处理比例
        /// </summary>
        public double RedCyRatio
        {
            get { return _redCyRatio; }
            set { _redCyRatio = value; }
        }
        private double _greenCyRatio = 0.001;
        /// <summary>
        /// 绿色y色坐标差异处理比例
        /// </summary>
        public double GreenCyRatio
        {
            get { return _greenCyRatio; }
            set { _greenCyRatio = value; }
        }
        private double _blueCyRatio = 0.001;
        /// <summary>
        /// 蓝色y色坐标差异处理比例
        /// </summary>
        public double BlueCyRatio
        {
            get { return _blueCyRatio; }
            set { _blueCyRatio = value; }
        }


        /// <summary>
        /// Defaults to true, unlike the other two flags in this class, which start false.
        /// </summary>
        private bool _isAutoCheckResult = true;//check
        /// <summary>
        /// 是否自动进行检查
        /// </summary>
        public bool IsAutoCheckResult
        {
            get { return _isAutoCheckResult; }
            set { _isAutoCheckResult = value; }   
        }

    }
}
