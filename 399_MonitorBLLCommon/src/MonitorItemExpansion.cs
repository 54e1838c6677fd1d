/*
 * Checks a monitor reading against a list of rules. It uses the item's MonitorType to choose the
 * concrete reading class, then passes the item to a new SimpleRuleEngine with that class as the
 * generic argument. Items whose read completed can be checked for every listed type. Items whose
 * read did not complete are checked only for the work-state, link, redundancy, DVI and compute
 * status types, and every other type yields false without the rules being consulted.
 */
using Monitor.HWAccesser.Common;
using Monitor.Rule;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System.Collections.Generic;

namespace Monitor.BLL.Common {
    public static class MonitorItemExpansion {
        /// <summary>
        /// item must not be null, since its ReadResultState is read first. The result is the
        /// engine's answer for the chosen type, or false when MonitorType has no case in the switch
        /// that applies.
        /// </summary>
        public static bool MonitorItemVerifyRule(this MonitorItem item, List<Rule.Rule> rules) {
            // ReadComplate is also the state a MonitorItem gets from its constructor, so a newly
            // built item takes this branch until its state is changed.
            if (item.ReadResultState == ReadResultStateType.ReadComplate) {
                // A fresh engine is built on each call; nothing is kept between checks.
                SimpleRuleEngine engine = new SimpleRuleEngine();
                switch (item.MonitorType) {
                    case SystemMonitorType.SenderWorkStatus:
                        // The as cast yields null when the object's class does not match its
                        // MonitorType, so the two must agree; for example, an item typed
                        // SenderVoltage but built as another class reaches the engine as null.
                        return engine.VerifyRule<SenderWorkState>(item as SenderWorkState, rules);
                    case SystemMonitorType.SenderDVIState:
                        return engine.VerifyRule<DVIStateValue>(item as DVIStateValue, rules);
                    case SystemMonitorType.SenderVoltage:
                        return engine.VerifyRule<SenderVoltage>(item as SenderVoltage, rules);
                    case SystemMonitorType.SenderTemperature:
                        return engine.VerifyRule<SenderTemperature>(item as SenderTemperature, rules);
                    case SystemMonitorType.SenderPortLinkState:
                        return engine.VerifyRule<SenderPortLink>(item as SenderPortLink, rules);
                    case SystemMonitorType.SenderPortReduState:
                        return engine.VerifyRule<SenderReduState>(item as SenderReduState, rules);
                    case SystemMonitorType.SenderHardwareVersion:
                        return engine.VerifyRule<SenderVersion>(item as SenderVersion, rules);
                    case SystemMonitorType.ScanBDWorkStatus:
                        return engine.VerifyRule<ScanBDWorkState>(item as ScanBDWorkState, rules);
                    // ScamBDWorkVoltage and ScanBDDumidity are the class names as declared; the
                    // type map in MonitorRuleFactory uses the same classes for these types.
                    case SystemMonitorType.ScanBDVoltage:
                        return engine.VerifyRule<ScamBDWorkVoltage>(item as ScamBDWorkVoltage, rules);
                    case SystemMonitorType.ScanBDTemperature:
                        return engine.VerifyRule<ScanBDTemperature>(item as ScanBDTemperature, rules);
                    case SystemMonitorType.ScanBDHumidity:
                        return engine.VerifyRule<ScanBDDumidity>(item as ScanBDDumidity, rules);
                    // Brightness maps to the scan board brightness class, while
                    // EnvironmentBrightness below has a class of its own.
                    case SystemMonitorType.Brightness:
                        return engine.VerifyRule<ScanBDBrightness>(item as ScanBDBrightness, rules);
                    case SystemMonitorType.ScanBDSubWorkState:
                        return engine.VerifyRule<ScanBDSubWorkState>(item as ScanBDSubWorkState, rules);
                    case SystemMonitorType.ScanBDBackPower:
                        return engine.VerifyRule<ScanBDBackPowerState>(item as ScanBDBackPowerState, rules);
                    case SystemMonitorType.ScanBDVersion:
                        return engine.VerifyRule<ScanBDFirmwareVersion>(item as ScanBDFirmwareVersion, rules);
                    case SystemMonitorType.MonitorHubWorkStatus:
                        return engine.VerifyRule<MonitorHUBWorkStatus>(item as MonitorHUBWorkStatus, rules);
                    case SystemMonitorType.MonitorExCardWorkStatus:
                        return engine.VerifyRule<MonitorExCardWorkStatus>(item as MonitorExCardWorkStatus, rules);
                    case SystemMonitorType.DoorStatus:
                        return engine.VerifyRule<DoorStatus>(item as DoorStatus, rules);
                    case SystemMonitorType.FanSpeed:
                        return engine.VerifyRule<FanSpeedStatus>(item as FanSpeedStatus, rules);
                    case SystemMonitorType.Smoke:
                        return engine.VerifyRule<SmokeState>(item as SmokeState, rules);
                    case SystemMonitorType.MonitorExCardFlatCableStatus:
                        return engine.VerifyRule<MonitorExCardFlatCableState>(item as MonitorExCardFlatCableState, rules);
                    // MonitorExCardVoltage is checked as MonitorExCardWorkVoltage, a different
                    // class from the one used for MonitorExCardMonitorVoltage, and it has no entry
                    // in MonitorRuleFactory's type map.
                    case SystemMonitorType.MonitorExCardVoltage:
                        return engine.VerifyRule<MonitorExCardWorkVoltage>(item as MonitorExCardWorkVoltage, rules);
                    case SystemMonitorType.MonitorExCardTemperature:
                        return engine.VerifyRule<MonitorExCardTemperature>(item as MonitorExCardTemperature, rules);
                    case SystemMonitorType.MonitorExCardHumidity:
                        return engine.VerifyRule<MonitorExCardHumidity>(item as MonitorExCardHumidity, rules);
                    case SystemMonitorType.MonitorExCardMonitorVoltage:
                        return engine.VerifyRule<MonitorExCardMonitorVoltage>(item as MonitorExCardMonitorVoltage, rules);
                    case SystemMonitorType.SmartModelWorkState:
                        return engine.VerifyRule<SmartModelWorkStatus>(item as SmartModelWorkStatus, rules);
                    case SystemMonitorType.SmartModelVoltage:
                        return engine.VerifyRule<SmartModelVoltage>(item as SmartModelVoltage, rules);
                    case SystemMonitorType.SmartModelTemperature:
                        return engine.VerifyRule<SmartModelTemperature>(item as SmartModelTemperature, rules);
                    case SystemMonitorType.SmartModelWorkTime:
                        return engine.VerifyRule<SmartModelWorkTime>(item as SmartModelWorkTime, rules);
                    case SystemMonitorType.SmartModelFlatCableStatus:
                        return engine.VerifyRule<SmartModelFlatCableStatus>(item as SmartModelFlatCableStatus, rules);
                    case SystemMonitorType.EnvironmentBrightness:
                        return engine.VerifyRule<EnvironmentBrightness>(item as EnvironmentBrightness, rules);
                    case SystemMonitorType.ComputeStatus:
                        return engine.VerifyRule<ComputeState>(item as ComputeState, rules);
                    // Any MonitorType not listed above falls through to the false below.
                    default:
                        break;
                }
                return false;
            }
            else {//当是异常状态时候默认
                SimpleRuleEngine engine = new SimpleRuleEngine();
                // Each case repeats the type mapping of the first switch, so a change to one
                // mapping has to be made in both switches.
                switch (item.MonitorType) {
                    case SystemMonitorType.SenderWorkStatus:
                        return engine.VerifyRule<SenderWorkState>(item as SenderWorkState, rules);
                    case SystemMonitorType.SenderDVIState:
                        return engine.VerifyRule<DVIStateValue>(item as DVIStateValue, rules);
                    case SystemMonitorType.SenderPortLinkState:
                        return engine.VerifyRule<SenderPortLink>(item as SenderPortLink, rules);
                    case SystemMonitorType.SenderPortReduState:
                        return engine.VerifyRule<SenderReduState>(item as SenderReduState, rules);
                    case SystemMonitorType.ScanBDWorkStatus:
                        return engine.VerifyRule<ScanBDWorkState>(item as ScanBDWorkState, rules);
                    case SystemMonitorType.MonitorExCardWorkStatus:
                        return engine.VerifyRule<MonitorExCardWorkStatus>(item as MonitorExCardWorkStatus, rules);
                    case SystemMonitorType.MonitorHubWorkStatus:
                        return engine.VerifyRule<MonitorHUBWorkStatus>(item as MonitorHUBWorkStatus, rules);
                    case SystemMonitorType.ComputeStatus:
                        return engine.VerifyRule<ComputeState>(item as ComputeState, rules);

                    default:
                        break;
                }
                // Reached for every type outside the eight listed above.
                return false;
            }
        }
    }
}
