namespace ColorMessageCommon
{
    /// <summary>
    /// Stand-in: the gamut type the colour-management tool reports (see OperationMessageForm); no
    /// member is read here.
    /// </summary>
    public enum ColorGamut
    {
    }

    /// <summary>
    /// Stand-in: whether the colour-management tool has gamut adjustment on (see OperationMessageForm).
    /// </summary>
    public enum ColorEnable
    {
    }
}
