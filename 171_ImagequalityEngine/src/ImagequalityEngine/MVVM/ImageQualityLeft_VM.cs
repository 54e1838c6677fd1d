using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.ImageQuality.Interface;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using ImageQualityEngine.Collection;

namespace ImageQualityEngine.MVVM
{
    /// <summary>
    /// 画质引擎左侧面板: the collection modes, and the run of the chosen mode's items (brightness,
    /// white overwrite, colour temperature, gamut, gray as its right panel asks) through
    /// DispatchHelper, with progress; the items' results go to the mode's right panel.
    /// </summary>
    public class ImageQualityLeft_VM : ViewModelBase, IImaeQuality
    {
        private ObservableCollection<CollectModel> _collectModels = new ObservableCollection<CollectModel>();
        private CollectModel _selectCollectModel;
        private CollectStatus _collectStatusPro = CollectStatus.StopCollect;
        private int _processValue;
        private int _processMax = 100;
        private DispatchHelper _dispatch;

        public ImageQualityLeft_VM()
        {
            StartCommand = new RelayCommand(StartCollectFun);
            StopCommand = new RelayCommand(StopCollectFun);
        }

        public ObservableCollection<CollectModel> CollectModels
        {
            get { return _collectModels; }
            set { _collectModels = value; RaisePropertyChanged("CollectModels"); }
        }

        public CollectModel SelectCollectModel
        {
            get { return _selectCollectModel; }
            set { _selectCollectModel = value; RaisePropertyChanged("SelectCollectModel"); }
        }

        public CollectStatus CollectStatusPro
        {
            get { return _collectStatusPro; }
            set { _collectStatusPro = value; RaisePropertyChanged("CollectStatusPro"); CollectStatus_Action?.Invoke(value); }
        }

        public int ProcessValue
        {
            get { return _processValue; }
            set { _processValue = value; RaisePropertyChanged("ProcessValue"); }
        }

        /// <summary>
        /// The sum of the items' collect times.
        /// </summary>
        public int ProcessMax
        {
            get { return _processMax; }
            set { _processMax = value; RaisePropertyChanged("ProcessMax"); }
        }

        public ICommand StartCommand { get; private set; }

        public ICommand StopCommand { get; private set; }

        public bool IsCollect { get; set; }

        public Action<CollectStatus> CollectStatus_Action { get; set; }

        public Func<float, bool> CollectHz { get; set; }

        public Func<float, bool> SetHz { get; set; }

        public Func<string, bool> SetModeData { get; set; }

        public Action ResetModeConfig { get; set; }

        public Action<int, object> CollectResultAction { get; set; }

        protected ImageQualityRight_VM RightVM
        {
            get { return SelectCollectModel?.UserControl?.DataContext as ImageQualityRight_VM; }
        }

        /// <summary>
        /// Readies the chosen mode: the probe and the screen take its rate.
        /// </summary>
        public bool Init()
        {
            if (SelectCollectModel == null)
                return false;
            CollectStatusPro = CollectStatus.StopCollect;
            ProcessValue = 0;
            bool ok = CollectHz == null || CollectHz(SelectCollectModel.CollectHz);
            return (SetHz == null || SetHz(SelectCollectModel.CollectHz)) && ok;
        }

        /// <summary>
        /// Hands the chosen mode's results to the chip page that opened the engine (code 1:
        /// import the collected data).
        /// </summary>
        public virtual bool SaveData()
        {
            if (RightVM == null)
                return false;
            var result = ConstValue_ImageQuality.RaiseReturnResult(Tuple.Create(1, (object)SelectCollectModel, RightVM.CollectInfo, new List<ImageLink>()));
            return result != null && result.Item1;
        }

        /// <summary>
        /// Builds the items the right panel asks for and runs them off the calling thread, one
        /// after another; the mode is complete when all of them ended normally.
        /// </summary>
        public void StartCollectFun()
        {
            var right = RightVM;
            if (right == null || IsCollect)
                return;
            _dispatch = new DispatchHelper();
            if (right.IsCollectBrightness)
                _dispatch.CreateCollect(CollectTypeEnum.亮度);
            if (right.IsWhiteOverwrite)
                _dispatch.CreateCollect(CollectTypeEnum.色温覆盖, right.WhiteOverX, right.WhiteOverY);
            _dispatch.CreateCollect(CollectTypeEnum.色温);
            if (right.LedColorGamutInfo != null && right.LedColorGamutInfo.LEDColorGamnut != null)
                _dispatch.CreateCollect(CollectTypeEnum.色域, right.LedColorGamutInfo.LEDColorGamnut);
            else
                _dispatch.CreateCollect(CollectTypeEnum.色域);
            _dispatch.CreateCollect(CollectTypeEnum.灰阶);
            int done = 0;
            var inits = _dispatch.InitCollect(p =>
            {
                done += p.ProcessValue;
                ProcessValue = done;
                var point = p.Value as GrayLineDataModel;
                if (point != null)
                    (SelectCollectModel.UserControl as ImageQualityRight)?.SetChat(point);
            }, SelectCollectModel.CollectHz);
            int total = 0;
            inits.ForEach(i => total += i.Item3);
            ProcessMax = Math.Max(total, 1);
            ProcessValue = 0;
            IsCollect = true;
            CollectStatusPro = CollectStatus.未采集;
            var model = SelectCollectModel;
            Task.Run(() => _dispatch.StartCollect((item, result, msg) =>
            {
                // The panel's lists are bound: they change on its own thread.
                model.UserControl.Dispatcher.Invoke(() => right.ReturnResurt(item, result, msg));
                CollectResultAction?.Invoke((int)item.CollectTypeEnum, result);
            }, ok =>
            {
                model.IsComplete = ok;
                IsCollect = false;
                CollectStatusPro = CollectStatus.StopCollect;
            }));
        }

        public void StopCollectFun()
        {
            _dispatch?.SetCollectStatus(CollectStatus.中断);
            IsCollect = false;
            CollectStatusPro = CollectStatus.StopCollect;
        }
    }
}
