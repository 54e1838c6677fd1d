/*
 * Describes one selected line: a configuration id, its position inside a module as a RectangleEX,
 * the module's scan-board region and the line's border type. The object is created either empty
 * with defaults or from all four values at once. It then acts as a mutable holder, with no checks
 * or derived values.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 选择的线框类
    /// </summary>
    public class SelectBordersInfo
    {
        /// <summary>
        /// 选定的线配置ID
        /// </summary>
        public int Num
        {
            get
            {
                return this._num;
            }
            set
            {
                this._num = value;
            }
        }

        /// <summary>
        /// 选定的线在模组中位置
        /// </summary>
        public  RectangleEX RectTopograpy
        {
            get
            {
                return this._rectTopograpy;
            }
            set
            {
                this._rectTopograpy = value;
            }
        }

        /// <summary>
        /// 模组所在区域
        /// </summary>
        public ScanBoardRegionInfo ScanbordRegion
        {
            get
            {
                return this._scanbordRegion;
            }
            set
            {
                this._scanbordRegion = value;
            }
        }

        /// <summary>
        /// 线类型
        /// </summary>
        public SelectBorderType BorderType
        {
            get
            {
                return this._borderType;
            }
            set
            {
                this._borderType = value;
            }
        }

        #region private
        private int _num = 0;

        /// <summary>
        /// Starts as an unselected RectangleEX with all four edges at 0.
        /// </summary>
        private RectangleEX _rectTopograpy = new RectangleEX();

        private ScanBoardRegionInfo _scanbordRegion = new ScanBoardRegionInfo();

        /// <summary>
        /// BottomBorder is only a starting value. Callers that build through the four-argument
        /// constructor always replace it.
        /// </summary>
        private SelectBorderType _borderType = SelectBorderType.BottomBorder;
        #endregion


        /// <summary>
        /// Leaves the defaults in place: Num 0, an empty RectangleEX and ScanBoardRegionInfo, and
        /// BottomBorder.
        /// </summary>
        public SelectBordersInfo()
        {}

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="rectTopograpy">位置</param>
        /// <param name="scanBoardRegion">模组范围</param>
        /// <param name="borderType">线类型</param>
        /// <param name="num">线配置位置id</param>
        public SelectBordersInfo(RectangleEX rectTopograpy, ScanBoardRegionInfo scanBoardRegion, SelectBorderType borderType, int num)
        {
            // The rectangle and region references are kept as passed, without copying or null
            // checks. A caller that later changes its RectangleEX therefore also changes
            // RectTopograpy.
            this._rectTopograpy = rectTopograpy;
            this._scanbordRegion = scanBoardRegion;
            this._borderType = borderType;
            this._num = num;
        }
    }
}
