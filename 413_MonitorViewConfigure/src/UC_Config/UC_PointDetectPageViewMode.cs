/*
 * Shows and stores the spot-check settings of the selected screen through
 * ISpotCheckConfigFileService. UpdateUI maps the stored model onto the view. The voltage threshold
 * becomes four exclusive flags, the current-gain switch becomes BoxIsChecked, and the red, green
 * and blue gains become three slider thumbs. SaveSetting builds a model from the same properties
 * and writes it back. DetectType is only displayed and is never saved.
 */
namespace Monitor.View.Configure.UC_Config {
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using Monitor.BLL.SpotCheckConfigFileService;
    using Monitor.View.Configure.UC_Config.Common;
    using Monitor.View.Configure.UC_Config.Power;
    using Monitor.View.DataConvert.Config;
    using Monitor.View.Dialog;
    using Monitor.View.Mode.Configure;
    using Monitor.View.Slider;
    using Monitor.View.Utilities.Command;

    /// <summary>
    /// 点检设置模式
    /// </summary>
    public class UC_PointDetectPageViewMode : UIScreenModel {

        /// <summary>
        /// Brushes are read from application resources once, when the type is first used. Each
        /// slider color list holds the same brush twice.
        /// </summary>
        private static SolidColorBrush redBrush = (SolidColorBrush) Application.Current.Resources["RedBrush"];
        private static SolidColorBrush greenBrush = (SolidColorBrush) Application.Current.Resources["GreenBrush"];
        private static SolidColorBrush blueBrush = (SolidColorBrush) Application.Current.Resources["BlueBrush"];

        private static List<SolidColorBrush> redSliderColors = new List<SolidColorBrush>() { redBrush, redBrush };
        private static List<SolidColorBrush> greenSliderColors = new List<SolidColorBrush>() { greenBrush, greenBrush};
        private static List<SolidColorBrush> blueSliderColors = new List<SolidColorBrush>() { blueBrush, blueBrush};

        #region property

        private string _detectType;

        private bool _isCheckedOne;
        private bool _isCheckedTwo;
        private bool _isCheckedThree;
        /// <summary>
        /// Threshold four starts selected, which matches the fallback SaveSetting uses when no
        /// other flag is checked.
        /// </summary>
        private bool _isCheckedFour = true;

        /// <summary>
        /// The three sliders are built with identical arguments and differ only in their color
        /// list.
        /// </summary>
        private MultiSliderViewModel _redSlider = new MultiSliderViewModel(18, 235, 0, 100, 0, redSliderColors, new double[] {60});
        private MultiSliderViewModel _greenlider = new MultiSliderViewModel(18, 235, 0, 100, 0, greenSliderColors, new double[] {60});
        private MultiSliderViewModel _bluelider = new MultiSliderViewModel(18, 235, 0, 100, 0, blueSliderColors, new double[] {60});
        private bool _boxIsChecked;

        public string DetectType {
            get => _detectType;
            set => SetProperty(ref _detectType, value);
        }


        public bool IsCheckedOne {
            get => _isCheckedOne;
            set {
                SetProperty(ref _isCheckedOne, value);
            }
        }

        public bool IsCheckedTwo {
            get => _isCheckedTwo;
            set {
                SetProperty(ref _isCheckedTwo, value);
            }
        }

        public bool IsCheckedThree {
            get => _isCheckedThree;
            set {
                SetProperty(ref _isCheckedThree, value);
            }
        }

        public bool IsCheckedFour
        {
            get => _isCheckedFour;
            set
            {
                SetProperty(ref _isCheckedFour, value);
            }
        }



        public bool BoxIsChecked {
            get => _boxIsChecked;
            set {
                SetProperty(ref _boxIsChecked, value);
            }
        }

        public MultiSliderViewModel RedSlider {
            get => _redSlider;
            set => SetProperty(ref _redSlider,value);
        }

        public MultiSliderViewModel GreenSlider {
            get => _greenlider;
            set => SetProperty(ref _greenlider, value);
        }
        public MultiSliderViewModel BlueSlider {
            get => _bluelider;
            set => SetProperty(ref _bluelider, value);
        }


        #endregion



        private ICommand _loaded;

        public ICommand Loaded {
            get {
                if (_loaded == null) {
                    _loaded = new RelayCommand<object>(OnLoaded, arg => true);
                }
                return _loaded;
            }
        }

        private void OnLoaded(object obj) {
        }


        #region MultiSet Params Command

        private ICommand _saveCommand;

        public ICommand SaveCommand {
            get {
                if (_saveCommand == null) {
                    _saveCommand = new RelayCommand<object>(SaveSetting, arg => true);
                }
                return _saveCommand;
            }
        }

        public void SaveSetting(object obj) {
            // The first checked flag among one, two and three decides the threshold. If none of
            // them is checked, the model gets Threshold4.
            var model = new SpotCheckConfigModel()
            {
                VoltageThresholdType = IsCheckedOne ? VoltageThresholdType.Threshold1 :
                    IsCheckedTwo ? VoltageThresholdType.Threshold2 :
                    IsCheckedThree ? VoltageThresholdType.Threshold3 :
                    VoltageThresholdType.Threshold4,
                IsUseCurrentGain = BoxIsChecked
            };

            // Gains are written only when current gain is enabled, so the model's gains stay unset
            // otherwise. Slider values are cast to byte, which drops any fraction.
            if (BoxIsChecked) {
                model.BlueGain = (byte)BlueSlider.ThumbFirst;
                model.RedGain = (byte)RedSlider.ThumbFirst;
                model.GreenGain = (byte)GreenSlider.ThumbFirst;
            }

            var service = Ioc.Ioc.Get<ISpotCheckConfigFileService>();
            // Reads the selected screen's address without a null check. The success message
            // appears only when the service returns true.
            if (service.SaveSpotCheckConfig(ScreenSummaryViewMode.Screen.ScreenAddress, model))
            NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString());
        }

        /// <summary>
        /// A screen switch reloads the stored settings, which replaces any unsaved slider and flag
        /// changes.
        /// </summary>
        public override void ScreenChange() {
            UpdateUI();
        }
        #endregion MultiSet Params Command

        #region public Method

        public void UpdateUI() {
            var service = Ioc.Ioc.Get<ISpotCheckConfigFileService>();
            var model = service.GetSpotCheckConfig(ScreenSummaryViewMode.Screen.ScreenAddress);
            // The detect type enum supplies a resource key, and the localized text for that key is
            // shown.
            DetectType = (string)Application.Current.Resources[model.DetectType.GetResource()];
            // Each flag is set from its own comparison, so a stored threshold of one of the four
            // values leaves exactly one flag true.
            IsCheckedOne = model.VoltageThresholdType == VoltageThresholdType.Threshold1;
            IsCheckedTwo = model.VoltageThresholdType == VoltageThresholdType.Threshold2;
            IsCheckedThree = model.VoltageThresholdType == VoltageThresholdType.Threshold3;
            IsCheckedFour = model.VoltageThresholdType == VoltageThresholdType.Threshold4;
            BoxIsChecked = model.IsUseCurrentGain;
            // Slider thumbs are updated only when current gain is used. Otherwise they keep their
            // previous positions, and the nullable gains are read with Value.
            if (model.IsUseCurrentGain) {
                RedSlider.ThumbFirst = model.RedGain.Value;
                GreenSlider.ThumbFirst = model.GreenGain.Value;
                BlueSlider.ThumbFirst = model.BlueGain.Value;
            }
        }

        #endregion
    }
}
