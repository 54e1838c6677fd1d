using System;
using System.Linq;
using ProtocalLibComomon;
using Xunit;

namespace Tests.ProtocalLibComomon
{
    public class PackageResultTests
    {
        [Fact]
        public void DefaultIsSuccessAndEveryFailureIsItsOwnValue()
        {
            // Callers take default(PackageResult) as a successful send.
            Assert.Equal(PackageResult.Success, default(PackageResult));
            Assert.Equal(PackageResult.Success, PackageResult.OK);
            Assert.Equal(PackageResult.Success, PackageResult.WriteSucesss);

            var failures = new[]
            {
                PackageResult.Failed, PackageResult.TimeOutError, PackageResult.SendFail, PackageResult.RevSingleEWrong,
                PackageResult.RevEWrong, PackageResult.RevCheckSumWrong, PackageResult.RequestParameterException,
                PackageResult.AssembleException, PackageResult.ParamCalculationException,
                PackageResult.DATA_GERERATE_EXCEPTION, PackageResult.COMMUNICATION_NOT_SUPPORT
            };
            Assert.DoesNotContain(PackageResult.Success, failures);
            Assert.Equal(failures.Length, failures.Distinct().Count());
        }
    }
}
