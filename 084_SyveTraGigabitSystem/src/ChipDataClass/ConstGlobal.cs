namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// Constants the CX5721 auto-set (084) writes to the board.
    /// </summary>
    public static class ConstGlobal
    {
        /// <summary>
        /// 运算型芯片的驱动功能: the CX5721's driver function (3, as ChipCX5721Info and its scanner config give it)
        /// </summary>
        public const byte ComputingFunctionChipType = 0x03;
    }
}
