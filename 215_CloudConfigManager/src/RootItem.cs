namespace CloudConfigManager
{
    /// <summary>A top entry of the catalogue (a screen brand).</summary>
    public class RootItem : BaseItem
    {
        public RootItem(string name, FolderBrowserModel owner)
            : base(name, null, owner)
        {
        }
    }
}
