/*
 * Collects one driver chip count per data group in a dialog and hands the converted values to the
 * module's LED property object on a background task. The constructor only stores the group count
 * and context. The Load event then calls UpdateUI, which localizes the captions and hides the
 * second row for one group or adds rows beyond the designer's two. It also fills each row from the
 * draw controller's current counts. UpdateLanguage must run before the form loads, because
 * GetLanguageString reads the table it fills; on OK, the rows are converted and sent off the UI
 * thread while a modal progress form waits for the sending task to close it.
 */
using System;
using System.Collections;
using System.Threading.Tasks;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule.Model;

namespace SyveTra.GigabitSystem.UI.IrregularModule
{
    public partial class FrmDriverChipNum :Form
    {

        #region 成员变量

        /// <summary>
        /// Number of data groups the dialog shows rows for; UpdateUI replaces it, and the OK
        /// handler sizes its result array and loops from it.
        /// </summary>
        private int _dataGroupNum;
        /// <summary>
        /// Supplies the draw controller whose driver chip type and current per-group counts are
        /// read when filling rows and written on OK.
        /// </summary>
        private ModuleContext _context;

        /// <summary>
        /// 语言文件哈希表
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <summary>
        /// 语言文件名称
        /// </summary>
        private string _langFileName = "";
        /// <summary>
        /// 进度条窗口
        /// </summary>
        protected Form_ProcessingEx _processForm = null;

        /// <summary>
        /// These delegates let the progress methods re-invoke themselves on the UI thread through
        /// Invoke when called from another thread.
        /// </summary>
        private delegate void CloseProcessFormDele();
        private delegate void ResetProcessFormTextDele(string msg);
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        #endregion 成员变量

