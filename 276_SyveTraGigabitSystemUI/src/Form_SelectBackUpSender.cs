/*
 * Shows a dialog with one radio button per sender and returns the zero-based index of the one the
 * user picks. The caller sets SenderCount and EquipmentList before showing the form. The
 * constructor loads the string table, and Load then builds the buttons from these values,
 * disabling any whose connected equipment type does not match. The OK button's DialogResult closes
 * the form after its Click handler has written SenderIndex, so the caller reads SenderIndex once
 * the dialog returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Form_SelectBackUpSender : Form
    {
        #region 变量
        /// <summary>
        /// 本地字符串
        /// </summary>
        private Hashtable _hsTable; //存储本地字符串的HashTable
        /// <summary>
        /// 项目中的发送端的数目
        /// </summary>
        private int _senderCount;

        /// <summary>
        /// 做完配置后需要发送配置的发送端
        /// </summary>
        private byte _senderIndex;

        /// <summary>
        /// 当前连接的显控系统
        /// </summary>
        private List<SyveTra.Message.Client.EquipmentInfo> _equipmentList; 

        #endregion

        #region 属性 

        /// <summary>
        /// Number of radio buttons to build on Load; zero leaves the panel empty.
        /// </summary>
        public int SenderCount
        {
            get { return _senderCount; }
            set { _senderCount = value; }
        }

        /// <summary>
        /// Written by the OK handler; if no button is checked, it keeps whatever value was set
        /// before.
        /// </summary>
        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }

        /// <summary>
        /// Indexed in parallel with the sender numbers. It must be non-null before Load whenever
        /// SenderCount is above zero, because its Count is read for every button.
        /// </summary>
        public List<SyveTra.Message.Client.EquipmentInfo> EquipmentList
        {
            get { return _equipmentList; }
            set { _equipmentList = value; }
        }

        /// <summary>
        /// Top-left position of the first button inside the panel; each later button sits 30 pixels
        /// lower.
        /// </summary>
        int xRadioButton=27;
        int yRadioButton = 15;
        List<RadioButton> senderList = new List<RadioButton>();
        #endregion        
        #region 构造函数
        /// <summary>
        /// 构造函数  
        /// </summary>
       public Form_SelectBackUpSender()
        {
            InitializeComponent();
            UpdateLanguage(); //加载字符串    
            UpdateFont();
        }

        /// <summary>
        /// 加载字符串
        /// </summary>
        public void UpdateLanguage()
        {
            //相对于当前程序域的字符串
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName,this);
            // Fills _hsTable, which InitialUIShow reads on Load, so this must run before the form
            // loads.
            Nova.Resource.Language.MultiLanguageUtils.ReadLanguageResource(Form_LEDScreenConfig.LanguageFileName, "Form_LEDScreenConfig_String",out _hsTable);
        }

        /// <summary>
        /// 加载字体
        /// </summary>
        public void UpdateFont()
        {
            // Registers the form with the shared adjuster and then applies the current font to it.
            Form_LEDScreenConfig.FontAdjuster.Attach(this);
            Form_LEDScreenConfig.FontAdjuster.UpdateFont(Form_LEDScreenConfig.CurrentFont);
        }
        #endregion
        #region 窗体的加载和关闭
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_SelectBackUpSender_Load(object sender, EventArgs e)
        {
            InitialUIShow();
        }
        #endregion
        private void InitialUIShow()
        {
            string stringTemp = "";
            panel_Senders.Controls.Clear();
            //当前发送卡
            if (!Common.CustomTransform.GetLanguageString("StrCurrentSender", _hsTable, out stringTemp))
            {
                // Fallback label used when the string table has no entry for the key.
                stringTemp = "发送卡";
            }
            //按照数量生过RadioboxItem
            for (int i = 0; i < _senderCount; i++)
            {
                RadioButton radioButton = new RadioButton();
                radioButton.Size= new System.Drawing.Size(80, 16);
                // For i = 2 the button is placed at (27, 75).
                radioButton.Location = new System.Drawing.Point(xRadioButton, yRadioButton + i * 30);
                // Labels count from 1, so index 0 appears as "<label>1".
                radioButton.Text = stringTemp + (i + 1).ToString();
                radioButton.Checked = false;
                //已连接的设备类型不符合时不可选
                if (
                    (_equipmentList.Count - 1 >= i) && (_equipmentList.Count>0) && (_equipmentList[i] != null) &&
                    ((int)Common.CustomTransform.ModelIdToNSCarType(_equipmentList[i].ModuleID) != 0x1107) && ((int)Common.CustomTransform.ModelIdToNSCarType(_equipmentList[i].ModuleID) != 0x1308)
                )
                {
                    // Disabled only when a non-null entry exists at this index and its converted
                    // type is neither 0x1107 nor 0x1308. Senders past the end of the list, or with
                    // a null entry, stay selectable.
                    radioButton.Enabled = false;
                }
                senderList.Add(radioButton);
                panel_Senders.Controls.Add(radioButton);
            }
            if (senderList.Count > 0)
            {
                // The first enabled button is checked, so OK with no change returns its index;
                // if none is enabled, nothing is checked.
                RadioButton firstEnabled = senderList.Find(r => r.Enabled);
                if (firstEnabled != null)
                {
                    firstEnabled.Checked = true;
                }
            }
        }
    

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // Stores the list position of the first checked button, which equals its loop index at
            // creation. The byte cast wraps above 255, so index 256 would become 0.
            for (int i = 0; i <senderList .Count ; i++)
            {
                if (senderList[i].Checked)
                {
                    this._senderIndex = (byte)i;
                    break;
                }
            }
        }
    }
}
