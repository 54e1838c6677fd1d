/*
 * Keeps one process-wide registry of chip group strategies keyed by group id, reached through a
 * lazily created Instance. New strategies are configured through InitChipGroupStrategy, which
 * refuses an id that is already present. Lookups and removal all match on AttachChipGroupId.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    /// <summary>
    /// 芯片组的升级策略。可在此类中添加新的升级策略。
    /// <para>该类统一存放各个芯片组的升级策略。</para>
    /// </summary>
    public class SpecifiedChipGroupStrategies
    {
        private readonly List<ChipGroupStrategy> defineGroupStrategies;

        private static SpecifiedChipGroupStrategies m_Instance;

        public static SpecifiedChipGroupStrategies Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new SpecifiedChipGroupStrategies();
                }

                return m_Instance;
            }
        }

        static SpecifiedChipGroupStrategies()
        {
            // Initialization has an empty body, so the registry starts empty.
            Initialization();
        }

        public ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            if (!defineGroupStrategies.Exists(x => x.AttachChipGroupId == groupId))
            {
                Console.WriteLine("不存在该芯片组策略。");
                // A missing id logs a message and returns null rather than throwing.
                return null;
            }

            return defineGroupStrategies.Find(x => x.AttachChipGroupId == groupId);
        }

        public ChipGroupStrategy InitChipGroupStrategy(int groupId, Action<ChipGroupStrategy> initializer)
        {
            if (defineGroupStrategies.Exists(x => x.AttachChipGroupId == groupId))
            {
                // Null means the id was already registered. The initializer is not run and the
                // existing strategy is kept.
                return null;
            }

            ChipGroupStrategy result = new ChipGroupStrategy(groupId);
            // Runs before the strategy is added, so a strategy is registered only after it has
            // been configured.
            initializer?.Invoke(result);
            AddChipGroupStrategy(result);
            return result;
        }

        public void RemoveChipGroupStrategy(int groupId)
        {
            // Removes every entry with this id; an unknown id changes nothing.
            defineGroupStrategies.RemoveAll(x => x.AttachChipGroupId == groupId);
        }

        private static void Initialization()
        {
        }

        private SpecifiedChipGroupStrategies()
        {
            defineGroupStrategies = new List<ChipGroupStrategy>();
        }

        private void AddChipGroupStrategy(ChipGroupStrategy strategy)
        {
            defineGroupStrategies.Add(strategy);
        }
    }
}
