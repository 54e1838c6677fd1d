/*
 * A modal dialog for editing the grid settings of the DebugDispForm passed to the constructor and
 * for choosing which mix test items to run. Background colour, line width and line interval are
 * written straight into that form's GridInf as soon as each control changes. The test selection is
 * held in the list exposed by MixTestList: Load ticks the checkboxes from it, and the OK button
 * rebuilds it from the checkboxes. The width and interval handlers adjust each other so that the
 * interval stays at least one more than the width.
 */
using Nova.Resource.Language;
using Nova.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
 

namespace SyveTra.UI
{
    /// <summary>
    /// Grid and mix test setup form.
    /// </summary>
    public partial class FrmSetup_grid : Form
    {
        #region Variables
        /// <summary>   
        /// Global object.
        /// </summary>
        private DebugDispForm _dispForm;

        /// <summary>
        /// 多语言处理hashTable
        /// </summary>
        private Hashtable _hashTable = new Hashtable();

        /// <summary>
        /// Shared by reference with whoever assigns MixTestList, so the clearing and refilling done
        /// here also changes the caller's list.
        /// </summary>
        private List<MixAgingType> _mixTestList = new List<MixAgingType>();

        #endregion

        public List<MixAgingType> MixTestList
        {
            get { return _mixTestList; }
            set { _mixTestList = value; }
        }
        /// <summary>
        /// Load reads display.GridInf, so display must not be null.
        /// </summary>
        public FrmSetup_grid(DebugDispForm display)
        {
            InitializeComponent();
            _dispForm = display;
        }

        public void ReloadLanguage(string langFileName)
        {
            CustomMessageBox.LangFileName = langFileName;
            //多语言翻译
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Fills the string table that the OK button uses for its translated warning; until
            // this runs, the built-in default text is shown.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmSetup_grid_ApplicationString", out this._hashTable);
        }

        /// <summary>
        /// 打开时，加载窗体状态和网格参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetup_grid_Load(object sender, EventArgs e)
        {
            btn_backCorlor.BackColor = _dispForm.GridInf.bkColor;//拿到前背景色
            // Setting these values fires their ValueChanged handlers, so the width and interval
            // rules are applied to the stored values at load time as well. Width is set first, so
            // its handler checks the stored interval.
            numericUpDown_gLineWidth.Value = _dispForm.GridInf.lineWidth;
            numericUpDown_gLineInterval.Value = _dispForm.GridInf.lineInterval;
            // Replaces whatever ticks the designer set with the selection the caller passed in.
            AdjustMixTestMode(_mixTestList);
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_backCorlor_Click(object sender, EventArgs e)
        {
            //获取颜色
            if (colorDialog_gBackColor.ShowDialog(this) == DialogResult.OK)
            {
                btn_backCorlor.BackColor = colorDialog_gBackColor.Color;
                _dispForm.GridInf.bkColor = colorDialog_gBackColor.Color;
            }
        }

        /// <summary>
        /// 设置线条宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_gLineWidth_ValueChanged(object sender, EventArgs e)
        {
            // The interval control is raised before lineWidth is stored, so its handler still sees
            // the old width. For example, with width 2 and interval 3, setting width to 3 raises
            // the interval to 4, the interval handler accepts 4 because 2 < 4, and then the width
            // becomes 3.
            if (_dispForm.GridInf.lineInterval < numericUpDown_gLineWidth.Value + 1)
            {
                numericUpDown_gLineInterval.Value = numericUpDown_gLineWidth.Value + 1;
            }
            _dispForm.GridInf.lineWidth = (int)numericUpDown_gLineWidth.Value;
        }

        /// <summary>
        /// 设置线条间距
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_gLineInterval_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value here fires this handler again with width+1, which passes the check and
            // stores it; the outer call then stores the same value.
            if (_dispForm.GridInf.lineWidth >= (int)numericUpDown_gLineInterval.Value)
            {
                numericUpDown_gLineInterval.Value = numericUpDown_gLineWidth.Value + 1;
            }
            _dispForm.GridInf.lineInterval = (int)numericUpDown_gLineInterval.Value;
        }

