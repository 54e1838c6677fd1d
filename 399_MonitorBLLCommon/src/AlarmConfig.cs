/*
 * Holds one screen's alarm settings: a master switch and, for each monitor type, a table from
 * alarm level to the rules that decide that level. The record is keyed by a token built from the
 * screen's serial number. That key is recomputed whenever Address is set to a non-null value, and
 * the record is stamped with its creation time. Clone copies the whole tree, calling Clone on the
 * address, every parameter, every threshold entry and every rule, so a copy can be edited without
 * touching the stored original.
 */
using Monitor.Rule;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Common {

    public class AlarmConfig : ConfigBase {

        #region Construction
        /// <summary>
        /// Leaves Key unset until Address is assigned; Clone builds on this constructor.
        /// </summary>
        public AlarmConfig() {
            base.Time = System.DateTime.Now;
        }

        /// <summary>
        /// address must not be null: the Address setter skips a null value, but the key line below
        /// reads address.SN directly.
        /// </summary>
        public AlarmConfig(ScreenAddress address) {
            Address = address;
            base.Key = SystemConfigToken.GetAlarmConfigConfigToken(address.SN);
            base.Time = System.DateTime.Now;
        }
        #endregion

        #region Properties

        private ScreenAddress _address;
        public ScreenAddress Address {
            get {
                return _address;
            }
            // Keeps Key tied to the serial number: a new address re-keys the record, while null
            // keeps the previous Key.
            set {
                _address = value;
                if (_address != null) {
                    base.Key = SystemConfigToken.GetAlarmConfigConfigToken(_address.SN);
                }
            }
        }

        public bool AlarmEnable { get; set; }


        public List<AlarmParameter> AlarmParameters { get; set; }
        #endregion

        /// <summary>
        /// 深度克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone() {
            // Starts from the parameterless constructor, so the copy gets the current time rather
            // than the source's Time.
            AlarmConfig item = new AlarmConfig();
            item.Address = (ScreenAddress)this.Address?.Clone();
            item.AlarmEnable = this.AlarmEnable;
            // The copy always gets a list, empty when the source's list is null or empty; each
            // element must be non-null because Clone is called on it.
            item.AlarmParameters = new List<AlarmParameter>();
            // Assigned after Address so the source's Key wins even when Address is null and the
            // setter left the copy without a key.
            item.Key = base.Key;
            if (AlarmParameters != null && AlarmParameters.Count > 0) {
                foreach (var c in AlarmParameters) {
                    item.AlarmParameters.Add((AlarmParameter)c.Clone());
                }
            }
            return item;
        }

        /// <summary>
        /// 报警参数
        /// </summary>
        public class AlarmParameter : ICloneable {

            /// <summary>
            /// 是否启用报警
            /// </summary>
            public bool AlarmEnable { get; set; }

            /// <summary>
            /// 通过阈值比较获取不同等级的报警状态规则
            /// </summary>
            public Dictionary<AlarmLevel, RuleThresholdParameter> ThresholdTable { get; set; }

            /// <summary>
            /// 所要读取的监控类型
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            public SystemMonitorType ReadType { get; set; }

            #region ICloneable Members

            /// <summary>
            /// Same pattern one level down: ReadType and the switch are copied by value, and
            /// ThresholdTable is rebuilt with the same level keys and a cloned value for each, so
            /// every value must be non-null.
            /// </summary>
            public object Clone() {
                AlarmParameter item = new AlarmParameter();
                item.AlarmEnable = this.AlarmEnable;
                item.ReadType = this.ReadType;
                item.ThresholdTable = new Dictionary<AlarmLevel, RuleThresholdParameter>();
                if (this.ThresholdTable != null && this.ThresholdTable.Count > 0) {
                    foreach (var c in this.ThresholdTable) {
                        item.ThresholdTable.Add(c.Key, (RuleThresholdParameter)c.Value.Clone());
                    }
                }
                return item;
            }

            #endregion
        }

        /// <summary>
        /// 阈值参数
        /// </summary>
        public class ThresholdParameter : ICloneable {
            /// <summary>
            /// 是否启用低阈值
            /// </summary>
            public bool IsUsedLow { get; set; } = false;

            /// <summary>
            /// 低阈值
            /// </summary>
            public double LowThreshold { get; set; }
            /// <summary>
            /// 是否启用高阈值
            /// </summary>
            public bool IsUsedHigh { get; set; } = false;

            /// <summary>
            /// 高阈值
            /// </summary>
            public double HighThreshold { get; set; }

            #region ICloneable Members

            /// <summary>
            /// All four members are value types, so this member-wise copy already makes the copy
            /// independent.
            /// </summary>
            public object Clone() {
                return new ThresholdParameter() {
                    IsUsedLow = this.IsUsedLow,
                    LowThreshold = this.LowThreshold,
                    IsUsedHigh = this.IsUsedHigh,
                    HighThreshold = this.HighThreshold,
                };
            }

            #endregion
        }

        /// <summary>
        /// 规则参数
        /// </summary>
        public class RuleThresholdParameter : ICloneable {
            /// <summary>
            /// 规则
            /// </summary>
            public List<Rule.Rule> Rules { get; set; }

            #region ICloneable Members

            /// <summary>
            /// The copy always gets a fresh list and each rule is cloned, so two copies never share
            /// a rule list or a rule.
            /// </summary>
            public object Clone() {
                RuleThresholdParameter item = new RuleThresholdParameter();
                item.Rules = new List<Rule.Rule>();
                if (this.Rules != null && this.Rules.Count > 0) {
                    foreach (var c in this.Rules) {
                        item.Rules.Add((Rule.Rule)c.Clone());
                    }
                }
                return item;
            }

            #endregion
        }

        #region Enums
        /// <summary>
        /// 报警级别
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AlarmLevel {
            /// <summary>
            /// Base values rise from Default 0 to Fatal 5, and many names below reuse one of these
            /// six values; a level read under any alias compares equal to its base name, so compare
            /// levels by value rather than by their text.
            /// </summary>
            Default = 0,
            Ignore = 1,
            Normal = 2,//正常、未处理
            Warning = 3,
            Error = 4,
            Fatal = 5,
            // Names the services (401) use for the level of a reading that is fine.
            LevelNormal = Normal,
            Notlce = Normal,
            AL_LEV_INFO = Normal,
            // The bounds of 400's LCT summary: faults from Fatal to OutRange, alarms from Normal to Low.
            OutRange = Fatal,
            Low = Warning,
            // Names the monitoring views (414) use: levels by number, thresholds, device-like states.
            AlarmLevel0 = Default,
            AlarmLevel2 = Normal,
            AlarmLevel3 = Warning,
            Unknown = Default,
            Unknow = Default,
            OK = Normal,
            /// <summary>
            /// This, CommunicationError and Invalid have values of their own instead of aliasing a
            /// base level, and all three are numerically above Fatal.
            /// </summary>
            God = 0x4E03,
            LOW = Warning,
            Alarm = Error,
            HIGH = Fatal,
            CommunicationError = 0x4E02,
            // The status bars (419): no reading, normal, warning, error as gray/green/yellow/red.
            None = Default,
            Gray = Default,
            Green = Normal,
            Yellow = Warning,
            Red = Error,
            // The topology (416): a cell or module to which the chosen reading does not apply.
            Invalid = 0x5000,
        }
        #endregion
    }
}
