/*
 * Stores, for each screen, which monitor types to read and how their extension parameters are set:
 * one general value for all cards, reserved values, or lists for each receive card. The record is
 * keyed by a token from the screen's serial number, set through Address. Clone rebuilds the full
 * tree so a copy can be edited on its own.
 */
using Monitor.Rule;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Common {
    public class MonitorReadTypeConfig : ConfigBase {

        #region Construction
        public MonitorReadTypeConfig() {
            base.Time = System.DateTime.Now;
        }

        /// <summary>
        /// Unlike AlarmConfig, this constructor accepts a null address, which simply leaves Key
        /// unset.
        /// </summary>
        public MonitorReadTypeConfig(ScreenAddress address) {
            Address = address;
            base.Time = System.DateTime.Now;
        }
        #endregion

        #region Properties
        private ScreenAddress _address;
        public ScreenAddress Address {
            get {
                return _address;
            }
            set {
                // Setting null keeps the previous Key; a non-null address re-keys the record from
                // its SN.
                _address = value;
                if (_address != null) {
                    base.Key = SystemConfigToken.GetMonitorReadTypeConfigToken(_address.SN);
                }
            }
        }

        public List<ParameterConfig> ConfigTable { get; set; }

        #endregion

        public override object Clone() {
            // The copy's Key comes only from its cloned Address through the setter, so a source
            // with a null Address yields a copy without a key; Time is reset to now.
            MonitorReadTypeConfig item = new MonitorReadTypeConfig();
            item.Address = (ScreenAddress)this.Address?.Clone();
            // The copy always gets a list, empty when the source's list is null; each element must
            // be non-null.
            item.ConfigTable = new List<ParameterConfig>();
            if (this.ConfigTable != null && this.ConfigTable.Count > 0) {
                foreach (var c in this.ConfigTable) {
                    item.ConfigTable.Add((ParameterConfig)c.Clone());
                }
            }
            return item;
        }

        /// <summary>
        /// Members take 0, 1 and 2 in declaration order, and the aliases below share those values;
        /// ParameterModel carries no string converter, so Json.NET writes it as a number.
        /// </summary>
        public enum ParameterConfigMode {
            NoneExtendedMode,//表示没有使用扩展标准
            GeneralExtendedMode,//通用模型
            AdvanceExtendedMode,//高级模式
            // Names the monitor processes (398) use: no extension, the one (general) extension for all, the new (advanced) model.
            不启用扩展 = NoneExtendedMode,
            统一扩展参数 = GeneralExtendedMode,
            NewModel = AdvanceExtendedMode,
            // Names the monitoring views (414) use: one count for all (general), per card (advanced), none.
            QuantityMode = GeneralExtendedMode,
            AdvanceMode = AdvanceExtendedMode,
            Other = NoneExtendedMode,
        }

        public class ParameterConfig : ICloneable {

            [JsonConverter(typeof(StringEnumConverter))]
            public SystemMonitorType ReadType { get; set; }


            /// <summary>
            /// 是否读取
            /// </summary>
            public bool ReadEnable { get; set; }

            /// <summary>
            /// 扩展标准模式
            /// </summary>
            public ParameterConfigMode ParameterModel { get; set; }


            #region 扩展标准模式
            /// <summary>
            /// 通用扩展标准，当ReadType为监控参数类型时候才有效
            /// </summary>
            public int GeneralExtendedValue { get; set; }

            /// <summary>
            /// 保留扩展模式中的某些扩展参数,与ReadType有关
            /// </summary>
            public List<int> ReservedConfigValue { get; set; }

            /// <summary>
            /// 当ReadType为智能模组时候参数配置
            /// </summary>
            public List<ParameterAdvanceExtended> AdvanceExtendedConfigs { get; set; }
            #endregion

            #region ICloneable Members

            public object Clone() {
                ParameterConfig item = new ParameterConfig();
                item.ReadEnable = this.ReadEnable;
                item.ReadType = this.ReadType;
                item.ParameterModel = this.ParameterModel;
                // ToList copies the ints into a new list; a null list stays null here, while
                // AdvanceExtendedConfigs below always becomes a list.
                item.ReservedConfigValue = this.ReservedConfigValue?.ToList();
                item.GeneralExtendedValue = this.GeneralExtendedValue;
                item.AdvanceExtendedConfigs = new List<ParameterAdvanceExtended>();
                if (this.AdvanceExtendedConfigs != null && this.AdvanceExtendedConfigs.Count > 0) {
                    foreach (var c in this.AdvanceExtendedConfigs) {
                        item.AdvanceExtendedConfigs.Add((ParameterAdvanceExtended)c.Clone());
                    }
                }
                return item;
            }
            #endregion
        }

        public class ParameterAdvanceExtended : ICloneable {
            public string ReceiveCardId { get; set; }

            public List<int> ParameterValues { get; set; }

            /// <summary>
            /// Joins the three indexes with dashes: senderindex 0, portindex 1 and connectindex 3
            /// give "0-1-3".
            /// </summary>
            public static string CreateReceiveCardID(int senderindex, int portindex, int connectindex) {
                return string.Format("{0}-{1}-{2}", senderindex, portindex, connectindex);
            }

            #region ICloneable Members

            public object Clone() {
                ParameterAdvanceExtended item = new ParameterAdvanceExtended() {
                    ReceiveCardId = this.ReceiveCardId
                };
                // ParameterValues is copied into a new list or left null; ReceiveCardId is shared
                // as the same immutable string.
                item.ParameterValues = this.ParameterValues?.ToList();
                return item;
            }

            #endregion
        }
    }
}
