/*
 * Bundles one output's port string, scan-board region, border type, rectangle and a Matrix value.
 * Every property is a plain get and set over its field, with no checks or links between them. The
 * Drawing Rectangle here corresponds to the RectangleEX used by OutputInfoSerializable, which also
 * has no Matrix member.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.Drawing;
    using MatrixLibrary;

    /// <summary>
    /// 输出信息
    /// </summary>
    public class OutputCoefficientInfo
    {
        public string CommPort
        {
            get
            {
                return this._commPort;
            }
            set
            {
                this._commPort = value;
            }
        }

        public ScanBoardRegionInfo ScanBoardInfo
        {
            get
            {
                return this._scanBoardInfo;
            }
            set
            {
                this._scanBoardInfo = value;
            }
        }

        public SelectBorderType Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        public Rectangle RectangleInfo
        {
            get
            {
                return this._rectangleInfo;
            }
            set
            {
                this._rectangleInfo = value;
            }
        }

        public Matrix MatrixValue
        {
            get
            {
                return this._matrixValue;
            }
            set
            {
                this._matrixValue = value;
            }
        }

        #region private
        private string _commPort = "";

        private ScanBoardRegionInfo _scanBoardInfo = new ScanBoardRegionInfo();

        /// <summary>
        /// BottomBorder is the same starting border type that OutputInfoSerializable and
        /// SelectBordersInfo use.
        /// </summary>
        private SelectBorderType _type = SelectBorderType.BottomBorder;

        /// <summary>
        /// Rectangle is a struct, so this starts at position 0, 0 with 0 width and 0 height.
        /// Reading RectangleInfo returns a copy.
        /// </summary>
        private Rectangle _rectangleInfo = new Rectangle();

        /// <summary>
        /// Starts as a 3 by 3 Matrix. The setter accepts any Matrix without checking its size.
        /// </summary>
        private Matrix _matrixValue = new Matrix(3, 3);
        #endregion
    }
}
