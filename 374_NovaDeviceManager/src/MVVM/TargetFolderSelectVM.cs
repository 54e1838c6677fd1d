/*
 * Backs the target-folder picker. The view fills FolderId and FolderName from its selection, and
 * AffirmOp packs them into a FolderInfo for the Action callback; without a callback the confirm
 * does nothing.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using LangStrResource;
using Common.Public.Models;

namespace Nova.DeviceManager.MVVM
{
    /// <summary>
    /// 导入节目目录选择视图模型
    /// </summary>
    public class TargetFolderSelectVM : ViewModelBase
    {
        /// <summary>
        /// 
        /// </summary>
        public TargetFolderSelectVM()
        {

        }

        private string folderName;
        /// <summary>
        /// 文件夹名称
        /// </summary>
        public string FolderName
        {
            get => folderName; set
            {
                folderName = value;
                this.RaisePropertyChanged(() => FolderName);
            }
        }

        /// <summary>
        /// 文件夹ID
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// 导入节目的文件夹列表
        /// </summary>
        public TreeViewModel TreeViewModel { get; set; }

        /// <summary>
        /// 确定
        /// </summary>
        public Action<FolderInfo> Action { get; set; }

        /// <summary>
        /// 确认用户已经选择的节目
        /// </summary>
        public void AffirmOp()
        {
            // FolderId goes to FileId and FolderName to FileName; either may still be null if
            // nothing was chosen.
            var result = new FolderInfo()
            {
                FileId = FolderId,
                FileName = FolderName
            };
            Action?.Invoke(result);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class FolderInfo
    {
        public String FileName { get; set; }
        public String FileId { get; set; }
    }

}
