namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 设备系统类型 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The multi-batch page (291's UC_BatchSetting) reports with it whether the
    /// selected sending card drives a synchronous or an asynchronous system, and its window
    /// (Frm_MultiBatchControl) locks the step buttons for DynamicNew; the main program sets it
    /// (Global.G_SystemType) from the system it starts in, and in the interface system the
    /// accessors skip the server's special packets. Synchronous and Asynchronous take the codes of
    /// SyveTra.GigabitSystem.Common.SystemType (0, 1); the default system is the synchronous one;
    /// the tree gives none for DynamicNew and Interface, numbered next.
    /// </summary>
    public enum SystemType
    {
        Synchronous = 0,
        DefaultSystem = Synchronous,
        Asynchronous = 1,
        DynamicNew = 2,
        Interface = 3,
        // The ZigBee system the correction UI (275) tells apart; no code in the tree (numbered apart).
        ZigBee = 0x4335,
        // The systems 061's FormMain registers to the message server as and tells apart: the local
        // system is the synchronous one under its other names, the demo system (the test proxy, which
        // FormMain registers as FrameGrabber and marks as demo by SendCard) one value under its names;
        // the others are numbered apart.
        Local_System = Synchronous,
        Gigabit = Synchronous,
        DemoSystem = 0x56C3,
        Test = DemoSystem,
        FrameGrabber = DemoSystem,
        SendCard = DemoSystem,
        NetWork = 0x56C2,
        Talrerex = 0x56C7,
        // The system names 061's FormMain sends the monitor as text (the process kill on a fault, the return to
        // the LCT system); no code in the tree (numbered apart).
        AdvancedType = 0x5794,
        LCT = 0x5795,
    }
}
