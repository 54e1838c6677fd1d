/*
 * Serializable record of one output: port string, scan-board region, border type, a RectangleEX
 * and three doubles X1, X5 and X9. It has the same port, region and border-type members as
 * OutputCoefficientInfo. It replaces that class's Drawing Rectangle with RectangleEX and its
 * Matrix with the three numbers. Nothing here converts between the two classes.
 */
namespace SyveTra.GigabitSystem.UI
{
    using System;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// The Serializable attribute lets runtime serializers that honour it include the private
    /// fields. RectangleEX, the type of one of those fields, carries the same attribute.
    /// </summary>
    [Serializable]
    public class OutputInfoSerializable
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

        /// <summary>
        /// Holds a RectangleEX reference, so changes made through the returned object show up here
        /// as well.
        /// </summary>
        public RectangleEX RectangleInfo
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

        public double X1
        {
            get
            {
                return x1;
            }
            set
            {
                x1 = value;
            }
        }

        public double X5
        {
            get
            {
                return x5;
            }
            set
            {
                x5 = value;
            }
        }

        public double X9
        {
            get
            {
                return x9;
            }
            set
            {
                x9 = value;
            }
        }

        #region private
        private string _commPort = "";

        private ScanBoardRegionInfo _scanBoardInfo = new ScanBoardRegionInfo();

        private SelectBorderType _type = SelectBorderType.BottomBorder;

        private RectangleEX _rectangleInfo = new RectangleEX();

        /// <summary>
        /// X1, X5 and X9 each start at 0 and are stored exactly as set.
        /// </summary>
        private double x1 = 0;

        private double x5 = 0;

        private double x9 = 0;
        #endregion
    }
}
