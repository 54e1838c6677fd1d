namespace Nova.GigabitController
{
    public partial class SelfTest
    {
        /// <summary>
        /// 执行用户自定义指令: FormMain's menu of the files in the UserDefined folder calls this with
        /// the file clicked, which is started with the program the system gives its type (a script
        /// runs, a document opens). How the original took commands from the file is in no part of the
        /// tree: a PLACEHOLDER.
        /// </summary>
        public void ExecuteUserDefineCommand(string filePath)
        {
            System.Diagnostics.Process.Start(filePath);
        }
    }
}