        #region 构造函数
        /// <summary>
        /// Only stores values; rows are built later by the Load handler, so the count passed here
        /// decides the layout unless UpdateUI is called again.
        /// </summary>
        public FrmDriverChipNum(int dataGroupNum, ModuleContext context)
        {
            this._dataGroupNum = dataGroupNum;
            this._context = context;
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        #endregion 构造函数

        #region 界面语言

        /// <summary>
        /// 更改界面语言显示
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">代理文件名</param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Kept for later use; the table read below is what GetLanguageString consults.
            _langFileName = langFileName;

            // First retranslates the controls, then loads the FrmDriverChipNum_String section that
            // the title, added row labels and progress message are looked up in.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmDriverChipNum_String", out _hsLangTable);


            return true;
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        /// <param name="dataGroupNum"></param>
        public void UpdateUI(int dataGroupNum)
        {
            this._dataGroupNum = dataGroupNum;
            // A zero or negative count returns early, leaving the designer layout and captions as
            // they are.
            if (_dataGroupNum <= 0)
            {
                return;
            }

            string titleText = null;
            // Each caption comes from the language table, falling back to the Chinese text passed
            // beside its key.
            GetLanguageString("FrmDriverChipNum_String", "芯片配置", out titleText);
            this.Text = titleText;

            string groupBoxText = null;
            GetLanguageString("groupBox1", "输入每组芯片数量", out groupBoxText);
            groupBox1.Text = groupBoxText;

            string okButtonText = null;
            GetLanguageString("crystalButton_OK", "确定", out okButtonText);
            this.crystalButton_OK.Text = okButtonText;

            string cancelButtonText = null;
            GetLanguageString("crystalButton_cancel", "取消", out cancelButtonText);
            this.crystalButton_cancel.Text = cancelButtonText;

            string group0LabelText = null;
            GetLanguageString("label_DataGroup0DriverChipNum", "第1组芯片数量:", out group0LabelText);
            this.label_DataGroup0DriverChipNum.Text = group0LabelText;

            string group1LabelText = null;
            GetLanguageString("label_DataGroup1DriverChipNum", "第2组芯片数量:", out group1LabelText);
            this.label_DataGroup1DriverChipNum.Text = group1LabelText;
            // The second row is made visible again first, because an earlier call with one group
            // may have hidden it.
            this.label_DataGroup1DriverChipNum.Visible = true;
            this.numericUpDown_DataGroup1DriverChipNum.Visible = true;
            //默认值2
            this.numericUpDown_DataGroup0DriverChipNum.Value = 2;
            this.numericUpDown_DataGroup1DriverChipNum.Value = 2;

            // One group hides the second row, two groups use the designer rows as they are, and
            // more than two add rows below them.
            if (_dataGroupNum == 1)
            {
                this.label_DataGroup1DriverChipNum.Visible = false;
                this.numericUpDown_DataGroup1DriverChipNum.Visible = false;
            }
            else if (_dataGroupNum > 2)
            {
                // Column positions and vertical pitch are measured from the two designer rows;
                // with the designer layout both pitches are 62 - 31 = 31 and 61 - 30 = 31 pixels.
                var groupPairX_0 = label_DataGroup0DriverChipNum.Left;
                var chipX_0 = numericUpDown_DataGroup0DriverChipNum.Left;
                var perGroupAddY_label = label_DataGroup1DriverChipNum.Top - label_DataGroup0DriverChipNum.Top;
                var perGroupAddY_chip = numericUpDown_DataGroup1DriverChipNum.Top - numericUpDown_DataGroup0DriverChipNum.Top;
                
                // Index i builds group i+2; with 4 groups it runs twice, placing groups 2 and 3 at
                // 2 and 3 pitches below row 0.
                for (int i=0;i<_dataGroupNum-2;i++)
                {
                    Label label = new Label();
                    label.AutoSize = false;
                    // Names follow the designer pattern so the later Controls.Find lookups by
                    // group index reach these rows as well.
                    label.Name = $"label_DataGroup{i+2}DriverChipNum";
                    label.Size = new System.Drawing.Size(144, 18);
                    label.AutoEllipsis = true;
                    var labelTextTemplate = "";
                    // The fallback text carries the same "%1" placeholder as the language string,
                    // so every added row shows its own group number.
                    GetLanguageString("ChipNumOfDataGroupStr", "第%1组芯片数量", out labelTextTemplate);
                    // The shown number is one-based: i = 0 builds group 2 and displays 3.
                    label.Text = labelTextTemplate.Replace("%1",(i+2+1).ToString());
                    groupBox1.Controls.Add(label);
                    label.Left = groupPairX_0;
                    label.Top = label_DataGroup0DriverChipNum.Top + (i + 2) * perGroupAddY_label;

                    NumericUpDown chip = new NumericUpDown();
                    chip.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
                    chip.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
                    chip.Name = $"numericUpDown_DataGroup{i+2}DriverChipNum";
                    chip.Size = new System.Drawing.Size(68, 21);
                    chip.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
                    groupBox1.Controls.Add(chip);
                    chip.Left = chipX_0;
                    chip.Top = numericUpDown_DataGroup0DriverChipNum.Top + (i + 2) * perGroupAddY_chip;

                    // Each added row grows the group box and the form by one pitch, so the OK and
                    // cancel buttons, anchored bottom-right, move down with it.
                    groupBox1.Height += perGroupAddY_label;
                    this.Height += perGroupAddY_label;
                }
            }
            // Each row's value is replaced by the draw controller's stored count for that group,
            // passed through ModuleHelper.GetDriverChipNumPerDataGroup with the chip type; the
            // list needs an entry per group index, and a result outside 1 to 64 makes the
            // NumericUpDown Value setter throw.
            for (int i = 0; i < _dataGroupNum; i++)
            {
                var pairName = $"numericUpDown_DataGroup{i}DriverChipNum";
                // The recursive search by name finds designer and runtime rows alike; a group with
                // no row is skipped.
                var findControls = groupBox1.Controls.Find(pairName,true);
                if (findControls == null || findControls.Length == 0)
                {
                    continue;
                }
                DataGroupDriverChipNumPair pair = new DataGroupDriverChipNumPair();
                pair.DataGroup = i;
                pair.DriverChipNum = (int)((NumericUpDown)findControls[0]).Value;
                ((NumericUpDown)findControls[0]).Value = ModuleHelper.GetDriverChipNumPerDataGroup(_context.DrawController.LEDModuleProperty.ModuleProperty.DriverChipType,
                    _context.DrawController.DataGroupDriverChipNum.DataGroupDriverChipNumList[i].DriverChipNum);
            }
        }

        /// <summary>
        /// 获取某个关键字符串对应语言字符串，不存在则返回指定字符串
        /// </summary>
        /// <param name="messageTag">关键字符串</param>
        /// <param name="messageInfo">指定字符串</param>
        /// <param name="msg">输出的语言字符串</param>
        private void GetLanguageString(string messageTag, string messageInfo, out string msg)
        {
            msg = null;

            // A false return means the key was not found, so the caller's fallback text is used
            // instead.
            if(!CustomTransform.GetLanguageString(messageTag, _hsLangTable, out msg))
            {
                msg = messageInfo;
            }
        }

        #endregion

        #region 辅助函数

        /// <summary>
        /// 数字转中文
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string NumberToChinese(int number) 
        {
            // Builds the reading from the first digit, then a unit picked by digit count, then
            // recurses on the remaining digits; for 25 that gives 二, then 十, then 五, so 二十五.
            string result = string.Empty;
            string cnum = number.ToString();
            string chine = cnum.Substring(0, 1);
            switch(chine)
            {
                case "1":
                    result = "一";
                    break;                               
                case "2":
                    result = "二";
                    break;
                case "3":
                    result = "三";
                    break;
                case "4":
                    result = "四";
                    break;
                case "5":
                    result = "五";
                    break;
                case "6":
                    result = "六";
                    break;
                case "7":
                    result = "七";
                    break;
                case "8":
                    result = "八";
                    break;
                case "9":
                    result = "九";
                    break;
                default:
                    result = "零";
                    break;
            }

            // Recursion ends when one digit is left; int.Parse on the remainder drops its leading
            // zeros, so 105 yields 一, 百, then 五.
            if (cnum.Length > 1)
            {
                switch (cnum.Length)
                {
                    case 2:
                    case 6:
                        result += "十";
                        break;
                    case 3:
                    case 7:
                        result += "百";
                        break;
                    case 4:
                        result += "千";
                        break;
                    case 5:
                        result += "万";
                        break;
                    default:
                        result += "";
                        break;

                }

                result += NumberToChinese(int.Parse(cnum.Substring(1, cnum.Length - 1)));
            }

            return result;
        }

        #endregion

        #region 事件处理

        private void FrmDriverChipNum_Load(object sender, EventArgs e)
        {
            // Rows are built on load, so captions use the language table loaded by an earlier
            // UpdateLanguage call and the size change happens before display.
            UpdateUI(_dataGroupNum);
        }

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            // The array is indexed by group number; a group whose row is not found leaves its slot
            // null.
            var driverChipNumPairs = new IrregularDataGroupDriverChipNumPair[_dataGroupNum];
            for (int i = 0; i < _dataGroupNum; i++)
            {
                var pairName = $"numericUpDown_DataGroup{i}DriverChipNum";
                var findControls = groupBox1.Controls.Find(pairName, true);
                if (findControls == null || findControls.Length == 0)
                {
                    continue;
                }
                IrregularDataGroupDriverChipNumPair pair = new IrregularDataGroupDriverChipNumPair();
                pair.DataGroup = i;
                // The shown count is converted with the module's driver chip type through
                // ModuleHelper.GetChannelNumPerScan before it is stored in the pair.
                pair.DriverChipNum = ModuleHelper.GetChannelNumPerScan(_context.DrawController.LEDModuleProperty.ModuleProperty.DriverChipType,
                (int)((NumericUpDown)findControls[0]).Value);
                driverChipNumPairs[i]= pair;
            }
            // Sending runs on a worker thread; the finally block closes the progress form even
            // when sending throws, and CloseProcessForm marshals that close back to the UI thread.
            Task.Factory.StartNew(() => 
            {
                try
                {
                    _context.DrawController.LEDModuleProperty.SetDataGroupDriverChipNum(driverChipNumPairs);
                }
                finally
                {
                    CloseProcessForm();
                }
            });

            string _str = string.Empty;
            if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsLangTable, out _str))
            {
                _str = "正在发送参数，请稍后...";
            }

