using RalsaTia.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Core.Components
{
    /// <summary>
    /// 命令管理：服务启动时执行的初始化命令、共享命令、共享UI命令和各芯片的UI绑定命令
    /// </summary>
    internal class CommandManager : SingletonInternal<CommandManager>
    {
        private readonly List<Action> serviceInitCommands = new List<Action>();
        private readonly List<ICommand> sharedCommands = new List<ICommand>();
        private readonly Dictionary<string, UICommand> uiSharedBindCommands = new Dictionary<string, UICommand>();
        private readonly Dictionary<ChipVersionKey, Dictionary<string, UICommand>> uiBindCommands = new Dictionary<ChipVersionKey, Dictionary<string, UICommand>>();

        public void AddServiceInitCommand(Action command)
        {
            if (command == null) return;
            serviceInitCommands.Add(command);
        }

        /// <summary>
        /// 按加入顺序执行所有初始化命令，执行过的命令被移出队列
        /// </summary>
        public void ExecuteAllServiceInitCommand()
        {
            var commands = serviceInitCommands.ToArray();
            serviceInitCommands.Clear();
            foreach (var command in commands)
            {
                command();
            }
        }

        public void AddSharedCommand(ICommand command)
        {
            if (command == null) return;
            sharedCommands.Add(command);
        }

        /// <summary>
        /// 同名的共享UI命令被替换
        /// </summary>
        public void UpdateUISharedBindCommands(params UICommand[] commands)
        {
            foreach (var command in commands.Where(x => x != null))
            {
                uiSharedBindCommands[command.Name] = command;
            }
        }

        /// <summary>
        /// 为芯片登记UI命令表，已登记的保持不变；版本为空时返回false
        /// </summary>
        public bool RegisterUIBindCommandClass(int chipId, string chipVersion)
        {
            if (string.IsNullOrWhiteSpace(chipVersion)) return false;
            var key = new ChipVersionKey(chipId, chipVersion);
            if (!uiBindCommands.ContainsKey(key))
                uiBindCommands.Add(key, new Dictionary<string, UICommand>());
            return true;
        }

        public void AddUIBindCommands(int chipId, string chipVersion, params UICommand[] commands)
        {
            var key = new ChipVersionKey(chipId, chipVersion);
            if (!uiBindCommands.TryGetValue(key, out var map)) return;
            foreach (var command in commands.Where(x => x != null))
            {
                map[command.Name] = command;
            }
        }

        /// <summary>
        /// 芯片可用的UI命令：共享UI命令，被芯片自己的同名命令覆盖
        /// </summary>
        public IDictionary<string, UICommand> GetUIBindCommands(int chipId, string chipVersion)
        {
            var result = new Dictionary<string, UICommand>(uiSharedBindCommands);
            if (uiBindCommands.TryGetValue(new ChipVersionKey(chipId, chipVersion), out var map))
            {
                foreach (var item in map)
                    result[item.Key] = item.Value;
            }
            return result;
        }
    }
}
