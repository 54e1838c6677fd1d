namespace RalsaTia.Common
{
    public struct UIElementSize
    {
        public UIElementSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }

        public float Height { get; set; }

        public override string ToString() => $"[Width:{Width},Height:{Height}]";
    }
}
