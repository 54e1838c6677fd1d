namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 软件系统类型 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). It keys the server proxies that the main program registers
    /// (MarsServiceCommunicationWindowsMessageAdapter.SetServerProxyDic: LCT and GigabitCorrect)
    /// and that the accessors fetch again by name (ApplicationService.GetProxy). The tree gives
    /// no codes: LCT is 0, the value the readers take as their default ((SoftwareSystemType)0);
    /// the names of the same LCT system are second names of it; the others are numbered in order.
    /// </summary>
    public enum SoftwareSystemType
    {
        LCT = 0,
        Lct = LCT,
        LctClient = LCT,
        COMMUNICATION_LAYER_LCT = LCT,
        GigabitCorrect = 1,
        GigabitSystem = 2,
        GIGABIT = GigabitSystem,
        GigabitDevice = 3,
        GigabitDaHeng = 4,
        DaHengMul = 5,
        MasterSystem = 6,
        LEDController = 7,
        LEDTree_V8R5 = 8,
        CommercialLED = 9,
        Cabinet = 10,
        Holmes = 11,
        Jupiter = 12,
        Talrerex = 13,
        MoreThanFive = 14,
    }
}
