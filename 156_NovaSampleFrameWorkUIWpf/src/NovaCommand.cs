/*
 * Holds two delegates that follow the shape of ICommand's CanExecute and Execute, but the class
 * itself does not implement ICommand.
 */
using System;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf
{

    /// <summary>
    /// 辅助我的ICommonand
    /// </summary>
    public class NovaCommand
    {
        public Action<object> CommandAction;
        public Func<object, bool> CommandFunc;

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            // With no CommandFunc the command can always execute.
            return CommandFunc?.Invoke(parameter) ?? true;
        }

        public void Execute(object parameter)
        {
            // The action receives the parameter wrapped in a NovaEventArgs<object>, not the raw
            // parameter. When no action is set, nothing happens.
            CommandAction?.Invoke(new NovaEventArgs<object>(parameter));
        }

        #endregion
    }
}
