using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.CloudServerManager.Service;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 云端匹配到接收卡固件时的提示框: 列出固件包, "立即升级"时把第一个固件包下载到本地固件目录,
    /// 之后由调用方按UpdateFramewareName升级.
    /// </summary>
    public class Form_UpdateFirmware : Form
    {
        /// <summary>
        /// 云端固件包的下载目录
        /// </summary>
        public static readonly string FirmwareFolder = Path.Combine(Application.StartupPath, "CloudFirmware");

        private readonly CloudFirmwareInfo _firmwareInfo;
        private readonly ListBox _files = new ListBox();

        public Form_UpdateFirmware(CloudFirmwareInfo firmwareInfo, ILCTServerBaseProxy serverProxy, string selectedPortName, bool isFromLinux = false, bool isFromcloud = false)
        {
            _firmwareInfo = firmwareInfo;
            ServerProxy = serverProxy;
            SelectedPortName = selectedPortName;
            IsFromLinux = isFromLinux;
            IsFromCloud = isFromcloud;
            Name = "Form_UpdateFirmware";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(380, 220);
            _files.SetBounds(10, 10, 360, 160);
            if (firmwareInfo != null && firmwareInfo.UpgradeFileInfo != null)
            {
                _files.Items.AddRange(firmwareInfo.UpgradeFileInfo.Select(f => (object)f.FileName).ToArray());
            }
            Button update = new Button { Name = "crystalButton_UpdateNow", Text = "Update", Location = new Point(110, 180), Size = new Size(75, 28) };
            Button later = new Button { Name = "crystalButton_Later", Text = "Later", DialogResult = DialogResult.Cancel, Location = new Point(195, 180), Size = new Size(75, 28) };
            update.Click += Update_Click;
            Controls.Add(_files);
            Controls.Add(update);
            Controls.Add(later);
            CancelButton = later;
        }

        public ILCTServerBaseProxy ServerProxy { get; }

        public string SelectedPortName { get; }

        public bool IsFromLinux { get; }

        /// <summary>
        /// 由云端固件检查打开(有父窗体时)
        /// </summary>
        public bool IsFromCloud { get; }

        /// <summary>
        /// 用户选择立即升级且固件包已下载
        /// </summary>
        public bool IsUpdateNow { get; private set; }

        /// <summary>
        /// 已下载的固件包的本地路径
        /// </summary>
        public string UpdateFramewareName { get; private set; }

        private void Update_Click(object sender, EventArgs e)
        {
            CloudFirmwareList file = _firmwareInfo == null || _firmwareInfo.UpgradeFileInfo == null ? null : _firmwareInfo.UpgradeFileInfo.FirstOrDefault();
            if (file == null)
            {
                return;
            }
            CloudServerConfigNew config = CloudServerConfigManager.ReadCloudServerConfigInfoNew(Application.StartupPath + "\\config\\CloudServerConfigNew.xml");
            if (!new RcfgxManagerService(config).DownLoadFirmware(file.FilePath, FirmwareFolder))
            {
                SystemLogCtrl.Error("Form_UpdateFirmware: 固件包下载失败 " + file.FilePath);
                DialogResult = DialogResult.Cancel;
                return;
            }
            UpdateFramewareName = Path.Combine(FirmwareFolder, Path.GetFileName(new Uri(file.FilePath).LocalPath));
            IsUpdateNow = true;
            DialogResult = DialogResult.OK;
        }
    }
}
