/*
 * A RadioButton with the same image swapping as NovaCheckBoxImg. On Checked and Unchecked,
 * ChangeImg sets the Source of an Image found among its direct visual children to SourceChecked or
 * SourceNoCheck. When no Image exists yet, a 200 ms DispatcherTimer polls ChangeImg until one is
 * found and then stops itself. WPF raises Unchecked on a grouped button when another in its group
 * is checked, so each button in the group updates its own image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaRadioButtonImg : RadioButton
    {
        public static readonly DependencyProperty SourceNoCheckProperty = DependencyProperty.Register("SourceNoCheck", typeof(ImageSource), typeof(NovaRadioButtonImg), null);
        public static readonly DependencyProperty SourceCheckedProperty = DependencyProperty.Register("SourceChecked", typeof(ImageSource), typeof(NovaRadioButtonImg), null);
        Image image = null;

        System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();

        static NovaRadioButtonImg()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaRadioButtonImg),
                new FrameworkPropertyMetadata(typeof(NovaRadioButtonImg)));
        }

        /// <summary>
        /// The handlers call ChangeImg only on state changes, so a button's images are first
        /// assigned when its IsChecked first changes.
        /// </summary>
        public NovaRadioButtonImg() : base()
        {


            this.Checked += (o1, e1) =>
            {
                ChangeImg();
            };

            this.Unchecked += (o1, e1) =>
            {
                ChangeImg();
            };



            // Waits 200 ms between retries. Each tick searches afresh only while no Image has been
            // cached.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            timer.Tick += timer_Tick;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // The poll acts in either check state; the timer is stopped once an Image has been
            // found.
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
                // Scans direct children only and keeps the last Image seen.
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
                // True shows SourceChecked; false or null shows SourceNoCheck.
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
