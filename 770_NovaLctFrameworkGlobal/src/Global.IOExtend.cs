namespace Nova.Lct.Framework.Global
{
    public static partial class Global
    {
        /// <summary>
        /// The receiving cards' IO-extend function byte last chosen in 276's Frm_AddFunction, kept for the session.
        /// </summary>
        public static byte IOExtend { get; set; }
    }
}
