/*
 * View-model state for a device-management window, reached through a lazily created singleton,
 * covering two mutually exclusive connection modes (controller and direct connection), equipment
 * row selection, per-output-port grouping, and the enabled state of the brush and file-upload
 * buttons. Discovery callbacks clear per-scan refreshing flags, and the rebuild in OnScanCompleted
 * starts once the controller, direct-connection and Mars scans have all finished.
 * OnDiscoverNewControllerHandler merges newly found controllers into the connection device list on
 * the window's dispatcher. In controller mode, when no controller is selected, it also restores
 * the last selected one and builds the equipment rows for it.
 */
using System;
using GalaSoft.MvvmLight;
using ProtocalLibComomon;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Common.Params;
using System.Threading.Tasks;
using System.Windows;
using BRARARIO.ControllerMode;
using System.Windows.Controls;
using Nova.DeviceManager.Model;
using Common.Controls;
using BRARARIO.ControllerMode.Equipment;
using BRARARIO.ControllerMode.XxController;
using BRARARIO.ControllerMode.Enum;
using Common.Log;
using GalaSoft.MvvmLight.Command;
using BRARARIO.ControllerMode.Event;
using Common.Public;
using SyveTra.GigabitSystem.HardwareUpdate;
using ControllerParamOperate;
using ScanBoardAccessor;
using Singleton;
using Nova.Base.SplashToWPF;
using Controls.MessageBox;
using PropertyTypeEnum = Common.Params.ConstValue.PropertyTypeEnum;
using ReceiveCardTypeEnum = Common.Params.ConstValue.ReceiveCardTypeEnum;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Device;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.ApplicationCore;
using Newtonsoft.Json.Linq;
using LangStrResource;
using Nova.DMLayer.Object;
using Nova.SampleFrameWork.Cache;
using ProgramInfo;
using LiveCharts;
using Frame.CustomCommon;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 窗口视图类的逻辑封装
    /// </summary>
    public partial class DeviceManagerWindowViewModel : ViewModelBase
    {
        private bool authrized = false;
        public System.Action<bool, string> ReadCabinetFileReaultEvent;
        public bool Authrized
        {
            get
            {
                return authrized;
            }
            set
            {
                authrized = value;
                RaisePropertyChanged("Authrized");
            }
        }

        private int discoveryNum = 0;
        public int DiscoveryNum
        {
            get
            {
                return discoveryNum;
            }
            set
            {
                discoveryNum = value;
                RaisePropertyChanged("DiscoveryNum");
            }
        }



		private FilterDataGrid dataGrid = null;


		public EquipmentUIModel equipmentUIModel { get; set; }

		public void SetDataGrid(FilterDataGrid dataGrid)
		{
			this.dataGrid = dataGrid;

		}



		public event Action DeviceChangeEvent;
		public event Action RefreshDeviceCompleteEvent;
		public bool EvBanFlag { get; set; } = false;

		private bool _controllerMode = true;

		/// <summary>
		/// The setter is ignored while the refresh button is disabled or a load is running.
		/// Otherwise it writes the direct-connection backing field as the opposite value, so the
		/// two modes stay complementary without running the DirectConnectionMode setter or raising
		/// its change notification. OnSelectControllerMode runs only when the mode is switched on,
		/// not off.
		/// </summary>
		public bool ControllerMode
		{
			get => _controllerMode;
			set
			{
				if (!IsRefreshingButtonEnable || IsLoading)
				{
					return;
				}

				IsRefreshing = false;
				_controllerMode = value;
				_directConnectionMode = (!_controllerMode);
				this.RaisePropertyChanged("ControllerMode");
				if (_controllerMode)
				{
					OnSelectControllerMode();
				}
			}
		}

		private bool _directConnectionMode = false;
		public bool DirectConnectionMode
		{
			get => _directConnectionMode;
			set
			{
				// Same guard as ControllerMode: no mode switch while refreshing is disabled or
				// loading is in progress.
				if (!IsRefreshingButtonEnable || IsLoading)
				{
					return;
				}

				IsRefreshing = false;
				// This runs after the guard has passed, so the select-all setter's own
				// IsRefreshingButtonEnable check also passes and every equipment row is deselected
				// before direct-connection mode is entered.
				IsSelectAllEquipMent = false;
				_directConnectionMode = value;
				_controllerMode = (!_directConnectionMode);
				this.RaisePropertyChanged("DirectConnectionMode");
				if (_directConnectionMode)
				{
					OnSelectDirectConnectionMode();
				}
			}
		}

		private bool isMutiCard = false;
		public bool IsMutiCard
		{
			get => isMutiCard;
			set
			{
				isMutiCard = value;
				RaisePropertyChanged("IsMutiCard");
			}

		}
		private ObservableCollection<string> childCards = new ObservableCollection<string>();

		public ObservableCollection<string> ChildCards
		{
			get { return childCards; }
			set
			{
				childCards = value;
				RaisePropertyChanged("ChildCards");
			}
		}

		private EquipmentManagerModel _equipmentManagerModel = new EquipmentManagerModel();

		private bool _isRefreshing = false;
		public bool IsUpdateCabinetListSelectAfterRefreshCommand { get; set; } = false;
		/// <summary>
		/// No change notification is raised, so bindings are not refreshed when this flag changes.
		/// </summary>
		public bool IsRefreshing
		{
			get => _isRefreshing;
			set
			{
				_isRefreshing = value;
			}
		}

		private bool _isLoading = false;
		public bool IsLoading
		{
			get => _isLoading;
			set
			{
				_isLoading = value;
			}
		}

		private bool _isRefreshingButtonEnable = false;
		/// <summary>
		/// Besides its own value, the setter gates the two effective button flags as an AND with
		/// their enable flags; for example, BrushBtnEnable true with a value of false gives
		/// BrushBtnEnableUsed false.
		/// </summary>
		public bool IsRefreshingButtonEnable
		{
			get => _isRefreshingButtonEnable;
			set
			{
				_isRefreshingButtonEnable = value;
				BrushBtnEnableUsed = (BrushBtnEnable && value);
				FileUpLoadBtnUsed = (FileUpLoadBtnEnable && value);
				RaisePropertyChanged("IsRefreshingButtonEnable");
			}

		}

		private bool isCancelEnable = true;
		public bool IsCancelEnable
		{
			get => isCancelEnable;
			set
			{
				isCancelEnable = value;
				this.RaisePropertyChanged("IsCancelEnable");
			}
		}



		private RelayCommand _refreshNetworkEquipemntDiscoverCommand;
		/// <summary>
		/// The command is created on first access and reused afterwards; executing it runs DoScan.
		/// </summary>
		public RelayCommand RefreshNetworkEquipemntDiscoverCommand => _refreshNetworkEquipemntDiscoverCommand
			?? (_refreshNetworkEquipemntDiscoverCommand = new RelayCommand(DoScan, false));


		private bool _isControllerListComboxEnable = false;
		public bool IsControllerListComboxEnable
		{
			get => _isControllerListComboxEnable;
			set
			{
				_isControllerListComboxEnable = value;
				RaisePropertyChanged("IsControllerListComboxEnable");
			}
		}


		/// <summary>
		/// These three flags must all be false before any scan-completed callback other than the
		/// Userver one triggers OnScanCompleted.
		/// </summary>
		public bool IsRefreshingDirectConnectionReceiverCard { get; set; }
		public bool IsRefreshingControllerReceiverCard { get; set; }
		public bool IsRefreshingMarsControllerReceiverCard { get; set; }
		/// <summary>
		/// This list is the source that ShowPorts groups by OutputId.
		/// </summary>
		public List<AbstractEquipment> EquipsAll { get; set; } = new List<AbstractEquipment>();

		private bool _isSelectAllEquipMent = false;

		public bool IsSelectAllEquipMent
		{
			get => _isSelectAllEquipMent;
			set
			{
				// Bulk selection is refused while the refresh button is disabled.
				if (!IsRefreshingButtonEnable)
				{
					return;
				}

				IsRefreshing = false;
				// EvBanFlag stays true while every row's IsSelected is overwritten and is cleared
				// once the dependent recalculations have run.
				EvBanFlag = true;
				_isSelectAllEquipMent = value;
				foreach (var model in _equipmentManagerModel.EquipmentModelList)
				{
					model.IsSelected = IsSelectAllEquipMent;
				}
				// The button states are recomputed from the rows after the bulk change rather than
				// derived from the new value.
				BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
				FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);
                ProcessSelectAll();
                ProcessLastSelect();
				EvBanFlag = false;
				UpdateEquipmentNumCommand?.Execute(null);
				// The broadcast flag is copied from the shared SelectedEquipmentManager after the
				// selection has been processed.
				IsBoardCast = SelectedEquipmentManager.Instance.IsBroadcast;
				this.RaisePropertyChanged("IsSelectAllEquipMent");
			}
		}
		private string _selectConnectionModeText;
		public string SelectConnectionModeText
		{
			get
			{
				return _selectConnectionModeText;
			}
			set
			{
				_selectConnectionModeText = value;
				RaisePropertyChanged("SelectConnectionModeText");
			}
		}


		private double boardcastPercent = 0;
		public double BoardcastPercent
		{
			get => boardcastPercent;
			set
			{
				boardcastPercent = value;
				RaisePropertyChanged("BoardcastPercent");
			}
		}

		private bool boardSuccess = false;
		public bool BoardSuccess
		{
			get => boardSuccess;
			set
			{
				boardSuccess = value;
				RaisePropertyChanged("BoardSuccess");
			}
		}


		private bool isBoardCast = false;
		public bool IsBoardCast
		{
			get
			{
				return isBoardCast;
			}
			set
			{
				isBoardCast = value;
				RaisePropertyChanged("IsBoardCast");
			}
		}

		/// <summary>
		/// Every assignment rebuilds or clears the port list through ShowPorts, even when the value
		/// is unchanged.
		/// </summary>
		private bool isPortSelect = false;
		public bool IsPortSelect
		{
			get => isPortSelect;
			set
			{
				isPortSelect = value;
				RaisePropertyChanged("IsPortSelect");
				ShowPorts();
			}
		}

		/// <summary>
		/// When port selection is off, only the selected-count command runs. When it is on, one
		/// pre-selected EquipPortModel is built per distinct OutputId in EquipsAll, numbered from
		/// 1. For example, outputs 0, 0, 2 give "P1" (number 1, two cards) and "P3" (number 2, one
		/// card). Any exception is logged rather than rethrown.
		/// </summary>
		public void ShowPorts()
		{
			try
			{
				if (!IsPortSelect)
				{
					UpdateEquipmentNumCommand.Execute(null);
					return;
				}
				List<EquipPortModel> equipPortModels = new List<EquipPortModel>();
				// Distinct keeps the order in which outputs first appear, which sets the Number
				// sequence.
				List<short> erpors = EquipsAll.Select(r => (short)r.OutputId).Distinct().ToList();
				int number = 1;
				foreach (var port in erpors)
				{
					var equipPort = new EquipPortModel()
					{
						PortStr = string.Format("P{0}", port + 1),
						PortId = port,
						Number = number++,
						CardCount = EquipsAll.Count(r => r.OutputId == port),
						IsSelected = true
					};
					equipPortModels.Add(equipPort);
				}
				//处理多态设备带网口显示问题
				if (IsMutiCard)
				{
					if (equipPortModels.Count > 0)
						foreach (var equipPort in equipPortModels)
						{
							// In multi-card mode, the first equipment on each port supplies the
							// slot of its output card. For example, slot 1 on port id 0 gives
							// "OUT2-P1". If no card matches, the nullable SlotId + 1 is null and
							// formats as empty, giving "OUT-P1".
							var equipment = EquipsAll.First(r => r.OutputId == equipPort.PortId) as MxControllerEquipment;
							//OUTx-y
							equipPort.PortStr = string.Format("OUT{0}-{1}", equipment.ControllerInfo.ControllerInfo.CardsInfo.FirstOrDefault(r => r.Id == equipment.CabinetInfo.OutputCardID)?.SlotId + 1, equipPort.PortStr);
						}

				}

				// IsMutiCard is re-announced so bindings that depend on it pick up the relabelled
				// ports.
				this.RaisePropertyChanged("IsMutiCard");
				if (cb_Port != null)
				{
					cb_Port.IsChecked = true;
				}

				// A new collection instance is assigned so the setter raises EquipPorts and
				// bindings reload the whole list.
				EquipPorts = new ObservableCollection<EquipPortModel>(equipPortModels);
				UpdateEquipmentNumCommand.Execute(null);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog(new MsgInfo
				{
					Content = "网口选择:" + ex.Message,
				});
			}

		}
		private ObservableCollection<EquipPortModel> equipPorts = null;
		public ObservableCollection<EquipPortModel> EquipPorts
		{
			get => equipPorts;
			set
			{
				equipPorts = value;
				RaisePropertyChanged("EquipPorts");
			}
		}

		public EquipPortModel EquipPort { get; set; }

		public EquipmentManagerModel EquipmentManagerModel
		{
			get { return _equipmentManagerModel; }
		}

		private string _selectedEquipmentNumText;
		public string SelectedEquipmentNumText
		{
			get { return _selectedEquipmentNumText; }
			set
			{
				_selectedEquipmentNumText = value;
				RaisePropertyChanged("SelectedEquipmentNumText");
			}
		}


		private bool isSelectAlling = false;
		private bool isSelectOne = false;

		private RelayCommand _updateEquipmentNumCommand;

		private FilterDataGrid dataGridPort = null;
		private XxControllerInfo controllerInfo = null;

		private RelayCommand _confirmSelectionCommand;



		private RelayCommand _selectConnectionDeviceCommand;


		private int _receiverCardNumUnderCurrentSelectController = 0;

		List<IPackage> packages = null;

		private RelayCommand<string> selectChildCardCommand;

		private Visibility startBtnVisual = Visibility.Collapsed;

		private bool isAllChecked = true;

	    public bool isSelectChanged = true;

		private List<AbstractEquipment> equips = null;//存储编号地选中列表

		private string controllerver = "";

		private DeviceStatisticsViewModel _DeviceStatisticsViewModel = DeviceStatisticsViewModel.Instance;

		private bool isStatisticVisual = false;

		private ErrorBitViewModel errorBitVM = new ErrorBitViewModel();
		private Nova.DMLayer.Object.EquipmentManagerUICacheModel _cache = new Nova.DMLayer.Object.EquipmentManagerUICacheModel();
		private EquipmentMonitorInfo _equipmentMonitorInfo = null;//控制器下接收卡状态信息
		private bool brushBtnEnableUsed = false;

		private bool brushBtnEnable = false;
		private bool brushStartBtnEnable = false;
		private bool isBrushReadComplete;

		private int brushSelectNum = 0;//字刷平刷被选中设备的个数


		/// <summary>
		///闪存记录命令
		/// </summary>
		private RelayCommand formatBrushReadDataCommand;

		/// <summary>
		/// 平刷退出命令
		/// </summary>
		private RelayCommand formatBrushExitCommand;

		/// <summary>
		/// 平刷测试命令
		/// </summary>
		private RelayCommand formatBrushStartCommand;

		/// <summary>
		/// 平刷全选命令
		/// </summary>
		private RelayCommand<bool> formatBrushSelectAllCommand;

		/// <summary>
		/// 平刷单选命令
		/// </summary>
		private RelayCommand formatBrushSelectSingleCommand;


		/// <summary>
		/// 打开统计窗口的命令
		/// </summary>
		private RelayCommand verStatisticsCommand;


		private RelayCommand _flashMonitorCommand;
		private RelayCommand _flashDetailCommand;
		private RelayCommand<bool> _mappingCommand;
		private RelayCommand _restartAllCommand;//重启所有设备
		
		private RelayCommand<string> _cellLinkLabelCallbackCommand;

		
		/// <summary>
		/// 实例化单例对象，保持资源统一
		/// </summary>
		public static DeviceManagerWindowViewModel Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DeviceManagerWindowViewModel();
				}
				return _instance;
			}
		}

		private Visibility _cabinetPositionColumnVisibility = Visibility.Hidden;

		public Visibility CabinetPositionColumnVisibility
		{
			get { return _cabinetPositionColumnVisibility; }
			set
			{
				_cabinetPositionColumnVisibility = value;
				RaisePropertyChanged("CabinetPositionColumnVisibility");
			}
		}

		private Visibility _fileReadVisibility = Visibility.Collapsed;

		public Visibility FileReadVisibility
		{
			get { return _fileReadVisibility; }
			set { _fileReadVisibility = value;
				RaisePropertyChanged("FileReadVisibility");
			}
		}

		private RelayCommand _selectAllCabinetPositionCommand;

		private RelayCommand _upLoadFileToAllCommand;
		private string _selectFolderID;
		private bool fileUpLoadBtnUsed = false;
		private bool fileUpLoadBtnEnable = false;

		/// <summary>
		/// 构造函数，订阅语言切换事件
		/// </summary>
		private DeviceManagerWindowViewModel()
		{
			// Unsubscribing first ensures UpdateData is attached only once for this instance, even
			// if the subscription code runs again.
			ConstValue.SwitchLanguage -= UpdateData;
			ConstValue.SwitchLanguage += UpdateData;

		}


		/// <summary>
		/// This clears the Mars scan flag. OnScanCompleted runs only if the controller and
		/// direct-connection scans have also finished, so whichever scan finishes last triggers the
		/// rebuild.
		/// </summary>
		private void OnMarsControllerScanCompleted(ICustomEvent evt)
		{
			IsRefreshingMarsControllerReceiverCard = false;
			Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.MarsControllerDiscovered, OnControllerScanCompleted);

			if (!IsRefreshingControllerReceiverCard && !IsRefreshingDirectConnectionReceiverCard && !IsRefreshingMarsControllerReceiverCard)
			{
				OnScanCompleted();
			}
		}

		/// <summary>
		/// This clears the controller scan flag and triggers the rebuild only when all three scan
		/// flags are false.
		/// </summary>
		private void OnControllerScanCompleted(ICustomEvent evt)
		{

			IsRefreshingControllerReceiverCard = false;
			Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ControllerDiscovered, OnControllerScanCompleted);

			if (!IsRefreshingControllerReceiverCard && !IsRefreshingDirectConnectionReceiverCard && !IsRefreshingMarsControllerReceiverCard)
			{


				OnScanCompleted();
			}
		}
		/// <summary>
		/// Unlike the other completion handlers, this one calls OnScanCompleted without checking
		/// whether the other scans are still running.
		/// </summary>
		private void OnControllerScanCompletedUserver(ICustomEvent evt)
		{

			IsRefreshingControllerReceiverCard = false;
			Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ControllerDiscovered, OnControllerScanCompleted);


			OnScanCompleted();

		}
		/// <summary>
		/// This clears the direct-connection flag and triggers the rebuild only when the controller
		/// and Mars scans are also done.
		/// </summary>
		private void OnReceiverCardScanCompleted(ICustomEvent evt)
		{
			IsRefreshingDirectConnectionReceiverCard = false;
			Discovery.Discovery.Instance.RemoveEventListener(CustomEventEnum.ReceiverBlockDiscovered, OnReceiverCardScanCompleted);

			if (!IsRefreshingControllerReceiverCard && !IsRefreshingDirectConnectionReceiverCard && !IsRefreshingMarsControllerReceiverCard)
			{

				OnScanCompleted();
			}
		}

		private void OnDiscoverNewControllerHandler(ICustomEvent evt)
		{
			// Invoke runs synchronously on the window's UI thread. isSelectChanged is held false
			// for the whole body, and the finally block restores it even on the early returns.
			DeviceManagerWindow.Instance.Dispatcher.Invoke(new Action(() =>
			{
			    isSelectChanged = false;
				try
				{
					// Nothing is merged while the window is not visible.
					if (DeviceManagerWindow.Instance.Visibility != Visibility.Visible)
					{
						return;
					}
				foreach (var v in EquipmentManagerService.Instance.ControllerInfoList)
				{
					// Controllers without lock-state information are skipped entirely.
					if (v.LockState == null)
					{
						continue;
					}
					var newDevice = new ConnectionDeviceUIModel(v.ConnectionMode, v.ControllerInfo.CustomName, v.ControllerInfo.IpAddress, v.LockState.Locked, v.LockState.Ip);
					newDevice.IsUserver = v.IsUserver;
					var result = _equipmentManagerModel.FindConnectionDeviceUIModel(v.ControllerInfo.IpAddress);
					// A controller is added only when no existing entry has the same IP address
					// (-1 means not found), so repeated discovery events do not create duplicates.
					if (result == -1)
						_equipmentManagerModel.AddConnectionDevice(newDevice);
				}
				if (ControllerMode)
				{

					// Rows are rebuilt only when no controller is selected. The choice falls back
					// from the last selected device (if the service still knows it and the list
					// contains it) to the first list entry, or to null when the list is empty.
					if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
					{
						if (SelectedEquipmentManager.Instance.LastSelectConnectionDevice != "")
						{
							var info = EquipmentManagerService.Instance.GetControllerInfo(SelectedEquipmentManager.Instance.LastSelectConnectionDevice);
							if (info != null)
							{
								var conn = _equipmentManagerModel.ConnectionDeviceList.Find(r => r.Info == SelectedEquipmentManager.Instance.LastSelectConnectionDevice);
								if (conn != null)
                                {
									if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null || SelectedEquipmentManager.Instance.LastSelectConnectionDevice != conn.Info)
										_equipmentManagerModel.SelectConnectionDeviceUIModel = conn;
								}
    							else
								{
									if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
										_equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList.FirstOrDefault();
								}
									
    						}
							else
								_equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList.FirstOrDefault();
						}
						else
							_equipmentManagerModel.SelectConnectionDeviceUIModel = _equipmentManagerModel.ConnectionDeviceList.FirstOrDefault();

						// The rows are cleared before the null check, so an empty controller list
						// leaves the grid empty.
						_equipmentManagerModel.EquipmentModelList.Clear();
						if (_equipmentManagerModel.SelectConnectionDeviceUIModel == null)
							return;
						var eqipmentList = EquipmentManagerService.Instance.GetEquipmentListByIp(_equipmentManagerModel.SelectConnectionDeviceUIModel.Info);
						// Sort uses the equipment type's default comparer, and Number then follows
						// that sorted order starting at 1.
						eqipmentList.Sort();
						for (var index = 0; index < eqipmentList.Count; index++)
						{
							var v = eqipmentList[index];
							var newEquipmentUIModel = new EquipmentUIModel();
							newEquipmentUIModel.Number = index + 1;
							if (v.ConnectionMode == EquipmentConnectionMode.MutiControllerMode)
							{
								// Position strings are 1-based. For example, sender 0, output 1,
								// index 4 gives "S1-P2-5" for a multi-controller device and "P2-5"
								// otherwise.
								newEquipmentUIModel.CabinetPosition = string.Format("S{0}-P{1}-{2}", v.SenderIndex + 1, v.OutputId + 1, v.Index + 1);
							}
							else
							{
								newEquipmentUIModel.CabinetPosition = string.Format("P{0}-{1}", v.OutputId + 1, v.Index + 1);
							}
							newEquipmentUIModel.ReceiverCardModel = v.ReceiverCardModel;
							newEquipmentUIModel.FirmwareVersion = v.FirmwareVersion;
							newEquipmentUIModel.CumulativeErrorCode = v.CumulativeErrorRate;
							newEquipmentUIModel.IsSupportFlash = v.IsSupportModuleFlash;
							newEquipmentUIModel.Manufactor = v.Manufactor;
							newEquipmentUIModel.Id = v.GetId();
							newEquipmentUIModel.equipment = v;
							_equipmentManagerModel.EquipmentModelList.Add(newEquipmentUIModel);

							RefeshCabinetName(newEquipmentUIModel);
							IsSelectedOneEquip(newEquipmentUIModel);
						}

						BrushBtnEnable = IsSelectOneEquipment(_equipmentManagerModel.EquipmentModelList);
						FileUpLoadBtnEnable = IsSelectEquipment(_equipmentManagerModel.EquipmentModelList);

						// The rows are copied into a new collection instance so the property
						// setter can notify bindings of the replacement.
						_equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>(_equipmentManagerModel.EquipmentModelList);
						ReceiverCardNumUnderCurrentSelectController = eqipmentList.Count;
					}
					// This runs in controller mode whether or not the rows were rebuilt above.
					ProcessSelectAll();
				}
				}
				finally
				{
                    isSelectChanged = true;
				}
				



			}));

		}

		/// <summary>
		/// Task.Run lets the discovery callback return at once. The dispatcher call then empties
		/// the equipment list on the UI thread before OnAfterRefreshOrLoad runs.
		/// </summary>
		private void OnScanCompleted()
		{
			Task.Run(() =>
			{
				DeviceManagerWindow.Instance.Dispatcher.Invoke(new Action(() =>
				{
					_equipmentManagerModel.EquipmentModelList = new ObservableCollection<EquipmentUIModel>();

					OnAfterRefreshOrLoad();
				}));
			});

		}




	}
}
