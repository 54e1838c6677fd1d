/*
 * Bindable tree node marked Serializable, with a string Id, a Name, an integer Parentid, an IsShow
 * flag and child nodes. The Id, Name, IsShow and Children setters raise property change through
 * ViewModelBase, but Parentid is a plain property without notification. IsShow starts true and
 * Children starts as an empty collection, so new nodes are shown and can take children without a
 * null check.
 */
using System;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;

namespace Common.Public.Models
{
    [Serializable]
    public class TreeViewModel : ViewModelBase
    {
        private string name;
        private string id;
        /// <summary>
        /// 父Id
        /// </summary>
        public int Parentid { get; set; }
        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            get => this.id;
            set
            {
                id = value;
                this.RaisePropertyChanged("Id");
            }
        }
        /// <summary>
        /// 文件夹名称 唯一
        /// </summary>
        public string Name
        {
            get => this.name;
            set
            {
                name = value;
                this.RaisePropertyChanged("Name");
            }
        }

        private bool isShow=true;
        /// <summary>
        /// 材质界面绑定
        /// </summary>
        public bool IsShow
        {
            get => this.isShow;
            set
            {
                this.isShow = value;
                this.RaisePropertyChanged("IsShow");
            }
        }

        /// <summary>
        /// Reassigning Children swaps in a new collection. Changes to the old collection are no
        /// longer seen through this node.
        /// </summary>
        private ObservableCollection<TreeViewModel> children = new ObservableCollection<TreeViewModel>();
        /// <summary>
        /// 材质界面绑定
        /// </summary>
        public ObservableCollection<TreeViewModel> Children
        {
            get => this.children;
            set
            {
                this.children = value;
                this.RaisePropertyChanged("Children");
            }
        }

    }
}
