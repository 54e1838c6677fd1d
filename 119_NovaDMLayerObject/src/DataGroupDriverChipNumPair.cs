/*
 * Holds a data group number paired with a driver chip count and deep-copies it: Clone builds a
 * fresh instance and fills both integers through CopyTo, which refuses only a null target.
 */
using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 封装数据组及其驱动芯片数量
    /// </summary>
    public class DataGroupDriverChipNumPair : IDeepCopyReferenceType<DataGroupDriverChipNumPair>, IDeepCloneable<DataGroupDriverChipNumPair>
    {
        public int DataGroup { get; set; }

        public int DriverChipNum { get; set; }

        public DataGroupDriverChipNumPair Clone()
        {
            var dataGroupDriverChipNumPair = new DataGroupDriverChipNumPair();
            // CopyTo fails only on null, and a new instance is never null, so Clone returns the
            // filled copy.
            if (CopyTo(dataGroupDriverChipNumPair) == false) return null;
            return dataGroupDriverChipNumPair;
        }

        public bool CopyTo(DataGroupDriverChipNumPair obj)
        {
            if (obj == null)
            {
                return false;
            }

            obj.DataGroup = DataGroup;
            obj.DriverChipNum = DriverChipNum;

            return true;
        }
    }
}
