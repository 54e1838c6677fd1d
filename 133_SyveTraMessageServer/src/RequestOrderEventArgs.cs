/*
 * Holds one SpecialPackageRequest, set once by the constructor and then readable only through a
 * getter; a null request is kept as given.
 */
using Nova.Message.Common;

namespace SyveTra.Message.Server
{
    public class RequestOrderEventArgs
    {
        private SpecialPackageRequest _request = null;
        public SpecialPackageRequest Request { get { return _request; } }

        public RequestOrderEventArgs(SpecialPackageRequest request)
        {
            _request = request;
        }
    }
}
