/*
 * Groups colour-restore entries for one screen and one sender-card port name, and supports
 * copying. CopyTo sets the screen index and port name on the target and appends this list's
 * entries to the target's existing list, and the entry objects themselves are shared, not
 * duplicated. Clone runs CopyTo into a new empty instance.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ColorRestoreInfoList : ICopy, ICloneable
    {
        int _screenIndex = 0;
        public int ScreenIndex { get { return _screenIndex; } set { _screenIndex = value; } }
        /// <summary>
        /// 指定的发送卡的通信口（这个必须指定）
        /// </summary>
        private string _selectedPortName = "";
        public string SelectedPortName { get { return _selectedPortName; } set { _selectedPortName = value; } }
        private List<AddColorRestoreInfo> _addColorRestoreInfo = new List<AddColorRestoreInfo>();
        public List<AddColorRestoreInfo> AddColorRestoreInfo { get { return _addColorRestoreInfo; } set { _addColorRestoreInfo = value; } }

        public ColorRestoreInfoList()
        {

        }
        public ColorRestoreInfoList(int screenIndex, string selectedPortName, List<AddColorRestoreInfo> addColorRestoreInfo)
        {
            _screenIndex = screenIndex;
            _selectedPortName = selectedPortName;
            // The list passed in is kept as it is, so the caller and this object share it.
            _addColorRestoreInfo = addColorRestoreInfo;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is ColorRestoreInfoList))
            {
                return false;
            }
            ColorRestoreInfoList dest = obj as ColorRestoreInfoList;
            //被克隆对象的属性和克隆对象的属性一致
            dest._screenIndex = this._screenIndex;
            dest._selectedPortName = this._selectedPortName;
            // Items are added to whatever dest already holds, so copying into a non-empty object
            // keeps its earlier entries ahead of the new ones.
            for (int i = 0; i < _addColorRestoreInfo.Count; i++)
            {
                AddColorRestoreInfo item = _addColorRestoreInfo[i];
                dest.AddColorRestoreInfo.Add(item);
            }           
            return true;
        }

        public object Clone()
        {
            ColorRestoreInfoList dest = new ColorRestoreInfoList();
            if (this.CopyTo(dest))
            {
                return dest;
            }
            return null;
        }

    }
}
