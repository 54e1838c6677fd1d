/*
 * Names three column-header event kinds: mouse down, mouse up and text change.
 */
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public enum EnumColumnHeaderRoutedEventType
    {
        MouseDown,
        MouseUp,
        TextChanged
    }
}
