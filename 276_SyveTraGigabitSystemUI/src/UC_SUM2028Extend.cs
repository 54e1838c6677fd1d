/*
 * A WinForms user control that edits three per-chip settings through nine drop-down lists:
 * ColorCompensate, SetDisapparate and SetConstantCurrent, each for red, green and blue. The
 * constructor only builds the layout. The Load handler fills one BindingSource per combo and binds
 * each combo's SelectedValue to the matching property of the red, green or blue object inside the
 * shared extend-property object, so selections flow into it as they change. GetExtendProperty
 * later copies the selections back explicitly and also mirrors the red choices into VRedProperty.
 * Both the bindings and GetExtendProperty rely on Load having run first.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_SUM2028Extend : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Holds the red, green, blue and VRed sub-objects the combos bind to. The bindings capture
        /// the sub-objects present when Load runs, so assigning ExtendProperty afterwards leaves
        /// the combos bound to the old ones.
        /// </summary>
        private Chip2028RGBVExtendPropey _extendProperty = new Chip2028RGBVExtendPropey();
        /// <summary>
        /// Read only once, at the end of Initialize.
        /// </summary>
        private bool _isClearGhost = true;

        /// <summary>
        /// Item lists backing the nine combos, one per color per setting. Each color gets identical
        /// ComboBoxDataSet entries, and the lists are filled only in Initialize.
        /// </summary>
        private BindingSource _RColorCompensate = new BindingSource();
        private BindingSource _GColorCompensate = new BindingSource();
        private BindingSource _BColorCompensate = new BindingSource();
        private BindingSource _RSetDisapparate = new BindingSource();
        private BindingSource _GSetDisapparate = new BindingSource();
        private BindingSource _BSetDisapparate = new BindingSource();
        private BindingSource _RSetConstantCurrent = new BindingSource();
        private BindingSource _GSetConstantCurrent = new BindingSource();
        private BindingSource _BSetConstantCurrent = new BindingSource();
        /// <summary>
        /// True only while the Load handler runs Initialize, so the ValueChanged handlers return
        /// early during setup.
        /// </summary>
        private bool _isInitialize = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBox_OpenUpdata;
        private System.Windows.Forms.Label label_UpdataMode;
        private System.Windows.Forms.CheckBox checkBox_OESpeed;
        private System.Windows.Forms.Label label_OESpeed;
        private System.Windows.Forms.Label label_ColorCompensate;
        private System.Windows.Forms.Label label_SetFrequency;
        private System.Windows.Forms.Label label_SetConstantCurrent;
        private System.Windows.Forms.Label label_SetDisapparate;
        private Nova.Control.ComboBoxWithTooltip comboBox_RColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSetDisapparate;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSetDisapparate;
        private Nova.Control.ComboBoxWithTooltip comboBox_GColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSetDisapparate;
        private Nova.Control.ComboBoxWithTooltip comboBox_BColorCompensate;
        private Nova.Control.ComboBoxWithTooltip comboBox_BSetConstantCurrent;
        private Nova.Control.ComboBoxWithTooltip comboBox_GSetConstantCurrent;
        private Nova.Control.ComboBoxWithTooltip comboBox_RSetConstantCurrent;

        #endregion

        #region Public Fields
        public Chip2028RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        
        public bool IsClearGhost
        {
            get { return _isClearGhost; }
            set { _isClearGhost = value; }
        }
        
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the controls; the item lists and bindings wait for the Load event.
        /// </summary>
        public UC_SUM2028Extend()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs once from the Load handler. Each setting is filled and bound the same way for all
        /// three colors: items first, then DisplayMember "Name" and ValueMember "Data", then
        /// DataSource, then a binding of SelectedValue to the color object's property.
        /// </summary>
        private void Initialize()
        {
            // 红色芯片初始化
            // 绿色芯片初始化
            // 蓝色芯片初始化
            for (int i = 1; i < 8; i++)
            {
                int temp = i;

                // Inverting i and then swapping bits 0 and 2 gives the stored code. For i=1, ~1
                // ends in 110, which swaps to 011 = 3. For i=4, ~4 ends in 011, which swaps to 110
                // = 6. Over i=1..7 the codes are 3,5,1,6,2,4,0, so 7 never appears.
                temp = ~temp;
                ExchangeBit(ref temp);
                // ExchangeBit has already cleared every bit above bit 2, so the value stays in
                // 0..7.
                temp &= 0x07;

                // The display text is i-1 (0 to 6), while Data is the boxed int code.
                // GetExtendProperty unboxes it as int, so it must stay an int.
                ComboBoxDataSet newData = new ComboBoxDataSet((i - 1).ToString(), temp);
                this._RColorCompensate.Add(newData);

                newData = new ComboBoxDataSet((i - 1).ToString(), temp);
                this._GColorCompensate.Add(newData);

                newData = new ComboBoxDataSet((i - 1).ToString(), temp);
                this._BColorCompensate.Add(newData);
            }

            comboBox_RColorCompensate.DisplayMember = "Name";
            comboBox_RColorCompensate.ValueMember = "Data";
            comboBox_RColorCompensate.DataSource = this._RColorCompensate;
            // DataSourceUpdateMode.OnPropertyChanged writes each new selection into
            // RedProperty.ColorCompensate as soon as it changes. Formatting is disabled, so the
            // raw Data value is passed through.
            Binding binder = new Binding("SelectedValue", this._extendProperty.RedProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RColorCompensate.DataBindings.Add(binder);
            
            this.comboBox_GColorCompensate.DisplayMember = "Name";
            this.comboBox_GColorCompensate.ValueMember = "Data";
            this.comboBox_GColorCompensate.DataSource = this._GColorCompensate;
            binder = new Binding("SelectedValue", this._extendProperty.GreenProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GColorCompensate.DataBindings.Add(binder);

            this.comboBox_BColorCompensate.DisplayMember = "Name";
            this.comboBox_BColorCompensate.ValueMember = "Data";
            this.comboBox_BColorCompensate.DataSource = this._BColorCompensate;
            binder = new Binding("SelectedValue", this._extendProperty.BlueProperty, "ColorCompensate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BColorCompensate.DataBindings.Add(binder);

            // 消隐设置初始化
            for (int i = 0; i < 4; i++)
            {
                int j = i;
                // Masking ~i to two bits reverses the order: displays 0,1,2,3 store 3,2,1,0. The
                // value is cast to byte because GetExtendProperty unboxes these as byte.
                j = ~j;
                j &= 0x03;

                ComboBoxDataSet newData = new ComboBoxDataSet(i.ToString(), (byte)j);
                this._RSetDisapparate.Add(newData);

                newData = new ComboBoxDataSet(i.ToString(), (byte)j);
                this._GSetDisapparate.Add(newData);

                newData = new ComboBoxDataSet(i.ToString(), (byte)j);
                this._BSetDisapparate.Add(newData);
            }

            this.comboBox_RSetDisapparate.DisplayMember = "Name";
            this.comboBox_RSetDisapparate.ValueMember = "Data";
            this.comboBox_RSetDisapparate.DataSource = this._RSetDisapparate;
            binder = new Binding("SelectedValue", this._extendProperty.RedProperty, "SetDisapparate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RSetDisapparate.DataBindings.Add(binder);

            this.comboBox_GSetDisapparate.DisplayMember = "Name";
            this.comboBox_GSetDisapparate.ValueMember = "Data";
            this.comboBox_GSetDisapparate.DataSource = this._GSetDisapparate;
            binder = new Binding("SelectedValue", this._extendProperty.GreenProperty, "SetDisapparate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GSetDisapparate.DataBindings.Add(binder);

            this.comboBox_BSetDisapparate.DisplayMember = "Name";
            this.comboBox_BSetDisapparate.ValueMember = "Data";
            this.comboBox_BSetDisapparate.DataSource = this._BSetDisapparate;
            binder = new Binding("SelectedValue", this._extendProperty.BlueProperty, "SetDisapparate", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BSetDisapparate.DataBindings.Add(binder);

            // 恒流拐点设置初始化
            for (int i = 0; i < 4; i++)
            {
                int j = i;

                // The stored value is the index 0..3 as a byte. The label is 0.4 minus 0.1 per
                // step, formatted by double.ToString, so its text follows the current culture and
                // floating-point formatting.
                ComboBoxDataSet newData = new ComboBoxDataSet((0.4 - i * 0.1).ToString() + "V", (byte)j);
                this._RSetConstantCurrent.Add(newData);

                newData = new ComboBoxDataSet((0.4 - i * 0.1).ToString() + "V", (byte)j);
                this._GSetConstantCurrent.Add(newData);

                newData = new ComboBoxDataSet((0.4 - i * 0.1).ToString() + "V", (byte)j);
                this._BSetConstantCurrent.Add(newData);
            }


            this.comboBox_RSetConstantCurrent.DisplayMember = "Name";
            this.comboBox_RSetConstantCurrent.ValueMember = "Data";
            this.comboBox_RSetConstantCurrent.DataSource = this._RSetConstantCurrent;
            binder = new Binding("SelectedValue", this._extendProperty.RedProperty, "SetConstantCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RSetConstantCurrent.DataBindings.Add(binder);

            this.comboBox_GSetConstantCurrent.DisplayMember = "Name";
            this.comboBox_GSetConstantCurrent.ValueMember = "Data";
            this.comboBox_GSetConstantCurrent.DataSource = this._GSetConstantCurrent;
            binder = new Binding("SelectedValue", this._extendProperty.GreenProperty, "SetConstantCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GSetConstantCurrent.DataBindings.Add(binder);

            this.comboBox_BSetConstantCurrent.DisplayMember = "Name";
            this.comboBox_BSetConstantCurrent.ValueMember = "Data";
            this.comboBox_BSetConstantCurrent.DataSource = this._BSetConstantCurrent;
            binder = new Binding("SelectedValue", this._extendProperty.BlueProperty, "SetConstantCurrent", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BSetConstantCurrent.DataBindings.Add(binder);

            // Applies IsClearGhost after the bindings exist. Nothing else calls SetControlEnable,
            // so changing IsClearGhost after Load does not change the enabled state.
            this.SetControlEnable(this._isClearGhost);
        }

        /// <summary>
        /// Toggles six of the nine combos: color compensation and SetDisapparate for all colors.
        /// The constant-current combos are left untouched.
        /// </summary>
        private void SetControlEnable(bool enable)
        {
            this.comboBox_BSetDisapparate.Enabled = enable;
            this.comboBox_RColorCompensate.Enabled = enable;
            this.comboBox_GColorCompensate.Enabled = enable;
            this.comboBox_BColorCompensate.Enabled = enable;
            this.comboBox_GSetDisapparate.Enabled = enable;
            this.comboBox_RSetDisapparate.Enabled = enable;
        }

        /// <summary>
        /// Swaps bit 0 and bit 2 of data, keeps bit 1 and clears every other bit, so the result is
        /// 0..7 even for the negative values Initialize passes in. For example, data ending in 101
        /// stays 5, and data ending in 100 becomes 1.
        /// </summary>
        private void ExchangeBit(ref int data)
        {
            byte high = 0x04;
            byte low = 0x01;

            high = (byte)(data & high);
            low = (byte)(data & low);
            data &= 0x02;
            data = data + (high >> 2) + (low << 2);
        }
        #endregion

        #region Events
        private void checkBox_OpenUpdata_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_OESpeed_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 倍频设置数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_SetFrequency_ValueChanged(object sender, EventArgs e)
        {
            // Returns without work while Initialize is filling and binding the combos.
            if (_isInitialize)
            {
                return;
            }

        }

        private void numericUpDown_SetConstantCurrent_ValueChanged(object sender, EventArgs e)
        {
            if (_isInitialize)
            {
                return;
            }
            
        }

        private void UC_SUM2028Extend_Load(object sender, EventArgs e)
        {
            // The flag brackets Initialize so that handlers checking it ignore value changes
            // raised while the combos are being bound.
            _isInitialize = true;
            this.Initialize();
            _isInitialize = false;
        }

        /// <summary>
        /// Copies the nine current selections into the red, green and blue objects. Each unboxing
        /// cast must match the stored type (int for ColorCompensate, byte for the others) or it
        /// throws InvalidCastException. If Load has not run or a combo has no selection,
        /// SelectedValue is null and the cast throws.
        /// </summary>
        public void GetExtendProperty()
        {
            _extendProperty.RedProperty.ColorCompensate = (int)this.comboBox_RColorCompensate.SelectedValue;
            _extendProperty.GreenProperty.ColorCompensate = (int)this.comboBox_GColorCompensate.SelectedValue;
            _extendProperty.BlueProperty.ColorCompensate = (int)this.comboBox_BColorCompensate.SelectedValue;
            // VRedProperty takes the red chip's choices for all three settings; it has no combos
            // of its own.
            _extendProperty.VRedProperty.ColorCompensate = (int)this.comboBox_RColorCompensate.SelectedValue;

            _extendProperty.RedProperty.SetDisapparate = (byte)this.comboBox_RSetDisapparate.SelectedValue;
            _extendProperty.GreenProperty.SetDisapparate = (byte)this.comboBox_GSetDisapparate.SelectedValue;
            _extendProperty.BlueProperty.SetDisapparate = (byte)this.comboBox_BSetDisapparate.SelectedValue;
            _extendProperty.VRedProperty.SetDisapparate = (byte)this.comboBox_RSetDisapparate.SelectedValue;

            _extendProperty.RedProperty.SetConstantCurrent = (byte)this.comboBox_RSetConstantCurrent.SelectedValue;
            _extendProperty.GreenProperty.SetConstantCurrent = (byte)this.comboBox_GSetConstantCurrent.SelectedValue;
            _extendProperty.BlueProperty.SetConstantCurrent = (byte)this.comboBox_BSetConstantCurrent.SelectedValue;
            _extendProperty.VRedProperty.SetConstantCurrent = (byte)this.comboBox_RSetConstantCurrent.SelectedValue;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container when called from Dispose(); the base UserControl
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: red, green and blue columns at x 171, 287 and 402, and rows for
        /// compensation, SetDisapparate and constant current. The update-mode, OE-speed and
        /// frequency controls are created hidden. Only the two check boxes' handlers and Load are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_OpenUpdata = new System.Windows.Forms.CheckBox();
            this.label_UpdataMode = new System.Windows.Forms.Label();
            this.checkBox_OESpeed = new System.Windows.Forms.CheckBox();
            this.label_OESpeed = new System.Windows.Forms.Label();
            this.label_ColorCompensate = new System.Windows.Forms.Label();
            this.label_SetFrequency = new System.Windows.Forms.Label();
            this.label_SetConstantCurrent = new System.Windows.Forms.Label();
            this.label_SetDisapparate = new System.Windows.Forms.Label();
            this.comboBox_RColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RSetDisapparate = new Nova.Control.ComboBoxWithTooltip();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.comboBox_GSetDisapparate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BSetDisapparate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BColorCompensate = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BSetConstantCurrent = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GSetConstantCurrent = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RSetConstantCurrent = new Nova.Control.ComboBoxWithTooltip();
            this.SuspendLayout();
            // 
            // checkBox_OpenUpdata
            // 
            this.checkBox_OpenUpdata.AutoEllipsis = true;
            this.checkBox_OpenUpdata.Location = new System.Drawing.Point(520, 247);
            this.checkBox_OpenUpdata.Name = "checkBox_OpenUpdata";
            this.checkBox_OpenUpdata.Size = new System.Drawing.Size(93, 20);
            this.checkBox_OpenUpdata.TabIndex = 10;
            this.checkBox_OpenUpdata.Text = "开启";
            this.checkBox_OpenUpdata.UseVisualStyleBackColor = true;
            this.checkBox_OpenUpdata.Visible = false;
            this.checkBox_OpenUpdata.CheckedChanged += new System.EventHandler(this.checkBox_OpenUpdata_CheckedChanged);
            // 
            // label_UpdataMode
            // 
            this.label_UpdataMode.AutoEllipsis = true;
            this.label_UpdataMode.Location = new System.Drawing.Point(252, 248);
            this.label_UpdataMode.Name = "label_UpdataMode";
            this.label_UpdataMode.Size = new System.Drawing.Size(115, 18);
            this.label_UpdataMode.TabIndex = 9;
            this.label_UpdataMode.Text = "数据更新模式:";
            this.label_UpdataMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_UpdataMode.Visible = false;
            // 
            // checkBox_OESpeed
            // 
            this.checkBox_OESpeed.AutoEllipsis = true;
            this.checkBox_OESpeed.Location = new System.Drawing.Point(389, 222);
            this.checkBox_OESpeed.Name = "checkBox_OESpeed";
            this.checkBox_OESpeed.Size = new System.Drawing.Size(93, 20);
            this.checkBox_OESpeed.TabIndex = 12;
            this.checkBox_OESpeed.Text = "开启";
            this.checkBox_OESpeed.UseVisualStyleBackColor = true;
            this.checkBox_OESpeed.Visible = false;
            this.checkBox_OESpeed.CheckedChanged += new System.EventHandler(this.checkBox_OESpeed_CheckedChanged);
            // 
            // label_OESpeed
            // 
            this.label_OESpeed.AutoEllipsis = true;
            this.label_OESpeed.Location = new System.Drawing.Point(399, 248);
            this.label_OESpeed.Name = "label_OESpeed";
            this.label_OESpeed.Size = new System.Drawing.Size(115, 18);
            this.label_OESpeed.TabIndex = 11;
            this.label_OESpeed.Text = "OE速度模式:";
            this.label_OESpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OESpeed.Visible = false;
            // 
            // label_ColorCompensate
            // 
            this.label_ColorCompensate.AutoEllipsis = true;
            this.label_ColorCompensate.Location = new System.Drawing.Point(29, 58);
            this.label_ColorCompensate.Name = "label_ColorCompensate";
            this.label_ColorCompensate.Size = new System.Drawing.Size(130, 20);
            this.label_ColorCompensate.TabIndex = 13;
            this.label_ColorCompensate.Text = "缺色补偿设置:";
            this.label_ColorCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SetFrequency
            // 
            this.label_SetFrequency.AutoEllipsis = true;
            this.label_SetFrequency.Location = new System.Drawing.Point(252, 222);
            this.label_SetFrequency.Name = "label_SetFrequency";
            this.label_SetFrequency.Size = new System.Drawing.Size(115, 20);
            this.label_SetFrequency.TabIndex = 37;
            this.label_SetFrequency.Text = "倍频设置:";
            this.label_SetFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_SetFrequency.Visible = false;
            // 
            // label_SetConstantCurrent
            // 
            this.label_SetConstantCurrent.AutoEllipsis = true;
            this.label_SetConstantCurrent.Location = new System.Drawing.Point(29, 137);
            this.label_SetConstantCurrent.Name = "label_SetConstantCurrent";
            this.label_SetConstantCurrent.Size = new System.Drawing.Size(130, 20);
            this.label_SetConstantCurrent.TabIndex = 40;
            this.label_SetConstantCurrent.Text = "恒流拐点设置:";
            this.label_SetConstantCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SetDisapparate
            // 
            this.label_SetDisapparate.AutoEllipsis = true;
            this.label_SetDisapparate.Location = new System.Drawing.Point(29, 100);
            this.label_SetDisapparate.Name = "label_SetDisapparate";
            this.label_SetDisapparate.Size = new System.Drawing.Size(130, 20);
            this.label_SetDisapparate.TabIndex = 43;
            this.label_SetDisapparate.Text = "消影设置:";
            this.label_SetDisapparate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RColorCompensate
            // 
            this.comboBox_RColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RColorCompensate.FormattingEnabled = true;
            this.comboBox_RColorCompensate.Location = new System.Drawing.Point(171, 58);
            this.comboBox_RColorCompensate.Name = "comboBox_RColorCompensate";
            this.comboBox_RColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_RColorCompensate.TabIndex = 44;
            // 
            // comboBox_RSetDisapparate
            // 
            this.comboBox_RSetDisapparate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSetDisapparate.FormattingEnabled = true;
            this.comboBox_RSetDisapparate.Location = new System.Drawing.Point(171, 98);
            this.comboBox_RSetDisapparate.Name = "comboBox_RSetDisapparate";
            this.comboBox_RSetDisapparate.Size = new System.Drawing.Size(76, 20);
            this.comboBox_RSetDisapparate.TabIndex = 45;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(394, 24);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 48;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(282, 24);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 47;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(170, 24);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(93, 20);
            this.label_redChip.TabIndex = 46;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox_GSetDisapparate
            // 
            this.comboBox_GSetDisapparate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSetDisapparate.FormattingEnabled = true;
            this.comboBox_GSetDisapparate.Location = new System.Drawing.Point(287, 96);
            this.comboBox_GSetDisapparate.Name = "comboBox_GSetDisapparate";
            this.comboBox_GSetDisapparate.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSetDisapparate.TabIndex = 50;
            // 
            // comboBox_GColorCompensate
            // 
            this.comboBox_GColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GColorCompensate.FormattingEnabled = true;
            this.comboBox_GColorCompensate.Location = new System.Drawing.Point(287, 56);
            this.comboBox_GColorCompensate.Name = "comboBox_GColorCompensate";
            this.comboBox_GColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_GColorCompensate.TabIndex = 49;
            // 
            // comboBox_BSetDisapparate
            // 
            this.comboBox_BSetDisapparate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSetDisapparate.FormattingEnabled = true;
            this.comboBox_BSetDisapparate.Location = new System.Drawing.Point(402, 96);
            this.comboBox_BSetDisapparate.Name = "comboBox_BSetDisapparate";
            this.comboBox_BSetDisapparate.Size = new System.Drawing.Size(76, 20);
            this.comboBox_BSetDisapparate.TabIndex = 52;
            // 
            // comboBox_BColorCompensate
            // 
            this.comboBox_BColorCompensate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BColorCompensate.FormattingEnabled = true;
            this.comboBox_BColorCompensate.Location = new System.Drawing.Point(402, 56);
            this.comboBox_BColorCompensate.Name = "comboBox_BColorCompensate";
            this.comboBox_BColorCompensate.Size = new System.Drawing.Size(74, 20);
            this.comboBox_BColorCompensate.TabIndex = 51;
            // 
            // comboBox_BSetConstantCurrent
            // 
            this.comboBox_BSetConstantCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BSetConstantCurrent.FormattingEnabled = true;
            this.comboBox_BSetConstantCurrent.Location = new System.Drawing.Point(402, 135);
            this.comboBox_BSetConstantCurrent.Name = "comboBox_BSetConstantCurrent";
            this.comboBox_BSetConstantCurrent.Size = new System.Drawing.Size(76, 20);
            this.comboBox_BSetConstantCurrent.TabIndex = 55;
            // 
            // comboBox_GSetConstantCurrent
            // 
            this.comboBox_GSetConstantCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GSetConstantCurrent.FormattingEnabled = true;
            this.comboBox_GSetConstantCurrent.Location = new System.Drawing.Point(287, 135);
            this.comboBox_GSetConstantCurrent.Name = "comboBox_GSetConstantCurrent";
            this.comboBox_GSetConstantCurrent.Size = new System.Drawing.Size(76, 20);
            this.comboBox_GSetConstantCurrent.TabIndex = 54;
            // 
            // comboBox_RSetConstantCurrent
            // 
            this.comboBox_RSetConstantCurrent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RSetConstantCurrent.FormattingEnabled = true;
            this.comboBox_RSetConstantCurrent.Location = new System.Drawing.Point(171, 137);
            this.comboBox_RSetConstantCurrent.Name = "comboBox_RSetConstantCurrent";
            this.comboBox_RSetConstantCurrent.Size = new System.Drawing.Size(76, 20);
            this.comboBox_RSetConstantCurrent.TabIndex = 53;
            // 
            // UC_SUM2028Extend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_BSetConstantCurrent);
            this.Controls.Add(this.comboBox_GSetConstantCurrent);
            this.Controls.Add(this.comboBox_RSetConstantCurrent);
            this.Controls.Add(this.comboBox_BSetDisapparate);
            this.Controls.Add(this.comboBox_BColorCompensate);
            this.Controls.Add(this.comboBox_GSetDisapparate);
            this.Controls.Add(this.comboBox_GColorCompensate);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.comboBox_RSetDisapparate);
            this.Controls.Add(this.comboBox_RColorCompensate);
            this.Controls.Add(this.label_SetDisapparate);
            this.Controls.Add(this.label_SetConstantCurrent);
            this.Controls.Add(this.label_SetFrequency);
            this.Controls.Add(this.label_ColorCompensate);
            this.Controls.Add(this.checkBox_OESpeed);
            this.Controls.Add(this.label_OESpeed);
            this.Controls.Add(this.checkBox_OpenUpdata);
            this.Controls.Add(this.label_UpdataMode);
            this.Name = "UC_SUM2028Extend";
            this.Size = new System.Drawing.Size(627, 278);
            this.Load += new System.EventHandler(this.UC_SUM2028Extend_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
