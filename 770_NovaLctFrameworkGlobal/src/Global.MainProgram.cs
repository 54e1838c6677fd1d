using System.Diagnostics;

namespace Nova.Lct.Framework.Global
{
    /// <summary>
    /// The members of Global that the main program (061) calls (written for the build: the tree
    /// does not hold them).
    /// </summary>
    public static partial class Global
    {
        /// <summary>
        /// 发送卡是否支持虚拟屏（单卡双屏）；the main program sets it from the sender's functions it reads.
        /// </summary>
        public static bool isSupportVirtualScreen;

        /// <summary>
        /// 画质调节程序的进程号；0 while it is not running (171 sets it when it starts the program).
        /// </summary>
        public static int ImagequalityEditPID;

        /// <summary>
        /// 通讯进度窗体的语言文件，set by the main program when its language changes.
        /// </summary>
        public static string Form_ProcessingEx_LangFileName;

        /// <summary>
        /// 当前界面语言.
        /// </summary>
        public static string CurrentLanguage;

        /// <summary>
        /// 产品定制的语言类型；empty unless the product type sets one, then it overrides the user's language.
        /// </summary>
        public static string G_LangType;

        /// <summary>
        /// 是否内部测试版本 (the upgrader is passed 1 for it, 2 for a release). PLACEHOLDER: nothing in
        /// the tree tells a test build apart, so this is a release.
        /// </summary>
        public static bool IsInnerTest()
        {
            return false;
        }

        /// <summary>
        /// 启动外部程序，带参数；waitForExit 时等待其退出（the caller then reads what it wrote）.
        /// </summary>
        public static void StartProcess(string fileName, string arguments, bool waitForExit)
        {
            using (Process process = Process.Start(fileName, arguments))
            {
                if (waitForExit && process != null)
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
