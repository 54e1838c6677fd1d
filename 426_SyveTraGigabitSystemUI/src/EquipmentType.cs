namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Values are numbered from 0, so default(EquipmentType) is HasSender, not UnKnown.
    /// </summary>
    public enum EquipmentType
    {
        /// <summary>
        /// 带主控的设备
        /// </summary>
        HasSender,

        /// <summary>
        /// 不带主控的设备
        /// </summary>
        NoSender,

        /// <summary>
        /// Kept last so the existing numeric values of HasSender and NoSender do not shift.
        /// </summary>
        UnKnown
    }
}
