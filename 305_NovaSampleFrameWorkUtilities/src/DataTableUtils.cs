namespace Nova.SampleFrameWork.Utilities
{
    public static class DataTableUtils
    {
        /// <summary>
        /// Decimal places a decimal value read from a data table is rounded to.
        /// </summary>
        public static int DecimalDigit { get; set; } = 4;
    }
}
