using System.Collections.Generic;

namespace RalsaTia.Common
{
    /// <summary>
    /// 芯片版本表：芯片Id到其版本列表 (written for the build: the tree does not hold this class;
    /// its caller enumerates chip ids with their versions)
    /// </summary>
    public sealed class ChipVersionsTable : Dictionary<int, List<ChipVersion>>
    {
    }
}
