/*
 * Lists the two kinds of NCP operation: NCPBinSend and ArgsAdjust.
 */
namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public enum NcpOptType
    {
        NCPBinSend,
        ArgsAdjust
    }
}
