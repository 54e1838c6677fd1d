namespace Nova.Controls.AdvanceTreeView.Tree
{
    /// <summary>How a node icon larger than its cell is drawn.</summary>
    public enum ImageScaleMode
    {
        /// <summary>Cut to the cell.</summary>
        Clip,
        /// <summary>Scaled down to the row height.</summary>
        Fit,
        /// <summary>Scaled down only where larger than the row height.</summary>
        ScaleDown,
        /// <summary>Scaled up only where smaller than the row height.</summary>
        ScaleUp,
        /// <summary>Always scaled to the row height.</summary>
        AlwaysScale
    }
}
