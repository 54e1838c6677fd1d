using System.Windows.Media;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// One point of a spot-check grid (416's PointGrid): the colour the point is drawn in.
    /// </summary>
    public class onePointInfo
    {
        public Color PointColors { get; set; }
    }
}
