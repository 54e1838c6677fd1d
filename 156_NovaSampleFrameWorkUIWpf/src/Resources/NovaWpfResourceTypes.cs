/*
 * Kinds of WPF resources: styles, images and SVG graphics.
 */
namespace Nova.SampleFrameWork.UI.Wpf.Resources
{
    public enum NovaWpfResourceTypes
    {
        Style,
        Image,
        Svg
    }
}
