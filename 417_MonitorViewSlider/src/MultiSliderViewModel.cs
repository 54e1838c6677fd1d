/*
 * Holds the state behind a multi-thumb range slider: the Min to Max span, the thumb values, the
 * brushes and the pixel size of the bar. Each thumb setter clamps the new value between its
 * neighbors with a ThumbMinGap margin, writes it into ThumbPoints, then asks the registered Slider
 * control to redraw. RangeItems turns the thumb list into contiguous segments from Min to Max. The
 * controls convert those segments to pixel widths using Duration and MaxWidth. Until a control
 * registers itself in Slider, the setters only update the values.
 */
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Monitor.View.Utilities.Command;

namespace Monitor.View.Slider
{
    public class MultiSliderViewModel: ViewModelBase
    {
        /// <summary>
        /// Bar width in pixels; segment widths and pixel-to-value conversions are scaled against
        /// it.
        /// </summary>
        public int MaxWidth;

        /// <summary>
        /// Khoảng cách giữa 2 mốc.
        /// </summary>
        public double ThumbMinGap { get; private set; }
      
        /// <summary>
        /// Number of decimals used when rounding thumb labels and drag values; it is kept between 0
        /// and 15.
        /// </summary>
        public int DisplayDecimal { get; private set; }

        /// <summary>
        /// Passed thumb values are stored as given, without clamping or sorting. With none passed,
        /// two defaults go at one fifth and one half of the span, which is 20 and 50 for 0 to 100.
        /// </summary>
        public MultiSliderViewModel(int height=35,int width=360, int min =0, int max = 100, int displayDecimal = 0, List<SolidColorBrush> brushes = null, params double[] thumbs)
        {
            SlideHeight = height;
            MaxWidth = width;
            Min = min;
            Max = max;
            // Math.Round accepts 0 to 15 digits, so any value outside that range falls back to 0.
            if(displayDecimal<0||displayDecimal>15)
            {
                displayDecimal = 0;
            }
            DisplayDecimal = displayDecimal;
            // The minimum gap is 1 for whole numbers and the smallest displayable step otherwise, for
            // example 0.01 with two decimals.
            ThumbMinGap = displayDecimal == 0 ? 1 : Math.Pow(10, -displayDecimal);
            if (thumbs.Length==0)
            {
                ThumbPoints = new List<double>
                {
                    this.Min + (Max-Min)/5, this.Min + (Max-Min) / 2 
                };
            }
            else 
                ThumbPoints = thumbs.ToList();
            // GetRangeItems takes one brush per segment, so the list needs one more brush than
            // there are thumbs; the four defaults cover up to three thumbs.
            if (brushes == null)
            {
                brushes = new List<SolidColorBrush>();
                brushes.Add(Brushes.DarkRed);
                brushes.Add(new SolidColorBrush(Color.FromRgb(255,179,0)));
                brushes.Add(Brushes.Red);
                brushes.Add(Brushes.Green);         
            }
            this.BrushesColor = brushes;
            Init();
        }

        /// <summary>
        /// Seeds the backing fields of the first three thumb properties directly, skipping the
        /// setters' clamping and redraw; points beyond the third have no property.
        /// </summary>
        private void Init()
        {
            for (int i = 0; i < ThumbPoints.Count; i++)
            {
                if (i == 0) thumbFirst = ThumbPoints[i];
                if (i == 1) thumbSecond = ThumbPoints[i];
                if (i == 2) thumbThird = ThumbPoints[i];
            }
        }
        public string TagFormat { get; private set; }
        /// <summary>
        /// Set by the slider control itself when its template is applied.
        /// </summary>
        public UserControl Slider { get; set; }
        double thumbFirst;
        public double ThumbFirst
        {
            get
            {
                return thumbFirst;
            }
            set
            {
                double newValue = value;
                if(newValue < Min)
                { 
                    newValue = Min;
                }
                // The cap is Max only when there is a single thumb. Otherwise the cap is the
                // second thumb minus ThumbMinGap, so with the second thumb at 50 and a gap of 1,
                // setting 60 yields 49.
                if(ThumbPoints.Count == 1 && newValue>Max)
                {
                    newValue = Max;
                }
                if (ThumbPoints.Count > 1 && newValue >= ThumbPoints[1] - ThumbMinGap)
                    newValue = ThumbPoints[1] - ThumbMinGap;
                // The backing field and ThumbPoints are both updated, so RangeItems and the redraw
                // see the new value.
                SetProperty(ref thumbFirst, (double)newValue);
                ThumbPoints[0] = newValue;
                RefreshUI();
            }
        }

