/*
 * Combo box with a caption, an error flag and optional filter-as-you-type search over a bound item
 * list. Assigning true to IsSearchEnable makes the box editable and attaches three handlers: KeyUp
 * filters the list, SelectionChanged takes the snapshot, and DropDownClosed restores the full list
 * and re-selects the matching original item. All three share DataSoruce, a one-time snapshot of
 * ItemsSource. They rewrite the collection that ItemsSource is bound to by resolving the binding
 * through reflection, so search needs ItemsSource bound to a source property that returns an
 * IList. FlagSelectChangedDealed is raised while KeyUp clears that list, so SelectionChanged
 * ignores the resulting change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Reflection;
using System.Windows.Input;
using System.Collections;
using System.Windows.Media;

namespace Nova.SampleFrameWork.UI.Wpf.Controls
{
    public class NovaComboBox : ComboBox
    {
        public static readonly DependencyProperty IsSearchEnableProperty = DependencyProperty.Register("IsSearchEnableProperty", typeof(bool), typeof(NovaComboBox));

        public static readonly DependencyProperty DescWidthProp = DependencyProperty.Register(
            "DescWidth", typeof(GridLength), typeof(NovaComboBox),
            new PropertyMetadata(GridLength.Auto));

        public static readonly DependencyProperty DescProp = DependencyProperty.Register(
            "Desc", typeof(string),
            typeof(NovaComboBox),
            new FrameworkPropertyMetadata(new PropertyChangedCallback((s, e) =>
            {

            })));

        public static readonly DependencyProperty MajorVisbilityProp = DependencyProperty.Register(
            "MajorVisibility", typeof(Visibility), typeof(NovaComboBox),
            new PropertyMetadata(Visibility.Collapsed));

        public Visibility MajorVisibility
        {
            get
            {
                return (Visibility)GetValue(MajorVisbilityProp);
            }
            set
            {
                SetValue(MajorVisbilityProp, value);
            }
        }

        /// <summary>
        /// Registered without metadata, so DescForeground is null until set.
        /// </summary>
        public static readonly DependencyProperty DescForegroundProp = DependencyProperty.Register(
            "DescForeground", typeof(Brush), typeof(NovaComboBox));

        public Brush DescForeground
        {
            get
            {
                return (Brush)GetValue(DescForegroundProp);
            }
            set
            {
                SetValue(DescForegroundProp, value);
            }
        }

        public string Desc
        {
            get
            {
                return (string)GetValue(DescProp);
            }
            set
            {
                SetValue(DescProp, value);
            }
        }

        public GridLength DescWidth
        {
            get
            {
                return (GridLength)GetValue(DescWidthProp);
            }
            set
            {
                SetValue(DescWidthProp, value);
            }
        }

        // The title tip of the chip pages (158): a hint shown with the caption when
        // TitleTipVisibility is Visible.
        public static readonly DependencyProperty TitleTipProp = DependencyProperty.Register(
            "TitleTip", typeof(string), typeof(NovaComboBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TitleTipVisibilityProp = DependencyProperty.Register(
            "TitleTipVisibility", typeof(Visibility), typeof(NovaComboBox), new PropertyMetadata(Visibility.Collapsed));

        public string TitleTip
        {
            get { return (string)GetValue(TitleTipProp); }
            set { SetValue(TitleTipProp, value); }
        }

        public Visibility TitleTipVisibility
        {
            get { return (Visibility)GetValue(TitleTipVisibilityProp); }
            set { SetValue(TitleTipVisibilityProp, value); }
        }

        static NovaComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NovaComboBox), new FrameworkPropertyMetadata(typeof(NovaComboBox)));
        }

        public bool IsSearchEnable
        {
            get
            {
                return (bool)GetValue(IsSearchEnableProperty);
            }
            // The search wiring lives in this CLR setter, so it happens only when code assigns
            // IsSearchEnable through this property; setting IsSearchEnableProperty by SetValue, a
            // style or a binding stores the value without wiring anything. Assigning false just
            // stores the value.
            set
            {
                if (value == true)
                {
                    // Built-in text search is turned off so typed text is not auto-completed to an
                    // item while the handler below filters; IsEditable provides the text box whose
                    // Text the filter reads.
                    IsTextSearchEnabled = false;
                    IsEditable = true;
                    this.KeyUp += (s, e) =>
                    {
                        // Arrow keys move through the open list and Escape closes it; refiltering
                        // on these keys would rebuild the list under the user.
                        if (e.Key == Key.Escape || e.Key == Key.Down || e.Key == Key.Up)
                            return;

                        var uc = s as NovaComboBox;
                        // The first keystroke copies the bound items into DataSoruce; later
                        // keystrokes skip this because the snapshot is no longer empty, so it
                        // keeps the full list that filtered results are drawn from.
                        if (this.ItemsSource != null && DataSoruce.Count == 0)
                        {
                            foreach (var uu in this.ItemsSource)
                            {
                                DataSoruce.Add(uu);
                            }
                        }

                        var ex = new ObservableCollection<object>();
                        string currentText = DisplayMemberPath;
                        if (DataSoruce == null || DataSoruce.Count <= 0)
                            return;

                        // Property lists come from the first item's type, so every item is treated
                        // as sharing that type; info is the property named by DisplayMemberPath.
                        var propertys = DataSoruce[0].GetType().GetProperties();
                        var info = DataSoruce[0].GetType().GetProperty(currentText);

                        // With no DisplayMemberPath, the item's ToString() is matched
                        // case-sensitively; otherwise the formatted property value is compared in
                        // upper case. Example: DisplayMemberPath is "Name", the items are Alpha
                        // and Beta, and the typed text is "al": "ALPHA" contains "AL", so only
                        // Alpha matches.
                        if (string.IsNullOrEmpty(currentText))
                        {
                            foreach (var item in DataSoruce)
                            {
                                if (item.ToString().Contains(Text))
                                {
                                    // Matches are shallow copies, not the originals: a new
                                    // instance from the parameterless constructor gets each public
                                    // property value copied over, so item types need such a
                                    // constructor and settable properties.
                                    var param = Activator.CreateInstance(item.GetType());

                                    foreach (var p in propertys)
                                    {
                                        p.SetValue(param, p.GetValue(item));
                                    }

                                    ex.Add(param);
                                }
                            }
                        }
                        else
                        {
                            foreach (var item in DataSoruce)
                            {
                                var itemValue = info.GetValue(item);
                                if (string.Format("{0}", itemValue).ToUpper().Contains(Text.ToUpper()))
                                {
                                    var param = Activator.CreateInstance(item.GetType());

                                    foreach (var p in propertys)
                                    {
                                        p.SetValue(param, p.GetValue(item));
                                    }

                                    ex.Add(param);
                                }
                            }
                        }

                        // Reads the live collection behind the ItemsSource binding by reflecting
                        // on the resolved source object, so filtering edits that collection in
                        // place rather than replacing ItemsSource.
                        BindingExpression textBoxBindingExpression = uc.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                        PropertyInfo p1 = textBoxBindingExpression.ResolvedSource.GetType().GetProperty(textBoxBindingExpression.ResolvedSourcePropertyName);
                        IList s1 = (IList)p1.GetValue(textBoxBindingExpression.ResolvedSource);
                        // Clearing the bound list clears the selection, which can also blank the
                        // editable text; the text is saved first, and the flag tells
                        // SelectionChanged to ignore this change.
                        string textSaved = this.Text;
                        FlagSelectChangedDealed = true;
                        s1.Clear();
                        FlagSelectChangedDealed = false;
                        // If the clear wiped the typed text, the text is put back and the caret is
                        // moved to its end, so typing continues where it left off.
                        if (!string.IsNullOrWhiteSpace(textSaved)
                            && string.IsNullOrWhiteSpace(this.Text))
                        {
                            this.Text = textSaved;

                            var textBox = (TextBox)this.Template.FindName("PART_EditableTextBox", this);

                            // 移动光标至末尾
                            textBox.SelectionStart = textBox.Text.Length;
                        }

                        // The list is refilled with the matching copies; the full snapshot is used
                        // only when there are no matches and the text is empty. With the text "zz"
                        // and no match, the list stays empty.
                        foreach (var item in ex.Count > 0 || !string.IsNullOrEmpty(this.Text) ? ex : DataSoruce)
                        {
                            s1.Add(item);
                        }

                        // Enter selects the first filtered entry, which is a copy rather than an
                        // original item.
                        if (e.Key == Key.Return)
                        {
                            if (s1.Count > 0)
                            {
                                this.SetValue(Selector.SelectedItemProperty, s1[0]);
                            }
                        }

                        // The drop-down is opened after every filtering keystroke so the results
                        // are visible.
                        IsDropDownOpen = true;

                    };

                    
                    // Both handlers are attached only on this path, so without search enabled,
                    // closing the drop-down leaves the list untouched.
                    this.SelectionChanged += NovaComboBox_SelectionChanged;
                    DropDownClosed += OnDropDownClosed;
                }

                SetValue(IsSearchEnableProperty, value);
            }
        }

        /// <summary>
        /// Snapshot of the original items, filled the first time a handler finds it empty while
        /// ItemsSource is set; it is not refreshed afterwards, and the bound collection is rebuilt
        /// from it when the drop-down closes.
        /// </summary>
        private ObservableCollection<object> DataSoruce = new ObservableCollection<object>();
        
        /// <summary>
        /// Raised only around s1.Clear() in the KeyUp handler; while it is true and the drop-down
        /// is closed, SelectionChanged returns before doing any work.
        /// </summary>
        public bool FlagSelectChangedDealed = false;

        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(NovaComboBox));
        public bool IsError
        {
            get
            {
                return (bool)GetValue(IsErrorProperty);
            }

            set
            {
                SetValue(IsErrorProperty, value);
            }
        }

        /// <summary>
        /// Acts only when the drop-down is closed and the flag is down; in that case it fills
        /// DataSoruce from ItemsSource if that has not happened yet.
        /// </summary>
        private void NovaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            NovaComboBox uc = sender as NovaComboBox;
            if (!uc.IsDropDownOpen)
            {
                if(FlagSelectChangedDealed)
                {
                    return;
                }

                var uc1 = sender as NovaComboBox;
                if (this.ItemsSource != null && DataSoruce.Count == 0)
                {
                    foreach (var uu in this.ItemsSource)
                    {
                        DataSoruce.Add(uu);
                    }
                }
                BindingExpression textBoxBindingExpression = uc1.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                PropertyInfo p1 = textBoxBindingExpression.ResolvedSource.GetType().GetProperty(textBoxBindingExpression.ResolvedSourcePropertyName);
                IList s1 = (IList)p1.GetValue(textBoxBindingExpression.ResolvedSource);
                if(DataSoruce == null || DataSoruce.Count <= 0)
                {
                    return;
                }
                if(s1.Count == DataSoruce.Count)
                {
                    var ex = new ObservableCollection<object>();
                    string currentText = DisplayMemberPath;
                    var propertys = DataSoruce[0].GetType().GetProperties();
                    var info = DataSoruce[0].GetType().GetProperty(currentText);
                    if (string.IsNullOrEmpty(currentText))
                    {
                        foreach (var item in DataSoruce)
                        {
                            if (item.ToString().Contains(Text))
                            {
                                var itemParam = Activator.CreateInstance(item.GetType());

                                foreach (var p in propertys)
                                {
                                    p.SetValue(itemParam, p.GetValue(item));
                                }

                                ex.Add(itemParam);
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in DataSoruce)
                        {
                            var value = info.GetValue(item);
                            if (value.ToString().ToUpper().Contains(Text.ToUpper()))
                            {
                                var itemParam = Activator.CreateInstance(item.GetType());

                                foreach (var p in propertys)
                                {
                                    p.SetValue(itemParam, p.GetValue(item));
                                }

                                ex.Add(itemParam);
                            }
                        }
                    }
                }
            }
        }


        private void OnDropDownClosed(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.IsDropDownOpen == false)
            {
                // Selection and text are captured into locals before the list is rebuilt, because
                // clearing the bound collection resets the combo box's own SelectedItem and can
                // change its Text.
                var SelectedItem = cb.SelectedItem;
                var Text = cb.Text;

                BindingExpression textBoxBindingExpression = cb.GetBindingExpression(ItemsControl.ItemsSourceProperty);
                PropertyInfo p1 = textBoxBindingExpression.ResolvedSource.GetType().GetProperty(textBoxBindingExpression.ResolvedSourcePropertyName);


                if (this.ItemsSource != null && DataSoruce.Count == 0)
                {
                    foreach (var uu in this.ItemsSource)
                    {
                        DataSoruce.Add(uu);
                    }
                }

                if (DataSoruce == null || DataSoruce.Count <= 0)
                    return;

                string currentText = DisplayMemberPath;
                var info = DataSoruce[0].GetType().GetProperty(currentText);

                IList s1 = (IList)p1.GetValue(textBoxBindingExpression.ResolvedSource);
                // Equal counts are taken to mean the list is not filtered, so nothing is rebuilt;
                // if part of the text is selected, focus moves on to the next control.
                if (DataSoruce.Count > 0 && s1.Count == DataSoruce.Count)
                {
                    var textBox = (TextBox)this.Template.FindName("PART_EditableTextBox", this);
                    if (textBox?.SelectionLength > 0)
                    {
                        textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                }
                else
                {
                    if (s1.Count != DataSoruce.Count)
                    {
                        // Maps the selection onto the filtered list by comparing display values
                        // case-insensitively, using the DisplayMemberPath value, or the item
                        // itself when info is null; with nothing selected, the typed text is
                        // compared instead. Example: "be" typed, the list filtered to a copy of
                        // Beta, nothing selected; "Beta" does not equal "be", so nothing matches.
                        bool flagCurrentRecFinded = false;
                        var len = s1.Count;
                        for (int i = 0; i < len; i++)
                        {
                            var item = s1[i];
                            if (SelectedItem != null)
                            {
                                if (string.Compare(string.Format("{0}", info != null ? info.GetValue(item) : item), string.Format("{0}", info != null ? info.GetValue(SelectedItem) : SelectedItem), true) == 0)
                                {
                                    SelectedItem = item;
                                    flagCurrentRecFinded = true;
                                    break;
                                }
                            }
                            else
                            {
                                if (string.Compare(string.Format("{0}", info != null ? info.GetValue(item) : item), string.Format("{0}", Text), true) == 0)
                                {
                                    SelectedItem = item;
                                    flagCurrentRecFinded = true;
                                    break;
                                }
                            }
                        }

                        // Falls back to the first filtered entry, which in the example is the Beta
                        // copy; with an empty filtered list, SelectedItem keeps its captured
                        // value.
                        if ((!flagCurrentRecFinded) && s1.Count > 0)
                        {
                            SelectedItem = s1[0];
                        }
                    }

                    // Every item is put back; the selection moves to the first item whose display
                    // value matches it.
                    s1.Clear();
                    var len0 = DataSoruce.Count;
                    bool flagRestoredSelected = false;
                    // The copy is traded for the original with the same display value: in the
                    // example, "Beta" equals "Beta", so the original Beta becomes selected. Only
                    // the first equal item is taken, so items that share a display value resolve
                    // to the earliest one.
                    for (int i = 0; i < len0; i++)
                    {
                        var item = DataSoruce[i];
                        s1.Add(item);
                        if (SelectedItem != null && !flagRestoredSelected)
                        {
                            if (string.Compare(string.Format("{0}", info != null ? info.GetValue(item) : item), string.Format("{0}", info != null ? info.GetValue(SelectedItem) : SelectedItem), true) == 0)
                            {
                                this.SelectedItem = item;
                                flagRestoredSelected = true;
                            }
                        }
                    }

                    // As in the unfiltered branch, selected text in the editable box sends focus
                    // on to the next control.
                    var textBox0 = (TextBox)this.Template.FindName("PART_EditableTextBox", this);
                    if (textBox0?.SelectionLength > 0)
                    {
                        textBox0.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                }
            }
        }
    }
}
