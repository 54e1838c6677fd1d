using Nova.SampleFrameWork.Common;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// P615 parameters of the receiver card's constant data; the callers only create and clone it.
    /// </summary>
    public class P615Info : IDeepCopyReferenceType<P615Info>, IDeepCloneable<P615Info>
    {
        public bool CopyTo(P615Info obj)
        {
            return obj != null;
        }

        public P615Info Clone()
        {
            var info = new P615Info();
            if (!CopyTo(info))
                return null;
            return info;
        }
    }
}
