/*
 * Keeps a process-wide list of name fragments. SampleLogger drops an entry when its caller's type
 * and method name contains any of them.
 */
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Log
{
    internal class DisableLogNameSpaceManager : NormalSingleton<DisableLogNameSpaceManager>
    {
        private List<string> _disableLogNameSpaceList = new List<string>();

        internal void DisableLog(string nameSpace)
        {
            // Duplicates are ignored, so one EnableLog call removes a fragment however often it
            // was disabled.
            if (!_disableLogNameSpaceList.Contains(nameSpace))
            {
                _disableLogNameSpaceList.Add(nameSpace);
            }
        }

        internal void EnableLog(string nameSpace)
        {
            _disableLogNameSpaceList.Remove(nameSpace);
        }

        internal void EnableAllNameSpaceLog()
        {
            _disableLogNameSpaceList.Clear();
        }

        internal bool IsDisableLog(string curSourceFullNameMethodName)
        {
            foreach (var nameSpace in _disableLogNameSpaceList)
            {
                // This is a plain substring match: disabling "App.View" also silences
                // "App.ViewModel.Load", and an empty fragment silences everything.
                if (curSourceFullNameMethodName.Contains(nameSpace))
                    return true;
            }
            return false;
        }
    }
}
