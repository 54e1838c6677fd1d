/*
 * Keeps an undo/redo history of paired actions for one DependencyObject, with CurrentCommandIndex
 * as the cursor. Append records a pair and moves the cursor to it. Undo runs the cursor's undo
 * action and steps back; Redo steps forward and runs the next redo action. Both run the action
 * through the target's Dispatcher.Invoke, which waits for it to finish.
 */
using System;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaCommandManager<TDO>
        where TDO : System.Windows.DependencyObject
    {
        public int CommandsLimitNum { get; private set; } = Int32.MaxValue;

        public NovaCommandManager(TDO target)
            :this(target, Int32.MaxValue)
        { 

        }

        public NovaCommandManager(TDO target, int commandsLimitNum)
        {
            Target = target;
            CommandsLimitNum = commandsLimitNum;
        }

        public int CommandsCount { get { return commands.Count; } }


        public TDO Target { get; private set; }
        
        List<DOCommand> commands = new List<DOCommand>();
        

        public int CurrentCommandIndex { get; private set; }

        public void Undo()
        {
            // Returns without running anything when the cursor is outside the list, which includes
            // an empty history. E.g. with 3 commands at index 2, Undo runs command 2 and leaves
            // the cursor at 1.
            if(CurrentCommandIndex < 0 || CurrentCommandIndex > commands.Count - 1)
            {
                return;
            }

            (Target as System.Windows.Threading.DispatcherObject)?.Dispatcher?.Invoke(new Action(() =>
            {
                commands[CurrentCommandIndex]?.Undo(Target);
            }));

            CurrentCommandIndex--;
        }

        public void Redo()
        {
            // At the end of the history, the cursor is pinned to the last command and nothing
            // runs. Otherwise command index+1 is redone, e.g. cursor 1 of 3 redoes command 2 and
            // moves to 2.
            if (CurrentCommandIndex + 1 > commands.Count - 1)
            {
                CurrentCommandIndex = commands.Count - 1;
                return;
            }

            (Target as System.Windows.Threading.DispatcherObject)?.Dispatcher?.Invoke(new Action(() =>
            {
                commands[CurrentCommandIndex + 1]?.Redo(Target);
            }));

            CurrentCommandIndex++;
        }



        public void Append(Action<TDO> undoAction, Action<TDO> redoAction)
        {
            //1.如果此时 指向的index小于总命令量，这表示此时进行了撤销操作，那么要将
            //  大于指向的index的命令区间给移除。
            //2.如果命令数已经达到最大限，命令将不能被Append进去。
            if (commands.Count == CommandsLimitNum)
                return;
            // Appending after undos drops the redo branch. With 3 commands and the cursor at 0,
            // RemoveRange(1, 2) keeps one command, and the new one lands at index 1.
            if (CurrentCommandIndex < commands.Count - 1)
                commands.RemoveRange(CurrentCommandIndex + 1, commands.Count - CurrentCommandIndex - 1);

            commands.Add(new DOCommand(undoAction, redoAction));
            CurrentCommandIndex = commands.Count - 1;
        }

        public void Pop()
        {
            if (commands.Count > 0)
                commands.RemoveAt(commands.Count - 1);
        }

        public void Clear()
        {
            commands.Clear();
        }

        /// <summary>
        /// One history entry; either action may be null, and that direction then does nothing.
        /// </summary>
        public class DOCommand
        {
            public DOCommand(Action<TDO> undoAction, Action<TDO> redoAction)
            {
                _undoAction = undoAction;
                _redoAction = redoAction;
            }

            internal void Redo(TDO target)
            {
                _redoAction?.Invoke(target);
            }

            internal void Undo(TDO target)
            {
                _undoAction?.Invoke(target);
            }

            
            Action<TDO> _undoAction;
            Action<TDO> _redoAction;
        }

    }
    
}
