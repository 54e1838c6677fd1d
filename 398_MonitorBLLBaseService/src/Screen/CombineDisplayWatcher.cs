/*
 * Keeps an in-memory list of combined display definitions in step with their configuration file.
 * The constructor hooks a file watcher to that file, starts it, and then loads the list once. Each
 * later change reloads the list and raises CombineDisplayChanged with the new list. Dispose
 * unhooks and stops the watcher.
 */
using Nova.IO;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService.Screen
{
    public class CombineDisplayWatcher : IDisposable
    {
        #region Property

        public event EventHandler<CombineDisplayEventArgs> CombineDisplayChanged;

        private List<SupperDisplayInfo> _superInfoList = new List<SupperDisplayInfo>();
        public List<SupperDisplayInfo> SuperInfoList
        {
            get { return _superInfoList; }
        }
        #endregion

        #region Constructor

        readonly string PATH_SUPPERDISPLAY = SyveTra.GigabitSystem.Common.ConfigFile.SUPPERDISPLAY_CONFIGSNFILE;
        FileChangedWatcher _fileChangedWatch = null;

        public CombineDisplayWatcher()
        {
            _fileChangedWatch = new FileChangedWatcher(PATH_SUPPERDISPLAY);
            _fileChangedWatch.FileIsChangedEvent += _fileChangedWatch_FileIsChangedEvent;
            _fileChangedWatch.StartWatcher();

            // Loaded after the watcher starts, so SuperInfoList is filled before the constructor
            // returns.
            UpdateSuperInfoList();
        }

        #endregion

        #region private Method

        private void _fileChangedWatch_FileIsChangedEvent(object sender, System.IO.FileSystemEventArgs e)
        {
            // The reload comes first so that both the event and SuperInfoList carry the new
            // content.
            UpdateSuperInfoList();
            NotifyCombineDisplayChanged(_superInfoList);
        }

        private void UpdateSuperInfoList()
        {
            List<SupperDisplayInfo> temp = new List<SupperDisplayInfo>();
            SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out temp);
            // The field takes the loaded list as a whole and the list held before is not edited,
            // so earlier references keep the old content.
            _superInfoList = temp;
        }


        private void NotifyCombineDisplayChanged(List<SupperDisplayInfo> superInfoList)
        {
            // With no subscribers the reload still happens, but no event is raised.
            if (CombineDisplayChanged != null)
            {
                CombineDisplayEventArgs arg = new CombineDisplayEventArgs();
                arg.SuperInfoList = superInfoList;
                CombineDisplayChanged(this, arg);
            }
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            if (_fileChangedWatch != null)
            {
                _fileChangedWatch.FileIsChangedEvent -= _fileChangedWatch_FileIsChangedEvent;
                _fileChangedWatch.StopWatcher();
            }
        }
        #endregion
    }
}
