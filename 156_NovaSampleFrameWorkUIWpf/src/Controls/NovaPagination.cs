using System;
using System.Windows;
using System.Windows.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// Page footer: a previous button, one button a page (1 to Pages) and a next button.
    /// CurrentPage (from 1, two-way by default) is the page chosen; a click sets it.
    /// </summary>
    public class NovaPagination : StackPanel
    {
        public static readonly DependencyProperty PagesProperty = DependencyProperty.Register(
            "Pages", typeof(int), typeof(NovaPagination),
            new PropertyMetadata(1, (d, e) => ((NovaPagination)d).Rebuild()));

        public static readonly DependencyProperty CurrentPageProperty = DependencyProperty.Register(
            "CurrentPage", typeof(int), typeof(NovaPagination),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((NovaPagination)d).Rebuild()));

        public NovaPagination()
        {
            Orientation = Orientation.Horizontal;
            Rebuild();
        }

        /// <summary>Number of pages.</summary>
        public int Pages
        {
            get { return (int)GetValue(PagesProperty); }
            set { SetValue(PagesProperty, value); }
        }

        /// <summary>The page shown, from 1.</summary>
        public int CurrentPage
        {
            get { return (int)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        /// <summary>Goes to a page, kept within 1 and Pages.</summary>
        public void GoTo(int page)
        {
            CurrentPage = Math.Max(1, Math.Min(Math.Max(1, Pages), page));
        }

        private void Rebuild()
        {
            Children.Clear();
            Children.Add(MakeButton("<", CurrentPage - 1, CurrentPage > 1));
            for (int page = 1; page <= Math.Max(1, Pages); page++)
            {
                Children.Add(MakeButton(page.ToString(), page, page != CurrentPage));
            }
            Children.Add(MakeButton(">", CurrentPage + 1, CurrentPage < Pages));
        }

        private Button MakeButton(string text, int page, bool enabled)
        {
            var button = new Button { Content = text, MinWidth = 24, Margin = new Thickness(2, 0, 2, 0), IsEnabled = enabled };
            button.Click += (s, e) => GoTo(page);
            return button;
        }
    }
}
