/*
 * Response base type with only a parameterless constructor and no fields.
 */
namespace Nova.Care.Service
{
    public class NovaICareBaseResponse
    {
        public NovaICareBaseResponse()
        {
        }

    }
}
