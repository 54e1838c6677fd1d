/*
 * Defines the system kinds as an enum with fixed integer values 0, 1 and 2.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// <para>站点所在的系统类型</para>
    /// <para>同步系统、异步系统、测试系统</para>
    /// </summary>
    public enum SystemType
    {
        /// <summary>
        /// The explicit values keep each member's number unchanged if the members are reordered.
        /// </summary>
        Synchronized = 0,

        Asynchronous = 1,

        TestSystem = 2
    }

}
