using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Flash系数检查的结果：是否全部无误，及出错的扫描板列表 (written for the build: the tree does
    /// not hold this class; only the members its callers use).
    /// </summary>
    public class FlashCheckCallbackParams
    {
        public bool IsNoError { get; set; }

        public List<ErrorFlashCoefScannerInfo> FlashErrorResults { get; set; }
    }
}
