/*
 * Holds a module's floating-point rectangle, label text defaulting to empty, and background
 * colour.
 */
using System.Drawing;

namespace Nova.ComplexControl
{
    public class ModuleInfo
    {
        public RectangleF ModulsePos { get; set; }
        public string Text { get; set; } = string.Empty;
        public Color BackgroundColor { get; set; }
    }
}
