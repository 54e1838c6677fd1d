namespace Nova.Lct.Framework.Global
{
    public static partial class Global
    {
        /// <summary>
        /// "Demo" while the program runs on the demo screen, " " otherwise (the main form sets it;
        /// the image-quality tool gets it as an argument and the screen pages test it).
        /// </summary>
        public static string ImagequityIsDemo { get; set; } = " ";
    }
}
