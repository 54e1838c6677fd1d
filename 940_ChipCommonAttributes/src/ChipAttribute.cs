using System;

namespace ChipCommon.Attributes
{
    /// <summary>
    /// Marks a chip plug-in assembly with its version, which a saved receiving card keeps
    /// (ReceiverCard.ChipVersion).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class ChipAttribute : Attribute
    {
        public ChipAttribute(string chipVersion)
        {
            ChipVersion = chipVersion;
        }

        public string ChipVersion { get; set; }
    }
}
