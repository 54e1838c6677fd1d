/*
 * Holds MAX_SCREEN_COUNT, a public static, writable limit set to 20.
 */
namespace Nova.GigabitController
{
    public class MaxValueDefine
    {
        /// <summary>
        /// 最大支持控制屏数
        /// </summary>
        public static int MAX_SCREEN_COUNT = 20;
    }
}
