namespace Nova.Net.Tcp
{
    /// <summary>
    /// 创建使用FileStream读写的文件IO
    /// </summary>
    public class StreamFileIOFactory : IFileIOFactory
    {
        public IFileIO CreateFileIO()
        {
            return new StreamFileIO();
        }
    }
}
