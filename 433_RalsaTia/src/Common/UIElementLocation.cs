namespace RalsaTia.Common
{
    public struct UIElementLocation
    {
        public UIElementLocation(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public override string ToString() => $"[X:{X},Y:{Y}]";
    }
}
