/*
 * Carries one settable string, lang, with no default or validation.
 */
namespace SyveTra.GigabitSystem.CloudServerManager
{
    public class ServerRequest
    {
        public string lang { get; set; }
    }
}