            // ShowProcessForm shows the progress form modally, so this call waits until the
            // sending task closes it, after which the dialog closes itself.
            ShowProcessForm(_str, false);
            Close();
        }
        #endregion

        #region  进度条

        /// <summary>
        /// 显示进度条
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="isShowCancelButton"></param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // On the UI thread the form is shown directly; from other threads the same arguments
            // are passed back through Invoke.
            if (this.InvokeRequired == false)
            {
                // Nothing is shown while this dialog is hidden, so the call then returns at once.
                if (this.Visible == true)
                {
                    if ((_processForm == null) || (_processForm.IsDisposed == true))
                    {
                        _processForm = new Form_ProcessingEx();
                    }
                    else
                    {
                        _processForm.Dispose();
                    }

                    // A new progress form is created and shown modally with ParentForm as owner;
                    // the call returns only when that form is closed.
                    _processForm = new Form_ProcessingEx();
                    _processForm.StartPosition = FormStartPosition.CenterParent;
                    _processForm.IsShowCancelButton = isShowCancelButton;
                    _processForm.ProcessText = msg;
                    _processForm.ShowDialog(this.ParentForm);
                }
            }
            else
            {
                ShowProcessFormDele d = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(d, new object[] { msg, isShowCancelButton });
            }
        }

        /// <summary>
        /// 关闭进度条
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (this.InvokeRequired == false)
            {
                // A close with no progress form, or one already disposed, does nothing.
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele d = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(d);
            }
        }

        /// <summary>
        /// 重置进度条文字
        /// </summary>
        /// <param name="msg"></param>
        protected virtual void ResetProcessFormText(string msg)
        {
            if (this.InvokeRequired == false)
            {
                // Only an open progress form gets the new text; otherwise the message is dropped.
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele d = new ResetProcessFormTextDele(ResetProcessFormText);
                this.Invoke(d, new object[] { msg });
            }
        }
        #endregion  进度条

    }
}
