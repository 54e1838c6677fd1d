namespace CloudConfigManager
{
    /// <summary>A folder below a top entry.</summary>
    public class FolderItem : BaseItem
    {
        public FolderItem(string name, BaseItem parent, FolderBrowserModel owner)
            : base(name, parent, owner)
        {
        }
    }
}
