/*
 * A dialog for creating or editing one monitoring control rule, either temperature or smoke, for
 * one display or for all displays. The constructor puts a temperature user control and a smoke
 * user control in the same layout cell and gives both the same port list and email settings. The
 * type combo decides which control is visible and whose rule is read when Add is pressed. Load
 * sets the texts for the current language, fills the display list from the screen count and gives
 * the controls either fresh rules or the rule being edited. Add checks the rule, then either
 * raises the add event with the form left open, or closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control.DoubleBufferControl;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 添加一个控制信息窗体
    /// </summary>
    public partial class Frm_AddOneCtrlInfo : Form
    {
        #region 字段、属性

        /// <summary>
        /// Outer subscriber that gets email setting changes forwarded from either user control; it
        /// is filled from the constructor argument of the same name.
        /// </summary>
        private event EmailNotifyConfigChangedEventHandler EmailNotifyConfigChangedEvent;
        // 当前可用的控制端口列表，此时是指外部现有的可用端口列表，而不是内部具体操作的列表
        private List<CtrlFCAddr> _curFCList = null;

        // 编辑好的控制信息实体对象
        private IMonitorCtrlInfo _iCtrlInfo = null;
        /// <summary>
        /// 获取编辑好的控制信息实体对象
        /// </summary>
        public IMonitorCtrlInfo ICtrlInfo
        {
            get { return _iCtrlInfo; }
        }

        // 添加控制信息标志:false表示编辑控制信息
        private bool _isAddInfo = true;

        // 显示屏的屏数，主要用于显示屏索引中的全部索引
        private int _screenCnt = 0;

        // 控制服务器返回的邮件相关的配置信息
        private EMailNotifyConfig _emailConfigInfo = null;
        /// <summary>
        /// 获取邮件配置信息
        /// </summary>
        public EMailNotifyConfig EmailConfigInfo
        {
            get { return _emailConfigInfo; }
        }

        // 邮件配置信息是否发生变化
        private bool _isEmailConfigChanged = false;
        /// <summary>
        /// 得到邮件配置信息是否发生变化
        /// </summary>
        public bool IsEmailConfigChanged
        {
            get { return _isEmailConfigChanged; }
        }

        // 烟雾控制用户控件
        private UC_SmokeControl _smokeCtrlUC = null;
        // 温度控制用户控件
        private UC_TemperatureControl _tempCtrlUC = null;

        // 添加控制信息完成事件
        public EventHandler AddOneCtrlInfoEvent = null;
        
        #endregion

        #region 构造函数

        /// <summary>
        /// 添加一个控制信息窗体构造函数
        /// </summary>
        /// <param name="curFCList">当前可用的控制端口列表</param>
        /// <param name="isAddInfo">添加控制信息标志:false表示编辑控制信息</param>
        /// <param name="screenCnt">当前显示屏的屏数:主要用于显示屏索引中的全部索引</param>
        /// <param name="editCtrlInfo">当前编辑的总控制信息</param>
        /// <param name="emailConfigInfo">当前编辑的邮件配置信息</param>
        /// <param name="addOneCtrlInfoEvent">添加一个控制信息事件</param>
        /// <param name="EmailNotifyConfigChangedEvent">邮件配置信息发生变化事件</param>
        public Frm_AddOneCtrlInfo(List<CtrlFCAddr> curFCList, bool isAddInfo, int screenCnt,
            IMonitorCtrlInfo editCtrlInfo, EMailNotifyConfig emailConfigInfo,
            EventHandler addOneCtrlInfoEvent, EmailNotifyConfigChangedEventHandler EmailNotifyConfigChangedEvent)
        {
            // Must run first, because the lines below add to dbfTableLayoutPanel_CtrlInfo, which
            // it creates.
            InitializeComponent();

            // Both user controls go into column 0, row 1, on top of each other.
            // comboBox_CtrlType_SelectedIndexChanged sets which one is visible.
            _smokeCtrlUC = new UC_SmokeControl();
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(_smokeCtrlUC, 0, 1);
            _smokeCtrlUC.Dock = DockStyle.Fill;

            _tempCtrlUC = new UC_TemperatureControl();
            this.dbfTableLayoutPanel_CtrlInfo.Controls.Add(_tempCtrlUC, 0, 1);
            _tempCtrlUC.Dock = DockStyle.Fill;

            _screenCnt = screenCnt;
            _isAddInfo = isAddInfo;
            _curFCList = curFCList;
            _iCtrlInfo = editCtrlInfo;
            AddOneCtrlInfoEvent = addOneCtrlInfoEvent;
            // The right-hand side is the constructor parameter, which hides the event field's
            // name, so the caller's handler is subscribed to this form's event.
            this.EmailNotifyConfigChangedEvent += EmailNotifyConfigChangedEvent;
            // 需要将可用的端口列表传入
            _smokeCtrlUC.CurFCList = curFCList;
            _tempCtrlUC.CurFCList = curFCList;

            // 将邮件配置信息传到UC_SmokeControl控件以及UC_TempControl控件中
            _smokeCtrlUC.EmailConfigInfo = emailConfigInfo;
            _tempCtrlUC.EmailConfigInfo = emailConfigInfo;
            // Both controls report to one handler, which keeps the form and both controls on the
            // same latest settings.
            _smokeCtrlUC.EmailNotifyConfigChangedEvent += new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);
            _tempCtrlUC.EmailNotifyConfigChangedEvent += new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);

            // 默认不给外部赋值
            _emailConfigInfo = (EMailNotifyConfig)emailConfigInfo.Clone();
            // The public copy starts as a clone of the settings passed in and is marked unchanged.
            // The caller sees a changed value only after a user control raises a change.
            _isEmailConfigChanged = false;
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName">语言资源定制文档文件名</param>
        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        /// <summary>
        /// 重置当前添加的控制信息里的列表
        /// </summary>
        public void ResetCurAddInfo()
        {
            // Index 0 is temperature and 1 is smoke, the same order used everywhere in this form.
            // Only the power list of the current type is cleared. With no selection, nothing is
            // cleared.
            if (comboBox_CtrlType.SelectedIndex == 0)
            {
                _tempCtrlUC.ClearPowerList();
            }
            else if (comboBox_CtrlType.SelectedIndex == 1)
            {
                _smokeCtrlUC.ClearPowerList();
            }
        }

        #endregion

        #region 事件处理函数

        /// <summary>
        /// Can be raised off the UI thread, so it re-invokes itself on the form's thread before
        /// touching fields or controls. It then stores the new settings, pushes them into both
        /// controls and forwards the same sender and args.
        /// </summary>
        private void EmailNotifyConfigChanged(object sender, EmailNotifyConfigChangedEventArgs e)
        {
            //为了能控制到主窗体，自己实现接收和分发
            if (!this.InvokeRequired)
            {
                _isEmailConfigChanged = true;
                _emailConfigInfo = e.EmailNotifyConfig;
                _smokeCtrlUC.EmailConfigInfo = e.EmailNotifyConfig;
                _tempCtrlUC.EmailConfigInfo = e.EmailNotifyConfig;

                if (EmailNotifyConfigChangedEvent != null)
                {
                    EmailNotifyConfigChangedEvent(sender, e);
                }
            }
            else
            {
                EmailNotifyConfigChangedEventHandler method =
                    new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);
                this.Invoke(method, new object[] { sender, e });
            }
        }

        private void Frm_AddOneCtrlInfo_Load(object sender, EventArgs e)
        {
            // The language is applied first, so the mode-specific texts set below overwrite
            // whatever it set for the buttons and the title.
            UpdateLanguage(Frm_MonitorStatusDisplay.LanFileName);

            if (_isAddInfo)
            {
                // Element 0 of each StaticValueInfo text array is used in add mode, and element 1
                // in edit mode.
                this.crystalButton_Add.Text = StaticValueInfo.AddButtonText[0];
                this.crystalButton_Exit.Text = StaticValueInfo.ExitButtonText[0];
                this.Text = StaticValueInfo.AddConfigInfoFrmText[0];
            }
            else
            {
                this.crystalButton_Add.Text = StaticValueInfo.AddButtonText[1];
                this.crystalButton_Exit.Text = StaticValueInfo.ExitButtonText[1];
                this.Text = StaticValueInfo.AddConfigInfoFrmText[1];
            }

            // The designer items are replaced with localized names. Temperature must stay first
            // and smoke second, because the handlers rely on index 0 and 1.
            this.comboBox_CtrlType.Items.Clear();
            this.comboBox_CtrlType.Items.Add(StaticValueInfo.TemperatureControl);
            this.comboBox_CtrlType.Items.Add(StaticValueInfo.SmokeControl);

            // 显示屏序号索引
            this.comboBox_DisplayIndex.Items.Clear();
            // Item 0 means all screens, and item i+1 is screen i+1. For example, _screenCnt 3
            // gives all, 1, 2, 3, and 0 gives only all.
            this.comboBox_DisplayIndex.Items.Add(StaticValueInfo.AllScreenInfo);
            for (int i = 0; i < _screenCnt; i++)
            {
                this.comboBox_DisplayIndex.Items.Add((i+1).ToString());
            }
            
            // With no rule to edit, even in edit mode, the dialog starts as a new rule: all
            // screens and temperature. The temperature control gets a brightness-reduction rule
            // and the smoke control a power-off rule, both with DisplayIndex 0.
            if (_isAddInfo || _iCtrlInfo == null)
            {
                this.comboBox_DisplayIndex.SelectedIndex = 0;
                this.comboBox_CtrlType.SelectedIndex = 0;
                DecreaseBrightConfigInfo decreaseBrightInfo = new DecreaseBrightConfigInfo();
                CtrlPowerOffConfigInfo closePowerInfo = new CtrlPowerOffConfigInfo();
                decreaseBrightInfo.DisplayIndex = 0;
                closePowerInfo.DisplayIndex = 0;
                _tempCtrlUC.ICtrlInfo = decreaseBrightInfo;
                _smokeCtrlUC.ICtrlInfo = closePowerInfo;
            }
            else
            {
                // In edit mode both controls get the same rule object.
                _tempCtrlUC.ICtrlInfo = _iCtrlInfo;
                _smokeCtrlUC.ICtrlInfo = _iCtrlInfo;
                // DisplayIndex is shifted by one past the all item, so 2 selects item "3" and -1
                // selects all. The numeric value of CtrlMonitorReason is used directly as the type
                // index.
                this.comboBox_DisplayIndex.SelectedIndex = _iCtrlInfo.DisplayIndex + 1;
                this.comboBox_CtrlType.SelectedIndex = (int)_iCtrlInfo.CtrlMonitorReason;
            }

            // Attached last, once all item lists and texts are in place.
            Frm_MonitorStatusDisplay.AdjusterFontObj.Attach(this);
        }

        /// <summary>
        /// Only one of the two stacked controls is shown at a time. Any other index leaves the
        /// visibility as it is.
        /// </summary>
        private void comboBox_CtrlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_CtrlType.SelectedIndex == 0)
            {
                _smokeCtrlUC.Visible = false;
                _tempCtrlUC.Visible = true;
            }
            else if (comboBox_CtrlType.SelectedIndex == 1)
            {
                _tempCtrlUC.Visible = false;
                _smokeCtrlUC.Visible = true;
            }
        }

        /// <summary>
        /// Takes the rule from the visible type's control, writes the chosen display into it,
        /// checks it and then hands it on through ICtrlInfo.
        /// </summary>
        private void crystalButton_Add_Click(object sender, EventArgs e)
        {
            if (comboBox_CtrlType.SelectedIndex == 0)
            {
                this._iCtrlInfo = _tempCtrlUC.ICtrlInfo;
            }
            else if (comboBox_CtrlType.SelectedIndex == 1)
            {
                this._iCtrlInfo = _smokeCtrlUC.ICtrlInfo;
            }
            else
            {
                this._iCtrlInfo = null;
            }

            // -1表示显示屏序号全选
            if (comboBox_DisplayIndex.SelectedIndex == 0)
            {
                // -1 stands for all screens. Otherwise the combo index minus one is stored, so
                // index 3 gives DisplayIndex 2.
                _iCtrlInfo.DisplayIndex = -1;
            }
            else
            {
                _iCtrlInfo.DisplayIndex = comboBox_DisplayIndex.SelectedIndex - 1;
            }

            // 如果为空，直接返回
            if (this._iCtrlInfo == null)
            {
                return;
            }
            string tipInfo = "";

            // isPowerEmpty stays true unless a power-on or power-off rule has a null or empty
            // power list. isIntervalGreaterMinInterval stays true unless the trigger and restore
            // thresholds are too close.
            bool isPowerEmpty = true;
            bool isIntervalGreaterMinInterval = true;
            if (_iCtrlInfo.OperateType == ControlOperateType.PowerOn ||
                _iCtrlInfo.OperateType == ControlOperateType.PowerOff)
            {
                if (_iCtrlInfo.OperateType == ControlOperateType.PowerOn)
                {
                    CtrlPowerOnConfigInfo powerOnInfo = (CtrlPowerOnConfigInfo)_iCtrlInfo;
                    if (powerOnInfo == null || powerOnInfo.CtrlPowerList == null || powerOnInfo.CtrlPowerList.Count == 0)
                    {
                        isPowerEmpty = false;
                    }
                    // 如果有关机配置
                    if (powerOnInfo.IsPowerOff)
                    {
                        // The gap is the trigger threshold minus the power-off threshold. For
                        // example, 70 minus 65 gives 5, and a gap below MinTempIntervalInOneCtrl
                        // fails.
                        int tempInterval = powerOnInfo.CtrlThreshold - powerOnInfo.PowerOffTempThreshold;
                        if (tempInterval < MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl)
                        {
                            isIntervalGreaterMinInterval = false;
                        }
                    }
                }
                else if (_iCtrlInfo.OperateType == ControlOperateType.PowerOff)
                {
                    CtrlPowerOffConfigInfo powerOffInfo = (CtrlPowerOffConfigInfo)_iCtrlInfo;
                    if (powerOffInfo == null || powerOffInfo.CtrlPowerList == null || powerOffInfo.CtrlPowerList.Count == 0)
                    {
                        isPowerEmpty = false;
                    }
                }
            }
            else if (_iCtrlInfo.OperateType == ControlOperateType.DecreaseBright)
            {
                DecreaseBrightConfigInfo decreaseBrightInfo = (DecreaseBrightConfigInfo)_iCtrlInfo;
                if (decreaseBrightInfo.IsRestoreBright)
                {
                    // The same gap rule applies to brightness reduction when brightness is
                    // restored: the trigger threshold minus the restore threshold must reach the
                    // minimum.
                    int tempInterval = decreaseBrightInfo.CtrlThreshold - decreaseBrightInfo.RestoreTempThreshold;
                    if (tempInterval < MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl)
                    {
                        isIntervalGreaterMinInterval = false;
                    }
                }
            }
            // The power-list check comes first, so only one warning is shown per click and the
            // rule stays unsent.
            if (!isPowerEmpty)
            {
                tipInfo = Frm_MonitorStatusDisplay.GetLangControlText("PleaseSelectPowerToCtrl", "请添加需要控制的电源!");
                CustomMessageBox.ShowTopMostCustomMessageBox(this, tipInfo, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (!isIntervalGreaterMinInterval)
            {
                tipInfo = Frm_MonitorStatusDisplay.GetLangControlText("TempIntervalLessThanMin", "控制时的温度阈值与恢复的温度阈值间隔至少为") +
                          MonitorCtrlStaticFunction.MinTempIntervalInOneCtrl.ToString() + "!";
                CustomMessageBox.ShowTopMostCustomMessageBox(this, tipInfo, "",
                                    MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }

            // 如果是添加，直接触发添加控制信息对话框的事件;如果是修改,返回Dialog为OK
            if (_isAddInfo)
            {
                // In add mode the form stays open and the event is raised with null sender and
                // args, so the subscriber must read ICtrlInfo itself. In edit mode the form closes
                // with OK.
                if (AddOneCtrlInfoEvent != null)
                {
                    AddOneCtrlInfoEvent(null, null);
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void crystalButton_Exit_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller to drop ICtrlInfo.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Frm_AddOneCtrlInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes from both controls' email events. A new delegate for the same method
            // and target removes the one added in the constructor.
            _smokeCtrlUC.EmailNotifyConfigChangedEvent -= new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);
            _tempCtrlUC.EmailNotifyConfigChangedEvent -= new EmailNotifyConfigChangedEventHandler(EmailNotifyConfigChanged);
        }

        #endregion
    }
}
