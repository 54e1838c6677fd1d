namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// An object whose values can be checked; Validate returns false when any is invalid.
    /// </summary>
    public interface IValidator
    {
        bool Validate();
    }
}
