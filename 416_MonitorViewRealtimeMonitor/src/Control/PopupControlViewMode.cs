/*
 * Holds bindable data for a topology popup: a list of port pairs and two slot strings, each setter
 * passing its field and property name to the base class's SetProperty. SetPopPorts turns sender
 * records into port pairs with one-based labels and clears both slot strings. It returns the new
 * list without storing it, so the caller must assign it to PopPorts. Each pair loads its port and
 * arrow icons when created.
 */
using System;
using System.Collections.Generic;

using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System.Windows.Media.Imaging;

namespace Monitor.View.RealtimeMonitor.Control
{
    public class PopupControlViewMode : ViewModelBase
    {

        private List<PopPort> _popPorts;
        /// <summary>
        /// 所有拓扑Port列表
        /// </summary>
        public List<PopPort> PopPorts
        {
            get { return _popPorts; }
            set
            {
                this.SetProperty(ref _popPorts, value, "PopPorts");
            }
        }


        private String _masterCom;
        /// <summary>
        /// 主边slot
        /// </summary>
        public String MasterCom
        {
            get { return _masterCom; }
            set
            {
                this.SetProperty(ref _masterCom, value, "MasterCom");
            }
        }


        private String _backUpCom;
        /// <summary>
        /// 备边Slot
        /// </summary>
        public String BackUpCom
        {
            get { return _backUpCom; }
            set
            {
                this.SetProperty(ref _backUpCom, value, "BackUpCom");
            }
        }
        /// <summary>
        /// 构造
        /// </summary>
        public PopupControlViewMode()
        {

        }

        /// <summary>
        /// 根据SenderRudeInfo生成PopPort列表
        /// </summary>
        public List<PopPort> SetPopPorts(List<SenderRudeInfo> rudeList)
        {
            // Both slot strings are reset on every call, before the input is read, so a null
            // rudeList throws at the Count check after the reset.
            MasterCom = "";
            BackUpCom = "";
            List<PopPort> pps = new List<PopPort>();
            // Builds one PopPort per record, in input order; an empty input gives an empty list.
            for (int i = 0; i < rudeList.Count; i++)
            {
                PopPort pp = new PopPort();
                // The indexes are zero-based, and adding one gives display labels: MasterPortIndex
                // 0 becomes "1" and SlavePortIndex 3 becomes "4".
                pp.MastPortStr = (rudeList[i].MasterPortIndex + 1).ToString();
                pp.BackUpPortStr = (rudeList[i].SlavePortIndex + 1).ToString();
                pps.Add(pp);
            }
            // The list is not assigned to PopPorts here.
            return pps;
        }

    }


    /// <summary>
    /// 拓扑图端口
    /// </summary>
    public class PopPort
    {

        /// <summary>
        /// 主板端口
        /// </summary>
        public String MastPortStr { get; set; }

        /// <summary>
        /// 备板端口
        /// </summary>
        public String BackUpPortStr { get; set; }

        
        /// <summary>
        /// 端口图标
        /// </summary>
        public BitmapImage PortImageSource { get; set; }

        /// <summary>
        /// 连线中间箭头图片
        /// </summary>
        public BitmapImage ArrowImageSource { get; set; }
        /// <summary>
        /// 端口类
        /// </summary>
        public PopPort()
        {
            // The relative pack URIs resolve to resources in the Monitor.Styles assembly, and each
            // PopPort creates its own BitmapImage instances.
            PortImageSource = new BitmapImage(new Uri(@"/Monitor.Styles;component/Images/Screen/icon_net_gray.png", UriKind.Relative));
            ArrowImageSource = new BitmapImage(new Uri(@"/Monitor.Styles;component/Images/Topology/Arrow.png", UriKind.Relative));
        }
    }
}
