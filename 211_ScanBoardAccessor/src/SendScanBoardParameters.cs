/*
 * Holds, as a lazily created singleton view model, the protocol objects and display settings
 * shared across the application. SetCommand picks the data accessor and read/write command objects
 * for the selected equipment's connection mode. It must run before Accessor, Param or ParamRead
 * are used, since they start null. Brightness, GammaValue and HaveCabinet are bindable properties
 * that normalise input and raise PropertyChanged, and GammaValue also writes into the shared
 * receiver card.
 */
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Common;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Threading;
using System;
using ProtocalLibComomon;
using Common.Params;
using BRARARIO.ControllerMode;
using BRARARIO.ControllerMode.Equipment;

namespace ScanBoardAccessor
{
    public class SendScanBoardParameters : ViewModelBase
    {
        private static SendScanBoardParameters instance;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// The outer null test skips the lock once the instance exists. The inner test stops two
        /// threads that both saw null from creating two instances.
        /// </summary>
        public static SendScanBoardParameters Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SendScanBoardParameters();
                        }
                    }
                }
                return instance;
            }
        }
        private SendScanBoardParameters()
        {
        }
        public IDataAccessor Accessor;
        public IParamCommand Param;
        public IParamReadCommand ParamRead;

        public bool isEnterCabinetPage { get; set; } = false;

        private IParamReadCommand _raramRcfgx;
        /// <summary>
        /// Created on first access as a V3 read command, with no data accessor assigned here.
        /// </summary>
        public IParamReadCommand ParamRcfgx
        {
            get
            {
                if (_raramRcfgx == null)
                {
                    _raramRcfgx = new ProtocolLibV3ReadCommand();
                }
                return _raramRcfgx;
            }
        }
        /// <summary>
        /// 设置访问器，由于增加了光纤控制器，重点适配不同控制器间的协议差异。
        /// </summary>
        public void SetCommand()
        {
            // Only the listed modes assign anything; any other mode leaves the previous Accessor,
            // Param and ParamRead in place. In the V3 cases one accessor is handed to both command
            // objects, so they share it.
            switch (Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.SelectedEquipmentConnectionMode)
            {
                case EquipmentConnectionMode.Usb:
                case EquipmentConnectionMode.Udp:
                    Accessor = new FourthGenProtocolLib.DataAccessor();
                    Param = new ProtocolLibV4Command();
                    ParamRead = new ProtocolLibV4ReadCommand();
                    break;

                case EquipmentConnectionMode.FiberOrEthertnet:
                    if(Singleton.NormalSingleton<SelectedEquipmentManager>.Instance.IsXserverNewProtocol)
                        Accessor = new ThirdGenProtocolLib.DataAccessorMutiCard();
                    else
                        Accessor = new ThirdGenProtocolLib.DataAccessor();
                    Param = new ProtocolLibV3Command();
                    ((ProtocolLibV3Command)Param).dataAccessor = Accessor;
                    ParamRead = new ProtocolLibV3ReadCommand();
                    ((ProtocolLibV3ReadCommand)ParamRead).dataAccessor = Accessor;
                    break;

                case EquipmentConnectionMode.Modle5088:
                    Accessor = new ThirdGenProtocolLib.DataAccessor();
                    Param = new ProtocolLibV3Command();
                    ((ProtocolLibV3Command)Param).dataAccessor = Accessor;
                    ParamRead = new ProtocolLibV3ReadCommand();
                    ((ProtocolLibV3ReadCommand)ParamRead).dataAccessor = Accessor;
                    break;
            }
        }

        /// <summary>
        /// 亮度发送后的已发送字段的一个事件
        /// </summary>
        public event System.Action BrightnessChangeEvent;
        private float _brightness = 100;
        /// <summary>
        /// 亮度
        /// </summary>
        public float Brightness
        {
            get
            {
                return _brightness;
            }
            set
            {
                // Values above 100 become 100 and everything is rounded to one decimal, so 123.46
                // gives 100 and 55.46 gives 55.5. PropertyChanged and BrightnessChangeEvent fire
                // on every set, even when the value is unchanged.
                if (value > 100)
                {
                    value = 100;
                }
                value = (float)Math.Round(value, 1);
                _brightness = value;
                RaisePropertyChanged("Brightness");
                if (BrightnessChangeEvent != null)
                {
                    BrightnessChangeEvent();
                }
            }
        }

        private float _gammaValue = Common.Params.ConstValueOfScanParams.GammaValue;
        /// <summary>
        /// Gamma值
        /// </summary>
        public float GammaValue
        {
            get
            {
                return _gammaValue;
            }
            set
            {
                // After clamping to 4 and rounding to two decimals, a value that is not an exact
                // tenth becomes its tenth plus 0.05, so 2.21, 2.27 and 2.29 all give 2.25.
                if (value > 4)
                {
                    value = 4;
                }
                value = (float)Math.Round(value, 2);
                if (Math.Abs(value * 10 - (int)(value * 10)) >= 0.05)
                {
                    _gammaValue = (float)((int)(value * 10) / 10f + 0.05);
                }
                else
                {
                    _gammaValue = (int)(value * 10) / 10f;
                }
                // Setting this property also changes the R gamma of the shared CommonConstValue
                // card.
                CommonConstValue.Instance.ReceiverCardInstance.VarData.DisplayParam.Gamma.RGammaInfo.Value = _gammaValue;
                RaisePropertyChanged("GammaValue");
            }
        }
        private bool _haveCabinet = false;
        public bool HaveCabinet
        {
            get
            {
                return _haveCabinet;
            }
            set
            {
                _haveCabinet = value;
                RaisePropertyChanged("HaveCabinet");
            }
        }

        /// <summary>
        /// 在所有Hardware配置完成并选中控制器后，调用此方法刷新相关属性
        /// </summary>
        public void SetPublicProperty(ReceiverCard ReceiverCard)
        {
            // Both values pass through the setters, so they are clamped and rounded and
            // BrightnessChangeEvent fires. The gamma lands in the shared CommonConstValue card,
            // not necessarily the one passed, and a null card changes nothing.
            if (ReceiverCard != null)
            {
                this.Brightness = ReceiverCard.VarData.DisplayParam.BrightPercent;
                this.GammaValue = ReceiverCard.VarData.DisplayParam.Gamma.RGammaInfo.Value;
            }
        }
        public void InitCabinet(bool state)
        {
            // HaveCabinet changes only while the cabinet page is entered and the state differs, so
            // PropertyChanged fires only on a real change; OutCabinetOpreate clears it regardless.
            if (HaveCabinet != state && SendScanBoardParameters.Instance.isEnterCabinetPage)
                HaveCabinet = state;
        }
        public void OutCabinetOpreate()
        {
            HaveCabinet = false;
        }
    }
}
