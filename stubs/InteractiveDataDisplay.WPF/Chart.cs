// Stand-in for the InteractiveDataDisplay.WPF chart library (not served by the package
// registry): a chart that holds its line graphs and the plot size they are drawn in.
using System.Windows.Controls;

namespace InteractiveDataDisplay.WPF
{
    /// <summary>A chart; its content holds the line graphs.</summary>
    public class Chart : ContentControl
    {
        /// <summary>Whether the plot size follows the data.</summary>
        public bool IsAutoFitEnabled { get; set; }

        /// <summary>The data height and width the plot shows.</summary>
        public double PlotHeight { get; set; }

        public double PlotWidth { get; set; }
    }
}
