/*
 * Holds four integer counts (BadLightNum, BadRedNum, BadGreenNum and BadBlueNum) as dependency
 * properties so that a template or binding can show them. The class has no logic. Unlike the other
 * controls here, it has no static constructor overriding DefaultStyleKey.
 */
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class BadPointStatisticsControl : Control
    {
        /// <summary>
        /// Each of the four properties is registered without metadata, so each count defaults to 0.
        /// A binding on one is one-way unless the binding sets its own Mode.
        /// </summary>
        public static readonly DependencyProperty BadLightNumProperty = DependencyProperty.Register("BadLightNum", typeof(int), typeof(BadPointStatisticsControl));

        public int BadLightNum
        {
            get { return (int)GetValue(BadLightNumProperty); }
            set { SetValue(BadLightNumProperty, value); }
        }

        public static readonly DependencyProperty BadRedNumProperty = DependencyProperty.Register("BadRedNum", typeof(int), typeof(BadPointStatisticsControl));

        public int BadRedNum
        {
            get { return (int)GetValue(BadRedNumProperty); }
            set { SetValue(BadRedNumProperty, value); }
        }

        public static readonly DependencyProperty BadGreenNumProperty = DependencyProperty.Register("BadGreenNum", typeof(int), typeof(BadPointStatisticsControl));

        public int BadGreenNum
        {
            get { return (int)GetValue(BadGreenNumProperty); }
            set { SetValue(BadGreenNumProperty, value); }
        }

        public static readonly DependencyProperty BadBlueNumProperty = DependencyProperty.Register("BadBlueNum", typeof(int), typeof(BadPointStatisticsControl));

        public int BadBlueNum
        {
            get { return (int)GetValue(BadBlueNumProperty); }
            set { SetValue(BadBlueNumProperty, value); }
        }
    }
}
