/*
 * Base class for monitor processors that answer two questions from a shared MonitorReadTypeConfig:
 * whether a SystemMonitorType may be read, and which extended parameters go with it. Each lookup
 * scans ConfigTable for the first entry whose ReadType matches. A missing config, a null or empty
 * table, or no match is treated as "not enabled" or "no parameters" rather than raising an error.
 */
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
namespace Monitor.BLL.BaseService
{
    class MonitorProcess
    {
        /// <summary>
        /// Set once by the constructor and read by the subclasses' lookups; it may be null, and
        /// every lookup below checks for that.
        /// </summary>
        protected MonitorReadTypeConfig _config;

        public MonitorProcess(MonitorReadTypeConfig  config)
        {
            _config = config;
        }

        /// <summary>
        /// 是否支持监控读取
        /// </summary>
        /// <param name="mtype"></param>
        /// <returns></returns>
        protected bool IsFindMonitor(SystemMonitorType mtype)
        {
            // Returns the ReadEnable flag of the first matching entry, and false in every other
            // case.
            if (_config != null && _config.ConfigTable != null && _config.ConfigTable.Count > 0)
            {
                if (_config.ConfigTable.Any(a => a.ReadType == mtype))
                {
                    var finditem = _config.ConfigTable.Where(a => a.ReadType == mtype)
                        .FirstOrDefault();
                    if (finditem != null)
                    {
                        return finditem.ReadEnable;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first entry whose ReadType matches, or null; GetExParam builds on this.
        /// </summary>
        protected MonitorReadTypeConfig.ParameterConfig GetMonitorParam(SystemMonitorType mtype)
        {
            if (_config != null && _config.ConfigTable != null && _config.ConfigTable.Count > 0)
            {
                if (_config.ConfigTable.Any(a => a.ReadType == mtype))
                {
                    var finditem = _config.ConfigTable.Where(a => a.ReadType == mtype)
                        .FirstOrDefault();
                    if (finditem != null)
                    {
                        return finditem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves extended parameters by mode: none for 不启用扩展, a single shared value for 统一扩展参数,
        /// and otherwise a per-card list found by sender, port and connection index. It returns
        /// null whenever nothing applies.
        /// </summary>
        protected List<int> GetExParam(SystemMonitorType mtype,int senderindex,int portindex,int conindex)
        {
            var item = GetMonitorParam(mtype);
            if (item == null)
            {
                return null;
            }
            if (item.ParameterModel == MonitorReadTypeConfig.ParameterConfigMode.不启用扩展)
            {
                return null;
            }
            else if (item.ParameterModel == MonitorReadTypeConfig.ParameterConfigMode.统一扩展参数)
            {
                // For example, with GeneralExtendedValue 5 the result is a new one-element list
                // [5], whatever the indices are.
                return new List<int>() { item.GeneralExtendedValue };
            }
            else
            {
                if (item.AdvanceExtendedConfigs != null && item.AdvanceExtendedConfigs.Count > 0)
                {
                    // Any mode other than the two above comes here; the three indices are combined
                    // into the ID string that is matched against each advanced entry's
                    // ReceiveCardId.
                    var recidstr = MonitorReadTypeConfig.ParameterAdvanceExtended.CreateReceiveCardID(senderindex, portindex, conindex);
                    var findex = item.AdvanceExtendedConfigs.Where(a => a.ReceiveCardId == recidstr).FirstOrDefault();
                    if (findex != null && findex.ParameterValues != null && findex.ParameterValues.Count > 0)
                    {
                        // The matched entry's own list is returned, not a copy, and an empty list
                        // is reported as null.
                        return findex.ParameterValues;
                    }
                }
            }
            return null;
        }
    }
}
