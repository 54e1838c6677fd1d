/*
 * Event arguments that carry a version string, which stays null when the parameterless constructor
 * is used until Version is set.
 */
using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    public class UpdateUserMessageEventArgs : EventArgs
    {
        #region Variables

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        #endregion

        #region Constructor

        public UpdateUserMessageEventArgs()
        {

        }

        /// <summary>
        /// Stores the given string as Version without checks, so null or empty values pass through
        /// unchanged.
        /// </summary>
        public UpdateUserMessageEventArgs(string ver)
        {
            this.Version = ver;
        }

        #endregion
    }
}