        private void crystalButton_gOk_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the checkboxes in a fixed order (colours, then line
            // patterns), whatever order the boxes were ticked in.
            _mixTestList.Clear();
            if (checkBox_red.Checked)
            {
                _mixTestList.Add(MixAgingType.Red);
            }
            if (checkBox_green.Checked)
            {
                _mixTestList.Add(MixAgingType.Green);
            }
            if (checkBox_blue.Checked)
            {
                _mixTestList.Add(MixAgingType.Blue);
            }
            if (checkBox_white.Checked)
            {
                _mixTestList.Add(MixAgingType.White);
            }
            if (checkBox_yellow.Checked)
            {
                _mixTestList.Add(MixAgingType.Yellow);
            }
            if (checkBox_turquoise.Checked)
            {
                _mixTestList.Add(MixAgingType.Turquoise);
            }
            if (checkBox_purple.Checked)
            {
                _mixTestList.Add(MixAgingType.Purple);
            }
            if (checkBox_H.Checked)
            {
                _mixTestList.Add(MixAgingType.HorizontalLine);
            }
            if (checkBox_V.Checked)
            {
                _mixTestList.Add(MixAgingType.VerticalLine);
            }
            if (checkBox_LeftSlating.Checked)
            {
                _mixTestList.Add(MixAgingType.LeftSlanting);
            }
            if (checkBox_RighSlating.Checked)
            {
                _mixTestList.Add(MixAgingType.RightSlanting);
            }
            // If nothing is ticked, the warning is shown and the dialog stays open. The list has
            // already been cleared at this point.
            if (_mixTestList.Count == 0)
            {
                string OneAtLest = "混测设置：请至少选中一项！";
                // Resource keys are looked up in lower case; if the key is missing, the default
                // text above is kept.
                if (this._hashTable != null && this._hashTable.Contains("OneAtLest".ToLower()))
                {
                    OneAtLest = this._hashTable["OneAtLest".ToLower()].ToString();
                }
                CustomMessageBox.ShowCustomMessageBox(this, OneAtLest, "", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only ticks every box; nothing is returned to the caller until OK rebuilds the list from
        /// the checkboxes.
        /// </summary>
        private void btn_selectAll_Click(object sender, EventArgs e)
        {
            _mixTestList.Clear();
            for (int i = 0; i < Enum.GetValues(typeof(MixAgingType)).Length; i++)
            {
                // Each integer from 0 up to the number of declared members is parsed as a numeric
                // string. For example, an enum with 11 members numbered 0 to 10 yields all 11.
                _mixTestList.Add((MixAgingType)Enum.Parse(typeof(MixAgingType), i.ToString()));
            }
            AdjustMixTestMode(_mixTestList);
        }

        /// <summary>
        /// Every box is unticked first, so the result matches mixTestList exactly. Duplicate
        /// entries tick the same box again, and values with no matching case are ignored.
        /// </summary>
        private void AdjustMixTestMode(List<MixAgingType> mixTestList)
        {
            checkBox_H.Checked = false;
            checkBox_V.Checked = false;
            checkBox_LeftSlating.Checked = false;
            checkBox_RighSlating.Checked = false;
            checkBox_red.Checked = false;
            checkBox_green.Checked = false;
            checkBox_blue.Checked = false;
            checkBox_white.Checked = false;
            checkBox_turquoise.Checked = false;
            checkBox_yellow.Checked = false;
            checkBox_purple.Checked = false;
            for (int i = 0; i < mixTestList.Count; i++)
            {
                switch (mixTestList[i])
                {
                    case MixAgingType.HorizontalLine:
                        checkBox_H.Checked = true;
                        break;
                    case MixAgingType.VerticalLine:
                        checkBox_V.Checked = true;
                        break;
                    case MixAgingType.LeftSlanting:
                        checkBox_LeftSlating.Checked = true;
                        break;
                    case MixAgingType.RightSlanting:
                        checkBox_RighSlating.Checked = true;
                        break;
                    case MixAgingType.Red:
                        checkBox_red.Checked = true;
                        break;
                    case MixAgingType.Green:
                        checkBox_green.Checked = true;
                        break;
                    case MixAgingType.Blue:
                        checkBox_blue.Checked = true;
                        break;
                    case MixAgingType.White:
                        checkBox_white.Checked = true;
                        break;
                    case MixAgingType.Yellow:
                        checkBox_yellow.Checked = true;
                        break;
                    case MixAgingType.Turquoise:
                        checkBox_turquoise.Checked = true;
                        break;
                    case MixAgingType.Purple:
                        checkBox_purple.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Unticking alone does not close the dialog; pressing OK with nothing ticked shows the
        /// warning.
        /// </summary>
        private void btn_clearSelect_Click(object sender, EventArgs e)
        {
            _mixTestList.Clear();
            AdjustMixTestMode(_mixTestList);
        }
    }
}
