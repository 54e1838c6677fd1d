using System;
using Nova.Message.Common;

namespace Nova.Process
{
    /// <summary>
    /// A package together with the window it was sent to or received from, so that replies can be
    /// matched to the request and requests of a window that went away can be failed.
    /// </summary>
    public class WndPackageBase
    {
        #region Fields

        private PackageBase _package;

        private IntPtr _wndHandle;

        private string _gudi = "";
        #endregion

        #region Properties

        public PackageBase Package { get { return _package; } }

        public IntPtr WndHandle { get { return _wndHandle; } }
        public string GUID { get { return _gudi; } }

        #endregion
        public WndPackageBase(IntPtr wndHandle, PackageBase package)
        {
            _wndHandle = wndHandle;
            _package = package;
            _gudi = System.Guid.NewGuid().ToString();
        }
    }
}
