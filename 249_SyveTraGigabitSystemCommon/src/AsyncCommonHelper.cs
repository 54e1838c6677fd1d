namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异步设备公共方法
    /// </summary>
    public static class AsyncCommonHelper
    {
        /// <summary>
        /// 从路径中取文件名: the text after the last '\' or '/', so "D:\bg\a.png" and "bg/a.png"
        /// both give "a.png".
        /// </summary>
        public static string GetFileNameFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            int index = path.LastIndexOfAny(new[] { '\\', '/' });
            return path.Substring(index + 1);
        }
    }
}
