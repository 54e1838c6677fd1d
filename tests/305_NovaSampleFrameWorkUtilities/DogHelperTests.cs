using Aladdin.HASP;
using Nova.SampleFrameWork.Utilities;
using Xunit;

namespace Tests.NovaSampleFrameWorkUtilities
{
    public class DogHelperTests
    {
        [Fact]
        public void WithoutDongleLoginFailsAndNothingIsRead()
        {
            Assert.False(DogHelper.Login(1));
            Assert.False(DogHelper.Login(1, out string[] dogIds));
            Assert.Null(dogIds);
            Assert.Null(DogHelper.GetMemory(HaspFileId.ReadWrite));
            Assert.True(DogHelper.Logout());
        }
    }
}
