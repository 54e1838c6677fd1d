/*
 * A TextBox restricted to numeric input. Typed characters pass a per-character regex, pasted text
 * must match a whole-value regex, and each text change is cleaned up and clamped to
 * MinValue..MaxValue. The constructor picks the positive-only regex pair, and OnInitialized
 * re-picks it from CanNegative. The filters therefore follow CanNegative as it stands at
 * initialization. The Up and Down arrows step the value by Wheelstep. IsSelectAllFlag makes the
 * first click after focus keep the whole text selected.
 */
using Microsoft.Practices.Composite.Presentation.Commands;
using Monitor.Styles.Global;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Monitor.Styles.Controls
{
    public class NumbiricTextBox : TextBox
    {
        #region  字段

        /// <summary>
        /// regex is the whole-text rule used by text changes, arrow keys and paste. regexChar is
        /// the single-character rule for typed input.
        /// </summary>
        private Regex regex;
        private Regex regexChar;
        /// <summary>
        /// The step for the Up and Down arrows. When it is null, the first arrow press sets it to
        /// 1.
        /// </summary>
        public int? Wheelstep { get; set; }

        #endregion

        #region 非数字验证规则
        /// <summary>
        /// Per-character filter for typed input; only digits and the dot are allowed.
        /// </summary>
        private readonly Regex numberCharRegex = new Regex("^[0-9\\.]$");
        #endregion

        #region 负数正确验证规则
        /// <summary>
        /// This pattern admits '-' as a typed character anywhere. OnTextChanged later keeps only a
        /// leading minus.
        /// </summary>
        private readonly Regex negtiveNumberCharRegex = new Regex("^[0-9\\.-]$");
        #endregion

        /// <summary>
        /// 只能输入正数规则
        /// </summary>
        private readonly Regex numberRegex = new Regex("^[0-9]*(\\.\\d+)?$");

        /// <summary>
        /// 可以输入负数规则
        /// </summary>
        private readonly Regex negtiveNumberRegex = new Regex("^(-?)[0-9]*(\\.\\d+)?$");

        /// <summary>
        /// 是否全选标识
        /// </summary>   
        private bool IsSelectAllFlag = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public NumbiricTextBox() : base()
        {
            // Turns off the input method editor so text arrives through plain keyboard input,
            // which OnPreviewTextInput filters character by character.
            this.SetValue(InputMethod.IsInputMethodEnabledProperty, false);
            // Pasting does not go through OnPreviewTextInput, so pasted text is checked separately
            // by TextBoxPasting.
            DataObject.AddPastingHandler(this, new DataObjectPastingEventHandler(TextBoxPasting));
            // Positive-only rules apply until OnInitialized runs.
            regex = numberRegex;
            regexChar = numberCharRegex;
        }
        
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // By the time OnInitialized runs, values set in XAML have been applied, so CanNegative
            // reflects the markup.
            if (CanNegative)
            {
                regex = negtiveNumberRegex;
                regexChar = negtiveNumberCharRegex;
            }
            else
            {
                regex = numberRegex;
                regexChar = numberCharRegex;
            }
        }

        /// <summary>
        /// 是否可以输入负数字
        /// </summary>
        public bool CanNegative
        {
            get
            {
                return (bool)GetValue(CanNegativeProperty);
            }
            set
            {
                SetValue(CanNegativeProperty, value);
            }
        }
        public static readonly DependencyProperty CanNegativeProperty = DependencyProperty.Register("CanNegative", typeof(bool), typeof(NumbiricTextBox), new PropertyMetadata(false));

        /// <summary>
        /// 允许的最大值
        /// </summary>
        public double MaxValue
        {
            get
            {
                return (double)GetValue(MaxValueProperty);
            }
            set
            {
                SetValue(MaxValueProperty, value);
            }
        }

        private static void maxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumbiricTextBox numbiricTextBox = (NumbiricTextBox)d;
            // If MaxValue is set below MinValue, it is raised to MinValue. For example, with
            // MinValue 10, setting MaxValue to 5 stores 10. That write re-enters this callback,
            // which then finds no conflict.
            if (numbiricTextBox.MaxValue < numbiricTextBox.MinValue)
            {
                numbiricTextBox.MaxValue = numbiricTextBox.MinValue;
            }
        }

        /// <summary>
        /// The default range is -65535 to 65535.
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(NumbiricTextBox), new PropertyMetadata(65535.00D, maxValueChanged));

        /// <summary>
        /// 允许的最小值
        /// </summary>
        public double MinValue
        {
            get
            {
                return (double)GetValue(MinValueProperty);
            }
            set
            {
                SetValue(MinValueProperty, value);
            }
        }

        /// <summary>
        /// 设置最小值
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void minValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumbiricTextBox numbiricTextBox = (NumbiricTextBox)d;
            // Mirrors maxValueChanged. With MaxValue 100, setting MinValue to 150 is pulled back
            // to 100.
            if (numbiricTextBox.MinValue > numbiricTextBox.MaxValue)
            {
                numbiricTextBox.MinValue = numbiricTextBox.MaxValue;
            }
        }
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(NumbiricTextBox), new PropertyMetadata(-65535.00D, minValueChanged));

        /// <summary>
        /// 是否是合法输入
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Each text input must be exactly one allowed character. "5" passes, "-" passes only
            // with the negative rule, and any multi-character composition is rejected.
            e.Handled = !regexChar.IsMatch(e.Text);
        }

        /// <summary>
        /// 按键按下时事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                // If the current text is not a valid number, the arrow key is left to its normal
                // caret movement.
                if (!regex.IsMatch(Text))
                {
                    return;
                }
                e.Handled = !regex.IsMatch(Text);
                var source = e.Source;
                if (source != null && source is NumbiricTextBox)
                {
                    NumbiricTextBox box = source as NumbiricTextBox;
                    // Falls back to a step of 1 the first time an arrow is pressed without a
                    // configured Wheelstep.
                    if (!Wheelstep.HasValue)
                    {
                        Wheelstep = 1;
                    }
                    decimal current;
                    // The text is parsed with the invariant culture. For example, "2.5" with Up
                    // and a step of 1 becomes "3.5".
                    if (!decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out current))
                    {
                        return;
                    }
                    if (e.Key == Key.Up)
                    {
                        // Results are not clamped here but by the text-changed handling.
                        box.Text = (current + Wheelstep.Value).ToString(CultureInfo.InvariantCulture);
                    }
                    else if (e.Key == Key.Down)
                    {
                        // For example, "0" with Down and a step of 1 becomes "-1", which the
                        // text-change handling then clamps to MinValue.
                        box.Text = (current - Wheelstep.Value).ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        /// <summary>
        /// 禁用预览按键
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
        }

        /// <summary>
        /// 禁用预览鼠标滚轮
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
        }

        /// <summary>
        /// Each read creates a new DelegateCommand that is always executable. Its handler,
        /// OnUpCommand, does nothing.
        /// </summary>
        public ICommand UpCommand
        {
            get
            {
                return new DelegateCommand<object>(OnUpCommand, arg => true);
            }
        }

        private void OnUpCommand(object obj)
        {
        }

        /// <summary>
        /// This works the same way as UpCommand: a new always-executable command each time, with an
        /// empty handler.
        /// </summary>
        public ICommand DownCommand
        {
            get
            {
                return new DelegateCommand<object>(OnDownCommand, arg => true);
            }
        }

        private void OnDownCommand(object obj)
        {
        }

        /// <summary>
        /// 失去焦点时事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            // Leaving the box blank writes "0", which OnTextChanged then clamps. For example, with
            // MinValue 5 the box ends up showing "5".
            if (string.IsNullOrWhiteSpace(Text))
            {
                Text = "0";
            }
            // Re-arms select-all so the next click into the box selects the whole text again.
            IsSelectAllFlag = true;
        }

        /// <summary>
        /// 获得焦点时事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // Clearing the flag after SelectAll lets later clicks place the caret normally.
            this.SelectAll();
            IsSelectAllFlag = false;
        }

        /// <summary>
        /// 鼠标按下时事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // On the first click into an unfocused box, the box is focused and the mouse-down is
            // consumed. This stops the click from placing the caret and undoing the SelectAll done
            // in OnGotFocus.
            if (IsSelectAllFlag)
            {
                base.OnPreviewMouseDown(e);
                this.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 文本改变时事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // 只允许输入数字
            if (!regex.IsMatch(Text) && this.IsFocused)
            {
                // Text is never empty here, because an empty string matches both whole-value
                // patterns. Only a leading minus is kept: "1-2" becomes "12" and "-1-2" becomes
                // "-12".
                if (Text.First() == '-')
                {
                    Text = "-" + Text.Substring(1).Replace("-", "");
                }
                else
                {
                    Text = Text.Replace("-", "");
                }

                // A leading dot drops every dot, so ".5" becomes "5". Otherwise only the first dot
                // is kept: "1.2.3" becomes "1" + "." + "23", giving "1.23".
                char dot = '.';
                if (Text.Contains(dot))
                {
                    if (Text.StartsWith(dot.ToString()))
                    {
                        Text = Text.Replace(dot.ToString(), string.Empty);
                    }
                    else
                    {
                        Text = Text.Substring(0, Text.IndexOf(dot)) + dot + Text.Substring(Text.IndexOf('.'), Text.Length - Text.IndexOf('.')).Replace(dot.ToString(), string.Empty);
                    }
                }
                // Rewriting Text resets the caret, so it is moved back to the end for continued
                // typing.
                SelectionStart = Text.Length;
            }
            else
            {
                // A lone "-" is left as it is, skipping clamping, so a negative number can still
                // be typed. This branch also runs while unfocused, where text that does not match
                // is clamped without any cleanup.
                if (Text == "-" && MinValue < 0)
                {
                    return;
                }

                base.OnTextChanged(e);
                if (string.IsNullOrWhiteSpace(Text))
                {
                    // Emptying the box writes MinValue, kept at zero or above when negatives are not allowed.
                    Text = (CanNegative ? this.MinValue : Math.Max(this.MinValue, 0D)).ToString();
                }

                // Spaces are removed before the numeric comparisons below.
                Text = Text.Replace(" ", "");
                // 判断最大值和最小值
                if (CustomConvert.ToDouble(Text) > MaxValue)
                {
                    // For example, with MaxValue 100, "250" becomes "100". The write re-enters
                    // OnTextChanged, where the value now passes.
                    Text = MaxValue.ToString();
                }
                else
                {
                    // Checked only when the value is not above MaxValue, so the two clamps never
                    // both apply.
                    if (CustomConvert.ToDouble(Text) < MinValue)
                    {
                        // For example, with MinValue -10, "-50" becomes "-10".
                        Text = MinValue.ToString();
                    }
                }

                // A value of zero puts the caret after the text, such as after the "0" written for
                // an emptied box.
                decimal aimNum = -1M;
                if (decimal.TryParse(this.Text, out aimNum))
                {
                    if (aimNum == 0M)
                    {
                        SelectionStart = Text.Length;
                    }
                }
            }
        }

        private void TextBoxPasting(object sender, DataObjectPastingEventArgs e)
        {
            // Non-text data is always refused. Text is tested on its own against the whole-value
            // rule, without the existing box contents.
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                string clipboard = (string)e.DataObject.GetData(typeof(string));
                bool match = regex.IsMatch(clipboard);
                if (!match)
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }
    }
}
