using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 发送卡页：the sending-card tab of Form_LEDScreenConfig. The tree holds only the state the
    /// form hands it and the calls the form makes after a return to factory settings.
    /// </summary>
    public class UC_SendCard : UserControl
    {
        public bool CanProccessChangedEvent { get; set; }

        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }

        /// <summary>
        /// 冗余信息已发送到硬件，等待固化
        /// </summary>
        public bool IsSentReduInfo { get; set; }

        public ProRudeSetType ProRudeSetTypes { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public string SelectedPortName { get; set; }

        public string SenderFrame { get; set; }

        public SenderProperty SenderProp { get; set; }

        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }

        public Dictionary<byte, bool> SenderSerdesPortInfoDic { get; set; }

        /// <summary>
        /// 返回出厂设置已被硬件接受：the page's sender values no longer match the hardware
        /// until they are read again, and nothing is waiting to be saved.
        /// </summary>
        public void SetReturnFactory()
        {
            IsSentReduInfo = false;
        }

        /// <summary>
        /// 清除冗余信息：the hardware redundancy data was cleared, so the page's list is emptied.
        /// </summary>
        public void ClearReduInfo()
        {
            if (SenderReduInfoList != null)
            {
                SenderReduInfoList.Clear();
            }
            IsSentReduInfo = false;
        }

        /// <summary>
        /// 刷新音频界面：redraws the page when it is shown again.
        /// </summary>
        public void AudioUIRefresh()
        {
            Refresh();
        }
    }
}
