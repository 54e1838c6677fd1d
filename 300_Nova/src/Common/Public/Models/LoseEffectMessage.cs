/*
 * Declares an empty internal class with no members or behaviour.
 */
namespace Common.Public.Models
{
    class LoseEffectMessage
    {
    }
}
