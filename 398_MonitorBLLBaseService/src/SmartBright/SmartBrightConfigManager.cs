/*
 * Picks the active brightness schedule for the current time of day and says when brightness should
 * be adjusted. Init turns the configured schedules into ConfigNode windows, each running from its
 * start to the next schedule's start, and sets the auto adjustment interval. IsNeedAdjust then
 * tracks a current node. A normal schedule asks for one adjustment per window, an auto brightness
 * schedule asks again once the interval has passed, and entering a new window always asks.
 * AdjustInfo records an adjustment on a node, and Init must run before IsNeedAdjust.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.BLL.BaseService.SmartBright
{
    internal class SmartBrightConfigManager
    {
        /// <summary>
        /// One schedule window; an end before the start means the window wraps past midnight.
        /// </summary>
        public class ConfigNode
        {
            /// <summary>
            /// 一天中的秒数
            /// </summary>
            public double StartTime;

            /// <summary>
            /// 一天中的秒数
            /// </summary>
            public double EndTime;


            public OneSmartBrightConfig SmartBrightConfig;

            /// <summary>
            /// Set at construction and by AdjustInfo; auto brightness schedules measure their
            /// interval from it.
            /// </summary>
            public double LastAdjustTime { get; private set; }

            public ConfigNode(DateTime startTime, DateTime endTime, OneSmartBrightConfig smartBrightConfig)
            {
                StartTime = startTime.TimeOfDay.TotalSeconds;
                EndTime = endTime.TimeOfDay.TotalSeconds;
                SmartBrightConfig = smartBrightConfig;

                LastAdjustTime = DateTime.Now.TimeOfDay.TotalSeconds;
            }

            public bool IsCurrenNode(double TimeOfDayTotalSeconds)
            {

                if (this == null)
                { return false; }
                // Equal start and end, as built for a single schedule, make the window cover the
                // whole day.
                if (StartTime == EndTime)
                {
                    return true;
                }

                if (StartTime < EndTime)
                {
                    if ((StartTime <= TimeOfDayTotalSeconds) && (TimeOfDayTotalSeconds < EndTime))
                    { return true; }
                }

                else
                {
                    // A wrapping window is current everywhere except strictly between end and
                    // start. Example: start 79200 and end 21600 is current at 3600 and at 21600,
                    // but not at 43200.
                    if (EndTime < TimeOfDayTotalSeconds && TimeOfDayTotalSeconds < StartTime)
                    {
                        return false;
                    }
                    else { return true; }
                }
                return false;
            }

            /// <summary>
            /// Clears only the adjusted flag and keeps LastAdjustTime.
            /// </summary>
            public void InitAdjustInfo()
            {
                _isHasAdjust = false;
            }

            private bool _isHasAdjust = false;
            public bool IsHasAdjust()
            {
                return _isHasAdjust;
            }

            internal void AdjustInfo()
            {
                _isHasAdjust = true;
                LastAdjustTime = DateTime.Now.TimeOfDay.TotalSeconds;
            }
        }

        public SmartBrightConfigManager()
        {
        }

        #region 属性
        /// <summary>
        /// Seconds between auto brightness adjustments; Init clamps it to the bounds in
        /// SmartBrightSetting.
        /// </summary>
        private int _autoAdjustmentInterval = 300;
        #endregion

        #region 成员变量
        private List<ConfigNode> _oneSmartBrightConfigs;

        #endregion

        #region 方法
        /// <summary>
        /// 是否需要调整，注意：只要任务条件有一个满足，都返回true
        /// </summary>
        public bool IsNeedAdjust()
        {
            double timeOfDayTotalSeconds = TimeOfDayTotalSeconds;
            if (_nowConfigNode != null && _nowConfigNode.IsCurrenNode(timeOfDayTotalSeconds))
            {
                if (_nowConfigNode.SmartBrightConfig.ScheduleType == SmartBrightAdjustType.正常)
                {
                    // A normal schedule asks once per window: true until AdjustInfo sets the flag.
                    if (!_nowConfigNode.IsHasAdjust())
                    { return true; }
                    else { return false; }
                }

                else if (_nowConfigNode.SmartBrightConfig.ScheduleType == SmartBrightAdjustType.自动亮度)
                {
                    // Adding a day and taking the remainder keeps the check working across midnight,
                    // where the time of day drops back toward zero. Example: last 86300, now 50 gives
                    // a gap of 150.
                    if ((timeOfDayTotalSeconds - _nowConfigNode.LastAdjustTime + 86400) % 86400 > _autoAdjustmentInterval)
                    { return true; }
                    else { return false; }
                }
                else { return false; }
            }

            // Reached when there is no current node or it has left its window;
            // _oneSmartBrightConfigs is null until Init runs. The first node in sorted order that
            // covers the time becomes current, the old node's flag is cleared, and true is
            // returned so the new window is applied at once.
            for (int i = 0; i < _oneSmartBrightConfigs.Count; i++)
            {
                if (_oneSmartBrightConfigs[i].IsCurrenNode(timeOfDayTotalSeconds))
                {
                    if (_nowConfigNode != null)
                    { _nowConfigNode.InitAdjustInfo(); }
                    _nowConfigNode = _oneSmartBrightConfigs[i];
                    return true;
                }
            }
            // No window covers the time, as with an empty schedule list, and the current node
            // stays as it was.
            return false;
        }

        internal bool IsNeedUpdatelightSensor()
        {
            // True only while the current node is an auto brightness schedule; false before any
            // node is chosen.
            if (_nowConfigNode != null && _nowConfigNode.SmartBrightConfig != null && _nowConfigNode.SmartBrightConfig.ScheduleType == SmartBrightAdjustType.自动亮度)
            {
                return true;
            }
            else { return false; }
        }


        internal ConfigNode GetOneSmartBrightConfig()
        {
            return _nowConfigNode;
        }



        public bool Init(List<OneSmartBrightConfig> oneSmartBrightConfigs, SmartBrightFeatures smartBrightFeatures)
        {
            if (smartBrightFeatures != null)
            {
                // Example: a period of 10 with a count of 5 gives 50, raised to 90; 60 with 10
                // gives 600, cut to 300. Without features, the earlier value is kept and still
                // clamped.
                _autoAdjustmentInterval = smartBrightFeatures.AutoAdjustPeriod * smartBrightFeatures.AutoBrightReadLuxCnt;
            }
            if (_autoAdjustmentInterval < SmartBrightSetting.DEFAULT_AUTO_BRIHT_INTERVAL_MIN)
            { _autoAdjustmentInterval = SmartBrightSetting.DEFAULT_AUTO_BRIHT_INTERVAL_MIN; }
            else if (_autoAdjustmentInterval > SmartBrightSetting.DEFAULT_AUTO_BRIHT_INTERVAL_MAX)
            { _autoAdjustmentInterval = SmartBrightSetting.DEFAULT_AUTO_BRIHT_INTERVAL_MAX; }

            // The list must not be null, since GetConfigNode sorts it with OrderBy.
            _oneSmartBrightConfigs = GetConfigNode(oneSmartBrightConfigs);

            // Clearing the current node makes the next IsNeedAdjust choose a window afresh.
            _nowConfigNode = null;
            return true;
        }
        #endregion
        #region 私有方法
        private ConfigNode _nowConfigNode;

        private double TimeOfDayTotalSeconds
        { get { return DateTime.Now.TimeOfDay.TotalSeconds; } }

        private List<ConfigNode> GetConfigNode(List<OneSmartBrightConfig> oneSmartBrightConfigs)
        {
            List<ConfigNode> nodes = new List<ConfigNode>();
            // Sorted by the full StartTime value, and windows are then cut between neighbours in
            // this order.
            List<OneSmartBrightConfig> configs = oneSmartBrightConfigs.OrderBy(w => w.StartTime).ToList();

            if (configs.Count() == 1)
            {
                // A single schedule gets equal start and end, so it is current all day.
                nodes.Add(new ConfigNode(configs[0].StartTime, configs[0].StartTime, configs[0]));
            }
            else
            {
                // An empty list reaches this branch and yields no nodes.
                int count = configs.Count();
                for (int i = 0; i < count; i++)
                {
                    DateTime startTime = configs[i].StartTime;

                    // Two schedules with the same start time leave an empty window for the first
                    // one, so it is skipped and never becomes current.
                    if (i + 1 < count && configs[i + 1].StartTime.TimeOfDay == startTime.TimeOfDay)
                    { continue; }
                    // The last window ends at the first schedule's start and wraps past midnight.
                    // Example: starts of 06:00 and 18:00 give 21600 to 64800, and 64800 wrapping
                    // to 21600.
                    DateTime endTime = (i + 1 < count) ? configs[i + 1].StartTime : configs[0].StartTime;
                    ConfigNode node = new ConfigNode(startTime, endTime, configs[i]);
                    nodes.Add(node);
                }
            }
            return nodes;
        }


        #endregion

    }

}
