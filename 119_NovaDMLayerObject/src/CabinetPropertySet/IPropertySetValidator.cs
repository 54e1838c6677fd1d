namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// A property set that can check its own values; Validate returns false when a value is out of
    /// its allowed range.
    /// </summary>
    public interface IPropertySetValidator
    {
        bool Validate();
    }
}
