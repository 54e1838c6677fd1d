/*
 * Builds a WinForms panel for right-eye offset values, in one of two modes. In unified mode there
 * is one NumericUpDown per DVI channel. In per-card mode there is a grid with one row per sender
 * card and one column per channel. Initialize sets the sender and channel counts and then rebuilds
 * both panels. Switching modes by the user reads the current values from Sender3DService. Per-card
 * edits are written straight to the device, while unified edits only raise UnifiedOffsetChanged.
 * The _suppressChange flag is shared by every handler, so code that sets values or waits on a
 * device read does not trigger writes or events. ContentHeightChanged tells the host to resize
 * whenever the mode, visibility or counts change the preferred height.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Global;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 右眼偏移设置控件：统一设置 / 按发送卡设置
    /// </summary>
    public class UC_RightEyeOffsetSetting : UserControl
    {
        /// <summary>
        /// The per-card list shows at most this many sender rows. With more senders,
        /// ConfigurePerCardPanelSize turns on scrolling instead of growing the panel.
        /// </summary>
        private const int MaxVisiblePerCardCount = 5;
        private const int PerCardHeaderRowHeight = 24;
        private const int PerCardRowHeight = 26;
        private const int PerCardListBorderHeight = 2;
        /// <summary>
        /// The mode row in the root table has the same fixed height as a per-card data row.
        /// </summary>
        private const int OffsetModeRowHeight = PerCardRowHeight;
        private const int OffsetModeToListGap = 6;
        // 统一设置区：每行 28
        private const int UnifiedRowHeight = 28;
        private const int UnifiedLabelWidth = 48;
        private const int UnifiedNumericWidth = 90;
        private const int ModeRadioLeftPad = 15;
        private const int UnifiedTableLeftPadWithLabel = 12;
        private const int GroupBoxChromeHeight = 26;
        /// <summary>
        /// GetVideoOffsetList always pads or trims its result to this many entries.
        /// </summary>
        private const int VideoOffsetCount = 4;
        /// <summary>
        /// OffsetMin and OffsetMax set the range of every offset NumericUpDown, and Clamp uses the
        /// same bounds before any value is assigned.
        /// </summary>
        private const decimal OffsetMin = 0m;
        private const decimal OffsetMax = 65535m;

        private readonly Panel _panelMode = new Panel();
        private readonly RadioButton _radioUnified = new RadioButton();
        private readonly RadioButton _radioPerCard = new RadioButton();
        /// <summary>
        /// These hold the untruncated radio captions. ApplyEllipsisRadioText may shorten the
        /// visible Text to fit the radio width, so it must always start from these full strings.
        /// </summary>
        private string _radioUnifiedFullText = "统一设置";
        private string _radioPerCardFullText = "按卡设置";
        private readonly Panel _panelUnified = new Panel();
        private readonly Panel _panelPerCard = new Panel();
        private readonly TableLayoutPanel _root = new TableLayoutPanel();
        /// <summary>
        /// This holds the current per-card grid. It is null between the start of BuildPerCardPanel
        /// and the table's creation, and ApplyPerCardColumnLayout returns early while it is null.
        /// </summary>
        private TableLayoutPanel _perCardTable;

        private Sender3DService _senderService;
        /// <summary>
        /// After Initialize this is at least 1. Both the per-card row count and the fill matrix in
        /// ApplyConfig use it.
        /// </summary>
        private int _senderCount = 1;
        /// <summary>
        /// Initialize clamps this to the range 1 to 4. It decides the number of unified inputs and
        /// the number of per-card columns.
        /// </summary>
        private int _dviChannelCount = 1;
        /// <summary>
        /// While this is false the whole control collapses to height 0, every height property
        /// returns 0 and all value-change handlers ignore edits.
        /// </summary>
        private bool _offsetAreaVisible = true;
        private bool _isPerCardMode;
        /// <summary>
        /// While this is true, value-change handlers neither raise UnifiedOffsetChanged nor write
        /// to the device, and mode switches skip the device read. It is set around programmatic
        /// updates and while an asynchronous read is pending.
        /// </summary>
        private bool _suppressChange;
        /// <summary>
        /// This starts as an empty table and is only replaced by non-null tables, so GetLang always
        /// has a table to pass on.
        /// </summary>
        private Hashtable _langTable = new Hashtable();

        private readonly List<NumericUpDown> _unifiedControls = new List<NumericUpDown>();
        private readonly List<Label> _unifiedLabels = new List<Label>();
        /// <summary>
        /// The outer index is the sender card and the inner index is the DVI channel. This matches
        /// the int[] { sender, channel } Tag stored on each control.
        /// </summary>
        private readonly List<List<NumericUpDown>> _perCardControls = new List<List<NumericUpDown>>();
        private readonly List<Label> _perCardSenderLabels = new List<Label>();
        /// <summary>
        /// These three label collections and _perCardHeaderLabel are kept only so
        /// UpdateLanguageTexts can retitle the existing grid without rebuilding it.
        /// </summary>
        private readonly List<Label> _perCardColumnHeaders = new List<Label>();
        private Label _perCardHeaderLabel;
        private readonly ToolTip _toolTip = new ToolTip();
        private string[] _channelNames;
        /// <summary>
        /// When this is true, unified mode shows one unlabeled input per row, and an empty name in
        /// _channelNames shows as blank instead of the default "DVI" plus number.
        /// </summary>
        private bool _blankEmptyChannelNames;

        /// <summary>
        /// This is raised only for changes to a unified input while the area is visible, not
        /// suppressed and in unified mode. Sending the value anywhere is left to subscribers.
        /// </summary>
        public event EventHandler UnifiedOffsetChanged;
        /// <summary>
        /// This is raised after any change that can alter PreferredContentHeight or
        /// PreferredGroupBoxHeight, so the host can resize its GroupBox.
        /// </summary>
        public event EventHandler ContentHeightChanged;

        public int DviChannelCount
        {
            get
            {
                return _dviChannelCount;
            }
        }

        /// <summary>当前是否为按卡设置模式（仅在偏移区可见时有效）</summary>
        public bool IsPerCardMode
        {
            get
            {
                // The radio state alone is not enough, because a hidden offset area always reports
                // unified mode.
                return _isPerCardMode && _offsetAreaVisible;
            }
        }

        /// <summary>偏移区期望内容高度（不含外层 GroupBox 边框）</summary>
        public int PreferredContentHeight
        {
            get
            {
                if (!_offsetAreaVisible)
                {
                    return 0;
                }
                if (_isPerCardMode)
                {
                    // In per-card mode the height is 32, plus the list panel height, plus the
                    // panel's vertical margins (6 + 4), plus 4. For example, 3 senders give a list
                    // height of 24 + 3*26 + 4 + 2 = 108, so the total is 32 + 108 + 10 + 4 = 154.
                    // With 8 senders the list is capped at 5 rows, which gives 160 and a total of
                    // 206.
                    return 32 + GetPerCardListPanelHeight()
                            + _panelPerCard.Margin.Top + _panelPerCard.Margin.Bottom + 4;
                }
                // In unified mode the height is 26 + rows*28 + 6. For example, 3 channels in
                // labeled layout take (3+1)/2 = 2 rows, giving 26 + 56 + 6 = 88.
                int rows = GetUnifiedRowCount();
                return GroupBoxChromeHeight + rows * UnifiedRowHeight + 6;
            }
        }

        /// <summary>统一设置模式下，偏移项占用的行数</summary>
        private int GetUnifiedRowCount()
        {
            // The blank layout puts one input per row, so 3 channels take 3 rows.
            if (_blankEmptyChannelNames)
            {
                return _dviChannelCount >= 1 ? _dviChannelCount : 1;
            }
            // The labeled layout pairs two channels per row and rounds up. So 1 channel takes 1
            // row, 3 channels take 2 rows and 4 channels take 2 rows.
            int rows = (_dviChannelCount + 1) / 2;
            return rows >= 1 ? rows : 1;
        }

        /// <summary>外层 GroupBox 期望总高度</summary>
        public int PreferredGroupBoxHeight
        {
            get
            {
                if (!_offsetAreaVisible)
                {
                    return 0;
                }
                // GroupBoxChromeHeight is added again here on top of the content height. With the
                // 88 from the unified example, the GroupBox height is 114.
                return PreferredContentHeight + GroupBoxChromeHeight;
            }
        }

        public UC_RightEyeOffsetSetting()
        {
            // Setting Checked below raises CheckedChanged, which runs OffsetMode_CheckedChanged.
            // The flag limits that call to showing the unified panel, with no device read.
            // _senderService is still null at this point anyway.
            _suppressChange = true;
            BuildLayout();
            _radioUnified.CheckedChanged += OffsetMode_CheckedChanged;
            _radioPerCard.CheckedChanged += OffsetMode_CheckedChanged;
            SizeChanged += UC_RightEyeOffsetSetting_SizeChanged;
            _radioUnified.Checked = true;
            _suppressChange = false;
        }

        public void Initialize(Sender3DService senderService, int senderCount, int dviChannelCount, Hashtable langTable)
        {
            // A null options object means the default channel names are used and blank mode is
            // off.
            Initialize(senderService, senderCount, dviChannelCount, langTable, (RightEyeOffsetDisplayOptions)null);
        }

        public void Initialize(Sender3DService senderService, int senderCount, int dviChannelCount, Hashtable langTable, string[] channelNames)
        {
            RightEyeOffsetDisplayOptions options = new RightEyeOffsetDisplayOptions();
            options.ChannelNames = channelNames;
            Initialize(senderService, senderCount, dviChannelCount, langTable, options);
        }

        public void Initialize(Sender3DService senderService, int senderCount, int dviChannelCount, Hashtable langTable, RightEyeOffsetDisplayOptions displayOptions)
        {
            _senderService = senderService;
            // A non-positive sender count becomes 1, and the channel count is clamped to 1..4. For
            // example, Initialize(svc, 0, 6, ...) builds 1 sender row with 4 channels.
            _senderCount = senderCount > 0 ? senderCount : 1;
            if (dviChannelCount < 1)
            {
                _dviChannelCount = 1;
            }
            else if (dviChannelCount > 4)
            {
                _dviChannelCount = 4;
            }
            else
            {
                _dviChannelCount = dviChannelCount;
            }

            if (displayOptions != null)
            {
                _channelNames = displayOptions.ChannelNames;
                _blankEmptyChannelNames = displayOptions.BlankEmptyChannelNames;
            }
            else
            {
                _channelNames = null;
                _blankEmptyChannelNames = false;
            }
            if (langTable != null)
            {
                _langTable = langTable;
            }

            // Both panels are rebuilt with suppression on. The existing controls are discarded and
            // the new ones start at 0, so earlier values are lost until ApplyConfig or a device
            // read fills them again.
            _suppressChange = true;
            BuildUnifiedPanel();
            BuildPerCardPanel();
            UpdateLanguageTexts();
            UpdateOffsetPanels();
            _suppressChange = false;
            RaiseContentHeightChanged();
            // When the handle already exists, column sizing runs once more from the message queue,
            // after the layout work queued by the rebuild. Before the handle exists,
            // BuildPerCardPanel has already applied a layout that uses fallback widths.
            if (this.IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(ApplyPerCardColumnLayout));
            }
        }

        public void SetOffsetAreaVisible(bool visible)
        {
            _offsetAreaVisible = visible;
            this.Visible = visible;
            if (!visible)
            {
                // Height is forced to 0 here rather than in UpdateOffsetPanels, so hiding does not
                // depend on the panel logic.
                this.Height = 0;
            }
            else
            {
                UpdateOffsetPanels();
            }
            RaiseContentHeightChanged();
        }

        public void ClearOffsetValues()
        {
            _suppressChange = true;
            try
            {
                // Checking the unified radio raises the mode handler, which clears _isPerCardMode.
                // Because suppression is on, it does not read from the device. If the radio is
                // already checked no event fires, so the flag is cleared directly.
                if (!_radioUnified.Checked)
                {
                    _radioUnified.Checked = true;
                }
                else
                {
                    _isPerCardMode = false;
                }
                // Each control is set to 0 with suppression on. Per-card controls therefore do not
                // write zeros to the sender cards, and no UnifiedOffsetChanged is raised.
                for (int i = 0; i < _unifiedControls.Count; i++)
                {
                    _unifiedControls[i].Value = 0m;
                }
                for (int b = 0; b < _perCardControls.Count; b++)
                {
                    for (int d = 0; d < _perCardControls[b].Count; d++)
                    {
                        _perCardControls[b][d].Value = 0m;
                    }
                }
                UpdateOffsetPanels();
            }
            finally
            {
                _suppressChange = false;
                RaiseContentHeightChanged();
            }
        }

        public void RefreshColumnLayout()
        {
            // The grid is hidden in unified mode, so it is resized only in per-card mode. It is
            // resized again when the user switches to it, through UpdateOffsetPanels.
            if (_isPerCardMode)
            {
                ConfigurePerCardPanelSize();
                ApplyPerCardColumnLayout();
            }
        }

        public void UpdateLanguage(Hashtable langTable)
        {
            if (langTable != null)
            {
                _langTable = langTable;
            }
            UpdateLanguageTexts();
        }

        #region 取值 / 赋值

        /// <summary>
        /// The list has one entry per unified input, in channel order. Its length is
        /// _dviChannelCount.
        /// </summary>
        public List<int> GetUnifiedOffsets()
        {
            List<int> result = new List<int>();
            foreach (NumericUpDown ctrl in _unifiedControls)
            {
                result.Add((int)ctrl.Value);
            }
            return result;
        }

        /// <summary>
        /// The rows follow sender order and the columns follow channel order. For example, 2
        /// senders and 3 channels give a 2x3 list.
        /// </summary>
        public List<List<int>> GetPerCardMatrix()
        {
            List<List<int>> matrix = new List<List<int>>();
            for (int s = 0; s < _perCardControls.Count; s++)
            {
                List<int> row = new List<int>();
                for (int d = 0; d < _perCardControls[s].Count; d++)
                {
                    row.Add((int)_perCardControls[s][d].Value);
                }
                matrix.Add(row);
            }
            return matrix;
        }

        /// <summary>
        /// 用于写入视频偏移区（始终 4 项）
        /// 统一设置：写入统一偏移；按卡设置：写入发送卡1的偏移
        /// </summary>
        public List<int> GetVideoOffsetList()
        {
            List<int> result;
            if (_isPerCardMode)
            {
                List<List<int>> matrix = GetPerCardMatrix();
                // In per-card mode only sender 1's row is used. With no per-card controls, an
                // empty list is padded below.
                result = matrix.Count > 0 ? new List<int>(matrix[0]) : new List<int>();
            }
            else
            {
                result = GetUnifiedOffsets();
            }
            // The result is padded with zeros up to 4 entries. For example, unified values [10,
            // 20] give [10, 20, 0, 0], and a per-card first row of [5, 6, 7] gives [5, 6, 7, 0].
            while (result.Count < VideoOffsetCount)
            {
                result.Add(0);
            }
            if (result.Count > VideoOffsetCount)
            {
                result = result.GetRange(0, VideoOffsetCount);
            }
            return result;
        }

        public void SetUnifiedOffsets(List<int> offsets)
        {
            _suppressChange = true;
            if (offsets != null)
            {
                // Only the overlapping part is written. Extra offsets are ignored, and inputs
                // beyond the list keep their current value. Each value is clamped to 0..65535
                // before assignment.
                for (int i = 0; i < _unifiedControls.Count && i < offsets.Count; i++)
                {
                    _unifiedControls[i].Value = Clamp(offsets[i]);
                }
            }
            _suppressChange = false;
        }

        /// <summary>
        /// This loads a saved configuration without touching the device. Mode changes happen under
        /// suppression, so no read starts, and value assignments do not write to the device.
        /// </summary>
        public void ApplyConfig(bool isPerCard, List<int> unifiedOffsets, List<List<int>> perCardMatrix)
        {
            _suppressChange = true;
            if (isPerCard)
            {
                _radioPerCard.Checked = true;
                ApplyPerCardMatrix(perCardMatrix);
                // If per-card mode has no saved matrix, each sender row is filled with the unified
                // values, padded or cut to the channel count. For example, unified [3] with 2
                // senders and 2 channels gives [[3, 0], [3, 0]].
                if ((perCardMatrix == null || perCardMatrix.Count == 0) && unifiedOffsets != null)
                {
                    List<List<int>> fill = new List<List<int>>();
                    for (int i = 0; i < _senderCount; i++)
                    {
                        fill.Add(PadToDviCount(unifiedOffsets));
                    }
                    ApplyPerCardMatrix(fill);
                }
            }
            else
            {
                _radioUnified.Checked = true;
                // In unified mode the unified list is preferred. If it is null or empty, sender
                // 1's per-card row is used instead.
                if (unifiedOffsets != null && unifiedOffsets.Count > 0)
                {
                    SetUnifiedOffsets(unifiedOffsets);
                }
                else if (perCardMatrix != null && perCardMatrix.Count > 0)
                {
                    SetUnifiedOffsets(perCardMatrix[0]);
                }
            }
            UpdateOffsetPanels();
            _suppressChange = false;
            RaiseContentHeightChanged();
        }

        #endregion

        #region 构建 UI

        private void BuildLayout()
        {
            // The root is a one-column table with three rows: the mode radios at a fixed 26 px,
            // then the unified panel, then the per-card panel. The last two rows auto-size, so a
            // panel collapsed to height 0 takes no space.
            SuspendLayout();
            _root.Dock = DockStyle.Fill;
            _root.ColumnCount = 1;
            _root.RowCount = 3;
            _root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            _root.RowStyles.Add(new RowStyle(SizeType.Absolute, OffsetModeRowHeight));
            _root.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _root.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _root.Margin = new Padding(0);
            _root.Padding = new Padding(0);

            _panelMode.Dock = DockStyle.Fill;
            _panelMode.Padding = new Padding(UnifiedTableLeftPadWithLabel, 0, 0, 0);

            ConfigureModeRadioButton(_radioUnified);
            ConfigureModeRadioButton(_radioPerCard);
            _radioUnified.Text = _radioUnifiedFullText;
            _radioPerCard.Text = _radioPerCardFullText;
            _panelMode.Controls.Add(_radioPerCard);
            _panelMode.Controls.Add(_radioUnified);
            // The radios are placed by hand with SetBounds, so they must be placed again whenever
            // the mode panel resizes.
            _panelMode.SizeChanged += (s, e) => LayoutModeRadios();

            _panelUnified.Dock = DockStyle.Top;
            _panelUnified.Height = UnifiedRowHeight;
            _panelUnified.Margin = new Padding(0);

            _panelPerCard.Dock = DockStyle.Top;
            _panelPerCard.BorderStyle = BorderStyle.FixedSingle;
            _panelPerCard.Visible = false;
            _panelPerCard.Margin = new Padding(8, 6, 4, 4);
            _panelPerCard.Padding = new Padding(2);

            _root.Controls.Add(_panelMode, 0, 0);
            _root.Controls.Add(_panelUnified, 0, 1);
            _root.Controls.Add(_panelPerCard, 0, 2);

            Controls.Add(_root);
            ResumeLayout(false);
            LayoutModeRadios();
        }

        private void BuildUnifiedPanel()
        {
            // The handlers are detached before the old inputs are discarded, so no event reaches
            // this control from them.
            foreach (NumericUpDown ctrl in _unifiedControls)
            {
                ctrl.ValueChanged -= UnifiedOffset_ValueChanged;
            }
            // The loop runs from the end, because disposing a child control also removes it from
            // the parent's Controls collection, and a forward index would skip entries.
            for (int i = _panelUnified.Controls.Count - 1; i >= 0; i--)
            {
                _panelUnified.Controls[i].Dispose();
            }
            _panelUnified.Controls.Clear();
            _unifiedControls.Clear();
            _unifiedLabels.Clear();

            // The blank layout builds its own table and leaves _unifiedLabels empty, so language
            // updates have no unified labels to retitle.
            if (_blankEmptyChannelNames)
            {
                BuildBlankUnifiedPanel();
                return;
            }

            int rowCount = GetUnifiedRowCount();
            TableLayoutPanel table = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                ColumnCount = 4,
                RowCount = rowCount,
                Padding = new Padding(UnifiedTableLeftPadWithLabel, 2, 4, 2),
                AutoSize = false,
                Height = rowCount * UnifiedRowHeight
            };
            // There are four columns, holding label, input, label, input, so two channels share
            // each row.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, UnifiedLabelWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, UnifiedNumericWidth + 8));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, UnifiedLabelWidth));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            for (int r = 0; r < rowCount; r++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, UnifiedRowHeight));
            }

            for (int i = 0; i < _dviChannelCount; i++)
            {
                // Channel i goes in row i/2, with its label in column (i%2)*2 and its input in the
                // next column. For example, channel 3 goes in row 1, with its label in column 2
                // and its input in column 3.
                int row = i / 2;
                int baseCol = (i % 2) * 2;
                Label lbl = new Label
                {
                    AutoSize = false,
                    Width = UnifiedLabelWidth - 4,
                    Height = 21,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Anchor = AnchorStyles.Left,
                    Text = FormatUnifiedChannelLabel(GetDviColumnName(i)),
                    Margin = new Padding(0, 2, 2, 0)
                };
                NumericUpDown numeric = CreateOffsetNumeric(UnifiedNumericWidth);
                numeric.ValueChanged += UnifiedOffset_ValueChanged;
                _unifiedLabels.Add(lbl);
                _unifiedControls.Add(numeric);
                table.Controls.Add(lbl, baseCol, row);
                table.Controls.Add(numeric, baseCol + 1, row);
            }

            _panelUnified.Controls.Add(table);
            // The extra 4 px matches the height UpdateOffsetPanels sets for the unified panel.
            _panelUnified.Height = rowCount * UnifiedRowHeight + 4;
        }

        private void BuildBlankUnifiedPanel()
        {
            int rowCount = GetUnifiedRowCount();
            TableLayoutPanel table = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                ColumnCount = 2,
                RowCount = rowCount,
                Padding = new Padding(ModeRadioLeftPad, 2, 4, 2),
                AutoSize = false,
                Height = rowCount * UnifiedRowHeight
            };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, UnifiedNumericWidth + 8));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            for (int r = 0; r < rowCount; r++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, UnifiedRowHeight));
            }
            for (int i = 0; i < _dviChannelCount; i++)
            {
                NumericUpDown numeric = CreateOffsetNumeric(UnifiedNumericWidth);
                numeric.ValueChanged += UnifiedOffset_ValueChanged;
                _unifiedControls.Add(numeric);
                // Each input takes its own row in column 0. The row count equals the channel count
                // here, so row i exists for every channel.
                table.Controls.Add(numeric, 0, i);
            }
            _panelUnified.Controls.Add(table);
            _panelUnified.Height = rowCount * UnifiedRowHeight + 4;
        }

        private void BuildPerCardPanel()
        {
            // Only the NumericUpDowns are disposed explicitly. The old table and its labels are
            // removed when the panel's Controls are cleared.
            foreach (List<NumericUpDown> rowControls in _perCardControls)
            {
                foreach (NumericUpDown ctrl in rowControls)
                {
                    ctrl.ValueChanged -= PerCardOffset_ValueChanged;
                    ctrl.Dispose();
                }
            }
            _perCardControls.Clear();
            _perCardSenderLabels.Clear();
            _perCardColumnHeaders.Clear();
            _perCardHeaderLabel = null;
            _panelPerCard.Controls.Clear();
            _perCardTable = null;

            // The panel must be sized first, because the table width below is taken from the
            // panel's client width.
            ConfigurePerCardPanelSize();

            TableLayoutPanel t = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = false,
                ColumnCount = _dviChannelCount + 1,
                RowCount = _senderCount + 1,
                Padding = new Padding(2, 0, 2, 0)
            };

            // The percent column styles set here are temporary. ApplyPerCardColumnLayout at the
            // end replaces them with absolute widths.
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72f));
            for (int i = 0; i < _dviChannelCount; i++)
            {
                t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / Math.Max(1, _dviChannelCount)));
            }

            // The grid height is the 24 px header plus 26 px per sender. For example, 3 senders
            // give 102.
            int gridHeight = PerCardHeaderRowHeight + _senderCount * PerCardRowHeight;
            t.Height = gridHeight;
            t.Width = Math.Max(100, _panelPerCard.ClientSize.Width);

            t.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            _perCardHeaderLabel = CreateEllipsisLabel(GetLang("label_perCardSenderHeader", "序号"));
            t.Controls.Add(_perCardHeaderLabel, 0, 0);
            for (int i = 0; i < _dviChannelCount; i++)
            {
                Label lbl = CreateEllipsisLabel(GetDviColumnName(i));
                _perCardColumnHeaders.Add(lbl);
                t.Controls.Add(lbl, i + 1, 0);
            }

            for (int s = 0; s < _senderCount; s++)
            {
                t.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
                // Row labels are numbered from 1, while the Tag stores the 0-based sender index.
                string senderName = string.Format(GetLang("label_senderCardIndex", "发送卡{0}"), s + 1);
                Label rowLabel = CreateEllipsisLabel(senderName);
                _perCardSenderLabels.Add(rowLabel);
                t.Controls.Add(rowLabel, 0, s + 1);
                List<NumericUpDown> rowList = new List<NumericUpDown>();
                for (int d = 0; d < _dviChannelCount; d++)
                {
                    NumericUpDown numeric = CreateOffsetNumeric(64);
                    numeric.Dock = DockStyle.Left;
                    // The Tag { sender, channel } is how PerCardOffset_ValueChanged finds which
                    // device value to write.
                    numeric.Tag = new int[] { s, d };
                    numeric.ValueChanged += PerCardOffset_ValueChanged;
                    rowList.Add(numeric);
                    t.Controls.Add(numeric, d + 1, s + 1);
                }
                _perCardControls.Add(rowList);
            }

            _perCardTable = t;
            _panelPerCard.Controls.Add(t);
            ApplyPerCardColumnLayout();
        }

        private NumericUpDown CreateOffsetNumeric(int width)
        {
            return new NumericUpDown
            {
                Minimum = OffsetMin,
                Maximum = OffsetMax,
                Width = width,
                Height = 21,
                Anchor = AnchorStyles.Left,
                Margin = new Padding(2, 2, 2, 2)
            };
        }

        private void UC_RightEyeOffsetSetting_SizeChanged(object sender, EventArgs e)
        {
            LayoutModeRadios();
            if (_isPerCardMode)
            {
                ApplyPerCardColumnLayout();
            }
        }

        private void ApplyPerCardColumnLayout()
        {
            if (_perCardTable == null || _dviChannelCount <= 0)
            {
                return;
            }

            // Below 80 px the panel is treated as not yet laid out. The width is then taken from
            // this control, minus 24, but never less than 360.
            int totalWidth = _panelPerCard.ClientSize.Width;
            if (totalWidth < 80)
            {
                totalWidth = Math.Max(ClientSize.Width - 24, 360);
            }

            // With 4 channels the row-label column is narrowed to 64 px. Each channel column then
            // gets an equal share of what remains, at least 50 px. For example, a width of 400
            // with 4 channels gives 400 - 64 - 4 = 332, so each column is 83.
            int rowLabelWidth = _dviChannelCount >= 4 ? 64 : 72;
            int columnsWidth = totalWidth - rowLabelWidth - 4;
            if (columnsWidth < _dviChannelCount * 50)
            {
                columnsWidth = _dviChannelCount * 50;
            }

            float columnWidth = (float)columnsWidth / _dviChannelCount;

            _perCardTable.SuspendLayout();
            _perCardTable.ColumnStyles.Clear();
            _perCardTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, rowLabelWidth));
            for (int i = 0; i < _dviChannelCount; i++)
            {
                _perCardTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, columnWidth));
            }

            // The input width is the column width minus 8, kept between 48 and 100. For example, a
            // column of 83 gives 75, and a column of 50 gives 48.
            int numericWidth = Math.Max(UnifiedLabelWidth, (int)columnWidth - 8);
            if (numericWidth > 100)
            {
                numericWidth = 100;
            }

            foreach (List<NumericUpDown> rowControls in _perCardControls)
            {
                foreach (NumericUpDown ctrl in rowControls)
                {
                    ctrl.Width = numericWidth;
                    // This overrides the DockStyle.Left set at build time, so the computed width
                    // takes effect.
                    ctrl.Dock = DockStyle.None;
                    ctrl.Anchor = AnchorStyles.Left;
                }
            }

            // The table width is the label column plus the channel columns, so it can be wider
            // than the panel when the 50 px minimum applies. For example, a width of 200 with 4
            // channels gives 64 + 200 = 264.
            int gridWidth = rowLabelWidth + (int)(columnWidth * _dviChannelCount);
            _perCardTable.Width = gridWidth;

            int gridHeight = PerCardHeaderRowHeight + _senderCount * PerCardRowHeight;
            _perCardTable.Height = gridHeight;
            _perCardTable.ResumeLayout(true);
        }

        #endregion

        #region 模式切换

        private void OffsetMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise CheckedChanged on a switch, including the one being unchecked.
            // Only the checked one passes this test, so the body runs once per switch.
            RadioButton rb = sender as RadioButton;
            if (rb == null || !rb.Checked)
            {
                return;
            }
            _isPerCardMode = _radioPerCard.Checked;
            // The panels are always updated, even under suppression, so code that sets the radios
            // still gets the matching layout.
            UpdateOffsetPanels();
            if (_suppressChange)
            {
                return;
            }
            // A switch made by the user reloads the chosen mode's values from the device. The
            // inputs are not carried over from the other mode.
            if (_isPerCardMode)
            {
                ReadPerCardMatrix();
                return;
            }
            ReadUnifiedOffsets();
        }

        private void UpdateOffsetPanels()
        {
            // Hiding collapses all three parts and sets Height to 0. It returns before the
            // ContentHeightChanged raise below, and the callers raise it themselves.
            if (!_offsetAreaVisible)
            {
                _panelMode.Visible = false;
                _panelUnified.Visible = false;
                _panelPerCard.Visible = false;
                Height = 0;
                return;
            }
            _panelMode.Visible = true;

            bool perCard = _isPerCardMode;
            _panelUnified.Visible = !perCard;
            _panelPerCard.Visible = perCard;

            if (perCard)
            {
                // The inactive panel's height is set to 0 so its auto-size row in the root table
                // shrinks as well.
                _panelUnified.Height = 0;
                ConfigurePerCardPanelSize();
                ApplyPerCardColumnLayout();
            }
            else
            {
                _panelPerCard.Height = 0;
                _panelUnified.Height = GetUnifiedRowCount() * UnifiedRowHeight + 4;
            }

            Height = PreferredContentHeight;
            RaiseContentHeightChanged();
        }

        private void ConfigurePerCardPanelSize()
        {
            _panelPerCard.AutoSize = false;
            // The panel scrolls only with more than 5 senders. AutoScrollMinSize is set to the
            // full grid height plus padding, for example 24 + 8*26 + 4 = 236 for 8 senders, while
            // the panel itself stays at the 5-row height of 160.
            bool needScroll = _senderCount > MaxVisiblePerCardCount;
            _panelPerCard.AutoScroll = needScroll;
            _panelPerCard.Height = GetPerCardListPanelHeight();
            if (needScroll)
            {
                int contentHeight = PerCardHeaderRowHeight + _senderCount * PerCardRowHeight
                    + _panelPerCard.Padding.Top + _panelPerCard.Padding.Bottom;
                _panelPerCard.AutoScrollMinSize = new Size(0, contentHeight);
            }
            else
            {
                _panelPerCard.AutoScrollMinSize = Size.Empty;
            }
        }

        private int GetPerCardListPanelHeight()
        {
            // The number of visible rows is the sender count, capped at 5 and at least 1. The
            // height is the 24 px header, plus rows*26, plus the panel padding (2 + 2), plus 2 for
            // the FixedSingle border.
            int rows = _senderCount < MaxVisiblePerCardCount ? _senderCount : MaxVisiblePerCardCount;
            if (rows < 1)
            {
                rows = 1;
            }
            int padding = _panelPerCard.Padding.Top + _panelPerCard.Padding.Bottom;
            return PerCardHeaderRowHeight + rows * PerCardRowHeight + padding + PerCardListBorderHeight;
        }

        #endregion

        #region 读取 / 写入

        private void ReadUnifiedOffsets()
        {
            if (_senderService == null)
            {
                return;
            }

            // Suppression stays on until the read has finished and its values are applied on the
            // UI thread, so applying them does not raise UnifiedOffsetChanged.
            _suppressChange = true;
            _senderService
                .GetDviOffset()
                .Then(
                    delegate (List<DVIOffset> dvilist)
                    {
                        MethodInvoker action = delegate
                        {
                            if (dvilist != null)
                            {
                                List<int> values = new List<int>();
                                // Only the X component of each DVIOffset is used, for at most
                                // _dviChannelCount entries.
                                for (int i = 0; i < _dviChannelCount && i < dvilist.Count; i++)
                                {
                                    values.Add(dvilist[i].X);
                                }
                                SetUnifiedOffsets(values);
                            }
                            _suppressChange = false;
                        };
                        // The result may arrive on another thread, so it is applied through
                        // BeginInvoke. If the handle is gone, the values are dropped but
                        // suppression is still released.
                        if (IsHandleCreated && !IsDisposed)
                        {
                            BeginInvoke(action);
                        }
                        else
                        {
                            _suppressChange = false;
                        }
                    },
                    delegate (Exception ex)
                    {
                        // On failure the inputs keep their previous values and only the flag is
                        // released.
                        Log.SystemLogCtrl.Error("UC_RightEyeOffsetSetting >> ReadUnifiedOffsets >> 读取DVI偏移失败: " + ex.ToString());
                        _suppressChange = false;
                    }
                );
        }

        private void ReadPerCardMatrix()
        {
            if (_senderService == null)
            {
                return;
            }

            _suppressChange = true;
            // The read covers all senders at once, with the current sender and channel counts.
            // Success and failure both go through CompleteReadPerCard, so the progress form is
            // closed in either case.
            _senderService
                .GetDviOffsetMatrixForAllSenders(_senderCount, _dviChannelCount)
                .Then(
                    delegate (List<List<int>> matrix)
                    {
                        CompleteReadPerCard(matrix);
                    },
                    delegate (Exception ex)
                    {
                        Log.SystemLogCtrl.Error("UC_RightEyeOffsetSetting >> ReadPerCardMatrix >> " + ex.ToString());
                        CompleteReadPerCard(null);
                    }
                );

            // The modal progress form opens after the asynchronous request has started.
            // CompleteReadPerCard closes it.
            string msg = GetLang("ReadingSenderParams", "正在读取发送卡，请稍后...");
            ProcessHelper.ShowProcessForm(FindForm(), msg, false);
        }

        private void CompleteReadPerCard(List<List<int>> matrix)
        {
            MethodInvoker action = delegate
            {
                try
                {
                    // A null matrix, which comes from the failure path, leaves the grid values
                    // unchanged.
                    if (matrix != null)
                    {
                        ApplyPerCardMatrix(matrix);
                    }
                }
                finally
                {
                    _suppressChange = false;
                    ProcessHelper.CloseProcessForm();
                }
            };
            // If the control is disposed or has no handle, BeginInvoke cannot be used. The flag
            // and the progress form are then released directly.
            if (IsDisposed || !IsHandleCreated)
            {
                _suppressChange = false;
                ProcessHelper.CloseProcessForm();
                return;
            }
            BeginInvoke(action);
        }

        private void ApplyPerCardMatrix(List<List<int>> matrix)
        {
            if (matrix == null)
            {
                return;
            }
            _suppressChange = true;
            // Rows are filled in sender order until either the grid or the matrix runs out. A
            // short row fills its missing channels with 0, and each value is clamped. For example,
            // row [70000] with 2 channels becomes 65535 and 0.
            for (int s = 0; s < _perCardControls.Count; s++)
            {
                if (s >= matrix.Count)
                {
                    break;
                }
                List<int> row = matrix[s];
                for (int d = 0; d < _perCardControls[s].Count; d++)
                {
                    int value = d < row.Count ? row[d] : 0;
                    _perCardControls[s][d].Value = Clamp(value);
                }
            }
            _suppressChange = false;
        }

        #endregion

        #region 值变更

        private void UnifiedOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!_offsetAreaVisible || _suppressChange || _isPerCardMode)
            {
                return;
            }
            if (UnifiedOffsetChanged != null)
            {
                UnifiedOffsetChanged(sender, e);
            }
        }

        private void PerCardOffset_ValueChanged(object sender, EventArgs e)
        {
            // A write is sent only for user edits in visible per-card mode with a service
            // attached. Values set by code run under suppression and are not written.
            if (!_offsetAreaVisible || _suppressChange || !_isPerCardMode || _senderService == null)
            {
                return;
            }
            NumericUpDown num = sender as NumericUpDown;
            if (num == null || !(num.Tag is int[]))
            {
                return;
            }
            int[] tag = (int[])num.Tag;
            int senderIndex = tag[0];
            int dviIndex = tag[1];
            // The write goes out immediately for this one sender and channel. The sender index is
            // narrowed to a byte.
            _senderService.SetDviOffsetForSenderChannel((byte)senderIndex, dviIndex, (int)num.Value);
        }

        #endregion

        #region 语言与工具方法

        private void UpdateLanguageTexts()
        {
            // The full texts are updated before LayoutModeRadios, because that method builds the
            // shortened radio captions from these fields.
            _radioUnifiedFullText = GetLang("radioButton_UnifiedSetting", "统一设置");
            _radioPerCardFullText = GetLang("radioButton_PerCardSetting", "按卡设置");
            LayoutModeRadios();

            // Existing labels are retitled in place. Channel names come from _channelNames or the
            // default "DVI" plus number, not from the language table.
            for (int i = 0; i < _unifiedLabels.Count; i++)
            {
                _unifiedLabels[i].Text = FormatUnifiedChannelLabel(GetDviColumnName(i));
            }

            if (_perCardHeaderLabel != null)
            {
                SetEllipsisLabelText(_perCardHeaderLabel, GetLang("label_perCardSenderHeader", "序号"));
            }
            for (int h = 0; h < _perCardColumnHeaders.Count; h++)
            {
                SetEllipsisLabelText(_perCardColumnHeaders[h], GetDviColumnName(h));
            }
            for (int s = 0; s < _perCardSenderLabels.Count; s++)
            {
                string senderName = string.Format(GetLang("label_senderCardIndex", "发送卡{0}"), s + 1);
                SetEllipsisLabelText(_perCardSenderLabels[s], senderName);
            }
        }

        private Label CreateEllipsisLabel(string fullText)
        {
            Label label = new Label
            {
                AutoSize = false,
                AutoEllipsis = true,
                UseCompatibleTextRendering = true,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft,
                Margin = new Padding(2, 2, 2, 2)
            };
            SetEllipsisLabelText(label, fullText);
            return label;
        }

        private void SetEllipsisLabelText(Label label, string fullText)
        {
            if (label == null)
            {
                return;
            }
            // The full text is kept in Tag and in the tooltip, so it stays available when
            // AutoEllipsis cuts the visible text.
            label.Tag = fullText;
            label.Text = fullText ?? string.Empty;
            _toolTip.SetToolTip(label, fullText ?? string.Empty);
        }

        private void ConfigureModeRadioButton(RadioButton radio)
        {
            radio.AutoSize = false;
            radio.Height = 20;
            radio.TextAlign = ContentAlignment.MiddleLeft;
        }

        private void LayoutModeRadios()
        {
            if (_panelMode == null || _panelMode.IsDisposed)
            {
                return;
            }
            // The two radios split the width after the 15 px left pad and 4 px on the right. For
            // example, a width of 300 gives a content width of 281 and halves of 136, so the
            // second radio starts at 15 + 136 + 8 = 159.
            int contentWidth = _panelMode.ClientSize.Width - ModeRadioLeftPad - 4;
            // Below 80 px the panel is treated as not yet laid out, so this control's width is
            // used instead, with at least 160.
            if (contentWidth < 80)
            {
                contentWidth = Math.Max(ClientSize.Width - ModeRadioLeftPad - 4, 160);
            }

            // Each radio is at least 60 px wide, even when the halves would be smaller.
            int halfWidth = Math.Max(60, (contentWidth - 8) / 2);
            _radioUnified.SetBounds(ModeRadioLeftPad, 1, halfWidth, 20);
            _radioPerCard.SetBounds(ModeRadioLeftPad + halfWidth + 8, 1, halfWidth, 20);

            ApplyEllipsisRadioText(_radioUnified, _radioUnifiedFullText);
            ApplyEllipsisRadioText(_radioPerCard, _radioPerCardFullText);
        }

        private void ApplyEllipsisRadioText(RadioButton radio, string fullText)
        {
            if (radio == null)
            {
                return;
            }
            fullText = fullText ?? string.Empty;
            radio.Tag = fullText;
            int textMaxWidth = GetRadioTextMaxWidth(radio);
            radio.Text = EllipsisText(fullText, radio.Font, textMaxWidth);
            _toolTip.SetToolTip(radio, fullText);
        }

        private static int GetRadioTextMaxWidth(RadioButton radio)
        {
            const int radioIndicatorWidth = 22;
            // The width left for the caption is the radio width minus 22 px for the check circle,
            // never less than 24.
            return Math.Max(PerCardHeaderRowHeight, radio.Width - radioIndicatorWidth);
        }

        private static string EllipsisText(string text, Font font, int maxWidth)
        {
            // Empty text, or a width of 8 px or less, is returned unchanged, with null turned into
            // an empty string.
            if (string.IsNullOrEmpty(text) || maxWidth <= 8)
            {
                return text ?? string.Empty;
            }
            Size full = TextRenderer.MeasureText(text, font, new Size(maxWidth, int.MaxValue), TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
            if (full.Width <= maxWidth)
            {
                return text;
            }

            // A binary search over the prefix length finds the longest prefix that, with "..."
            // added, fits in maxWidth. Each probe measures one candidate. If even "..." alone is
            // too wide, "..." is still returned.
            int lo = 0;
            int hi = text.Length;
            string best = "...";
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                string candidate = text.Substring(0, mid) + "...";
                Size size = TextRenderer.MeasureText(candidate, font, new Size(maxWidth, int.MaxValue), TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
                if (size.Width <= maxWidth)
                {
                    best = candidate;
                    lo = mid + 1;
                }
                else
                {
                    hi = mid - 1;
                }
            }
            return best;
        }

        private static string FormatUnifiedChannelLabel(string channelName)
        {
            // An empty name yields an empty label, without a trailing colon.
            if (string.IsNullOrEmpty(channelName))
            {
                return string.Empty;
            }
            return channelName + ":";
        }

        private string GetDviColumnName(int dviIndex)
        {
            // A non-empty custom name wins. An empty custom name is blank only in blank mode.
            // Otherwise, including indexes past the array, the default is "DVI" plus the 1-based
            // index, for example index 2 gives "DVI3".
            if (_channelNames != null && dviIndex >= 0 && dviIndex < _channelNames.Length)
            {
                if (!string.IsNullOrEmpty(_channelNames[dviIndex]))
                {
                    return _channelNames[dviIndex];
                }
                if (_blankEmptyChannelNames)
                {
                    return string.Empty;
                }
            }
            return "DVI" + (dviIndex + 1);
        }

        private string GetLang(string key, string defaultMsg)
        {
            string text;
            // The default text is used whenever the lookup reports failure.
            if (CustomTransform.GetLanguageString(key, _langTable, out text))
            {
                return text;
            }
            return defaultMsg;
        }

        private List<int> PadToDviCount(List<int> source)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < _dviChannelCount; i++)
            {
                // The result always has _dviChannelCount entries. For example, 3 channels with
                // source [5] give [5, 0, 0], and a null source gives all zeros.
                result.Add(source != null && i < source.Count ? source[i] : 0);
            }
            return result;
        }

        private static decimal Clamp(int value)
        {
            // Values are kept inside 0..65535, because assigning an out-of-range Value to a
            // NumericUpDown throws. For example, 70000 becomes 65535 and -3 becomes 0.
            if (value < OffsetMin)
            {
                return OffsetMin;
            }
            if (value > OffsetMax)
            {
                return OffsetMax;
            }
            return value;
        }

        private void RaiseContentHeightChanged()
        {
            if (ContentHeightChanged != null)
            {
                ContentHeightChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
