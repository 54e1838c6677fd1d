/*
 * A WPF TextBox that accepts only numeric entry and keeps a decimal Value dependency property in
 * step with its Text, reporting out-of-range or unparsable text through IsError. Keys are filtered
 * in the OnPreviewKeyDown override before the TextBox inserts them. Each text change then passes
 * through the OnTextChanged override, which sets IsError, and then the TextChanged handler, which
 * copies in-range numbers into Value. In the other direction, each change of the Value property
 * runs MetaDataValueChanged, which adjusts the number for NumType and VerifyMode and rewrites
 * Text. MinValue and MaxValue callbacks keep the bounds ordered and pull Value inside them, while
 * Enter and the template's add and reduce borders clamp or step Value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// Starting state: MinValue 0, MaxValue decimal.MaxValue, 13 integer digits, 8 fraction digits,
    /// Value 0, and a registered step of 1 for the add and reduce borders.
    /// </summary>
    [ToolboxItem(true)]
    public class NovaNumberFieldEx : TextBox
    {
        /// <summary>
        /// The order of these assignments matters. MinValue is set before MaxValue, so
        /// MaxValueCheckProperty compares against 0. The TextChanged handler is subscribed only
        /// after Text is set to "0", so that first text change goes through the OnTextChanged
        /// override alone.
        /// </summary>
        public NovaNumberFieldEx()
        {
            // Turns off the input method editor for this box, so text is entered through the key
            // presses that OnPreviewKeyDown filters.
            InputMethod.SetIsInputMethodEnabled(this, false);
            this.MinValue = 0;
            this.MaxValue = decimal.MaxValue;
            this.PointLength = 8;
            this.NumberLength = 13;
            // The method group resolves to the two-argument handler below, not to the override. As
            // an instance handler it runs after the override and only for keys the override left
            // unhandled, which always includes Enter.
            this.PreviewKeyDown += OnPreviewKeyDown;
            // Value already holds the registered default 0, so this changes nothing and does not
            // run MetaDataValueChanged; it only sets IsError to false through the setter.
            this.Value = 0;
            this.Text = "0";
            this.TextChanged += OnTextChanged;
        }
        /// <summary>
        /// Instance TextChanged handler, raised by base.OnTextChanged at the end of the override,
        /// so it is not called when the override marked the event handled (Text is a lone '-' or
        /// '.'). A parsable number inside MinValue..MaxValue becomes Value, which runs
        /// MetaDataValueChanged; anything else only sets IsError and leaves Value as it was.
        /// </summary>
        private void OnTextChanged(object sender, RoutedEventArgs e)
        {
            NovaNumberFieldEx rtb = sender as NovaNumberFieldEx;
            if (rtb != null)
            {
                decimal re;
                if (decimal.TryParse(this.Text, out re))
                {
                    // With bounds 0..100, text "150" sets IsError and keeps the old Value, while
                    // "42" clears IsError and stores 42.
                    if (re < MinValue || re> MaxValue)
                    {
                        IsError = true;
                    }
                    else
                    {
                        IsError = false;
                        rtb.Value = re;
                    }

                }
                else
                    IsError = true;
            }
            // Puts the caret after the last character on every text change, including the rewrites
            // of Text made by MetaDataValueChanged and OnEnter.
            SelectionStart = Text.Length;
        }
        /// <summary>
        /// Acts only on Enter; all other keys were already filtered by the override.
        /// </summary>
        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                OnEnter(sender, e);
            }
        }
        /// <summary>
        /// Enter commits the typed number: it is clamped into MinValue..MaxValue, stored in Value
        /// and written back as text. With bounds 0..100, "250" becomes Value 100 and Text "100",
        /// and "-3" becomes 0. Text that does not parse is left as it is, and Value keeps its last
        /// value.
        /// </summary>
        private void OnEnter(object sender, KeyEventArgs e)
        {
            NovaNumberFieldEx rtb = sender as NovaNumberFieldEx;
            if (rtb != null)
            {
                //判断当前Text,规范输入
                decimal re;
                if (decimal.TryParse(this.Text, out re))
                {
                    if (re < MinValue)
                    {
                        re = MinValue;
                    }
                    if (re > MaxValue)
                    {
                        re = MaxValue;
                    }
                    rtb.Value = re;
                    // Written after Value so the text shows the clamped number even when Value did
                    // not change. For example, with Value already 100 and "250" typed,
                    // MetaDataValueChanged does not run.
                    this.Text = re.ToString();
                }
            }
        }
        /// <summary>
        /// NovaNumberField宽度
        /// </summary>
        public int TxtWidth
        {
            get { return (int)GetValue(txtWidthProperty); }
            set { SetValue(txtWidthProperty, value); }
        }
        /// <summary>
        /// Set to true when the current text, or the last Value assigned through the property, is
        /// outside MinValue..MaxValue or does not parse. Nothing here stops such a value; the flag
        /// only reports it.
        /// </summary>
        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }
        /// <summary>
        /// 验证属性的模式：允许负数/不允许负数/固定区间
        /// </summary>
        public VerifyModeEnum VerifyMode
        {
            // Only VerifyModeEnum.FixedRange changes behaviour in this class: MetaDataValueChanged
            // then clamps Value into MinValue..MaxValue.
            get { return (VerifyModeEnum)GetValue(VerifyModeProperty); }
            set { SetValue(VerifyModeProperty, value); }
        }
        [Bindable(true), Category("NovaAttributes")]
        public string NumberFieldDesc { get; set; }
        /// <summary>
        /// 数字类型
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public EnumNumberTypes NumType
        {
            // Int and UInt refuse the decimal point and round Value to a whole number. UInt and
            // UDecimal refuse the minus key and store the absolute value.
            get { return (EnumNumberTypes)GetValue(NumTypeProperty); }
            set { SetValue(NumTypeProperty, value); }
        }
        /// <summary>
        /// 数值单位
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }
        /// <summary>
        /// 数字的取值范围之：小于等于 MaxValue
        /// </summary>
        [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NovaAttributes")]
        public decimal MaxValue
        {
            // Changing it runs MaxValueCheckProperty, which lifts it to MinValue if it is set
            // below that, and lowers Value to it if Value is greater.
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        /// <summary>
        /// 数字的取值范围之：大于等于 MinValue
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public decimal MinValue
        {
            // Changing it runs MinValueCheckProperty, which lowers it to MaxValue if it is set
            // above that, and raises Value to it if Value is smaller.
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        /// <summary>
        /// 数据值，取值范围： MinValue ~ MaxValue
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public decimal Value
        {
            get { return (decimal)GetValue(ValueProperty); }
            set
            {
                // IsError is computed first, and out-of-range values are still stored. This check
                // runs only when Value is assigned through this property; bindings and direct
                // SetValue calls go straight to the dependency property.
                if (value > MaxValue || value < MinValue)
                    IsError = true;
                else
                    IsError = false;
                SetValue(ValueProperty, value);
            }
        }
        /// <summary>
        /// 在页面设置值变更指定的变更变化率
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public decimal ValueModifyRange
        {
            // Step used by the add and reduce borders.
            get { return (decimal)GetValue(ValueModifyRangeProperty); }
            set { SetValue(ValueModifyRangeProperty, value); }
        }

        /// <summary>
        /// 数字位数的长度
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public int NumberLength
        {
            // Limit on the integer part enforced by OnPreviewKeyDown. Without a point it counts
            // digits only; with a point it counts every character before the point, including a
            // minus sign.
            get { return (int)GetValue(NumberLengthProperty); }
            set { SetValue(NumberLengthProperty, value); }
        }
        /// <summary>
        /// 指定小数点后的位数
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public int PointLength
        {
            // Limit on characters after the point. OnPreviewKeyDown refuses further keys there
            // once it is reached, except Backspace and the arrows.
            get { return (int)GetValue(PointLenthProperty); }
            set { SetValue(PointLenthProperty, value); }
        }
        /// <summary>
        /// NovaNumberField宽度
        /// </summary>
        public static readonly DependencyProperty txtWidthProperty = DependencyProperty.Register("txtWidth", typeof(Int32), typeof(NovaNumberFieldEx));
        /// <summary>
        /// 控件类型（键盘正数/负数/数字）
        /// </summary>
        public static readonly DependencyProperty NumTypeProperty = DependencyProperty.Register("NumType", typeof(EnumNumberTypes), typeof(NovaNumberFieldEx));
        /// <summary>
        /// 最大值
        /// </summary>
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(decimal), typeof(NovaNumberFieldEx), new FrameworkPropertyMetadata(MaxValueCheckProperty));

        /// <summary>
        /// 最小值
        /// </summary>
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(decimal), typeof(NovaNumberFieldEx), new FrameworkPropertyMetadata(MinValueCheckProperty));
        /// <summary>
        /// 小数点长度
        /// </summary>
        public static readonly DependencyProperty PointLenthProperty = DependencyProperty.Register("PointLength", typeof(int), typeof(NovaNumberFieldEx));
        /// <summary>
        /// 数字整数部分的长度
        /// </summary>
        public static readonly DependencyProperty NumberLengthProperty = DependencyProperty.Register("NumberLength", typeof(int), typeof(NovaNumberFieldEx));

        /// <summary>
        /// 当前值
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(decimal), typeof(NovaNumberFieldEx), new FrameworkPropertyMetadata(MetaDataValueChanged));
        /// <summary>
        /// 在页面设置值变更指定的变更变化率
        /// </summary>
        public static readonly DependencyProperty ValueModifyRangeProperty = DependencyProperty.Register("ValueModifyRange", typeof(decimal), typeof(NovaNumberFieldEx), new PropertyMetadata(1M));

        /// <summary>
        /// Registered without metadata, so it starts false. The Value setter and both text-change
        /// methods write it.
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(NovaNumberFieldEx));
        /// <summary>
        /// 验证属性的模式：允许负数/不允许负数/固定区间
        /// </summary>
        public static readonly DependencyProperty VerifyModeProperty = DependencyProperty.Register("VerifyMode", typeof(VerifyModeEnum), typeof(NovaNumberFieldEx));

        /// <summary>
        /// 数值单位
        /// </summary>
        public static readonly DependencyProperty UnitProperty = DependencyProperty.Register("Unit", typeof(string), typeof(NovaNumberFieldEx));
        /// <summary>
        /// A plain CLR property, not a dependency property, so setting it goes through no property
        /// system or change callback.
        /// </summary>
        [Bindable(true), Category("NovaAttributes")]
        public System.Windows.Visibility MajorVisibility { get; set; } = Visibility.Hidden;

        #region Constructors
        static NovaNumberFieldEx()
        {
            // Points the default style key at this type, so the control's template comes from a
            // style keyed on NovaNumberFieldEx. Init looks in that template for borders named
            // addButton and reduceButton.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaNumberFieldEx), new FrameworkPropertyMetadata(typeof(NovaNumberFieldEx)));
        }

        /// <summary>
        /// Keeps Init from attaching the border handlers a second time when the template is applied
        /// again.
        /// </summary>
        private bool _IsInited = false;
        /// <summary>
        /// ConvertKeyToChar indexes the first ten entries directly, so the digits must stay at
        /// indexes 0 to 9, in order.
        /// </summary>
        private readonly static char[] allowedChars = {
            '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-','.'
        };

        /// <summary>
        /// Whitelist for OnPreviewKeyDown: digits from both key rows, minus, point, Left, Right,
        /// Backspace and Enter. Any other key, including Delete, Tab, Home, End, Up and Down, is
        /// refused.
        /// </summary>
        private readonly static Key[] allowKeys = new Key[]
        {
            Key.NumPad0,Key.NumPad1, Key.NumPad2, Key.NumPad3, Key.NumPad4, Key.Subtract, Key.OemMinus, Key.OemPeriod,
            Key.NumPad5, Key.NumPad6, Key.NumPad7, Key.NumPad8, Key.NumPad9,Key.Left,Key.Right,Key.Decimal,Key.Back,
            Key.D0,Key.D1,Key.D2,Key.D3,Key.D4,Key.D5,Key.D6,Key.D7,Key.D8,Key.D9,Key.Return
        };

        /// <summary>
        /// Cleared by MetaDataValueChanged only while it writes Text in FixedRange mode, and set
        /// again right after, so the override's trailing-point branch is skipped for that write.
        /// </summary>
        private bool useDpFlag = true;

        /// <summary>
        /// Key filter, applied before the TextBox processes the key. Enter always passes through.
        /// Without a point or selection, keys other than Backspace, arrows and the point are refused
        /// once Text holds NumberLength digits, and
        /// keys outside allowKeys are refused. The decimal point and minus sign have extra rules of
        /// their own.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {

            // Enter skips every check below, so it always reaches the instance handler that runs
            // OnEnter.
            if (e.Key != Key.Return)
            {
                if (e.Key != Key.Back && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.OemPeriod && e.Key != Key.Decimal)
                {
                    // Length guard for numbers without a point, counting digits only. With
                    // NumberLength 13 and Text "1234567890123", a 14th digit or a minus is
                    // refused, while Backspace, the arrows and the point still pass. A selection
                    // lifts the guard, because typing replaces it.
                    if (base.SelectionLength == 0 && !this.Text.Contains('.') && this.Text.Count(char.IsDigit) >= NumberLength)
                    {
                        e.Handled = true;
                        base.OnPreviewKeyDown(e);
                        return;
                    }
                }
                // Each early exit still calls base.OnPreviewKeyDown with the event marked handled,
                // the same as the normal path at the end.
                if(allowKeys.Contains(e.Key) == false)
                {
                    e.Handled = true;
                    base.OnPreviewKeyDown(e);
                    return;
                }
                if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
                {

                    if (this.NumType == EnumNumberTypes.Int || this.NumType == EnumNumberTypes.UInt)
                    {
                        e.Handled = true;
                        base.OnPreviewKeyDown(e);
                        return;
                    }
                    else
                    {

                        // A point cannot be the first character typed into empty text.
                        if (this.Text.Length == 0)
                        {
                            e.Handled = true;
                            base.OnPreviewKeyDown(e);
                            return;
                        }
                        // At most one point. With a point already present, the key is accepted
                        // only when the selection it replaces covers every existing point, e.g.
                        // Text "1.5" with ".5" selected.
                        if (this.Text.Count(x => x == '.') > 0)
                        {

                            if (base.SelectionLength > 0)
                            {
                                if (this.Text.Count(x => x == '.') - this.SelectedText.Count(x => x == '.') > 0)
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }

                        if (this.Text.Count(x => x == '.') == 0)
                        {
                            e.Handled = false;
                        }
                    }
                }

                else if(e.Key == Key.Subtract || e.Key == Key.OemMinus)
                {
                    // Minus is accepted only with the caret at the start, which also covers empty
                    // Text, and never for unsigned types.
                    if (base.SelectionStart != 0 || this.NumType == EnumNumberTypes.UInt || this.NumType == EnumNumberTypes.UDecimal )
                    {
                        e.Handled = true;
                        base.OnPreviewKeyDown(e);
                        return;
                    }
                    else
                    {
                        // At most one minus. With a minus present and the caret at the start, the
                        // key passes only when the selection covers it, e.g. "-5" fully selected;
                        // with no selection it is refused.
                        if (this.Text.Count(x => x == '-') > 0)
                        {
                            if (base.SelectionLength > 0)
                            {
                                if (this.Text.Count(x => x == '-') - this.SelectedText.Count(x => x == '-') > 0)
                                {
                                    e.Handled = true;
                                }
                            }
                            else if (this.Text.Count(x => x == '-') > 0)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                else
                {
                    // The keys left here are digits, Left, Right and Backspace. With a point
                    // present, the limit checked depends on which side of the point the caret is
                    // on.
                    if (this.Text.Contains('.'))
                    {
                        if (e.Key != Key.Left && e.Key != Key.Right)
                        {
                            String[] strs = Text.Split('.');
                            int eix = Text.IndexOf('.');
                            // The caret counts as being in the integer part when it sits at or
                            // before the point. For example, caret 2 in "12.3" (point at index 2)
                            // checks the part "12".
                            if (eix >= base.SelectionStart)
                            {
                                // Counts characters, so a leading minus counts toward
                                // NumberLength: the part "-123" counts as 4.
                                if (strs.First().Count() >= NumberLength && e.Key != Key.Back)
                                {
                                    e.Handled = true;
                                }
                            }
                            else
                            {
                                // Example with PointLength 8: in "1.12345678" a ninth fraction
                                // digit is refused, while Backspace still works.
                                if (strs.Last().Count() >= PointLength && e.Key != Key.Back)
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a point, Text "0" refuses another 0 but lets other digits
                        // through.
                        if (e.Key == Key.NumPad0 || e.Key == Key.D0)
                        {
                            if (this.Text.Count() == 1 && this.Text[0] == '0')
                            {
                                e.Handled = true;
                            }
                        }
                    }
                        
                }
            }
            

            // Runs for accepted and refused keys alike; Handled decides whether the TextBox goes
            // on to insert the character.
            base.OnPreviewKeyDown(e);
        }
        /// <summary>
        /// Runs before the instance TextChanged handler, which base.OnTextChanged raises at the
        /// end. A lone '-' or '.' marks the event handled, so that handler and its Value update are
        /// skipped for this intermediate text. IsError is then set from the text alone: empty or
        /// unparsable text such as "-" counts as an error.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (Text.Length == 1 && (Text[0] == '-' || Text[0] == '.' ))
            {
                e.Handled = true;
            }
            else if (useDpFlag && !String.IsNullOrEmpty(Text))
            {
                // Outside a Value-driven write, text ending in a point after other characters,
                // such as "12.", is explicitly left unhandled.
                if (Text.Last() == '.' && Text.Length > 1)
                {
                    e.Handled = false;
                }
            }
            decimal re;
            if (!String.IsNullOrEmpty(Text) && decimal.TryParse(Text, out re))
            {
                if (re < MinValue || re > MaxValue)
                {
                    IsError = true;
                }
                else
                    IsError = false;

            }
            else
                IsError = true;
            base.OnTextChanged(e);
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Template parts exist only from here on, so the border wiring happens in Init rather
            // than in the constructor.
            Init();
        }
        /// <summary>
        /// Keeps MaxValue at or above MinValue and Value at or below MaxValue. With MinValue 5,
        /// setting MaxValue to 3 sets it to 5, which re-enters this callback once, where the check
        /// then passes. Lowering Value goes through its setter, so MetaDataValueChanged rewrites
        /// Text.
        /// </summary>
        private static void MaxValueCheckProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NovaNumberFieldEx numTextBox = d as NovaNumberFieldEx;
            if (numTextBox.MaxValue < numTextBox.MinValue)
                numTextBox.MaxValue = numTextBox.MinValue;
            if (numTextBox.Value > numTextBox.MaxValue)
            {
                numTextBox.Value = numTextBox.MaxValue;
            }
        }
        /// <summary>
        /// Mirror of MaxValueCheckProperty. For example, raising MinValue to 10 while Value is 4
        /// sets Value to 10.
        /// </summary>
        private static void MinValueCheckProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NovaNumberFieldEx numTextBox = d as NovaNumberFieldEx;
            if (numTextBox.MinValue > numTextBox.MaxValue)
                numTextBox.MinValue = numTextBox.MaxValue;
            if (numTextBox.Value < numTextBox.MinValue)
            {
                numTextBox.Value = numTextBox.MinValue;
            }
        }

        /// <summary>
        /// Steps up only when the whole step still fits. With MaxValue 10 and a step of 1, Value 9
        /// becomes 10, and at 10 nothing happens; there is no partial step up to the bound.
        /// </summary>
        private void NovaToolButton_MouseDown_Add(object sender, MouseButtonEventArgs e)
        {
            if (Value <= MaxValue - ValueModifyRange)
            {
                Value += ValueModifyRange;
            }
        }

        /// <summary>
        /// Same rule going down: Value 0.5 with MinValue 0 and a step of 1 stays 0.5.
        /// </summary>
        private void NovaToolButton_MouseDown_Reduce(object sender, MouseButtonEventArgs e)
        {
            if (Value >= MinValue + ValueModifyRange)
            {
                Value -= ValueModifyRange;
            }
        }

        /// <summary>
        /// Acts only when Text has more than one character and a selection exists. The key's
        /// character is inserted at the selection start, with the selected text still in the
        /// buffer. The parsed result, clamped into MinValue..MaxValue, becomes Value and the key is
        /// marked handled. Text "12" with "2" selected and key 5 gives buffer "152". A buffer that
        /// fails to parse yields 0 before clamping, and keys mapped to '*' do nothing.
        /// </summary>
        private void CheckValueKeyDown(KeyEventArgs args)
        {
            char newInput = ConvertKeyToChar(args.Key);
            if (allowedChars.Contains(newInput))
            {
                if (Text.Length > 1)
                {
                    if (SelectionLength > 0)
                    {
                        //允许修改值来进行数字标识
                        string buffer = this.Text.Insert(this.SelectionStart, newInput.ToString());
                        decimal result;
                        decimal.TryParse(buffer, out result);
                        if (result > MaxValue)
                        {
                            result = MaxValue;
                            this.Value = result;
                            args.Handled = true;
                        }
                        else if (result < MinValue)
                        {
                            result = MinValue;
                            this.Value = result;
                            args.Handled = true;
                        }
                        else
                        {
                            this.Value = result;
                            args.Handled = true;
                        }
                        Console.WriteLine($"buffer:{buffer} value:{Value}");
                    }
                }
            }
        }

        /// <summary>
        /// Change callback of Value. It adjusts the new number and writes it to Text; that text
        /// change then reaches the TextChanged handler, which stores the adjusted number back into
        /// Value when it is in range. Text is rewritten in every mode, even when the number is out
        /// of range.
        /// </summary>
        private static void MetaDataValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            NovaNumberFieldEx numTextBox = (NovaNumberFieldEx)dependencyObject;
            // The new value is round-tripped through its string form; if parsing fails, value
            // stays 0.
            var newValue = dependencyPropertyChangedEventArgs.NewValue.ToString();
            decimal value = 0;
            decimal.TryParse(newValue, out value);
            if (numTextBox.NumType == EnumNumberTypes.UInt || numTextBox.NumType == EnumNumberTypes.UDecimal)//正数规则
            {
                // Unsigned types store the magnitude, e.g. -7.5 becomes 7.5.
                value = Math.Abs(value);
            }

            //int型数值类型规则
            if (numTextBox.NumType == EnumNumberTypes.UInt || numTextBox.NumType == EnumNumberTypes.Int)
            {
                int result;
                // Math.Round on decimal rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                // A rounded value outside the Int32 range is clamped to its limits, e.g.
                // 3,000,000,000 becomes Int32.MaxValue.
                bool isCan = Int32.TryParse(Math.Round(value).ToString(), out result);
                if (isCan)//如果能转化为int类型
                {
                    value = result;
                }
                else
                {
                    if (Math.Round(value) > Int32.MaxValue)
                    {
                        value = Int32.MaxValue;
                    }
                    else if (Math.Round(value) < Int32.MinValue)
                    {
                        value = Int32.MinValue;//最小值规则
                    }
                }
            }
            // Only FixedRange clamps here. In other modes an out-of-range number is kept and
            // shown, with IsError already set by the setter.
            if (numTextBox.VerifyMode == VerifyModeEnum.FixedRange)
            {
                if (value < numTextBox.MinValue)
                {
                    value = numTextBox.MinValue;
                }
                else if (value > numTextBox.MaxValue)
                {
                    value = numTextBox.MaxValue;
                }
                numTextBox.useDpFlag = false;
            }
            
            // Raises the text-change path synchronously; useDpFlag is restored only after it
            // returns.
            numTextBox.Text = value.ToString();
            numTextBox.useDpFlag = true;
        }

        private void Init()
        {
            // Hooks the template's add and reduce borders by name, once per control. Borders with
            // other names are ignored, and without such borders there is no stepping by mouse.
            if (_IsInited) return;
             var values = this.GetVisualChilds<Border>();
            foreach (var item in values)
            {
                if (item.Name == "addButton")
                {
                    item.MouseDown += NovaToolButton_MouseDown_Add;
                }
                else if (item.Name == "reduceButton")
                {
                    item.MouseDown += NovaToolButton_MouseDown_Reduce;
                }
            }
            _IsInited = true;
        }
        #endregion
        /// <summary>
        /// 键盘按键转化为键盘输出文本
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static char ConvertKeyToChar(Key key)
        {
            // Maps two runs of ten consecutive key codes onto allowedChars[0..9] by offset, e.g.
            // code 36 gives allowedChars[2], which is '2'. Point and minus keys map to '.' and
            // '-'. Any other key yields '*', which is not in allowedChars.
            int keyNum = (int)key;
            if (keyNum >= 34 && keyNum <= 43)
            {
                return allowedChars[keyNum - 34];
            }
            else if (keyNum >= 74 && keyNum <= 83)
            {
                return allowedChars[keyNum - 74];
            }
            else if (key == Key.OemPeriod || key == Key.Decimal)
            {
                return '.';
            }
            else if (key == Key.OemMinus || key == Key.Subtract)
            {
                return '-';
            }
            return '*';
        }
    }
}
