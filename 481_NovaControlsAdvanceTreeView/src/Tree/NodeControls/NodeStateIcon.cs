namespace Nova.Controls.AdvanceTreeView.Tree.NodeControls
{
    /// <summary>
    /// A NodeIcon whose image comes from the node's model object (a folder's or file's icon by
    /// its state, set by the model).
    /// </summary>
    public class NodeStateIcon : NodeIcon
    {
    }
}
