using FrameWork.GlobalCommon.CommonMode.AuthorizeHelper;
using Xunit;

namespace Tests.AuthorizeHelperParts
{
    public class AuthorizingHelperTests
    {
        [Fact]
        public void WithoutALicenceNothingIsGranted()
        {
            var grant = AuthorizingHelper.GetAuthorizing();
            Assert.False(grant.CreateNCPEnable);
            Assert.False(grant.StartEnable || grant.LinkEnable || grant.CreateProjectEnable || grant.SampleCheckEnable);
            Assert.Equal(0, grant.LinkNum);
        }
    }
}
