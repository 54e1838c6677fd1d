using Monitor.Language;
using System;
using System.Windows;

namespace Monitor.Manager
{
    /// <summary>
    /// The program's entry (the tree holds no App class): opens the monitoring manager's main
    /// window and runs until it closes.
    /// </summary>
    public static class App
    {
        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            // The texts of the default culture (zh-CN), which the views read from the application
            // resources; LanguageHelper swaps this dictionary for the language in LCT's Lang.txt,
            // at start and whenever LCT changes it.
            app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(LanguageHelper.langbase + "zh-CN/LangXml.zh-CN.xaml", UriKind.Absolute) });
            // The brushes the views read from the application resources (411's Brushes.xaml).
            app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/Monitor.Styles;component/Brushes.xaml", UriKind.Absolute) });
            LanguageHelper.StartWatch();
            app.Run(MainWindow.Instance(true));
        }
    }
}
