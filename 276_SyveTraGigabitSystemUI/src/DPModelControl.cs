/*
 * Hosts the right-eye start offset settings for a single-channel DP source on a 3D sender, inside
 * a WinForms control. At construction it puts a UC_RightEyeOffsetSetting into groupBox_notify,
 * replacing the designer-built offset panels. It passes that child's offset changes on through
 * OnValueChanged and sizes itself from the child's preferred content height. The stored video type
 * decides whether the offset area is shown; before/after video collapses the control to zero
 * height and makes the data getters return false. UpdateLanguage loads the language table that is
 * shared with the child and used for the group box title.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.Properties;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public class DPModelControl : UserControl, IDVIModelControl, ILCTFunctionForm, INotifyPropertyChanged
    {
        private string _languageFileName = string.Empty;
        private string _protocalLangFileName = string.Empty;
        /// <summary>
        /// Filled by UpdateLanguage through an out parameter, so the field gets a new table object
        /// each time. The child is handed the current reference, both at InitializeSenderContext
        /// and again on every language update.
        /// </summary>
        private System.Collections.Hashtable _langTable = new System.Collections.Hashtable();
        /// <summary>
        /// DP exposes exactly one channel. This value is passed to the child as its channel count
        /// and is the minimum list length SetVideoOffset accepts.
        /// </summary>
        private const int DviChannelCountValue = 1;
        /// <summary>
        /// Read by InitializeSenderContext, the data getters and AdjustHostHeight. SetVideoType
        /// must set it before they can reflect the chosen mode.
        /// </summary>
        private VideoSourceType _videoType;
        private UC_RightEyeOffsetSetting _offsetSetting;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel_VideoType;
        private Label label3;
        private NumericUpDown numericUpDown_Offset;
        private RadioButton radioButton1;
        private PictureBox pictureBox_VideoType;
        private GroupBox groupBox_notify;
        private TableLayoutPanel panel_offsetContent;
        private Panel panel_offsetMode;
        private RadioButton radioButton_PerCardSetting;
        private RadioButton radioButton_UnifiedSetting;
        private Panel panel_unifiedOffset;
        private Panel panel_perCardOffset;

        public DPModelControl()
        {
            InitializeComponent();
            EmbedOffsetSetting();
        }

        private void EmbedOffsetSetting()
        {
            // Clearing groupBox_notify first removes the designer's panel_offsetContent tree, so
            // only this child is shown and docked to fill the group box.
            _offsetSetting = new UC_RightEyeOffsetSetting();
            _offsetSetting.Dock = DockStyle.Fill;
            // Forwards the child's event unchanged, so subscribers receive the child control as
            // the sender, not this control.
            _offsetSetting.UnifiedOffsetChanged += (s, e) =>
            {
                OnValueChanged?.Invoke(s, e);
            };
            // When the child's content grows or shrinks, this control recomputes its own height so
            // a fixed-height parent does not clip it.
            _offsetSetting.ContentHeightChanged += (s, e) =>
            {
                AdjustHostHeight();
            };
            groupBox_notify.Controls.Clear();
            groupBox_notify.Controls.Add(_offsetSetting);
        }

        /// <summary>
        /// 将发送卡上下文注入右眼起始位置设置区，供统一设置和按卡设置使用。
        /// </summary>
        public void InitializeSenderContext(Sender3DService senderService, int senderCount)
        {
            var cardType = ResolveCardType(senderService);
            // Certain card models show a blank channel label instead of the text "DP". Every other
            // card type, including an unresolved one, gets the "DP" label.
            if (IsFiberBlankDpLabelDevice(cardType))
            {
                _offsetSetting.Initialize(senderService, senderCount, DviChannelCountValue, _langTable,
                    new RightEyeOffsetDisplayOptions
                    {
                        ChannelNames = new[] { string.Empty },
                        BlankEmptyChannelNames = true
                    });
            }
            else
            {
                _offsetSetting.Initialize(senderService, senderCount, DviChannelCountValue, _langTable, new[] { "DP" });
            }

            // This runs after Initialize so the child's area matches whatever video type was set
            // earlier. A later SetVideoType call updates it again.
            _offsetSetting.SetOffsetAreaVisible(_videoType != VideoSourceType.BeforeAfterType);
            AdjustHostHeight();
        }

        private static NSCardType ResolveCardType(Sender3DService senderService)
        {
            if (senderService == null || senderService.Proxy == null
                || string.IsNullOrEmpty(senderService.SelectCom)
                || senderService.Proxy.EquipmentTable == null
                || !senderService.Proxy.EquipmentTable.ContainsKey(senderService.SelectCom))
            {
                // Any missing piece (a null service or proxy, an empty SelectCom, no equipment
                // table, or no entry for SelectCom) yields this value instead of throwing.
                return (NSCardType)UInt16.MaxValue;
            }

            // Maps the ModuleID of the equipment entry keyed by SelectCom to a card type.
            return CustomTransform.ModelIdToNSCarType(senderService.Proxy.EquipmentTable[senderService.SelectCom].ModuleID);
        }

        private static bool IsFiberBlankDpLabelDevice(NSCardType cardType)
        {
            switch (cardType)
            {
                case NSCardType.NstarF600:
                case NSCardType.NstarB2:
                case NSCardType.NstarF8:
                case NSCardType.NstarE3:
                case NSCardType.NstarEP61_A2:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsPerCardOffsetMode()
        {
            // Returns false when no child exists, which callers can treat as unified mode.
            return _offsetSetting != null && _offsetSetting.IsPerCardMode;
        }

        public int GetDviChannelCount()
        {
            return DviChannelCountValue;
        }

        public System.Collections.Generic.List<int> GetUnifiedOffsetValues()
        {
            if (_offsetSetting == null)
            {
                // Returns an empty list rather than null, so callers can iterate without a null
                // check.
                return new System.Collections.Generic.List<int>();
            }

            return _offsetSetting.GetUnifiedOffsets();
        }

        public System.Collections.Generic.List<System.Collections.Generic.List<int>> GetPerCardOffsetMatrix()
        {
            if (_offsetSetting == null)
            {
                return new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
            }

            return _offsetSetting.GetPerCardMatrix();
        }

        public void ApplyOffsetSettingConfig(
            bool isPerCard,
            System.Collections.Generic.List<int> unifiedOffsets,
            System.Collections.Generic.List<System.Collections.Generic.List<int>> perCardMatrix)
        {
            if (_offsetSetting != null)
            {
                _offsetSetting.ApplyConfig(isPerCard, unifiedOffsets, perCardMatrix);
                AdjustHostHeight();
            }
        }

        /// <summary>
        /// 获得DP模块信息（统一模式对应现网行为）
        /// </summary>
        public bool GetVideoOffset(out System.Collections.Generic.List<int> redata)
        {
            // Callers get null whenever the method returns false.
            redata = null;

            if (_videoType == VideoSourceType.BeforeAfterType)
            {
                return false;
            }

            System.Collections.Generic.List<int> data;
            if (_offsetSetting == null)
            {
                // Falls back to four zero offsets when no child exists.
                data = new System.Collections.Generic.List<int> { 0, 0, 0, 0 };
            }
            else
            {
                // The list is built by the child, so its length is whatever the child returns.
                data = _offsetSetting.GetVideoOffsetList();
            }

            redata = data;
            return true;
        }

        /// <summary>
        /// 设置DP统一偏移。
        /// </summary>
        public bool SetVideoOffset(System.Collections.Generic.List<int> offsets)
        {
            // Rejects null or too-short input. An empty list returns false; a list of three
            // entries is handed to the child as is.
            if (_offsetSetting == null || offsets == null || offsets.Count < DviChannelCountValue)
            {
                return false;
            }

            _offsetSetting.SetUnifiedOffsets(offsets);
            return true;
        }

        /// <summary>
        /// 要发送的数据，糟糕的接口
        /// </summary>
        /// <param name="redata"></param>
        /// <returns></returns>
        public bool GetVideoSendData(out byte[] redata)
        {
            redata = null;
            if (_videoType == VideoSourceType.BeforeAfterType)
            {
                return false;
            }
            // Returns a fixed four-byte payload whatever the current offset settings are.
            redata = new byte[] { 5, 5, 5, 5 };
            return true;
        }

        /// <summary>
        /// 设置连接DVI类型
        /// </summary>
        /// <param name="dviType"></param>
        public bool SetDVIType(Sender3DDVIType dviType)
        {
            // Nothing is stored; the method only reports whether the requested type is DP.
            return dviType == Sender3DDVIType.DP;
        }

        /// <summary>
        /// 设置连接视频类型
        /// </summary>
        /// <param name="videoType"></param>
        public bool SetVideoType(VideoSourceType videoType)
        {
            // Stored before the switch so that AdjustHostHeight, called in the branches below,
            // sees the new type.
            _videoType = videoType;
            switch (videoType)
            {
                case VideoSourceType.BeforeAfterType:
                    this.pictureBox_VideoType.Image = Resources.L_R;
                    if (_offsetSetting != null)
                    {
                        _offsetSetting.SetOffsetAreaVisible(false);
                    }

                    // Zero height hides the whole control in before/after mode. The group box
                    // title is left unchanged.
                    this.Height = 0;
                    break;
                case VideoSourceType.LeftRightType:
                    this.pictureBox_VideoType.Image = Resources.LR_crosswise;
                    if (_offsetSetting != null)
                    {
                        _offsetSetting.SetOffsetAreaVisible(true);
                    }

                    // Left/right video uses the title key label_notify, while up/down uses
                    // label_notifyY.
                    UpDateGroupBoxNotifyLanguage("label_notify");
                    AdjustHostHeight();
                    break;
                case VideoSourceType.UpDownType:
                    this.pictureBox_VideoType.Image = Resources.LR_lengthways;
                    if (_offsetSetting != null)
                    {
                        _offsetSetting.SetOffsetAreaVisible(true);
                    }

                    UpDateGroupBoxNotifyLanguage("label_notifyY");
                    AdjustHostHeight();
                    break;
                // Any other type shows the offset area but keeps the current title and picture.
                default:
                    if (_offsetSetting != null)
                    {
                        _offsetSetting.SetOffsetAreaVisible(true);
                    }

                    AdjustHostHeight();
                    break;
            }
            return true;
        }
        public bool UpdateFont(Font windowFont)
        {
            FontAdjuster.UpdateCtrlFont(this, windowFont);
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _languageFileName = langFileName;
            _protocalLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Reads the Frm_Sender3D1600 section into a new table that replaces _langTable. The
            // title lookups and the child's update below use that new table.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_Sender3D1600", out _langTable);
            MultiLanguageUtils.UpdateLanguage(langFileName, "Frm_Sender3D1600", this);

            if (_offsetSetting != null)
            {
                _offsetSetting.UpdateLanguage(_langTable);
            }

            // Applying the language resets control texts, so the title is reapplied for the
            // current video type. Other types keep whatever text the resource update gave the
            // group box.
            if (_videoType == VideoSourceType.UpDownType)
            {
                UpDateGroupBoxNotifyLanguage("label_notifyY");
            }
            else if (_videoType == VideoSourceType.LeftRightType)
            {
                UpDateGroupBoxNotifyLanguage("label_notify");
            }

            return true;
        }

        private void UpDateGroupBoxNotifyLanguage(string key)
        {
            // Lower-cases the key before the lookup. A key missing from the table leaves the title
            // unchanged rather than blanking it.
            string nKey = key.ToLower();
            if (_langTable.ContainsKey(nKey))
            {
                groupBox_notify.Text = _langTable[nKey].ToString();
            }
        }

        /// <summary>
        /// 盒子高度跟随内容自适应，避免上层固定高度被压缩遮挡。
        /// </summary>
        private void AdjustHostHeight()
        {
            if (_videoType == VideoSourceType.BeforeAfterType)
            {
                this.Height = 0;
                return;
            }

            // The group box adds 22 to the content height and the control adds 10 more. For
            // example, the fallback content height of 40 gives a group box of 62 and a control
            // height of 72.
            int contentHeight = _offsetSetting != null ? _offsetSetting.PreferredContentHeight : 40;
            groupBox_notify.Height = contentHeight + 22;
            this.Height = groupBox_notify.Height + 10;
        }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #region Implementation of IDVIModelControl 以下方法弃用

        /// <summary>
        /// 设置要发送的数据，糟糕的接口
        /// </summary>
        /// <param name="redata"></param>
        /// <returns></returns>
        public bool SetVideoSendData(byte[] redata)
        {
            // Always returns false, rejecting externally supplied send data.
            return false;
        }

        /// <summary>
        /// Accepts any value without storing it; GetDVIModelSelect below likewise always reports
        /// true.
        /// </summary>
        public bool SetDVIModelSelect(bool isDVILeftRight)
        {
            return true;
        }

        public bool GetDVIModelSelect()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// PropertyChanged fires only through NotifyPropertyChanged. OnValueChanged below fires
        /// only from the child's UnifiedOffsetChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;///统一界面
        /// <summary>
        /// 当DVI偏移发生变化后触发
        /// </summary>
        public event EventHandler OnValueChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The hidden label1 and groupBox1 sit in zero-height rows. The offset
        /// panels built here under groupBox_notify are taken out again by EmbedOffsetSetting, so
        /// only the child control is shown in their place.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.groupBox_notify = new GroupBox();
            this.panel_offsetContent = new TableLayoutPanel();
            this.panel_offsetMode = new Panel();
            this.radioButton_PerCardSetting = new RadioButton();
            this.radioButton_UnifiedSetting = new RadioButton();
            this.panel_unifiedOffset = new Panel();
            this.tableLayoutPanel_VideoType = new TableLayoutPanel();
            this.label3 = new Label();
            this.numericUpDown_Offset = new NumericUpDown();
            this.panel_perCardOffset = new Panel();
            this.pictureBox_VideoType = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_notify.SuspendLayout();
            this.panel_offsetContent.SuspendLayout();
            this.panel_offsetMode.SuspendLayout();
            this.panel_unifiedOffset.SuspendLayout();
            this.tableLayoutPanel_VideoType.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_Offset)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_VideoType)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_notify, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(375, 108);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 1);
            this.label1.TabIndex = 0;
            this.label1.Text = "模式选择";
            this.label1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_VideoType);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(369, 1);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Dock = DockStyle.Left;
            this.radioButton1.Location = new Point(3, 17);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(35, 0);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "DP";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox_notify
            // 
            this.groupBox_notify.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox_notify.Controls.Add(this.panel_offsetContent);
            this.groupBox_notify.Location = new Point(3, 3);
            this.groupBox_notify.Name = "groupBox_notify";
            this.groupBox_notify.Size = new Size(369, 98);
            this.groupBox_notify.TabIndex = 3;
            this.groupBox_notify.TabStop = false;
            this.groupBox_notify.Text = "右眼起始位置(X)";
            // 
            // panel_offsetContent
            // 
            this.panel_offsetContent.ColumnCount = 1;
            this.panel_offsetContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.panel_offsetContent.Controls.Add(this.panel_offsetMode, 0, 0);
            this.panel_offsetContent.Controls.Add(this.panel_unifiedOffset, 0, 1);
            this.panel_offsetContent.Controls.Add(this.panel_perCardOffset, 0, 2);
            this.panel_offsetContent.Dock = DockStyle.Fill;
            this.panel_offsetContent.Location = new Point(3, 17);
            this.panel_offsetContent.Margin = new Padding(0);
            this.panel_offsetContent.Name = "panel_offsetContent";
            this.panel_offsetContent.RowCount = 3;
            this.panel_offsetContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.panel_offsetContent.RowStyles.Add(new RowStyle());
            this.panel_offsetContent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.panel_offsetContent.Size = new Size(363, 78);
            this.panel_offsetContent.TabIndex = 0;
            // 
            // panel_offsetMode
            // 
            this.panel_offsetMode.Controls.Add(this.radioButton_PerCardSetting);
            this.panel_offsetMode.Controls.Add(this.radioButton_UnifiedSetting);
            this.panel_offsetMode.Dock = DockStyle.Fill;
            this.panel_offsetMode.Location = new Point(0, 0);
            this.panel_offsetMode.Margin = new Padding(0);
            this.panel_offsetMode.Name = "panel_offsetMode";
            this.panel_offsetMode.Padding = new Padding(12, 0, 0, 0);
            this.panel_offsetMode.Size = new Size(363, 28);
            this.panel_offsetMode.TabIndex = 0;
            // 
            // radioButton_PerCardSetting
            // 
            this.radioButton_PerCardSetting.AutoSize = true;
            this.radioButton_PerCardSetting.Location = new Point(144, 6);
            this.radioButton_PerCardSetting.Name = "radioButton_PerCardSetting";
            this.radioButton_PerCardSetting.Size = new Size(71, 16);
            this.radioButton_PerCardSetting.TabIndex = 1;
            this.radioButton_PerCardSetting.Text = "按卡设置";
            this.radioButton_PerCardSetting.UseVisualStyleBackColor = true;
            // 
            // radioButton_UnifiedSetting
            // 
            this.radioButton_UnifiedSetting.AutoSize = true;
            this.radioButton_UnifiedSetting.Checked = true;
            this.radioButton_UnifiedSetting.Location = new Point(15, 6);
            this.radioButton_UnifiedSetting.Name = "radioButton_UnifiedSetting";
            this.radioButton_UnifiedSetting.Size = new Size(71, 16);
            this.radioButton_UnifiedSetting.TabIndex = 0;
            this.radioButton_UnifiedSetting.TabStop = true;
            this.radioButton_UnifiedSetting.Text = "统一设置";
            this.radioButton_UnifiedSetting.UseVisualStyleBackColor = true;
            // 
            // panel_unifiedOffset
            // 
            this.panel_unifiedOffset.Controls.Add(this.tableLayoutPanel_VideoType);
            this.panel_unifiedOffset.Dock = DockStyle.Fill;
            this.panel_unifiedOffset.Location = new Point(0, 28);
            this.panel_unifiedOffset.Margin = new Padding(0);
            this.panel_unifiedOffset.Name = "panel_unifiedOffset";
            this.panel_unifiedOffset.Size = new Size(363, 30);
            this.panel_unifiedOffset.TabIndex = 1;
            // 
            // tableLayoutPanel_VideoType
            // 
            this.tableLayoutPanel_VideoType.ColumnCount = 2;
            this.tableLayoutPanel_VideoType.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel_VideoType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanel_VideoType.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel_VideoType.Controls.Add(this.numericUpDown_Offset, 1, 0);
            this.tableLayoutPanel_VideoType.Dock = DockStyle.Fill;
            this.tableLayoutPanel_VideoType.Location = new Point(0, 0);
            this.tableLayoutPanel_VideoType.Margin = new Padding(0);
            this.tableLayoutPanel_VideoType.Name = "tableLayoutPanel_VideoType";
            this.tableLayoutPanel_VideoType.Padding = new Padding(12, 0, 0, 0);
            this.tableLayoutPanel_VideoType.RowCount = 1;
            this.tableLayoutPanel_VideoType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_VideoType.Size = new Size(363, 30);
            this.tableLayoutPanel_VideoType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 9);
            this.label3.Margin = new Padding(3, 0, 10, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "DP:";
            // 
            // numericUpDown_Offset
            // 
            this.numericUpDown_Offset.Anchor = AnchorStyles.Left;
            this.numericUpDown_Offset.Location = new Point(51, 4);
            this.numericUpDown_Offset.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Offset.Name = "numericUpDown_Offset";
            this.numericUpDown_Offset.Size = new Size(120, 21);
            this.numericUpDown_Offset.TabIndex = 1;
            // 
            // panel_perCardOffset
            // 
            this.panel_perCardOffset.AutoScroll = true;
            this.panel_perCardOffset.AutoSize = false;
            this.panel_perCardOffset.BorderStyle = BorderStyle.FixedSingle;
            this.panel_perCardOffset.Dock = DockStyle.Top;
            this.panel_perCardOffset.Location = new Point(12, 58);
            this.panel_perCardOffset.Margin = new Padding(12, 0, 8, 6);
            this.panel_perCardOffset.Name = "panel_perCardOffset";
            this.panel_perCardOffset.Padding = new Padding(2, 2, 2, 2);
            this.panel_perCardOffset.Size = new Size(343, 54);
            this.panel_perCardOffset.TabIndex = 2;
            this.panel_perCardOffset.Visible = false;
            // 
            // pictureBox_VideoType
            // 
            this.pictureBox_VideoType.Image = Resources.LR_crosswise;
            this.pictureBox_VideoType.Location = new Point(44, 20);
            this.pictureBox_VideoType.Name = "pictureBox_VideoType";
            this.pictureBox_VideoType.Size = new Size(62, 34);
            this.pictureBox_VideoType.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox_VideoType.TabIndex = 1;
            this.pictureBox_VideoType.TabStop = false;
            // 
            // DPModelControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DPModelControl";
            this.Size = new Size(375, 108);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_notify.ResumeLayout(false);
            this.panel_offsetContent.ResumeLayout(false);
            this.panel_offsetMode.ResumeLayout(false);
            this.panel_offsetMode.PerformLayout();
            this.panel_unifiedOffset.ResumeLayout(false);
            this.tableLayoutPanel_VideoType.ResumeLayout(false);
            this.tableLayoutPanel_VideoType.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_Offset)).EndInit();
            ((ISupportInitialize)(this.pictureBox_VideoType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