        /// <summary>
        /// Dispatches to whichever control registered itself; with no Slider set, nothing is
        /// redrawn.
        /// </summary>
        private void RefreshUI()
        {
            if (Slider is MultiSlider)
                (Slider as MultiSlider)?.RefreshUI();
            else if(Slider is ColorSlider)
                (Slider as ColorSlider)?.RefreshUI();
        }

        double thumbSecond;
        public double ThumbSecond
        {
            get
            {
                return thumbSecond;
            }
            set
            {
                double newValue = value;
                // The lower bound is applied before the Max cap, so Max wins when the two
                // conflict.
                if (ThumbPoints.Count > 0 && newValue <= ThumbPoints[0] + ThumbMinGap)
                    newValue = ThumbPoints[0] + ThumbMinGap;
               
                if (newValue > Max)
                {
                    newValue = Max;
                }
                // Keeps the value at least ThumbMinGap below the third thumb when there is one.
                if (ThumbPoints.Count > 2 && newValue >= ThumbPoints[2] - ThumbMinGap)
                    newValue = ThumbPoints[2] - ThumbMinGap;
                SetProperty(ref thumbSecond, (double)newValue);
                ThumbPoints[1] = newValue;
                RefreshUI();
            }
        }

        double thumbThird;
        public double ThumbThird
        {
            get
            {
                return thumbThird;
            }
            set
            {
                double newValue = value;
                // Keeps the value at least ThumbMinGap above the second thumb, then caps it at Max
                // and keeps it below a fourth point if one exists.
                if (ThumbPoints.Count > 0 && newValue <= ThumbPoints[1] + ThumbMinGap)
                    newValue = ThumbPoints[1] + ThumbMinGap;            
                if (newValue > Max)
                {
                    newValue = Max;
                }
                if (ThumbPoints.Count > 3 && newValue >= ThumbPoints[3] - ThumbMinGap)
                    newValue = ThumbPoints[3] - ThumbMinGap;
                SetProperty(ref thumbThird, (double)newValue);
                ThumbPoints[2] = newValue;
                RefreshUI();
            }
        }

        public List<double> ThumbPoints { get; set; }

        double _max;
        public double Max
        {
            get
            {
                return _max;
            }
            set
            {
                SetProperty(ref _max, value);
            }
        }

        double _min;
        public double Min
        {
            get
            {
                return _min;
            }
            set
            {
                SetProperty(ref _min, value);
            }
        }
        /// <summary>
        /// Span that pixel widths are scaled against: each width is (To - From) / Duration *
        /// MaxWidth.
        /// </summary>
        public double Duration => Max - Min;
        public int SlideHeight { get;}
        public List<SolidColorBrush> BrushesColor { get;}
        /// <summary>
        /// A new list is built on every read, so callers get a snapshot.
        /// </summary>
        public List<RangeItem> RangeItems => GetRangeItems();

        private List<RangeItem> GetRangeItems()
        {
            var thumbPoints = ThumbPoints;
            var min = this.Min;
            var max = this.Max;

            List<RangeItem> items = new List<RangeItem>();
            // Produces one more segment than there are thumbs: Min to the first thumb, each thumb
            // to the next, and the last thumb to Max. Thumbs 20 and 50 on 0 to 100 give 0-20,
            // 20-50 and 50-100.
            for (int i = 0; i < thumbPoints.Count() + 1; i++)
            {
                // From is assigned before To, which matters because the To setter raises any value
                // below From up to From.
                items.Add(new RangeItem
                {
                    From = i == 0 ? min : thumbPoints[i - 1],
                    To = i == thumbPoints.Count() ? max : thumbPoints[i],
                    Color = BrushesColor[i]
                });
            }
            return items;
        }


        public ICommand IncreaseClick
        {
            get
            {
                // Creates a new command on each read, and that command can always execute.
                return new RelayCommand<object>(Increase, (arg) => true);
            }
        }
        private void Increase(object obj)
        {
            // Goes through the ThumbFirst setter, so the step is clamped and the slider redrawn.
            this.ThumbFirst++;
        }

        public ICommand DecreaseClick
        {
            get
            {
                return new RelayCommand<object>(Decrease, (arg) => true);
            }
        }
        private void Decrease(object obj)
        {
            // Also clamped by the setter, so the value never drops below Min.
            this.ThumbFirst--;
        }

    }
}
