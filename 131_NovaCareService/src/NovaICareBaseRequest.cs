/*
 * Empty base type that the upload request bodies derive from. It adds no fields.
 */
namespace Nova.Care.Service
{
    public class NovaICareBaseRequest
    {
        public NovaICareBaseRequest()
        {

        }

    }


}
