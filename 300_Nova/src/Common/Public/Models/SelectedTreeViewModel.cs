/*
 * Tree node whose selection flag cascades down to its descendants and is broadcast on every public
 * change. Setting Selected on a node with children checks or unchecks its visible descendants
 * through SetAllChecked. On a childless node with Id "All", it calls SetAllChecked on that node.
 * Each Selected set then sends the node Id through MVVM Light's default Messenger, with
 * typeof(T).Name as the token. SetAllChecked and SetCheckWithoutTrigger write the field directly
 * and never send messages.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.ObjectModel;

namespace Common.Public.Models
{
    [Serializable]
    public class SelectedTreeViewModel<T> : ViewModelBase
    {
        private bool selected;
        private string id;
        private string name;
        /// <summary>
        /// Nodes start visible, so SetAllChecked reaches them until a filter hides them.
        /// </summary>
        private bool visible = true;
        private ObservableCollection<SelectedTreeViewModel<T>> children;

        /// <summary>
        /// 选中给外部的
        /// </summary>
        public bool Selected
        {
            get => this.selected;
            set
            {
                selected = value;
                // Example: selecting a parent whose children are X (visible) and Y (hidden)
                // selects the parent and X and leaves Y unchanged. It then sends one message
                // carrying the parent Id.
                if (Children?.Count > 0)
                {
                    SetChildrenChecked(value);
                }
                else if (Id == "All")
                {
                    SetAllChecked(value);
                }
                Messenger.Default.Send<string>(Id, typeof(T).Name);
                this.RaisePropertyChanged("Selected");
            }
        }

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

        /// <summary>
        /// 材质界面绑定
        /// </summary>
        public bool Visible
        {
            get => this.visible;
            set
            {
                this.visible = value;
                this.RaisePropertyChanged("Visible");
            }
        }
        public ObservableCollection<SelectedTreeViewModel<T>> Children
        {
            get => this.children;
            set { children = value; this.RaisePropertyChanged("Children"); }
        }


        /// <summary>
        /// 改变所有选项的选中状态
        /// </summary>
        /// <param name="allChecked"></param>
        public void SetAllChecked(bool allChecked)
        {
            //不管是全部导出还是自定义导出，没有显示出来的文件夹都不导出
            if (!Visible)
            {
                // A hidden node keeps its state, and so does its whole subtree, even visible
                // descendants, because the recursion stops here.
                return;
            }
            this.selected = allChecked;
            if (Children?.Count > 0)
            {
                foreach (var child in Children)
                {
                    child.SetAllChecked(allChecked);
                }
            }
            this.RaisePropertyChanged("Selected");
        }

        /// <summary>
        /// 改变所有子类的选中状态
        /// </summary>
        /// <param name="allChecked"></param>
        private void SetChildrenChecked(bool allChecked)
        {
            if (Children?.Count > 0)
            {
                foreach (var child in Children)
                {
                    child.SetAllChecked(allChecked);
                }
            }
        }

        /// <summary>
        /// 赋值不要触发其他事件
        /// </summary>
        /// <param name="toChecked"></param>
        public void SetCheckWithoutTrigger(bool toChecked)
        {
            // Changes only this node, with no cascade to children and no message.
            this.selected = toChecked;
            this.RaisePropertyChanged("Selected");
        }
    }
}
