namespace Nova.Lct.Framework.Global
{
    public static partial class Global
    {
        /// <summary>
        /// The screen type (LEDDisplyType as int) being configured; the multi-screen page of 276
        /// takes the common-irregular send paths when it is that type. No file sets it, so it stays
        /// 0.
        /// </summary>
        public static int LedDisplyTypeValue { get; set; }
    }
}
