/*
 * Holds one serial-numbered record of six integer values, DataA through DataF, behind plain
 * get/set properties with no validation, so any int, including zero or a negative number, is
 * stored exactly as given. Clone builds an independent copy field by field, and since every field
 * is an int, the copy and the source share no state.
 */
using System;

namespace Nova.GrayLevelFileInfo
{
    [Serializable]
    public class GrayLevelData : ICloneable
    {
        /// <summary>
        /// Stored as given; nothing in this class keeps serial numbers unique or ordered within a
        /// list of records.
        /// </summary>
        private int _serialNumber;

        public int SerialNumber
        {
            get
            {
                return this._serialNumber;
            }
            set
            {
                this._serialNumber = value;
            }
        }

        private int _dataA;

        public int DataA
        {
            get
            {
                return this._dataA;
            }
            set
            {
                this._dataA = value;
            }
        }

        private int _dataB;

        public int DataB
        {
            get
            {
                return this._dataB;
            }
            set
            {
                this._dataB = value;
            }
        }

        private int _dataE;

        public int DataE
        {
            get
            {
                return this._dataE;
            }
            set
            {
                this._dataE = value;
            }
        }

        private int _dataC;

        public int DataC
        {
            get
            {
                return this._dataC;
            }
            set
            {
                this._dataC = value;
            }
        }

        private int _dataD;

        public int DataD
        {
            get
            {
                return this._dataD;
            }
            set
            {
                this._dataD = value;
            }
        }

        private int _dataF;

        public int DataF
        {
            get
            {
                return this._dataF;
            }
            set
            {
                this._dataF = value;
            }
        }

        /// <summary>
        /// Assigns the backing fields rather than going through the properties; any field added to
        /// this class must also be copied here, or clones will carry its default of 0.
        /// </summary>
        public Object Clone()
        {
            GrayLevelData grayLevelData = new GrayLevelData();
            grayLevelData._serialNumber = _serialNumber;
            grayLevelData._dataA = _dataA;
            grayLevelData._dataB = _dataB;
            grayLevelData._dataC = _dataC;
            grayLevelData._dataD = _dataD;
            grayLevelData._dataE = _dataE;
            grayLevelData._dataF = _dataF;
            return grayLevelData;
        }
    }
}
