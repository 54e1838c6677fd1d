namespace ImageQualityEngine
{
    /// <summary>
    /// One point of a collection chart line: the point of the line of ColorType (x gray index,
    /// y value); IsFirstPoint starts a line, GrayTotalCount is the number of points the line has.
    /// </summary>
    public class GrayLineDataModel
    {
        public double RedX { get; set; }
        public double RedY { get; set; }
        public double GreenX { get; set; }
        public double GreenY { get; set; }
        public double BlueX { get; set; }
        public double BlueY { get; set; }
        public double WhiteX { get; set; }
        public double WhiteY { get; set; }
        public LEDColorType ColorType { get; set; }
        public bool IsFirstPoint { get; set; }
        public int GrayTotalCount { get; set; }
    }
}
