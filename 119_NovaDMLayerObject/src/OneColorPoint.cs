namespace Nova.DMLayer.Object
{
    /// <summary>
    /// One colour point of a gamut as the image engine names it (X, Y, Lum): the same point as
    /// ColorGamutCoordinates (Cx, Cy, Lum), whose values it shares.
    /// </summary>
    public class OneColorPoint : ColorGamutCoordinates
    {
        public double X
        {
            get { return Cx; }
            set { Cx = value; }
        }

        public double Y
        {
            get { return Cy; }
            set { Cy = value; }
        }
    }
}
