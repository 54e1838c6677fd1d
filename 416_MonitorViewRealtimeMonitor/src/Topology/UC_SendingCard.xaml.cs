/*
 * On hover over an image, this control shows a popup listing the backup entries tied to its sender
 * index. It creates its own UC_SendingCardViewModel. Image_MouseEnter reads ShowBackup,
 * BackupDevice and SenderIndex from it, filters the entries with GetCurSenderRudeList, and fills a
 * fresh PopupControl. Image_MouseLeave closes the popup whatever its state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Monitor.View.DataConvert;
using Monitor.BLL.Common;
using Monitor.View.RealtimeMonitor.Control;
using Monitor.Ioc;
using Monitor.BLL.Service;

using Monitor.View.Mode;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// UC_SendingCard.xaml 的交互逻辑
    /// </summary>
    public partial class UC_SendingCard : UserControl
    {
        public UC_SendingCard()
        {
            InitializeComponent();
            // The panel and Image_MouseEnter cast the DataContext to UC_SendingCardViewModel; nothing set it.
            DataContext = new UC_SendingCardViewModel();
        }
        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            // This is a direct cast, so if a parent or binding replaces the DataContext with
            // another type, it throws InvalidCastException instead of skipping.
            UC_SendingCardViewModel mode = (UC_SendingCardViewModel)this.DataContext;
            if (mode.ShowBackup)
            {
                    // A new PopupControl is built on every hover while ShowBackup is true, even
                    // when no entry matches and it is never shown.
                    PopupControl pop = new PopupControl();
                    PopupControlViewMode dcMode = (PopupControlViewMode)pop.DataContext;
                    if (mode.BackupDevice != null)
                    {
                    List<SenderRudeInfo> rudesList = GetCurSenderRudeList(mode.BackupDevice, mode.SenderIndex);
                    // Opens only when some backup entry's master is this sender, and SetPopPorts
                    // gets only those entries.
                    if (rudesList?.Count > 0)
                    {
                        dcMode.PopPorts = dcMode.SetPopPorts(rudesList);
                        popup.Child = pop;
                        popup.IsOpen = true;
                    }
                }
                
            }

        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            // This closes without checking whether MouseEnter opened anything, so leaving behaves
            // the same whether or not a popup was shown.
            this.popup.IsOpen = false;
        }

        /// <summary>
        /// FindAll returns a new list, empty when nothing matches; for example, entries with
        /// MasterSenderIndex 0, 1, 1 and senderIndex 1 yield the two index-1 entries.
        /// </summary>
        private List<SenderRudeInfo> GetCurSenderRudeList(List<SenderRudeInfo> rudeList, int senderIndex)
        {
            return rudeList.FindAll(d => d.MasterSenderIndex == senderIndex);
        }
    }
}
