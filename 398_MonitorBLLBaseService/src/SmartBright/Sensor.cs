/*
 * Supplies an automatic brightness percentage from light sensors. LightSensorService reads the
 * sensors through an accessor and pushes each reading into LightSensorDataStore. The store keeps a
 * rolling window of samples and decides when a new read is due. GetAutoBrihtPercent averages the
 * enabled samples and caps the result by the active night-mode limit, or by a configured fallback
 * when no sensor is working. Init must run before UpdatelightSensor or GetAutoBrihtPercent, since
 * they use the accessor, store and settings it creates. TestLightSensorService is a fixed
 * stand-alone implementation with no sensor access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using static ServerProxy.ServiceProxyManager;
using DisplayAutoBrightMapping = SyveTra.GigabitSystem.Common.DisplayAutoBrightMapping;
using PeripheralsLocation = SyveTra.GigabitSystem.Common.PeripheralsLocation;
using AutoBrightExtendData = SyveTra.GigabitSystem.Common.AutoBrightExtendData;
using AutoBrightCalcType = SyveTra.GigabitSystem.Common.AutoBrightCalcType;

namespace Monitor.BLL.BaseService.SmartBright
{
    /// <summary>
    /// Always reports 17 percent with no sensor failure; Init and UpdatelightSensor do nothing.
    /// </summary>
    public class TestLightSensorService : ILightSensorService
    {
        /// <summary>
        /// 获取亮度%
        /// 0~100
        /// </summary>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public bool GetAutoBrihtPercent(out double brightPercent, out bool isOpticalFailureInfo)
        {
            isOpticalFailureInfo = false;
            brightPercent = 17;
            return true;
        }

        public void Init(LightSensorServiceContext lightSensorServiceContext, ILogService log) 
        {
            
        }

        public void UpdatelightSensor()
        {
            
        }
    }

    /// <summary>
    /// 光传感器Service
    /// </summary>
    public class LightSensorService : ILightSensorService
    {
        private ILogService _log;
        private LightSensorAccessor _sensorAccessor;
        private LightSensorDataStore _lightSensorDataStore;
        private AutoBrightExtendData _autoBrightExtendData;
        private SmartBrightNightMode _smartBrightNightMode;
        public LightSensorService()
        {
        }

        /// <summary>
        /// Builds the accessor on the proxy from ProxtManager, converts the context into the
        /// extended data sent with each read, and sizes the store from SmartBrightFeatures.
        /// </summary>
        public void Init(LightSensorServiceContext lightSensorServiceContext, ILogService log)
        {
            _log = log;
            ILCTServerBaseProxy proxy = (ILCTServerBaseProxy)ProxtManager.GetProxy().GetRealProxy();
            _sensorAccessor = new LightSensorAccessor(proxy, lightSensorServiceContext.SnAndComMappingDict, null);
            _autoBrightExtendData = GetAutoBrightExtendData(lightSensorServiceContext);
            _lightSensorDataStore = new LightSensorDataStore(lightSensorServiceContext.SmartBrightFeatures);
            _smartBrightNightMode = lightSensorServiceContext.SmartBrightNightMode;
        }

        private AutoBrightExtendData GetAutoBrightExtendData(LightSensorServiceContext lightSensorServiceContext)
        {
            AutoBrightExtendData autoBrightExtendData = new AutoBrightExtendData();

            // Select is called directly on AutoBrightMappingList, and OpticalFailureInfo is
            // dereferenced below, so both must be non-null in the context. UseLightSensorList is
            // checked first.
            autoBrightExtendData.AutoBrightMappingList = lightSensorServiceContext.AutoBrightMappingList.Select(w => new DisplayAutoBrightMapping
            {
                DisplayBright = w.DisplayBright,
                EnvironmentBright = w.EnvironmentBright
            }).ToList();

            //Calctype设置为默认计算类型
            autoBrightExtendData.CalcType = AutoBrightCalcType.Constant;

            autoBrightExtendData.OpticalFailureInfo = new SyveTra.GigabitSystem.Common.OpticalProbeFailureInfo()
            {
                IsEnable = lightSensorServiceContext.OpticalFailureInfo.IsEnable,
                BrightnessValue = lightSensorServiceContext.OpticalFailureInfo.BrightnessValue
            };

            autoBrightExtendData.SetBrightData = null;
            // When the context list is null or empty, UseLightSensorList is left as constructed.
            if (lightSensorServiceContext.UseLightSensorList != null && lightSensorServiceContext.UseLightSensorList.Count > 0)
            {
                autoBrightExtendData.UseLightSensorList = lightSensorServiceContext.UseLightSensorList.Select(w => new PeripheralsLocation()
                {
                    IsEable = w.IsEable,
                    CommPort = w.CommPort,
                    FirstSenderSN = w.FirstSenderSN,
                    SensorType = (SyveTra.GigabitSystem.Common.PeripheralsType)w.SensorType,
                    SenderIndex = w.SenderIndex,
                    PortIndex = w.PortIndex,
                    FuncCardIndex = w.FuncCardIndex,
                    SensorIndex = w.SensorIndex
                }).ToList();
            }

            return autoBrightExtendData;
        }

        /// <summary>
        /// Does nothing until the store asks for a read. Each read adds exactly one sample through
        /// the callback, and a failed or null result adds a disabled sample, so the window still
        /// fills when sensors fail.
        /// </summary>
        public void UpdatelightSensor( )
        {          
            if (!_lightSensorDataStore.IsNeedReadLightSensor())
            {
                return;
            }
            AutoResetEvent autoResetEvent = new AutoResetEvent(false);
            _sensorAccessor.ReadEnvironmentBright(_autoBrightExtendData,
                (res, userToken) =>
                {
                    LightSensorData lightSensorData = new LightSensorData();
                    if (res != null && res.IsHaveOneOK)
                    {
                        lightSensorData.IsEnable = true;
                        // Only enabled samples carry a percentage; a disabled one keeps
                        // BrightPercent at 0 and is skipped when averaging.
                        lightSensorData.BrightPercent = res.ScreenBrighAdjustTo;
                    }
                    else
                    {
                        lightSensorData.IsEnable = false;
                    }

                    OutPut($"读取光探头 是否有效=={lightSensorData.IsEnable} 光探头百分比=={lightSensorData.BrightPercent}");
                    _lightSensorDataStore.Updata(lightSensorData);
                    autoResetEvent.Set();
                }, null);

            // Blocks the calling thread for at most 10 seconds waiting for the callback.
            if (autoResetEvent.WaitOne(10000))
            {
                autoResetEvent.Dispose();
            }
        }

        private void OutPut(string message)
        {
            if (_log != null)
            {
                _log.Debug($"[LightSensorService]{message}");
            }
        }

        /// <summary>
        /// 获取亮度%
        /// 0~100
        /// 
        /// 1.下发智能亮度计算到【光探头值/环境光传感器值】和【夜间模式最小亮度】中的较小值;
        /// 2.光探头故障下发信息的计算到【故障光探头指定亮度/夜间模式最小亮度】中较小值。
        /// </summary>
        /// <param name="brightPercent"></param>
        /// <returns></returns>
        public bool GetAutoBrihtPercent(out double brightPercent, out bool isOpticalFailureInfo)
        {
            // Until the window holds exactly the configured number of samples, 25 is returned with
            // the failure flag set and false.
            if (!_lightSensorDataStore.UpdataFilled())
            {
                brightPercent = 25;
                isOpticalFailureInfo = true;
                return false;
            }

            double brightValue = 25;
            if (_lightSensorDataStore.GetBrightValue(out brightValue))
            {
                isOpticalFailureInfo = false;
                double nightPercent = GetNightBrightpercent();
                // Example: a sensor average of 60 with a night limit of 30 yields 30.
                brightPercent = Math.Min(brightValue, nightPercent);
                OutPut($"最终亮度({brightPercent})==Math.Min(光探头({brightValue}), 夜晚({nightPercent}))");
                return true;
            }
            else
            {
                isOpticalFailureInfo = true;
                // With no enabled samples, the configured failure brightness is used, still capped
                // by the night limit. Without that setting, 20 is returned with false.
                if (_autoBrightExtendData.OpticalFailureInfo.IsEnable)
                {
                    int opticalFailureInfoBrightnessValue = _autoBrightExtendData.OpticalFailureInfo.BrightnessValue;
                    double nightPercent = GetNightBrightpercent();
                    OutPut($"光探头失效配置亮度=={opticalFailureInfoBrightnessValue}");
                    brightPercent = Math.Min(opticalFailureInfoBrightnessValue, nightPercent);
                    OutPut($"最终亮度({brightPercent})==Math.Min(光探头失效配置亮度({opticalFailureInfoBrightnessValue}), 夜晚({nightPercent}))");
                    return true;
                }
                else
                {
                    brightPercent = 20;
                    OutPut($"光探头失效且无失效配置");
                    return false;
                }
                
            }
        }

        /// <summary>
        /// 从于当前夜晚最大亮度配置中获取一个值
        /// </summary>
        /// <returns></returns>
        private double GetNightBrightpercent()
        {           
            //夜晚模式未配置或未开启，返回100
            if (_smartBrightNightMode == null || !_smartBrightNightMode.IsEnableNightMode || _smartBrightNightMode.NightModuList == null ||
                _smartBrightNightMode.NightModuList.Count == 0)
            {
                return 100;
            }
            int nowHour = DateTime.Now.Hour;
            for (int i = 0; i < _smartBrightNightMode.NightModuList.Count; i++)
            {
                var night = _smartBrightNightMode.NightModuList[i];
                int endHour = night.NightModeEndTime.Hour;
                int startHour = night.NightModeStartTime.Hour;


                //如果开始等于结束，则这个配置永远有效
                if (startHour == endHour)
                {
                    return night.NightModeMaxBrightPercent;
                }

                //分1点到3点，表示1:00 - 2:59
                if (startHour < endHour)
                {
                    //0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 
                    //           |----1------------------2|
                    if (startHour <= nowHour && nowHour < endHour)
                    {
                        return night.NightModeMaxBrightPercent;
                    }
                    continue;
                }
                else//分1点到0点，表示1:00 - 23:59
                {
                    //0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20 21 22 23 
                    //  --------------1                |---------------------2|
                    if (startHour <= nowHour || nowHour < endHour)
                    {
                        return night.NightModeMaxBrightPercent;
                    }
                    continue;
                }
            }

            return 100;
        }
    }

    /// <summary>
    /// LightSensor Service上下文环境
    /// </summary>
    public class LightSensorServiceContext
    {
        /// <summary>
        /// 自动亮度计算映射条目
        /// </summary>
        public List<Monitor.HWAccesser.Common.SmartBright.DisplayAutoBrightMapping> AutoBrightMappingList { get; set; }
        /// <summary>
        /// 自动亮度计算模式
        /// </summary>
        public AutoBrightCalcType CalcType { get; set; }

        /// <summary>
        /// 使用的光探头
        /// </summary>
        public List<Monitor.HWAccesser.Common.SmartBright.PeripheralsLocation> UseLightSensorList { get; set; }

        /// <summary>
        /// 光探头失效配置信息
        /// </summary>
        public Monitor.HWAccesser.Common.SmartBright.OpticalProbeFailureInfo OpticalFailureInfo { get; set; }

        /// <summary>
        /// 智能亮度的参数配置
        /// </summary>
        public SmartBrightFeatures SmartBrightFeatures { get; set; }


        /// <summary>
        /// 智能亮度夜间配置
        /// </summary>
        public SmartBrightNightMode SmartBrightNightMode { get; set; }

        /// <summary>
        /// 通讯口列表（che com1)
        /// </summary>
        public Dictionary<string, string> SnAndComMappingDict;
    }

    /// <summary>
    /// 光探头DataStore
    /// </summary>
    public class LightSensorDataStore
    {
        /// <summary>
        /// Source of the window size and of AutoAdjustPeriod, which is compared against elapsed
        /// seconds.
        /// </summary>
        private SmartBrightFeatures smartBrightFeatures;

        public LightSensorDataStore(SmartBrightFeatures smartBrightFeatures)
        {
            this.smartBrightFeatures = smartBrightFeatures;
            // Field initializers run before the constructor body, so the initializer value of 10
            // is always replaced by AutoBrightReadLuxCnt.
            _count = smartBrightFeatures.AutoBrightReadLuxCnt;
        }

        private Int32 _count = 10;
        /// <summary>
        /// Starts at construction time, so the first period is measured from when the store was
        /// created.
        /// </summary>
        private DateTime _lastUpdateTime = DateTime.Now;

        private List<LightSensorData> _lightSensorDatas = new List<LightSensorData>();

        /// <summary>
        /// Guards the sample list and _lastUpdateTime between the sensor callback and the readers.
        /// </summary>
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Appends a sample and resets the period timer, keeping at most _count samples when _count
        /// is at least 1.
        /// </summary>
        public void Updata(LightSensorData lightSensorData)
        {
            lock (_syncRoot)
            {
                // Drops the oldest sample once the count is reached; at least the newest sample
                // is always kept.
                if (_lightSensorDatas.Count > 0 && _lightSensorDatas.Count >= _count)
                {
                    _lightSensorDatas.RemoveAt(0);
                }

                _lightSensorDatas.Add(lightSensorData);
                _lastUpdateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// 是否需要重新读取光探头信息
        /// 新上电/探头个数不够/上次更新时间超过调节周期
        /// </summary>
        /// <returns></returns>
        public bool IsNeedReadLightSensor()
        {
            lock (_syncRoot)
            {
                //1.新上电
                if (_lightSensorDatas.Count < _count)
                {
                    return true;
                }
                //2.上次更新时间超过调节周期
                else if (DateTime.Now.Subtract(_lastUpdateTime).TotalSeconds > smartBrightFeatures.AutoAdjustPeriod)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 获取屏幕亮度
        /// 如果探头有效：0-100; 
        /// 如果探头都无效：0; 
        /// </summary>
        public bool GetBrightValue(out double brightPercent)
        {
            List<LightSensorData> datas;
            lock (_syncRoot)
            {
                if (_lightSensorDatas == null || _lightSensorDatas.Count == 0)
                {
                    brightPercent = 0;
                    return false;
                }

                // Takes a snapshot of the enabled samples under the lock; the average is computed
                // outside it.
                datas = _lightSensorDatas.FindAll((w) => w != null && w.IsEnable);
            }
            if (datas == null || datas.Count == 0)
            {
                brightPercent = 0;
                return false;
            }

            // Averages the integer percentages as a double, so samples of 40 and 41 give 40.5.
            double avgvalue = datas.Average(w1 => w1.BrightPercent);

            brightPercent = avgvalue;
            return true;
        }

        /// <summary>
        /// True only when the sample count equals _count exactly.
        /// </summary>
        internal bool UpdataFilled()
        {
            lock (_syncRoot)
            {
                if (_lightSensorDatas.Count == _count)
                {
                    return true;
                }

                return false;
            }
        }
    }

    /// <summary>
    /// One sensor read; BrightPercent is meaningful only when IsEnable is true.
    /// </summary>
    public class LightSensorData
    {
        public int BrightPercent;
        public bool IsEnable;
    }
}
