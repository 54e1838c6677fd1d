/*
 * Describes how a generic UI model is built from WinForms controls. The constructor first
 * registers delegates that work on any Control: naming, bounds, anchors, padding, dock and a
 * disposed check. It then builds one rule item per supported control type. Each item pairs named
 * properties with setters, getters and optional string converters, and adds named event hooks,
 * two-way binding and a setup action run on the control. The private helpers below turn
 * configuration strings into typed values and convert the domain's enums into WinForms enums by
 * their integer value.
 */
using Nova.Control;
using Nova.Control.Button;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// Both the common setting item and the rule items are assigned once in the constructor and
    /// have private setters, so the set of supported controls is fixed per instance.
    /// </summary>
    public class UIEngineConfigs : IUIEngineConstructorRule
    {
        public UIEngineConfigs()
        {
            // The common item is created before the chained calls, because every registration
            // below targets it.
            ConstructorRuleCommonSettingItem = new ChipUIEngineCommonSettingItem();

            // Bounds setters cast x, y, w and h to int, which truncates fractions, so a width of
            // 10.7 becomes 10. The identify setter calls val.ToString(), so a null name throws.
            ConstructorRuleCommonSettingItem.SetIdentifyMethods<Control>(
                (control, val) => control.Name = val.ToString(),
                control => control.Name)
                .SetBoundsMethods<Control>(
                (control, x, y) => control.Location = new Point((int)x, (int)y),
                (control, w, h) => control.Size = new Size((int)w, (int)h))
                .SetBoundsGetters<Control>(
                control => new UIElementLocation(control.Location.X, control.Location.Y),
                control => new UIElementSize(control.Width, control.Height))
                .SetAnchorsMethods<Control>(
                (control, anc) => control.Anchor = ChipDomainAnchor2WinformAnchors(anc),
                control => WinformAnchors2ChipDomainAnchor(control.Anchor))
                .SetPaddingMethod<Control>(
                (control, padding) => control.Padding = ChipDomainPadding2WinformPadding(padding))
                .SetDockMethod<Control>(
                (control, dock) => control.Dock = ChipDomainDock2WinformDock(dock))
                .SetDisposeJudgeMethod<Control>(
                (control) => control.IsDisposed);


            // Rule items are built last, after the common delegates are registered, and only once
            // per instance.
            GenItems = CreateItems();
        }

        /// <summary>
        /// The name identifies this rule set as the WinForms engine.
        /// </summary>
        public string Name => "Winform";

        public IEnumerable<IUIUniqueGenRuleItem> GenItems { get; private set; }

        public ChipUIEngineCommonSettingItem ConstructorRuleCommonSettingItem { get; private set; }

        /// <summary>
        /// In AddCustomProperty, the last argument turns a configuration string into the property
        /// type, as bool.Parse does for ReadOnly. Entries that pass null supply no converter.
        /// </summary>
        private IEnumerable<IUIUniqueGenRuleItem> CreateItems()
        {
            IUIUniqueGenRuleItem[] items = new IUIUniqueGenRuleItem[]
            {
                new UIUniqueGenRulePanelItem<Panel, Control>(
                    (src, dst) => src.Controls.Add(dst),
                    (src, dst) => src.Controls.Remove(dst),
                    (src) => src.Controls.Clear())
                    .AddCustomProperty<bool>(
                    "VerticalScrollEnabled",
                    (p, flag) => p.VerticalScroll.Visible=flag,
                    p => p.VerticalScroll.Visible,
                    null),
                new UIUniqueGenRulePanelItem<GroupBox, Control>(
                    (src, dst) => src.Controls.Add(dst),
                    (src, dst) => src.Controls.Remove(dst),
                    (src) => src.Controls.Clear()),
                new UIUniqueGenRuleItem<Button>()
                .AddCustomProperty<string>(
                "Text",
                (btn, data) =>
                {
                    btn.Text = data;
                },
                btn => btn.Text,
                null)
                .AddEventHandlerApplyer("Click",
                (src, evh) =>
                {
                    // Each event applyer wraps the supplied handler in a lambda that checks it for
                    // null when the event fires. A null handler subscribes harmlessly, and every
                    // call to the applyer adds one more subscription.
                    src.Click += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .AddEventHandlerApplyer("MouseMove",
                (src, evh) =>
                {
                    src.MouseMove += (s, e) => { if(evh!=null)evh(s,e); };
                },
                null)
                ,
                new UIUniqueGenRuleItem<TextBox>()
                .AddCustomProperty<string>(
                "Text",
                (tb, data) =>
                {
                    tb.Text = data;
                },
                tb => tb.Text,
                null)
                .AddCustomProperty<bool>(
                "ReadOnly",
                (tb, data) => tb.ReadOnly = data ,
                tb => tb.ReadOnly,
                cfg => bool.Parse(cfg))
                .AddCustomProperty<bool>(
                "Multiline",
                (src, data) => src.Multiline = data,
                src => src.Multiline,
                cfg => bool.Parse(cfg))
                .AddEventHandlerApplyer("TextChanged",
                (src, evh) =>
                {
                    // The binding behaviour names the event that signals a change, reads Text, and
                    // writes back any value through ToString().
                    src.TextChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetBindingBehaviour("TextChanged",
                src => src.Text,
                (src, val) => src.Text = val.ToString()
                )
                ,
                new UIUniqueGenRuleItem<Label>()
                .AddCustomProperty<string>(
                "Text",
                (btn, data) =>
                {
                    btn.Text = data;
                },
                btn => btn.Text,
                null)
                .AddCustomProperty<Color>(
                "ForeColor",
                (btn,data)=>btn.ForeColor=data,
                btn=>btn.ForeColor,
                WinformCommonColorMethod)
                .AddEventHandlerApplyer("TextChanged",
                (btn, evh) =>
                {
                    btn.TextChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetBindingBehaviour("TextChanged",
                src => src.Text,
                (src, val) => src.Text = val.ToString()
                )
                .SetPerformAction(
                lb => 
                {
                    // AutoSize is turned off so the label keeps the size set by the common bounds
                    // setter instead of growing with its text.
                    lb.AutoSize = false;
                    // Text that does not fit is cut off and ends with an ellipsis, which only
                    // works because AutoSize is now false.
                    lb.AutoEllipsis = true;
                })
                ,
                new UIUniqueGenRuleItem<CrystalButton>()
                .AddCustomProperty<string>(
                "Text",
                (btn, data) =>
                {
                    btn.Text = data;
                },
                btn => btn.Text,
                null)
                .AddEventHandlerApplyer("Click",
                (src, evh) =>
                {
                    src.Click += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .AddEventHandlerApplyer("TextChanged",
                (src, evh) =>
                {
                    src.TextChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetPerformAction(
                cBtn =>
                {
                    // The setup action gives every CrystalButton the same fixed colour scheme when
                    // it is created.
                    cBtn.BackColor = Color.DodgerBlue;
                    cBtn.BottonActivatedColor = Color.LimeGreen;
                    cBtn.ButtonBusyBorderColor = Color.DimGray;
                    cBtn.ButtonClickColor = Color.Green;
                    cBtn.ButtonFreeBorderColor = Color.DimGray;
                    cBtn.ButtonSelectedColor = Color.LimeGreen;
                })
                ,
                new UIUniqueGenRuleItem<CheckBox>()
                .AddCustomProperty<string>(
                "Text",
                (cb, data) =>
                {
                    cb.Text = data;
                },
                cb => cb.Text,
                null)
                .AddCustomProperty<bool>(
                "Checked",
                (cb, data) => cb.Checked = data,
                cb => cb.Checked,
                null)
                .AddEventHandlerApplyer("CheckedChanged",
                (cb, evh) =>
                {
                    // Binding writes back through Convert.ToBoolean, which accepts true/false
                    // strings and numbers, with any nonzero value read as true.
                    cb.CheckedChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetBindingBehaviour("CheckedChanged",
                cb => cb.Checked,
                (cb, val) => cb.Checked = Convert.ToBoolean(val)
                )
                

                ,
                new UIUniqueGenRuleItem<ComboBoxWithTooltip>()
                .AddCustomProperty<string>(
                "Text",
                (cbwt, data) =>
                {
                    // The "ReadOnly" property of this combo box sets DropDownStyle through
                    // ComboBoxWithTooltipReadOnlyConverter, not a ReadOnly flag.
                    cbwt.Text = data;
                },
                cb => cb.Text,
                null)
                .AddCustomProperty<ComboBoxStyle>(
                "ReadOnly",
                (cbwt, data) => cbwt.DropDownStyle = data,
                cbwt => cbwt.DropDownStyle,
                ComboBoxWithTooltipReadOnlyConverter)
                .AddEventHandlerApplyer("SelectedIndexChanged",
                (cbwt, evh) => 
                {
                    // Binding for this control reads SelectedIndex, which is -1 when nothing is
                    // selected, and writes back through ComboBoxBindingBackward.
                    cbwt.SelectedIndexChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .AddEventHandlerApplyer("Validating",
                (cbwt, evh) => 
                {
                    cbwt.Validating += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .AddEventHandlerApplyer("TextChanged", 
                (cbwt, evh) => 
                {
                    cbwt.TextChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetBindingBehaviour(
                "SelectedIndexChanged",
                (cbwt) => cbwt.SelectedIndex,
                ComboBoxBindingBackward)
                ,
                new UIUniqueGenRuleItem<NumericUpDown>()
                .AddCustomProperty<decimal>(
                "Value",
                (numu, data) => numu.Value = data,
                (numu) => numu.Value,
                Any2DecimalConverter)
                .AddCustomProperty<decimal>(
                "MaxValue",
                ( numu, data) => numu.Maximum = data,
                (numu) => numu.Maximum,
                Any2DecimalConverter)
                .AddCustomProperty<decimal>(
                "MinValue",
                (numu, data) => numu.Minimum = data,
                (numu) => numu.Minimum,
                Any2DecimalConverter)
                .AddCustomProperty<bool>(
                "Visible",
                (numu, data) => numu.Visible = data,
                (numu) => numu.Visible,
                Any2BoolConverter)
                .AddEventHandlerApplyer(
                "ValueChanged",
                (src, evh) =>
                {
                    // Value, MaxValue and MinValue are parsed with the invariant culture. Binding
                    // writes back through Convert.ToDecimal, and a value outside Minimum to
                    // Maximum makes NumericUpDown throw.
                    src.ValueChanged += (s, e) => { if (evh != null) evh(s, e); };
                },
                null)
                .SetBindingBehaviour(
                "ValueChanged",
                (src) => src.Value,
                (src, val) => src.Value = Convert.ToDecimal(val)
                ),
                new UIUniqueGenRuleItem<PopButton>()
                .AddCustomProperty<string>(
                 "Text",
                 (btn, data) =>
                 {
                     btn.Text = data;
                 },
                 btn => btn.Text,
                 null)
                .AddEventHandlerApplyer("Click",
                (src, evh) =>
                {
                    src.Click += (s, e) => { if (evh != null) evh(s, e); };
                },
                null),
                new UIUniqueGenRuleItem<UC_CapabilityDecode>()
                .AddEventHandlerApplyer(
                "CapabilityDecodeParamsChanged",
                (ms, evh) =>
                {
                    // DecodeValueChanged carries no arguments, so it is forwarded with the control
                    // as sender and null as the event args. Handlers must cope with null args.
                    ms.DecodeValueChanged += () => { if (evh != null) evh(ms, null); };

                },
                null)
                .SetPerformAction(CapabilityDecodeUIMethods.CapabilityDecodeParamsInit),
                new UIUniqueGenRuleItem<UC_ChipCurrentGain>()
                .AddEventHandlerApplyer("GainValueChanged", (ms, evh) =>
                {
                    // The gain info from the control's own event is wrapped in
                    // ChipCurrentGainValueChangedEventArgs before it is forwarded.
                    ms.GainValueChanged += (gaininfo) => { if (evh != null) evh(ms, new ChipCurrentGainValueChangedEventArgs(gaininfo)); };
                },
                null),
                new UIUniqueGenRuleDataGridItem<DataGridView>()
                .SetRowMethods(
                    (dgv, ps) => dgv.Rows.Add(ps),
                    (dgv, ps) => dgv.Rows.Clear(),
                    (dgv) => dgv.Rows.Count)
                .SetColumnsMethods(
                    (dgv, ps) => dgv.Columns.Add(ps[0].ToString(), ps[1].ToString()),
                    (dgv, ps) => dgv.Columns.Clear(),
                    (dgv) => dgv.Columns.Count)
                .SetColumnHeaderMethods(
                    SetColumnHeaderMethod,
                    GetColumnHeaderMethod)
                .SetReadonlyColumnMethod(SetColumnReadOnlyMethod)
                .SetColumnWidthMethod(SetColumnWidthMethod)
                .SetAutoColumnWidthMethod(SetAutoColumnWidthMethod)
                .SetCellValueAccessor(SetDataGridViewCellValueMethod,GetDataGridViewCellValueMethod)
                .SetDataChangedEventHandler(AddDataChangedEvHandler)
                .SetPerformAction(
                (dgv) =>
                {
                    // The grid's row and column "remove" delegates clear every row or column and
                    // ignore ps. The column add delegate uses ps[0] as the name and ps[1] as the
                    // header text, so it needs at least two entries.
                    dgv.RowHeadersVisible = false;
                    dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dgv.AllowUserToAddRows = false;
                    dgv.AllowUserToResizeColumns = false;
                    dgv.AllowUserToOrderColumns = false;
                    dgv.AllowUserToResizeRows = false;
                    // The handler runs for every column added after this setup, including those
                    // from the column add delegate. Each one is made non-resizable and
                    // non-sortable, which matches the grid-level flags above.
                    dgv.ColumnAdded += ((s, e) =>
                    {
                        e.Column.Resizable = DataGridViewTriState.False;
                        e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    });
                })
            };
            // Rule items are returned in the fixed order of the array.
            return items;
        }

        private bool Any2BoolConverter(string arg)
        {
            // bool.Parse accepts "true" or "false" in any case, with surrounding whitespace
            // ignored. Any other text throws FormatException.
            return bool.Parse(arg);
        }

        /// <summary>
        /// "12.5" gives 12.5. The comma is read as a group separator, so "1,5" gives 15.
        /// </summary>
        private decimal Any2DecimalConverter(string arg)
        {
            // Parsing uses the invariant culture, so a dot is the decimal separator whatever the
            // machine's settings.
            return decimal.Parse(arg, CultureInfo.InvariantCulture);
        }

        private ComboBoxStyle ComboBoxWithTooltipReadOnlyConverter(string arg)
        {
            // "true" gives DropDownList, where the user can only pick listed items. "false" gives
            // DropDown, which allows free text.
            return bool.Parse(arg) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        private void ComboBoxBindingBackward(ComboBox cb, object val)
        {
            var index = Convert.ToInt32(val);
            // With three items, a value of 3 is ignored and 2 selects the third item. An empty
            // list leaves the selection as it is, and -1 clears it.
            if (cb.Items.Count == 0 || index >= cb.Items.Count) return;
            cb.SelectedIndex = index;
        }

        /// <summary>
        /// Grid edits are forwarded to the domain handler with the column index, the row index and
        /// the cell's current value, in that order.
        /// </summary>
        private void AddDataChangedEvHandler(DataGridView dgv, DataGridDataChangedEventHandler evh)
        {
            dgv.CellValueChanged += new DataGridViewCellEventHandler((s, e) =>
            {
                var coli = e.ColumnIndex;
                var rowi = e.RowIndex;
                // CellValueChanged can report a header cell with index -1; such changes are skipped.
                if (rowi < 0 || coli < 0)
                    return;
                // A null handler makes the subscription do nothing.
                if (evh != null)
                    evh(s, new DataGridDataChangedEventArgs(coli, rowi, dgv.Rows[rowi].Cells[coli].Value));
            });
        }



        /// <summary>
        /// The signature takes the column first, but the lookup goes through the row and then the
        /// cell.
        /// </summary>
        private object GetDataGridViewCellValueMethod(DataGridView dataGrid, int column, int row)
        {
            var cell =
            dataGrid.Rows[row].Cells[column];
            return cell.Value;
        }

        private void SetDataGridViewCellValueMethod(DataGridView dataGrid, int column, int row, object value)
        {
            var cell =
            dataGrid.Rows[row].Cells[column];
            // Every stored value becomes a string, so 3.5m is read back as "3.5" rather than a
            // decimal. A null value throws.
            cell.Value = value.ToString();
        }

        private void SetColumnWidthMethod(DataGridView dataGrid, int column, int width)
        {
            var col = dataGrid.Columns[column];
            col.Width = width;
            // FillWeight only matters when the column's AutoSizeMode is Fill, where it keeps the
            // columns in proportion to their widths: 120 gives 12. A width of 0 gives a weight of
            // 0, which DataGridView rejects.
            col.FillWeight = width / 10.0f;
        }

        private void SetAutoColumnWidthMethod(DataGridView dataGrid, int column, EDataGridColumnAutoWidthMode autoWidthMode)
        {
            // The mode is converted by its numeric value, so Fill must have the domain value 16 to
            // match DataGridViewAutoSizeColumnMode.Fill.
            dataGrid.Columns[column].AutoSizeMode = ChipDomainAutoSizeColumnMode2DGVAutoSizeColumn(autoWidthMode);
        }

        private void SetColumnReadOnlyMethod(DataGridView source, int col, bool freeze)
        {
            // Setting freeze to true makes the column read-only, so cells in it cannot be edited
            // by the user.
            source.Columns[col].ReadOnly = freeze;
        }

        private object GetColumnHeaderMethod(DataGridView source, int col)
        {
            var c = source.Columns[col];
            // Callers receive an anonymous object with Name and Header as object, so its members
            // can only be read by reflection or dynamic.
            return new { Name = c.Name, Header = c.HeaderText };
        }

        private void SetColumnHeaderMethod(DataGridView source, int col, object header)
        {
            string head = header.ToString();
            // A header "Gain" produces the name "column_Gain", replacing the name given when the
            // column was added.
            string name = "column_" + head;
            source.Columns[col].HeaderText = head;
            source.Columns[col].Name = name;
        }

        private Padding ChipDomainPadding2WinformPadding(UIElementPadding padding)
        {
            // WinForms Padding takes its sides in the order left, top, right, bottom.
            var res = new Padding(padding.Left, padding.Top, padding.Right, padding.Bottom);
            return res;
        }

        private Color WinformCommonColorMethod(string colorCfg)
        {
            // Known colour names are matched without regard to case, so "red" gives Color.Red.
            if (Enum.TryParse<KnownColor>(colorCfg,true,out KnownColor clr))
            {
                return Color.FromKnownColor(clr);
            }
            else if(colorCfg.FirstOrDefault()=='#')
            {
                // A leading '#' must be followed by hex only; six digits such as "#FF0000" give an
                // opaque color, while eight digits such as "#FFFF0000" carry their own alpha byte.
                // Invalid hex throws FormatException.
                var hex = colorCfg.TrimStart('#');
                var val = Convert.ToInt32(hex, 16);
                // Any other length is used as a raw ARGB value. "#F00" becomes 0x00000F00, which
                // has an alpha of 0 and so is fully transparent.
                return hex.Length == 6 ? Color.FromArgb(255, Color.FromArgb(val)) : Color.FromArgb(val);
            }
            // Text that is neither a known colour nor starts with '#', including an empty string,
            // falls back to black.
            return Color.Black;
        }

        private AnchorStyles ChipDomainAnchor2WinformAnchors(EAnchors eAnchors)
        {
            // The domain value is converted through its integer, so the numeric values must match
            // AnchorStyles. For example, 5 becomes Top|Left (1|4). Enum.Parse does not reject
            // number combinations that have no name.
            var res = (AnchorStyles)Enum.Parse(typeof(AnchorStyles), $"{(int)eAnchors}");
            return res;
        }

        private DataGridViewAutoSizeColumnMode ChipDomainAutoSizeColumnMode2DGVAutoSizeColumn(EDataGridColumnAutoWidthMode autoWidthMode)
        {
            // This uses the same integer mapping, where WinForms defines NotSet as 0, None as 1,
            // AllCells as 6 and Fill as 16.
            var res = (DataGridViewAutoSizeColumnMode)Enum.Parse(typeof(DataGridViewAutoSizeColumnMode), $"{(int)autoWidthMode}");
            return res;
        }

        private EAnchors WinformAnchors2ChipDomainAnchor(AnchorStyles anchorStyles)
        {
            // This is the reverse of the anchor conversion, so a round trip keeps the integer
            // unchanged.
            var res = (EAnchors)Enum.Parse(typeof(EAnchors), $"{(int)anchorStyles}");
            return res;
        }

        private DockStyle ChipDomainDock2WinformDock(EDockStyle dock)
        {
            // WinForms numbers DockStyle from None (0) through Top, Bottom, Left and Right to Fill
            // (5), and the domain values must follow that order.
            var res = (DockStyle)Enum.Parse(typeof(DockStyle), $"{(int)dock}");
            return res;
        }
    }
}
