/*
 * Monitor items for door, fan speed and smoke, each binding rule attributes to one property. Fan
 * speeds are checked as a group: FanSpeedValues overloads < and > against int and long thresholds.
 * Each comparison returns one overall result. As a side effect it rebuilds AlarmLevels with one
 * level per fan, so read AlarmLevels only after a comparison has run.
 */
using System.Collections.Generic;
using Monitor.Rule;

namespace Monitor.BLL.Common
{
    public class DoorStatus : MonitorItem
    {
        public DoorStatus()
            : base(SystemMonitorType.DoorStatus)
        { }

        /// <summary>
        /// An open door matches the Warning rule and a closed one the Normal rule.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = true, Level = AlarmConfig.AlarmLevel.Warning)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Normal)]
        public bool IsOpen { get; set; }
    }

    /// <summary>
    /// Holds one speed per fan and, after a comparison, one alarm level per fan at the same index.
    /// C# requires &lt; and &gt; to be declared in pairs, which is why both exist for each
    /// threshold type.
    /// </summary>
    public class FanSpeedValues
    {
        public List<int> FanSpeeds { get; set; }

        public List<AlarmConfig.AlarmLevel> AlarmLevels { get; set; }

        /// <summary>
        /// Both lists start empty, so a comparison on a fresh instance takes the empty branch and
        /// returns false instead of failing on null.
        /// </summary>
        public FanSpeedValues()
        {
            FanSpeeds = new List<int>();
            AlarmLevels = new List<AlarmConfig.AlarmLevel>();
        }

        /// <summary>
        /// True only when every fan runs at or above speed; fans at or above get Normal, slower
        /// ones Warning. For example, {1000, 900} against 1000 give {Normal, Warning} and return
        /// false.
        /// </summary>
        public static bool operator >(FanSpeedValues v1, int speed)
        {
            // An empty or null list returns false and leaves AlarmLevels as it was.
            if (v1.FanSpeeds == null || v1.FanSpeeds.Count == 0)
            {
                return false;
            }
            // A new list on each call keeps levels from earlier comparisons from piling up, so
            // AlarmLevels[i] matches FanSpeeds[i].
            v1.AlarmLevels = new List<AlarmConfig.AlarmLevel>();

            bool ret = true;
            foreach (int con in v1.FanSpeeds)
            {
                if (con >= speed)
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Normal);
                    // Leaves ret unchanged; only a fan below speed can clear it.
                    ret = ret && true;
                }
                else
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Warning);
                    ret = false;
                }
            }



            return ret;

        }

        /// <summary>
        /// True only when every fan is below speed. Fans below speed get warning, the
        /// rest normal. For example, {800, 1200} against 1000 give {Warning, Normal} and return
        /// false. The 1000-rpm rule on FanSpeed uses this operator.
        /// </summary>
        public static bool operator <(FanSpeedValues v1, int speed)
        {
            if (v1.FanSpeeds == null || v1.FanSpeeds.Count == 0)
            {
                return false;
            }

            v1.AlarmLevels = new List<AlarmConfig.AlarmLevel>();

            bool ret = true;
            foreach (int con in v1.FanSpeeds)
            {
                if (con < speed)
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Warning);
                    ret = ret && true;
                }
                else
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Normal);
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same as the int version of &gt;; each int fan speed widens to long for the comparison.
        /// </summary>
        public static bool operator >(FanSpeedValues v1, long speed)
        {
            if (v1.FanSpeeds == null || v1.FanSpeeds.Count == 0)
            {
                return false;
            }

            v1.AlarmLevels = new List<AlarmConfig.AlarmLevel>();

            bool ret = true;
            foreach (int con in v1.FanSpeeds)
            {
                if (con >= speed)
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Normal);
                    ret = ret && true;
                }
                else
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Warning);
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Same as the int version of &lt;. With a threshold above int.MaxValue every fan is below
        /// it, so any non-empty list returns true and gets all Warning.
        /// </summary>
        public static bool operator <(FanSpeedValues v1, long speed)
        {
            if (v1.FanSpeeds == null || v1.FanSpeeds.Count == 0)
            {
                return false;
            }

            v1.AlarmLevels = new List<AlarmConfig.AlarmLevel>();

            bool ret = true;
            foreach (int con in v1.FanSpeeds)
            {
                if (con < speed)
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Warning);
                    ret = ret && true;
                }
                else
                {
                    v1.AlarmLevels.Add(AlarmConfig.AlarmLevel.Normal);
                    ret = false;
                }
            }

            return ret;
        }
    }




    public class FanSpeedStatus : MonitorItem
    {
        public FanSpeedStatus()
            : base(SystemMonitorType.FanSpeed)
        { }

        /// <summary>
        /// The threshold 1000 is an int literal, matching the int overloads of FanSpeedValues.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 1000, Level = AlarmConfig.AlarmLevel.Warning)]
        public FanSpeedValues FanSpeed { get; set; }
    }

    public class SmokeState : MonitorItem
    {
        public SmokeState() : base(SystemMonitorType.Smoke)
        {
        }

        /// <summary>
        /// An active smoke alarm matches the Warning rule and no alarm the Normal rule.
        /// </summary>
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = true, Level = AlarmConfig.AlarmLevel.Warning)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Normal)]
        public bool IsAlarm { get; set; }
    }
}
