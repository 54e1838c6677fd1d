/*
 * Dialog for choosing a target batch. The constructor sets the localized captions and copies the
 * batch dictionary, minus the excluded keys, into the combo box. It also fills or hides the
 * completed-batch list. The OK handler stores the chosen key in CurrentSelected with
 * DialogResult.OK only when a batch other than the current one is chosen, so callers should read
 * CurrentSelected only after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SelectedBatch : Form
    {
        /// <summary>
        /// Written only on a valid OK click, so otherwise it keeps its default of 0.
        /// </summary>
        private int _currentSelected;
        private Dictionary<int, string> _dataSource;



        public Frm_SelectedBatch(string text, string lbcurrent, string currentName, string lbselectedBatch, string btnOK, string btnCancel, Dictionary<int, string> dataSource, Dictionary<int, string> dataSourceComplete, string listExclusion)
        {
            InitializeComponent();

            Text = text;
            label_Current.Text = lbcurrent;
            label_CurrentBatch.Text = currentName;
            label_SelectedBatch.Text = lbselectedBatch;
            crystalButton_SelectSave.Text = btnOK;
            crystalButton_Cancel.Text = btnCancel;

            // A copy is made so that removing exclusions leaves the caller's dictionary untouched.
            _dataSource = new Dictionary<int, string>();
            foreach (var item in dataSource)
            {
                _dataSource.Add(item.Key,item.Value);
            }
            // Every comma-separated part must parse as an int: "2,5" removes keys 2 and 5, while
            // an empty string makes int.Parse throw.
            string[] strItems = listExclusion.Split(',');
            foreach (var strItem in strItems)
            {
                _dataSource.Remove(int.Parse(strItem));
            }
           
            // With no entries left, the combo box stays unbound and empty, so OK later yields
            // Cancel.
            if (_dataSource.Count > 0)
            {
                var bindingSource3 = new BindingSource();
                bindingSource3.DataSource = _dataSource;
                comboBox_SelectBatch.DataSource = bindingSource3;
                comboBox_SelectBatch.ValueMember = "Key";
                comboBox_SelectBatch.DisplayMember = "Value";
            }
            
            if (dataSourceComplete == null)
            {
                panel2.Visible = false;
                // Shrinks the form by the hidden panel's height so no blank gap remains above the
                // buttons.
                this.Height -= panel2.Height;
            }
            else
            {
                foreach (var item in dataSourceComplete.Values)
                {
                    listView_CompleteBatch.Items.Add(item);
                }
            }
        }

        public int CurrentSelected
        {
            get { return _currentSelected; }
        }

        private void crystalButton_SelectSave_Click(object sender, EventArgs e)
        {
            //判断是否是空值

            if (string.IsNullOrEmpty(comboBox_SelectBatch.Text) || label_CurrentBatch.Text == comboBox_SelectBatch.Text)
            {
                // The comparison is by display text, so picking a batch whose name matches the
                // current label counts as cancelling.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // SelectedValue is the dictionary Key because ValueMember is "Key".
            _currentSelected = int.Parse(comboBox_SelectBatch.SelectedValue.ToString());
            this.DialogResult = DialogResult.OK;

        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
