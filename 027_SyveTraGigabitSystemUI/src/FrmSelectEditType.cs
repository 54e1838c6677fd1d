/*
 * Shows a dialog for choosing one of five edits for an LED module: cut, rotate, mirror, align or
 * stretch. It shows the matching settings panel and, on OK, reports the choice through two
 * optional callbacks. All five type radio buttons share one CheckedChanged handler, which parses
 * the button's Tag into SelectEditType and swaps panels. The chosen type, angle, align style and
 * stretch info are kept in fields, and btnOk_Click recomputes and publishes them. The stretch
 * spinners keep start below end through their ValueChanged handlers and the clamping SetValue
 * helper.
 */
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.Resource.Language;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗口: 选择模组的编辑方式
    /// </summary>
    public partial class FrmSelectEditType : Form
    {
        /// <summary>
        /// Static, so one adjuster is shared by every instance of this dialog.
        /// </summary>
        public static FontAdjuster FontAdjuster = new FontAdjuster();
        /// <summary>
        /// Static and filled by UpdateLanguage; while it is null, GetLangControlText returns the
        /// default text it is given.
        /// </summary>
        private static Hashtable _hsLangTable = null;

        private float currentAngleValue;
        /// <summary>
        /// Set only by radioButton_CheckedChanged. The designer checks rdoCut before attaching that
        /// handler, so this field keeps the enum's default value until the user changes the
        /// selection.
        /// </summary>
        private SelectEditType selectedEditType;
        /// <summary>
        /// The constructors select the last combo item, and its SelectedIndexChanged handler also
        /// yields Scatter, so the start value and the combo agree.
        /// </summary>
        private ModuleAlignStyle _alignStyle = ModuleAlignStyle.Scatter;
        private ModuleStrentchInfo _moduleStrentch = new ModuleStrentchInfo();
        /// <summary>
        /// 选中触发编辑类型委托
        /// </summary>
        public Action<SelectEditType, double, int, int> OnSelectedChanged;
        /// <summary>
        /// 编辑模组 单选框按钮事件
        /// </summary>
        public Action<SelectEditType, double, ModuleAlignStyle, ModuleStrentchInfo> OnSelectedModuleEditChanged;

        /// <summary>
        /// Unlike the other constructor, this one skips InitStrentchInfo, so the stretch spinners
        /// keep their designer values.
        /// </summary>
        public FrmSelectEditType()
       {
            InitializeComponent();
            // All option panels start hidden, leaving only the type group and the buttons.
            VisiblePanel(false, false, false, false);
            // Selecting index Count-1 (the fourth item) raises SelectedIndexChanged, which sets
            // _alignStyle to Scatter.
            this.comboBox_AlignMode.SelectedIndex = this.comboBox_AlignMode.Items.Count - 1;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleProperty">模组属性</param>
        public FrmSelectEditType(LEDModuleProperty moduleProperty)
        {
            InitializeComponent();
            VisiblePanel(false, false, false, false);
            this.comboBox_AlignMode.SelectedIndex =this.comboBox_AlignMode.Items.Count -1;
            // Must run after InitializeComponent, because it writes into the designer-created
            // spinners.
            InitStrentchInfo(moduleProperty);
        }

        #region 初始化中英繁体文本，提供多语言切换方法
        public bool UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // The strings are read from the resource section named FrmIrregularCabinet_String and
            // stored in the static table used by GetLangControlText.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmIrregularCabinet_String", out _hsLangTable);

            // Rebuilding the list selects index 0, so after a language update the align style
            // becomes Left instead of the constructor's Scatter.
            InitComboBox_MorrorModeList();

            return true;
        }

        /// <summary>
        /// 更新字体
        /// </summary>
        public bool UpdateFont(System.Drawing.Font font)
        {
            FrmSelectEditType.FontAdjuster.Attach(this);
            FrmSelectEditType.FontAdjuster.UpdateFont(font);

            return true;
        }
        #endregion


        /// <summary>
        /// 根据不同的Radio 选择，显示不通过设置界面
        /// </summary>
        /// <param name="visibleRotate">旋转</param>
        /// <param name="visibleMirror">镜像</param>
        /// <param name="visibleAlign">对齐</param>
        /// <param name="visibleStrentch">拉伸</param>
        void VisiblePanel(bool visibleRotate, bool visibleMirror,bool visibleAlign,bool visibleStrentch)
        {
            // The panels dock to the top, so hidden ones take no space and the visible one moves
            // up under the type group.
            this.pnlMirror.Visible = visibleMirror;
            this.pnlRatate.Visible = visibleRotate;
            this.panel_AlignStyle.Visible = visibleAlign;
            this.panel_Strentch.Visible = visibleStrentch;
            // Height is reset to 310 whichever panel is visible; OK and Cancel are anchored
            // bottom-right, so they move with it.
            this.Height = 310;
        }

        private void InitComboBox_MorrorModeList()
        {
            this.comboBox_AlignMode.Items.Clear();
            // Item order matters: comboBox_AlignMode_SelectedIndexChanged maps indexes 0 to 3 to
            // Left, Middle, Right and Scatter.
            this.comboBox_AlignMode.Items.Add(GetLangControlText("DockLeft", "左对齐"));
            this.comboBox_AlignMode.Items.Add(GetLangControlText("DockCenter", "居中对齐"));
            this.comboBox_AlignMode.Items.Add(GetLangControlText("DockRight", "右对齐"));
            this.comboBox_AlignMode.Items.Add(GetLangControlText("Breakup", "打散"));
            this.comboBox_AlignMode.SelectedIndex = 0;

        }

        /// <summary>
        /// 获取下拉列表值
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        public static string GetLangControlText(string controlName, string defaultText)
        {
            // Keys are lowercased before lookup, so the table must hold lowercase keys; a missing
            // key returns defaultText.
            if (_hsLangTable != null && _hsLangTable.Contains(controlName.ToLower()))
            {
                return (string)_hsLangTable[controlName.ToLower()];
            }
            else
                return defaultText;
        }

        /// <summary>
        /// 选择模组类型 角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            // Each wired button's Tag (Cut, Rotate, Mirror, Align, Strentch) must match a
            // SelectEditType name, or Enum.Parse throws.
            selectedEditType = (SelectEditType)Enum.Parse(typeof(SelectEditType), rdo.Tag.ToString());

            switch (selectedEditType)
            {
                case SelectEditType.Cut:
                    VisiblePanel(false, false, false, false);
                    this.currentAngleValue = 0;
                    break;
                case SelectEditType.Mirror:
                    VisiblePanel(false, true, false, false);
                    // The angle captured here is recomputed in btnOk_Click, so later changes
                    // inside the panel still count.
                    this.currentAngleValue = GetMirrorAngle();
                    break;
                case SelectEditType.Rotate:
                    VisiblePanel(true, false, false, false);
                    this.currentAngleValue = GetRatoteAngle();
                    break;
                case SelectEditType.Align:
                    VisiblePanel(false, false, true, false);
                    // Called with null arguments only to refresh _alignStyle from the current
                    // combo index; the handler never reads its arguments.
                    comboBox_AlignMode_SelectedIndexChanged(null, null);
                    break;
                case SelectEditType.Strentch:
                    VisiblePanel(false, false, false, true);
                    // Takes a snapshot now; btnOk_Click takes a fresh one if stretch is still
                    // checked.
                    _moduleStrentch = GetSrtentchInfo();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取选择的镜像角度
        /// </summary>
        /// <returns></returns>
        private float GetMirrorAngle()
        {
            // The Tags hold the angles: top-bottom gives 0 and left-right gives 90. Both buttons
            // share pnlMirror, so normally only one of the two additions applies.
            float angle = 0;
            if (this.rdoTopAndBottomMinrror.Checked)
            {
                angle = Convert.ToInt32(this.rdoTopAndBottomMinrror.Tag);
            }
            if (this.rdoLeftRightMirror.Checked)
            {
                angle += Convert.ToInt32(this.rdoLeftRightMirror.Tag);
            }
            return angle;
        }


        /// <summary>
        /// 获取选择的旋转角度
        /// </summary>
        /// <returns></returns>
        private float GetRatoteAngle()
        {
            float angle = 0;
            if(this.rdoLeftRorate.Checked)
            {
                // A left turn becomes its clockwise equivalent. For example, 90 left gives 360 -
                // 90 = 270, and 360 left gives 0.
                angle = 360 - (float)this.numAngle.Value;            
            }
            if (this.rdoRightRorate.Checked)
            {
                // A right turn is used as entered, so 90 right gives 90.
                angle = (float)this.numAngle.Value;
            }
            return angle;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // If the check fails, nothing is set and the dialog stays open.
            if (this.Validate())
            {
                if (this.rdoCut.Checked)
                {
                    this.currentAngleValue = 0;
                }
                else if (this.rdoRotate.Checked)
                {
                    this.currentAngleValue = this.GetRatoteAngle();
                }
                else
                {
                    // This branch covers Mirror, Align and Strentch, so each of them reports the
                    // mirror angle.
                    this.currentAngleValue = this.GetMirrorAngle();
                }
                // Computed whatever the edit type: 90 (left-right Tag) or 0 (top-bottom Tag).
                int mirrorMode = 0;
                if (this.rdoLeftRightMirror.Checked)
                {
                    mirrorMode = Convert.ToInt32(this.rdoLeftRightMirror.Tag);
                }
                else
                {
                    mirrorMode = Convert.ToInt32(this.rdoTopAndBottomMinrror.Tag);
                }


                //模组拉伸设置
                if (this.radioButton_Strentch.Checked)
                {
                    this._moduleStrentch = GetSrtentchInfo();
                }
            
                // The third argument is 0 for left rotation and 1 otherwise.
                this.OnSelectedChanged?.Invoke(this.selectedEditType, this.currentAngleValue, this.rdoLeftRorate.Checked ? 0 : 1, mirrorMode);

                this.OnSelectedModuleEditChanged?.Invoke(this.selectedEditType, currentAngleValue, this._alignStyle,this._moduleStrentch);
                // Setting DialogResult closes the form when it was shown with ShowDialog.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消，关闭当前窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 取消，关闭当前窗口
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 对齐模式选择 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_AlignMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_AlignMode.SelectedIndex == 0)
            {
                _alignStyle = ModuleAlignStyle.Left;//靠左对齐                    
            }
            else if (this.comboBox_AlignMode.SelectedIndex == 1)
            {
                _alignStyle = ModuleAlignStyle.Middle;//居中对齐
            }
            else if (this.comboBox_AlignMode.SelectedIndex == 2)
            {
                _alignStyle = ModuleAlignStyle.Right;//靠右对齐                   
            }
            else
            {
                // Index 3, and also -1 when nothing is selected, map to Scatter.
                _alignStyle = ModuleAlignStyle.Scatter;//先对数打散                   
            }
        }


        /// <summary>
        /// 整体拉伸 横坐标改变 同时更改最大值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudXstart_ValueChanged(object sender, EventArgs e)
        {
            // Keeps start strictly below end. With end at 10, typing 10 into start sets it to 9.
            // With end at 0, the target -1 clamps to the minimum, 0.
            if (this.nudXstart.Value >= this.nudXend.Value)
            {
                SetValue(this.nudXstart, this.nudXend.Value - 1);
            }
        }

        private void nudXend_ValueChanged(object sender, EventArgs e)
        {
            // With start at 5, setting end to 5 moves it to 6; if start is already at the maximum,
            // end is clamped to that maximum.
            if (this.nudXend.Value <= this.nudXstart.Value)
            {
                SetValue(this.nudXend, this.nudXstart.Value + 1);
            }
        }


        /// <summary>
        /// 高度拉伸 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudYstart_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudYstart.Value >= this.nudYend.Value)
            {
                SetValue(this.nudYstart, this.nudYend.Value - 1);
            }
        }
        private void nudYend_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudYend.Value <= this.nudYstart.Value)
            {
                SetValue(this.nudYend, this.nudYstart.Value + 1);
            }
        }

        void InitStrentchInfo(LEDModuleProperty moduleProperty)
        {
            // NumericUpDown.Value throws outside Minimum..Maximum, and the designer caps these
            // spinners at 1000, so larger column or row counts fail here.
            this.nudX.Value = moduleProperty.ModulePixelCols;
            this.nudY.Value = moduleProperty.ModulePixelRows;
            //拉伸范围
            this.nudXend.Maximum = moduleProperty.ModulePixelCols - 1;
            this.nudXstart.Maximum = moduleProperty.ModulePixelCols - 1;
            this.nudXstart.Value = 0;
            this.nudXend.Value = moduleProperty.ModulePixelCols - 1;

          

            this.nudYend.Maximum = moduleProperty.ModulePixelRows - 1;
            this.nudYstart.Maximum  = moduleProperty.ModulePixelRows - 1;
            this.nudYstart.Value = 0;
            this.nudYend.Value = moduleProperty.ModulePixelRows - 1;

            //目标宽高
            this.nudXnew .Value = moduleProperty.ModulePixelCols;
            this.nudYnew.Value= moduleProperty.ModulePixelRows;

        }

        /// <summary>
        /// 获取拉伸信息
        /// </summary>
        /// <returns></returns>
        ModuleStrentchInfo GetSrtentchInfo()
        {
            // A new object is built on each call, so earlier snapshots are not changed.
            ModuleStrentchInfo moduleStrentch = new ModuleStrentchInfo();
            moduleStrentch.OrignalWidth = (int)nudX.Value;
            moduleStrentch.OrignalHeight = (int)nudY.Value;
            moduleStrentch.Xstart = (int)nudXstart.Value;
            moduleStrentch.Xend = (int)nudXend.Value;
            moduleStrentch.Ystart = (int)nudYstart.Value;
            moduleStrentch.Yend = (int)nudYend.Value;
            moduleStrentch.TargetWidth = (int)nudXnew.Value;
            moduleStrentch.TargetHeight= (int)nudYnew.Value;
            return moduleStrentch;
        }



        /// <summary>
        /// 有效性检查
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // This private method hides Form.Validate, so the call in btnOk_Click runs this angle
            // check, not control validation.
            bool ret = true;
            // 判断旋转角度是否合法
            if (this.selectedEditType == SelectEditType.Rotate)
            {
                // numAngle already limits input to 0 to 360, so in practice only an angle of 0
                // fails for Rotate.
                if (this.numAngle.Value <= 0 || this.numAngle.Value > 360)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// NumericUpDown 超出范围。归还它范围
        /// </summary>
        /// <param name="numericUpDown"></param>
        /// <param name="v"></param>
        public void SetValue(NumericUpDown numericUpDown, decimal v)
        {
            // Clamps instead of throwing. For example, on a spinner from 0 to 63, v = 64 stores 63
            // and v = -1 stores 0.
            if (v > numericUpDown.Maximum)
            {
                numericUpDown.Value = numericUpDown.Maximum; ;
            }
            else if (v < numericUpDown.Minimum)
            {
                numericUpDown.Value = numericUpDown.Minimum; ;
            }
            else
            {
                numericUpDown.Value = v;
            }
        }
    }
}
