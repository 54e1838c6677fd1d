namespace ChipCommon.Enums
{
    /// <summary>
    /// What the add-frequency dialog is opened for (ChipFactoryHelper.CreateAddFrequency): a new
    /// frequency, a change of the selected one, or a copy of it.
    /// </summary>
    public enum FrequencyEnum
    {
        Add,
        Edit,
        Copy,
    }
}
