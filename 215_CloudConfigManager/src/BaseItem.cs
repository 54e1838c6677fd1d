using System;
using System.Collections.Generic;
using System.Drawing;

namespace CloudConfigManager
{
    /// <summary>
    /// A row of the cloud browser's tree: FolderBrowserModel builds one for each catalogue node
    /// (NodeID is the node's TreeID) and the tree's node controls show its IsChecked, Icon, Name,
    /// Size, Date and NodeID.
    /// </summary>
    public abstract class BaseItem
    {
        private bool _isChecked;

        protected BaseItem(string name, BaseItem parent, FolderBrowserModel owner)
        {
            Name = name;
            Parent = parent;
            Owner = owner;
            Children = new List<BaseItem>();
        }

        public string Name { get; set; }

        public string ItemPath { get; set; }

        public Image Icon { get; set; }

        public string Size { get; set; }

        public DateTime Date { get; set; }

        public int NodeID { get; set; }

        public int Level { get; set; }

        public bool IsLeaf { get; set; }

        public BaseItem Parent { get; set; }

        public List<BaseItem> Children { get; set; }

        public FolderBrowserModel Owner { get; set; }

        /// <summary>Setting it tells the model, so that the tree redraws the row.</summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                if (Owner != null)
                {
                    Owner.OnNodesChanged(this);
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
