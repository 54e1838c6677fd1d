/*
 * Caller-side description of hardware monitoring settings for one device: an SN, a monitoring type
 * byte, and a table of parameter entries, each of which may carry per-receive-card values in
 * AdvParam. AsyncSetConfig.SetHWConfig copies it field by field into the DAL types of the same
 * names, turning null or empty arrays into null.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class HWConfig
    {
        public String SN
        {
            get;
            set;
        }

        public Byte MonitoringType
        {
            get;
            set;
        }

        public ParameterMonitoringConfig[] ConfigTable
        {
            get;
            set;
        }

        public class ParameterMonitoringConfig
        {
            public Byte ConfigType
            {
                get;
                set;
            }

            public Boolean MonitoringEnable
            {
                get;
                set;
            }

            public Byte ParamType
            {
                get;
                set;
            }

            public int GeneralParam
            {
                get;
                set;
            }

            /// <summary>
            /// One value per receive card; null and empty are treated alike when sent.
            /// </summary>
            public ParameterExtendedConfig[] AdvParam
            {
                get;
                set;
            }

            /// <summary>
            /// 扩展参数，特指发端的恒流参数
            /// </summary>
            public int ExtendParam
            {
                get;
                set;
            }
        }

        public class ParameterExtendedConfig
        {
            public String ReceiveCardId
            {
                get;
                set;
            }

            public int ParamContent
            {
                get;
                set;
            }
        }
    }
}
