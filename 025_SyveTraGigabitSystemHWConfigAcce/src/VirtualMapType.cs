namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 新虚拟映射类型（发送卡虚拟灯点模式按输出路数选地址）
    /// (written for the build: the tree does not hold this enum; only the names its callers use).
    /// PLACEHOLDER codes: the tree gives none. The caller compares them, cast to a byte, with the
    /// screen's VirtualMapNew byte, so they stay inside a byte, at 0xF0..0xFC, apart from the map
    /// codes the tree does name (129..141, 228). A map the caller does not match keeps the
    /// four-output address.
    /// </summary>
    public enum VirtualMapType : byte
    {
        VirtualMap_4I4O5S_R1G1B1 = 0xF0,
        VirtualMap_4I3O_R1G1_80 = 0xF1,
        VirtualMap_4I3O_R1G1_95 = 0xF2,
        VirtualMap_4I3O_R1G1_50 = 0xF3,
        VirtualMap_4I3O_R1G1_60 = 0xF4,
        VirtualMap_4I6O6S_R4G1B1 = 0xF5,
        VirtualMap_4I6O6S_R6G1B1 = 0xF6,
        VirtualMap_4I6O6S_R1G4B1 = 0xF7,
        VirtualMap_4I6O6S_R1G6B1 = 0xF8,
        VirtualMap_4I8O8S_R6G1B1 = 0xF9,
        VirtualMap_4I8O8S_R8G1B1 = 0xFA,
        VirtualMap_4I8O8S_R1G6B1 = 0xFB,
        VirtualMap_4I8O8S_R1G8B1 = 0xFC,
    }
}
