/*
 * Event argument types that carry the package a begin or complete notification refers to.
 * PackageBase's OnBeginRequest and OnCompletePackageRequest hand them to the registered handlers.
 */
namespace Nova.SILayer.InternalObject
{
    public class RecvedPackageRequestEventArgs
    {
        public PackageBase Request
        {
            get
            {
                return _request;
            }
        }
        /// <summary>
        /// The constructor sets this once, and it is read-only afterwards. The two subclasses add
        /// no data; they only tell the begin and complete notifications apart by type.
        /// </summary>
        private PackageBase _request = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="request">请求的指令包</param>
        public RecvedPackageRequestEventArgs(PackageBase request)
        {
            _request = request;
        }
    }

    public class BeginPackageRequestEventArgs : RecvedPackageRequestEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="request">请求的指令包</param>
        public BeginPackageRequestEventArgs(PackageBase request)
            : base(request)
        {

        }
    }

    public class CompletePackageRequestEventArgs : RecvedPackageRequestEventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="request">请求的指令包</param>
        public CompletePackageRequestEventArgs(PackageBase request)
            : base(request)
        {

        }
    }
}
