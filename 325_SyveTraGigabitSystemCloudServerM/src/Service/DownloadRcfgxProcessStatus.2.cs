namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
  /// <summary>
  /// This holds mutable progress with no synchronization, and NowNum is expected to stay within
  /// ALLNum.
  /// </summary>
  public class DownloadRcfgxProcessStatus
  {
    /// <summary>
    /// 所有下载文件的总数
    /// </summary>
    public int ALLNum { get; set; }

    /// <summary>
    /// 正在下载文件的个数
    /// </summary>
    public int NowNum { get; set; }

    /// <summary>
    /// 当前文件名称
    /// </summary>
    public string NowName { get; set; }

    public DownloadRcfgxProcessStatus() 
    { 

    }
  }
}
