using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 查找外设的结果：找到的可用外设列表 (written for the build: the tree does not hold this class;
    /// only the members its callers use).
    /// </summary>
    public class PeripheralsLocateInfo
    {
        public List<UseablePeripheral> UseablePeripheralList { get; set; }
    }
}
