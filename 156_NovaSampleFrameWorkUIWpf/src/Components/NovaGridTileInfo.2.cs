/*
 * A mutable record implementing INovaGridTileInfo. It holds integer grid coordinates and
 * fractional visual coordinates, original and current data with a deletion flag, and the
 * visibility, text and colours for display. Every property is a plain get/set with no validation
 * or change notification, so consumers refresh their views themselves.
 */
using System.Windows;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaGridTileInfo : INovaGridTileInfo
    {
        public int GridX
        {
            get => _gridX;
            set => _gridX = value;
        }

        private int _gridX;

        public int GridY
        {
            get => _gridY;
            set => _gridY = value;
        }

        private int _gridY;

        public object OriginData { get; set; }

        public object CurrentData { get; set; }

        public bool IsDataDeleted { get; set; }

        public double VisualGridX
        {
            get => _visualGridX;
            set => _visualGridX = value;
        }

        private double _visualGridX;

        public double VisualGridY
        {
            get => _visualGridY;
            set => _visualGridY = value;
        }

        private double _visualGridY;
        public Visibility Visibility { get; set; }
        public string Text { get; set; }

        public Color BackgroundColor { get; set; }

        public Color ForegroundColor { get; set; }
    }
}
