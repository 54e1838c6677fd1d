/*
 * Defines an Operator enumeration and RegionInfo, a serializable row and column range whose values
 * travel through its four DataMember properties. Move derives shifted copies and leaves the source
 * instance unchanged.
 */
using System;
using System.Runtime;
using System.Runtime.Serialization;

namespace Nova.Control.ScreenViewLib
{
    public enum Operator
    {
        Add,
        Substract,
        Muliply
    }


    /// <summary>
    /// With DataContract, DataContractSerializer writes only the four DataMember properties, while
    /// Serializable lets field-based serializers copy the private fields instead.
    /// </summary>
    [DataContractAttribute()]
    [SerializableAttribute()]
    public class RegionInfo
    {
        [DataMemberAttribute()]
        public int StartRow
        {
            get
            {
                return startRow;
            }
            set
            {
                startRow = value;
            }
        }

        [DataMemberAttribute()]
        public int StartCol
        {
            get
            {
                return startCol;
            }
            set
            {
                startCol = value;
            }
        }

        [DataMemberAttribute()]
        public int StopRow
        {
            get
            {
                return stopRow;
            }
            set
            {
                stopRow = value;
            }
        }

        [DataMemberAttribute()]
        public int StopCol
        {
            get
            {
                return stopCol;
            }
            set
            {
                stopCol = value;
            }
        }

        private int startRow;
        private int startCol;
        private int stopRow;
        private int stopCol;

        public RegionInfo()
        {

        }
        /// <summary>
        /// Takes the row before the column for each corner, the opposite order to the Rect
        /// constructor.
        /// </summary>
        public RegionInfo(int startRow, int startCol, int stopRow, int stopCol)
        {
            this.startRow = startRow;
            this.startCol = startCol;
            this.stopRow = stopRow;
            this.stopCol = stopCol;
        }

        /// <summary>
        /// Adds xMove to both column bounds and yMove to both row bounds of a fresh copy. For
        /// example, (1,2,3,4).Move(5,-1) gives startRow 0, startCol 7, stopRow 2, stopCol 9.
        /// </summary>
        public RegionInfo Move(int xMove, int yMove)
        {
            RegionInfo newInfo = new RegionInfo(startRow, startCol, stopRow, stopCol);

            newInfo.startCol += xMove;
            newInfo.stopCol += xMove;
            newInfo.startRow += yMove;
            newInfo.stopRow += yMove;

            return newInfo;
        }

    }
}
