namespace ColorTemperatureXML
{
    /// <summary>
    /// The chromaticity (Cx, Cy) and luminance (Y) of the red, green and blue LEDs, as the colour
    /// page reads them from CommonData\ColorData.txt to work out a colour temperature.
    /// </summary>
    public class ColorData
    {
        public double RedCx { get; set; }
        public double RedCy { get; set; }
        public double RedY { get; set; }
        public double GreenCx { get; set; }
        public double GreenCy { get; set; }
        public double GreenY { get; set; }
        public double BlueCx { get; set; }
        public double BlueCy { get; set; }
        public double BlueY { get; set; }
    }
}
