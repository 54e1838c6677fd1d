namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// H 或 Tu 类型
    /// </summary>
    public enum CorrectionHttpType
    {
        H,
        Tu,
        /// <summary>
        /// One value covers both orders of the H and Tu pairings.
        /// </summary>
        TwoInOne,//H/T，T/H,Tu/H,H/Tu
        Unknown
    }
}
