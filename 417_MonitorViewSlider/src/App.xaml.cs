/*
 * WPF application class for the slider project; it adds nothing to the base Application.
 */
using System.Windows;

namespace Monitor.View.Slider
{
    public class App : Application
    {
    }
}
