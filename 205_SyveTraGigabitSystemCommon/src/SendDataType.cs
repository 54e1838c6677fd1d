namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Slots of the receiving card's parameter image that a chip property writes in ToArray.
    /// </summary>
    public static class SendDataType
    {
        /// <summary>
        /// 数据锁存器方式 (0x23): the slot the SM16389SF (018) and DM413 (086) chip properties set to 3 for the chip-register write.
        /// </summary>
        public const int ScanBoardWriteChipRegistorAddr = 35;
    }
}
