namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动功能字 (written for the build: the HX8128 scanner config (390) writes the board's driver function
    /// with it; its extended HD mask is the driver function 3 that ChipHX8128Info reports).
    /// </summary>
    public enum DriverFunctionEnableMask : byte
    {
        HD_ENABLE_MASK_EX = 0x03,
    }
}
