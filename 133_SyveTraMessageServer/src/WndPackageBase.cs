/*
 * Pairs a message package with a window handle and gives each pairing its own GUID string, all
 * read-only after construction.
 */
using System;
using Nova.Message.Common;

namespace SyveTra.Message.Server
{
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
            // A new GUID per instance, so two wrappers around the same handle and package still
            // differ.
            _gudi = System.Guid.NewGuid().ToString();
        }
    }
}
