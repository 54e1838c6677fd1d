/*
 * Pairs a window handle with a package and gives each pairing its own new GUID string when it is
 * built, so two wrappers of the same handle and package still differ; a separately settable token
 * holds a key and two flags.
 */
using System;
using Nova.Message.Common;

namespace SyveTra.Message.Server
{
    public class WndPackageBase
    {
        public PackageBase Package
        {
            get
            {
                return _package;
            }
        }

        public IntPtr WndHandle
        {
            get
            {
                return _wndHandle;
            }
        }

        /// <summary>
        /// Set once in the constructor and never changed afterwards.
        /// </summary>
        public string GUID
        {
            get { return _gudi; }
        }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public SubPackageToken SubToken
        {
            get;
            set;
        }

        private PackageBase _package;
        private IntPtr _wndHandle;
        private string _gudi = String.Empty;

        public WndPackageBase(IntPtr wndHandle, PackageBase package)
        {
            _wndHandle = wndHandle;
            _package = package;
            _gudi = Guid.NewGuid().ToString();
        }
    }

    public class SubPackageToken
    {
        public String PackageKey { get; set; }
        public Boolean IsNotify { get; set; }
        public Boolean IsBegin { get; set; }
    }
}
