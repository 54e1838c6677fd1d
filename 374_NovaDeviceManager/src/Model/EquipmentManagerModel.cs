/*
 * Holds the page state of the device list and the controller selection for the device manager
 * window. Paging runs through NowIndex: setting it rebuilds BindList as one page of
 * EquipmentModelList, and that refreshes the PageDes text. PageCountIndex and PageCount both end
 * by resetting NowIndex to 1. Connected controllers are kept twice: as ComboBoxItems in
 * DeviceManagerWindow.Instance.ControllerListCombox and as models in _connectionDeviceList. The
 * add, set and remove methods keep both in the same order, so one index serves both. Each item's
 * Tag holds the model's Info, which is how a selected item is mapped back to its model.
 */
using GalaSoft.MvvmLight;
using Nova.DeviceManager.MVVM;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.Lct.Framework.Common.Helper;
using BRARARIO.ControllerMode.NetWork;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerNetworkLayer;
using Singleton;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Nova.DeviceManager.Model
{
    /// <summary>
    /// 设备管理列表
    /// </summary>
    public class EquipmentManagerModel : ObservableObject
    {
        /// <summary>
        /// Current page slice of EquipmentModelList, rebuilt by the NowIndex setter and exposed
        /// through BindList for binding.
        /// </summary>
        private PagedList<EquipmentUIModel> _bindList;
        public PagedList<EquipmentUIModel> BindList
        {
            get { return _bindList; }
            set
            {
                _bindList = value;
                RaisePropertyChanged("BindList");
                // PageDes reads NowIndex, PageCount and the full list rather than the new page, so
                // it must be set after those values change. Example: NowIndex 2, PageCount 15 and
                // 40 devices give (2-1)*15+1 = 16 and Min(40, 30) = 30, i.e. 第16-30条 / 共40条. On
                // page 3, Min caps the end at 40.
                PageDes = string.Format("第{0}-{1}条 / 共{2}条", (NowIndex - 1) * PageCount + 1, Math.Min(EquipmentModelList.Count, NowIndex * PageCount), EquipmentModelList.Count);
            }
        }
        
        /// <summary>
        /// One-based page number; starts at 1.
        /// </summary>
        private int _nowIndex = 1;
        /// <summary>
        /// 当前页
        /// </summary>
        public int NowIndex
        {
            get { return _nowIndex; }
            set
            {
                // The field is stored before BindList is rebuilt because the BindList setter reads
                // NowIndex to build PageDes.
                _nowIndex = value;
                if (EquipmentModelList != null)
                {
                    // PagedList receives a zero-based page index, hence value - 1, and the current
                    // page size from _pageCount.
                    BindList = new PagedList<EquipmentUIModel>(EquipmentModelList, value - 1, _pageCount, 100);
                    // A new pagination footer is created only the first time, or when the page
                    // total changes, such as after a page size change; otherwise the existing
                    // control is kept.
                    if (_pageControl == null || _pageControl.Pages != _bindList.pages)
                    {
                        PageControl = new NovaPagination() { Pages = BindList.pages };
                        // The footer's CurrentPage is bound two-way back to NowIndex. Clicking a
                        // page in the footer re-enters this setter, which rebuilds BindList for
                        // that page.
                        Binding bind = new Binding("NowIndex");
                        bind.Source = this;
                        bind.Mode = BindingMode.TwoWay;
                        PageControl.SetBinding(NovaPagination.CurrentPageProperty, bind);
                    }
                }
                RaisePropertyChanged("NowIndex");
            }
        }
        
        /// <summary>
        /// Rows per page; 15 matches the first PageCountList entry, which PageCountIndex 0 selects.
        /// </summary>
        private int _pageCount = 15;
        /// <summary>
        /// 当前页数量
        /// </summary>
        public int PageCount
        {
            get { return _pageCount; }
            set
            {
                // Zero or negative sizes are ignored, so _pageCount stays positive.
                if (value <= 0)
                {
                    return;
                }
                _pageCount = value;
                // Going back to page 1 keeps the page number from pointing past the end when pages
                // get larger. For 40 devices, moving from page 3 at 15 per page to 30 per page
                // leaves only 2 pages.
                NowIndex = 1;
                RaisePropertyChanged("PageCount");
            }
        }
        
        /// <summary>
        /// Key is the page size applied to PageCount; DispalyName is the label shown in the
        /// drop-down.
        /// </summary>
        private ObservableCollection<KeyAndValue> _PageCountList = new ObservableCollection<KeyAndValue>
        {
            new KeyAndValue(){Key=15,DispalyName="15条/页"},
            new KeyAndValue(){Key=20,DispalyName="20条/页"},
            new KeyAndValue(){Key=30,DispalyName="30条/页"},
            new KeyAndValue(){Key=40,DispalyName="40条/页"},
        };
        /// <summary>
        /// 下拉选项可选的每页数量
        /// </summary>
        public ObservableCollection<KeyAndValue> PageCountList
        {
            get { return _PageCountList; }
            set { _PageCountList = value; RaisePropertyChanged("PageCountList"); }
        }
        
        private int _pageCountIndex;
        /// <summary>
        /// 已选的每页显示数量
        /// </summary>
        public int PageCountIndex
        {
            get { return _pageCountIndex; }
            set
            {
                _pageCountIndex = value;
                RaisePropertyChanged("PageCountIndex");
                // value is used as a position in _PageCountList, so it must lie between 0 and
                // Count - 1 or the indexer throws. For example, 2 selects Key 30, which sets
                // PageCount and sends the view back to page 1.
                PageCount = _PageCountList[value].Key;
            }
        }
        
        private string _PageDes;
        /// <summary>
        /// 分页描述
        /// </summary>
        public string PageDes
        {
            get { return _PageDes; }
            set { _PageDes = value; RaisePropertyChanged("PageDes"); }
        }
        
        private NovaPagination _pageControl;
        /// <summary>
        /// 分页页脚
        /// </summary>
        public NovaPagination PageControl
        {
            get { return _pageControl; }
            set { _pageControl = value; RaisePropertyChanged("PageControl"); }
        }

        /// <summary>
        /// 屏
        /// </summary>
        private ObservableCollection<EquipmentUIModel> _equipmentModelList = null;
        /// <summary>
        /// 屏模型
        /// </summary>
        public ObservableCollection<EquipmentUIModel> EquipmentModelList
        {
            // Created lazily, so reading this never yields null, even after
            // ClearConnectionDeviceList sets it to null. The setter does not rebuild BindList, so
            // the page is refreshed through NowIndex or ResetPageControlIndex.
            get
            {
                if (_equipmentModelList == null)
                    _equipmentModelList = new ObservableCollection<EquipmentUIModel>();
                return _equipmentModelList;
            }
            set
            {
                _equipmentModelList = value;
                RaisePropertyChanged("EquipmentModelList");
            }
        }

        /// <summary>
        /// 连接设备集合
        /// </summary>
        private List<ConnectionDeviceUIModel> _connectionDeviceList = new List<ConnectionDeviceUIModel>();
        /// <summary>
        /// 连接设备集合
        /// </summary>
        public List<ConnectionDeviceUIModel> ConnectionDeviceList
        {
            // There is no setter; the list object changes only through the methods below, which
            // keep it aligned with the combo box items.
            get
            {
                if (_connectionDeviceList == null)
                    _connectionDeviceList = new List<ConnectionDeviceUIModel>();
                return _connectionDeviceList;
            }
        }

        /// <summary>
        /// 添加连接设备
        /// </summary>
        /// <param name="connectionDeviceUiModel">连接设备模型</param>
        public void AddConnectionDevice(ConnectionDeviceUIModel connectionDeviceUiModel)
        {
            // Each combo box item shows the model's ToString text, which the remove methods use to
            // find it again. It carries Info in Tag for the lookup in
            // SelectConnectionDeviceUIModel.
            ComboBoxItem cbi = new ComboBoxItem();
            cbi.Content = connectionDeviceUiModel.ToString();
            cbi.Tag = connectionDeviceUiModel.Info;
            // A controller locked (Locked == 1) from an IP that is not one of this machine's IPv4
            // addresses is listed but cannot be picked.
            if (connectionDeviceUiModel.Locked == 1 && !NetWorkOperUtils.GetLocalIpV4List().Contains(connectionDeviceUiModel.LockedIp))
                cbi.IsEnabled = false;
            // Adding to the combo box and to the list in the same call keeps their positions
            // equal, which RemoveConnectionDevice, SetConnectionDevice and
            // FindConnectionDeviceUIModel depend on.
            DeviceManagerWindow.Instance.ControllerListCombox.Items.Add(cbi);
            _connectionDeviceList.Add(connectionDeviceUiModel);
        }

        /// <summary>
        /// 删除控制卡信息
        /// </summary>
        /// <param name="conlist"></param>
        /// <param name="selectedDevice"></param>
        public void RemoveConnDevice(List<XxControllerInfo> conlist,string selectedDevice)
        {
            // Entries to drop are gathered first and removed in a second loop, because removing
            // from _connectionDeviceList while enumerating it would throw.
            List<ConnectionDeviceUIModel> removeConlist = new List<ConnectionDeviceUIModel>();
            foreach (var item in _connectionDeviceList)
            {
                // Matching is by the device's Info against each controller's IP. A device is kept
                // while any current controller's IP equals its Info.
                if (conlist.Exists(r => item.Info == r.ControllerInfo.IpAddress) == false)
                {
                    removeConlist.Add(item);
                }
            }
            foreach (var item in removeConlist)
            {
                foreach (var i in DeviceManagerWindow.Instance.ControllerListCombox.Items)
                {
                    // Only the first combo box item whose content text equals the device's
                    // ToString text is removed.
                    if ((i as ComboBoxItem)?.Content?.ToString() == item.ToString())
                    {
                        DeviceManagerWindow.Instance.ControllerListCombox.Items.Remove(i);
                        break;
                    }
                }
                _connectionDeviceList.Remove(item);
            }
            // If a removed device's display text contains selectedDevice, the selection moves to
            // the first remaining item. When the box is empty, the selection is left as it is.
            if (removeConlist.Exists(r => r.ToString().Contains(selectedDevice)))
            {
                if (DeviceManagerWindow.Instance.ControllerListCombox.Items.Count > 0)
                {
                    DeviceManagerWindow.Instance.ControllerListCombox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// comBox控件改变load方法
        /// </summary>
        /// <param name="newDevice"></param>
        /// <param name="oldDevice"></param>
        public void ChangeDevice(string oldDevice, string newDevice)
        {
            List<ConnectionDeviceUIModel> removeConlist = new List<ConnectionDeviceUIModel>();
            // Items are matched by substring on each ComboBoxItem's ToString text. The item for
            // the device left behind becomes selectable again, and the newly chosen one is
            // disabled. The newDevice check runs second, so an item matching both ends up
            // disabled.
            foreach (ComboBoxItem i in DeviceManagerWindow.Instance.ControllerListCombox.Items)
            {
                if (i.ToString().Contains(oldDevice))
                {
                    i.IsEnabled = true;
                }
                if (i.ToString().Contains(newDevice))
                {
                    i.IsEnabled = false;
                }
 
            }
        }

        /// <summary>
        /// 移除连接设备
        /// </summary>
        /// <param name="connectionDeviceUiModel">连接设备模型</param>
        public void RemoveConnectionDevice(ConnectionDeviceUIModel connectionDeviceUiModel)
        {
            // This removes the combo box entry and the _connectionDeviceList element at the same
            // position, so the two lists stay in step. The break is required: it stops
            // enumeration after Remove.
            foreach (ComboBoxItem item in DeviceManagerWindow.Instance.ControllerListCombox.Items)
            {
                if (item.Content.ToString().Equals(connectionDeviceUiModel.ToString()))
                {
                    int index = DeviceManagerWindow.Instance.ControllerListCombox.Items.IndexOf(item);
                    DeviceManagerWindow.Instance.ControllerListCombox.Items.Remove(item);
                    // With the bounds check, an index beyond _connectionDeviceList removes only
                    // the combo box entry.
                    if (index >= 0 && index < _connectionDeviceList.Count)
                        _connectionDeviceList.RemoveAt(index);
                    break;
                }
            }
        }

        /// <summary>
        /// 清除连接设备
        /// </summary>
        public void ClearConnectionDeviceList()
        {
            // Empties the controller list, the device list and the combo box together;
            // EquipmentModelList is re-created empty on its next read.
            _connectionDeviceList.Clear();
            EquipmentModelList = null;
            DeviceManagerWindow.Instance.ControllerListCombox.Items.Clear();
        }

        /// <summary>
        /// 设置连接
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="connectionDeviceUiModel">连接设备模型</param>
        public void SetConnectionDevice(int index, ConnectionDeviceUIModel connectionDeviceUiModel)
        {
            // Replaces the entry at index in both the combo box and the list, keeping their
            // positions in step. Any exception, such as from an index outside either collection,
            // is caught and discarded. The new item is created enabled; lock state is not applied
            // here.
            try
            {
                ComboBoxItem cbi = new ComboBoxItem();
                cbi.Content = connectionDeviceUiModel.ToString();
                cbi.Tag = connectionDeviceUiModel.Info;
                DeviceManagerWindow.Instance.ControllerListCombox.Items[index] = cbi;
                _connectionDeviceList[index] = connectionDeviceUiModel;
            }
            catch
            { }

        }

        /// <summary>
        /// Written only by the setter; the getter ignores it and reads the combo box selection.
        /// </summary>
        private ConnectionDeviceUIModel _selectConnectionDeviceUIModel = null;
        /// <summary>
        /// 已选的连接设备
        /// </summary>
        public ConnectionDeviceUIModel SelectConnectionDeviceUIModel
        {
            get
            {
                // The model is looked up on every read: the selected item's Tag (the Info string)
                // is matched against _connectionDeviceList. The result is null when nothing is
                // selected or no model has that Info.
                var selectItem = (ComboBoxItem)DeviceManagerWindow.Instance.ControllerListCombox.SelectedItem;
                if (selectItem != null)
                {
                    string id = (string)selectItem.Tag;
                    foreach (var item in _connectionDeviceList)
                    {
                        if (item.Info == id)
                        {
                            return item;
                        }
                    }
                    return null;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                // Lock state is checked only if the device info service knows a device whose Ip
                // equals value.Info; otherwise selection goes ahead without that check.
                XxDeviceInfo xxDeviceInfoResponse =
                    NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList.Find(r => r.Ip.Equals(value.Info));
                if (xxDeviceInfoResponse != null)
                {
                    LockState lockState =
                        NormalSingleton<XxControllerInfoManagerService>.Instance.GetLockState(xxDeviceInfoResponse.Ip);
                    // A device locked from a non-local IP is refused: the setter returns without
                    // changing the field or the combo box.
                    if (lockState != null && lockState.Locked == 1 && !NetWorkOperUtils.GetLocalIpV4List().Contains(lockState.Ip))
                    {
                        return;
                    }
                }
                _selectConnectionDeviceUIModel = value;
                foreach (ComboBoxItem item in DeviceManagerWindow.Instance.ControllerListCombox.Items)
                {
                    string tag = (string)item.Tag;
                    if (tag == _selectConnectionDeviceUIModel?.Info)
                    {
                        // isSelectChanged is false only while SelectedItem is assigned and is set
                        // to true again afterward, so anything that reads it during the resulting
                        // selection change sees false.
                        DeviceManagerWindowViewModel.Instance.isSelectChanged = false;
                        DeviceManagerWindow.Instance.ControllerListCombox.SelectedItem = item;
                        DeviceManagerWindowViewModel.Instance.isSelectChanged = true;
                        // The selected item's enabled state follows the model's Locked flag: 1
                        // disables it, and any other value enables it.
                        if (_selectConnectionDeviceUIModel.Locked == 1)
                            item.IsEnabled = false;
                        else
                            item.IsEnabled = true;
                        break;
                    }
                }
                RaisePropertyChanged("SelectConnectionDeviceUIModel");
            }
        }

        /// <summary>
        /// 获取给定连接设备模型的索引
        /// </summary>
        /// <param name="info">连接信息</param>
        /// <returns>索引</returns>
        public int FindConnectionDeviceUIModel(string info)
        {
            // Linear search that returns the first index whose Info matches, or -1. Because the
            // list and the combo box share positions, the index also addresses the combo box item.
            for (int i = 0; i < ConnectionDeviceList.Count; i++)
            {
                if (ConnectionDeviceList[i].Info == info)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 重置分页到第1页，避免出现数据一致但是页码越界显示找不到的情况
        /// </summary>
        public void ResetPageControlIndex()
        {
            // Going through the NowIndex setter rebuilds BindList and PageDes for page 1, and may
            // replace the footer if the page total changed.
            NowIndex = 1;
        }
    }
}
