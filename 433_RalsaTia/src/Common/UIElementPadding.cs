namespace RalsaTia.Common
{
    public struct UIElementPadding
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public static UIElementPadding Zero => new UIElementPadding();

        public override string ToString() => $"[{Left},{Top},{Right},{Bottom}]";
    }
}
