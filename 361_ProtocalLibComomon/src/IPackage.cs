namespace ProtocalLibComomon
{
    /// <summary>
    /// A request package sent to a device (the scan board accessors send it and the chip view
    /// models collect them in lists). Callers only pass it around; the concrete package types
    /// carry the data.
    /// </summary>
    public interface IPackage
    {
    }
}
