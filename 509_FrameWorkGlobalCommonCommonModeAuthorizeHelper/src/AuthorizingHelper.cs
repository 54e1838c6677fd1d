using Nova.DMLayer.Object.Model;

namespace FrameWork.GlobalCommon.CommonMode.AuthorizeHelper
{
    /// <summary>
    /// The grant of the licence in use, as the device manager asks for it before it lists or
    /// scans devices. No licence reader is in the tree, so no licence is ever accepted here: the
    /// helper refuses, and the grant it hands out allows nothing.
    /// </summary>
    public static class AuthorizingHelper
    {
        /// <summary>
        /// A new grant with every function switched off and every count 0 (callers may change
        /// the object they get without changing the next one).
        /// </summary>
        public static Authorizing GetAuthorizing()
        {
            return new Authorizing
            {
                StartEnable = false,
                LinkEnable = false,
                LinkNum = 0,
                SampleCheckEnable = false,
                SampleCheckNum = 0,
                SampleSolidifyEnable = false,
                SampleSolidifyNum = 0,
                CreateProjectEnable = false,
                CreateNCPEnable = false,
                EditFactoryNameEnable = false,
                AllowNumLicNum = 0
            };
        }
    }
}
