/*
 * Holds the settings for measuring over a camera view. These cover the view matrix size, whether
 * to continue, whether to capture the current sub-area, a large-view flag, how many points one
 * measurement covers, the current and starting row and column, and the LED view type. The class
 * has no logic; every member is a stored value with a default. A new instance therefore describes
 * a 150-row by 224-column view, measured from row 0, column 0, with every point shown.
 */
namespace Nova.Correct.Application
{
    /// <summary>
    /// 视角值信息
    /// </summary>
    public class VisualAngleInfo
    {
        /// <summary>
        /// The 150 by 224 default matches the defaults of PixRowsInSubVisualAngle and
        /// PixColsInSubVisualAngle. Nothing here keeps the two pairs equal when one of them
        /// changes.
        /// </summary>
        private int cameraRow = 150;
        /// <summary>
        /// 视角矩阵的行
        /// </summary>
        public int CameraRow
        {
            get { return cameraRow; }
            set { cameraRow = value; }
        }

        private int cameraCol = 224;
        /// <summary>
        /// 视角矩阵的列
        /// </summary>
        public int CameraCol
        {
            get { return cameraCol; }
            set { cameraCol = value; }
        }

        /// <summary>
        /// This starts as true, so a new instance lets work go on until something sets it to false.
        /// </summary>
        private bool _isContinue = true;
        /// <summary>
        /// 是否继续执行
        /// </summary>
        public bool IsContinue
        {
            get { return _isContinue; }
            set { _isContinue = value; }
        }

        private bool _isCaptureCurrent = false;
        /// <summary>
        /// 是否捕获当前子区域的点用于视角范围显示
        /// </summary>
        public bool IsCaptureCurrent
        {
            get { return _isCaptureCurrent; }
            set { _isCaptureCurrent = value; }
        }

        private bool _isBigVisualAngle = false;
        /// <summary>
        /// 是否使用大视角方式
        /// </summary>
        public bool IsBigVisualAngle
        {
            get { return _isBigVisualAngle; }
            set { _isBigVisualAngle = value; }
        }

        /// <summary>
        /// PixelCol and PixelRow both default to 3 and accept any int. Nothing here checks them
        /// against the view size.
        /// </summary>
        private int _pixelCol = 3;
        /// <summary>
        /// 分子行视角一次测量的点个数
        /// </summary>
        public int PixelCol
        {
            get { return _pixelCol; }
            set { _pixelCol = value; }
        }

        private int _pixelRow = 3;
        /// <summary>
        /// 分子列视角一次测量的点个数
        /// </summary>
        public int PixelRow
        {
            get { return _pixelRow; }
            set { _pixelRow = value; }
        }

        /// <summary>
        /// CurrentCol and CurrentRow are separate from StartCol and StartRow. Both pairs start at 0
        /// and are set independently.
        /// </summary>
        private int _currentCol = 0;
        /// <summary>
        /// 界面工作中移动到某一列
        /// </summary>
        public int CurrentCol
        {
            get { return _currentCol; }
            set { _currentCol = value; }
        }

        private int _currentRow = 0;
        /// <summary>
        /// 界面工作中移动到某一行
        /// </summary>
        public int CurrentRow
        {
            get { return _currentRow; }
            set { _currentRow = value; }
        }

        private LedViewType _ledViewType = LedViewType.AllPointView;
        /// <summary>
        /// led视角类型
        /// </summary>
        public LedViewType LedViewType
        {
            get { return _ledViewType; }
            set { _ledViewType = value; }
        }

        private int _startCol = 0;
        /// <summary>
        /// 小视角一次测量的起始列
        /// </summary>
        public int StartCol
        {
            get { return _startCol; }
            set { _startCol = value; }
        }

        private int _startRow = 0;
        /// <summary>
        /// 小视角一次测量的起始行
        /// </summary>
        public int StartRow
        {
            get { return _startRow; }
            set { _startRow = value; }
        }

        private int _pixColsInSubVisualAngle = 224;
        /// <summary>
        /// 每组子视角的点数
        /// </summary>
        public int PixColsInSubVisualAngle
        {
            get { return _pixColsInSubVisualAngle; }
            set { _pixColsInSubVisualAngle = value; }
        }

        private int _pixRowsInSubVisualAngle = 150;
        /// <summary>
        /// 子视角的总行数
        /// </summary>
        public int PixRowsInSubVisualAngle
        {
            get { return _pixRowsInSubVisualAngle; }
            set { _pixRowsInSubVisualAngle = value; }
        }
    }
}
