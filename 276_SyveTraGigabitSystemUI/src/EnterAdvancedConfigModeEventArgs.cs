/*
 * Immutable event arguments that pass on whether loading a config file succeeded, together with
 * the scan board's properties and version info. The values are set only through the constructor
 * and exposed as read-only properties.
 */
using System;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.UI
{
    public class EnterAdvancedConfigModeEventArgs : EventArgs
    {
        private bool _isLoadConfigFileSuccess;
        private ScanBoardProperty _scanBoardProp;
        private ScanBoardProgramVersion _scanBoardVersionInfo;

        public bool IsLoadConfigFileSuccess
        {
            get
            {
                return _isLoadConfigFileSuccess;
            }
        }
        public ScanBoardProperty ScanBoardProp
        {
            get
            {
                return _scanBoardProp;
            }
        }
        public ScanBoardProgramVersion ScanBoardVersionInfo
        {
            get
            {
                return this._scanBoardVersionInfo;
            }
        }
        /// <summary>
        /// Arguments are stored as given, with no null checks, so the getters can return null.
        /// </summary>
        public EnterAdvancedConfigModeEventArgs(bool isLoadSuccess, ScanBoardProperty scanBoard, ScanBoardProgramVersion scanBoardVersionInfo)
        {
            this._isLoadConfigFileSuccess = isLoadSuccess;
            this._scanBoardProp = scanBoard;
            this._scanBoardVersionInfo = scanBoardVersionInfo;
        }
    }
}
