/*
 * Lets the user pick which sender cards to use, one checkbox per card, and hands the picked
 * indices to the caller through SetParams. The caller first calls DynamicAddCheckBoxs to build the
 * boxes, then SelectedCheckBoxs to read them back into IsCheckBoxChecked, SenderAddrList and the
 * _isChecked flag. The OK button raises SelectedItemsEventHandler, then uses _isChecked to decide
 * between a warning and closing. Every way out removes the generated checkboxes from the panel, so
 * the next DynamicAddCheckBoxs call on the same instance starts from an empty panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using System.Collections;
using Nova.Control;
using Nova.Windows.Forms;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// name：Frm_660AdvancedConfig.cs 
    /// function：advanced configuration forms
    /// </summary>
    public partial class Frm_660AdvancedConfig : Form
    {
        #region members

        /// <summary>
        /// Static and replaced by each constructor call, so UpdateFont always acts on the form
        /// built most recently.
        /// </summary>
        public static FontAdjuster FontAdjuster;

        private int _startPoint_X = 0;
        private int _startPoint_Y = 0;
        /// <summary>
        /// Checkboxes are stacked in one column from (0, 0), 20 pixels apart; for example the third
        /// box (i = 2) lands at y = 40.
        /// </summary>
        private int _offset = 20;

        private string _langFileName = "";
        private string _proxyLangName = "";

        /// <summary>
        /// Only SelectedCheckBoxs sets this; if it was never called, it stays false and OK shows
        /// the warning whenever ChbList exists.
        /// </summary>
        private bool _isChecked = false;

        /// <summary>
        /// ChbList and IsCheckBoxChecked are parallel: index i in both is sender card i.
        /// </summary>
        public List<CheckBox> ChbList { get; set; }

        public List<Boolean> IsCheckBoxChecked { get; set; }

        /// <summary>
        /// SelectedCheckBoxs fills SenderAddrList with the zero-based indices of the checked boxes.
        /// </summary>
        public SendTo660ConfigParams SetParams = new SendTo660ConfigParams();    //video parameters

        //multi-language resource
        public static Hashtable _hsLangTable;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public Frm_660AdvancedConfig()
        {
            InitializeComponent();

            #region Font adaptive configuration information
            //Font adaptive framework
            FontAdjuster = new FontAdjuster();
            FontAdjuster.Attach(this);
            #endregion
        }

        private SendTo660ConfigParams setPatams = new SendTo660ConfigParams();

        /// <summary>
        /// frame load
        /// </summary>
        private void Frm_AdvancedConfig_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>	
        /// Update form font
        /// </summary>	
        /// <param name="font">Updated font</param>	
        /// <returns>success return true；Failure to return false</returns>	
        public bool UpdateFont(Font font)
        {
            FontAdjuster.UpdateFont(font);
            return true;
        }
          
        /// <summary>	
        /// Update form language
        /// </summary>	
        /// <param name="langFileName">language file name</param>	
        /// <param name="proxyLangName">module language name</param>	
        /// <returns>success return true；Failure to return false</returns>	
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Both names are required; on failure the stored names and the language table are left
            // unchanged.
            if (string.IsNullOrEmpty(langFileName) || string.IsNullOrEmpty(proxyLangName))
            {
                return false;
            }

            _langFileName = langFileName;
            _proxyLangName = proxyLangName;
            //Update static text  
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            //Update multi-language resources
            MultiLanguageUtils.ReadLanguageResource(langFileName, "Frm_AdvancedConfig_String", out _hsLangTable);

            return true;
        }

        public void DynamicAddCheckBoxs(int count)
        {
            // A zero count keeps the previous lists; a negative count would throw when the lists
            // are created with that capacity.
            if (count == 0)
            {
                return;
            }

            // The local copy shadows the field, so the field stays at its start value and each
            // call begins again at the top.
            int _startPoint_Y = this._startPoint_Y;
            ChbList = new List<CheckBox>(count);
            IsCheckBoxChecked = new List<Boolean>(count);
            string sendCard = "";
            if (!(CustomTransform.GetLanguageString("SendCard", _hsLangTable, out sendCard)))
            {
                sendCard = "发送卡";
            }

            for (int i = 0; i < count; i++)
            {
                // Name holds the zero-based index and the caption is 1-based, for example "发送卡 1"
                // for i = 0; every box starts checked.
                CheckBox checkBoxController = new CheckBox
                {
                    AutoSize = false,
                    Height = 20,
                    Width = 164,
                    Name = (i).ToString(),
                    Text = sendCard + " " + (i + 1).ToString(),
                    Location = new System.Drawing.Point(this._startPoint_X, _startPoint_Y),
                    Checked = true
                };

                IsCheckBoxChecked.Add(checkBoxController.Checked);
                this.panel_CheckBoxContainer.Controls.Add(checkBoxController);
                _startPoint_Y += this._offset;
                ChbList.Add(checkBoxController);
            }
        }

        /// <summary>
        /// count must not exceed ChbList.Count. For three boxes with the second unchecked,
        /// IsCheckBoxChecked becomes [true, false, true] and SenderAddrList becomes [0, 2].
        /// </summary>
        public void SelectedCheckBoxs(int count)
        {
            _isChecked = false;
            if (count == 0)
            {
                return;
            }


            // A new list on each call, so earlier selections do not carry over; a zero count
            // returns before this and leaves the old list.
            SetParams.SenderAddrList = new List<int>(count);
            for (int i = 0; i < count; i++)
            {
                if (ChbList[i].Checked )
                {
                    _isChecked = true;
                    IsCheckBoxChecked[i] = true;
                    SetParams.SenderAddrList.Add(i);
                }
                else
                {
                    IsCheckBoxChecked[i] = false;
                }
            }

            
        }

        public event EventHandler SelectedItemsEventHandler = null;

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            if (ChbList != null && ChbList.Count != 0)
            {
                for (int i = 0; i < ChbList.Count; i++)
                {
                    this.panel_CheckBoxContainer.Controls.Remove(ChbList[i]);
                }
            }
            // Close raises FormClosing, which runs the same removal again; removing a control that
            // is no longer in the collection has no effect.
            this.Close();
        }

        private void crystalButton_Ok_Click(object sender, EventArgs e)
        {
            if (this.SelectedItemsEventHandler != null)
            {

                // Raised before _isChecked is read, so a handler that calls SelectedCheckBoxs
                // updates the flag in time for the check below.
                this.SelectedItemsEventHandler(null, null);

            }
            // With no box checked the form stays open after the message; if ChbList was never
            // built the form simply closes.
            if (_isChecked == false && ChbList != null)
            {
                string strCheck = "";
                if (!(CustomTransform.GetLanguageString("SelectSendCard", _hsLangTable, out strCheck)))
                {
                    strCheck = "请选择发送卡!";
                }

                CustomMessageBox.ShowCustomMessageBox(this, strCheck, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
            else
            {
               
                if (ChbList != null && ChbList.Count != 0)
                {
                    for (int i = 0; i < ChbList.Count; i++)
                    {
                        this.panel_CheckBoxContainer.Controls.Remove(ChbList[i]);
                    }
                }
                this.Close();

            }
        }

        /// <summary>
        /// Covers closing by the title bar too, so the panel is always emptied of the generated
        /// boxes.
        /// </summary>
        private void Frm_660AdvancedConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ChbList != null && ChbList.Count != 0)
            {
                for (int i = 0; i < ChbList.Count; i++)
                {
                    this.panel_CheckBoxContainer.Controls.Remove(ChbList[i]);
                }
            }
        }     
    }
}
