/*
 * Holds the list of coefficient update parameter sets for a flash cross-check, plus a total count
 * and a current position, all freely settable.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 采用gzip压缩算法在读系数或者写系数时候，以ap模块为单位，双排版或者双扫描检查Flash互读的时候，
    /// 可能两个ap不一样大，需要有参数可以存放参数
    /// </summary>
    public class FlashCheckParams
    {
        public List<UpdateCoefParams> UpdateCoefs { get; set; }
        public int SumCount { get; set; }
        public int Index { get; set; }
    }
}
