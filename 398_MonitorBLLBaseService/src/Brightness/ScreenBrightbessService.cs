/*
 * Reads one screen's brightness and the ambient light around it, each on demand. The screen
 * address is fixed at construction and used for every screen-brightness read.
 * ReadScreenBrightValue goes through the screen fix-info service: it first issues a read for the
 * address, then fetches the stored info. ReadEnvironmentBrightValue reads the given light sensors
 * and combines the readings into one value. Failure is reported through return values: -1 for
 * screen brightness and NaN for ambient light.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService.Brightness
{
    /// <summary>
    /// 亮度服务
    /// </summary>
    public class ScreenBrightbessService:ServiceBase,IScreenBrightbessRead,IScreenBrightbessGet
    {
        /// <summary>
        /// The screen every screen-brightness read in this instance targets; it is set once in the
        /// constructor.
        /// </summary>
        private ScreenAddress _address;
        /// <summary>
        /// Reads the light sensors and combines their raw values for ReadEnvironmentBrightValue.
        /// </summary>
        private ScreenLightSensorAccessor _sensorAccessor;
        private ScreenFixInfoService _readFixService;
        /// <summary>
        /// ctor
        /// </summary>
        public ScreenBrightbessService(ScreenAddress address)
        {
            _address = address;
            _sensorAccessor = new ScreenLightSensorAccessor();
            // Obtained through the base class's GetInstance; ReadScreenBrightValue reads
            // brightness through it.
            _readFixService = this.GetInstance<ScreenFixInfoService>();
        }
        /// <summary>
        /// 读环境亮度
        /// </summary>
        /// <returns></returns>
        public float ReadEnvironmentBrightValue(List<SensorLocation> location)
        {
            //读传感器
            var values = _sensorAccessor.ReadReadLightSensor(location);
            // Combines the raw readings into one value that carries an IsValid flag.
            var all = _sensorAccessor.CalcEnvironmentBrightValueInfos(values);
            if (all.IsValid) { return all.Value; }
            // NaN marks an invalid reading. Callers must test it with float.IsNaN, because NaN
            // never compares equal, even to itself.
            return float.NaN;
        }
        /// <summary>
        /// 读屏亮度
        /// </summary>
        /// <returns></returns>
        public int ReadScreenBrightValue()
        {
            // The read is issued before the get on every call, so the get that follows is asked
            // for this screen's info right after a fresh read.
            _readFixService.ReadScreenDefineFixInfo(_address);
            var info = _readFixService.GetScreenDefineFixInfo(_address);
            // Both the info and its Property must be present before Brightness is read.
            if (info != null && info.Property != null)
            { return info.Property.Brightness; }
            // -1 means no brightness could be obtained. It lies outside the 0-100 percent range of
            // a real value.
            return -1;
        }
        /// <summary>
        /// 环境亮度读取完成
        /// </summary>
        public event EventHandler<ScreenBrightValueEventArgs> OnScreenBrightReadComplate;
        /// <summary>
        /// 屏亮度读取完成
        /// </summary>
        public event EventHandler<ScreenEnvironmentValueEventArgs> OnScreenEnvironmentReadComplate;
    }
}
