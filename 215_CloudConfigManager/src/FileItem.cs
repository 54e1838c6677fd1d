namespace CloudConfigManager
{
    /// <summary>A file (configuration or firmware package): a leaf of the tree.</summary>
    public class FileItem : BaseItem
    {
        public FileItem(string name, BaseItem parent, FolderBrowserModel owner)
            : base(name, parent, owner)
        {
        }
    }
}
