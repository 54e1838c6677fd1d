namespace  SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The address is split into two separate 16-bit words that are set independently.
    /// </summary>
    public class RegisterAddress
    {
        /// <summary>
        /// 前台地址
        /// </summary>
        public ushort HightAddress { get; set; }
        /// <summary>
        /// 后台地址
        /// </summary>
        public ushort LowAddress { get; set; }
    }
}
