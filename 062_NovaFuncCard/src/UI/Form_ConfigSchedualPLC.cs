using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 编辑自定义电源跳线表：选电源路、星期几和开/关时间后添加，选中列表项可删除。
    /// 确定后 PowerCustomSchedualInfo 为编辑后的表。
    /// </summary>
    public class Form_ConfigSchedualPLC : Form
    {
        private PowerCustomOperInfo _schedualInfo = new PowerCustomOperInfo();

        /// <summary>
        /// 编辑后的跳线表
        /// </summary>
        public PowerCustomOperInfo PowerCustomSchedualInfo
        {
            get { return _schedualInfo; }
        }

        public Form_ConfigSchedualPLC()
        {
            InitializeComponent();
            comboBox_Day.Items.AddRange(StaticValueInfo.WeekDay);
            comboBox_Day.SelectedIndex = 0;
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
        }

        /// <summary>
        /// 载入要编辑的跳线表（复制一份）和各路备注
        /// </summary>
        public void UpdatePLCCustomInfo(PowerCustomOperInfo operInfo, PowerNoteInfo noteInfo)
        {
            _schedualInfo = (PowerCustomOperInfo)operInfo.Clone();
            comboBox_Way.Items.Clear();
            for (int i = 0; i < StaticValueInfo.POWERCNT; i++)
            {
                string note = (noteInfo != null && noteInfo.WayNote != null && i < noteInfo.WayNote.Length) ? noteInfo.WayNote[i] : "";
                comboBox_Way.Items.Add(StaticValueInfo.WayName + (i + 1).ToString() + (string.IsNullOrEmpty(note) ? "" : "(" + note + ")"));
            }
            comboBox_Way.SelectedIndex = 0;
            UpdateList();
        }

        private void UpdateList()
        {
            listView_Schedual.Items.Clear();
            foreach (PowerWayOperInfo way in _schedualInfo.WayOperInfList)
            {
                foreach (DayOperInfo day in way.DayOperList)
                {
                    ListViewItem item = new ListViewItem(new string[] { (way.WayIndex + 1).ToString(), StaticValueInfo.WeekDay[(int)day.weekDay],
                        day.dtOpenTime.ToLongTimeString(), day.dtCloseTime.ToLongTimeString() });
                    item.Tag = new object[] { way, day };
                    listView_Schedual.Items.Add(item);
                }
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            int wayIndex = comboBox_Way.SelectedIndex;
            PowerWayOperInfo way = _schedualInfo.WayOperInfList.Find(w => w.WayIndex == wayIndex);
            if (way == null)
            {
                way = new PowerWayOperInfo();
                way.WayIndex = wayIndex;
                _schedualInfo.WayOperInfList.Add(way);
            }
            DayOperInfo day = new DayOperInfo();
            day.weekDay = (DayOfWeek)comboBox_Day.SelectedIndex;
            day.dtOpenTime = dateTimePicker_Open.Value;
            day.dtCloseTime = dateTimePicker_Close.Value;
            way.DayOperList.Add(day);
            UpdateList();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView_Schedual.SelectedItems)
            {
                object[] tag = (object[])item.Tag;
                ((PowerWayOperInfo)tag[0]).DayOperList.Remove((DayOperInfo)tag[1]);
            }
            _schedualInfo.WayOperInfList.RemoveAll(w => w.DayOperList.Count == 0);
            UpdateList();
        }

        private void InitializeComponent()
        {
            this.comboBox_Way = new ComboBox();
            this.comboBox_Day = new ComboBox();
            this.dateTimePicker_Open = new DateTimePicker();
            this.dateTimePicker_Close = new DateTimePicker();
            this.button_Add = new Button();
            this.button_Delete = new Button();
            this.listView_Schedual = new ListView();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            this.comboBox_Way.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Way.Location = new Point(12, 12);
            this.comboBox_Way.Name = "comboBox_Way";
            this.comboBox_Way.Size = new Size(150, 20);
            this.comboBox_Day.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Day.Location = new Point(170, 12);
            this.comboBox_Day.Name = "comboBox_Day";
            this.comboBox_Day.Size = new Size(80, 20);
            this.dateTimePicker_Open.Format = DateTimePickerFormat.Time;
            this.dateTimePicker_Open.ShowUpDown = true;
            this.dateTimePicker_Open.Location = new Point(258, 12);
            this.dateTimePicker_Open.Name = "dateTimePicker_Open";
            this.dateTimePicker_Open.Size = new Size(90, 21);
            this.dateTimePicker_Close.Format = DateTimePickerFormat.Time;
            this.dateTimePicker_Close.ShowUpDown = true;
            this.dateTimePicker_Close.Location = new Point(356, 12);
            this.dateTimePicker_Close.Name = "dateTimePicker_Close";
            this.dateTimePicker_Close.Size = new Size(90, 21);
            this.button_Add.Location = new Point(454, 10);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new Size(60, 25);
            this.button_Add.Text = "添加";
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            this.button_Delete.Location = new Point(520, 10);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(60, 25);
            this.button_Delete.Text = "删除";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.listView_Schedual.FullRowSelect = true;
            this.listView_Schedual.View = View.Details;
            this.listView_Schedual.Columns.Add("电源路数", 100);
            this.listView_Schedual.Columns.Add("星期", 100);
            this.listView_Schedual.Columns.Add("开启时间", 120);
            this.listView_Schedual.Columns.Add("关闭时间", 120);
            this.listView_Schedual.Location = new Point(12, 44);
            this.listView_Schedual.Name = "listView_Schedual";
            this.listView_Schedual.Size = new Size(568, 260);
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Location = new Point(424, 312);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.Location = new Point(505, 312);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new Size(592, 349);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { comboBox_Way, comboBox_Day, dateTimePicker_Open, dateTimePicker_Close, button_Add, button_Delete, listView_Schedual, button_OK, button_Cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ConfigSchedualPLC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自定义跳线表";
            this.ResumeLayout(false);
        }

        private ComboBox comboBox_Way;
        private ComboBox comboBox_Day;
        private DateTimePicker dateTimePicker_Open;
        private DateTimePicker dateTimePicker_Close;
        private Button button_Add;
        private Button button_Delete;
        private ListView listView_Schedual;
        private Button button_OK;
        private Button button_Cancel;
    }
}
