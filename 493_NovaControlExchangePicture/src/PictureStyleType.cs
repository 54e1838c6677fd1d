namespace Nova.Control.ExchangePicture
{
    /// <summary>
    /// How many colour patches a screen page's virtual-pixel thumbnail shows: the complex page
    /// names them by size (small for one column, medium for one row or none, larger for the four
    /// colour modes), the common irregular page by shape; only the larger/non-square style keeps
    /// the fourth (virtual) colour.
    /// </summary>
    public enum PictureStyleType
    {
        Other = 0x3B04,
        PICTURE_STYLE_TYPE_LEVEL_SMALL = 0x3B05,
        PICTURE_STYLE_TYPE_LEVEL_MEDIUM = 0x3B06,
        PICTURE_STYLE_TYPE_LEVEL_LARGER = 0x3B07,
        Style_Square = 0x3B08,
        Style_Irregular = 0x3B09,
        Style_Non_Square = PICTURE_STYLE_TYPE_LEVEL_LARGER,
    }
}
