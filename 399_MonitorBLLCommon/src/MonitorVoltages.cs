/*
 * Holds a set of voltage readings with a parallel list of alarm levels, and overloads comparison
 * operators so the set can be tested against a validity flag or a numeric threshold. Each operator
 * walks VoltageValues by index and pads AlarmLevels with Normal until it has an entry for that
 * index. It raises the entry to Warning when the reading is invalid or passes the threshold, then
 * answers from whether any Warning exists. Warnings are never reset, so levels build up across
 * comparisons on the same instance, and the order of calls shapes each result.
 */
using static Monitor.BLL.Common.AlarmConfig;
using System.Collections.Generic;
using System.Linq;
namespace Monitor.BLL.Common
{
    public class MonitorVoltages
    {
        /// <summary>
        /// Readings are matched by index to AlarmLevels, so entry i there describes entry i here. A
        /// null or empty list makes every operator return false.
        /// </summary>
        public List<VoltageValue> VoltageValues { get; set; }

        /// <summary>
        /// 告警级别列表,用于指示电压是否正常
        /// </summary>
        public List<AlarmLevel> AlarmLevels { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, though the operators also tolerate a null
        /// AlarmLevels assigned later through the setter.
        /// </summary>
        public MonitorVoltages()
        {
            VoltageValues = new List<VoltageValue>();
            AlarmLevels = new List<AlarmLevel>();
        }
        /// <summary>
        /// v == true is true when no Warning remains after invalid readings are flagged, and v ==
        /// false is true when at least one does. A null v1 throws NullReferenceException. Example:
        /// readings [valid, invalid, valid] with empty levels give [Normal, Warning, Normal], so v
        /// == true returns false.
        /// </summary>
        public static bool operator ==(MonitorVoltages v1, bool isvalid)
        {
            // With no readings, false is returned for either flag.
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                // A null AlarmLevels is replaced by a new list, so the comparison changes the
                // instance.
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                // Pads one Normal entry so index i can be written below; entries already present,
                // including earlier Warnings, are kept.
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                // An invalid reading raises its entry to Warning; a valid reading leaves its entry
                // as it was rather than restoring Normal.
                if (!v1.VoltageValues[i].IsValid)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            // The check counts every entry in AlarmLevels, including entries beyond
            // VoltageValues.Count and Warnings left by earlier comparisons.
            if (!isvalid)
            {
                return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
            }
            else
            {
                return !v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
            }
        }
        /// <summary>
        /// C# requires != whenever == is overloaded; this runs the same flagging pass and returns
        /// the opposite answer for non-empty sets.
        /// </summary>
        public static bool operator !=(MonitorVoltages v1, bool isvalid)
        {
            // As in ==, a null or empty reading list yields false.
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (!v1.VoltageValues[i].IsValid)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            if (isvalid)
            {
                return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
            }
            else
            {
                return !v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
            }
        }

        /// <summary>
        /// Flags each valid reading whose Value exceeds v2 and reports whether any Warning exists.
        /// Example: readings [3.2, 5.0] against 4.0f mark index 1, so the result is true.
        /// </summary>
        public static bool operator >(MonitorVoltages v1, float v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                // Invalid readings are skipped here, so they never count as over the limit.
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value > v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            // Also true when a Warning came from an earlier comparison, such as an == check that
            // flagged an invalid reading, even if no value exceeds v2.
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// Mirror of the float &gt; test: flags valid readings whose Value is below v2.
        /// </summary>
        public static bool operator <(MonitorVoltages v1, float v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value < v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// Same pass with a double threshold; double arguments bind here because double does not
        /// convert implicitly to float.
        /// </summary>
        public static bool operator >(MonitorVoltages v1, double v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value > v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// Double-threshold counterpart of the &lt; test.
        /// </summary>
        public static bool operator <(MonitorVoltages v1, double v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value < v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// Integer literals such as v &gt; 5 bind to this long overload, since int to long is a
        /// better conversion than int to float or double.
        /// </summary>
        public static bool operator >(MonitorVoltages v1, long v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value > v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// Long-threshold counterpart of the &lt; test.
        /// </summary>
        public static bool operator <(MonitorVoltages v1, long v2)
        {
            if (v1.VoltageValues == null || v1.VoltageValues.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < v1.VoltageValues.Count; i++)
            {
                if (v1.AlarmLevels == null)
                {
                    v1.AlarmLevels = new List<AlarmLevel>();
                }
                if (v1.AlarmLevels.Count < i + 1)
                {
                    v1.AlarmLevels.Add(AlarmLevel.Normal);
                }
                if (v1.VoltageValues[i].IsValid && v1.VoltageValues[i].Value < v2)
                {
                    v1.AlarmLevels[i] = AlarmLevel.Warning;
                }
            }
            return v1.AlarmLevels.Any(a => a == AlarmLevel.Warning);
        }

        /// <summary>
        /// The hash stays per instance, which matches Equals comparing references.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// No == overload takes two MonitorVoltages, so the comparison below binds to built-in
        /// reference equality. Equals is true only for the same instance and runs no alarm
        /// flagging.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is MonitorVoltages)
            {
                return obj as MonitorVoltages == this;
            }
            return false;
        }
    }
}
