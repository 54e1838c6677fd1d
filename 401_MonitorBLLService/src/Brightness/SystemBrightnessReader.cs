/*
 * Reads one screen's brightness and, when smart-brightness configuration assigns light sensors to
 * that screen, the ambient brightness too, then publishes each reading as a typed message on a
 * message hub. SystemBrightnessReader collects its collaborators in the constructor.
 * ReadBrightness finds the screen's config, turns the configured sensors into SensorLocation
 * entries and reads through ScreenBrightbessService. The private notify methods wrap each raw
 * value with an INFO alarm level and a success or fail state, and SystemBrightNotifyer forwards
 * the result to a MessageHubService it creates itself.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.BaseService.Brightness;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Smart;
using Monitor.BLL.Service.SmartBright;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common.SmartBright;
using Monitor.Ioc;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Service.Brightness
{
    /// <summary>
    /// 用于业务层通知屏幕亮度的消息结构
    /// 结构包含屏幕信息和采集到的亮度值
    /// </summary>
    public class ScreenBrightMessage
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress Address { get; set; }
        /// <summary>
        /// 屏幕亮度
        /// </summary>
        public ScanBDBrightness BrightValue { get; set; }
    }

    /// <summary>
    /// Ambient-light counterpart of ScreenBrightMessage, pairing the screen address with the
    /// environment reading.
    /// </summary>
    public class ScreenEnvironmentBrightMessage
    {
        public ScreenAddress Address { get; set; }

        public EnvironmentBrightness Brightness { get; set; }
    }
    /// <summary>
    /// 系统亮度读取者
    /// </summary>
    class SystemBrightnessReader
    {
        /// <summary>
        /// 具体指明的屏幕地址
        /// </summary>
        ScreenAddress _address = null;

        /// <summary>
        /// 智能亮度处理者
        /// </summary>
        ISmartBrightConfigProvider _provider = null;

        /// <summary>
        /// 屏幕信息获取者
        /// </summary>
        IScreenInfoGet _screenGet = null;

        /// <summary>
        /// 系统采集亮度通知者
        /// </summary>
        ISystemBrightNotify _notify = null;

        /// <summary>
        /// The provider comes from an "as" cast, so it is null when the registered
        /// "SmartBrightConfig" provider has another type, and ReadBrightness needs it to be
        /// non-null.
        /// </summary>
        public SystemBrightnessReader(ScreenAddress address)
        {
            _address = address;
            
            _provider = SystemConfigProviderService.Service.GetProvider("SmartBrightConfig") as ISmartBrightConfigProvider;

            _screenGet = Ioc.Ioc.Get<IScreenInfoGet>();

            // Each reader builds its own notifier, which in turn builds its own hub service.
            _notify = new SystemBrightNotifyer();
        }

        /// <summary>
        /// 读取亮度值
        /// </summary>
        public void ReadBrightness()
        {
            // The brightness service is bound to the same address this reader was created for.
            ScreenBrightbessService get = new ScreenBrightbessService(this._address);
            // A null config list skips the ambient read entirely, but the screen brightness below
            // is still read.
            var cs = _provider.GetConfigs();

            if (cs != null)
            {
                ////智能亮度
                var cg = cs.Where(a => a.Address == this._address).Select(a => a.AutoBrightFeatures).FirstOrDefault();

                // cg is null when no config entry matches this address; if several match, only the
                // first one's features are used.
                if (cg != null)
                {
                    //// 判断此屏幕亮度调节方式是否是使用环境光线采集
                    if (cg.UseLightSensorList != null && cg.UseLightSensorList.Count > 0)
                    {
                        // 更新到读取采集的传感器信息到读取线程
                        List<SensorLocation> locations = new List<SensorLocation>();

                        // Each configured sensor becomes one location. Redundancy is always marked
                        // absent, and the sensor type is cast by its numeric value to
                        // SensorLocationType.
                        foreach (var v in cg.UseLightSensorList)
                        {
                            SensorLocation s = new SensorLocation()
                            {
                                COM = v.CommPort,
                                SenderIndex = v.SenderIndex,
                                SensorIndex = v.SensorIndex,
                                FuncCardIndex = v.FuncCardIndex,
                                IsEnable = v.IsEable,
                                IsHasRedu = false,
                                LocationType = (SensorLocationType)v.SensorType,
                                PortIndex = v.PortIndex
                            };
                            locations.Add(s);
                        }

                        if(locations != null && locations.Count > 0)
                        {
                            // The ambient value is published before the screen value in the same
                            // call.
                            NotifyEnvironmentBright(get.ReadEnvironmentBrightValue(locations));
                        }
                    }
                }
            }
      
            // Runs on every call, whether or not any smart-brightness config exists.
            this.NotifyScreenBright(get.ReadScreenBrightValue());
        }


        /// <summary>
        /// 通知采集到的屏幕亮度
        /// </summary>
        /// <param name="value"></param>
        private void NotifyScreenBright(int value)
        {
            // Only -1 counts as a failed read. For example, 80 gives Success with BrightnessValue
            // 80, while -1 gives Fail and still carries -1 as the value.
            _notify.NotifyScreenBrightMessage(new ScreenBrightMessage()
            {
                Address = _address,
                BrightValue = new ScanBDBrightness()
                {
                    AlarmState = new MonitorItemAlarmState()
                    {
                        Level = AlarmConfig.AlarmLevel.AL_LEV_INFO
                    },
                    BrightnessValue = value,
                    ReadResultState = value == -1 ? ReadResultStateType.Fail : ReadResultStateType.Success
                }
            });
        }

        /// <summary>
        /// 通知环境亮度
        /// </summary>
        /// <param name="value"></param>
        private void NotifyEnvironmentBright(float value)
        {
            // NaN marks a failed read. Other values are truncated toward zero by the int cast, so
            // 57.9 is published as 57, and the level is always INFO.
            _notify.NotifyScreenEnvironmentBrightMessage(new ScreenEnvironmentBrightMessage()
            {
                Address = _address,
                Brightness = new EnvironmentBrightness()
                {
                    AlarmState = new MonitorItemAlarmState()
                    {
                        Level = AlarmConfig.AlarmLevel.AL_LEV_INFO
                    },
                    Brightness = (int)value,
                    ReadResultState = float.IsNaN(value) ? ReadResultStateType.Fail : ReadResultStateType.Success
                }
            });
        }
    }

    /// <summary>
    /// 系统亮度值改变通知
    /// </summary>
    class SystemBrightNotifyer : ISystemBrightNotify
    {

        private Message.IMessageHub _messageHub;
        
        public SystemBrightNotifyer()
        {
            // Each notifier owns a separate hub instance rather than sharing one.
            _messageHub = new Message.MessageHubService();
        }

        public void NotifyScreenBrightMessage(ScreenBrightMessage msg)
        {
            // The generic argument sets the message type, so subscribers can listen for screen
            // readings apart from ambient ones.
            _messageHub.SendMessage<ScreenBrightMessage>(msg);
        }

        public void NotifyScreenEnvironmentBrightMessage(ScreenEnvironmentBrightMessage msg)
        {
            _messageHub.SendMessage<ScreenEnvironmentBrightMessage>(msg);
        }
    }
}
