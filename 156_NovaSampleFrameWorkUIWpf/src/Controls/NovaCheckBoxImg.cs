/*
 * A CheckBox that swaps the Source of an Image in its template between SourceChecked and
 * SourceNoCheck when it is checked or unchecked. ChangeImg looks for that Image among the
 * control's direct visual children and caches it. If the template has not produced an Image yet,
 * ChangeImg starts a 200 ms DispatcherTimer whose ticks retry until the Image appears and then
 * stop. The image Source is first set on the first Checked or Unchecked event, not at
 * construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaCheckBoxImg : CheckBox
    {
        public static readonly DependencyProperty SourceNoCheckProperty = DependencyProperty.Register("SourceNoCheck", typeof(ImageSource), typeof(NovaCheckBoxImg), null);
        public static readonly DependencyProperty SourceCheckedProperty = DependencyProperty.Register("SourceChecked", typeof(ImageSource), typeof(NovaCheckBoxImg), null);
        /// <summary>
        /// Cached after the first successful search and reused from then on without searching
        /// again.
        /// </summary>
        Image image = null;

        System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        static NovaCheckBoxImg()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaCheckBoxImg),
                new FrameworkPropertyMetadata(typeof(NovaCheckBoxImg)));
        }

        /// <summary>
        /// Both handlers route to ChangeImg, so the image follows every change between checked and
        /// unchecked.
        /// </summary>
        public NovaCheckBoxImg() : base()
        {
            this.Checked += (o1, e1) =>
            {
                ChangeImg();
            };

            this.Unchecked += (o1, e1) =>
            {
                ChangeImg();
            };



            timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            timer.Tick += timer_Tick;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // The retry runs in either check state, and the timer stops once the Image is found.
            if (image == null)
            {
                ChangeImg();
            }

            if (image != null)
                timer.Stop();
        }

        private void ChangeImg()
        {
            if (image == null)
            {
                // Only direct children are examined, not deeper descendants. If several of them
                // are Images, the last one wins because the loop keeps overwriting the field.
                for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(this) - 1; i++)
                {
                    var ch = VisualTreeHelper.GetChild(this, i);

                    if (ch is Image)
                    {
                        image = ch as Image;
                    }
                }
            }


            if (image != null)
            {
                // A null IsChecked, the indeterminate state, is treated like unchecked and shows
                // SourceNoCheck.
                if (IsChecked.HasValue && IsChecked.Value)
                {
                    image.Source = SourceChecked;
                }
                else
                {
                    image.Source = SourceNoCheck;
                }
            }
            else
            {
                // Each control has a single timer, so repeated misses reuse that one timer rather
                // than adding more.
                timer.Start();
            }
        }

        public ImageSource SourceNoCheck
        {
            get
            {
                return (ImageSource)GetValue(SourceNoCheckProperty);
            }
            set
            {
                SetValue(SourceNoCheckProperty, value);
            }
        }

        public ImageSource SourceChecked
        {
            get
            {
                return (ImageSource)GetValue(SourceCheckedProperty);
            }
            set
            {
                SetValue(SourceCheckedProperty, value);
            }
        }
    }
}
