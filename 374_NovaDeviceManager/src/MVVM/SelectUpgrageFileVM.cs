/*
 * Serves as the single shared view model for the upgrade-file selection dialog, holding the file
 * list and the window's select-all checkbox. SetFiles wires each item's Ack callback to
 * SingleSelect, which sets the checkbox to show whether all items are selected. SelectAll and
 * UnSelectAll set all items at once. The isSingle flag lets one following SelectAll or UnSelectAll
 * call return without touching the items. SetChk must run before any item calls SingleSelect,
 * since that method sets the checkbox directly.
 */
using GalaSoft.MvvmLight;
using Nova.DeviceManager.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Nova.DeviceManager.MVVM
{
    public class SelectUpgrageFileVM : ViewModelBase
    {


        /// <summary>
        /// 可以选择的文件
        /// </summary>
        private ObservableCollection<HWFileInfo> files;


        /// <summary>
        /// 可以选择的文件
        /// </summary>
        public ObservableCollection<HWFileInfo> Files
        {
            get { return files; }
            set
            {
                files = value;
                this.RaisePropertyChanged(() => Files);
            }
        }

        /// <summary>
        /// Created once for the process, so the files, the checkbox and the flag carry over between
        /// dialog openings.
        /// </summary>
        private static readonly SelectUpgrageFileVM Instance
                 = new SelectUpgrageFileVM();

        /// <summary>
        /// 获得实例
        /// </summary>
        /// <returns></returns>
        public static SelectUpgrageFileVM GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// 确认
        /// </summary>
        public Action Action { get; set; }

        private bool isSingle = false;

        /// <summary>
        /// 全选控件
        /// </summary>
        CheckBox chk = null;

        /// <summary>
        /// 
        /// </summary>
        private SelectUpgrageFileVM()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="check"></param>
        public void SetChk(CheckBox check)
        {
            this.chk = check;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="files"></param>
        public void SetFiles(List<HWFileInfo> files)
        {
            // The caller's own item objects get the callback, and the new ObservableCollection
            // holds those same objects.
            foreach (var item in files)
            {
                item.Ack = SingleSelect;
            }
            Files = new ObservableCollection<HWFileInfo>(files);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public List<HWFileInfo> GetSelectFiles()
        {
            // Returns every item, selected or not; callers read IsSelected on each one.
            return Files.ToList<HWFileInfo>();
        }

        /// <summary>
        /// 当前点击空间选择更新状态
        /// </summary>
        public void SingleSelect()
        {
            isSingle = true;
            var notSelected = files.ToList().Exists(r => r.IsSelected == false);
            if (notSelected)
            {
                // The flag is cleared when the checkbox reads unchecked after this assignment; the
                // all-selected path below leaves it set.
                chk.IsChecked = false;
                if (chk.IsChecked == false)//触发了Click事件
                {
                    isSingle = false;
                }
            }
            else
            {
                chk.IsChecked = true;
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAll()
        {
            // A set flag makes this call return without changing items, consuming the flag.
            if (isSingle)
            {
                isSingle = false;
                return;
            }
            foreach (var i in Files)
            {
                i.IsSelected = true;
            }
            isSingle = false;
        }

        /// <summary>
        /// 全不选
        /// </summary>
        public void UnSelectAll()
        {
            if (isSingle)
            {
                isSingle = false;
                return;
            }
            foreach (var i in Files)
            {
                i.IsSelected = false;
            }
            isSingle = false;
        }

    }
}
