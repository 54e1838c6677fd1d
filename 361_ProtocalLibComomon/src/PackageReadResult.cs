using Nova.DMLayer.Common.Tools;

namespace ProtocalLibComomon
{
    /// <summary>
    /// Result of reading one package: its state, the bytes read (null unless the read
    /// succeeded) and, for a parameter read that failed, the step that failed.
    /// </summary>
    public class PackageReadResult
    {
        public PackageResult State { get; set; }

        public byte[] Data { get; set; }

        public ReadFailType ReadFailParamType { get; set; }
    }
}
