/*
 * Collects chip UI command collections. UseChipCommands hands this list to the core when Start
 * runs.
 */
using RalsaTia.Shell;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片UI命令上下文
    /// </summary>
    public sealed class ChipUICommandsContext
    {
        internal List<IChipCommandsCollection> ChipCommandsCollections { get; }
        /// <summary>
        /// The constructor is internal, so only shell code can create this context.
        /// </summary>
        internal ChipUICommandsContext()
        {
            ChipCommandsCollections = new List<IChipCommandsCollection>();
        }
        /// <summary>
        /// 注册芯片UI命令集合
        /// </summary>
        /// <param name="chipUICmds"></param>
        public void RegistCommandsCollections(params IChipCommandsCollection[] chipUICmds)
        {
            ChipCommandsCollections.AddRange(chipUICmds);
        }

        /// <summary>
        /// Each call makes a new TCollection, so calling it twice adds two separate instances.
        /// </summary>
        public void RegistCommandsCollection<TCollection>() where TCollection : IChipCommandsCollection, new()
        {
            TCollection collection = new TCollection();
            ChipCommandsCollections.Add(collection);
        }
    }
}
