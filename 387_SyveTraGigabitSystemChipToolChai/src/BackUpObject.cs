/*
 * Keeps a saved object together with a callback. Apply passes the saved object to that callback,
 * and does nothing when no callback was given.
 */
using System;
using SyveTra.GigabitSystem.ChipToolChainML;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public class BackUpObject<T>
        where T : class
    {
        /// <summary>
        /// Neither argument is checked for null. A null backup is passed to the callback as it is.
        /// </summary>
        public BackUpObject(T backup, Action<T> operators)
        {
            Backup = backup;
            this.innerOperators = operators;
        }

        #region Methods

        public void Apply()
        {
            innerOperators?.Invoke(Backup);
        }
        #endregion

        #region Fields

        private readonly Action<T> innerOperators;
        #endregion

        #region Properties

        public T Backup { get; }
        #endregion
    }
}
