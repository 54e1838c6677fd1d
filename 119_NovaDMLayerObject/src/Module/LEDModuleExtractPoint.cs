/*
 * Holds the data group, scan number and point number that locate one extracted point, and copies
 * those three integers field by field. Clone makes a new instance and fills it through CopyTo,
 * which returns false only for a null target.
 */
using Nova.SampleFrameWork.Common;
namespace Nova.DMLayer.Object.Module
{
    public class LEDModuleExtractPoint : IDeepCopyReferenceType<LEDModuleExtractPoint>, IDeepCloneable<LEDModuleExtractPoint>
    {
        /// <summary>
        /// 数据组号
        /// </summary>
        public int DataGroup { get; set; }

        /// <summary>
        /// 扫描序号
        /// </summary>
        public int ScanNumber { get; set; }

        /// <summary>
        /// 扫描点所在数据中第几个点
        /// </summary>
        public int PointNumber { get; set; }

        public LEDModuleExtractPoint Clone()
        {
            var dest = new LEDModuleExtractPoint();

            // The target here is never null, so CopyTo succeeds and Clone always returns the
            // filled copy.
            return CopyTo(dest) ? dest : null;
        }

        public bool CopyTo(LEDModuleExtractPoint obj)
        {
            if (null == obj) return false;
            var dest = obj;

            dest.DataGroup = DataGroup;
            dest.ScanNumber = ScanNumber;
            dest.PointNumber = PointNumber;

            return true;
        }
    }
}
