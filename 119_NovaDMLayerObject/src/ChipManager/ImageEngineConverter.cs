namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// Converts image-engine settings kept as grades into the values the gamma native library takes.
    /// </summary>
    public static class ImageEngineConverter
    {
        /// <summary>
        /// Low-gray slope grade to the DataConfig.lowgray_set value: grade 0 gives 0, grades 1 to 6
        /// double from 1/32 up to 1, and any other grade gives the default 0.0625 (grade 2), as the
        /// manual gamma adjustment converts its low-gray slider.
        /// </summary>
        public static double ConvertLowGraySetToValue(int grade)
        {
            switch (grade)
            {
                case 0:
                    return 0;
                case 1:
                    return 0.03125;
                case 2:
                    return 0.0625;
                case 3:
                    return 0.125;
                case 4:
                    return 0.25;
                case 5:
                    return 0.5;
                case 6:
                    return 1;
                default:
                    return 0.0625;
            }
        }
    }
}
