/*
 * A WinForms base control that records whether each capability parameter is valid, turns each
 * checked control red or black, and draws red borders around invalid ones on their parent's
 * surface. SetParametesValid stores the state per SBCapNameType, hooks the parent's Paint event
 * and invalidates the parent, so PaintUCBorder redraws the borders. IsAllParasValid reads the same
 * dictionary. Both UpdateLanguage overloads fill the two resource caches for subclasses.
 * SetNumericUpDownControlValue clamps a loaded value into a NumericUpDown's range.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
// SBCapNameType is declared inside UC_Capability_Base
using SBCapNameType = SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base.SBCapNameType;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public class UC_CapabilityDecodeBase : UserControl
    {
        protected Hashtable _hsTable = null;      //多语言资源的缓存
        /// <summary>
        /// Cache of the ProtocolEnum_Interface strings, filled by either UpdateLanguage overload.
        /// </summary>
        protected Hashtable _hsProtocalTable = null;      

        //记录检查无效的参数,如布局布线的宽高等
        private Dictionary<SBCapNameType, ValidInfo> _checkedValidParasDict=null;

        private IContainer components = null;

        #region 属性
        public SyveTra.GigabitSystem.Common.ChipType DecodeChipType { get; set; }
        #endregion 属性

        #region 构造函数
        public UC_CapabilityDecodeBase()
        {
            InitializeComponent();
        }
        #endregion 构造函数

        #region 校验控件的有效性
        /// <summary>
        /// 更新某参数的有效性状态，以及改变控件显示颜色
        /// </summary>
        /// <param name="paraName">参数对应的能力集鬼名称</param>
        /// <param name="checkCtrl">参数对应的控件</param>
        /// <param name="isValid">是否有效</param>
        protected virtual void SetParametesValid(SBCapNameType paraName, Control checkCtrl, bool isValid)
        {
            // The dictionary is created on the first call. Until then, IsAllParasValid returns
            // true and PaintUCBorder draws nothing.
            if (_checkedValidParasDict == null)
            {
                _checkedValidParasDict = new Dictionary<SBCapNameType, ValidInfo>();
            }
            // A repeated paraName updates the existing entry in place instead of adding a second
            // one, so each parameter keeps one state, and the control stored is the latest one
            // passed.
            if (_checkedValidParasDict.ContainsKey(paraName))
            {
                ValidInfo validInfo = _checkedValidParasDict[paraName];
                validInfo.IsValid = isValid;
                validInfo.CheckControl = checkCtrl;
            }
            else
            {
                ValidInfo validInfo = new ValidInfo(isValid,checkCtrl);
                _checkedValidParasDict.Add(paraName, validInfo);
            }
            //更改提示的颜色
            if (isValid == false)
            {
                checkCtrl.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                checkCtrl.ForeColor = System.Drawing.Color.Black;
            }

            //增加了几个边框提示
            if (checkCtrl != null && checkCtrl.Parent != null)
            {
                // Removing the handler before adding it keeps one subscription per parent when
                // several parameters share a parent or a parameter is set again. Without this,
                // every call would stack another handler and repaint the borders again.
                checkCtrl.Parent.Paint -= Parent_Paint;
                checkCtrl.Parent.Paint += Parent_Paint;

                //解决窗口重绘后边框提示仍残留导致错位的问题。
                checkCtrl.Parent.Invalidate();

            }
        }
        /// <summary>
        /// 参数是否有效
        /// </summary>
        protected virtual bool IsAllParasValid()
        {
            if (_checkedValidParasDict == null)
            {
                return true;
            }
            bool isValid = true;
            // The loop stops at the first invalid entry. For example, states {true, false, true}
            // return false after the second one.
            foreach (ValidInfo validInfoOne in _checkedValidParasDict.Values)
            {
                if (validInfoOne.IsValid == false)
                {
                    isValid = false;
                    break;
                }
            }
            return isValid;
        }


        #endregion 校验控件的有效性

        #region 公共函数

        #region Languge
        /// <summary>
        /// 切换存入画面对应的文本资源及子画面对应的语言资源,供基类UC_CapabilityDecodeBase调用
        /// 不可删除
        /// </summary>
        /// <param name="lanFileName">画面对应的语言资源文件名称</param>
        /// <param name="proxyLangFileName">子画面(BOXProxy)对应的语言资源文件名称</param>
        /// <returns>切换成功返回true,否则返回false</returns>
        public virtual bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The language file is applied to the hosting form, and then two string sections are
            // loaded into the caches. This implementation returns true unconditionally.
            MultiLanguageUtils.UpdateLanguage(lanFileName, ParentForm);
            //store the Capability Property Name
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", out _hsTable);
            //Read CHipProxy form Language
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return true;
        }

        /// <summary>
        /// 切换时存入画面及子画面相应的资源信息
        /// 不可删除
        /// </summary>
        /// <param name="_ledScreenTable">画面对应的文本资源信息</param>
        /// <param name="_protocalTable">对应子画面的文本资源信息</param>
        /// <returns>切换成功返回true,否则返回false</returns>
        public virtual bool UpdateLanguage(Hashtable _ledScreenTable, Hashtable _protocalTable)
        {
            // The caller's Hashtable references are stored, not copied, so later changes the
            // caller makes to them are seen here.
            _hsTable = _ledScreenTable;
            _hsProtocalTable = _protocalTable;
            return true;
        }
        #endregion Language

        /// <summary>
        /// Controls that are not a NumericUpDown are left untouched.
        /// </summary>
        public virtual void SetNumericUpDownControlValue(Control ctrl, int realValue)
        {
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numerctrl = (NumericUpDown)ctrl;
                // Minimum and Maximum are decimals truncated to int for the comparison. For
                // example, with a range of 1..100, a realValue of 150 sets Value to 100, -5 sets
                // 1, and 42 sets 42.
                int minValue = (int)numerctrl.Minimum;
                int maxValue = (int)numerctrl.Maximum;
                if (realValue < minValue)
                {
                    //如果加载的值小于numerctrl.Minimum 则设置为numerctrl.Minimum 能力集中要加说明
                    numerctrl.Value = minValue;
                }
                else if (realValue > maxValue)
                {
                    numerctrl.Value = maxValue;
                }
                else
                {
                    //设置控件为能力集中读到的值
                    numerctrl.Value = realValue;

                }
                // Text is refreshed from Value so the displayed text matches the clamped number.
                numerctrl.Text = numerctrl.Value.ToString();
            }
        }
        #endregion 公共函数

        #region 事件
        /// <summary>
        /// The control's own Paint also redraws the borders of invalid parameters.
        /// </summary>
        private void UC_CapabilityDecodeBase_Paint(object sender, PaintEventArgs e)
        {
            PaintUCBorder();
        }

        //给ucFrame的父容器添加绘制边框的时间，此时用户控制不能跨越容器，导致遗留线条的bug被修复
        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            PaintUCBorder();
        }

        private void PaintUCBorder()
        {
            if (_checkedValidParasDict == null)
            {
                return;
            }
            foreach (ValidInfo validInfo in _checkedValidParasDict.Values)
            {
                // Only invalid entries whose control still has a parent get a border.
                if (validInfo.IsValid == false && validInfo.CheckControl.Parent != null)
                {
                    // Drawing through CreateGraphics is not kept by the parent, so it must be
                    // redone on every Paint. That is why both the parent's and this control's
                    // Paint events call this method. The Graphics is disposed by the using block.
                    using (Graphics grp = validInfo.CheckControl.Parent.CreateGraphics())
                    {
                        CustomTransform.RectagleCtrl(grp, validInfo.CheckControl, Color.Red, 3, new Size(2, 2));
                    }
                }
            }
        }

        #endregion 事件

        /// <summary>
        /// Releases the designer container before the base UserControl cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off automatic scaling and wires this control's Paint to the border drawing.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "UC_CapabilityDecodeBase";
            this.Paint += new PaintEventHandler(this.UC_CapabilityDecodeBase_Paint);
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// A mutable pair held as a dictionary value. SetParametesValid changes its properties
    /// directly, so updates need no reinsertion.
    /// </summary>
    public class ValidInfo
    {

        public bool IsValid { get; set; }

        public Control CheckControl { get; set; }

        public ValidInfo(bool isValid, Control checkControl)
        {
            CheckControl = checkControl;
            IsValid = isValid;
        }
    }
}
