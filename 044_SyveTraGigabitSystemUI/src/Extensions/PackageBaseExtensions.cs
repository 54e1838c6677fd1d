/*
 * Adds an IsSuccess check to PackageBase. A reply counts as good only when its packing result is
 * ok, communication succeeded and the ack code is zero; if any one fails, it returns false.
 */
using Nova.IO.Port;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.UI.Extensions
{
    /// <summary>
    /// PackageBase对应的拓展方法
    /// </summary>
    public static class PackageBaseExtensions
    {
        /// <summary>
        /// 判断返回包是否正确
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public static bool IsSuccess(this PackageBase package)
        {
            return package.PackResult == PackageResults.ok && package.CommResult == CommResults.Success
                        && package.AckCode == 0;
        }
    }
}
