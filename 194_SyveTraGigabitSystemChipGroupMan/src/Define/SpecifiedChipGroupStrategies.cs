/*
 * Keeps one process-wide registry of chip group strategies keyed by group id, reached through the
 * lazily created Instance. InitChipGroupStrategy builds a strategy, lets the caller configure it
 * and registers it, but refuses a second strategy for an id already present. GetChipGroupStrategy
 * and RemoveChipGroupStrategy look up and drop entries by the same id.
 */
using SyveTra.GigabitSystem.ChipGroupManager;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipGroupManager.Define
{
    /// <summary>
    /// 指定芯片群组策略
    /// </summary>
    public class SpecifiedChipGroupStrategies
    {
        /// <summary>
        /// 定义的芯片群组策略
        /// </summary>
        private readonly List<ChipGroupStrategy> defineGroupStrategies = new List<ChipGroupStrategy>();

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

        /// <summary>
        /// Runs before the type is first used. Initialization has an empty body, so the registry
        /// starts empty.
        /// </summary>
        static SpecifiedChipGroupStrategies()
        {
            Initialization();
        }

        /// <summary>
        /// 获取当前配置组信息
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            // Returns null when no strategy has this group id.
            if (!defineGroupStrategies.Exists(x => x.AttachChipGroupId == groupId))
            {
                return null;
            }
            return defineGroupStrategies.Find(x => x.AttachChipGroupId == groupId);
        }

        /// <summary>
        /// 初始化当前配置
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="initializer"></param>
        /// <returns></returns>
        public ChipGroupStrategy InitChipGroupStrategy(int groupId,Action<ChipGroupStrategy> initializer)
        {
            if (defineGroupStrategies.Exists(x => x.AttachChipGroupId == groupId))
            {
                // An existing id yields null and leaves the stored strategy unchanged. To replace
                // a strategy, callers must remove it first.
                return null;
            }
            var strategy = new ChipGroupStrategy(groupId);
            // The initializer runs before the strategy is added, so the name and behaviours are
            // set before lookups can see the object.
            initializer?.Invoke(strategy);
            this.AddChipGroupStrategy(strategy);
            return strategy;
        }

        /// <summary>
        /// 移除芯片组配置
        /// </summary>
        /// <param name="groupId"></param>
        public void RemoveChipGroupStrategy(int groupId)
        {
            defineGroupStrategies.RemoveAll(x => x.AttachChipGroupId == groupId);
        }

        private static void Initialization()
        {

        }
        private SpecifiedChipGroupStrategies()
        {
        
        }

        private void AddChipGroupStrategy(ChipGroupStrategy strategy)
        {
            defineGroupStrategies.Add(strategy);
        }

    }
}
