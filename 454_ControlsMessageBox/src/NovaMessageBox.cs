using System;
using System.Windows;
using System.Windows.Controls;

namespace Controls.MessageBox
{
    /// <summary>
    /// The program's message boxes. The plain ones are the WPF message box with the matching icon;
    /// the ones with labelled buttons are a small window of their own. Show with buttons returns
    /// true for OK or Yes. ShowThreeButton and ShowAndRidioSelect return 3 for the first label, 1
    /// for the second, 2 for the third and 0 when the box is closed without a choice; an empty
    /// label gives no button.
    /// </summary>
    public static class NovaMessageBox
    {
        public static void Show(string message)
        {
            Show(message, NovaMessageBoxImage.Information);
        }

        public static void Show(string message, NovaMessageBoxImage image)
        {
            Show(message, image, true);
        }

        /// <summary>
        /// With isModal false the box is shown later on the UI thread and the caller goes on at
        /// once.
        /// </summary>
        public static void Show(string message, NovaMessageBoxImage image, bool isModal)
        {
            Action show = () => System.Windows.MessageBox.Show(message, TitleOf(image), MessageBoxButton.OK, ToMessageBoxImage(image));
            var app = Application.Current;
            if (!isModal && app != null)
            {
                app.Dispatcher.BeginInvoke(show);
                return;
            }
            show();
        }

        public static bool Show(string message, MessageBoxButton button)
        {
            return Show("", message, button, NovaMessageBoxImage.Question);
        }

        public static bool Show(string title, string message, MessageBoxButton button)
        {
            return Show(title, message, button, NovaMessageBoxImage.Question);
        }

        public static bool Show(string title, string message, MessageBoxButton button, NovaMessageBoxImage image)
        {
            var result = System.Windows.MessageBox.Show(message, title, button, ToMessageBoxImage(image));
            return result == MessageBoxResult.OK || result == MessageBoxResult.Yes;
        }

        public static void ShowError(string message)
        {
            Show(message, NovaMessageBoxImage.Error);
        }

        public static void ShowSuccess(string message)
        {
            Show(message, NovaMessageBoxImage.Complete);
        }

        public static int ShowThreeButton(string title, string message, string firstButton, string secondButton, string thirdButton, NovaMessageBoxImage image)
        {
            return ShowChoice(title, message, image, firstButton, secondButton, thirdButton);
        }

        public static int ShowAndRidioSelect(string title, string message, string firstButton, string secondButton, string thirdButton, NovaMessageBoxImage image)
        {
            return ShowChoice(title, message, image, firstButton, secondButton, thirdButton);
        }

        /// <summary>
        /// The answer each label position gives.
        /// </summary>
        internal static readonly int[] ChoiceResults = { 3, 1, 2 };

        private static int ShowChoice(string title, string message, NovaMessageBoxImage image, params string[] labels)
        {
            int result = 0;
            var window = new Window
            {
                Title = string.IsNullOrEmpty(title) ? TitleOf(image) : title,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                MinWidth = 320
            };
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 480, Margin = new Thickness(0, 0, 0, 16) });
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            for (int i = 0; i < labels.Length; i++)
            {
                if (string.IsNullOrEmpty(labels[i]))
                    continue;
                int answer = ChoiceResults[i];
                var button = new Button { Content = labels[i], MinWidth = 80, Margin = new Thickness(8, 0, 0, 0) };
                button.Click += (s, e) =>
                {
                    result = answer;
                    window.Close();
                };
                buttons.Children.Add(button);
            }
            panel.Children.Add(buttons);
            window.Content = panel;
            window.ShowDialog();
            return result;
        }

        private static string TitleOf(NovaMessageBoxImage image)
        {
            return image == NovaMessageBoxImage.None ? "" : image.ToString();
        }

        internal static MessageBoxImage ToMessageBoxImage(NovaMessageBoxImage image)
        {
            switch (image)
            {
                case NovaMessageBoxImage.Information:
                case NovaMessageBoxImage.Complete:
                    return MessageBoxImage.Information;
                case NovaMessageBoxImage.Warning:
                    return MessageBoxImage.Warning;
                case NovaMessageBoxImage.Error:
                    return MessageBoxImage.Error;
                case NovaMessageBoxImage.Question:
                    return MessageBoxImage.Question;
                case NovaMessageBoxImage.Exclamation:
                    return MessageBoxImage.Exclamation;
                default:
                    return MessageBoxImage.None;
            }
        }
    }
}
