/*
 * Describes one colored segment of the slider as a From to To value pair; the To setter never lets
 * a segment end before it starts.
 */
using System.Windows.Media;

namespace Monitor.View.Slider
{
    public class RangeItem
    {
        private double from;
        private double to;

        public double From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
            }
        }

        public double To
        {
            get
            {
                return to;
            }
            set
            {
                // Compares against the current From, so From must be set first; setting To to 10
                // while From is 20 stores 20, a zero-width segment.
                to = value > from ? value : from;
            }
        }

        public SolidColorBrush Color { get; set; }
    }
}
