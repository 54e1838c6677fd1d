/*
 * Wraps a parameterless action as an ICommand. Execute ignores its arguments and does nothing when
 * the action is null.
 */
using RalsaTia.Diagnostics;
using System;

namespace RalsaTia.Common
{
    class CommandCoreBase : ICommand
    {
        private Action innerAction;

        public CommandCoreBase(Action action)
        {
            innerAction = action;
        }

        public string Name { get; set; }

        public void Execute(params object[] objects)
        {
            innerAction?.Invoke();
        }
    }
}
