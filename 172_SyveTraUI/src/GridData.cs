using System;
using System.Drawing;
using System.Windows.Forms;

namespace  SyveTra.UI
{
    /// <summary>
    /// 格网变量描述
    /// </summary>
    [Serializable]
    public class GridInfo
    {
        #region 公有变量
        /// <summary>
        /// 背景色
        /// </summary>
        public Color bkColor = Color.Black;
        /// <summary>
        /// 线宽
        /// </summary>
        public int lineWidth = 1;
        /// <summary>
        /// 格网间隔
        /// </summary>
        public int lineInterval = 10;

        public GridInfo()
        {
            // The constructor runs after the field initializers, so these values win. A changed
            // default has to be changed here as well as in the declarations.
            bkColor = Color.Black;
            lineWidth = 1;
            lineInterval = 10;
        }
        #endregion
    }

    [Serializable]
    public class LocationInfo
    {
        /// <summary>
        /// 每个小模组的物理行数
        /// </summary>
        public int ModPixelRows;
        /// <summary>
        /// 每个小模组的物理列数
        /// </summary>
        public int ModPixelCols;

        /// <summary>
        /// 扫描屏的列数
        /// </summary>
        public int ModColsInScanner;
        /// <summary>
        /// 扫描屏的行数
        /// </summary>
        public int ModRowInScanner;
        /// <summary>
        /// 模组间隔线的宽度
        /// </summary>
        public int ModLineWidth;
        /// <summary>
        /// 扫描屏间隔线的宽度
        /// </summary>
        public int ScannerlineWidth;
        /// <summary>
        /// 模组间隔线的颜色
        /// </summary>
        public Color ModLineClr;
        /// <summary>
        /// 扫描屏间隔线的颜色
        /// </summary>
        public Color ScannerLineClr;
        /// <summary>
        /// 顶点匹配图背景的颜色
        /// </summary>
        public Color BkColor;

        /// <summary>
        /// 定位图片背景图片名称
        /// </summary>
        public string LocateBKGImageFileName;
        /// <summary>
        /// 顶点匹配图背景是否为bmp图片
        /// </summary>
        public bool IsBitmap;
        /// <summary>
        /// 定位数字颜色
        /// </summary>
        public Color LocateNumberColor;
        /// <summary>
        /// 定位数字字体
        /// </summary>
        public Font LocateNumberFont;
        /// <summary>
        /// 定位起始行数
        /// </summary>
        public int LocateStartRowNo;
        /// <summary>
        /// 定位起始列序号
        /// </summary>
        public int LocateStartColNo;
        /// <summary>
        /// 定位表排序方式
        /// </summary>
        public LocateOrder LocateNumOrder;

        /// <summary>
        /// 构造函数
        /// </summary>
        public LocationInfo()
        {
            ModPixelRows = 16; //初始化每个小模组的物理行数
            ModPixelCols = 32; //初始化每个小模组的物理列数
            // With the defaults one scan board holds 2 x 2 modules of 32 columns by 16 rows, which
            // is 64 pixel columns by 32 pixel rows.
            ModColsInScanner = 2;//初始化扫描屏的列数
            ModRowInScanner = 2;//初始化扫描屏的行数
            ModLineWidth = 1;//初始化模组间隔线的宽度
            ScannerlineWidth = 4;//初始化扫描屏间隔线的宽度
            ModLineClr = Color.Red;//初始化模组间隔线的颜色
            ScannerLineClr = Color.LightSkyBlue;//初始化扫描屏间隔线的颜色
            BkColor = Color.Black;//初始化顶点匹配图背景的颜色
            LocateNumberColor = System.Drawing.Color.Yellow;
            LocateNumberFont = new Font("宋体", 10, FontStyle.Regular);
            // Row and column numbering on position-check images starts at 1, not 0.
            LocateStartRowNo = 1;
            LocateStartColNo = 1;
            LocateNumOrder = LocateOrder.LeftToRight;
        }
    }

    /// <summary>
    /// Size is a value type, so RealSize holds a copy of the size passed in, not a link to the
    /// caller's value.
    /// </summary>
    public class RealMaxSizeEventArgs : EventArgs
    {
        #region 成员变量及属性
        private Size _realSize;

        public Size RealSize
        {
            get { return _realSize; }
            set { _realSize = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves RealSize at Size.Empty (0 x 0) until the setter is used.
        /// </summary>
        public RealMaxSizeEventArgs()
        {
        }

        public RealMaxSizeEventArgs(Size realSize)
        {
            _realSize = realSize;
        }
        #endregion
    }
}
