/*
 * Contract returning a decode RAM table. Callers may omit both arguments, which then default to
 * null and false.
 */
using System.Runtime.InteropServices;

namespace Nova.SILayer.HardwareWrapper
{
    public interface IDecodeCbbInterface
    {
        byte[] GetDecodeRamTable([Optional] byte[] ramtable, [Optional] bool issmart);
    }
}
