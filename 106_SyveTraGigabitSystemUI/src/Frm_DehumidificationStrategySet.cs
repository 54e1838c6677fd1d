/*
 * Dialog for editing one dehumidification strategy: five brightness values, six duration values, a
 * not-working duration and the display choice. The caller passes the starting values and this
 * row's index into the list of all not-working durations. On load the form fills its controls
 * through DehumiditionStrategySetService. The OK button hands the controls and lists back to the
 * service, stores the not-working duration and display text, then raises DataToShowEvent. Each
 * edit is checked as it happens, and a failing box gets a red background, which is also the flag
 * HasHighlightedTextBoxes reads before the dialog may close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.src.service;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 除湿策略设置界面
    /// </summary>
    public class Frm_DehumidificationStrategySet : Form
    {
        /// <summary>
        /// Moves values between this form's text boxes and the brightness and duration lists, in
        /// both directions.
        /// </summary>
        private DehumiditionStrategySetService _dehumiditionStrategySetService = new DehumiditionStrategySetService();

        /// <summary>
        /// The two combo box entries, localized or default; index 1 is the follow-source entry that
        /// makes label_Notice visible.
        /// </summary>
        List<string> dataWithRource;
        List<TextBox> _timeTextBoxes; // 时间编辑框
        /// <summary>
        /// _timeLength and _brightLength are compared with the count of the list passed to
        /// CheckTimeTextBoxes to choose its rules, so there must stay six time boxes and five
        /// brightness boxes.
        /// </summary>
        private int _timeLength = 6; // 时间编辑框长度
        List<TextBox> _brightTextBoxes; // 亮度编辑框
        private int _brightLength = 5; // 亮度编辑框长度
        /// <summary>
        /// Number of 60-pixel segments drawn across pictureBox1.
        /// </summary>
        readonly int Length = 5; // 绘制线段参数

        // 为逻辑校验新增字段
        /// <summary>
        /// 当前除湿策略项校验数据
        /// </summary>
        protected Dictionary<DehumidStrategy, ValidInfo> _checkedValidParasDict;
        /// <summary>
        /// Not-working durations of all strategy rows, used to reject a value that another row
        /// already has.
        /// </summary>
        private List<int> notWorkTimeList;
        /// <summary>
        /// This strategy's index in notWorkTimeList, skipped by the duplicate check.
        /// </summary>
        private int _rowid;
        #region ==构造函数==
        public Frm_DehumidificationStrategySet(List<int> Brightness, List<int> ValueOfTime, int NotWorkTime, string Display, List<int> NotWorkTimeList, int id)
        {
            // Must run first, because the text box lists below refer to controls it creates.
            InitializeComponent();
            // The combo box has no items yet at this point; PutUIDataToDehumidStrategySetUI sets
            // the text again after InitDisplay has bound the list.
            comboBox_ShowContent.Text = Display;

            _brightness = Brightness;
            _valueOfTime = ValueOfTime;
            _notWorkTime = NotWorkTime;
            _dispaly = Display;
            notWorkTimeList = NotWorkTimeList;
            _rowid = id;
            // 初始化时间编辑框
            _timeTextBoxes = new List<TextBox>
            {
                textBox_Time0 , textBox_Time1, textBox_Time2, textBox_Time3, textBox_Time4, textBox_Time5
            };

            // 初始化亮度编辑框
            _brightTextBoxes = new List<TextBox>
            {
                textBox_Bright0, textBox_Bright1, textBox_Bright2, textBox_Bright3, textBox_Bright4
            };
            // InitializeComponent already attaches TimeTextBox_TextChanged to each time box, so
            // after this loop each time box carries the handler twice. The brightness boxes get
            // their only subscription here.
            foreach (var textBox in _timeTextBoxes)
            {
                textBox.TextChanged += TimeTextBox_TextChanged;
            }
            textBox_NotWorkTimeLength.TextChanged += NotWorkTimeTextBox_TextChanged;
            foreach (var textBox in _brightTextBoxes)
            {
                textBox.TextChanged += BrightnessTextBox_TextChanged;
            }
        }
        #endregion

        #region ==常量定义==
        /// <summary> 亮度属性集 </summary>
        private List<int> _brightness;

        /// <summary> 时长属性集 </summary>
        private List<int> _valueOfTime;

        /// <summary> 未工作时长 </summary>
        private int _notWorkTime;

        /// <summary> 显示内容 </summary>
        private string _dispaly;

        /// <summary>
        /// 亮度属性集
        /// </summary>
        public List<int> Brightness
        {
            get { return _brightness; }
            set { _brightness = value; }
        }

        /// <summary>
        /// 时长属性集
        /// </summary>
        public List<int> ValueOfTime
        {
            get { return _valueOfTime; }
            set { _valueOfTime = value; }
        }

        /// <summary>
        /// 未工作时长
        /// </summary>
        public int NotWorkTime
        {
            get { return _notWorkTime; }
            set { _notWorkTime = value; }
        }

        /// <summary>
        /// 显示内容：黑屏;白屏
        /// </summary>
        public string Dispaly
        {
            get { return _dispaly; }
            set { _dispaly = value; }
        }
        #endregion

        /// <summary>
        /// Raised by the OK handler after the edited values are copied into the fields and before
        /// the validity check, so it fires even when the dialog then stays open.
        /// </summary>
        public event EventHandler DataToShowEvent;
        /// <summary>
        /// Static, so every instance shares it; the last UpdateLanguage call decides the strings
        /// InitDisplay finds.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        /// <summary>
        /// Call before the form loads so InitDisplay can look up localized names; returns true
        /// unconditionally.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, this.Name, out _hsLangTable);
            return true;
        }

        #region ==界面操作==
        #region ==界面初始化==
        /// <summary>
        /// 加载除湿策略设置界面
        /// </summary>
        private void DehumidificationStrategySet_Load(object sender, EventArgs e)
        {
            // InitDisplay must precede the data transfer so the combo box list exists when its
            // text is set.
            pictureBox1.Paint += new PaintEventHandler(DehumidificationStrategySet_Paint);
            InitDisplay();
            PutUIDataToDehumidStrategySetUI();
        }

        /// <summary>
        /// 除湿策略数据传输/更新至设置界面
        /// </summary>
        public void PutUIDataToDehumidStrategySetUI()
        {
            // Each time box holds the handler twice, so this removes only one subscription and
            // validation still runs as the service writes values in; brightness boxes are not
            // detached at all.
            foreach (var textBox in _timeTextBoxes)
            {
                textBox.TextChanged -= TimeTextBox_TextChanged;
            }
            _dehumiditionStrategySetService.TransferringStrategyDataToSetUI(this, _brightness, _valueOfTime);
            // Raises NotWorkTimeTextBox_TextChanged, so a duplicate value passed in is highlighted
            // at once.
            textBox_NotWorkTimeLength.Text = _notWorkTime.ToString();
            comboBox_ShowContent.Text = _dispaly;
        }
        /// <summary>
        /// 绘制单元格
        /// </summary>
        private void DehumidificationStrategySet_Paint(object sender, PaintEventArgs e)
        {
            Graphics myGra = e.Graphics;
            Pen myPen = new Pen(Color.Black, 1);
            myPen.StartCap = System.Drawing.Drawing2D.LineCap.SquareAnchor;
            myPen.EndCap = System.Drawing.Drawing2D.LineCap.SquareAnchor;
            // For i from 0 to 4 this draws 0–60, 60–120, …, 240–300 at y = 30, inside the
            // 315-pixel-wide picture box.
            for (int i = 0; i < Length; i++)
            {
                myGra.DrawLine(myPen, 60 * i, 30, 60 * (i + 1), 30);
            }
            // A new pen is created on every paint, so it is released here each time.
            myPen.Dispose();
        }


        /// <summary>
        /// 显示内容数据
        /// </summary>
        private void InitDisplay()
        {
            string chinese_Name1 = string.Empty;
            string chinese_Name2 = string.Empty;
            // When the lookup fails, the built-in Chinese text is used instead.
            if (!CustomTransform.GetLanguageString("WhiteScreen", _hsLangTable, out chinese_Name1))
            {
                chinese_Name1 = "白屏";           
            }
            if (!CustomTransform.GetLanguageString("FromInput", _hsLangTable, out chinese_Name2))
            {
                chinese_Name2 = "跟随源";
            }
            // Assigned before binding, so a SelectedIndexChanged raised by the binding can already
            // index it.
            dataWithRource = new List<string> { chinese_Name1, chinese_Name2 };
            comboBox_ShowContent.DataSource = dataWithRource;
        }
        #endregion

        #region ==控制界面按钮事件==

        /// <summary>
        /// “确定”按钮事件响应
        /// </summary>
        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // Copies first so DataToShowEvent subscribers see the edited values.
            TransferringEditedDataToStrategyEntity();
            if (DataToShowEvent != null)
            {
                DataToShowEvent(this, EventArgs.Empty);
            }
            // Checks every box, because the OK button's enabled state reflects only the most
            // recently validated box.
            if (HasHighlightedTextBoxes())
            {
               string text = DehumidLanguageConfig.GetCustomMessage(_hsLangTable, "TextWrong", "存在不符合条件的文本框值，请检查并修正!");
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                // OK stays disabled until a later edit passes validation.
                crystalButton_ok.Enabled = false;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 点击确定按钮修改除湿策略项信息，并将修改数据传给实体类
        /// </summary>
        public void TransferringEditedDataToStrategyEntity()
        {
            _dehumiditionStrategySetService.TransferringEditedDataToStrategyEntity(this, _brightness, _valueOfTime);
            int notWorkTimeText;
            // A non-numeric entry stores 0, since TryParse sets its out value to 0 on failure.
            int.TryParse(textBox_NotWorkTimeLength.Text, out notWorkTimeText);
            _notWorkTime = notWorkTimeText;
            _dispaly = comboBox_ShowContent.Text;
        }

        /// <summary>
        /// 时间文本框的文本改变事件处理方法
        /// </summary>
        public void TimeTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            CheckTimeTextBoxes(tb, _timeTextBoxes);
        }

        /// <summary>
        /// 判断TextBox值变化后，是否可以点击OK按钮
        /// </summary>
        public void CheckTimeTextBoxes(TextBox tb, List<TextBox> _timeTextBoxes)
        {
            // 判断是否数值类型
            int index = Convert.ToInt32(tb.Tag);
            // The box's Tag gives its position and the list's count picks the rules. With five
            // boxes (brightness), values must be at most 100 and non-decreasing; with six (time),
            // they must be strictly increasing. Only the edited box is compared with its
            // neighbours and recoloured; the neighbours are not re-checked.
            bool invalid = false;
            if (Convert.ToInt32(tb.Tag) == 0)
            {
                int firstVal;
                // If a neighbour does not parse, the box stays valid; only its own unparseable
                // text fails.
                if (int.TryParse(_timeTextBoxes[0].Text, out firstVal))
                {
                    int secondVal;
                    if (int.TryParse(_timeTextBoxes[1].Text, out secondVal))
                    {
                        if (_timeTextBoxes.Count == _brightLength)
                        {
                            // Example: brightness 100 then 80 fails because 100 > 80; time 10 then
                            // 10 fails the strict check below.
                            if (firstVal > 100 || firstVal > secondVal)
                            {
                                invalid = true;
                            }
                        }
                        else if (_timeTextBoxes.Count == _timeLength && firstVal >= secondVal)
                        {
                            invalid = true;
                        }
                    }
                }
                else
                {
                    invalid = true;
                }
            }
            else if (Convert.ToInt32(tb.Tag) == _timeTextBoxes.Count - 1)
            {
                int lastVal;
                // Mirror of the first-box rule: brightness needs last ≥ penultimate and ≤ 100,
                // time needs last > penultimate.
                if (int.TryParse(_timeTextBoxes[_timeTextBoxes.Count - 1].Text, out lastVal))
                {
                    int penultimateVal;
                    if (int.TryParse(_timeTextBoxes[_timeTextBoxes.Count - 2].Text, out penultimateVal))
                    {
                        if (_timeTextBoxes.Count == _brightLength)
                        {
                            if (lastVal > 100 || lastVal < penultimateVal)
                            {
                                invalid = true;
                            }
                        }
                        else if (_timeTextBoxes.Count == _timeLength && lastVal <= penultimateVal)
                        {
                            invalid = true;
                        }
                    }
                }
                else
                {
                    invalid = true;
                }
            }
            else
            {
                int midVal;
                if (int.TryParse(_timeTextBoxes[index].Text, out midVal))
                {
                    int nextVal, prevVal;
                    if (int.TryParse(_timeTextBoxes[index + 1].Text, out nextVal) && int.TryParse(_timeTextBoxes[index - 1].Text, out prevVal))
                    {
                        // Example: time boxes 10, 20, 30 with the middle edited to 25 pass (20 <
                        // 25 < 30); 20 fails. Brightness 40, 40, 60 passes because its bounds are
                        // inclusive.
                        if (_timeTextBoxes.Count == _brightLength && midVal <= 100 && midVal >= prevVal && midVal <= nextVal)
                        {
                            invalid = false;
                        }
                        else if (_timeTextBoxes.Count == _timeLength && midVal > prevVal && midVal < nextVal)
                        {
                            invalid = false;
                        }
                        else
                        {
                            invalid = true;
                        }
                    }
                }
                else
                {
                    invalid = true;
                }
            }
            if (invalid)
            {
                HighlightTextBox(tb);
            }
            else
            {
                UnhighlightTextBox(tb);
            }
            // OK follows only this box's result, so a valid edit can re-enable OK while another
            // box is still red; the OK handler rechecks all boxes.
            crystalButton_ok.Enabled = !invalid;
        }

        public void BrightnessTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Brightness boxes share the checker; their count of five selects the brightness
            // rules.
            CheckTimeTextBoxes(tb, _brightTextBoxes);
        }


        public void NotWorkTimeTextBox_TextChanged(object sender, EventArgs e)
        { 
            TextBox tb = (TextBox)sender;
            // The list is stored by reference, so this compares against the caller's current
            // values.
            CheckNotWTTextBoxes(tb, notWorkTimeList);
        }

        public void CheckNotWTTextBoxes(TextBox tb, List<int> NotWorkTimeList)
        {
            // 如果NotWorkTimeList为null或者为空，直接返回
            if (NotWorkTimeList == null || NotWorkTimeList.Count == 0)
            {
                return;
            }
            // 判断是否数值类型
            bool invalid = false;
            string text = tb.Text;

            int value;
            if (text != "" && int.TryParse(text, out value))
            {
                for (int j = 0; j < NotWorkTimeList.Count; j++)
                {
                    // Example: list [3, 5, 7] with _rowid 1 accepts 5 (its own row) but rejects 7;
                    // empty or non-numeric text is rejected.
                    if (j != _rowid && value == NotWorkTimeList[j])
                    {
                        invalid = true;
                        break;
                    }
                }
            }
            else
            {
                invalid = true;
            }
            if (invalid)
            {
                HighlightTextBox(tb);
            }
            else
            {
                UnhighlightTextBox(tb);
            }
            crystalButton_ok.Enabled = !invalid;
        }

        public void HighlightTextBox(TextBox textBox)
        {
            // The red background is the error flag itself; HasHighlightedTextBoxes compares
            // against Color.Red, so both must change together.
            textBox.BackColor = Color.Red;
        }

        private void UnhighlightTextBox(TextBox textBox)
        {
            textBox.BackColor = SystemColors.Window; // 恢复默认颜色
        }

        /// <summary>
        /// True if any time, brightness or not-working box is still marked red.
        /// </summary>
        private bool HasHighlightedTextBoxes()
        {

            foreach (var textBox in _timeTextBoxes)
            {
                if (textBox.BackColor == Color.Red)
                {
                    return true;
                }
            }
            foreach (var textBox in _brightTextBoxes)
            {
                if (textBox.BackColor == Color.Red)
                {
                    return true;
                }
            }
            if (textBox_NotWorkTimeLength.BackColor == Color.Red)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// “取消”按钮事件响应
        /// </summary>
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 选择“跟随源”时，提示
        /// </summary>
        private void comboBox_ShowContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the shown text, not the index, with the second entry.
            if (comboBox_ShowContent.Text == dataWithRource[1])
            {
                label_Notice.Visible = true;
            }
            else
            {
                label_Notice.Visible = false;
            }
        }

        #endregion

        #endregion

        #region === 界面UI ===
        /// <summary>
        /// 必要的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_Ligntness;
        private Label lab_LengthOfTime;
        private Label label_NotWorkTimeLength;
        private Label label_GreatThan;
        private Label label1;
        private ComboBox comboBox_ShowContent;
        private TextBox textBox_NotWorkTimeLength;
        private Label label_Day;
        /// <summary>
        /// Drawing surface for DehumidificationStrategySet_Paint; the time and brightness boxes are
        /// placed over it.
        /// </summary>
        private PictureBox pictureBox1;
        /// <summary>
        /// The designer gives each time and brightness box a Tag from "0" upward, which
        /// CheckTimeTextBoxes uses as its index, so Tags must match list order.
        /// </summary>
        private TextBox textBox_Bright0;
        private TextBox textBox_Time5;
        private TextBox textBox_Time0;
        private TextBox textBox_Time1;
        private TextBox textBox_Time2;
        private TextBox textBox_Time3;
        private TextBox textBox_Time4;
        private TextBox textBox_Bright1;
        private TextBox textBox_Bright2;
        private TextBox textBox_Bright3;
        private TextBox textBox_Bright4;
        /// <summary>
        /// Its Enabled state is rewritten by every validation and by the OK handler.
        /// </summary>
        private CrystalButton crystalButton_ok;
        private CrystalButton crystalButton_cancel;
        /// <summary>
        /// Visible only while the follow-source entry is selected.
        /// </summary>
        private Label label_Notice;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
               

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Ligntness = new System.Windows.Forms.Label();
            this.lab_LengthOfTime = new System.Windows.Forms.Label();
            this.label_NotWorkTimeLength = new System.Windows.Forms.Label();
            this.label_GreatThan = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_ShowContent = new System.Windows.Forms.ComboBox();
            this.textBox_NotWorkTimeLength = new System.Windows.Forms.TextBox();
            this.label_Day = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox_Bright0 = new System.Windows.Forms.TextBox();
            this.textBox_Time5 = new System.Windows.Forms.TextBox();
            this.textBox_Time0 = new System.Windows.Forms.TextBox();
            this.textBox_Time1 = new System.Windows.Forms.TextBox();
            this.textBox_Time2 = new System.Windows.Forms.TextBox();
            this.textBox_Time3 = new System.Windows.Forms.TextBox();
            this.textBox_Time4 = new System.Windows.Forms.TextBox();
            this.textBox_Bright1 = new System.Windows.Forms.TextBox();
            this.textBox_Bright2 = new System.Windows.Forms.TextBox();
            this.textBox_Bright3 = new System.Windows.Forms.TextBox();
            this.textBox_Bright4 = new System.Windows.Forms.TextBox();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.label_Notice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Ligntness
            // 
            this.label_Ligntness.AutoEllipsis = true;
            this.label_Ligntness.Location = new System.Drawing.Point(35, 35);
            this.label_Ligntness.Name = "label_Ligntness";
            this.label_Ligntness.Size = new System.Drawing.Size(59, 12);
            this.label_Ligntness.TabIndex = 4;
            this.label_Ligntness.Text = "亮度(%)：";
            // 
            // lab_LengthOfTime
            // 
            this.lab_LengthOfTime.AutoEllipsis = true;
            this.lab_LengthOfTime.Location = new System.Drawing.Point(23, 74);
            this.lab_LengthOfTime.Name = "lab_LengthOfTime";
            this.lab_LengthOfTime.Size = new System.Drawing.Size(72, 12);
            this.lab_LengthOfTime.TabIndex = 5;
            this.lab_LengthOfTime.Text = "时长(min)：";
            // 
            // label_NotWorkTimeLength
            // 
            this.label_NotWorkTimeLength.AutoEllipsis = true;
            this.label_NotWorkTimeLength.Location = new System.Drawing.Point(18, 124);
            this.label_NotWorkTimeLength.Name = "label_NotWorkTimeLength";
            this.label_NotWorkTimeLength.Size = new System.Drawing.Size(77, 12);
            this.label_NotWorkTimeLength.TabIndex = 6;
            this.label_NotWorkTimeLength.Text = "未工作时长：";
            // 
            // label_GreatThan
            // 
            this.label_GreatThan.AutoSize = true;
            this.label_GreatThan.Location = new System.Drawing.Point(101, 124);
            this.label_GreatThan.Name = "label_GreatThan";
            this.label_GreatThan.Size = new System.Drawing.Size(17, 12);
            this.label_GreatThan.TabIndex = 7;
            this.label_GreatThan.Text = "≥";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(30, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "显示内容：";
            // 
            // comboBox_ShowContent
            // 
            this.comboBox_ShowContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShowContent.FormattingEnabled = true;
            this.comboBox_ShowContent.Location = new System.Drawing.Point(101, 161);
            this.comboBox_ShowContent.Name = "comboBox_ShowContent";
            this.comboBox_ShowContent.Size = new System.Drawing.Size(79, 20);
            this.comboBox_ShowContent.TabIndex = 9;
            this.comboBox_ShowContent.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShowContent_SelectedIndexChanged);
            // 
            // textBox_NotWorkTimeLength
            // 
            this.textBox_NotWorkTimeLength.Location = new System.Drawing.Point(122, 120);
            this.textBox_NotWorkTimeLength.Name = "textBox_NotWorkTimeLength";
            this.textBox_NotWorkTimeLength.Size = new System.Drawing.Size(40, 21);
            this.textBox_NotWorkTimeLength.TabIndex = 10;
            // 
            // label_Day
            // 
            this.label_Day.AutoSize = true;
            this.label_Day.Location = new System.Drawing.Point(165, 124);
            this.label_Day.Name = "label_Day";
            this.label_Day.Size = new System.Drawing.Size(17, 12);
            this.label_Day.TabIndex = 11;
            this.label_Day.Text = "天";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(120, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(315, 60);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // textBox_Bright0
            // 
            this.textBox_Bright0.Location = new System.Drawing.Point(133, 32);
            this.textBox_Bright0.Name = "textBox_Bright0";
            this.textBox_Bright0.Size = new System.Drawing.Size(39, 21);
            this.textBox_Bright0.TabIndex = 24;
            this.textBox_Bright0.Tag = "0";
            // 
            // textBox_Time5
            // 
            this.textBox_Time5.Location = new System.Drawing.Point(396, 71);
            this.textBox_Time5.Name = "textBox_Time5";
            this.textBox_Time5.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time5.TabIndex = 25;
            this.textBox_Time5.Tag = "5";
            this.textBox_Time5.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Time0
            // 
            this.textBox_Time0.Location = new System.Drawing.Point(101, 71);
            this.textBox_Time0.Name = "textBox_Time0";
            this.textBox_Time0.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time0.TabIndex = 26;
            this.textBox_Time0.Tag = "0";
            this.textBox_Time0.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Time1
            // 
            this.textBox_Time1.Location = new System.Drawing.Point(160, 71);
            this.textBox_Time1.Name = "textBox_Time1";
            this.textBox_Time1.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time1.TabIndex = 27;
            this.textBox_Time1.Tag = "1";
            this.textBox_Time1.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Time2
            // 
            this.textBox_Time2.Location = new System.Drawing.Point(219, 71);
            this.textBox_Time2.Name = "textBox_Time2";
            this.textBox_Time2.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time2.TabIndex = 28;
            this.textBox_Time2.Tag = "2";
            this.textBox_Time2.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Time3
            // 
            this.textBox_Time3.Location = new System.Drawing.Point(278, 71);
            this.textBox_Time3.Name = "textBox_Time3";
            this.textBox_Time3.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time3.TabIndex = 29;
            this.textBox_Time3.Tag = "3";
            this.textBox_Time3.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Time4
            // 
            this.textBox_Time4.Location = new System.Drawing.Point(337, 71);
            this.textBox_Time4.Name = "textBox_Time4";
            this.textBox_Time4.Size = new System.Drawing.Size(39, 21);
            this.textBox_Time4.TabIndex = 30;
            this.textBox_Time4.Tag = "4";
            this.textBox_Time4.TextChanged += new System.EventHandler(this.TimeTextBox_TextChanged);
            // 
            // textBox_Bright1
            // 
            this.textBox_Bright1.Location = new System.Drawing.Point(191, 32);
            this.textBox_Bright1.Name = "textBox_Bright1";
            this.textBox_Bright1.Size = new System.Drawing.Size(39, 21);
            this.textBox_Bright1.TabIndex = 31;
            this.textBox_Bright1.Tag = "1";
            // 
            // textBox_Bright2
            // 
            this.textBox_Bright2.Location = new System.Drawing.Point(249, 32);
            this.textBox_Bright2.Name = "textBox_Bright2";
            this.textBox_Bright2.Size = new System.Drawing.Size(39, 21);
            this.textBox_Bright2.TabIndex = 32;
            this.textBox_Bright2.Tag = "2";
            // 
            // textBox_Bright3
            // 
            this.textBox_Bright3.Location = new System.Drawing.Point(307, 32);
            this.textBox_Bright3.Name = "textBox_Bright3";
            this.textBox_Bright3.Size = new System.Drawing.Size(39, 21);
            this.textBox_Bright3.TabIndex = 33;
            this.textBox_Bright3.Tag = "3";
            // 
            // textBox_Bright4
            // 
            this.textBox_Bright4.Location = new System.Drawing.Point(365, 32);
            this.textBox_Bright4.Name = "textBox_Bright4";
            this.textBox_Bright4.Size = new System.Drawing.Size(39, 21);
            this.textBox_Bright4.TabIndex = 34;
            this.textBox_Bright4.Tag = "4";
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(192)));
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.crystalButton_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(219, 215);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_ok.TabIndex = 35;
            this.crystalButton_ok.Text = "确认";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(192)));
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(192)), ((byte)(0)));
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(345, 215);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(90, 30);
            this.crystalButton_cancel.TabIndex = 36;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // label_Notice
            // 
            this.label_Notice.AutoEllipsis = true;
            this.label_Notice.Location = new System.Drawing.Point(101, 184);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(357, 16);
            this.label_Notice.TabIndex = 37;
            this.label_Notice.Text = "注意：选择“跟随源”时，若除湿过程中源缺失，会兜底显示白屏";
            // 
            // Frm_DehumidificationStrategySet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(487, 266);
            this.Controls.Add(this.label_Notice);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.Controls.Add(this.textBox_Bright4);
            this.Controls.Add(this.textBox_Bright3);
            this.Controls.Add(this.textBox_Bright2);
            this.Controls.Add(this.textBox_Bright1);
            this.Controls.Add(this.textBox_Time4);
            this.Controls.Add(this.textBox_Time3);
            this.Controls.Add(this.textBox_Time2);
            this.Controls.Add(this.textBox_Time1);
            this.Controls.Add(this.textBox_Time0);
            this.Controls.Add(this.textBox_Time5);
            this.Controls.Add(this.textBox_Bright0);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_Day);
            this.Controls.Add(this.textBox_NotWorkTimeLength);
            this.Controls.Add(this.comboBox_ShowContent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_GreatThan);
            this.Controls.Add(this.label_NotWorkTimeLength);
            this.Controls.Add(this.lab_LengthOfTime);
            this.Controls.Add(this.label_Ligntness);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DehumidificationStrategySet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "除湿策略设置";
            this.Load += new System.EventHandler(this.DehumidificationStrategySet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
