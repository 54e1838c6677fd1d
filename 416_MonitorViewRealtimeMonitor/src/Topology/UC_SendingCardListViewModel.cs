/*
 * Holds the list of sending-card controls; the collection starts empty, item changes are announced
 * by ObservableCollection, and replacing the whole collection goes through SetProperty.
 */
using Monitor.View.Utilities.ViewMode;
using System.Collections.ObjectModel;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_SendingCardListViewModel:ViewModelBase
    {
        private ObservableCollection<UC_SendingCard> _SendingCard = new ObservableCollection<UC_SendingCard>();
        /// <summary>
        /// 发送卡集合
        /// </summary>
        public ObservableCollection<UC_SendingCard> SendingCard
        {
            get { return _SendingCard; }
            set
            {
                SetProperty(ref _SendingCard, value);
            }
        }

    }
}
