/*
 * A Windows Forms panel that edits a ChipMBI5981DecodeParam's ghost elimination level through one
 * drop-down. The panel keeps its own parameter object. The DecodeChipProperty and ScanBdProp
 * setters copy incoming values into it, and the combo box is data-bound to it from the constructor
 * on. The load handler selects the stored level, SaveDecodeParam writes the current selection into
 * the object, and the ScanBdProp getter copies the object back out to the scan board.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;

using System.Linq.Expressions;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI.NewChip;


namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_DecodeMode_Base))]
    public class UC_MBI5981Decode : UC_DecodeMode_Base
    {
#region 下界面控制
        struct GhostEliminationLevelMapTable
        {
            public byte Value { get; set; }
            public string UIValue { get; set; }
        }
        BindingSource _ghostEliminationLevel = new BindingSource();
        List<GhostEliminationLevelMapTable> _eliminationVoltageMapTableList = new List<GhostEliminationLevelMapTable>();


        public ChipMBI5981DecodeParam DecodeChipProperty
        {
            get
            {
                // Returns the panel's own object, the one the combo box is bound to, so reading it
                // reflects selections already made.
                return _decodeChipProperty;
            }
            set
            {
                // Copies the values into the panel's own object, so later edits in the panel never
                // reach the caller's object until SaveDecodeParam and the ScanBdProp getter copy
                // them back.
                value.CopyTo(_decodeChipProperty);
            }
        }

        /// <summary>
        /// Created with the field so it exists before the constructor binds the combo box to it.
        /// The setters copy into it rather than replacing it, which keeps that binding attached.
        /// </summary>
        private ChipMBI5981DecodeParam _decodeChipProperty = new ChipMBI5981DecodeParam();
        private ScanBoardProperty _scanBdProp = null;
        private Hashtable _languageTable = null;
        private string _languageFileName = string.Empty;
        private string _proxyLangName = string.Empty;
        private FontAdjuster _fontAdjuster = new FontAdjuster();
        private IContainer components = null;

        public override Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Refreshes the scan board's extended parameters before handing them out. If that
                // object is not a ChipMBI5981DecodeParam, the cast yields null, CopyTo returns
                // false and nothing is copied.
                DecodeChipProperty.CopyTo(_scanBdProp.DecodeChipParamExtendProp as ChipMBI5981DecodeParam);
                return _scanBdProp;
            }
            set
            {
                // A null value is ignored and the previous scan board stays. A scan board whose
                // extended parameters are another type is still stored, but the panel keeps its
                // current level.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipMBI5981DecodeParam)
                    {
                        ChipMBI5981DecodeParam DecodeChipExtendProp = value.DecodeChipParamExtendProp as ChipMBI5981DecodeParam;
                        // Copied into the object InitialGhostEliminationLevel bound the combo box
                        // to, so the binding keeps writing to the panel's parameters.
                        DecodeChipExtendProp.CopyTo(_decodeChipProperty);
                    }
                    _scanBdProp = value;
                }
            }
        }

        public Hashtable LanguageTable
        {
            get { return _languageTable; }
            set { _languageTable = value; }
        }

        public string LanguageFileName
        {
            get
            {
                return _languageFileName;
            }
            set
            {
                _languageFileName = value;
            }
        }

        public string ProxyLangName
        {
            get
            {
                return _proxyLangName;
            }
            set
            {
                _proxyLangName = value;
            }
        }

        public FontAdjuster FontAdjuster
        {
            get
            {
                return _fontAdjuster;
            }
            set
            {
                _fontAdjuster = value;
            }
        }
#endregion


        public UC_MBI5981Decode()
        {
            // The controls must exist before InitialGhostEliminationLevel fills and binds the
            // combo box.
            InitializeComponent();

            DecodeType = DecodeType.DecodeType_MBI5981;

            InitialGhostEliminationLevel();
        }



        #region 页面控制
        private void UC_MBI5981Decode_Load(object sender, EventArgs e)
        {
            //绑定数据变更响应控制
            UpdateGhostEliminationLevel();
        }

        #region 额外处消除
        void UpdateGhostEliminationLevel()
        {
            if (comboBox_GhostEliminationLevel.Items == null)
            {
                return;
            }

            if (_decodeChipProperty == null)
            {
                return;
            }

            // Any exception from setting SelectedValue is swallowed, and the selection stays as it
            // was.
            try
            {
                comboBox_GhostEliminationLevel.SelectedValue = DecodeChipProperty.GhostEliminationLevel;
            }
            catch
            {

            }
        }

        void InitialGhostEliminationLevel()
        {
            ComboBoxDataSet dataSet;
            Binding binding;

            // Eight entries pair the label i + 1 with the byte i, so the box shows 1 to 8 while
            // the parameter holds 0 to 7. For example, the default 0x07 appears as "8".
            for (int i = 0; i < 8; i++)
            {
                dataSet = new ComboBoxDataSet((i + 1).ToString(), (byte)i);
                _ghostEliminationLevel.Add(dataSet);
            }

            comboBox_GhostEliminationLevel.DisplayMember = "Name";
            comboBox_GhostEliminationLevel.ValueMember = "Data";
            comboBox_GhostEliminationLevel.DataSource = _ghostEliminationLevel;

            // With OnPropertyChanged, each new selection is pushed into the bound parameter at
            // once, not only when the box loses focus.
            binding = new Binding("SelectedValue", _decodeChipProperty, "GhostEliminationLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox_GhostEliminationLevel.DataBindings.Add(binding);
        }

        void SaveGhostEliminationLevel()
        {
            if (_decodeChipProperty != null)
            {
                // Writes through the property setter, so a change notification is raised; the cast
                // expects the selected value to be a byte.
                _decodeChipProperty.GhostEliminationLevel = (byte)comboBox_GhostEliminationLevel.SelectedValue;
            }
        }
        #endregion


        #region dispose
        /// <summary>
        /// The override through which callers commit the panel's edits; here it saves only the
        /// ghost elimination level.
        /// </summary>
        public override void SaveDecodeParam()
        {
            SaveGhostEliminationLevel();
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #endregion
        #endregion



        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_GhostEliminationLevel = new System.Windows.Forms.Label();
            this.comboBox_GhostEliminationLevel = new Nova.Control.ComboBoxWithTooltip();
            this.SuspendLayout();
            // 
            // label_GhostEliminationLevel
            // 
            this.label_GhostEliminationLevel.Location = new System.Drawing.Point(22, 37);
            this.label_GhostEliminationLevel.Name = "label_GhostEliminationLevel";
            this.label_GhostEliminationLevel.Size = new System.Drawing.Size(111, 20);
            this.label_GhostEliminationLevel.TabIndex = 5;
            this.label_GhostEliminationLevel.Text = "上鬼影消除等级：";
            // 
            // comboBox_GhostEliminationLevel
            // 
            this.comboBox_GhostEliminationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GhostEliminationLevel.FormattingEnabled = true;
            this.comboBox_GhostEliminationLevel.Location = new System.Drawing.Point(169, 33);
            this.comboBox_GhostEliminationLevel.Name = "comboBox_GhostEliminationLevel";
            this.comboBox_GhostEliminationLevel.Size = new System.Drawing.Size(103, 20);
            this.comboBox_GhostEliminationLevel.TabIndex = 304;
            // 
            // UC_MBI5981Decode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_GhostEliminationLevel);
            this.Controls.Add(this.label_GhostEliminationLevel);
            this.Name = "UC_MBI5981Decode";
            this.Size = new System.Drawing.Size(316, 183);
            this.Load += new System.EventHandler(this.UC_MBI5981Decode_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private Label label_GhostEliminationLevel;
        private Nova.Control.ComboBoxWithTooltip comboBox_GhostEliminationLevel;
    }
}
