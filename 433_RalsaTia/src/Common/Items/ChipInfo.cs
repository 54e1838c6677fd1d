/*
 * An empty class that declares no members or behaviour.
 */
namespace RalsaTia.Common.Items
{
    class ChipInfo
    {
    }
}
