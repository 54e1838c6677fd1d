/*
 * Carries the succeeded and failed module lists after a resumed upload. Both are fixed by the
 * constructor and read back through getters.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class ResumeChangedForModuelEventArgs : EventArgs
    {
        readonly List<ModuleIDDisplayInfo> _successModuleList = null;
        readonly List<ModuleIDDisplayInfo> _failModuleList = null;

        public List<ModuleIDDisplayInfo> SuccessModuleList
        {
            get { return _successModuleList; }
        }
        public List<ModuleIDDisplayInfo> FailModuleList
        {
            get { return _failModuleList; }
        }

        /// <summary>
        /// The failed list comes first in the parameter list, before the succeeded list, so
        /// swapping the arguments silently swaps the reported sets.
        /// </summary>
        public ResumeChangedForModuelEventArgs(List<ModuleIDDisplayInfo> failModuleList, 
            List<ModuleIDDisplayInfo>successModuleList)
        {
            _failModuleList = failModuleList;
            _successModuleList = successModuleList;
        }
    }
}
