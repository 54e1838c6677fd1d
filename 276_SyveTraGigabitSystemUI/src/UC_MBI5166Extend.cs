/*
 * Shows drop-down choices for two byte settings for each of red, green and blue, fills them from
 * ExtendProperty when the control loads, and writes the chosen values back into that same object
 * when GetExtendProperty is called. ExtendProperty should be assigned before Load so Initialize
 * picks up its values. GetExtendProperty needs Load to have run first: until then the combo boxes
 * have no rows, SelectedValue is null, and unboxing null to byte throws.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_MBI5166Extend : UserControl
    {
        /// <summary>
        /// The setter swaps in a new object without refreshing the combo boxes, so a value set
        /// after Load only receives results from GetExtendProperty.
        /// </summary>
        public Chip5166RGBVExtendPropey ExtendProperty
        {
            get { return _extendProperty; }
            set { _extendProperty = value; }
        }
        private Chip5166RGBVExtendPropey _extendProperty = new Chip5166RGBVExtendPropey();

        /// <summary>
        /// Each combo box gets its own BindingSource and its own row objects, so every box keeps
        /// its own list and current position.
        /// </summary>
        private BindingSource _RColorCompensate = new BindingSource();
        private BindingSource _GColorCompensate = new BindingSource();
        private BindingSource _BColorCompensate = new BindingSource();

        private BindingSource _RSetBlanking = new BindingSource();
        private BindingSource _GSetBlanking = new BindingSource();
        private BindingSource _BSetBlanking = new BindingSource();

        public UC_MBI5166Extend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call appends rows to the binding sources, so it is meant to run once, from the Load
        /// handler.
        /// </summary>
        private void Initialize()
        {
            // Colour compensation offers values 0 to 3; for example, index 2 becomes a row named
            // "2" whose Data is (byte)2.
            for (int index = 0; index < 4; index++)
            {
                byte iIndex = (byte)index;
                ComboBoxDataSet row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._RColorCompensate.Add(row);
                row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._GColorCompensate.Add(row);
                row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._BColorCompensate.Add(row);
            }
            this.comboBox_RColorCompensate.DisplayMember = "Name";
            this.comboBox_RColorCompensate.ValueMember = "Data";
            this.comboBox_RColorCompensate.DataSource = this._RColorCompensate;
            // SelectedValue is matched against each row's Data, so DataSource has to be assigned
            // first, or there are no rows to match.
            this.comboBox_RColorCompensate.SelectedValue = this.ExtendProperty.RedProperty.ColorCompensate;

            this.comboBox_GColorCompensate.DisplayMember = "Name";
            this.comboBox_GColorCompensate.ValueMember = "Data";
            this.comboBox_GColorCompensate.DataSource = this._GColorCompensate;
            this.comboBox_GColorCompensate.SelectedValue = this.ExtendProperty.GreenProperty.ColorCompensate;

            this.comboBox_BColorCompensate.DisplayMember = "Name";
            this.comboBox_BColorCompensate.ValueMember = "Data";
            this.comboBox_BColorCompensate.DataSource = this._BColorCompensate;
            this.comboBox_BColorCompensate.SelectedValue = this.ExtendProperty.BlueProperty.ColorCompensate;

            // Blanking offers a wider range, values 0 to 7, built the same way as the compensation
            // rows.
            for (int index = 0; index < 8; index++)
            {
                byte iIndex = (byte)index;
                ComboBoxDataSet row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._RSetBlanking.Add(row);
                row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._GSetBlanking.Add(row);
                row = new ComboBoxDataSet(index.ToString(), iIndex);
                this._BSetBlanking.Add(row);
            }
            this.comboBox_RSetBlanking.DisplayMember = "Name";
            this.comboBox_RSetBlanking.ValueMember = "Data";
            this.comboBox_RSetBlanking.DataSource = this._RSetBlanking;
            this.comboBox_RSetBlanking.SelectedValue = this.ExtendProperty.RedProperty.SetBlanking;

            this.comboBox_GSetBlanking.DisplayMember = "Name";
            this.comboBox_GSetBlanking.ValueMember = "Data";
            this.comboBox_GSetBlanking.DataSource = this._GSetBlanking;
            this.comboBox_GSetBlanking.SelectedValue = this.ExtendProperty.GreenProperty.SetBlanking;

            this.comboBox_BSetBlanking.DisplayMember = "Name";
            this.comboBox_BSetBlanking.ValueMember = "Data";
            this.comboBox_BSetBlanking.DataSource = this._BSetBlanking;
            this.comboBox_BSetBlanking.SelectedValue = this.ExtendProperty.BlueProperty.SetBlanking;
        }

        /// <summary>
        /// Each selected row's Data is unboxed to byte. The VRed entries have no combo box of their
        /// own, so they are given the red choices.
        /// </summary>
        public void GetExtendProperty()
        {
            this._extendProperty.RedProperty.ColorCompensate = (byte)this.comboBox_RColorCompensate.SelectedValue;
            this._extendProperty.GreenProperty.ColorCompensate = (byte)this.comboBox_GColorCompensate.SelectedValue;
            this._extendProperty.BlueProperty.ColorCompensate = (byte)this.comboBox_BColorCompensate.SelectedValue;
            this._extendProperty.VRedProperty.ColorCompensate = (byte)this.comboBox_RColorCompensate.SelectedValue;

            this._extendProperty.RedProperty.SetBlanking = (byte)this.comboBox_RSetBlanking.SelectedValue;
            this._extendProperty.GreenProperty.SetBlanking = (byte)this.comboBox_GSetBlanking.SelectedValue;
            this._extendProperty.BlueProperty.SetBlanking = (byte)this.comboBox_BSetBlanking.SelectedValue;
            this._extendProperty.VRedProperty.SetBlanking = (byte)this.comboBox_RSetBlanking.SelectedValue;
        }

        /// <summary>
        /// The lists are filled on Load rather than in the constructor, so an ExtendProperty
        /// assigned after construction is still shown.
        /// </summary>
        private void UC_MBI5166Extend_Load(object sender, EventArgs e)
        {
            this.Initialize();
        }
    }
}
