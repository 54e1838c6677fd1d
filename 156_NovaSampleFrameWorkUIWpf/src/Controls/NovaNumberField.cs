/*
 * A WPF TextBox subclass that edits a decimal Value as text, filtering keystrokes by number type
 * and by digit limits on the integer and fractional parts. Value, MinValue and MaxValue are
 * dependency properties whose change callbacks keep Min ≤ Max, pull Value into range and rewrite
 * Text from Value. The reverse path, from Text to Value, runs on LostFocus or on Enter, which
 * parses the text and assigns Value; typing alone only updates IsError. Mouse wheel and the
 * template's add/reduce borders step Value by ValueModifyRange.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    /// <summary>
    /// 数字选择框
    /// </summary>
    [ToolboxItem(true)]
    public class NovaNumberField : TextBox
    {
        public static readonly DependencyProperty txtWidthProperty;
        public static readonly DependencyProperty NumTypeProperty;
        public static readonly DependencyProperty MaxValueProperty;
        public static readonly DependencyProperty MinValueProperty;
        public static readonly DependencyProperty PointLenthProperty;
        public static readonly DependencyProperty NumberLengthProperty;
        public static readonly DependencyProperty ValueProperty;
        public static readonly DependencyProperty ValueModifyRangeProperty;
        public static readonly DependencyProperty IsErrorProperty;
        public static readonly DependencyProperty VerifyModeProperty;
        public static readonly DependencyProperty UnitProperty;
        /// <summary>
        /// Set after Enter has committed the text, so that a LostFocus arriving before any further
        /// edit skips a second commit; OnTextChanged and MouseEnter clear it.
        /// </summary>
        private bool isEnter = false;

        /// <summary>
        /// Plain CLR auto-property rather than a dependency property, so setting it raises no
        /// change notification.
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public Visibility MajorVisibility { get; set; } = Visibility.Hidden;

        /// <summary>
        /// Registers every dependency property once per type. Min and Max carry callbacks that
        /// correct each other and Value, Value carries the callback that formats Text, and
        /// ValueModifyRange defaults to a step of 1.
        /// </summary>
        static NovaNumberField()
        {
            txtWidthProperty = DependencyProperty.Register("txtWidth", typeof (int), typeof (NovaNumberField));
            NumTypeProperty = DependencyProperty.Register("NumType", typeof (EnumNumberTypes), typeof (NovaNumberField));
            MaxValueProperty = DependencyProperty.Register("MaxValue", typeof (decimal), typeof (NovaNumberField),
                new FrameworkPropertyMetadata(MaxValueCheckProperty));
            MinValueProperty = DependencyProperty.Register("MinValue", typeof (decimal), typeof (NovaNumberField),
                new FrameworkPropertyMetadata(MinValueCheckProperty));
            PointLenthProperty = DependencyProperty.Register("PointLength", typeof (int), typeof (NovaNumberField));
            NumberLengthProperty = DependencyProperty.Register("NumberLength", typeof (int), typeof (NovaNumberField));
            ValueProperty = DependencyProperty.Register("Value", typeof (decimal), typeof (NovaNumberField),
                new FrameworkPropertyMetadata(MetaDataValueChanged));
            ValueModifyRangeProperty = DependencyProperty.Register("ValueModifyRange", typeof (decimal),
                typeof (NovaNumberField), new PropertyMetadata(1m));
            IsErrorProperty = DependencyProperty.Register("IsError", typeof (bool), typeof (NovaNumberField));
            VerifyModeProperty = DependencyProperty.Register("VerifyMode", typeof (VerifyModeEnum),
                typeof (NovaNumberField));
            UnitProperty = DependencyProperty.Register("Unit", typeof (string), typeof (NovaNumberField));
            // Points default style lookup at NovaNumberField, so the control takes its template,
            // which holds the add/reduce borders, from a style keyed to this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (NovaNumberField),
                new FrameworkPropertyMetadata(typeof (NovaNumberField)));
        }

        private bool _IsInited = false;

        public NovaNumberField()
        {
            //去掉输入法，不然老是输入10124类似的，然后报错
            System.Windows.Input.InputMethod.SetIsInputMethodEnabled(this, false);
            //缺省为0
            MinValue = 0;
            // MinValue is assigned before MaxValue while Max still has its default of 0. A nonzero
            // minimum set first would be pulled down to 0 by MinValueCheckProperty, which is why
            // the order matters if these defaults change.
            MaxValue = decimal.MaxValue;
            PointLength = 8;
            NumberLength = 13;
            // Setting Value to 0 equals the dependency property default, so WPF raises no change
            // callback and MetaDataValueChanged would not write Text; the text is therefore set
            // directly here.
            if (string.IsNullOrWhiteSpace(Text))
            {
                Value = 0;
                Text = "0";
            }
            // LostFocus and Enter are the only paths that copy typed text into Value.
            LostFocus += NovaNumberField_LostFocus;
            PreviewKeyDown += NovaNumberField_PreviewKeyDown;
            MouseEnter += (s, e) => { isEnter = false; };
            Value = 0;
            MouseWheel += NovaNumberField_MouseWheel;
            FocusVisualStyle = null;
        }

        /// <summary>
        /// Steps without checking the range. The Value setter flags IsError, and in FixedRange mode
        /// MetaDataValueChanged clamps only the displayed text.
        /// </summary>
        private void NovaNumberField_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Delta > 0)
            {
                Value += ValueModifyRange;
            }
            else
            {
                Value -= ValueModifyRange;
            }
        }

        /// <summary>
        /// Commits Text into Value. A parse failure sets IsError and leaves Value unchanged. In
        /// FixedRange mode an out-of-range number is clamped; for example, with Min 0 and Max 100,
        /// "150" becomes Value 100. Otherwise the number is kept and IsError reports the violation.
        /// </summary>
        void NovaNumberField_LostFocus(object sender, RoutedEventArgs e)
        {
            if (isEnter)
            {
                return;
            }
            var box = sender as NovaNumberField;
            if (box != null)
            {
                decimal value;
                if (decimal.TryParse(Text, out value))
                {
                    // Assigning Value runs MetaDataValueChanged, which rewrites Text in its
                    // normalised form, for example rounded for integer types.
                    box.Value = value;
                    if (VerifyMode == VerifyModeEnum.FixedRange)
                    {
                        if (box.Value < MinValue)
                        {
                            box.Value = MinValue;
                        }
                        if (box.Value > MaxValue)
                            box.Value = MaxValue;
                    }
                    else
                    {
                        if (box.Value < MinValue || box.Value > MaxValue)
                        {
                            IsError = true;
                        }
                        else IsError = false;
                    }
                }
                else IsError = true;
            }
            isEnter = false;
            // Moves the caret to the end of the rewritten text.
            SelectionStart = Text.Length;
        }

        /// <summary>
        /// The OnPreviewKeyDown override lets Return through without marking it handled, so this
        /// instance handler still receives it. It commits first and then sets isEnter, so the
        /// commit itself is not skipped.
        /// </summary>
        void NovaNumberField_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                NovaNumberField_LostFocus(sender, null);
                isEnter = true;
            }
        }

        public int TxtWidth
        {
            get { return (int) GetValue(txtWidthProperty); }
            set { SetValue(txtWidthProperty, value); }
        }

        /// <summary>
        /// 内容是否错误
        /// </summary>
        public bool IsError
        {
            get { return (bool) GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }

        /// <summary>
        /// 验证模式
        /// </summary>
        public VerifyModeEnum VerifyMode
        {
            get { return (VerifyModeEnum) GetValue(VerifyModeProperty); }
            set { SetValue(VerifyModeProperty, value); }
        }

        [Bindable(true)]
        [Category("NovaAttributes")]
        public string NumberFieldDesc { get; set; }

        /// <summary>
        /// 数字类型
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public EnumNumberTypes NumType
        {
            get { return (EnumNumberTypes) GetValue(NumTypeProperty); }
            set { SetValue(NumTypeProperty, value);
                }
        }

        /// <summary>
        /// 单位
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public string Unit
        {
            get { return (string)GetValue(UnitProperty); }
            set { SetValue(UnitProperty, value); }
        }

        /// <summary>
        /// 值最大
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public decimal MaxValue
        {
            get { return (decimal) GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// 绑定的值最小
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public decimal MinValue
        {
            get { return (decimal) GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// 绑定的值
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public decimal Value
        {
            get { return (decimal) GetValue(ValueProperty); }
            // Bindings and styles call SetValue directly, so this IsError check runs only for
            // assignments made through this CLR setter; OnTextChanged and LostFocus recompute
            // IsError on their own paths.
            set
            {
                if(value > MaxValue || value < MinValue)IsError = true;else IsError = false;
                SetValue(ValueProperty, value);
            }
        }

        /// <summary>
        /// 绑定的值的改动范围
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public decimal ValueModifyRange
        {
            get { return (decimal) GetValue(ValueModifyRangeProperty); }
            set { SetValue(ValueModifyRangeProperty, value); }
        }

        /// <summary>
        ///整数部分长度,最多多少位
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public int NumberLength
        {
            get { return (int) GetValue(NumberLengthProperty); }
            set { SetValue(NumberLengthProperty, value); }
        }

        /// <summary>
        ///小数部分长度,最多多少位
        /// </summary>
        [Bindable(true)]
        [Category("NovaAttributes")]
        public int PointLength
        {
            get { return (int) GetValue(PointLenthProperty); }
            set { SetValue(PointLenthProperty, value); }
        }

        #region 数值自定义处理

        //按键控制
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                // Once a text without a point holds NumberLength digits, further digits are blocked
                // unless they replace a selection; the point branch below limits each part otherwise.
                if (e.Key != Key.Back && e.Key != Key.Left && e.Key != Key.Right && e.Key != Key.OemPeriod && e.Key != Key.Decimal
                    && SelectionLength == 0 && !Text.Contains('.') && Text.Count(char.IsDigit) >= NumberLength)
                {
                    e.Handled = true;
                }
                else if (!allowKeys.Contains(e.Key))
                {
                    e.Handled = true;
                }
                else if (e.Key == Key.OemPeriod || e.Key == Key.Decimal) //点
                {
                    // A decimal point is refused for integer types, on an empty box, or when a
                    // point already exists. The exception is a selection that holds the existing
                    // point, which typing would replace.
                    if (NumType == EnumNumberTypes.Int || NumType == EnumNumberTypes.UInt)//整数类型不能输入小数点
                    {
                        e.Handled = true;
                    }
                    else if (Text.Length == 0) //不能用.小数点开始
                    {
                        e.Handled = true;
                    }
                    else if (Text.Count(x=>x=='.')>0) //已经有点，此时无作用
                    {
                        if (SelectionLength > 0)
                        {
                            //选中的字符串含有点，那就可以退格
                            if ((Text.Count(x=>x=='.')-SelectedText.Count(x=>x=='.'))>0)
                            {
                                e.Handled = true;
                            }
                        }
                        else //没有选中
                        {
                            e.Handled = true;
                        }
                    }
                    else if (Text.Count(x=>x=='.')==0)
                    {
                        //没有点，也不作处理
                        e.Handled = false;
                    }
                }
                else if (e.Key == Key.Subtract || e.Key == Key.OemMinus)//负号
                {
                    // A minus sign is only accepted when the caret is at the start of the text,
                    // and never for UInt or UDecimal. At most one '-' is kept.
                    if (!(SelectionStart == 0 && NumType != EnumNumberTypes.UInt) || NumType == EnumNumberTypes.UDecimal)
                    {
                        e.Handled = true;
                    }
                    else if (Text.Count(x=>x=='-')>0)
                    {
                        if (SelectionLength > 0)
                        {
                            //选中的字符串含负号，那就可以退格
                            if ((Text.Count(x => x == '-') - SelectedText.Count(x => x == '-')) > 1)
                            {
                                e.Handled = true;
                            }
                        }
                        else if (Text.Count(x=>x=='-')>0)
                        {
                            //已有负号，无法继续输入负号
                            e.Handled = true;
                        }
                    }
                }
                else if (Text.Contains('.')) //有小数点
                {
                    // Caret keys pass; every other key is checked against the part of the text the
                    // caret sits in. Example: "12.345" with PointLength 3 and the caret after the
                    // point blocks another digit but still allows Back.
                    if (e.Key != Key.Left && e.Key != Key.Right)
                    {
                        string[] strs = Text.Split('.');
                        int index = Text.IndexOf('.');
                        // A caret at or before the point edits the integer part. Its length counts
                        // every character before the point, a leading '-' included, and is
                        // compared to NumberLength.
                        if (index >= SelectionStart)
                        {
                            if (strs.First().Count() >= NumberLength && e.Key != Key.Back)
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            if (strs.Last().Count() >= PointLength && e.Key != Key.Back)
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if (e.Key == Key.NumPad0 || e.Key == Key.D0) //没有小数点前不得输入0
                {
                    // Stops "0" from becoming "00", wherever the caret is.
                    if (Text.Count() == 1 && Text[0] == '0')
                    {
                        e.Handled = true;
                    }
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Cleared by MetaDataValueChanged in FixedRange mode while it writes Text, so
        /// OnTextChanged can tell a text change caused by a Value update from one that was typed.
        /// </summary>
        private bool useDpFlag = true;
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            // The first two branches only set e.Handled. A lone '-' or '.' still reaches the check
            // below and counts as an error.
            if (Text.Length == 1 && (Text[0] == '-' || Text[0] == '.'))
            {
                e.Handled = true;
            }
            else if (useDpFlag && !string.IsNullOrEmpty(Text))
            {
                if ((Text.Last() == '.') && Text.Length > 1)
                {
                    e.Handled = false;
                }
            }
            decimal tempValue;
            // Empty or unparsable text is an error. Otherwise IsError reflects the range check,
            // but Value is not updated until LostFocus or Enter.
            if (!string.IsNullOrEmpty(Text) && decimal.TryParse(Text, out tempValue))
            {
                if (tempValue < MinValue || tempValue > MaxValue)
                {
                    IsError = true;
                }
                else IsError = false;
            }
            else IsError = true;
            // Any edit re-arms the commit, so a later LostFocus parses the new text even after an
            // earlier Enter.
            isEnter = false;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// The template parts exist only after the template is applied, so the button hookup waits
        /// until now.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Init();
        }

        /// <summary>
        /// Keeps MaxValue at least MinValue. For example, with Min 10, setting Max to 5 stores 10;
        /// the re-entrant callback then finds them equal and stops. It then pulls Value down to the
        /// new maximum through the CLR setter, whatever VerifyMode is.
        /// </summary>
        private static void MaxValueCheckProperty(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var navSmallText = d as NovaNumberField;
            if (navSmallText != null && navSmallText.MaxValue < navSmallText.MinValue)
                navSmallText.MaxValue = navSmallText.MinValue;
            if (navSmallText != null && navSmallText.Value > navSmallText.MaxValue)
            {
                    navSmallText.Value = navSmallText.MaxValue;
            }
        }

        /// <summary>
        /// Mirror of MaxValueCheckProperty. A minimum above the maximum is lowered to it, and Value
        /// is raised to the minimum.
        /// </summary>
        private static void MinValueCheckProperty(DependencyObject d,
                        DependencyPropertyChangedEventArgs e)
        {
            var navSmallText = d as NovaNumberField;
            if (navSmallText != null && navSmallText.MinValue > navSmallText.MaxValue)
                navSmallText.MinValue = navSmallText.MaxValue;
            if (navSmallText != null && navSmallText.Value < navSmallText.MinValue)
            {
                    navSmallText.Value = navSmallText.MinValue;
            }
        }

        /// <summary>
        /// 数字自增,只管控范围的判断，小数点的控制在KeydowN的事件里控制了
        /// </summary>
        private void NovaToolButton_MouseDown_Add(object sender, MouseButtonEventArgs e)
        {
            // Steps only when a whole step fits. With Max 10 and step 1, Value 9.5 stays at 9.5,
            // whereas the mouse wheel would go to 10.5.
            if (Value <= MaxValue - ValueModifyRange)
            {
                Value = Value + ValueModifyRange;
            }
        }

        /// <summary>
        /// 数字递减
        /// </summary>
        private void NovaToolButton_MouseDown_Reduce(object sender, MouseButtonEventArgs e)
        {
            // Same rule downward: Value changes only when Value - ValueModifyRange would stay at
            // or above MinValue.
            if (Value >= MinValue + ValueModifyRange)
            {
                Value = Value - ValueModifyRange;
            }
        }

        /// <summary>
        /// Digits sit at indexes 0–9 so ConvertKeyToChar can index them directly by key offset.
        /// </summary>
        private readonly static Char[] allowedChars = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '-','.', };
        private readonly static Key[] allowKeys = { Key.NumPad0, Key.NumPad1, Key.NumPad2, Key.NumPad3, Key.NumPad4, Key.Subtract, Key.OemMinus, Key.OemPeriod, Key.NumPad5, Key.NumPad6, Key.NumPad7, Key.NumPad8, Key.NumPad9, Key.Left, Key.Right, Key.Decimal, Key.Back, Key.D0, Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7, Key.D8, Key.D9, Key.Return };
        /// <summary>
        /// When the key maps to an allowed character, the text is longer than one character and a
        /// selection exists, it inserts that character at SelectionStart to build a candidate. The
        /// candidate is parsed, with a failed parse leaving 0, clamped to Min/Max and assigned to
        /// Value. The key is then marked handled, so the TextBox does not insert it itself.
        /// </summary>
        private void CheckValueKeyDown(KeyEventArgs args)
        {
            char c = ConvertKeyToChar(args.Key);
            if (allowedChars.Contains(c) && Text.Length > 1 && SelectionLength > 0)
            {
                String buffer = Text.Insert(SelectionStart, c.ToString());
                decimal x;
                decimal.TryParse(buffer, out x);
                if (x > MaxValue)
                {
                    x = MaxValue;
                    Value = x;
                    args.Handled = true;
                }
                else if (x < MinValue)
                {
                    x = MinValue;
                    Value = x;
                    args.Handled = true;
                }
                else
                {
                    Value = x;
                    args.Handled = true;
                }
                Console.WriteLine(string.Format("buffer:{0} value:{1}", buffer, Value));
            }
        }

        /// <summary>
        /// Formats Text from a new Value. Unsigned types take the absolute value. Integer types
        /// round with decimal Math.Round's default to-even mode, so 2.5 → 2 and 3.5 → 4, and clamp
        /// to the int range. FixedRange clamps to Min/Max. Example: Int with -3.6 shows "-4", UInt
        /// shows "4". Only Text gets the adjusted number; the Value property keeps what was
        /// assigned.
        /// </summary>
        private static void MetaDataValueChanged(DependencyObject dependencyObject,
            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            var numberField = (NovaNumberField) dependencyObject;
            var newValue = dependencyPropertyChangedEventArgs.NewValue.ToString();
            decimal value = 0;
            decimal.TryParse(newValue, out value);
            if (numberField.NumType == EnumNumberTypes.UInt || numberField.NumType == EnumNumberTypes.UDecimal)
            {
                value = Math.Abs(value);
            }
            if (numberField.NumType == EnumNumberTypes.UInt || numberField.NumType == EnumNumberTypes.Int)
            {
                int temp = 0;
                // Rounding first makes the string integral, so int.TryParse fails only when the
                // rounded number lies outside the int range, which the two branches below handle.
                bool result = int.TryParse(Math.Round(value).ToString(), out temp);
                if (result)
                {
                    value = temp;
                }
                else if (Math.Round(value) > int.MaxValue)
                {
                    value = int.MaxValue;
                }
                else if (Math.Round(value) < int.MinValue)
                {
                    value = int.MinValue;
                }
            }
            if (numberField.VerifyMode == VerifyModeEnum.FixedRange)
            {
                if (value < numberField.MinValue)
                {
                    value = numberField.MinValue;
                }
                else if (value > numberField.MaxValue)
                {
                    value = numberField.MaxValue;
                }
                // Writing Text raises OnTextChanged synchronously, so the flag is cleared around
                // that write and restored right after.
                numberField.useDpFlag = false;
            }
            numberField.Text = value.ToString();
            numberField.useDpFlag = true;
        }

        #endregion

        #region 初始化样式

        /// <summary>
        /// The _IsInited guard keeps repeated template applications from attaching the button
        /// handlers more than once.
        /// </summary>
        private void Init()
        {
            if (_IsInited) return;
            _IsInited = true;
            // Among the Borders returned by GetVisualChilds, only those named "addButton" and
            // "reduceButton" in the template get handlers; any others are ignored.
            var temp = this.GetVisualChilds<Border>();
            foreach (var t in temp)
            {
                    if (t.Name == "addButton")
                    {
                    t.MouseDown += NovaToolButton_MouseDown_Add;
                }
                else if (t.Name == "reduceButton")
                {
                    t.MouseDown += NovaToolButton_MouseDown_Reduce;
                }
            }
        }

        /// <summary>
        /// 转换激活键为char，为判断键值提供转换.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static char ConvertKeyToChar(Key key)
        {
            int keyInt = (int)key;
            //0-9
            if (keyInt >= 34 && keyInt <= 43)
            {
                return allowedChars[keyInt - 34];
            }
            if (keyInt >= 74 && keyInt <= 83)
            {
                return allowedChars[keyInt - 74];
            }
            if (key == Key.OemPeriod || key == Key.Decimal)
            {
                return '.';
            }
            if (key == Key.OemMinus || key == Key.Subtract)
            {
                return '-';
            }
            return '*';
        }

        #endregion
    }
}
