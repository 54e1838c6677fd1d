namespace Common.ImageQuality.Enum
{
    /// <summary>
    /// 图像链路：the bit width of the image link a collection was made over. The code order is
    /// the one the callers compare (a code above ImageLink_12bit is a 24-bit link, 24bitV2 and
    /// above the newer ones); the codes themselves are not in the tree. Normal is the plain 8-bit
    /// link; Link22Bit, the 22-bit gamma link, is numbered after them.
    /// </summary>
    public enum ImageLink
    {
        ImageLink_8bit = 0,
        Normal = ImageLink_8bit,
        ImageLink_12bit = 1,
        ImageLink_24bit = 2,
        ImageLink_24bitV2 = 3,
        ImageLink_48bitV2 = 4,
        Link22Bit = 5,
        // The link numbers of the chip pages (158's GetImageLink: 0 is None, 1-4 are Link1-Link4).
        None = ImageLink_8bit,
        Link1 = ImageLink_12bit,
        Link2 = ImageLink_24bit,
        Link3 = ImageLink_24bitV2,
        Link4 = ImageLink_48bitV2,
    }
}
