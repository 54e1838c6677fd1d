using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.FtpDeviceUpdate;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线升级进度窗: 按加入顺序逐个启动设备升级并轮询升级状态, 全部结束(或任一失败)后关闭并通知父窗体.
    /// </summary>
    public class Frm_Uploading : Form
    {
        public delegate void childclose();

        public event childclose closefather;

        private readonly List<UpgradeTaskInfo> _tasks = new List<UpgradeTaskInfo>();
        private readonly IFtpUpdate _ftpUpdate = new FtpUpdateHelper();
        private readonly Label _label = new Label();
        private readonly PictureBox _icon = new PictureBox();
        private readonly Label _tips = new Label();

        public Frm_Uploading()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new Size(360, 120);
            _icon.SetBounds(20, 20, 32, 32);
            _icon.SizeMode = PictureBoxSizeMode.StretchImage;
            _label.SetBounds(60, 20, 280, 40);
            _tips.SetBounds(20, 70, 320, 40);
            Controls.Add(_icon);
            Controls.Add(_label);
            Controls.Add(_tips);
            Shown += (s, e) => Task.Factory.StartNew(RunTasks);
        }

        /// <summary>
        /// 是否显示"升级中请勿断电"一类的提示行
        /// </summary>
        public bool ShowTips
        {
            get { return _tips.Visible; }
            set { _tips.Visible = value; }
        }

        public void AddUpgradeTask(UpgradeTaskInfo task)
        {
            _tasks.Add(task);
        }

        public void setLableTextAndIcon(string text, Image icon)
        {
            _label.Text = text;
            _icon.Image = icon;
        }

        private void RunTasks()
        {
            foreach (UpgradeTaskInfo task in _tasks)
            {
                SystemLogCtrl.Info(string.Format("在线升级：开始升级 {0} -> {1}", task.curCardSn, task.targetVersion));
                if (!RunTask(task))
                {
                    SystemLogCtrl.Error(string.Format("在线升级：升级失败 {0}", task.filePath));
                    break;
                }
            }
            BeginInvoke(new Action(() =>
            {
                Close();
                closefather?.Invoke();
            }));
        }

        /// <summary>
        /// 启动一个升级并每秒查询状态, 进度到100为成功; 设备报错或无应答为失败.
        /// </summary>
        private bool RunTask(UpgradeTaskInfo task)
        {
            bool? started = null;
            _ftpUpdate.StartUpdate(task.curCardSn, new TaskJson(), r => started = true, r => started = false);
            if (!WaitFor(() => started.HasValue) || started != true)
            {
                return false;
            }
            while (true)
            {
                ResultInfo<UpdateState> state = null;
                bool failed = false;
                _ftpUpdate.GetUpdateState(task.curCardSn, new GetProgressData(), r => state = r, r => failed = true);
                if (!WaitFor(() => state != null || failed) || failed || state.t == null)
                {
                    return false;
                }
                if (state.t.progress >= 100)
                {
                    return true;
                }
                Thread.Sleep(1000);
            }
        }

        private static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Thread.Sleep(100);
            }
            return done();
        }
    }
}
